/*
 * Copies a company between its view model and its database model in both directions, field by
 * field. It walks the company's dependent collections by handing each person to PersonMapper and
 * each project to ProjectMapper, which in turn hands each project's jobs to
 * InstallationMappingMapper. The logo is an Image on the view side and a byte array on the
 * database side, converted through ImageConverter. Each call builds and returns a new object
 * graph.
 */
using Dalleno.DokuStore.GUI.ViewModels;
using Dalleno.DokuStore.Model;

namespace Dalleno.DokuStore.GUI.ObjectMapper
{
    /// <summary>
    /// Mapping between Company-object (database-model and view-model).
    /// </summary>
    internal class CompanyMapper
    {
        /// <summary>
        /// Converts a Company-view-model to a database model object (with all depending items).
        /// </summary>
        /// <param name="viewModel">The Company-view-model.</param>
        /// <returns>The database model object.</returns>
        internal static Company ToDbModel(CompanyViewModel viewModel)
        {
            Company dbModel = new Company();

            dbModel.Id = viewModel.Id;
            dbModel.Address1 = viewModel.Address1;
            dbModel.Address2 = viewModel.Address2;
            dbModel.City = viewModel.City;
            dbModel.ClassId = viewModel.ClassId;
            dbModel.Country = viewModel.Country;
            dbModel.CustomerNo = viewModel.CustomerNo;
            dbModel.EMail = viewModel.EMail;
            dbModel.Fax = viewModel.Fax;
            dbModel.Name = viewModel.Name;
            dbModel.Notice = viewModel.Notice;
            dbModel.Phone = viewModel.Phone;
            dbModel.ZipCode = viewModel.ZipCode;
            // A null logo is skipped, so LogoImage keeps whatever value a new Company starts with.
            // A set logo is re-encoded as PNG by ImageToByteArray, whatever its original format
            // was.
            if (viewModel.LogoImage != null)
            {
            	dbModel.LogoImage = ImageConverter.ImageToByteArray(viewModel.LogoImage);
            }

            // Persons and Projects must not be null, because foreach over a null collection throws
            // a NullReferenceException. Empty collections add nothing, and items are added in the
            // order the source enumerates them.
            foreach (PersonViewModel personVM in viewModel.Persons)
            {
                Person person = PersonMapper.ToDbModel(personVM);
                dbModel.Persons.Add(person);
            }

            foreach (ProjectViewModel projectVM in viewModel.Projects)
            {
                Project project = ProjectMapper.ToDbModel(projectVM);
                dbModel.Projects.Add(project);
            }

            return dbModel;
        }

        /// <summary>
        /// Converts a Company database-model-object to a view-model object (with all depending items).
        /// </summary>
        /// <param name="dbCompany">The Company database-model.</param>
        /// <returns>The Company view-model object.</returns>
        internal static CompanyViewModel ToViewModel(Company dbCompany)
        {
            CompanyViewModel viewModel = new CompanyViewModel();

            viewModel.Id = dbCompany.Id;
            viewModel.Address1 = dbCompany.Address1;
            viewModel.Address2 = dbCompany.Address2;
            viewModel.City = dbCompany.City;
            viewModel.ClassId = dbCompany.ClassId;
            viewModel.Country = dbCompany.Country;
            viewModel.CustomerNo = dbCompany.CustomerNo;
            viewModel.EMail = dbCompany.EMail;
            viewModel.Fax = dbCompany.Fax;
            viewModel.Name = dbCompany.Name;
            viewModel.Notice = dbCompany.Notice;
            viewModel.Phone = dbCompany.Phone;
            viewModel.ZipCode = dbCompany.ZipCode;
            // Both null and zero-length byte arrays are skipped, so ByteArrayToImage is only
            // called with content; an empty stream cannot be decoded into an image. In either
            // skipped case, LogoImage keeps the value the new view model started with.
            if (dbCompany.LogoImage != null && dbCompany.LogoImage.Length > 0)
            {
            	viewModel.LogoImage = ImageConverter.ByteArrayToImage(dbCompany.LogoImage);
            }
		
            foreach (Person person in dbCompany.Persons)
            {
                PersonViewModel personVM = PersonMapper.ToViewModel(person);
                viewModel.Persons.Add(personVM);
            }

            foreach (Project project in dbCompany.Projects)
            {
                ProjectViewModel projectVM = ProjectMapper.ToViewModel(project);
                viewModel.Projects.Add(projectVM);
            }

            return viewModel;
        } 
    }
}
