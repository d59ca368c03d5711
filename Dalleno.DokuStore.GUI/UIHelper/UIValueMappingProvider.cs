/*
 * Builds display-text/value pairs for binding lists and lookup columns: a fixed gender list (Frau,
 * Herr), and one entry for each project of a given company with the project object itself as the
 * value.
 */
using System.Collections.Generic;
using Dalleno.DokuStore.GUI.ViewModels;
using Dalleno.DokuStore.Model;

namespace Dalleno.DokuStore.GUI.UIHelper
{
    internal class UIValueMapItem
    {
        public UIValueMapItem(string displayText, object itemValue)
        {
            DisplayText = displayText;
            ItemValue = itemValue;
        }

        public string DisplayText { get; set; }
        public object ItemValue { get; set; }
    }

    internal class UIValueMappingProvider
    {
        public static List<UIValueMapItem> GetPersonGenderMapping()
        {
            var list = new List<UIValueMapItem>();
            list.Add(new UIValueMapItem("Frau",EPersonGender.Female));
            list.Add(new UIValueMapItem("Herr", EPersonGender.Male));
            return list;
        }

        public static List<UIValueMapItem> GetInstallationsMappingForCustomer(CompanyViewModel company)
        {
            var list = new List<UIValueMapItem>();
            // A company without projects yields an empty list, but the company and its Projects
            // collection must not be null.
            foreach(var item in company.Projects)
            {
                list.Add(new UIValueMapItem(item.Name, item));
            }
            return list;
        }
    }
}
