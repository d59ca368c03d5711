/*
 * Holds one system catalog, identified by catalog id and language, with its items in a bindable
 * list and a separate list of items marked for deletion. SaveChanges maps the whole view model to
 * a database model through SystemCatalogMapper and saves it. It then deletes the marked items that
 * have an Id above 0 and empties the deletion list.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Dalleno.DokuStore.Model;
using Dalleno.DokuStore.DAL;
using System.Runtime.CompilerServices;
using Dalleno.DokuStore.GUI.ObjectMapper;

namespace Dalleno.DokuStore.GUI.ViewModels
{
    internal class SystemCatalogViewModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #region members
        private ESystemCatalogID _id;
        private int _languageId;
        private string _name;
        private BindingList<SystemCatalogItemViewModel> _items = new BindingList<SystemCatalogItemViewModel>();
        /// <summary>
        /// Filled from outside; SaveChanges reads it only after the catalog has been saved.
        /// </summary>
        private List<SystemCatalogItemViewModel> _itemsToDelete = new List<SystemCatalogItemViewModel>();
        #endregion

        #region public properties
        public ESystemCatalogID Id
        {
            get { return _id; }
            set
            {
                _id = value;
            }
        }

        public int LanguageId
        {
            get { return _languageId; }
            set
            {
                _languageId = value;
            }
        }

        public string Name
        {
            get { return _name; }
            set
            {
                if (value != _name)
                {
                    _name = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public BindingList<SystemCatalogItemViewModel> Items
        {
            get { return _items; }
        }


        public List<SystemCatalogItemViewModel> ItemsToDelete
        {
            get { return _itemsToDelete; }
        }

        #endregion

        #region public methods

        public void SaveChanges()
        {
            var systemCatalog = SystemCatalogMapper.ToDbModel(this);
            SystemCatalogDAL.Save(systemCatalog);
            // Only items with Id above 0 are deleted. An item made by
            // SystemCatalogItemViewModel.Create that still has Id 0 is dropped from the list
            // without a delete call.
            foreach (var item in _itemsToDelete)
            {
                if (item.Id > 0)
                {
                    SystemCatalogItemDAL.Delete(item.Id);
                }
            }
            // Clearing the list afterwards means a second SaveChanges does not repeat the same
            // deletes.
            _itemsToDelete.Clear();
        }

        #endregion
    }
}
