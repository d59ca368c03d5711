/*
 * Holds one entry of a system catalog for data binding. Only Name raises PropertyChanged when it
 * changes, while Id, CatalogId and LanguageId are set without notification. Create starts a new
 * entry tied to a given catalog.
 */
using System.ComponentModel;
using Dalleno.DokuStore.Model;
using System.Runtime.CompilerServices;

namespace Dalleno.DokuStore.GUI.ViewModels
{
    internal class SystemCatalogItemViewModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #region members
        /// <summary>
        /// Stays 0 for entries made by Create; SystemCatalogViewModel.SaveChanges deletes only
        /// items whose Id is above 0.
        /// </summary>
        private int _id;
        private ESystemCatalogID _catalogId;
        private int _languageId;
        private string _name;
        #endregion

        #region public properties
        public int Id
        {
            get { return _id; }
            set
            {
                _id = value;
            }
        }

        public ESystemCatalogID CatalogId
        {
            get { return _catalogId; }
            set
            {
                _catalogId = value;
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
        #endregion

        /// <summary>
        /// Copies the catalog's Id and LanguageId, so the new entry carries that catalog's id and
        /// language; Id stays 0 and Name stays null. A null catalog throws NullReferenceException.
        /// </summary>
        public static SystemCatalogItemViewModel Create(SystemCatalogViewModel catalog)
        {
            var newItem = new SystemCatalogItemViewModel();
            newItem.CatalogId = catalog.Id;
            newItem.LanguageId = catalog.LanguageId;

            return newItem;
        }
    }
}
