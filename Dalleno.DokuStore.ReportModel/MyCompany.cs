namespace Dalleno.DokuStore.ReportModel
{
  public class MyCompany
  {
    public string Name { get; set; }
    public string Address1 { get; set; }
    public string Address2 { get; set; }
    public string ZipCode { get; set; }
    public string City { get; set; }
    public string Country { get; set; }
    public string Phone { get; set; }
    public string Fax { get; set; }
    public string EMail { get; set; }
    public byte[] LogoImage { get; set; }
  }
}
