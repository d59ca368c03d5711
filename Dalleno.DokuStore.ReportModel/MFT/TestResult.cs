/*
 * One measured value from an MFT test, with flat copies of its circuit's labels. Job, Board and
 * Circuit are plain ints, not references to Job, Distribution or Circuit objects.
 */
namespace Dalleno.DokuStore.ReportModel.MFT
{
  public class TestResult
  {
    public string Identifier { get; set; }
    public int Job { get; set; }
    public int Board { get; set; }
    public int Circuit { get; set; }
    public string InstallationName { get; set; }
    public string Fuse { get; set; }
    public string Wire { get; set; }
    public string RCDType { get; set; }
    public int TestIndex { get; set; }
    public string TestName { get; set; }
    public string MeasuredValue { get; set; }
    public string TestParameter { get; set; }
  }

}
