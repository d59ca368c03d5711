/*
 * Drives the customer master data screens headlessly, the way the main window opens them, against
 * a fresh test database per test. Each test opens a CustomerListViewController, triggers list
 * actions by name through OnViewStateChanged, and reaches the list form, the detail controller and
 * the customer form through their private fields via FormAccess. Button clicks are simulated by
 * calling the handler methods by name. Message boxes and modal dialogs are answered by a WinForms
 * timer that fires on the UI thread while the blocking call runs. Results are checked both in the
 * view models and in what the DAL reads back from the database.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Dalleno.DokuStore.DAL;
using Dalleno.DokuStore.GUI;
using Dalleno.DokuStore.GUI.Services;
using Dalleno.DokuStore.GUI.ViewController;
using Dalleno.DokuStore.GUI.ViewModels;
using Dalleno.DokuStore.GUI.Views;
using Dalleno.DokuStore.Model;
using Telerik.WinControls.UI;
using Xunit;

namespace Dalleno.DokuStore.Tests
{
    /// <summary>
    /// Customer list and customer form as MainForm opens them: Stammdaten > Kunden, Objekte, Anlagen.
    /// </summary>
    public class CustomerMasterDataTests
    {
        /// <summary>
        /// Passes the main form (or null) as the only Init argument, then shows the list
        /// non-modally, so the call returns at once and the test can keep working with the open
        /// list.
        /// </summary>
        private static CustomerListViewController OpenList(object mainForm)
        {
            // A new controller per call, so tests share no list state.
            CustomerListViewController list = new CustomerListViewController();
            list.Init(new object[] { mainForm });
            list.ShowView(false, null);
            return list;
        }

        private static CustomerListForm ListForm(CustomerListViewController list)
        {
            // The list form is not exposed by the controller, so it is read from the controller's
            // "_view" field.
            return FormAccess.Field<CustomerListForm>(list, "_view");
        }

        /// <summary>Runs a list action and returns the customer form it opened.</summary>
        private static CustomerForm Open(CustomerListViewController list, string action)
        {
            // The action names ("AddNewCustomer", "EditCustomer", "DuplicateCustomer",
            // "DeleteCustomer") are the same strings the list view itself reports as state
            // changes.
            list.OnViewStateChanged(action);
            // Reads the detail controller the list keeps, then that controller's form; this form
            // belongs to the most recent action, so a second Open replaces what the first returned
            // only in the field, not the open window.
            return FormAccess.Field<CustomerForm>(FormAccess.Field<CustomerDetailViewController>(list, "_customerDetailController"), "_view");
        }

        private static CompanyViewModel Customer(CustomerForm form)
        {
            // Goes from the form back to its own controller, so the view model checked is the one
            // the form is bound to.
            return FormAccess.Field<CustomerDetailViewController>(form, "_controller").ViewModel.Customer;
        }

        private static void Click(Form form, string handler)
        {
            // The form itself is passed as the sender, which is enough for handlers that ignore
            // the sender.
            FormAccess.Call(form, handler, form, EventArgs.Empty);
        }

        private static void Type(Form form, string field, string text)
        {
            // The field is typed as Control so text boxes and other input controls can be filled
            // the same way.
            Control control = FormAccess.Field<Control>(form, field);
            // Setting Text alone only changes the control.
            control.Text = text;
            // WinForms bindings normally write back on validation, which never happens without
            // focus changes; WriteValue pushes the text into the view model now, otherwise a save
            // would see the old value.
            if (control.DataBindings.Count > 0)
            {
                control.DataBindings[0].WriteValue();
            }
        }

        /// <summary>Runs an action and answers the message box it opens (Mono's) with the given button.</summary>
        internal static string Answer(Action action, DialogResult answer)
        {
            // Stays null when no modal box was open during any tick.
            string shown = null;
            using (Timer timer = new Timer { Interval = 50 })
            {
                // A WinForms timer ticks on the UI thread, and the message box's own loop keeps
                // pumping messages, so this handler runs while action is still blocked inside the
                // box.
                timer.Tick += (sender, e) =>
                {
                    // The list is copied first because clicking a button closes the box and
                    // changes Application.OpenForms while it is being walked.
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        shown = FormAccess.Field<string>(box, "msgbox_text");
                        // The button text may carry a "&" access key mark, so it is stripped
                        // before comparing with the enum name; e.g. DialogResult.Yes gives "Yes"
                        // and matches a "&Yes" button. First throws if the box has no such button.
                        box.Controls.OfType<Button>().First(b => b.Text.Replace("&", "") == answer.ToString()).PerformClick();
                    }
                };
                // Started before the action, because the action does not return until the box is
                // closed.
                timer.Start();
                action();
            }
            // Holds the text of the last box that was answered.
            return shown;
        }

        /// <summary>Runs a show call and tells whether the view came up as a modal dialog; closes it.</summary>
        private static bool ShownModal(Form view, Action show)
        {
            // Stays false when show returns before the first tick, because the timer is disposed
            // with the using block and never fires.
            bool modal = false;
            using (Timer timer = new Timer { Interval = 50 })
            {
                // Stops on the first tick so it runs only once; Modal is read before Close, since
                // closing ends the dialog and lets show return.
                timer.Tick += (sender, e) => { timer.Stop(); modal = view.Modal; view.Close(); };
                timer.Start();
                show();
            }
            return modal;
        }

        private static Company StoredCustomer()
        {
            // NewCustomer sets customer number "4711", which the edit test reads back.
            Company customer = DALTests.NewCustomer("Bäckerei Schulz");
            // NewCustomer gives a three-byte logo; this customer is stored without one.
            customer.LogoImage = null;
            customer.Persons.Add(new Person { Name = "Frau Schulz", ClassId = EPersonClass.CustomerContactPerson });
            Project project = new Project { Name = "Neubau", LocationName = "Nordweg 5" };
            // A job with index 2, key "J2", one distribution "UV3" and one circuit "F5"; the
            // customer form shows the job node as "2-J2".
            project.Jobs.Add(DALTests.NewJobTree(2, 3, 5));
            customer.Projects.Add(project);
            // Saved with contact person and project before any list is opened, so the list loads
            // it from the database.
            CompanyDAL.Save(customer);
            return customer;
        }

        [Fact]
        public void CustomerList_AddEditDuplicate_OpenEmptyChosenAndCopiedCustomer()
        {
            using (new TestDatabase())
            {
                StoredCustomer();
                CustomerListViewController list = OpenList(null);
                RadGridView grid = FormAccess.Field<RadGridView>(ListForm(list), "grdCustomers");
                // The stored customer is the only row, so it is row 0.
                Assert.Equal("Bäckerei Schulz", grid.Rows[0].Cells["colName"].Value);

                CustomerForm added = Open(list, "AddNewCustomer");
                // A new customer starts with Id -1, unlike a duplicate, which starts with 0.
                Assert.Equal(-1, Customer(added).Id);
                Assert.Equal("", FormAccess.Field<Control>(added, "txtName").Text);
                added.Close();

                // Edit and duplicate act on the selected grid row.
                grid.Rows[0].Selected = true;
                CustomerForm edited = Open(list, "EditCustomer");
                Assert.Equal("4711", FormAccess.Field<Control>(edited, "txtCustomerNo").Text);
                Assert.Equal("Frau Schulz", FormAccess.Field<RadGridView>(edited, "grdContactPersons").Rows[0].Cells["colContactPersonName"].Value);
                Assert.Equal("Neubau", FormAccess.Field<RadGridView>(edited, "grdProjects").Rows[0].Cells["colProjectName"].Value);
                // Node text is index and object key joined by "-", from NewJobTree(2, 3, 5).
                Assert.Equal("2-J2", FormAccess.Field<RadTreeView>(edited, "tvwMFTInstallations").Nodes[0].Text);

                // Both detail forms are open at once; Ok closes them in the other order.
                CustomerForm copy = Open(list, "DuplicateCustomer");
                // Id 0 marks the copy as not yet stored, so saving it adds a second customer.
                Assert.Equal(0, Customer(copy).Id);
                Assert.Equal("Bäckerei Schulz", FormAccess.Field<Control>(copy, "txtName").Text);
                // The copy carries the whole installation tree: one project, one job, one
                // distribution with exactly one circuit.
                Assert.Single(Customer(copy).Projects.Single().Jobs.Single().ChildItems.Single().ChildItems);
                // Closing the copy first and the edited form second still saves each of them.
                Click(copy, "btnClose_Click");
                Click(edited, "btnClose_Click");
                // Two customers: the original, which editing did not duplicate, and the saved
                // copy.
                Assert.Equal(2, list.ViewModel.Companies.Count);
                ListForm(list).Close();
            }
        }

        [Fact]
        public void CustomerListAndForm_ShownModalWithMdiParent_ShowAsDialog()
        {
            using (new TestDatabase())
            using (Form mainForm = new Form { IsMdiContainer = true })
            {
                // Init with a null argument, as OpenList does when there is no main form, but the
                // view is not shown yet.
                CustomerListViewController list = new CustomerListViewController();
                list.Init(new object[] { null });
                CustomerDetailViewController detail = new CustomerDetailViewController();
                // The detail controller gets an empty customer view model directly, without the
                // list.
                detail.Init(new object[] { CompanyViewModel.CreateCustomer() });
                // Passing true and an MDI container must still give a modal dialog rather than an
                // MDI child.
                Assert.True(ShownModal(ListForm(list), () => list.ShowView(true, mainForm)));
                Assert.True(ShownModal(FormAccess.Field<CustomerForm>(detail, "_view"), () => detail.ShowView(true, mainForm)));
            }
        }

        [Fact]
        public void CustomerForm_Ok_SavesNewCustomerWithContactPersonAndProject_ListShowsIt()
        {
            using (new TestDatabase())
            {
                CustomerListViewController list = OpenList(null);
                CustomerForm form = Open(list, "AddNewCustomer");
                // Each Type writes straight into the customer view model through its binding.
                Type(form, "txtName", "Elektro Müller");
                Type(form, "txtCustomerNo", "K-1");
                Type(form, "txtCity", "München");
                Type(form, "txtEMail", "info@mueller.de");
                // Two contact persons are added so that one can be removed again; only the first
                // should be stored.
                Click(form, "btnAddNewContactPerson_Click");
                Click(form, "btnAddNewContactPerson_Click");
                RadGridView persons = FormAccess.Field<RadGridView>(form, "grdContactPersons");
                persons.Rows[0].Cells["colContactPersonName"].Value = "Hans Meier";
                // The gender column holds the enum value itself.
                persons.Rows[0].Cells["colContactPersonGender"].Value = EPersonGender.Male;
                // Removal acts on the selected row, here the second person.
                persons.Rows[1].Selected = true;
                Click(form, "btnRemoveContactPerson_Click");
                Click(form, "btnAddNewProject_Click");
                // The new project is edited in the grid cell, not in the view model.
                FormAccess.Field<RadGridView>(form, "grdProjects").Rows[0].Cells["colProjectName"].Value = "Werk Nord";

                // With all required names set, the close button saves and closes the form.
                Click(form, "btnClose_Click");

                Assert.True(form.IsDisposed);
                // The list view model receives the new customer without being reloaded.
                CompanyViewModel listed = Assert.Single(list.ViewModel.Companies);
                Assert.Equal("Elektro Müller", listed.Name);
                // Reads the customer back from the database, so the checks below prove it was
                // stored, not just held in memory.
                Company stored = CompanyDAL.GetById(listed.Id);
                Assert.Equal(new[] { "K-1", "München", "info@mueller.de" }, new[] { stored.CustomerNo, stored.City, stored.EMail });
                Person storedPerson = Assert.Single(stored.Persons);
                Assert.Equal("Hans Meier", storedPerson.Name);
                Assert.Equal(EPersonGender.Male, storedPerson.Gender);
                Assert.Equal("Werk Nord", Assert.Single(stored.Projects).Name);
                ListForm(list).Close();
            }
        }

        [Fact]
        public void CustomerForm_Installations_AddEditCancelRemoveAndOkStoresTree()
        {
            using (new TestDatabase())
            {
                CustomerListViewController list = OpenList(null);
                CustomerForm form = Open(list, "AddNewCustomer");
                Type(form, "txtName", "Elektro Müller");
                Click(form, "btnAddNewProject_Click");
                Click(form, "btnAddNewProject_Click");
                // Project names are set in the view model; the project drop-down lists them in
                // this order.
                Customer(form).Projects[0].Name = "Werk Nord";
                Customer(form).Projects[1].Name = "Werk Süd";
                RadDropDownList projects = FormAccess.Field<RadDropDownList>(form, "cboProjectSelectForMapping");
                RadTreeView tree = FormAccess.Field<RadTreeView>(form, "tvwMFTInstallations");
                RadDropDownList fuse = FormAccess.Field<RadDropDownList>(form, "cboMFTMappingFuse");
                // Switches to the installation page, as a user would before working the tree.
                FormAccess.Field<RadPageView>(form, "radPageView1").SelectedPage = FormAccess.Field<RadPageViewPage>(form, "tpInstallationMapping2");
                // Installations always belong to the project selected here; index 0 is "Werk
                // Nord".
                projects.SelectedIndex = 0;

                // Adds a job, edited in the mapping fields until it is saved.
                Click(form, "btnAddMFTJob_Click");
                Type(form, "txtMFTMappingKey", "HV");
                // A fuse name that the catalog does not yet hold.
                fuse.Text = "C63 neu";
                // Validating the drop-down with a typed name adds it to the fuse catalog and
                // selects the new item.
                FormAccess.Call(form, "MFTMappingDropDown_Validated", fuse, EventArgs.Empty);
                // Single proves the typed fuse was added exactly once.
                SystemCatalogItem typed = SystemCatalogItemDAL.GetByCatalogId(ESystemCatalogID.Fuse, LanguageID.German).Single(i => i.Name == "C63 neu");
                Assert.Equal(typed.Id, fuse.SelectedValue);
                Click(form, "btnSaveCurrentInstallationMapping_Click");
                // The new job must be selected before a distribution can be added under it.
                tree.SelectedNode = (RadTreeNode)tree.Nodes[0];
                Click(form, "btnAddMFTDistribution_Click");
                // The distribution index comes from the index drop-down; 3 is checked again after
                // saving.
                FormAccess.Field<RadDropDownList>(form, "cboMFTMappingIndex").SelectedValue = 3;
                Type(form, "txtMFTMappingKey", "UV");
                Click(form, "btnSaveCurrentInstallationMapping_Click");
                tree.SelectedNode = (RadTreeNode)tree.Nodes[0].Nodes[0];
                Click(form, "btnAddMFTCircuit_Click");
                Type(form, "txtMFTMappingKey", "F1");
                Click(form, "btnSaveCurrentInstallationMapping_Click");
                // Selecting the saved circuit loads it for editing; the name change below is
                // stored by saving it again.
                tree.SelectedNode = (RadTreeNode)tree.Nodes[0].Nodes[0].Nodes[0];
                Type(form, "txtMFTMappingName", "Licht");
                Click(form, "btnSaveCurrentInstallationMapping_Click");
                Click(form, "btnAddMFTJob_Click");
                // Cancel drops a new, unsaved job, so the tree still has one job.
                Click(form, "btnCancelInstallationMappingEdit_Click");
                Assert.Single(tree.Nodes);
                tree.SelectedNode = (RadTreeNode)tree.Nodes[0];
                Click(form, "btnAddMFTDistribution_Click");
                // Removing and then cancelling leaves the job with its one saved distribution.
                Click(form, "btnRemoveInstallationMapping_Click");
                Click(form, "btnCancelInstallationMappingEdit_Click");
                Assert.Single(tree.Nodes[0].Nodes);
                Click(form, "btnAddMFTJob_Click");
                Type(form, "txtMFTMappingKey", "NV");
                Click(form, "btnSaveCurrentInstallationMapping_Click");
                // The second job "NV" is node 1; removing it leaves only the first job.
                tree.SelectedNode = (RadTreeNode)tree.Nodes[1];
                Click(form, "btnRemoveInstallationMapping_Click");

                projects.SelectedIndex = 1;
                // The other project has no installations, so the tree is empty and nothing is
                // selected.
                Assert.Empty(tree.Nodes);
                // With no job selected, no distribution can be added.
                Assert.False(FormAccess.Field<RadButton>(form, "btnAddMFTDistribution").Enabled);
                projects.SelectedIndex = 0;
                // Switching back reloads the first project's tree; "1-HV" is job index 1 and key
                // "HV".
                Assert.Equal(new[] { "1-HV" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray());
                // Saving stores the tree of every project together with the customer.
                Click(form, "btnClose_Click");

                // Reads the projects of the stored customer from the database and takes the one
                // the tree was built in.
                MFTJob job = Assert.Single(ProjectDAL.GetByCustomer(list.ViewModel.Companies.Single().Id).Single(p => p.Name == "Werk Nord").Jobs);
                Assert.Equal(typed.Id, job.FuseItemId);
                MFTDistribution distribution = Assert.Single(job.Distributions);
                // Index 3, as chosen in the index drop-down.
                Assert.Equal(3, distribution.Index);
                Assert.Equal("Licht", Assert.Single(distribution.Circuits).Name);
                ListForm(list).Close();
            }
        }

        /// <summary>A new customer's "Anlagenkonfiguration" with job, distribution and circuit in project A and an empty project B.</summary>
        private static CustomerForm FormWithInstallationTree(CustomerListViewController list)
        {
            // No keys or names are typed, so all three items are saved with their default values.
            CustomerForm form = Open(list, "AddNewCustomer");
            Click(form, "btnAddNewProject_Click");
            Click(form, "btnAddNewProject_Click");
            FormAccess.Field<RadPageView>(form, "radPageView1").SelectedPage = FormAccess.Field<RadPageViewPage>(form, "tpInstallationMapping2");
            // Project A is index 0; project B, index 1, stays empty.
            FormAccess.Field<RadDropDownList>(form, "cboProjectSelectForMapping").SelectedIndex = 0;
            RadTreeView tree = FormAccess.Field<RadTreeView>(form, "tvwMFTInstallations");
            Click(form, "btnAddMFTJob_Click");
            Click(form, "btnSaveCurrentInstallationMapping_Click");
            tree.SelectedNode = (RadTreeNode)tree.Nodes[0];
            Click(form, "btnAddMFTDistribution_Click");
            Click(form, "btnSaveCurrentInstallationMapping_Click");
            tree.SelectedNode = (RadTreeNode)tree.Nodes[0].Nodes[0];
            Click(form, "btnAddMFTCircuit_Click");
            Click(form, "btnSaveCurrentInstallationMapping_Click");
            return form;
        }

        [Fact]
        public void CustomerForm_Installations_CircuitSelectedAfterJobDisablesNewDistribution()
        {
            using (new TestDatabase())
            {
                CustomerListViewController list = OpenList(null);
                CustomerForm form = FormWithInstallationTree(list);
                RadTreeView tree = FormAccess.Field<RadTreeView>(form, "tvwMFTInstallations");
                // Selects the job first, then the circuit, so the button state must follow the
                // last selection only.
                tree.SelectedNode = (RadTreeNode)tree.Nodes[0];
                tree.SelectedNode = (RadTreeNode)tree.Nodes[0].Nodes[0].Nodes[0];

                // A distribution can only be added under a selected job, not while a circuit is
                // selected.
                Assert.False(FormAccess.Field<RadButton>(form, "btnAddMFTDistribution").Enabled);
                form.Close();
                ListForm(list).Close();
            }
        }

        [Fact]
        public void CustomerForm_Installations_ProjectSwitchDropsSelectedDistribution()
        {
            using (new TestDatabase())
            {
                CustomerListViewController list = OpenList(null);
                CustomerForm form = FormWithInstallationTree(list);
                RadTreeView tree = FormAccess.Field<RadTreeView>(form, "tvwMFTInstallations");
                tree.SelectedNode = (RadTreeNode)tree.Nodes[0].Nodes[0];
                // With a distribution selected, adding a circuit is allowed.
                Assert.True(FormAccess.Field<RadButton>(form, "btnAddMFTCircuit").Enabled);

                // Switching to the empty project B.
                FormAccess.Field<RadDropDownList>(form, "cboProjectSelectForMapping").SelectedIndex = 1;

                // The old selection belongs to project A and must not survive the switch.
                Assert.Null(tree.SelectedNode);
                Assert.False(FormAccess.Field<RadButton>(form, "btnAddMFTCircuit").Enabled);
                form.Close();
                ListForm(list).Close();
            }
        }

        [Theory]
        [InlineData(DialogResult.No)]
        [InlineData(DialogResult.Yes)]
        public void CustomerList_Remove_AsksAndDeletesOnlyOnYes(DialogResult answer)
        {
            using (new TestDatabase())
            {
                Company customer = StoredCustomer();
                CustomerListViewController list = OpenList(null);
                // Delete acts on the selected row.
                FormAccess.Field<RadGridView>(ListForm(list), "grdCustomers").Rows[0].Selected = true;

                // Answers the confirmation box with No or Yes and returns its text.
                string question = Answer(() => list.OnViewStateChanged("DeleteCustomer"), answer);

                // The question names the customer to be deleted.
                Assert.Contains("Bäckerei Schulz", question);
                bool kept = answer == DialogResult.No;
                Assert.Equal(kept, CompanyDAL.GetById(customer.Id) != null);
                Assert.Equal(kept ? 1 : 0, list.ViewModel.Companies.Count);
                // On Yes, the customer's projects are deleted from the database together with the
                // customer.
                Assert.Equal(kept ? 1 : 0, ProjectDAL.GetByCustomer(customer.Id).Count);
                ListForm(list).Close();
            }
        }

        [Theory]
        [InlineData("", "Werk Nord", "Zum Speichern muss ein Name eingegeben werden!")]
        [InlineData("Elektro Müller", "", "Es ist ein Objekt ohne Namen vorhanden!")]
        public void CustomerForm_Ok_WithoutCustomerOrProjectName_ShowsMessageAndSavesNothing(string name, string projectName, string message)
        {
            using (new TestDatabase())
            {
                CustomerListViewController list = OpenList(null);
                CustomerForm form = Open(list, "AddNewCustomer");
                // The name may be empty here, which is the first case.
                Type(form, "txtName", name);
                Click(form, "btnAddNewProject_Click");
                // The project name may be empty, which is the second case.
                Customer(form).Projects[0].Name = projectName;

                // The close button shows an error box instead of saving; OK closes only the box.
                Assert.Contains(message, Answer(() => Click(form, "btnClose_Click"), DialogResult.OK));

                // The form stays open so the entry can be corrected.
                Assert.False(form.IsDisposed);
                Assert.Empty(CompanyDAL.GetList(ECompanyClass.Customer));
                // Close without the close button, so nothing is saved.
                form.Close();
                ListForm(list).Close();
            }
        }

        [Fact]
        public void CustomerList_Close_WizardOffersCustomerProjectsAndFacilityOperators()
        {
            using (new TestDatabase())
            {
                // Settings are loaded before MainForm is built.
                AppSettingsManager.Instance.LoadSettings();
                using (MainForm mainForm = new MainForm())
                {
                    mainForm.Show();
                    // Showing MainForm opens the report wizard as its only ReportGenerationForm
                    // MDI child.
                    ReportGenerationForm wizard = mainForm.MdiChildren.OfType<ReportGenerationForm>().Single();
                    CustomerListViewController list = OpenList(mainForm);
                    // Stored only after the list is open, so the wizard can offer it only if
                    // closing the list reloads its customers.
                    Company customer = StoredCustomer();

                    // Closes the list through its own button, with a null sender.
                    FormAccess.Call(ListForm(list), "btnClose_Click", null, EventArgs.Empty);

                    RadMultiColumnComboBox customers = FormAccess.Field<RadMultiColumnComboBox>(wizard, "cboMFTCustomer");
                    // Selects the new customer in the wizard by Id, wherever it lands in the
                    // combo's item order.
                    customers.SelectedIndex = customers.Items.Cast<Company>().ToList().FindIndex(c => c.Id == customer.Id);
                    // Choosing the customer fills the project list with its projects; "Neubau" is
                    // the only one.
                    Assert.Equal("Neubau", ((Project)FormAccess.Field<RadDropDownList>(wizard, "cboMFTProjects").SelectedValue).Name);
                    // The facility operator list offers the customer's contact person.
                    Assert.Equal("Frau Schulz", ((Person)FormAccess.Field<RadDropDownList>(wizard, "cboMFTFacilityOperator").SelectedValue).Name);
                    wizard.Close();
                }
            }
        }
    }
}
