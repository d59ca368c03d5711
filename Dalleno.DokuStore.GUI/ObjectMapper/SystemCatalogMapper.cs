using Dalleno.DokuStore.GUI.ViewModels;
using Dalleno.DokuStore.Model;

namespace Dalleno.DokuStore.GUI.ObjectMapper
{
    /// <summary>
    /// Mapping between SystemCatalog objects (database model and view-model).
    /// </summary>
    internal class SystemCatalogMapper
    {
        /// <summary>
        /// Converts a catalog view-model to a database model object with its items.
        /// </summary>
        internal static SystemCatalog ToDbModel(SystemCatalogViewModel viewModel)
        {
            SystemCatalog dbModel = new SystemCatalog(viewModel.Id, viewModel.LanguageId);
            dbModel.Name = viewModel.Name;

            foreach (SystemCatalogItemViewModel itemVM in viewModel.Items)
            {
                SystemCatalogItem item = new SystemCatalogItem(itemVM.CatalogId, itemVM.LanguageId);
                item.Id = itemVM.Id;
                item.Name = itemVM.Name;
                dbModel.Items.Add(item);
            }
            return dbModel;
        }

        /// <summary>
        /// Converts a catalog database model object to a view-model with its items.
        /// </summary>
        internal static SystemCatalogViewModel ToViewModel(SystemCatalog dbCatalog)
        {
            SystemCatalogViewModel viewModel = new SystemCatalogViewModel();
            viewModel.Id = dbCatalog.Id;
            viewModel.LanguageId = dbCatalog.LanguageId;
            viewModel.Name = dbCatalog.Name;

            foreach (SystemCatalogItem item in dbCatalog.Items)
            {
                SystemCatalogItemViewModel itemVM = new SystemCatalogItemViewModel();
                itemVM.Id = item.Id;
                itemVM.CatalogId = item.CatalogId;
                itemVM.LanguageId = item.LanguageId;
                itemVM.Name = item.Name;
                viewModel.Items.Add(itemVM);
            }
            return viewModel;
        }
    }
}
