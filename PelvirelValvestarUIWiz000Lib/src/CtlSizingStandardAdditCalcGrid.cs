/*
 * Shows a grid of checkboxes that chooses which extra calculations a sizing runs: reaction force,
 * noise, firecase, inlet pressure drop and outlet back pressure, each under a sizing standard.
 * PopulateData reads the current choices from the wizard data into the cells and hooks up the
 * per-cell handlers, the medium-type event and the wizard's Next action. Each checkbox handler
 * writes its cell straight back: flag bits for noise and reaction force, a presence value for
 * firecase, and a new line object when an inlet or outlet cell is checked. When Next is pressed,
 * NextAction_BeforeAction settles the final inlet and outlet line choice and clears everything if
 * the control is hidden.
 */
namespace Pelvirel.Valvestar.UI.Wiz000Lib {
    using Pelvirel.Valvestar.Calculations;
    using Pelvirel.Valvestar.Core;
    using Utils = Pelvirel.Valvestar.UI.Utils;
    using Pelvirel.Valvestar.Core.Pipes;
    using Pelvirel.Valvestar.UI.Wizard;
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class CtlSizingStandardAdditCalcGrid : CtlWithProcessWizardData {

        /// <summary>
        /// Set only by PopulateData; every checkbox handler and IsInletCalcAvailable dereference
        /// it, so PopulateData must run before any of them.
        /// </summary>
        private Wiz000WizardData _wizardData;
        /// <summary>
        /// Taken from the parent form in PopulateData and stays null if that form is not an
        /// IWizardHost; UnBindData detaches the wizard hooks only when it is set.
        /// </summary>
        private IWizardHost _wizardHoster;

        public CtlSizingStandardAdditCalcGrid() {
            // Runs before InitializeComponent, which is where the designer code builds the Xceed
            // grid, rows and cells.
            Utils.RegisterXceedComponents();
            InitializeComponent();
        }

        /// <summary>
        /// Populate data.
        /// </summary>
        public override void PopulateData(IWizardData wizardData) {
            // An explicit cast, so any other IWizardData type throws InvalidCastException here.
            _wizardData = (Wiz000WizardData)wizardData;

            // Releases the cell checkbox handlers first, so calling PopulateData again does not
            // attach each one a second time.
            UnBindData();

            // Row names
            this.cellRF_Name.Value = Core.Utils.GetResourceString("Wizard.SelectSizingStandardPage.labelReactionForce");
            // The row labels and column titles set in the designer are replaced here with resource
            // strings.
            this.cellNoise_Name.Value = Core.Utils.GetResourceString("Wizard.SelectSizingStandardPage.labelNoise");
            this.cellFirecase_Name.Value = Core.Utils.GetResourceString("Web.EditSizing.FireCase");
            this.cellInlet_Name.Value = Core.Utils.GetResourceString("Wizard.SelectSizingStandardPage.labelPDInlet");
            this.cellOutlet_Name.Value = Core.Utils.GetResourceString("Wizard.SelectSizingStandardPage.labelBPOutlet");

            // Column titles
            this.cellrowAdditCalcManager_Standard01.Value = Core.Utils.GetResourceString("Wizard.SelectSizingStandardPage.labelAD2000A2");
            this.cellrowAdditCalcManager_Standard02.Value = Core.Utils.GetResourceString("Wizard.SelectSizingStandardPage.labelAPI520");
            this.cellrowAdditCalcManager_Standard03.Value = Core.Utils.GetResourceString("Wizard.SelectSizingStandardPage.labelISO4126");

            // Row > Inlet Line
            bool isCellChecked = _wizardData.SelectedInletLine != null && _wizardData.SelectedInletLine.Standard == Standard.AD2000A2;
            // Checked only if an inlet line exists and its standard matches this column, so at
            // most one of the inlet AD2000 and ISO cells starts checked; with no line, both start
            // unchecked.
            Utils.SetupCheckBoxCell(this.cellInlet_ADA2, isCellChecked, cellInlet_ADA2_CheckedChanged);
            isCellChecked = _wizardData.SelectedInletLine != null && _wizardData.SelectedInletLine.Standard == Standard.ENISO4126;
            Utils.SetupCheckBoxCell(this.cellInlet_ISO , isCellChecked, cellInlet_ISO_CheckedChanged);

            // Row > Outlet Line
            isCellChecked = _wizardData.SelectedOutletLine != null && _wizardData.SelectedOutletLine.Standard == Standard.AD2000A2;
            Utils.SetupCheckBoxCell(this.cellOutlet_ADA2, isCellChecked, cellOutlet_ADA2_CheckedChanged);
            isCellChecked = _wizardData.SelectedOutletLine != null && _wizardData.SelectedOutletLine.Standard == Standard.ENISO4126;
            Utils.SetupCheckBoxCell(this.cellOutlet_ISO, isCellChecked, cellOutlet_ISO_CheckedChanged);

            // Row > Firecase
            Utils.SetupCheckBoxCell(this.cellFirecase_API, (_wizardData.SelectedFirecaseCalculationPresence == FireCaseCalculationPresence.Present), cellFirecase_API_CheckedChanged);

            // Row > Noise
            Utils.SetupCheckBoxCell(this.cellNoise_ADA2, (_wizardData.SelectedNoiseCalculations & NoiseCalculation.AD2000A2) == NoiseCalculation.AD2000A2, cellNoise_ADA2_CheckedChanged);
            Utils.SetupCheckBoxCell(this.cellNoise_API , (_wizardData.SelectedNoiseCalculations & NoiseCalculation.API520) == NoiseCalculation.API520, cellNoise_API520_CheckedChanged);
            Utils.SetupCheckBoxCell(this.cellNoise_ISO , (_wizardData.SelectedNoiseCalculations & NoiseCalculation.ISO4126) == NoiseCalculation.ISO4126, cellNoise_ISO_CheckedChanged);

            //Row > Reaction Force
            Utils.SetupCheckBoxCell(this.cellRF_ADA2, (_wizardData.SelectedRFCalculations & ReactionForceCalculation.AD2000A2) == ReactionForceCalculation.AD2000A2, cellRF_ADA2_CheckedChanged);
            Utils.SetupCheckBoxCell(this.cellRF_API , (_wizardData.SelectedRFCalculations & ReactionForceCalculation.API520) == ReactionForceCalculation.API520, cellRF_API520_CheckedChanged);
            Utils.SetupCheckBoxCell(this.cellRF_ISO , ((_wizardData.SelectedRFCalculations & ReactionForceCalculation.ISO4126) == ReactionForceCalculation.ISO4126), cellRF_ISO_CheckedChanged);

            // Hides the inlet row when the first valve has no inlet connection.
            rowInlet.Visible = IsInletCalcAvailable();

            _wizardData.SelectedMediumTypeChanged += SelectedMediumTypeChanged;
            // Called once at once so the noise and firecase rows match the current medium type
            // before the grid height is measured.
            SelectedMediumTypeChanged(this, EventArgs.Empty);

            // Measured after every row visibility change above, so the height fits the rows that
            // remain visible.
            Utils.SetActualGridHeight(gridAdditionalCalculations);

            _wizardHoster = this.ParentForm as IWizardHost;
            if (_wizardHoster != null) {
                WizardAction nextAction = WizardAction.FindAction(BaseWizardPagesList.CommandText_Next, _wizardHoster.Actions);
                if (nextAction != null) {
                    // Removing before adding keeps exactly one subscription even when PopulateData
                    // runs more than once for the same host.
                    nextAction.BeforeAction -= NextAction_BeforeAction;
                    nextAction.BeforeAction += NextAction_BeforeAction;
                }
            }
        }

        /// <summary>
        /// Runs before the wizard moves on. It stops following medium-type changes and writes the
        /// final inlet and outlet line choice into the wizard data.
        /// </summary>
        private void NextAction_BeforeAction(object sender, WizardBeforeActionEventArgs e) {
            if (_wizardData != null) {
                _wizardData.SelectedMediumTypeChanged -= SelectedMediumTypeChanged;

                // When the grid is hidden, every selection is cleared before it is written back,
                // so a hidden grid never leaves calculations selected in the wizard data. These
                // calls pass no handler, so the handlers for noise, reaction force and firecase are
                // called by hand afterwards; the inlet and outlet lines below act on it too.
                if (!this.Visible) {
                    // force unselect checkboxes on invisible grid                    
                    Utils.SetupCheckBoxCell(this.cellInlet_ADA2, false);
                    Utils.SetupCheckBoxCell(this.cellInlet_ISO, false);
                    Utils.SetupCheckBoxCell(this.cellOutlet_ADA2, false);
                    Utils.SetupCheckBoxCell(this.cellOutlet_ISO, false);
                    Utils.SetupCheckBoxCell(this.cellFirecase_API, false);
                    Utils.SetupCheckBoxCell(this.cellNoise_ADA2, false);
                    Utils.SetupCheckBoxCell(this.cellNoise_API, false);
                    Utils.SetupCheckBoxCell(this.cellNoise_ISO, false);
                    Utils.SetupCheckBoxCell(this.cellRF_ADA2, false);
                    Utils.SetupCheckBoxCell(this.cellRF_API, false);
                    Utils.SetupCheckBoxCell(this.cellRF_ISO, false);
                    cellFirecase_API_CheckedChanged(this, EventArgs.Empty);
                    cellNoise_ADA2_CheckedChanged(this, EventArgs.Empty);
                    cellNoise_API520_CheckedChanged(this, EventArgs.Empty);
                    cellNoise_ISO_CheckedChanged(this, EventArgs.Empty);
                    cellRF_ADA2_CheckedChanged(this, EventArgs.Empty);
                    cellRF_API520_CheckedChanged(this, EventArgs.Empty);
                    cellRF_ISO_CheckedChanged(this, EventArgs.Empty);
                }

                // Availability is checked again here, so the inlet branch below sees whether the
                // sizing's first valve has an inlet connection now.
                this.rowInlet.Visible = IsInletCalcAvailable();

                // AD2000 wins if both cells are checked; a checked cell on a hidden row counts as
                // unchecked and leads to a null line.
                if (Utils.IsCellChecked(this.cellInlet_ADA2) && this.rowInlet.Visible) {
                    // An existing line of the same standard is kept as it is; a new one is created
                    // only when there is none or the standard differs.
                    if (_wizardData.SelectedInletLine == null || _wizardData.SelectedInletLine.Standard != Standard.AD2000A2) {
                        _wizardData.SelectedInletLine = InletLine.Create(Standard.AD2000A2, _wizardData.SelectedUnitsByStandard);
                    }
                }
                else if ((Utils.IsCellChecked(this.cellInlet_ISO)) && this.rowInlet.Visible) {
                    if (_wizardData.SelectedInletLine == null || _wizardData.SelectedInletLine.Standard != Standard.ENISO4126) {
                        _wizardData.SelectedInletLine = InletLine.Create(Standard.ENISO4126, _wizardData.SelectedUnitsByStandard);
                    }
                }
                else {
                    _wizardData.SelectedInletLine = null;
                }

                // Same rule as the inlet: AD2000 first, then ISO, otherwise the outlet line is set
                // to null.
                if (Utils.IsCellChecked(this.cellOutlet_ADA2) && this.rowOutlet.Visible) {
                    if (_wizardData.SelectedOutletLine == null || _wizardData.SelectedOutletLine.Standard != Standard.AD2000A2) {
                        _wizardData.SelectedOutletLine = OutletLine.Create(Standard.AD2000A2, _wizardData.SelectedUnitsByStandard);
                    }
                }
                else if ((Utils.IsCellChecked(this.cellOutlet_ISO)) && this.rowOutlet.Visible) {
                    if (_wizardData.SelectedOutletLine == null || _wizardData.SelectedOutletLine.Standard != Standard.ENISO4126) {
                        _wizardData.SelectedOutletLine = OutletLine.Create(Standard.ENISO4126, _wizardData.SelectedUnitsByStandard);
                    }
                }
                else {
                    _wizardData.SelectedOutletLine = null;
                }
            }
        }

        /// <summary>
        /// Returns true when there is no sizing, or when the sizing's valve list is empty, or when
        /// its first valve has an inlet connection. With a sizing whose Valves is null, or whose
        /// first valve has no inlet connection, it returns false.
        /// </summary>
        private bool IsInletCalcAvailable() {

            bool retVal = _wizardData.Sizing == null;
            if (!retVal && _wizardData.Sizing.Valves != null) {
                retVal = _wizardData.Sizing.Valves.Count <= 0;
                if (!retVal) {
                    retVal = (_wizardData.Sizing.Valves[0].InletConnection != null);
                }
            }
            return retVal;
        }

        /// <summary>
        /// Detaches the event handlers from the wizard and the grid cells.
        /// </summary>
        public override void UnBindData() {

            // Both detachments rely on PopulateData having run with a wizard host; before that,
            // only the cell releases below take effect.
            if (_wizardHoster != null) {
                _wizardData.SelectedMediumTypeChanged -= SelectedMediumTypeChanged;

                WizardAction nextAction = WizardAction.FindAction(BaseWizardPagesList.CommandText_Next, _wizardHoster.Actions);
                if (nextAction != null) {
                    nextAction.BeforeAction -= NextAction_BeforeAction;
                }
            }

            // Releases each checkbox cell together with the handler that PopulateData passed to
            // SetupCheckBoxCell for it.
            Utils.ReleaseCellEditViewCheckBox(this.cellFirecase_API, cellFirecase_API_CheckedChanged);
            Utils.ReleaseCellEditViewCheckBox(this.cellInlet_ADA2, cellInlet_ADA2_CheckedChanged);
            Utils.ReleaseCellEditViewCheckBox(this.cellInlet_ISO, cellInlet_ISO_CheckedChanged);
            Utils.ReleaseCellEditViewCheckBox(this.cellNoise_ADA2, cellNoise_ADA2_CheckedChanged);
            Utils.ReleaseCellEditViewCheckBox(this.cellNoise_API, cellNoise_API520_CheckedChanged);
            Utils.ReleaseCellEditViewCheckBox(this.cellNoise_ISO, cellNoise_ISO_CheckedChanged);
            Utils.ReleaseCellEditViewCheckBox(this.cellOutlet_ADA2, cellOutlet_ADA2_CheckedChanged);
            Utils.ReleaseCellEditViewCheckBox(this.cellOutlet_ISO, cellOutlet_ISO_CheckedChanged);
            Utils.ReleaseCellEditViewCheckBox(this.cellRF_ADA2, cellRF_ADA2_CheckedChanged);
            Utils.ReleaseCellEditViewCheckBox(this.cellRF_API, cellRF_API520_CheckedChanged);
            Utils.ReleaseCellEditViewCheckBox(this.cellRF_ISO, cellRF_ISO_CheckedChanged);
        }

        /// <summary>
        /// Shows or hides the noise and firecase rows for the selected medium type; any cell it
        /// hides is unchecked and its handler is called, so the wizard data loses that selection
        /// too.
        /// </summary>
        private void SelectedMediumTypeChanged(object sender, EventArgs e) {
            try {
                // Taken whenever any of the Gas, Liquid or TwoPhaseFlow bits is set: noise is
                // shown with its ISO cell, and the firecase row is hidden and cleared.
                if ((_wizardData.SelectedMediumType & (MediumType.Gas | MediumType.Liquid | MediumType.TwoPhaseFlow)) != 0)
                {
                    rowNoise.Visible = true;
                    cellNoise_ISO.Visible = true;

                    rowFirecase.Visible = false;
                    Utils.SetupCheckBoxCell(this.cellFirecase_API, false);
                    cellFirecase_API_CheckedChanged(this, EventArgs.Empty);
                }
                else if (_wizardData.SelectedMediumType == MediumType.Gas) {
                    // Gas => no Noise, but Reaction Force
                    rowNoise.Visible = false;
                    Utils.SetupCheckBoxCell(this.cellNoise_ADA2, false);
                    cellNoise_ADA2_CheckedChanged(this, EventArgs.Empty);

                    Utils.SetupCheckBoxCell(this.cellNoise_API, false);
                    cellNoise_API520_CheckedChanged(this, EventArgs.Empty);

                    Utils.SetupCheckBoxCell(this.cellNoise_ISO, false);
                    cellNoise_ISO_CheckedChanged(this, EventArgs.Empty);


                    rowFirecase.Visible = false;
                    Utils.SetupCheckBoxCell(this.cellFirecase_API, false);
                    cellFirecase_API_CheckedChanged(this, EventArgs.Empty);
                }
                else {
                    // Reached when none of those three bits is set: noise is shown without its ISO
                    // cell, that cell's selection is cleared, and the firecase row is shown.
                    rowNoise.Visible = true;
                    cellNoise_ISO.Visible = false;
                    Utils.SetupCheckBoxCell(this.cellNoise_ISO, false);
                    cellNoise_ISO_CheckedChanged(this, EventArgs.Empty);
                    rowFirecase.Visible = true;
                }

                // An exception in any step above is caught and ignored, which also skips this
                // height update.
                Utils.SetActualGridHeight(gridAdditionalCalculations);
            }
            catch (Exception) {
            }
        }

        private void gridAdditionalCalculations_Resize(object sender, EventArgs e) {
            // Hooked to the resize and size-change events of both the grid and the control, and to
            // Load; each call passes the visible index of the name column, which the designer sets
            // to 0.
            Utils.ResizeGridColumns(this.gridAdditionalCalculations, this.columnCodeName.VisibleIndex);
        }

        /// <summary>
        /// Paints the read-only placeholder cells (the firecase row's AD2000 and ISO columns, and
        /// the API column of the inlet and outlet rows) in the window color, so no checkbox shows
        /// there.
        /// </summary>
        private void EmptyCell_Paint(object sender, Xceed.Grid.GridPaintEventArgs e) {
            e.Graphics.FillRectangle(new SolidBrush(Color.FromKnownColor(KnownColor.Window)), e.ClientRectangle);
        }

        /// <summary>
        /// Makes the two inlet cells exclusive: checking AD2000 unchecks ISO without running the
        /// ISO handler and puts a new AD2000 inlet line in place. Unchecking leaves the wizard data
        /// as it is; NextAction_BeforeAction sets the line to null later.
        /// </summary>
        private void cellInlet_ADA2_CheckedChanged(object sender, EventArgs e) {
            if (Utils.IsCellChecked(this.cellInlet_ADA2)) {
                Utils.SetupCheckBoxCell(this.cellInlet_ISO, false);
                _wizardData.SelectedInletLine = InletLine.Create(Standard.AD2000A2, _wizardData.SelectedUnitsByStandard);
            }


        }

        /// <summary>
        /// Mirror of the AD2000 handler: checking ISO unchecks AD2000 and creates an ENISO4126
        /// inlet line.
        /// </summary>
        private void cellInlet_ISO_CheckedChanged(object sender, EventArgs e) {
            if (Utils.IsCellChecked(this.cellInlet_ISO)) {
                Utils.SetupCheckBoxCell(this.cellInlet_ADA2, false);
                _wizardData.SelectedInletLine = InletLine.Create(Standard.ENISO4126, _wizardData.SelectedUnitsByStandard);
            }
        }

        /// <summary>
        /// The outlet pair follows the same exclusive rule as the inlet cells.
        /// </summary>
        private void cellOutlet_ADA2_CheckedChanged(object sender, EventArgs e) {
            if (Utils.IsCellChecked(this.cellOutlet_ADA2)) {
                Utils.SetupCheckBoxCell(this.cellOutlet_ISO, false);
                _wizardData.SelectedOutletLine = OutletLine.Create(Standard.AD2000A2, _wizardData.SelectedUnitsByStandard);
            }
        }

        private void cellOutlet_ISO_CheckedChanged(object sender, EventArgs e) {
            if (Utils.IsCellChecked(this.cellOutlet_ISO)) {
                Utils.SetupCheckBoxCell(this.cellOutlet_ADA2, false);
                _wizardData.SelectedOutletLine = OutletLine.Create(Standard.ENISO4126, _wizardData.SelectedUnitsByStandard);
            }
        }

        private void cellFirecase_API_CheckedChanged(object sender, EventArgs e) {
            // The single firecase cell maps to a two-state value: checked gives Present, unchecked
            // gives None.
            _wizardData.SelectedFirecaseCalculationPresence = Utils.IsCellChecked(this.cellFirecase_API) ? FireCaseCalculationPresence.Present : FireCaseCalculationPresence.None;
        }

        /// <summary>
        /// Sets or clears one bit and keeps the others; for example, AD2000A2 | API520 becomes
        /// API520 when this cell is unchecked.
        /// </summary>
        private void cellNoise_ADA2_CheckedChanged(object sender, EventArgs e) {
            if (Utils.IsCellChecked(this.cellNoise_ADA2)) {
                _wizardData.SelectedNoiseCalculations |= NoiseCalculation.AD2000A2;
            }
            else {
                _wizardData.SelectedNoiseCalculations = _wizardData.SelectedNoiseCalculations & ~NoiseCalculation.AD2000A2;
            }
        }

        private void cellNoise_API520_CheckedChanged(object sender, EventArgs e) {
            if (Utils.IsCellChecked(this.cellNoise_API)) {
                _wizardData.SelectedNoiseCalculations |= NoiseCalculation.API520;
            }
            else {
                _wizardData.SelectedNoiseCalculations = _wizardData.SelectedNoiseCalculations & ~NoiseCalculation.API520;
            }
        }

        private void cellNoise_ISO_CheckedChanged(object sender, EventArgs e) {
            if (Utils.IsCellChecked(this.cellNoise_ISO)) {
                _wizardData.SelectedNoiseCalculations |= NoiseCalculation.ISO4126;
            }
            else {
                _wizardData.SelectedNoiseCalculations = _wizardData.SelectedNoiseCalculations & ~NoiseCalculation.ISO4126;
            }
        }

        /// <summary>
        /// Reaction force follows the same bit rule as noise, with one bit for each standard
        /// column.
        /// </summary>
        private void cellRF_ADA2_CheckedChanged(object sender, EventArgs e) {
            if (Utils.IsCellChecked(this.cellRF_ADA2)) {
                _wizardData.SelectedRFCalculations |= ReactionForceCalculation.AD2000A2;
            }
            else {
                _wizardData.SelectedRFCalculations &= ~ReactionForceCalculation.AD2000A2;
            }
        }

        private void cellRF_API520_CheckedChanged(object sender, EventArgs e) {
            if (Utils.IsCellChecked(this.cellRF_API)) {
                _wizardData.SelectedRFCalculations |= ReactionForceCalculation.API520;
            }
            else {
                _wizardData.SelectedRFCalculations &= ~ReactionForceCalculation.API520;
            }
        }

        private void cellRF_ISO_CheckedChanged(object sender, EventArgs e) {
            if (Utils.IsCellChecked(this.cellRF_ISO)) {
                _wizardData.SelectedRFCalculations |= ReactionForceCalculation.ISO4126;
            }
            else {
                _wizardData.SelectedRFCalculations &= ~ReactionForceCalculation.ISO4126;
            }
        }
    }
}
