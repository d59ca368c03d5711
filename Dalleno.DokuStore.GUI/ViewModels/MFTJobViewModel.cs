/*
 * Represents a job tied to a customer and an optional project, and raises notification when either
 * id changes. Duplicate deep-copies a job: it duplicates each distribution, and each of those
 * duplicates its circuits, so the whole tree is rebuilt from new objects.
 */
using System;

namespace Dalleno.DokuStore.GUI.ViewModels
{
    internal class MFTJobViewModel : MFTInstallationObjectViewModel
    {
        public int _customerId;
        /// <summary>
        /// The constructor does not set this, so ProjectId is 0 until a caller assigns it.
        /// </summary>
        public int _projectId;

        public MFTJobViewModel(int customerId)
        {
            _customerId = customerId;
        }

        
        public int CustomerId
        {
            get { return _customerId; }
            set
            {
                if (value != _customerId)
                {
                    _customerId = value;
                    NotifyPropertyChanged("CustomerId");
                }
            }
        }

        public int ProjectId
        {
            get { return _projectId; }
            set
            {
                if (value != _projectId)
                {
                    _projectId = value;
                    NotifyPropertyChanged("ProjectId");
                }
            }
        }

        internal static MFTJobViewModel Duplicate(MFTJobViewModel sourceJob)
        {
            // The copy gets customer id -1, and the source's ProjectId is not carried over, so the
            // copy's ProjectId stays 0.
            MFTJobViewModel copy = new MFTJobViewModel(-1);
            copy.Index = sourceJob.Index;
            copy.Key = sourceJob.Key;
            copy.Name = sourceJob.Name;
            copy.FuseItemId = sourceJob.FuseItemId;
            copy.RCDTypeItemId = sourceJob.RCDTypeItemId;
            copy.WireItemId = sourceJob.WireItemId;

            // Every child is cast to MFTDistributionViewModel, and each copied distribution keeps
            // job id -1 instead of being linked to this copy.
            foreach (MFTDistributionViewModel distribution in sourceJob.ChildItems)
            {
                MFTDistributionViewModel copiedDistribution = MFTDistributionViewModel.Duplicate(distribution);
                copy.ChildItems.Add(copiedDistribution);
            }
            return copy;
        }
    }
}
