/*
 * Holds the optional filters that PAT400ReportGenerator.ApplyFilter checks. A null date bound or a
 * null or empty string switches that filter off, and NotPassedOnly false keeps passed results.
 */
using System;

namespace Dalleno.DokuStore.ReportGeneration.PAT400
{
    /// <summary>
    /// Parameter zum filtern der Daten des PAT400-Reports.
    /// </summary>
    public class PAT400ReportParameter
	{
        public DateTime? TestDateFilterStart { get; set; }
        public DateTime? TestDateFilterEnd { get; set; }
        public bool NotPassedOnly { get; set; }
        public String CustomerFilter { get; set; }
        public String LocationFilter { get; set; }
        public String RoomIDFilter { get; set; }
        public String TestPersonFilter { get; set; }		
	}
}
