using System.Windows.Forms;

namespace Dalleno.DokuStore.GUI.Contracts
{
    /// <summary>
    /// A view controller: creates its view, shows it and reacts to its state changes.
    /// </summary>
    public interface IController
    {
        void Init(object[] parameters);
        void ShowView(bool modal, Form mdiParent);
        void OnViewStateChanged(string key);
    }
}
