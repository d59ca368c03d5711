/*
 * Circuit record linked to its distribution through DistributionId, carrying the same wire, fuse
 * and RCD type item ids and names as distributions and jobs.
 */
using System;

namespace Dalleno.DokuStore.Model
{
    public class MFTCircuit
    {
        public int Id { get; set; }
        public int DistributionId { get; set; }
        public int Index { get; set; }
        public string ObjectKey { get; set; }
        public string Name { get; set; }

        public int WireItemId { get; set; }

        public int FuseItemId { get; set; }

        public int RCDTypeItemId { get; set; }


        /// <summary>
        /// Set independently of the item ids above; this class does not derive one from the other.
        /// </summary>
        public string WireItemName { get; set; }
        public string FuseItemName { get; set; }
        public string RCDTypeItemName { get; set; }
    }
}
