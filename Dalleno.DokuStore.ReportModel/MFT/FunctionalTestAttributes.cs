/*
 * Carries eight functional-test rows, each a name plus separate OK and NotOK flags tied together
 * only by the number in their property names.
 */
namespace Dalleno.DokuStore.ReportModel.MFT
{
  public class FunctionalTestAttributes
  {
    public string FunctionalTestAttribute1_Name { get; set; }
    public string FunctionalTestAttribute2_Name { get; set; }
    public string FunctionalTestAttribute3_Name { get; set; }
    public string FunctionalTestAttribute4_Name { get; set; }
    public string FunctionalTestAttribute5_Name { get; set; }
    public string FunctionalTestAttribute6_Name { get; set; }
    public string FunctionalTestAttribute7_Name { get; set; }
    public string FunctionalTestAttribute8_Name { get; set; }
    
    /// <summary>
    /// The OK and NotOK flags are independent booleans; the class does not keep them opposite, so
    /// both false or both true is possible, and code reading them must decide how to show either
    /// case.
    /// </summary>
    public bool FunctionalTestAttribute1_OK { get; set; }
    public bool FunctionalTestAttribute2_OK { get; set; }
    public bool FunctionalTestAttribute3_OK { get; set; }
    public bool FunctionalTestAttribute4_OK { get; set; }
    public bool FunctionalTestAttribute5_OK { get; set; }
    public bool FunctionalTestAttribute6_OK { get; set; }
    public bool FunctionalTestAttribute7_OK { get; set; }
    public bool FunctionalTestAttribute8_OK { get; set; }
    
    public bool FunctionalTestAttribute1_NotOK { get; set; }
    public bool FunctionalTestAttribute2_NotOK { get; set; }
    public bool FunctionalTestAttribute3_NotOK { get; set; }
    public bool FunctionalTestAttribute4_NotOK { get; set; }
    public bool FunctionalTestAttribute5_NotOK { get; set; }
    public bool FunctionalTestAttribute6_NotOK { get; set; }
    public bool FunctionalTestAttribute7_NotOK { get; set; }
    public bool FunctionalTestAttribute8_NotOK { get; set; }
  }
}
