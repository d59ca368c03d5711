/*
 * Represents a circuit that belongs to a distribution, and raises change notification when the
 * distribution id changes. Duplicate builds a new circuit that carries over the source's shared
 * installation fields.
 */
using System;

namespace Dalleno.DokuStore.GUI.ViewModels
{
    internal class MFTCircuitViewModel : MFTInstallationObjectViewModel
    {
        public int _distributionId;
        public MFTCircuitViewModel(int distributionId)
        {
            _distributionId = distributionId;
        }

        public int DistributionId
        {
            get { return _distributionId; }
            set
            {
                // Assigning the current id again raises no DistributionId notification, so bound
                // views refresh only on real changes.
                if (value != _distributionId)
                {
                    _distributionId = value;
                    NotifyPropertyChanged("DistributionId");
                }
            }
        }

        internal static MFTCircuitViewModel Duplicate(MFTCircuitViewModel sourceCircuit)
        {
            // The copy gets -1 as its distribution id instead of the source's id, so it stays
            // unattached until a caller sets DistributionId.
            MFTCircuitViewModel copy = new MFTCircuitViewModel(-1);
            copy.Index = sourceCircuit.Index;
            copy.Key = sourceCircuit.Key;
            copy.Name = sourceCircuit.Name;
            copy.FuseItemId = sourceCircuit.FuseItemId;
            copy.RCDTypeItemId = sourceCircuit.RCDTypeItemId;
            copy.WireItemId = sourceCircuit.WireItemId;

            return copy;
        }
    }
}
