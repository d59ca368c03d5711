/*
 * Catalog whose id and language are fixed when constructed, holding a replaceable list of items;
 * nothing here checks that items share its catalog id or language.
 */
using System.Collections.Generic;

namespace Dalleno.DokuStore.Model
{
    /// <summary>
    /// Catalog with items.
    /// </summary>
    public class SystemCatalog
    {
        public SystemCatalog(ESystemCatalogID catalogId, int languageId)
        {
            Id = catalogId;
            LanguageId = languageId;
        }


        public ESystemCatalogID Id {get;private set;}

        public string Name { get; set; }

        public int LanguageId {get;private set;}


        public List<SystemCatalogItem> Items
        {
            get
            {
                return _items;
            }
            set
            {
                _items = value;
            }
        }

        /// <summary>
        /// Starts empty so Items can be added to directly; the setter swaps the whole list.
        /// </summary>
        private List<SystemCatalogItem> _items = new List<SystemCatalogItem>();

    }
}
