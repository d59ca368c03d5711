/*
 * A Telerik grid drop-down list editor that is built with a system catalog ID and a list of
 * display/value pairs and stores both in fields.
 */
using Dalleno.DokuStore.Model;
using System.Collections.Generic;
using Telerik.WinControls.UI;
using Dalleno.DokuStore.GUI.UIHelper;

namespace Dalleno.DokuStore.GUI.UserControls
{
    internal class GridViewAutoFillComboBoxEditor : RadDropDownListEditor
    {
        private ESystemCatalogID _systemCatalogId;
        private List<UIValueMapItem> _mappingItems;

        public GridViewAutoFillComboBoxEditor(ESystemCatalogID systemCatalogId, List<UIValueMapItem> mappingItems)
        {
            _systemCatalogId = systemCatalogId;
            _mappingItems = mappingItems;
        }
    }
}
