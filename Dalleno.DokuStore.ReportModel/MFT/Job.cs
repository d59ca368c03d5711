/*
 * Top level of the MFT job, distribution and circuit tree: a job has the same labels and
 * DisplayText rule as Distribution and Circuit and holds its distributions.
 */
using System;
using System.Collections.Generic;

namespace Dalleno.DokuStore.ReportModel.MFT
{
  public class Job
  {
    public int Index { get; set; }
    public string Key { get; set; }
    public string Name { get; set; }
    public string Wire { get; set; }
    public string Fuse { get; set; }
    public string RCDType { get; set; }

    public string DisplayText
    {
      get
      {
        return GetDisplayText();
      }
    }

    /// <summary>
    /// Defaults to null, like Distribution.Circuits, so callers see null rather than an empty list
    /// until one is assigned.
    /// </summary>
    public List<Distribution> Distributions { get; set; }

    /// <summary>
    /// Key and Name alone, e.g. "J1" and "Hall", give "J1 | Hall".
    /// </summary>
    private string GetDisplayText()
    {
      System.Text.StringBuilder s = new System.Text.StringBuilder();

      if (!string.IsNullOrEmpty(Key))
      {
        s.Append(Key);
      }

      if (!string.IsNullOrEmpty(Name))
      {
        if (s.Length > 0)
        {
          s.Append(" | ");
        }
        s.Append(Name);
      }

      if (!string.IsNullOrEmpty(Wire))
      {
        if (s.Length > 0)
        {
          s.Append(" | ");
        }
        s.Append(Wire);
      }

      if (!string.IsNullOrEmpty(Fuse))
      {
        if (s.Length > 0)
        {
          s.Append(" | ");
        }
        s.Append(Fuse);
      }

      if (!string.IsNullOrEmpty(RCDType))
      {
        if (s.Length > 0)
        {
          s.Append(" | ");
        }
        s.Append(RCDType);
      }

      return s.ToString();
    }
  }
}
