using Dalleno.DokuStore.GUI.ViewModels;

namespace Dalleno.DokuStore.GUI.Contracts
{
    public interface ICustomerListView : IView
    {
        CompanyViewModel GetSelectedCustomer();
    }

    public interface ICustomerListViewController : IController
    {
        CustomerListViewModel ViewModel { get; }
    }
}
