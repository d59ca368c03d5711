/*
 * Names the GUI's forms by string identifiers, where each value matches its constant's name
 * exactly.
 */
namespace Dalleno.DokuStore.GUI.GlobalDefinitions
{
    class FormNames
    {
        public const string REPORTGENERATION_FORM = "REPORTGENERATION_FORM";
        public const string CUSTOMERLIST_FORM = "CUSTOMERLIST_FORM";
        public const string CUSTOMERDETAIL_FORM = "CUSTOMERDETAIL_FORM";
        public const string MYCOMPANYDATA_FORM = "MYCOMPANYDATA_FORM";
        public const string SETTINGS_FORM = "SETTINGS_FORM";
    }
}
