/*
 * Sets up and fills the Telerik combo boxes of the MFT screens. The customer multi-column box is
 * configured with two fixed columns and is then bound to the customer list with a starts-with
 * filter on the name. The project, tester and filter lists are bound directly to data from the
 * data access layer or to generated number lists. ConfigureCustomerComboBox turns off column
 * generation, so calling it before FillCustomerComboBox keeps the box to the two defined columns.
 */
using Dalleno.DokuStore.DAL;
using Dalleno.DokuStore.Model;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.Data;
using Telerik.WinControls.UI;

namespace Dalleno.DokuStore.GUI.UIHelper
{
    internal class MFTUIHelper
    {
        internal static void ConfigureCustomerComboBox(RadMultiColumnComboBox multiColumnComboBox)
        {
            
            multiColumnComboBox.AutoSizeDropDownToBestFit = true;
            var multiColumnComboBoxElement = multiColumnComboBox.MultiColumnComboBoxElement;
            multiColumnComboBoxElement.DropDownSizingMode = SizingMode.UpDownAndRightBottom;
            // The drop-down opens at least 420 by 300 pixels and can be resized vertically and
            // from its bottom-right corner.
            multiColumnComboBoxElement.DropDownMinSize = new Size(420, 300);
            // With generation off, only the columns added below appear, and each one binds by
            // field name to CustomerNo and Name of the bound items.
            multiColumnComboBoxElement.EditorControl.MasterTemplate.AutoGenerateColumns = false;
            var col = new GridViewTextBoxColumn("CustomerNo");
            col.HeaderText = "Kunden-Nr";
            multiColumnComboBoxElement.Columns.Add(col);
            col = new GridViewTextBoxColumn("Name");
            col.HeaderText = "Name";
            multiColumnComboBoxElement.Columns.Add(col);
            multiColumnComboBox.MultiColumnComboBoxElement.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
        }

        internal static void FillCustomerComboBox(RadMultiColumnComboBox multiColumnComboBox)
        {
            multiColumnComboBox.DisplayMember = "Name";
            multiColumnComboBox.DataSource = CompanyDAL.GetList(ECompanyClass.Customer);
            // The descriptor starts with an empty value, and since every name starts with the
            // empty string, all customers show until the value changes.
            var filterDescriptor = new FilterDescriptor(multiColumnComboBox.DisplayMember, FilterOperator.StartsWith, string.Empty);
            multiColumnComboBox.EditorControl.FilterDescriptors.Add(filterDescriptor);
            multiColumnComboBox.DropDownStyle = RadDropDownStyle.DropDownList;
        }

        internal static void FillProjectComboBox(RadDropDownList dropDownList, int customerId)
        {
            dropDownList.DropDownStyle = RadDropDownStyle.DropDownList;
            var projects = ProjectDAL.GetByCustomer(customerId);
            dropDownList.DisplayMember = "Name";
            // A null or empty result sets DataSource to null, which clears any projects still
            // bound from a previously chosen customer.
            if (projects != null && projects.Count > 0)
            {
                dropDownList.DataSource = projects;
            }
            else
            {
                dropDownList.DataSource = null;
            }
        }

        internal static void FillTestPersonComboBox(RadDropDownList dropDownList)
        {
            dropDownList.DropDownStyle = RadDropDownStyle.DropDownList;
            dropDownList.DisplayMember = "Name";
            dropDownList.DataSource = PersonDAL.GetTestPersons();
        }

        internal static void FillMFTFilterJobComboBox(RadDropDownList dropDownList)
        {
            dropDownList.DropDownStyle = RadDropDownStyle.DropDownList;
            var data = new List<string>();
            // The no-filter entry takes index 0, so each number from 1 to 255 sits at its own
            // index; for example, choosing "7" selects index 7.
            data.Add("<kein Filter>");
            for (int i = 1; i <= 255; i++)
            {
                data.Add(i.ToString());
            }
            dropDownList.DataSource = data;
        }

        internal static void FillMFTFilterDistributionComboBox(RadDropDownList dropDownList)
        {
            dropDownList.DropDownStyle = RadDropDownStyle.DropDownList;
            var data = new List<string>();
            // Uses the same layout as the job list: index 0 means no filter, and indices 1 to 255
            // hold their own number.
            data.Add("<kein Filter>");
            for (int i = 1; i <= 255; i++)
            {
                data.Add(i.ToString());
            }
            dropDownList.DataSource = data;
        }

        internal static void FillMFTFilterCircuitComboBox(RadDropDownList dropDownList)
        {
            dropDownList.DropDownStyle = RadDropDownStyle.DropDownList;
            var data = new List<string>();
            data.Add("<kein Filter>");
            for (int i = 1; i <= 255; i++)
            {
                data.Add(i.ToString());
            }
            dropDownList.DataSource = data;
        }
    }
}
