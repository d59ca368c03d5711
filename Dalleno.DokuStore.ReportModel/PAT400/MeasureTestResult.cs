/*
 * Holds bond and continuity readings as doubles beside their passbands, with each outcome kept as
 * a separate int result code.
 */
namespace Dalleno.DokuStore.ReportModel.PAT400
{
  public class MeasureTestResult
  {
    public double BondTestCurrent { get; set; }
    public double BondPassband { get; set; }
    public double BondMeasurement1 { get; set; }
    public int BondResult1 { get; set; }

    public double ContinuityPassband { get; set; }
    public double ContinuityMeasurement1 { get; set; }
    public int ContinuityResult1 { get; set; }
  }
}
