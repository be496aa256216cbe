/*
 * Holds phone, mobile and fax numbers as strings; each setter stores its value and then raises its
 * own change event through Utils.SafeCall. DefaultPhones returns a new instance with empty strings
 * on every read.
 */
using Pelvirel.Valvestar.Core.Common;
using System;

namespace Pelvirel.Valvestar.Core.Profiles
{
    [Serializable]
    public sealed class PhoneInfo
    {
        private string _phone;
        private string _mobilePhone;
        private string _fax;

        public string Phone
        {
            get { return _phone; }
            set
            {
                _phone = value;
                OnPhoneCanged();
            }
        }

        public string MobilePhone
        {
            get { return _mobilePhone; }
            set
            {
                _mobilePhone = value;
                OnMobilePhoneCanged();
            }
        }

        public string Fax
        {
            get { return _fax; }
            set
            {
                _fax = value;
                OnFaxCanged();
            }
        }

        public static PhoneInfo DefaultPhones
        {
            get
            {
                return new PhoneInfo
                {
                    Phone = "",
                    MobilePhone = "",
                    Fax = ""
                };
            }
        }

        public event EventHandler PhoneChanged = delegate { };

        public event EventHandler MobilePhoneChanged = delegate { };

        public event EventHandler FaxChanged = delegate { };


        /// <summary>
        /// Raised after the field is stored, whether or not the value changed, so repeated
        /// identical assignments notify every time.
        /// </summary>
        private void OnPhoneCanged()
        {
            Utils.SafeCall(PhoneChanged, this, EventArgs.Empty);
        }

        private void OnMobilePhoneCanged()
        {
            Utils.SafeCall(MobilePhoneChanged, this, EventArgs.Empty);
        }

        private void OnFaxCanged()
        {
            Utils.SafeCall(FaxChanged, this, EventArgs.Empty);
        }
    }
}
