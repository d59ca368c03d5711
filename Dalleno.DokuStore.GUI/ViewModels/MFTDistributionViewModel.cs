/*
 * Represents a distribution under a job and raises change notification when the job id changes.
 * Duplicate copies a distribution's shared fields and then duplicates each of its child circuits,
 * and MFTJobViewModel.Duplicate calls it for each distribution of a job.
 */
using System;

namespace Dalleno.DokuStore.GUI.ViewModels
{
    internal class MFTDistributionViewModel : MFTInstallationObjectViewModel
    {
        public int _jobId;
        public MFTDistributionViewModel(int jobId)
        {
            _jobId = jobId;
        }

        public int JobId
        {
            get { return _jobId; }
            set
            {
                if (value != _jobId)
                {
                    _jobId = value;
                    NotifyPropertyChanged("JobId");
                }
            }
        }

        internal static MFTDistributionViewModel Duplicate(MFTDistributionViewModel sourceDistribution)
        {
            // The copy starts with job id -1 rather than the source's job id.
            MFTDistributionViewModel copy = new MFTDistributionViewModel(-1);
            copy.Index = sourceDistribution.Index;
            copy.Key = sourceDistribution.Key;
            copy.Name = sourceDistribution.Name;
            copy.FuseItemId = sourceDistribution.FuseItemId;
            copy.RCDTypeItemId = sourceDistribution.RCDTypeItemId;
            copy.WireItemId = sourceDistribution.WireItemId;

            // The foreach casts every child to MFTCircuitViewModel, so a child of any other type
            // throws an InvalidCastException.
            foreach (MFTCircuitViewModel circuit in sourceDistribution.ChildItems)
            {
                // Each copied circuit keeps distribution id -1, not an id linked to this copy.
                MFTCircuitViewModel copiedCircuit = MFTCircuitViewModel.Duplicate(circuit);
                copy.ChildItems.Add(copiedCircuit);
            }
            return copy;
        }
    }
}
