/*
 * Describes a distribution with the same label fields and display-text rule as Circuit, plus its
 * list of circuits.
 */
using System;
using System.Collections.Generic;

namespace Dalleno.DokuStore.ReportModel.MFT
{
  public class Distribution
  {
    public int Index { get; set; }
    public string IndexString { get; set; }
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
    /// Has no initializer, so Circuits stays null until a caller assigns a list, and code walking
    /// the tree must check for null.
    /// </summary>
    public List<Circuit> Circuits { get; set; }

    /// <summary>
    /// A separator is added only after something was already appended, so no result starts or ends
    /// with " | "; Key "D2" and Fuse "B16" alone give "D2 | B16".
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
