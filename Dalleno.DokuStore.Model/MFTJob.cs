/*
 * Job record tied to a customer and project by id, at the top of a tree of distributions that in
 * turn hold circuits, each level repeating the wire, fuse and RCD type fields.
 */
using System;
using System.Collections.Generic;

namespace Dalleno.DokuStore.Model
{
    public class MFTJob
    {
        public MFTJob()
        {
            // Starts with an empty distribution list so callers can add without first creating
            // one; assigning the property replaces the whole list.
            Distributions = new List<MFTDistribution>();
        }


        public int Id { get; set; }

        public int CustomerId { get; set; }

        public int ProjectId { get; set; }
        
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
        /// Set separately from the matching item ids; no code here looks them up.
        /// </summary>
        public string WireItemName { get; set; }
        public string FuseItemName { get; set; }
        public string RCDTypeItemName { get; set; }


        public List<MFTDistribution> Distributions { get; set; }
    }
}
