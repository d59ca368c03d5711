/*
 * Describes one tested appliance: identity, ratings, room, its test group and retest schedule.
 */
using System;

namespace Dalleno.DokuStore.ReportModel.PAT400
{
  public class Asset
  {
    public string Id { get; set; }
    public string Description { get; set; }
    public string ManufacturerName { get; set; }
    public string SerialNumber { get; set; }
    public TestGroup TestGroup { get; set; }
    public DateTime DateTimeAdded { get; set; }
    public string FuseRating { get; set; }
    public string LoadVARating { get; set; }
    public string Room { get; set; }
    /// <summary>
    /// RetestFrequency and VisualRetestFrequency are bare ints; their unit comes only from the
    /// separate RetestFrequencyUnit string.
    /// </summary>
    public int RetestFrequency { get; set; }
    public int VisualRetestFrequency { get; set; }
    public string RetestFrequencyUnit { get; set; }
    public DateTime NextTestDateTime { get; set; }
  }
}
