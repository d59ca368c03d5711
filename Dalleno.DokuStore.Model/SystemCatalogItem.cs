/*
 * Catalog entry created with a catalog id and language id; the language stays fixed while
 * CatalogId can be reassigned later.
 */
namespace Dalleno.DokuStore.Model
{
    public class SystemCatalogItem
    {

        public SystemCatalogItem(ESystemCatalogID catalogId, int languageId)
        {
            CatalogId = catalogId;
            LanguageId = languageId;
        }


        public int Id { get; set; }

        public ESystemCatalogID CatalogId { get; set; }

        public string Name { get; set; }

        public int LanguageId { get; private set; }


    }
}
