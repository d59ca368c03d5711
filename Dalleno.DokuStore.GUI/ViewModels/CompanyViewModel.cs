/*
 * Holds one company's editable fields for data binding. Each text property's setter stores the
 * value and raises PropertyChanged only when the value differs; Id, ClassId and LogoImage are
 * stored without notification. The company owns two BindingLists, its persons and its projects,
 * exposed read-only so bound controls keep the same list instances. The static factories start a
 * new customer or service provider. Duplicate builds a copy of the company, including a copy of
 * each project made through ProjectViewModel.Duplicate.
 */
using System.ComponentModel;
using Dalleno.DokuStore.Model;
using System.Drawing;
using System.Runtime.CompilerServices;

namespace Dalleno.DokuStore.GUI.ViewModels
{
    public class CompanyViewModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The compiler fills propertyName with the calling member's name, so a setter that calls
        /// this with no argument raises the event for its own property; for example, Name's setter
        /// raises "Name".
        /// </summary>
        void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #region members
        private int _id;
        private string _name;
        private string _address1;
        private string _address2;
        private string _zipCode;
        private string _city;
        private string _customerNo;
        private string _country;
        private string _phone;
        private string _fax;
        private string _eMail;
        private string _notice;
        private Image _logoImage;
        private ECompanyClass _classId;
        /// <summary>
        /// Both lists are created with the instance and never reassigned, so Persons and Projects
        /// are never null and a control bound to them keeps seeing the same list.
        /// </summary>
        private BindingList<PersonViewModel> _persons = new BindingList<PersonViewModel>();
        private BindingList<ProjectViewModel> _projects = new BindingList<ProjectViewModel>();

        #endregion

        #region public properties
        public int Id
        {
            get { return _id; }
            // No PropertyChanged is raised here, so a bound control showing Id does not refresh
            // when it changes.
            set { 
                _id = value;
            }
        }
        
        public string Name
        {
            get { return _name; }
            set
            {
                // Strings compare by value. Setting the same text again raises nothing, while
                // changing null to an empty string counts as a change and notifies.
                if (value != _name)
                {
                    _name = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public string Address1
        {
            get { return _address1; }
            set
            {
                if (value != _address1)
                {
                    _address1 = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public string Address2
        {
            get { return _address2; }
            set
            {
                if (value != _address2)
                {
                    _address2 = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public string ZipCode
        {
            get { return _zipCode; }
            set
            {
                if (value != _zipCode)
                {
                    _zipCode = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public string City
        {
            get { return _city; }
            set
            {
                if (value != _city)
                {
                    _city = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public string CustomerNo
        {
            get { return _customerNo; }
            set
            {
                if (value != _customerNo)
                {
                    _customerNo = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public string Country
        {
            get { return _country; }
            set
            {
                if (value != _country)
                {
                    _country = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public string Phone
        {
            get { return _phone; }
            set
            {
                if (value != _phone)
                {
                    _phone = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public string Fax
        {
            get { return _fax; }
            set
            {
                if (value != _fax)
                {
                    _fax = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public string EMail
        {
            get { return _eMail; }
            set
            {
                if (value != _eMail)
                {
                    _eMail = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public string Notice
        {
            get { return _notice; }
            set
            {
                if (value != _notice)
                {
                    _notice = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public Image LogoImage
        {
            get { return _logoImage; }
            // Like Id and ClassId, a new logo is stored without raising PropertyChanged.
            set
            {
                _logoImage = value;
            }
        }

        public BindingList<PersonViewModel> Persons
        {
            get { return _persons; }
        }

        public BindingList<ProjectViewModel> Projects
        {
            get { return _projects; }
        }

        public ECompanyClass ClassId
        {
            get { return _classId; }
            set
            {
                _classId = value;
            }
        }
        #endregion

        #region public methods
        /// <summary>
        /// Sets ClassId to Customer and Id to -1 instead of the default 0. Every other field stays
        /// null and both lists start empty.
        /// </summary>
        internal static CompanyViewModel CreateCustomer()
        {
            var data = new CompanyViewModel();
            data.ClassId = ECompanyClass.Customer;
            data.Id = -1;

            return data;
        }

        internal static CompanyViewModel CreateServiceProvider()
        {
            var data = new CompanyViewModel();
            data.ClassId = ECompanyClass.ServiceProvider;
            data.Id = -1;

            return data;
        }

        /// <summary>
        /// Name, address, contact and class fields are copied. Id, Notice, LogoImage and Persons
        /// are not, so the copy starts with Id 0, no notice, no logo and an empty person list.
        /// </summary>
        internal static CompanyViewModel Duplicate(CompanyViewModel sourceCompany)
        {
            var newCompany = new CompanyViewModel();

            // newCompany has no subscribers yet, so the notifications raised by these setters
            // reach no handler.
            newCompany.Address1 = sourceCompany.Address1;
            newCompany.Address2 = sourceCompany.Address2;
            newCompany.City = sourceCompany.City;
            newCompany.ClassId = sourceCompany.ClassId;
            newCompany.Country = sourceCompany.Country;
            newCompany.EMail = sourceCompany.EMail;
            newCompany.Fax = sourceCompany.Fax;
            newCompany.Name = sourceCompany.Name;
            newCompany.Phone = sourceCompany.Phone;
            newCompany.ZipCode = sourceCompany.ZipCode;

            foreach (var project in sourceCompany.Projects)
            {
                // Each project is copied rather than shared, so the two companies never hold the
                // same ProjectViewModel instance; copies are added in the source's order.
                var newProject = ProjectViewModel.Duplicate(project);
                newCompany.Projects.Add(newProject);
            }

            return newCompany;
        }

        #endregion
    }
}
