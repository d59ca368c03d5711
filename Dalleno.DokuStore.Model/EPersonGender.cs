namespace Dalleno.DokuStore.Model
{
    /// <summary>
    /// Gender of a personn
    /// </summary>
    public enum EPersonGender
    {
        /// <summary>
        /// No enum value was set.
        /// </summary>
        None = 0,

        /// <summary>
        /// Person is female.
        /// </summary>
        Female = 1,

        /// <summary>
        /// Person is male.
        /// </summary>
        Male = 2
    }
}
