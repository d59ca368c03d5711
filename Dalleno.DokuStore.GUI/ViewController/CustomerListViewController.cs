/*
 * Fills a customer list view model from the database, creates the list form and turns the string
 * keys the form raises into edit, duplicate, add, delete and close actions. Init must run before
 * ShowView, and ShowView before any detail form opens, since edit and duplicate pass on the parent
 * form captured there. Each detail form runs under its own CustomerDetailViewController, and its
 * close event reloads the whole list. Contact persons and projects are loaded into a customer's
 * view model only when an action on that customer needs them.
 */
using System;
using System.Windows.Forms;
using Dalleno.DokuStore.DAL;
using Dalleno.DokuStore.GUI.Contracts;
using Dalleno.DokuStore.GUI.ObjectMapper;
using Dalleno.DokuStore.GUI.ViewModels;
using Dalleno.DokuStore.GUI.Views;
using Dalleno.DokuStore.Model;
using Telerik.WinControls;

namespace Dalleno.DokuStore.GUI.ViewController
{
    internal class CustomerListViewController : ICustomerListViewController
    {
        /// <summary>
        /// Set only by ShowView and handed to detail forms on edit and duplicate, so it stays null
        /// until ShowView has run.
        /// </summary>
        private Form _mdiParent = null;
        private ICustomerListView _view = null;
        /// <summary>
        /// Taken from the first Init parameter; stays null when no parameter is given or it is not
        /// an IMainForm, and then CloseView does nothing.
        /// </summary>
        private IMainForm _mainForm = null;
        /// <summary>
        /// Holds the most recently opened detail controller; each open replaces it and the close
        /// handler sets it to null.
        /// </summary>
        private CustomerDetailViewController _customerDetailController = null;
        private CustomerListViewModel _viewModel = null;

        public void Init(object[] parameters)
        {
            if (parameters != null && parameters.Length > 0)
            {
                _mainForm = parameters[0] as IMainForm;
            }
            // The view model must exist before the view is initialised and the list loaded,
            // because LoadCustomers fills its Companies collection.
            _viewModel = new CustomerListViewModel();
            _view = new CustomerListForm();
            _view.Init(this);
            LoadCustomers();
            // The "Initialized" key is sent only after the list is filled, and the close handler
            // sends the same key after each reload.
            _view.OnUpdateView("Initialized");
        }

        public void ShowView(bool modal, Form mdiParent)
        {
            _mdiParent = mdiParent;
            _view.ShowView(modal, mdiParent);
        }

        public void OnViewStateChanged(string key)
        {
            // A null or empty key throws, while a non-empty key that matches none of the branches
            // below is ignored.
            if (string.IsNullOrEmpty(key))
            {
                throw new ArgumentNullException("key");
            }
            // Keys are compared with ordinal, case-sensitive Equals, so "editcustomer" would match
            // nothing.
            if (key.Equals("EditCustomer"))
            {
                EditCustomer();
            }
            else if(key.Equals("DeleteCustomer"))
            {
                RemoveCustomer();
            }
            else if (key.Equals("AddNewCustomer"))
            {
                AddNewCustomer();
            }
            else if (key.Equals("DuplicateCustomer"))
            {
                DuplicateCustomer();
            }
            else if (key.Equals("CloseView"))
            {
                CloseView();
            }
        }

        public CustomerListViewModel ViewModel
        {
            get
            {
                return _viewModel;
            }
        }

        /// <summary>
        /// Rebuilds the whole list from the database, dropping any unsaved view model changes.
        /// </summary>
        private void LoadCustomers()
        {
            // Clearing first keeps a reload from adding every customer a second time.
            _viewModel.Companies.Clear();
            var customers = CompanyDAL.GetList(ECompanyClass.Customer);
            foreach (var customer in customers)
            {
                var viewModel = CompanyMapper.ToViewModel(customer);
                _viewModel.Companies.Add(viewModel);
            }
        }

        /// <summary>
        /// Persons and projects are loaded only when a customer is opened, so the detail form works
        /// on the complete data.
        /// </summary>
        private void EditCustomer()
        {
            var customer = _view.GetSelectedCustomer();
            // With no row selected the action ends without a message.
            if(customer == null)
            {
                return;
            }
            LoadContactPersons(customer);
            LoadProjects(customer);
            _customerDetailController = new CustomerDetailViewController();
            _customerDetailController.CustomerDetailFormClosed += customerDetailController_CustomerDetailFormClosed;
            _customerDetailController.Init(new object[] { customer });
            _customerDetailController.ShowView(false, _mdiParent);
        }

        /// <summary>
        /// Loads persons and projects before copying so the duplicate carries them too.
        /// </summary>
        private void DuplicateCustomer()
        {
            var customer = _view.GetSelectedCustomer();
            if (customer == null)
            {
                return;
            }
            LoadContactPersons(customer);
            LoadProjects(customer);
            // Duplicate runs after both loads, so the copy is built from the persons and projects
            // just read for this customer.
            var duplicate = CompanyViewModel.Duplicate(customer);
            _customerDetailController = new CustomerDetailViewController();
            _customerDetailController.CustomerDetailFormClosed += customerDetailController_CustomerDetailFormClosed;
            _customerDetailController.Init(new object[] { duplicate });
            _customerDetailController.ShowView(false, _mdiParent);
        }

        /// <summary>
        /// Unsubscribes and drops the detail controller, then reloads so new, copied or edited
        /// customers show up.
        /// </summary>
        private void customerDetailController_CustomerDetailFormClosed(object sender, EventArgs e)
        {
            // The sender is the controller whose form closed; another detail form may still be open.
            ((CustomerDetailViewController)sender).CustomerDetailFormClosed -= customerDetailController_CustomerDetailFormClosed;
            _customerDetailController = null;
            LoadCustomers();
            _view.OnUpdateView("Initialized");
        }

        private void LoadContactPersons(CompanyViewModel company)
        {
            // Clearing before adding keeps repeated opens of the same customer from stacking
            // persons.
            company.Persons.Clear();
            var persons = PersonDAL.GetContactPersonsByCompany(company.Id);
            foreach (var person in persons)
            {
                var viewModel = PersonMapper.ToViewModel(person);
                company.Persons.Add(viewModel);
            }
        }

        private void LoadProjects(CompanyViewModel company)
        {
            // Clearing before adding keeps repeated opens of the same customer from stacking
            // projects.
            company.Projects.Clear();
            var projects = ProjectDAL.GetByCustomer(company.Id);
            foreach (var project in projects)
            {
                var viewModel = ProjectMapper.ToViewModel(project);
                company.Projects.Add(viewModel);
            }
        }

        /// <summary>
        /// The confirmation defaults to No; only an explicit Yes deletes the customer.
        /// </summary>
        private void RemoveCustomer()
        {
            var customer = _view.GetSelectedCustomer();
            if(customer == null)
            {
                return;
            }
            var dialogResult = RadMessageBox.Show($"Soll der Kunde '{customer.Name}' mit Objekten und Anlagenkonfiguration wirklich gelöscht werden?", "Sicherheitsabfrage", MessageBoxButtons.YesNo, RadMessageIcon.Question, MessageBoxDefaultButton.Button2);
            if (dialogResult == DialogResult.No)
            {
                return;
            }
            // Projects are loaded before mapping, so the model passed to Delete is built from the
            // customer's current project list.
            LoadProjects(customer);
            var dbModel = CompanyMapper.ToDbModel(customer);
            CompanyDAL.Delete(dbModel);
            // Only this entry leaves the list; unlike a detail form closing, a delete does not
            // reload from the database.
            _viewModel.Companies.Remove(customer);
        }

        private void AddNewCustomer()
        {
            // The new customer exists only as a view model until the detail form handles it; the
            // list shows it after that form closes and the list reloads.
            var newCustomer = CompanyViewModel.CreateCustomer();
            _customerDetailController = new CustomerDetailViewController();
            _customerDetailController.CustomerDetailFormClosed += customerDetailController_CustomerDetailFormClosed;
            _customerDetailController.Init(new object[] { newCustomer });
            // A new customer's detail form opens without an MDI parent, unlike edit and duplicate.
            _customerDetailController.ShowView(false, null);
        }

        private void CloseView()
        {
            if(_mainForm != null)
            {
                // The main form is told which child closed by the "CUSTOMERLIST_FORM" key.
                _mainForm.MdiChildClosed("CUSTOMERLIST_FORM");
            }
        }
    }
}
