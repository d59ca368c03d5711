/*
 * Holds the customer that the customer detail form edits and saves.
 */
namespace Dalleno.DokuStore.GUI.ViewModels
{
    public class CustomerDetailViewModel
    {
        internal CompanyViewModel Customer { get; set; }
    }
}
