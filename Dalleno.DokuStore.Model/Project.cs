/*
 * Project record linked to a customer by id, holding its jobs in a list.
 */
using System.Collections.Generic;

namespace Dalleno.DokuStore.Model
{
    public class Project
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string LocationName { get; set; }
        public int CustomerId { get; set; }

        public List<MFTJob> Jobs
        {
            get
            {
                return _jobs;
            }
            set
            {
                _jobs = value;
            }
        }

        /// <summary>
        /// The initializer makes Jobs non-null at first; the setter can swap in another list or
        /// null.
        /// </summary>
        private List<MFTJob> _jobs = new List<MFTJob>();
        
    }
}
