using Dalleno.DokuStore.GUI.ViewModels;
using Dalleno.DokuStore.Model;

namespace Dalleno.DokuStore.GUI.ObjectMapper
{
    /// <summary>
    /// Mapping between Person objects (Database model and view-model).
    /// </summary>
    internal class PersonMapper
    {
        /// <summary>
        /// Converts a Person-view-model to a database model object (with all depending items).
        /// </summary>
        /// <param name="viewModel">The person view-model.</param>
        /// <returns>The database model object.</returns>
        internal static Person ToDbModel(PersonViewModel viewModel)
        {
            // Every scalar field is copied one to one; a person has no child collections.
            Person dbModel = new Person();

            dbModel.Id = viewModel.Id;
            dbModel.ClassId = viewModel.ClassId;
            dbModel.CompanyId = viewModel.CompanyId;
            dbModel.EMail = viewModel.EMail;
            dbModel.MobilePhone = viewModel.MobilePhone;
            dbModel.Gender = viewModel.Gender;
            dbModel.IsFacilityOperator = viewModel.IsFacilityOperator;
            dbModel.Name = viewModel.Name;
            dbModel.Notice = viewModel.Notice;
            dbModel.Phone = viewModel.Phone;
            dbModel.QualificationInfo = viewModel.QualificationInfo;
			dbModel.NoSignatureText = viewModel.NoSignatureText;
            // Without a signature image the stored SignatureImage keeps its default;
            // NoSignatureText is copied above regardless of this.
            if (viewModel.SignatureImage != null)
            {
            	// The signature is stored as PNG bytes.
            	dbModel.SignatureImage = ImageConverter.ImageToByteArray(viewModel.SignatureImage);
            }
            return dbModel;
        }

        /// <summary>
        /// Converts a person database model object to a view-model object.
        /// </summary>
        /// <param name="dbPerson">The person database model.</param>
        /// <returns>The person view-model object.</returns>
        internal static PersonViewModel ToViewModel(Person dbPerson)
        {
            // Mirrors ToDbModel field for field, so a round trip keeps all scalar values.
            PersonViewModel viewModel = new PersonViewModel();

            viewModel.Id = dbPerson.Id;
            viewModel.ClassId = dbPerson.ClassId;
            viewModel.CompanyId = dbPerson.CompanyId;
            viewModel.EMail = dbPerson.EMail;
            viewModel.MobilePhone = dbPerson.MobilePhone;
            viewModel.Gender = dbPerson.Gender;
            viewModel.IsFacilityOperator = dbPerson.IsFacilityOperator;
            viewModel.Name = dbPerson.Name;
            viewModel.Notice = dbPerson.Notice;
            viewModel.Phone = dbPerson.Phone;
			viewModel.QualificationInfo = dbPerson.QualificationInfo;
			viewModel.NoSignatureText = dbPerson.NoSignatureText;
			// Null and empty byte arrays both mean "no signature", so the view model's
			// SignatureImage keeps its default.
			if (dbPerson.SignatureImage != null && dbPerson.SignatureImage.Length > 0)
			{
				viewModel.SignatureImage = ImageConverter.ByteArrayToImage(dbPerson.SignatureImage);
			}
            return viewModel;
        } 
    }
}
