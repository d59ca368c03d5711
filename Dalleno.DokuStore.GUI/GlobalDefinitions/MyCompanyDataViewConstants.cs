/*
 * Holds string identifiers for the company data screen: one controller notification, plus view
 * actions for saving and for managing test persons.
 */
namespace Dalleno.DokuStore.GUI.GlobalDefinitions
{
    class MyCompanyDataViewConstants
    {
        public const string CONTROLLER_INITIALIZED = "Initialized";
        public const string VIEW_SAVEANDCLOSE = "SaveCustomerAndClose";
        public const string VIEW_ADDNEW_TESTPERSON = "AddNewTestPerson";
        public const string VIEW_REMOVE_TESTPERSON = "DeleteTestPerson";
    }
}
