using Dalleno.DokuStore.GUI.ViewModels;
using Dalleno.DokuStore.Model;

namespace Dalleno.DokuStore.GUI.ObjectMapper
{
	/// <summary>
	/// Mapping between Project-objects (database-model and view-model).
	/// </summary>
	internal class ProjectMapper
	{
		/// <summary>
		/// Converts a Project-view-model to a database model object (with all depending items).
		/// </summary>
		/// <param name="viewModel">The project view-model.</param>
		/// <returns>The database model object.</returns>
		internal static Project ToDbModel(ProjectViewModel viewModel)
		{
			// Only Id, CustomerId, LocationName and Name are copied, plus the job list below.
			Project dbModel = new Project();

			dbModel.Id = viewModel.Id;
			dbModel.CustomerId = viewModel.CustomerId;
			dbModel.LocationName = viewModel.LocationName;
			dbModel.Name = viewModel.Name;
			
            // Each job is converted with its distribution boards and their circuits, keeping the
            // order of the view-model list.
            foreach (MFTJobViewModel jobVM in viewModel.Jobs)
            {
                MFTJob job = InstallationMappingMapper.ToDbModel(jobVM);
                dbModel.Jobs.Add(job);
            }

            return dbModel;
		}

		/// <summary>
		/// Converts a Project database model object to a project view-model object.
		/// </summary>
		/// <param name="dbProject">The project database model object.</param>
		/// <returns>The view-model object.</returns>
		internal static ProjectViewModel ToViewModel(Project dbProject)
		{
			// Mirrors ToDbModel: the same four fields and the job list are copied back.
			ProjectViewModel viewModel = new ProjectViewModel();

			viewModel.Id = dbProject.Id;
			viewModel.CustomerId = dbProject.CustomerId;
			viewModel.LocationName = dbProject.LocationName;
			viewModel.Name = dbProject.Name;

			// Jobs are added to the view model in the order the database object holds them.
			foreach (MFTJob job in dbProject.Jobs)
			{
				MFTJobViewModel jobVM = InstallationMappingMapper.ToViewModel(job);
				viewModel.Jobs.Add(jobVM);
			}

			return viewModel;
		} 
	}
}
