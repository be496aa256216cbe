/*
 * Holds the choices a user makes across the wizard's pages, so later pages can read what earlier
 * ones set: tag number, medium, sizing type, calculation options, pipe lines, units, the chosen
 * valve and its ids. Most properties just store values. The medium type, sizing type and valve
 * setters compare with the current value and raise an event only on a real change. Each event
 * starts with an empty delegate, so the raising methods invoke it without a null check, and
 * handlers run synchronously inside the setter.
 */
using System;

using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.Valves;
using Pelvirel.Valvestar.Core.Sizings;
using Pelvirel.Valvestar.Core.Pipes;
using Pelvirel.Valvestar.Calculations;

namespace Pelvirel.Valvestar.UI.Wiz000Lib
{
    public class Wiz000WizardData : Pelvirel.Valvestar.UI.Wizard.BaseWizardData
    {
        /// <summary>
        /// Starts as an empty string rather than null, so SelectedTagNo is usable before any page
        /// sets it; the other fields start at their type defaults.
        /// </summary>
        private string _tagNo = String.Empty;

        private MediumType _selectedMediumType;
        private Type _selectedSizingType;
        //calculation
        private CalculationType _selectedCalculationType;
        private FireCaseCalculationPresence _selectedFirecaseCalculationPresence;

        private NoiseCalculation _selectedNoseCalculations;
        private ReactionForceCalculation _selectedRFCalculations;
        private InletLine _selectedInletLine;
        private OutletLine _selectedOutletLine;
        private UnitsByStandard _selectedUnitsByStandard;
        private Sizing _sizing;
        private bool _isCDTPSelected;
        private bool _isRestarWizardSelected;

        /// <summary>
        /// These ids stay 0 until a page assigns them; nothing here checks that an assigned id is
        /// valid.
        /// </summary>
        private int _productId;
        private int _operChartId;
        private int _bonnetId;

        private NozzleDesign _nozzleDesign;


        public bool IsCDTPSelected
        {
            get { return _isCDTPSelected; }
            set { _isCDTPSelected = value; }
        }

        public bool IsRestartWizardSelected
        {
            get { return _isRestarWizardSelected; }
            set { _isRestarWizardSelected = value; }
        }

        public Sizing Sizing
        {
            get { return _sizing; }
            set { _sizing = value; }
        }

        public string SelectedTagNo
        {
            get { return _tagNo; }
            set { _tagNo = value; }
        }

        public MediumType SelectedMediumType
        {
            get { return _selectedMediumType; }
            set
            {
                // Assigning the current value is a no-op, so re-assigning the same medium from a
                // handler does not raise SelectedMediumTypeChanged again.
                if (_selectedMediumType == value)
                {
                    return;
                }

                _selectedMediumType = value;

                // Raised after the field is stored, so handlers reading SelectedMediumType see the
                // new value.
                OnSelectedMediumTypeChange();
            }
        }

        // Use C# event keyword
        public event EventHandler SelectedMediumTypeChanged = delegate { };

        public Type SelectedSizingType
        {
            get { return _selectedSizingType; }
            set
            {
                // Type values are compared with ==, so the event fires only when a different Type
                // is assigned, including a switch to or from null.
                if (_selectedSizingType == value)
                {
                    return;
                }

                _selectedSizingType = value;

                OnSelectedSizingTypeChanged();
            }
        }

        /// <summary>
        /// The empty delegate lets OnSelectedSizingTypeChanged invoke the event even when nothing
        /// has subscribed.
        /// </summary>
        public event EventHandler SelectedSizingTypeChanged = delegate { };

        //calculation type

        public CalculationType SelectedCalculationType
        {
            get { return _selectedCalculationType; }
            set { _selectedCalculationType = value; }
        }

        public FireCaseCalculationPresence SelectedFirecaseCalculationPresence
        {
            get { return _selectedFirecaseCalculationPresence; }
            set { _selectedFirecaseCalculationPresence = value; }
        }

        public NoiseCalculation SelectedNoiseCalculations
        {
            get { return _selectedNoseCalculations; }
            set { _selectedNoseCalculations = value; }
        }

        public ReactionForceCalculation SelectedRFCalculations
        {
            get { return _selectedRFCalculations; }
            set { _selectedRFCalculations = value; }
        }

        public InletLine SelectedInletLine
        {
            get { return _selectedInletLine; }
            set { _selectedInletLine = value; }
        }

        public OutletLine SelectedOutletLine
        {
            get { return _selectedOutletLine; }
            set { _selectedOutletLine = value; }
        }

        public UnitsByStandard SelectedUnitsByStandard
        {
            get { return _selectedUnitsByStandard; }
            set { _selectedUnitsByStandard = value; }
        }


        public int ProductId
        {
            get { return _productId; }
            set { _productId = value; }
        }

        public int OperChartId
        {
            get { return _operChartId; }
            set { _operChartId = value; }
        }

        public int BonnetId
        {
            get { return _bonnetId; }
            set { _bonnetId = value; }
        }
        public NozzleDesign SelectedNozzleDesign
        {
            get { return _nozzleDesign; }
            set { _nozzleDesign = value; }
        }

        #region SelectedValve
        public event EventHandler SelectedValveChanging = delegate { };

        public event EventHandler SelectedValveChanged = delegate { };

        private Valve _selectedValve;
        public Valve SelectedValve
        {
            get { return _selectedValve; }
            set
            {
                if (_selectedValve == value)
                {
                    return;
                }
                // Order matters: SelectedValveChanging handlers still see the old valve through
                // SelectedValve, while SelectedValveChanged handlers see the new one; neither runs
                // when the same valve is assigned again.
                OnSelectedValveChanging();
                _selectedValve = value;
                OnSelectedValveChanged();
            }
        }
        #endregion

        /// <summary>
        /// Nothing to set up: every field uses its initializer or default, and every event already
        /// holds its empty delegate.
        /// </summary>
        public Wiz000WizardData()
        {
        }

        protected void OnSelectedMediumTypeChange()
        {
            SelectedMediumTypeChanged(this, EventArgs.Empty);
        }

        protected void OnSelectedSizingTypeChanged()
        {
            SelectedSizingTypeChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Protected so derived classes can raise the event directly, passing this as sender and
        /// EventArgs.Empty as the setters do.
        /// </summary>
        protected void OnSelectedValveChanging()
        {
            SelectedValveChanging(this, EventArgs.Empty);
        }

        protected void OnSelectedValveChanged()
        {
            SelectedValveChanged(this, EventArgs.Empty);
        }
    }
}
