namespace Dalleno.DokuStore.ReportModel.PAT400
{
  public class TestGroup
  {
    public string Code { get; set; }
    public string Class { get; set; }
    public string Description { get; set; }
    public string VoltageOutput { get; set; }
    /// <summary>
    /// If 1: True, turns on display of an icon showing the developer that the test includes use of a lead extension.
    /// If 0: False
    /// </summary>
    public string GroupExtensionLeadFlag { get; set; }
  }

}
