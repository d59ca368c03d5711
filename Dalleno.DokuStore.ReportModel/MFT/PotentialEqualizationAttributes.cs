/*
 * Holds fifteen potential-equalization checklist rows in the same name, OK and NotOK layout as
 * FunctionalTestAttributes, with shorter property names and fifteen rows instead of eight.
 */
namespace Dalleno.DokuStore.ReportModel.MFT
{
  public class PotentialEqualizationAttributes
  {
    /// <summary>
    /// Rows are matched only by the number inside the property name; adding a row means adding a
    /// Name, OK and NotOK property with the same number, since nothing else ties them together.
    /// </summary>
    public string Attribute1_Name { get; set; }
    public string Attribute2_Name { get; set; }
    public string Attribute3_Name { get; set; }
    public string Attribute4_Name { get; set; }
    public string Attribute5_Name { get; set; }
    public string Attribute6_Name { get; set; }
    public string Attribute7_Name { get; set; }
    public string Attribute8_Name { get; set; }
    public string Attribute9_Name { get; set; }
    public string Attribute10_Name { get; set; }
    public string Attribute11_Name { get; set; }
    public string Attribute12_Name { get; set; }
    public string Attribute13_Name { get; set; }
    public string Attribute14_Name { get; set; }
    public string Attribute15_Name { get; set; }

    /// <summary>
    /// OK defaults to false, as does NotOK, so a fresh instance marks every row as neither passed
    /// nor failed.
    /// </summary>
    public bool Attribute1_OK { get; set; }
    public bool Attribute2_OK { get; set; }
    public bool Attribute3_OK { get; set; }
    public bool Attribute4_OK { get; set; }
    public bool Attribute5_OK { get; set; }
    public bool Attribute6_OK { get; set; }
    public bool Attribute7_OK { get; set; }
    public bool Attribute8_OK { get; set; }
    public bool Attribute9_OK { get; set; }
    public bool Attribute10_OK { get; set; }
    public bool Attribute11_OK { get; set; }
    public bool Attribute12_OK { get; set; }
    public bool Attribute13_OK { get; set; }
    public bool Attribute14_OK { get; set; }
    public bool Attribute15_OK { get; set; }

    /// <summary>
    /// Setting one flag does not clear the other; callers keep the pair consistent.
    /// </summary>
    public bool Attribute1_NotOK { get; set; }
    public bool Attribute2_NotOK { get; set; }
    public bool Attribute3_NotOK { get; set; }
    public bool Attribute4_NotOK { get; set; }
    public bool Attribute5_NotOK { get; set; }
    public bool Attribute6_NotOK { get; set; }
    public bool Attribute7_NotOK { get; set; }
    public bool Attribute8_NotOK { get; set; }
    public bool Attribute9_NotOK { get; set; }
    public bool Attribute10_NotOK { get; set; }
    public bool Attribute11_NotOK { get; set; }
    public bool Attribute12_NotOK { get; set; }
    public bool Attribute13_NotOK { get; set; }
    public bool Attribute14_NotOK { get; set; }
    public bool Attribute15_NotOK { get; set; }
  }

}
