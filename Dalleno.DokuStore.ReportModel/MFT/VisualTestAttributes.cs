/*
 * Holds sixteen visual-inspection checklist rows, each a name and a pair of OK and NotOK flags, in
 * the same shape as FunctionalTestAttributes and PotentialEqualizationAttributes.
 */
namespace Dalleno.DokuStore.ReportModel.MFT
{
  public class VisualTestAttributes
  {
    /// <summary>
    /// Names use VisualTestAttributeNameN while the flags use VisualTestAttributeN_OK and
    /// VisualTestAttributeN_NotOK, so code that builds property names from a row number needs two
    /// patterns here, unlike the other two attribute classes.
    /// </summary>
    public string VisualTestAttributeName1 { get; set; }
    public string VisualTestAttributeName2 { get; set; }
    public string VisualTestAttributeName3 { get; set; }
    public string VisualTestAttributeName4 { get; set; }
    public string VisualTestAttributeName5 { get; set; }
    public string VisualTestAttributeName6 { get; set; }
    public string VisualTestAttributeName7 { get; set; }
    public string VisualTestAttributeName8 { get; set; }
    public string VisualTestAttributeName9 { get; set; }
    public string VisualTestAttributeName10 { get; set; }
    public string VisualTestAttributeName11 { get; set; }
    public string VisualTestAttributeName12 { get; set; }
    public string VisualTestAttributeName13 { get; set; }
    public string VisualTestAttributeName14 { get; set; }
    public string VisualTestAttributeName15 { get; set; }
    public string VisualTestAttributeName16 { get; set; }
    
    /// <summary>
    /// A row is identified by one number N across all three groups; rows 1 to 16 each need their
    /// name, OK and NotOK entries kept in step when rows are added or renumbered.
    /// </summary>
    public bool VisualTestAttribute1_OK { get; set; }
    public bool VisualTestAttribute2_OK { get; set; }
    public bool VisualTestAttribute3_OK { get; set; }
    public bool VisualTestAttribute4_OK { get; set; }
    public bool VisualTestAttribute5_OK { get; set; }
    public bool VisualTestAttribute6_OK { get; set; }
    public bool VisualTestAttribute7_OK { get; set; }
    public bool VisualTestAttribute8_OK { get; set; }
    public bool VisualTestAttribute9_OK { get; set; }
    public bool VisualTestAttribute10_OK { get; set; }
    public bool VisualTestAttribute11_OK { get; set; }
    public bool VisualTestAttribute12_OK { get; set; }
    public bool VisualTestAttribute13_OK { get; set; }
    public bool VisualTestAttribute14_OK { get; set; }
    public bool VisualTestAttribute15_OK { get; set; }
    public bool VisualTestAttribute16_OK { get; set; }
    
    /// <summary>
    /// NotOK is stored separately rather than derived from OK, so a row can have both flags false,
    /// and nothing stops both being true.
    /// </summary>
    public bool VisualTestAttribute1_NotOK { get; set; }
    public bool VisualTestAttribute2_NotOK { get; set; }
    public bool VisualTestAttribute3_NotOK { get; set; }
    public bool VisualTestAttribute4_NotOK { get; set; }
    public bool VisualTestAttribute5_NotOK { get; set; }
    public bool VisualTestAttribute6_NotOK { get; set; }
    public bool VisualTestAttribute7_NotOK { get; set; }
    public bool VisualTestAttribute8_NotOK { get; set; }
    public bool VisualTestAttribute9_NotOK { get; set; }
    public bool VisualTestAttribute10_NotOK { get; set; }
    public bool VisualTestAttribute11_NotOK { get; set; }
    public bool VisualTestAttribute12_NotOK { get; set; }
    public bool VisualTestAttribute13_NotOK { get; set; }
    public bool VisualTestAttribute14_NotOK { get; set; }
    public bool VisualTestAttribute15_NotOK { get; set; }
    public bool VisualTestAttribute16_NotOK { get; set; }
  }

}
