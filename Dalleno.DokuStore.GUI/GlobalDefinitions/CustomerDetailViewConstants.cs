/*
 * Defines string identifiers for the customer detail screen, split by prefix into controller
 * notifications and view actions.
 */
namespace Dalleno.DokuStore.GUI.GlobalDefinitions
{
    /// <summary>
    /// Being const, each value is copied into the code that uses it when that code is compiled.
    /// </summary>
    class CustomerDetailViewConstants
    {
        public const string CONTROLLER_INITIALIZED = "Initialized";
        public const string CONTROLLER_PROJECT_ADDED = "ProjectAdded";
        public const string VIEW_SAVEANDCLOSE = "SaveCustomerAndClose";
        public const string VIEW_ADDNEW_CONTACTPERSON = "AddNewContactPerson";
        public const string VIEW_REMOVE_CONTACTPERSON = "DeleteContactPerson";
        public const string VIEW_ADDNEW_PROJECT = "AddNewProject";
        public const string VIEW_REMOVE_PROJECT = "DeleteProject";
    }
}
