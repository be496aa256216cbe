using System;
using System.Collections;

namespace Pelvirel.Valvestar.UI.Wizard
{
    /// <summary>
    /// The BaseWizardData property bag (only in memory).
    /// </summary>
    public class BaseWizardData : IWizardData
    {
        // Required properties
        public const string PropNameWelcomePageAllowed    = "WelcomePageAllowed";
        public const string PropNameWizardTitle           = "WizardTitle";

        // All stored key/value state
        private Hashtable  _propertiesTable;
        /// <summary>
        /// Mirrors the entry stored under PropNameWizardTitle; the indexer does not update this
        /// field, so writing that key directly leaves WizardTitle unchanged.
        /// </summary>
        private string     _wizardTitle;        
        private bool       _welcomePageAllow;

        /// <summary>
        /// The wizard title or heading.
        /// </summary>
        public virtual string WizardTitle
        {
            get { return _wizardTitle; }
            set
            {
                _wizardTitle = value;
                // Keeps the bag in step with the typed property so readers by name see the same
                // title.
                this[PropNameWizardTitle] = _wizardTitle;
            }
        }


        /// <summary>
        /// Gets or sets if the wizard will start with the WelcomePage.
        /// </summary>
        public bool  WelcomePageAllow
        {
            get { return _welcomePageAllow; }
            set
            {
                _welcomePageAllow = value;
                // Stored boxed as a bool; readers of the bag must cast back to bool.
                this[PropNameWelcomePageAllowed] = _welcomePageAllow;
            }
        }


        /// <summary>
        /// Access to properties.
        /// </summary>
        public object this[string propertyName]
        {
            get
            {
                object propVal = null;
                // A missing key yields null, never an exception, so callers cannot tell a missing
                // key from a stored null.
                if (_propertiesTable.ContainsKey(propertyName))
                {
                    propVal = _propertiesTable[propertyName];
                }
            
                return propVal;
            }
            set
            {
                // Hashtable assignment already replaces an existing entry, so the remove only
                // matters for the same end state; a null key throws ArgumentNullException in
                // either call.
                if (_propertiesTable.Contains(propertyName))
                {
                    _propertiesTable.Remove(propertyName);
                }

                _propertiesTable[propertyName] = value;
            }
        }

        /// <summary>
        /// Ctor.
        /// </summary>
        public BaseWizardData()
        {
            Initialize();
        }

        /// <summary>
        /// Initialize.
        /// </summary>
        private void Initialize()
        {
            // Starts with zero capacity and load factor 1.0, trading lookup speed for memory in a
            // small bag.
            _propertiesTable = new Hashtable(0, 1.0f);
            _wizardTitle         = "";
            // The typed defaults are set without the setters, so the bag holds neither required
            // key until a setter runs.
            _welcomePageAllow   = true;
        }

    }
}
