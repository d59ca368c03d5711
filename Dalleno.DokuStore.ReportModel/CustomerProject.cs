/*
 * Holds a customer project's name and location as two plain settable strings.
 */
namespace Dalleno.DokuStore.ReportModel
{
  public class CustomerProject
  {
    public string Name { get; set; }
    public string LocationName { get; set; }

    public CustomerProject()
    {

    }

  }
}
