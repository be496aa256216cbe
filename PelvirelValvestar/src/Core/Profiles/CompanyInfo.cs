/*
 * Holds company contact data. Name, PersonName and Email raise change events from their setters,
 * while the address and phone objects are plain references with no events at this level.
 * DefaultCompany returns a new instance with a placeholder name, an empty e-mail and fresh default
 * phone and address objects, and leaves PersonName null.
 */
using Pelvirel.Valvestar.Core.Common;
using System;

namespace Pelvirel.Valvestar.Core.Profiles
{
    [Serializable]
    public sealed class CompanyInfo : CanCopy
    {
        private string _name;
        private string _email;
        private AddressInfo _companyAddress;
        private PhoneInfo _phones;
        private string _personName;

        public string Name
        {
            get { return _name; }
            set
            {
                _name = value;
                OnNameCanged();
            }
        }

        public string PersonName
        {
            get { return _personName; }
            set
            {
                _personName = value;
                OnPersonNameCanged();
            }
        }

        public string Email
        {
            get { return _email; }
            set
            {
                _email = value;
                OnEmailCanged();
            }
        }

        /// <summary>
        /// Assigning a new AddressInfo raises no event here. Handlers attached to the old object's
        /// events stay with that object.
        /// </summary>
        public AddressInfo CompanyAddress
        {
            get { return _companyAddress; }
            set { _companyAddress = value; }
        }

        public PhoneInfo Phones
        {
            get { return _phones; }
            set { _phones = value; }
        }

        /// <summary>
        /// Each read builds new nested objects, so two default companies never share an address or
        /// phone instance.
        /// </summary>
        public static CompanyInfo DefaultCompany
        {
            get
            {
                return new CompanyInfo
                {
                    Name = "Example Company",
                    Email = "",
                    Phones = PhoneInfo.DefaultPhones,
                    CompanyAddress = AddressInfo.DefaultAddress
                };
            }
        }

        public event EventHandler NameChanged = delegate { };

        public event EventHandler PersonNameChanged = delegate { };

        public event EventHandler EmailChanged = delegate { };

        /// <summary>
        /// Raised after the field is stored, whether or not the value differs.
        /// </summary>
        private void OnNameCanged()
        {
            if (NameChanged != null)
            {
                NameChanged(this, EventArgs.Empty);
            }
        }

        private void OnPersonNameCanged()
        {
            if (PersonNameChanged != null)
            {
                PersonNameChanged(this, EventArgs.Empty);
            }
        }

        private void OnEmailCanged()
        {
            if (EmailChanged != null)
            {
                EmailChanged(this, EventArgs.Empty);
            }
        }
    }
}
