/*
 * Controls the customer detail form. Init builds a new view model around the customer passed in,
 * creates the form and hands it this controller. The form then reports user actions as string keys
 * to OnViewStateChanged, which edits the customer's persons and projects or saves and closes.
 * Saving maps the view model to a database model and stores it only after the name checks pass,
 * then closes the form and raises CustomerDetailFormClosed. Removing a person or project deletes
 * its database row at once, apart from any later save.
 */
using System;
using System.Windows.Forms;
using Dalleno.DokuStore.DAL;
using Dalleno.DokuStore.GUI.Contracts;
using Dalleno.DokuStore.GUI.ObjectMapper;
using Dalleno.DokuStore.GUI.ViewModels;
using Dalleno.DokuStore.GUI.Views;
using Telerik.WinControls;

namespace Dalleno.DokuStore.GUI.ViewController
{
    internal class CustomerDetailViewController : ICustomerDetailViewController
    {
        public event EventHandler CustomerDetailFormClosed;

        private ICustomerDetailView _view = null;
        private CustomerDetailViewModel _viewModel = null;

        public void Init(object[] parameters)
        {
            if (parameters == null)
            {
                throw new ArgumentNullException("parameters");
            }
            _viewModel = new CustomerDetailViewModel();
            // The first parameter is taken as the customer; if the array is empty or the item is
            // not a CompanyViewModel, Customer stays null.
            if (parameters.Length > 0)
            {
                ViewModel.Customer = parameters[0] as CompanyViewModel;
            }
            _view = new CustomerForm();
            _view.Init(this);
            // The form receives this controller before the Initialized update, so it can read
            // ViewModel.Customer when it refreshes.
            _view.OnUpdateView("Initialized");
        }

        /// <summary>
        /// Init must have run first, since it creates the view.
        /// </summary>
        public void ShowView(bool modal, Form mdiParent)
        {
            _view.ShowView(modal, mdiParent);
        }

        public void OnViewStateChanged(string key)
        {
            if (string.IsNullOrEmpty(key))
            {
                throw new ArgumentNullException("key");
            }
            // Keys are compared exactly and case-sensitively, and an unknown key is ignored.
            if(key.Equals("SaveCustomerAndClose"))
            {
                SaveAndCloseView();
            }
            else if(key.Equals("AddNewContactPerson"))
            {
                AddNewContactPerson();
            }
            else if (key.Equals("DeleteContactPerson"))
            {
                RemoveContactPerson();
            }
            else if (key.Equals("AddNewProject"))
            {
                AddNewProject();
            }
            else if (key.Equals("DeleteProject"))
            {
                RemoveProject();
            }
        }

        public CustomerDetailViewModel ViewModel
        {
            get
            {
                return _viewModel;
            }
        }

        private void SaveAndCloseView()
        {
            // Validation runs before anything is written: an empty customer name, or any project
            // with an empty name, shows an error and leaves the form open with nothing saved.
            if (string.IsNullOrEmpty(ViewModel.Customer.Name))
            {
                RadMessageBox.Show("Zum Speichern muss ein Name eingegeben werden!", "Fehler", MessageBoxButtons.OK, RadMessageIcon.Error);
                return;
            }
            var hasObjectWithoutName = false;
            foreach(var obj in ViewModel.Customer.Projects)
            {
                if(string.IsNullOrEmpty(obj.Name))
                {
                    hasObjectWithoutName = true;
                    break;
                }
            }
            if(hasObjectWithoutName)
            {
                RadMessageBox.Show("Es ist ein Objekt ohne Namen vorhanden! Es kann nicht gespeichert werden!", "Fehler", MessageBoxButtons.OK, RadMessageIcon.Error);
                return;
            }
            SaveChanges();
            _view.CloseView();
            if(CustomerDetailFormClosed != null)
            {
                CustomerDetailFormClosed(this, new EventArgs());
            }
        }

        private void SaveChanges()
        {
            var dbModel = CompanyMapper.ToDbModel(ViewModel.Customer);
            CompanyDAL.Save(dbModel);
        }

        private void AddNewContactPerson()
        {
            var newPerson = PersonViewModel.CreateCustomerContactPerson();
            ViewModel.Customer.Persons.Add(newPerson);
        }

        private void RemoveContactPerson()
        {
            var person = _view.GetSelectedContactPerson();
            if (person == null)
            {
                return;
            }
            if (ViewModel.Customer.Persons.Contains(person))
            {
                ViewModel.Customer.Persons.Remove(person);
            }
            // The database delete runs at once, whether or not the person was in the list, and
            // does not wait for SaveCustomerAndClose.
            PersonDAL.DeleteById(person.Id);
        }

        private void AddNewProject()
        {
            var newProject = ProjectViewModel.Create();
            ViewModel.Customer.Projects.Add(newProject);
            // Unlike adding a contact person, adding a project sends ProjectAdded so the form can
            // react to the new row.
            _view.OnUpdateView("ProjectAdded");
        }

        private void RemoveProject()
        {
            var project = _view.GetSelectedProject();
            if (project == null)
            {
                return;
            }
            if (ViewModel.Customer.Projects.Contains(project))
            {
                ViewModel.Customer.Projects.Remove(project);
            }
            ProjectDAL.Delete(project.Id);
        }
    }
}
