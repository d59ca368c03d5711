using Dalleno.DokuStore.GUI.ViewModels;

namespace Dalleno.DokuStore.GUI.Contracts
{
    public interface IMyCompanyDataView : IView
    {
        PersonViewModel GetSelectedTesterPerson();
    }

    public interface IMyCompanyDataViewController : IController
    {
        MyCompanyDataViewModel ViewModel { get; }
    }
}
