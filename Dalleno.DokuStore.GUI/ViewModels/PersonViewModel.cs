/*
 * Holds one person's editable fields for data binding, including contact data, gender,
 * qualification text and a signature image. Setters of the text, gender and flag properties store
 * a new value and raise PropertyChanged only when it differs. Id, CompanyId, ClassId and
 * SignatureImage are stored without notification. The two static factories start a new tester or
 * customer contact person with the class set and Id at -1, leaving CompanyId at 0.
 */
using Dalleno.DokuStore.Model;
using System.Drawing;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Dalleno.DokuStore.GUI.ViewModels
{
    public class PersonViewModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The compiler puts the calling property's name into propertyName, so Gender's setter
        /// raises "Gender" without passing a string.
        /// </summary>
        void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #region members
        private int _id;
        private int _companyId;
        private string _name;
        private EPersonGender _gender;
        private string _phone;
        private string _mobilePhone;
        private string _eMail;
        private string _notice;
        private bool _isFacilityOperator;
        private string _qualificationInfo;
        private bool _noSignatureText;
        private EPersonClass _classId;
        private Image _signatureImage;

        #endregion

        #region public properties
        public int Id
        {
            get { return _id; }
            set
            {
                // Raises no PropertyChanged, so a bound view is not told when Id changes.
                _id = value;
            }
        }

        public int CompanyId
        {
            get { return _companyId; }
            set 
            { 
                _companyId = value;
            }
        }

        public string Name
        {
            get { return _name; }
            set
            {
                // Assigning the same text again is ignored, while a change from null to an empty
                // string counts as a change.
                if (value != _name)
                {
                    _name = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public EPersonGender Gender
        {
            get { return _gender; }
            set
            {
                // Enum values compare by their underlying value, so reassigning the same gender
                // raises no event.
                if (value != _gender)
                {
                    _gender = value;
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

        public string MobilePhone
        {
            get { return _mobilePhone; }
            set
            {
                if (value != _mobilePhone)
                {
                    _mobilePhone = value;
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

        public bool IsFacilityOperator
        {
            get { return _isFacilityOperator; }
            set
            {
                // Only a real flip, from false to true or back, raises the event.
                if (value != _isFacilityOperator)
                {
                    _isFacilityOperator = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public string QualificationInfo
        {
            get { return _qualificationInfo; }
            set
            {
                if (value != _qualificationInfo)
                {
                    _qualificationInfo = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public bool NoSignatureText
        {
            get { return _noSignatureText; }
            set
            {
                if (value != _noSignatureText)
                {
                    _noSignatureText = value;
                    NotifyPropertyChanged();
                }
            }
        }

        public EPersonClass ClassId
        {
            get { return _classId; }
            set
            {
                _classId = value;
            }
        }

        public Image SignatureImage
        {
            get { return _signatureImage; }
            set
            {
                // A new signature image raises no PropertyChanged, so a control bound to it does
                // not refresh by itself.
                _signatureImage = value;
            }
        }
        #endregion

        #region public methods
        /// <summary>
        /// Returns a person with ClassId Tester and Id -1. All text fields are null, the flags are
        /// false and Gender holds the enum value 0.
        /// </summary>
        public static PersonViewModel CreateTester()
        {
            var data = new PersonViewModel();
            data.ClassId = EPersonClass.Tester;
            data.Id = -1;

            return data;
        }

        /// <summary>
        /// Same as CreateTester, but with ClassId set to CustomerContactPerson.
        /// </summary>
        public static PersonViewModel CreateCustomerContactPerson()
        {
            var data = new PersonViewModel();
            data.ClassId = EPersonClass.CustomerContactPerson;
            data.Id = -1;

            return data;
        }

        #endregion
    }
}
