/*
 * Catalog identifiers spaced in steps of ten, with zero, None, meaning no catalog; SystemCatalog
 * and SystemCatalogItem take one at construction.
 */
namespace Dalleno.DokuStore.Model
{
    /// <summary>
    /// Catalog types.
    /// </summary>
    public enum ESystemCatalogID
    {
        None = 0,
        Wire = 10,
        Fuse = 20,
        RCDType = 30,
        TestReason = 40,
        NetworkConfiguration = 50,
        ElectricalNetwork = 60,
        NetworkOperator = 70
    }
}
