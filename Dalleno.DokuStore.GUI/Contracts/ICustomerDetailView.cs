using Dalleno.DokuStore.GUI.ViewModels;

namespace Dalleno.DokuStore.GUI.Contracts
{
    public interface ICustomerDetailView : IView
    {
        PersonViewModel GetSelectedContactPerson();
        ProjectViewModel GetSelectedProject();
    }

    public interface ICustomerDetailViewController : IController
    {
        CustomerDetailViewModel ViewModel { get; }
    }
}
