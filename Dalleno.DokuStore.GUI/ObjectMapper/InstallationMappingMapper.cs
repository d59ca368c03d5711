/*
 * Converts an installation tree of jobs, each holding distributions, each holding circuits,
 * between database entities and view models in both directions. The public list overloads loop
 * over the single-job overloads, which recurse through private overloads for the two lower levels;
 * the C# compiler picks the overload from the argument type. ProjectMapper calls the single-job
 * overloads directly. Every level copies Id, Index, Name, the three item ids and its parent id,
 * and maps the view model's Key to the entity's ObjectKey. Children keep the order in which the
 * source collection enumerates them.
 */
using Dalleno.DokuStore.GUI.ViewModels;
using Dalleno.DokuStore.Model;
using System;
using System.Collections.Generic;

namespace Dalleno.DokuStore.GUI.ObjectMapper
{
    /// <summary>
    /// Mapping between installation-items (database-model and view-model).
    /// </summary>
    internal class InstallationMappingMapper
    {
        /// <summary>
        /// Converts a list of installation-view-model instances to a list database model object.
        /// </summary>
        /// <param name="jobViewModelList">List of Job view models.</param>
        /// <returns>A list of Job objects of the database model.</returns>
        internal static List<MFTJob> ToDbModel(List<MFTJobViewModel> jobViewModelList)
        {
            // An empty input list yields an empty list, while a null list makes the foreach throw
            // a NullReferenceException.
            List<MFTJob> jobDbModelList = new List<MFTJob>();
            foreach (MFTJobViewModel jobVM in jobViewModelList)
            {
                MFTJob job = ToDbModel(jobVM);
                jobDbModelList.Add(job);
            }

            return jobDbModelList;
        }

        /// <summary>
        /// Single-job entry point, used both by the list overload and by ProjectMapper; it builds
        /// the whole distribution and circuit subtree beneath the job.
        /// </summary>
        internal static MFTJob ToDbModel(MFTJobViewModel jobViewModel)
        {
            MFTJob job = new MFTJob();
            job.Id = jobViewModel.Id;
            job.Index = jobViewModel.Index;
            job.ObjectKey = jobViewModel.Key;
            job.Name = jobViewModel.Name;
            // Parent ids are copied from each view model rather than taken from the enclosing
            // object's Id. For example, a distribution view model with JobId 5 keeps 5 even under
            // a job whose Id is 7, so the view models must already carry consistent ids.
            job.CustomerId = jobViewModel.CustomerId;
            job.ProjectId = jobViewModel.ProjectId;
            job.WireItemId = jobViewModel.WireItemId;
            job.FuseItemId = jobViewModel.FuseItemId;
            job.RCDTypeItemId = jobViewModel.RCDTypeItemId;

            // On a job view model, ChildItems holds the distributions; on a distribution view
            // model, ChildItems holds the circuits.
            foreach (MFTDistributionViewModel distributionVM in jobViewModel.ChildItems)
            {
                MFTDistribution distribution = ToDbModel(distributionVM);
                job.Distributions.Add(distribution);
            }

            return job;
        }

        private static MFTDistribution ToDbModel(MFTDistributionViewModel distributionViewModel)
        {
            MFTDistribution distribution = new MFTDistribution();
            distribution.Id = distributionViewModel.Id;
            distribution.Index = distributionViewModel.Index;
            distribution.ObjectKey = distributionViewModel.Key;
            distribution.Name = distributionViewModel.Name;
            distribution.JobId = distributionViewModel.JobId;
            distribution.WireItemId = distributionViewModel.WireItemId;
            distribution.FuseItemId = distributionViewModel.FuseItemId;
            distribution.RCDTypeItemId = distributionViewModel.RCDTypeItemId;
            foreach (MFTCircuitViewModel circuitVM in distributionViewModel.ChildItems)
            {
                MFTCircuit circuit = ToDbModel(circuitVM);
                distribution.Circuits.Add(circuit);
            }

            return distribution;
        }

        /// <summary>
        /// Circuits end the recursion, so only scalar fields are copied here.
        /// </summary>
        private static MFTCircuit ToDbModel(MFTCircuitViewModel circuitViewModel)
        {
            MFTCircuit circuit = new MFTCircuit();
            circuit.Id = circuitViewModel.Id;
            circuit.Index = circuitViewModel.Index;
            circuit.ObjectKey = circuitViewModel.Key;
            circuit.Name = circuitViewModel.Name;
            circuit.DistributionId = circuitViewModel.DistributionId;
            circuit.WireItemId = circuitViewModel.WireItemId;
            circuit.FuseItemId = circuitViewModel.FuseItemId;
            circuit.RCDTypeItemId = circuitViewModel.RCDTypeItemId;

            return circuit;
        }

        /// <summary>
        /// Converts a list of database model objects to a List of installation-view-model objects.
        /// </summary>
        /// <param name="dbJobList">List of job-items.</param>
        /// <returns>A list of job view models.</returns>
        internal static List<MFTJobViewModel> ToViewModel(List<MFTJob> dbJobList)
        {
            List<MFTJobViewModel> viewModelList = new List<MFTJobViewModel>();
            foreach (MFTJob job in dbJobList)
            {
                MFTJobViewModel jobVM = ToViewModel(job);
                viewModelList.Add(jobVM);
            }

            return viewModelList;
        }

        internal static MFTJobViewModel ToViewModel(MFTJob dbJob)
        {
            // The view model constructor receives CustomerId. Unlike ToDbModel, this method sets
            // no CustomerId property afterwards, so the constructor argument is the only place it
            // passes the customer id.
            MFTJobViewModel job = new MFTJobViewModel(dbJob.CustomerId);
            job.Id = dbJob.Id;
            job.Index = dbJob.Index;
            job.Key = dbJob.ObjectKey;
            job.Name = dbJob.Name;
            job.ProjectId = dbJob.ProjectId;
            job.WireItemId = dbJob.WireItemId;
            job.FuseItemId = dbJob.FuseItemId;
            job.RCDTypeItemId = dbJob.RCDTypeItemId;

            foreach (MFTDistribution distribution in dbJob.Distributions)
            {
                MFTDistributionViewModel distributionVM = ToViewModel(distribution);
                job.ChildItems.Add(distributionVM);
            }

            return job;
        }

        private static MFTDistributionViewModel ToViewModel(MFTDistribution dbDistribution)
        {
            // The parent JobId goes into the constructor and is then also assigned to the JobId
            // property, so the property ends up with the entity's value whatever the constructor
            // does with it.
            MFTDistributionViewModel distribution = new MFTDistributionViewModel(dbDistribution.JobId);
            distribution.Id = dbDistribution.Id;
            distribution.Index = dbDistribution.Index;
            distribution.Key = dbDistribution.ObjectKey;
            distribution.Name = dbDistribution.Name;
            distribution.JobId = dbDistribution.JobId;
            distribution.WireItemId = dbDistribution.WireItemId;
            distribution.FuseItemId = dbDistribution.FuseItemId;
            distribution.RCDTypeItemId = dbDistribution.RCDTypeItemId;
            foreach (MFTCircuit circuit in dbDistribution.Circuits)
            {
                MFTCircuitViewModel circuitVM = ToViewModel(circuit);
                distribution.ChildItems.Add(circuitVM);
            }

            return distribution;
        }

        private static MFTCircuitViewModel ToViewModel(MFTCircuit dbCircuit)
        {
            // Follows the same pattern as the distribution: DistributionId is passed to the
            // constructor and then set again on the property.
            MFTCircuitViewModel circuit = new MFTCircuitViewModel(dbCircuit.DistributionId);
            circuit.Id = dbCircuit.Id;
            circuit.Index = dbCircuit.Index;
            circuit.Key = dbCircuit.ObjectKey;
            circuit.Name = dbCircuit.Name;
            circuit.DistributionId = dbCircuit.DistributionId;
            circuit.WireItemId = dbCircuit.WireItemId;
            circuit.FuseItemId = dbCircuit.FuseItemId;
            circuit.RCDTypeItemId = dbCircuit.RCDTypeItemId;

            return circuit;
        }
    }
}
