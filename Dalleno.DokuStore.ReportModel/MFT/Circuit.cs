/*
 * Holds one circuit's labels and its MFT test results, and builds a one-line DisplayText from
 * whichever labels are filled. DisplayText is recomputed on every read, so it tracks later
 * property changes.
 */
using System.Collections.Generic;

namespace Dalleno.DokuStore.ReportModel.MFT
{
  public class Circuit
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

    public List<TestResult> TestResults
    {
      get { return _testResults; }
      set { _testResults = value; }
    }

    /// <summary>
    /// Starts as an empty list, so TestResults is non-null unless a caller assigns null through the
    /// setter.
    /// </summary>
    private List<TestResult> _testResults = new List<TestResult>();

    /// <summary>
    /// Joins Key, Name, Wire, Fuse and RCDType in that order with " | ", skipping null or empty
    /// ones; e.g. Key "F1", Name null, Wire "3x2.5", RCDType "A" gives "F1 | 3x2.5 | A", and all
    /// empty gives an empty string.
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
