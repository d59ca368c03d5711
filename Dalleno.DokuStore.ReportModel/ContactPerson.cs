namespace Dalleno.DokuStore.ReportModel
{
  public class ContactPerson
  {
    public string Name { get; set; }
    public string Phone { get; set; }
    public string MobilePhone { get; set; }
    public string EMail { get; set; }
    public string Notice { get; set; }
    public byte[] SignatureImage { get; set; }
  }
}
