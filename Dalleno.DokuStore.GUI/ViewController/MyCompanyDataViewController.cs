/*
 * Controls the form for the user's own company data. Init loads the stored own company, or a new
 * service-provider company when none exists, into the view model before the form's first update.
 * The form reports actions as string keys. Tester persons are added to the list, or removed from
 * both the list and the database. Saving writes the mapped company, closes the form and, if a main
 * form was passed in, tells it that this child form closed.
 */
using System;
using System.Windows.Forms;
using Dalleno.DokuStore.DAL;
using Dalleno.DokuStore.GUI.Contracts;
using Dalleno.DokuStore.GUI.ObjectMapper;
using Dalleno.DokuStore.GUI.ViewModels;
using Dalleno.DokuStore.GUI.Views.MyCompanyData;
using Dalleno.DokuStore.Model;

namespace Dalleno.DokuStore.GUI.ViewController
{
    internal class MyCompanyDataViewController : IMyCompanyDataViewController
    {
        private IMyCompanyDataView _view = null;
        private IMainForm _mainForm = null;
        private MyCompanyDataViewModel _viewModel = null;

        public void Init(object[] parameters)
        {
            // The main form is optional: without an IMainForm as the first parameter, saving still
            // works but no close notice is sent.
            if (parameters != null && parameters.Length > 0)
            {
                _mainForm = parameters[0] as IMainForm;
            }
            _viewModel = new MyCompanyDataViewModel();
            _view = new MyCompanyDataView();
            _view.Init(this);
            // Loading runs after the view is created but before the Initialized update, so the
            // form shows the loaded company on its first refresh.
            LoadMyData();
            _view.OnUpdateView("Initialized");
        }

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
            if(key.Equals("AddNewTestPerson"))
            {
                AddNewTestPerson();
            }
            else if(key.Equals("DeleteTestPerson"))
            {
                RemoveTestPerson();
            }
            else if (key.Equals("SaveCustomerAndClose"))
            {
                SaveAndClose();
            }
        }

        private void LoadMyData()
        {
            var myCompany = CompanyDAL.GetMyCompany();
            if(myCompany != null)
            {
                ViewModel.Company = CompanyMapper.ToViewModel(myCompany);
            }
            else
            {
                ViewModel.Company = CompanyViewModel.CreateServiceProvider();
            }
        }

        private void SaveAndClose()
        {
            SaveChanges();
            if(_mainForm != null)
            {
                _mainForm.MdiChildClosed("MYCOMPANYDATA_FORM");
            }
        }

        private void SaveChanges()
        {
            var dbModel = CompanyMapper.ToDbModel(ViewModel.Company);
            CompanyDAL.Save(dbModel);
            _view.CloseView();
        }

        private void AddNewTestPerson()
        {
            var newPerson = PersonViewModel.CreateTester();
            ViewModel.Company.Persons.Add(newPerson);
        }

        private void RemoveTestPerson()
        {
            var person = _view.GetSelectedTesterPerson();
            if (person == null)
            {
                return;
            }
            if (ViewModel.Company.Persons.Contains(person))
            {
                ViewModel.Company.Persons.Remove(person);
            }
            // The database delete is immediate and happens even when the person was not in the
            // list.
            PersonDAL.DeleteById(person.Id);
        }

        public MyCompanyDataViewModel ViewModel
        {
            get
            {
                return _viewModel;
            }
        }

    }
}
