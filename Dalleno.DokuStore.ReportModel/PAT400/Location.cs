namespace Dalleno.DokuStore.ReportModel.PAT400
{
  public class Location
  {
    public string Name { get; set; }
    public string Address1 { get; set; }
    public string Address2 { get; set; }
    public string Address3 { get; set; }
    public string Address4 { get; set; }
    public string Postcode { get; set; }
  }
}
