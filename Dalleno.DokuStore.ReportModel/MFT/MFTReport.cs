/*
 * Collects everything one MFT test report carries: instrument data, the parties involved, dates,
 * six test-norm entries, the three checklist objects, overall results and the job tree. It only
 * holds data; nothing here derives one property from another.
 */
using System;
using System.Collections.Generic;

namespace Dalleno.DokuStore.ReportModel.MFT
{
  public class MFTReport
  {
    public string MFTModel { get; set; }
    public string MFTSerialNumber { get; set; }
    public string MFTFirmware { get; set; }
    public MyCompany MyData { get; set; }
    public TestPerson TestPerson { get; set; }
    public Client Customer { get; set; }
    public ContactPerson ContactPerson { get; set; }
    public CustomerProject Project { get; set; }

    public string ProtocolNo { get; set; }
    /// <summary>
    /// Unset DateTime properties read as DateTime.MinValue, not null, so a missing date cannot be
    /// told from that value by type alone.
    /// </summary>
    public DateTime TestDateStart { get; set; }
    public DateTime TestDateEnd { get; set; }
    public DateTime NextTestDate { get; set; }
    public bool ShowDocumentValidWithoutSignatureText { get; set; }

    // Test Norm
    public string TestNormText1 { get; set; }
    /// <summary>
    /// Each TestNormTextN pairs with the TestNormCheckedN of the same number; nothing but the name
    /// links them.
    /// </summary>
    public bool TestNormChecked1 { get; set; }
    public string TestNormText2 { get; set; }
    public bool TestNormChecked2 { get; set; }
    public string TestNormText3 { get; set; }
    public bool TestNormChecked3 { get; set; }
    public string TestNormText4 { get; set; }
    public bool TestNormChecked4 { get; set; }
    public string TestNormText5 { get; set; }
    public bool TestNormChecked5 { get; set; }
    public string TestNormText6 { get; set; }
    public bool TestNormChecked6 { get; set; }

    // Test Reason - Auftragsgrund
    public string TestReason { get; set; }

    public string NetworkConfiguration { get; set; }
    public string ElectricalNetwork { get; set; }
    public string NetworkOperator { get; set; }

    // Visual Test
    public VisualTestAttributes VisualTestAttributes { get; set; }

    // Functional Test
    public FunctionalTestAttributes FunctionalTestAttributes { get; set; }

    // Potential Equalization
    public PotentialEqualizationAttributes PotentialEqualizationAttributes { get; set; }

    // Result Total
    public double MaxEarthResistance { get; set; }
    public double VoltageDropDetected { get; set; }
    public bool EarthConductorOk { get; set; }
    public bool TestResultOk { get; set; }
    public bool TestBadgeYes { get; set; }

    /// <summary>
    /// Reference properties here, including Jobs and the three attribute objects, default to null
    /// until assigned.
    /// </summary>
    public List<Job> Jobs { get; set; }
  }

}
