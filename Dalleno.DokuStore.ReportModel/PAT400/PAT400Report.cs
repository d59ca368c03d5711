/*
 * Bundles instrument, company, tester and client data with a list of PAT400 test results for one
 * report.
 */
using System.Collections.Generic;

namespace Dalleno.DokuStore.ReportModel.PAT400
{
  public class PAT400Report
  {
    public string PATModel { get; set; }
    public string PATSerialNumber { get; set; }
    public MyCompany MyData { get; set; }
    public TestPerson TestPerson { get; set; }
    public Client Client { get; set; }
    public bool ShowDocumentValidWithoutSignatureText { get; set; }

    public List<TestResult> TestResults
    {
      get { return _testResults; }
      set { _testResults = value; }
    }
    /// <summary>
    /// This list holds the PAT400 TestResult type, not the MFT one, and starts empty rather than
    /// null.
    /// </summary>
    private List<TestResult> _testResults = new List<TestResult>();

  }

}
