/*
 * Distribution record that belongs to a job through JobId and owns a list of circuits, forming the
 * middle level of the job, distribution and circuit tree.
 */
using System;
using System.Collections.Generic;

namespace Dalleno.DokuStore.Model
{
    public class MFTDistribution
    {
        public MFTDistribution()
        {
            // A new instance has an empty circuit list, so circuits can be added at once; the
            // public setter can still replace it, or set it to null.
            Circuits = new List<MFTCircuit>();
        }

        public int Id { get; set; }

        public int JobId { get; set; }

        public int Index { get; set; }

        ///<summary>
        ///Used to identify object on device.
        ///</summary>
        public string ObjectKey { get; set; }

        public string Name { get; set; }

        public int WireItemId { get; set; }
        
        public int FuseItemId { get; set; }
        
        public int RCDTypeItemId { get; set; }


        /// <summary>
        /// Display names kept beside the item ids; nothing here keeps the two in step.
        /// </summary>
        public string WireItemName { get; set; }
        public string FuseItemName { get; set; }
        public string RCDTypeItemName { get; set; }

        public List<MFTCircuit> Circuits { get; set; }
    }
}
