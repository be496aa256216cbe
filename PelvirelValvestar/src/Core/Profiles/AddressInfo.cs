/*
 * Holds a postal address as five strings, and each setter raises its own change event. The setter
 * stores the value before raising the event, so handlers read the new value. No comparison with
 * the old value is made, so assigning the same string still raises the event. DefaultAddress
 * builds a fresh instance with every field set to an empty string.
 */
using System;

namespace Pelvirel.Valvestar.Core.Profiles
{
    [Serializable]
    public sealed class AddressInfo
    {
        private string _country;
        private string _state;
        private string _zip;
        private string _city;
        private string _street;

        public string Country
        {
            get { return _country; }
            set
            {
                _country = value;
                OnCountryCanged();
            }
        }

        public string State
        {
            get { return _state; }
            set
            {
                _state = value;
                OnStateCanged();
            }
        }

        public string Zip
        {
            get { return _zip; }
            set
            {
                _zip = value;
                OnZipCanged();
            }
        }

        public string City
        {
            get { return _city; }
            set
            {
                _city = value;
                OnCityCanged();
            }
        }

        public string Street
        {
            get { return _street; }
            set
            {
                _street = value;
                OnStreetCanged();
            }
        }

        /// <summary>
        /// Builds a new instance on every read, so changing one default address leaves the others
        /// untouched. The initializer goes through the setters and so raises the events, but no
        /// handlers exist on the new object yet.
        /// </summary>
        public static AddressInfo DefaultAddress
        {
            get
            {
                return new AddressInfo
                {
                    City = "",
                    Country = "",
                    State = "",
                    Street = "",
                    Zip = ""
                };
            }
        }

        /// <summary>
        /// Each event starts with an empty delegate attached, so raising it with no subscribers
        /// does nothing.
        /// </summary>
        public event EventHandler CountryChanged = delegate { };

        public event EventHandler StateChanged = delegate { };

        public event EventHandler ZipChanged = delegate { };

        public event EventHandler CityChanged = delegate { };

        public event EventHandler StreetChanged = delegate { };

        private void OnCountryCanged()
        {
            if (CountryChanged != null)
            {
                CountryChanged(this, EventArgs.Empty);
            }
        }

        private void OnStateCanged()
        {
            if (StateChanged != null)
            {
                StateChanged(this, EventArgs.Empty);
            }
        }

        private void OnZipCanged()
        {
            if (ZipChanged != null)
            {
                ZipChanged(this, EventArgs.Empty);
            }
        }

        private void OnCityCanged()
        {
            if (CityChanged != null)
            {
                CityChanged(this, EventArgs.Empty);
            }
        }

        private void OnStreetCanged()
        {
            if (StreetChanged != null)
            {
                StreetChanged(this, EventArgs.Empty);
            }
        }
    }
}
