namespace Dalleno.DokuStore.GUI.Contracts
{
    /// <summary>
    /// The main window as its child views see it.
    /// </summary>
    public interface IMainForm
    {
        /// <summary>
        /// Tells the main window that the child form with the given name (FormNames) was closed.
        /// </summary>
        void MdiChildClosed(string formName);
    }
}
