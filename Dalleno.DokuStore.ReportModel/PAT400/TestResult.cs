/*
 * One appliance test record: asset, tester, signature, client, location, time, notes, overall
 * result and its individual test steps.
 */
using System;
using System.Collections.Generic;

namespace Dalleno.DokuStore.ReportModel.PAT400
{
  public class TestResult
  {
    public Asset Asset { get; set; }
    public string TestPersonName { get; set; }
    public byte[] SignatureImage { get; set; }
    /// <summary>
    /// Client type is defined on the PAT400 as: Site(0), Company/Customer(1) and Room/Department(2).
    /// </summary>
    public Client Client { get; set; }
    public Location Location { get; set; }
    public DateTime TestDateTime { get; set; }
    public string UserNotes { get; set; }

    public int ResultTotal { get; set; }
    /// <summary>
    /// Computed on each read with no setter: only a ResultTotal of exactly 1 gives true, so 0, 2 or
    /// -1 all read as not OK.
    /// </summary>
    public bool ResultTotalIsOk
    {
      get
      {
        if (ResultTotal == 1)
        {
          return true;
        }
        return false;
      }
    }
    public string ResultTotalText { get; set; }
    public int RepairCode { get; set; }
    public string ProtocolNo { get; set; }
    public bool ShowDocumentValidWithoutSignatureText { get; set; }

    /// <summary>
    /// Defaults to null, unlike PAT400Report.TestResults, so callers must check before iterating.
    /// </summary>
    public List<IndividualTestResult> IndividualTestResults { get; set; }

  }
}
