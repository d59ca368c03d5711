/*
 * One step of a PAT400 test with its limit, parameter, measurement and outcome.
 */
namespace Dalleno.DokuStore.ReportModel.PAT400
{
  public class IndividualTestResult
  {
    public string TestType { get; set; }
    public int Index { get; set; }
    public int TestId { get; set; }
    public int TestRepetitionNumber { get; set; }
    public string Name { get; set; }
    public string TestLimit { get; set; }
    public string TestParameter { get; set; }
    /// <summary>
    /// Result and ResultOk are set independently; unlike TestResult.ResultTotalIsOk, nothing here
    /// derives the flag from the number.
    /// </summary>
    public int Result { get; set; }
    public bool TestSkipped { get; set; }
    public bool ResultOk { get; set; }
    public string ResultText { get; set; }
    public string Unit { get; set; }
    public string Measurement { get; set; }
    public int SubType { get; set; }
  }
}
