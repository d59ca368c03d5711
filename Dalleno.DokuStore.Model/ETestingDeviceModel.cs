namespace Dalleno.DokuStore.Model
{
    /// <summary>
    /// None (0) is the default when no model is set.
    /// </summary>
    public enum ETestingDeviceModel
    {
        None = 0,

        /// <summary>
        /// MFT 1835(A)
        /// </summary>
        MFT1835 = 1,

        /// <summary>
        /// Dalleno PAT400
        /// </summary>
        PAT400 = 2
    }
}
