using System.Windows.Forms;

namespace Dalleno.DokuStore.GUI.Contracts
{
    /// <summary>
    /// A view driven by a controller.
    /// </summary>
    public interface IView
    {
        void Init(IController controller);
        void ShowView(bool modal, Form mdiParent);
        void CloseView();
        void OnUpdateView(string key);
    }
}
