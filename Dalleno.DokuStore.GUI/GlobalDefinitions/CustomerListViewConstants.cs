/*
 * Lists string identifiers for the customer list screen: CONTROLLER_ entries are controller
 * notifications and VIEW_ entries are actions the view can request.
 */
namespace Dalleno.DokuStore.GUI.GlobalDefinitions
{
    /// <summary>
    /// Default access makes the class internal, so it is visible only within this assembly.
    /// </summary>
    class CustomerListViewConstants
    {
        public const string CONTROLLER_INITIALIZED = "Initialized";
        public const string CONTROLLER_CUSTOMERLISTUPDATED = "Initialized";

        public const string VIEW_EDIT_CUSTOMER = "EditCustomer";
        public const string VIEW_REMOVE_CUSTOMER = "DeleteCustomer";
        public const string VIEW_ADDNEW_CUSTOMER = "AddNewCustomer";
        public const string VIEW_DUPLICATE_CUSTOMER = "DuplicateCustomer";
        public const string VIEW_CLOSE = "CloseView";
    }
}
