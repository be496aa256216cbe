using System;
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.UI.Wizard;

namespace Pelvirel.Valvestar.UI.CapacityTableWizard
{
    /// <summary>
    /// This class is a data-holder for the capacity table wizard. It stores
    /// the wizard title and raises an event when the title changes.
    /// </summary>
    public class WizardData : BaseWizardData, IWizardData
    {
        #region Fields

        private string _wizardTitle = String.Empty;

        #endregion


        #region Class Constructors

        public WizardData()
            : base()
        {
        }

        #endregion


        #region Public Properties

        public override string WizardTitle
        {
            get { return _wizardTitle; }

            // The change is raised on every assignment, even when the value is the same as before.
            set
            {
                _wizardTitle = value;
                OnWizardTitleChanged();
            }
        }


        #endregion

        #region Wizard Title Changed Event

        /// <summary>
        /// This is a public delegate field rather than an event, so callers can assign it directly
        /// and replace other subscribers.
        /// </summary>
        public EventHandler WizardTitleChanged;

        private void OnWizardTitleChanged()
        {
            if (WizardTitleChanged != null)
            {
                WizardTitleChanged(this, EventArgs.Empty);
            }
        }

        #endregion
    }
}
