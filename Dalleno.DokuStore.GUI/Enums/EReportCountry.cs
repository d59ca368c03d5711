namespace Dalleno.DokuStore.GUI.Enums
{
    /// <summary>
    /// Country version of a report, in the order of the country combo box (SelectedIndex + 1).
    /// </summary>
    public enum EReportCountry
    {
        Germany = 1,
        Austria = 2,
        Switzerland = 3
    }
}
