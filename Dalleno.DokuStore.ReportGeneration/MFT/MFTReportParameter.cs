/*
 * Carries the inputs for an MFT report as plain settable properties: job, distribution and circuit
 * filters, a test number range, a protocol counter, the parties involved, test dates, network
 * details, four attribute lists and result flags. The class holds no logic and sets no defaults of
 * its own.
 */
using Dalleno.DokuStore.Model;
using System.Collections.Generic;
using System;

namespace Dalleno.DokuStore.ReportGeneration.MFT
{
    /// <summary>
    /// Parameter zum filtern der Daten des MFT-Reports.
    /// </summary>
    public class MFTReportParameter
    {
        public int FilterJob { get; set; }
        public int FilterDistribution { get; set; }
        public int FilterCircuit { get; set; }
        public int FilterTestNoStart { get; set; }
        public int FilterTestNoEnd { get; set; }
        public int ProtocolNoCounter { get; set; }
        public Company Customer { get; set; }
        public Project Project { get; set; }
        public Person FacilityOperator { get; set; }
        /// <summary>
        /// The DateTime members are not nullable, so any that a caller leaves unset stay at
        /// DateTime.MinValue.
        /// </summary>
        public DateTime TestDateStart { get; set; }
        public DateTime TestDateEnd { get; set; }
        public DateTime NextTestDate { get; set; }
        public Person TestPerson { get; set; }
        public string TestReason { get; set; }
        public string NetworkConfiguration { get; set; }
        public string ElectricalNetwork { get; set; }
        public string NetworkOperator { get; set; }
        /// <summary>
        /// This class creates none of the four attribute lists, so each one stays null until a
        /// caller assigns it.
        /// </summary>
        public List<MFTReportAttribute> TestNormAttributes { get; set; }
        public List<MFTReportAttribute> VisualTestAttributes { get; set; }
        public List<MFTReportAttribute> FunctionalTestAttributes { get; set; }
        public List<MFTReportAttribute> PotentialEqualizationAttributes { get; set; }
        public double VoltageDropDetected { get; set; }
        public bool EarthConductorOk { get; set; }
        public bool TestResultOk { get; set; }
        public bool TestBadgeYes { get; set; }
    }
}
