/*
 * Describes one tested item and its retest settings. It holds both TestGroupIndex and a TestGroup
 * object, and nothing here keeps them consistent, so code that fills one must set the other.
 */
using System;

namespace Dalleno.DokuStore.DeviceDataModel.PAT400
{
    public class Asset
    {
        public string Id { get; set; }
        public string Description { get; set; }
        public string ManufacturerName { get; set; }
        public string SerialNumber { get; set; }
        public int TestGroupIndex { get; set; }
        public TestGroup TestGroup { get; set; }
        public DateTime DateTimeAdded { get; set; }
        public string FuseRating { get; set; }
        public string LoadVARating { get; set; }
        public string Room { get; set; }
        /// <summary>
        /// No unit is stored for this, unlike VisualRetestFrequency, which has
        /// VisualRetestFrequencyUnit.
        /// </summary>
        public int RetestFrequency { get; set; }
        public int VisualRetestFrequency { get; set; }
        public string VisualRetestFrequencyUnit { get; set; }
        public int LocationIndex { get; set; }
    }
}
