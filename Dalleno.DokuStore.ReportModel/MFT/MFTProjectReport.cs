/*
 * Groups a project's name and location with company, customer and the full job tree for a
 * project-level report.
 */
using System.Collections.Generic;

namespace Dalleno.DokuStore.ReportModel.MFT
{
  public class MFTProjectReport
  {
    public string Name { get; set; }
    public string LocationName { get; set; }
    public MyCompany MyData { get; set; }
    public Client Customer { get; set; }
    public List<Job> Jobs { get; set; }
  }

}
