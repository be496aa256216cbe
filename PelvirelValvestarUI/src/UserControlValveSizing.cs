/*
 * Lays out the sizing results of one valve in an Xceed grid with 21 header rows. Each row holds a
 * comment cell, a designation, a letter, the value and its unit. A caller stores a valve through
 * Valve and then calls IBaseView.Update, which moves to the UI thread and, when a valve is set,
 * runs PopulateForm. PopulateForm reads the valve's CalculationResult and ParentSizing, hands
 * value and unit cell pairs to the unit controller, fills symbol and designation texts through
 * Utils.GetSymbolDesignationText and links comment cells to designation numbers in the comments
 * controller. It then switches the optional rows on or off and sizes the parent container from the
 * number of hidden rows. Both controllers are created once per control instance and receive a new
 * round of registrations on every populate.
 */
namespace Pelvirel.Valvestar.UI
{
    using Pelvirel.Valvestar.Core;
    using Pelvirel.Valvestar.Core.DAL.Designations;
    using Pelvirel.Valvestar.Core.Mediums;
    using Pelvirel.Valvestar.Core.Sizings;
    using Pelvirel.Valvestar.Core.Valves;
    using Pelvirel.Valvestar.Core.Views;
    using Pelvirel.Valvestar.Rules;
    using Pelvirel.Valvestar.UI.Components;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Xceed.Grid;
    using Xceed.Utils.Collections;

    /// <summary>
    /// Read-only grid of the calculation results of one valve. Nine rows always show. Twelve more
    /// are shown or hidden from the selected rules, medium and standard.
    /// </summary>
    public class UserControlValveSizing : UserControl, IValveView
    {
        #region Fields

        /// <summary>
        /// Keeps each registered value cell showing its quantity in the unit picked in the paired
        /// unit cell.
        /// </summary>
        private XceedGridUnitController unitController1 = new XceedGridUnitController();

        /// <summary>
        /// Links designation numbers to the grid cells that show their comments.
        /// </summary>
        private CommentsController commentsController1 = new CommentsController();

        /// <summary>
        /// The currentValve
        /// </summary>
        private Valve _currentValve;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the UserControlValveSizing class.
        /// </summary>
        public UserControlValveSizing()
        {
            // Builds every column, row and cell that PopulateForm later fills; until the first
            // populate the grid shows only the texts set in the designer.
            InitializeComponent();
        }

        #endregion

        /// <summary>
        /// Setting the valve does not redraw the grid. The grid is filled only when
        /// IBaseView.Update is called.
        /// </summary>
        public Valve Valve
        {
            // Returns the last valve stored, which may be null; Update reads null as nothing to
            // show.
            get { return _currentValve; }
            set
            {
                // Only the reference is kept. CalculationResult and ParentSizing are read when the
                // grid is populated, so the grid shows the valve as it stands at the next Update.
                _currentValve = value;
            }
        }

        #region IBaseView Members

        /// <summary>
        /// Empty body: the target is ignored and this call changes nothing in the grid.
        /// </summary>
        void IBaseView.Show(Target target)
        {
        }

        /// <summary>
        /// The target is only carried along on the marshalled call; PopulateForm does not use it.
        /// </summary>
        void IBaseView.Update(Target target)
        {
            // On the UI thread the grid is refreshed directly. From any other thread the same call
            // is passed back through Invoke, with the same target.
            if (!InvokeRequired)
            {
                // With no valve set there is nothing to show, and the grid keeps whatever it
                // showed before.
                if (_currentValve != null)
                {
                    // Runs synchronously, so when Update returns on the UI thread, the rows, texts
                    // and parent height are already current.
                    this.PopulateForm();
                }
            }
            else
            {
                // Control.Invoke blocks the calling thread until the UI thread has run Update
                // again; that nested call finds InvokeRequired false and takes the first branch.
                // The cast to IBaseView is needed because Update is an explicit interface member
                // and cannot be named through the class.
                this.Invoke(new TargetMethodInvoker(((IBaseView)this).Update), new object[] { target });
            }
        }

        #endregion

        #region Private Members

        /// <summary>
        /// Expects _currentValve, its CalculationResult and ParentSizing, and Parent to be
        /// non-null, since each is read without a test. The order is fixed: optional rows first,
        /// then the nine fixed rows, then UpdateSizing once every comment cell is registered, and
        /// last the height, which needs the final count.
        /// </summary>
        private void PopulateForm()
        {
            // The header text is taken from the resources on each populate, replacing the "Sizing"
            // default set in the designer.
            groupByRow1.NoGroupText = Pelvirel.Valvestar.Core.Utils.GetResourceString("UserControlValveSizing.groupByRow1");

            //Making a local copy of _currentValve.CalculationResult
            CalculationResult calculationResult = _currentValve.CalculationResult;

            // Each call pairs a value cell with its unit cell and a calculation result, so the
            // value is shown in the unit picked in the unit cell. The unit cells are left editable
            // for this reason.
            unitController1.Register(cellValueCertMassflow, cellUnitCertMassflow,
                calculationResult.CertifiedMassFlow, null);
            // The cell names, not the order of these calls, decide which row shows which value:
            // the standard volume flow goes to valueRow15 and the working one to valueRow11.
            unitController1.Register(cellValueCertVolumeflowStd, cellUnitCertVolumeflowStd,
                calculationResult.CertifiedStandardVolumeFlow, null);
            unitController1.Register(cellValueCertVolumeflowWork, cellUnitCertVolumeflowWork,
                calculationResult.CertifiedVolumeFlow, null);
            unitController1.Register(cellValueDischargeAreaEffective, cellUnitDischargeAreaEffective,
                calculationResult.RequiredDischargeArea, null);
            unitController1.Register(cellValueDischargeDiameter, cellUnitDischargeDiameter,
                calculationResult.RequiredDischargeDiameter, null);
            // The capacity unit cell has CanBeCurrent set to false in the designer, so unlike most
            // unit cells it cannot become the current cell, although it is not read-only.
            unitController1.Register(cellValueCapacity, cellUnitCapacity,
                calculationResult.CapacityExceed, null);
            unitController1.Register(cellValueMassFlowMax, cellUnitMassFlowMax,
                calculationResult.MaximumMassFlow, null);
            unitController1.Register(cellValueVolumeflowMaxStd, cellUnitVolumeflowMaxStd,
                calculationResult.MaximumStandardVolumeFlow, null);
            unitController1.Register(cellValueVolumeflowMaxWork, cellUnitVolumeflowMaxWork,
                calculationResult.MaximumVolumeFlow, null);

            // Number of optional rows, all starting hidden: CDTP calculated and manual (2), noise
            // and reaction force for each of the three rules (6), Re, Kv, Kb and Ktpf (4). Each
            // optional row made visible takes one off this count, so at the end it holds the
            // number of hidden rows.
            int count = 12;

            // Both CDTP rows depend on the same flag, so count drops by two at once.
            if (_currentValve.ParentSizing.IsCDTPCalculationSelected)
            {
                // The two CDTP rows are tested first here but sit at the bottom of the grid,
                // because they were the last rows added to HeaderRows.
                unitController1.Register(cellValueCDTP, cellUnitCDTP,
                    calculationResult.Cdtp, null);
                unitController1.Register(this.cellValueCDTPManual, this.cellUnitCDTPManual,
                    calculationResult.CdtpManual, null);

                // Fills the symbol, designation and letter cells of the row from the designation
                // table, replacing the designer default texts.
                Utils.GetSymbolDesignationText(DesignationNumbers.CDTPCalculatedSymbol, cellvalueRow5column23, cellvalueRow5Fieldname3, cellvalueRow5column13);
                // Every call uses the same argument order: designation number, then the column2
                // cell, the Designation-column cell and the Letter-column cell of one row.
                Utils.GetSymbolDesignationText(DesignationNumbers.CDTPManualSymbol, cellvalueRow6column23, cellvalueRow6Fieldname3, cellvalueRow6column13);

                // The comment is attached to the leftmost cell (column2) of the row, which shows
                // first because of its VisibleIndex of 0.
                commentsController1.Register(DesignationNumbers.CDTPCalculatedSymbol, this.cellvalueRow5column23);
                commentsController1.Register(DesignationNumbers.CDTPManualSymbol, this.cellvalueRow6column23);

                // Both branches set Visible explicitly, so a row shown for an earlier valve is
                // hidden again when the current sizing no longer selects it.
                this.rowCDTPCalculated.Visible = true;
                this.rowCDTPManual.Visible = true;

                // With CDTP selected and nothing else, count goes from 12 to 10.
                count -= 2;
            }
            else
            {
                this.rowCDTPCalculated.Visible = false;
                this.rowCDTPManual.Visible = false;
            }

            // SelectedNoiseCalculations is tested bit by bit, so any mix of the three noise rows
            // can show at the same time.
            if ((_currentValve.ParentSizing.SelectedNoiseCalculations & Pelvirel.Valvestar.Calculations.NoiseCalculation.AD2000A2) != 0)
            {
                unitController1.Register(cellValueNoiseADA2, cellUnitNoiseADA2,
                    calculationResult.NoiseAD2000A2, null);

                // The cells named Row16 belong to rowNoiseADA2; the number in a cell name does not
                // give the row's position in the grid.
                Utils.GetSymbolDesignationText(DesignationNumbers.PSPLAccToAD2000A2, cellvalueRow16column2, cellvalueRow16Fieldname, cellvalueRow16column1);

                commentsController1.Register(DesignationNumbers.PSPLAccToAD2000A2, cellvalueRow16column2);

                this.rowNoiseADA2.Visible = true;
                // Each selected noise rule removes one from count, so all three selected lower it
                // by three.
                count--;
            }
            else
            {
                this.rowNoiseADA2.Visible = false;
            }

            if ((_currentValve.ParentSizing.SelectedNoiseCalculations & Pelvirel.Valvestar.Calculations.NoiseCalculation.API520) != 0)
            {
                unitController1.Register(cellValueNoiseAPI, cellUnitNoiseAPI,
                    calculationResult.NoiseAPI520, null);

                // Cells named Row5 with no suffix belong to rowNoiseAPI, while the suffixes 1, 2
                // and 3 on Row5 cells mark the Kv, Kb and calculated CDTP rows.
                Utils.GetSymbolDesignationText(DesignationNumbers.PSPLAccToAPI520, cellvalueRow5column2, cellvalueRow5Fieldname, cellvalueRow5column1);

                commentsController1.Register(DesignationNumbers.PSPLAccToAPI520, cellvalueRow5column2);

                this.rowNoiseAPI.Visible = true;
                count--;
            }
            else
            {
                this.rowNoiseAPI.Visible = false;
            }

            if ((_currentValve.ParentSizing.SelectedNoiseCalculations & Pelvirel.Valvestar.Calculations.NoiseCalculation.ISO4126) != 0)
            {
                unitController1.Register(cellValueNoiseISO, cellUnitNoiseISO,
                    calculationResult.NoiseISO4126, null);

                // In the same way, Row6 with no suffix is rowNoiseISO, and the suffixes 1, 2 and 3
                // mark the Re, Ktpf and manual CDTP rows.
                Utils.GetSymbolDesignationText(DesignationNumbers.PSPLAccToISO4126, cellvalueRow6column2, cellvalueRow6Fieldname, cellvalueRow6column1);

                commentsController1.Register(DesignationNumbers.PSPLAccToISO4126, cellvalueRow6column2);

                this.rowNoiseISO.Visible = true;
                count--;
            }
            else
            {
                this.rowNoiseISO.Visible = false;
            }

            // The reaction force flags are tested the same way as the noise flags, one row per set
            // bit.
            if ((_currentValve.ParentSizing.SelectedReactionForceCalculations & Pelvirel.Valvestar.Calculations.ReactionForceCalculation.AD2000A2) != 0)
            {
                unitController1.Register(cellValueReactionForceADA2, cellUnitReactionForceADA2,
                    calculationResult.ReactionForceAD2000A2, null);

                // The Row17 cells belong to rowReactionForceADA2.
                Utils.GetSymbolDesignationText(DesignationNumbers.CalculatedReactionForceAD2000A2, cellvalueRow17column2, cellvalueRow17Fieldname, cellvalueRow17column1);

                commentsController1.Register(DesignationNumbers.CalculatedReactionForceAD2000A2, cellvalueRow17column2);

                this.rowReactionForceADA2.Visible = true;
                count--;
            }
            else
            {
                this.rowReactionForceADA2.Visible = false;
            }

            if ((_currentValve.ParentSizing.SelectedReactionForceCalculations & Pelvirel.Valvestar.Calculations.ReactionForceCalculation.API520) != 0)
            {
                unitController1.Register(cellValueReactionForceAPI, cellUnitReactionForceAPI,
                    calculationResult.ReactionForceAPI520, null);

                // The Row7 cells belong to rowReactionForceAPI.
                Utils.GetSymbolDesignationText(DesignationNumbers.CalculatedReactionForceAPI520, cellvalueRow7column2, cellvalueRow7Fieldname, cellvalueRow7column1);

                commentsController1.Register(DesignationNumbers.CalculatedReactionForceAPI520, cellvalueRow7column2);

                this.rowReactionForceAPI.Visible = true;
                count--;
            }
            else
            {
                this.rowReactionForceAPI.Visible = false;
            }

            if ((_currentValve.ParentSizing.SelectedReactionForceCalculations & Pelvirel.Valvestar.Calculations.ReactionForceCalculation.ISO4126) != 0)
            {
                unitController1.Register(cellValueReactionForceISO, cellUnitReactionForceISO,
                    calculationResult.ReactionForceISO4126, null);

                // The Row8 cells belong to rowReactionForceISO.
                Utils.GetSymbolDesignationText(DesignationNumbers.CalculatedReactionForceISO4126, cellvalueRow8column2, cellvalueRow8Fieldname, cellvalueRow8column1);

                commentsController1.Register(DesignationNumbers.CalculatedReactionForceISO4126, cellvalueRow8column2);

                this.rowReactionForceISO.Visible = true;
                count--;
            }
            else
            {
                this.rowReactionForceISO.Visible = false;
            }

            // The null test must stay ahead of IsNaN. The && stops before IsNaN is read on a
            // missing viscosity. Re and Kv appear or hide together.
            if (_currentValve.ParentSizing.MediumType == MediumType.Liquid &&
                (_currentValve.ParentSizing.Medium as Liquid).Viscosity != null &&
                !(_currentValve.ParentSizing.Medium as Liquid).Viscosity.IsNaN)
            {
                // Re and Kv are registered only inside this branch, so for any other medium
                // calculationResult.Re and calculationResult.Kv are not read here.
                unitController1.Register(cellValueRe, cellUnitRe, calculationResult.Re, null);

                Utils.GetSymbolDesignationText(DesignationNumbers.ReynoldsNumber, cellvalueRow6column21,
                    cellvalueRow6Fieldname1, cellvalueRow6column11);

                commentsController1.Register(DesignationNumbers.ReynoldsNumber, cellvalueRow6column21);

                this.rowRe.Visible = true;
                count--;

                unitController1.Register(cellValueKv, cellUnitKv, calculationResult.Kv, null);

                Utils.GetSymbolDesignationText(DesignationNumbers.ViscosityCorrectionFactor,
                    cellvalueRow5column21, cellvalueRow5Fieldname1, cellvalueRow5column11);

                commentsController1.Register(DesignationNumbers.ViscosityCorrectionFactor, cellvalueRow5column21);

                this.rowKv.Visible = true; 
                // The second decrement of this branch: a liquid with a usable viscosity takes
                // count down by two.
                count--;
            }
            else
            {
                // Reached by a liquid whose viscosity is null or NaN as well as by every other
                // medium type.
                this.rowRe.Visible = false;
                this.rowKv.Visible = false;
            }

            // Kb shows for any medium other than liquid, but only when the sizing is API.
            if ((_currentValve.ParentSizing.MediumType != MediumType.Liquid &&
                _currentValve.ParentSizing.IsAPI))
            {
                // The Kb unit cell is set read-only in the designer.
                unitController1.Register(cellValueKb, cellUnitKb, calculationResult.Kb, null);

                Utils.GetSymbolDesignationText(DesignationNumbers.BackPressureCorrectionFactor, cellvalueRow5column22,
                    cellvalueRow5Fieldname2, cellvalueRow5column12);

                commentsController1.Register(DesignationNumbers.BackPressureCorrectionFactor, cellvalueRow5column22);

                // Kb needs a medium other than liquid, while Re and Kv need a liquid, so Kb never
                // shows together with Re or Kv.
                this.rowKb.Visible = true; count--;
            }
            else
            {
                this.rowKb.Visible = false;
            }

            // Ktpf needs both two-phase flow and API520 as the standard. Other standards with
            // two-phase flow keep the row hidden.
            if (_currentValve.ParentSizing.MediumType == MediumType.TwoPhaseFlow &&
                _currentValve.ParentSizing.Standard == Standard.API520)
            {
                // A two-phase sizing can show both this row and Kb when IsAPI is also true, which
                // lowers count by two.
                unitController1.Register(cellValueKtpf, cellUnitKtpf, calculationResult.Ktpf, null);

                Utils.GetSymbolDesignationText(DesignationNumbers.TPFCoefficientOfDischarge,
                    cellvalueRow6column22, cellvalueRow6Fieldname2, cellvalueRow6column12);

                commentsController1.Register(DesignationNumbers.TPFCoefficientOfDischarge, cellvalueRow6column22);

                this.rowKtpf.Visible = true; count--;
            }
            else
            {
                this.rowKtpf.Visible = false;
            }

            // These nine rows are always shown. Their symbol and designation cells are filled on
            // every populate, whatever the rules and medium are.
            Utils.GetSymbolDesignationText(DesignationNumbers.CertifiedMassFlowSymbol, cellvalueRow10column2,
                this.valueCell4, cellvalueRow10column1);
            // Here the designation cell is valueCell7, just as the call before uses valueCell4;
            // valueCell1 plays the same role for the required area row.
            Utils.GetSymbolDesignationText(DesignationNumbers.CertifiedVolumeFlowWorkingConditionSymbol,
                cellvalueRow11column2, this.valueCell7, cellvalueRow11column1);
            Utils.GetSymbolDesignationText(DesignationNumbers.CertifiedVolumeFlowStandardConditionSymbol,
                cellvalueRow15column2, cellvalueRow15Fieldname, cellvalueRow15column1);
            Utils.GetSymbolDesignationText(DesignationNumbers.MaximumMassFlowSymbol, cellvalueRow1column2,
                cellvalueRow1Fieldname, cellvalueRow1column1);
            Utils.GetSymbolDesignationText(DesignationNumbers.MaximumVolumeFlowWorkingConditionSymbol, cellvalueRow2column2,
                cellvalueRow2Fieldname, cellvalueRow2column1);
            Utils.GetSymbolDesignationText(DesignationNumbers.MaximumVolumeFlowStandardConditionSymbol, cellvalueRow3column2,
                cellvalueRow3Fieldname, cellvalueRow3column1);
            Utils.GetSymbolDesignationText(DesignationNumbers.CapacityExceed, cellvalueRow12column2,
                cellvalueRow12Fieldname, cellvalueRow12column1);
            Utils.GetSymbolDesignationText(DesignationNumbers.RequiredEffectiveDischargeAreaSymbol,
                cellvalueRow9column2, this.valueCell1, cellvalueRow9column1);
            Utils.GetSymbolDesignationText(DesignationNumbers.RequiredDischargeDiameterSymbol,
                cellvalueRow4column2, cellvalueRow4Fieldname, cellvalueRow4column1);

            // These registrations are not conditional, so the fixed rows' comment cells are linked
            // on every populate, even when no optional row shows.
            commentsController1.Register(DesignationNumbers.CertifiedMassFlowSymbol, cellvalueRow10column2);
            commentsController1.Register(DesignationNumbers.CertifiedVolumeFlowWorkingConditionSymbol,
                cellvalueRow11column2);
            commentsController1.Register(DesignationNumbers.CertifiedVolumeFlowStandardConditionSymbol,
                cellvalueRow15column2);
            commentsController1.Register(DesignationNumbers.MaximumMassFlowSymbol, cellvalueRow1column2);
            commentsController1.Register(DesignationNumbers.MaximumVolumeFlowWorkingConditionSymbol, cellvalueRow2column2);
            commentsController1.Register(DesignationNumbers.MaximumVolumeFlowStandardConditionSymbol, cellvalueRow3column2);
            commentsController1.Register(DesignationNumbers.CapacityExceed, cellvalueRow12column2);
            commentsController1.Register(DesignationNumbers.RequiredEffectiveDischargeAreaSymbol,
                cellvalueRow9column2);
            commentsController1.Register(DesignationNumbers.RequiredDischargeDiameterSymbol,
                cellvalueRow4column2);

            // This runs after every comment cell of this pass is registered, so the comments for
            // the Sizing report section cover the optional rows too.
            commentsController1.UpdateSizing(_currentValve.ParentSizing, ReportSectionsEnumeration.ValveCalculation);

            // The height covers the group-by row plus every visible header row, all 22 pixels
            // high. There are 21 header rows. For example, with only API noise selected and a
            // liquid with a viscosity, count ends at 12 - 1 - 2 = 9, so 12 rows show and the
            // height is 22 + 12 * 22 = 286. The height is set on Parent, so the control must
            // already be placed in a container.
            this.Parent.Height = (groupByRow1.Height +
                ((gridControlCalculation.HeaderRows.Count - count) * rowNoiseISO.Height));
        }

        #endregion

        /// <summary>
        /// Column widths are worked out again every time the grid changes size.
        /// </summary>
        private void gridControlCalculation_Resize(object sender, System.EventArgs e)
        {
            //Total hack !! Xceed grid incorrectly resizes when HScrollBar is visible !
            if (sender is GridControl)
                Utils.ResizeGridColumns(sender as GridControl, 0, false);
        }

        #region Components initialization

        /// <summary>
        /// Holds the "Field name" cells under the title Designation; VisibleIndex 1 puts it second,
        /// after column2, and at 252 pixels it is the widest column.
        /// </summary>
        private Column column6;
        /// <summary>
        /// The value column, bound by the field name "Field value"; its value cells are
        /// right-aligned.
        /// </summary>
        private Column column7;
        /// <summary>
        /// Initialized with the field name "column5", so every unit cell is initialized with
        /// "column5" to land in this Units column.
        /// </summary>
        private Column column8;
        /// <summary>
        /// Serves as the grid's DataRowTemplate, with one cell per column; the results themselves
        /// are held in header ValueRows.
        /// </summary>
        private DataRow dataRow2;
        private DataCell dataCell1;
        private DataCell dataCell2;
        private DataCell dataCell3;
        /// <summary>
        /// Fields named valueRowN are the nine fixed rows; the optional rows are the fields whose
        /// names start with row.
        /// </summary>
        private ValueRow valueRow9;
        /// <summary>
        /// Designation cell of valueRow9, the required effective discharge area row.
        /// </summary>
        private ValueCell valueCell1;
        private ValueRow valueRow10;
        /// <summary>
        /// Designation cell of valueRow10, the certified mass flow row.
        /// </summary>
        private ValueCell valueCell4;
        private ValueRow valueRow11;
        /// <summary>
        /// Designation cell of valueRow11, the certified working volume flow row.
        /// </summary>
        private ValueCell valueCell7;
        private ValueRow valueRow15;
        private ValueCell cellvalueRow15Fieldname;
        private ValueRow valueRow12;
        private ValueCell cellvalueRow12Fieldname;
        private ValueCell cellValueCapacity;
        private ValueCell cellUnitCapacity;
        private ValueRow rowNoiseADA2;
        private ValueCell cellvalueRow16Fieldname;
        private ValueCell cellValueNoiseADA2;
        private ValueCell cellUnitNoiseADA2;
        private ValueRow rowReactionForceADA2;
        private ValueCell cellvalueRow17Fieldname;
        /// <summary>
        /// The Letter column, at VisibleIndex 2 and 50 pixels wide.
        /// </summary>
        private Column column1;
        private ValueCell cellvalueRow17column1;
        private ValueCell cellvalueRow16column1;
        private ValueCell cellvalueRow12column1;
        private ValueCell cellvalueRow15column1;
        private ValueCell cellvalueRow11column1;
        private ValueCell cellvalueRow10column1;
        private ValueCell cellvalueRow9column1;
        private DataCell celldataRow2column1;
        private ValueRow valueRow1;
        private ValueCell cellvalueRow1Fieldname;
        private ValueCell cellvalueRow1column1;
        private ValueRow valueRow2;
        private ValueCell cellvalueRow2Fieldname;
        private ValueCell cellvalueRow2column1;
        private ValueRow valueRow3;
        private ValueCell cellvalueRow3Fieldname;
        private ValueCell cellvalueRow3column1;
        private ValueRow valueRow4;
        private ValueCell cellvalueRow4Fieldname;
        private ValueCell cellvalueRow4column1;
        private ValueCell cellValueCertMassflow;
        private ValueCell cellUnitCertMassflow;
        private ValueCell cellValueCertVolumeflowWork;
        private ValueCell cellUnitCertVolumeflowWork;
        private ValueCell cellValueCertVolumeflowStd;
        private ValueCell cellUnitCertVolumeflowStd;
        private ValueCell cellValueMassFlowMax;
        private ValueCell cellUnitMassFlowMax;
        private ValueCell cellValueVolumeflowMaxWork;
        private ValueCell cellUnitVolumeflowMaxWork;
        private ValueCell cellValueVolumeflowMaxStd;
        private ValueCell cellUnitVolumeflowMaxStd;
        private ValueCell cellValueDischargeAreaEffective;
        private ValueCell cellUnitDischargeAreaEffective;
        private ValueCell cellValueDischargeDiameter;
        private ValueCell cellUnitDischargeDiameter;
        private ValueCell cellValueReactionForceADA2;
        private ValueCell cellUnitReactionForceADA2;
        /// <summary>
        /// Leftmost column with no title, 40 pixels wide; its cells are the ones registered with
        /// the comments controller.
        /// </summary>
        private Column column2;
        private DataCell celldataRow2column2;
        private ValueCell cellvalueRow10column2;
        private ValueCell cellvalueRow11column2;
        private ValueCell cellvalueRow15column2;
        private ValueCell cellvalueRow1column2;
        private ValueCell cellvalueRow2column2;
        private ValueCell cellvalueRow3column2;
        private ValueCell cellvalueRow12column2;
        private ValueCell cellvalueRow9column2;
        private ValueCell cellvalueRow4column2;
        private ValueCell cellvalueRow16column2;
        private ValueCell cellvalueRow17column2;
        /// <summary>
        /// The fixed header row above all others; its height of 22 is the first term of the parent
        /// height.
        /// </summary>
        private GroupByRow groupByRow1;
        private ValueRow rowNoiseAPI;
        private ValueCell cellvalueRow5Fieldname;
        private ValueCell cellValueNoiseAPI;
        private ValueCell cellUnitNoiseAPI;
        private ValueCell cellvalueRow5column1;
        private ValueCell cellvalueRow5column2;
        /// <summary>
        /// Apart from holding the ISO noise result, its Height is used for every header row when
        /// the parent height is worked out. That only comes out right while all header rows keep
        /// this height. With every optional row hidden the parent gets 22 + 9 * 22 = 220.
        /// </summary>
        private ValueRow rowNoiseISO;
        private ValueCell cellvalueRow6Fieldname;
        private ValueCell cellValueNoiseISO;
        private ValueCell cellUnitNoiseISO;
        private ValueCell cellvalueRow6column1;
        private ValueCell cellvalueRow6column2;
        private ValueRow rowReactionForceAPI;
        private ValueCell cellvalueRow7Fieldname;
        private ValueCell cellValueReactionForceAPI;
        private ValueCell cellUnitReactionForceAPI;
        private ValueCell cellvalueRow7column1;
        private ValueCell cellvalueRow7column2;
        private ValueRow rowReactionForceISO;
        private ValueCell cellvalueRow8Fieldname;
        private ValueCell cellValueReactionForceISO;
        private ValueCell cellUnitReactionForceISO;
        private ValueCell cellvalueRow8column1;
        private ValueCell cellvalueRow8column2;
        private ValueRow rowRe;
        private ValueCell cellvalueRow6Fieldname1;
        private ValueCell cellValueRe;
        private ValueCell cellUnitRe;
        private ValueCell cellvalueRow6column11;
        private ValueCell cellvalueRow6column21;
        private ValueRow rowKv;
        private ValueCell cellvalueRow5Fieldname1;
        private ValueCell cellValueKv;
        private ValueCell cellUnitKv;
        private ValueCell cellvalueRow5column11;
        private ValueCell cellvalueRow5column21;
        private ValueRow rowKb;
        private ValueCell cellvalueRow5Fieldname2;
        private ValueCell cellValueKb;
        private ValueCell cellUnitKb;
        private ValueCell cellvalueRow5column12;
        private ValueCell cellvalueRow5column22;
        private ValueRow rowKtpf;
        private ValueCell cellvalueRow6Fieldname2;
        private ValueCell cellValueKtpf;
        private ValueCell cellUnitKtpf;
        private ValueCell cellvalueRow6column12;
        private ValueCell cellvalueRow6column22;
        private ValueRow rowCDTPCalculated;
        private ValueCell cellvalueRow5Fieldname3;
        private ValueCell cellValueCDTP;
        private ValueCell cellUnitCDTP;
        private ValueCell cellvalueRow5column13;
        private ValueCell cellvalueRow5column23;
        private ValueRow rowCDTPManual;
        private ValueCell cellvalueRow6Fieldname3;
        private ValueCell cellValueCDTPManual;
        private ValueCell cellUnitCDTPManual;
        private ValueCell cellvalueRow6column13;
        private ValueCell cellvalueRow6column23;
        /// <summary>
        /// Docked to fill the control, so its size follows the control. Each size change raises the
        /// Resize handler that spreads the column widths again. Its designer height of 484 equals
        /// 22 + 21 * 22, the parent height set when no row is hidden.
        /// </summary>
        private GridControl gridControlCalculation;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // disposing is true when called through Dispose(), the only path on which managed
            // members are released here.
            if (disposing)
            {
                // InitializeComponent never assigns components, so it stays null and this test
                // skips the call.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // Runs on both paths; Control.Dispose also disposes child controls, which takes in the
            // grid added to Controls.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every object first, then calls BeginInit on the grid and its 22 rows so property
        /// changes are batched until the EndInit calls at the end, made in the same order. The
        /// order of HeaderRows.Add sets the order of the rows from top to bottom: the nine fixed
        /// rows, then noise, reaction force, Re, Kv, Kb, Ktpf and the two CDTP rows. The column
        /// widths add up to 40 + 252 + 50 + 90 + 90 = 522 pixels inside the 576-pixel-wide control.
        /// ResumeLayout(false) ends the suspended layout without forcing an immediate layout pass.
        /// </summary>
        private void InitializeComponent()
        {
            this.gridControlCalculation = new GridControl();
            this.column6 = new Column();
            this.column7 = new Column();
            this.column8 = new Column();
            this.column1 = new Column();
            this.column2 = new Column();
            this.dataRow2 = new DataRow();
            this.dataCell1 = new DataCell();
            this.dataCell2 = new DataCell();
            this.dataCell3 = new DataCell();
            this.celldataRow2column1 = new DataCell();
            this.celldataRow2column2 = new DataCell();
            this.groupByRow1 = new GroupByRow();
            this.valueRow10 = new ValueRow();
            this.valueCell4 = new ValueCell();
            this.cellValueCertMassflow = new ValueCell();
            this.cellUnitCertMassflow = new ValueCell();
            this.cellvalueRow10column1 = new ValueCell();
            this.cellvalueRow10column2 = new ValueCell();
            this.valueRow11 = new ValueRow();
            this.valueCell7 = new ValueCell();
            this.cellValueCertVolumeflowWork = new ValueCell();
            this.cellUnitCertVolumeflowWork = new ValueCell();
            this.cellvalueRow11column1 = new ValueCell();
            this.cellvalueRow11column2 = new ValueCell();
            this.valueRow15 = new ValueRow();
            this.cellvalueRow15Fieldname = new ValueCell();
            this.cellValueCertVolumeflowStd = new ValueCell();
            this.cellUnitCertVolumeflowStd = new ValueCell();
            this.cellvalueRow15column1 = new ValueCell();
            this.cellvalueRow15column2 = new ValueCell();
            this.valueRow1 = new ValueRow();
            this.cellvalueRow1Fieldname = new ValueCell();
            this.cellValueMassFlowMax = new ValueCell();
            this.cellUnitMassFlowMax = new ValueCell();
            this.cellvalueRow1column1 = new ValueCell();
            this.cellvalueRow1column2 = new ValueCell();
            this.valueRow2 = new ValueRow();
            this.cellvalueRow2Fieldname = new ValueCell();
            this.cellValueVolumeflowMaxWork = new ValueCell();
            this.cellUnitVolumeflowMaxWork = new ValueCell();
            this.cellvalueRow2column1 = new ValueCell();
            this.cellvalueRow2column2 = new ValueCell();
            this.valueRow3 = new ValueRow();
            this.cellvalueRow3Fieldname = new ValueCell();
            this.cellValueVolumeflowMaxStd = new ValueCell();
            this.cellUnitVolumeflowMaxStd = new ValueCell();
            this.cellvalueRow3column1 = new ValueCell();
            this.cellvalueRow3column2 = new ValueCell();
            this.valueRow12 = new ValueRow();
            this.cellvalueRow12Fieldname = new ValueCell();
            this.cellValueCapacity = new ValueCell();
            this.cellUnitCapacity = new ValueCell();
            this.cellvalueRow12column1 = new ValueCell();
            this.cellvalueRow12column2 = new ValueCell();
            this.valueRow9 = new ValueRow();
            this.valueCell1 = new ValueCell();
            this.cellValueDischargeAreaEffective = new ValueCell();
            this.cellUnitDischargeAreaEffective = new ValueCell();
            this.cellvalueRow9column1 = new ValueCell();
            this.cellvalueRow9column2 = new ValueCell();
            this.valueRow4 = new ValueRow();
            this.cellvalueRow4Fieldname = new ValueCell();
            this.cellValueDischargeDiameter = new ValueCell();
            this.cellUnitDischargeDiameter = new ValueCell();
            this.cellvalueRow4column1 = new ValueCell();
            this.cellvalueRow4column2 = new ValueCell();
            this.rowNoiseADA2 = new ValueRow();
            this.cellvalueRow16Fieldname = new ValueCell();
            this.cellValueNoiseADA2 = new ValueCell();
            this.cellUnitNoiseADA2 = new ValueCell();
            this.cellvalueRow16column1 = new ValueCell();
            this.cellvalueRow16column2 = new ValueCell();
            this.rowNoiseAPI = new ValueRow();
            this.cellvalueRow5Fieldname = new ValueCell();
            this.cellValueNoiseAPI = new ValueCell();
            this.cellUnitNoiseAPI = new ValueCell();
            this.cellvalueRow5column1 = new ValueCell();
            this.cellvalueRow5column2 = new ValueCell();
            this.rowNoiseISO = new ValueRow();
            this.cellvalueRow6Fieldname = new ValueCell();
            this.cellValueNoiseISO = new ValueCell();
            this.cellUnitNoiseISO = new ValueCell();
            this.cellvalueRow6column1 = new ValueCell();
            this.cellvalueRow6column2 = new ValueCell();
            this.rowReactionForceADA2 = new ValueRow();
            this.cellvalueRow17Fieldname = new ValueCell();
            this.cellValueReactionForceADA2 = new ValueCell();
            this.cellUnitReactionForceADA2 = new ValueCell();
            this.cellvalueRow17column1 = new ValueCell();
            this.cellvalueRow17column2 = new ValueCell();
            this.rowReactionForceAPI = new ValueRow();
            this.cellvalueRow7Fieldname = new ValueCell();
            this.cellValueReactionForceAPI = new ValueCell();
            this.cellUnitReactionForceAPI = new ValueCell();
            this.cellvalueRow7column1 = new ValueCell();
            this.cellvalueRow7column2 = new ValueCell();
            this.rowReactionForceISO = new ValueRow();
            this.cellvalueRow8Fieldname = new ValueCell();
            this.cellValueReactionForceISO = new ValueCell();
            this.cellUnitReactionForceISO = new ValueCell();
            this.cellvalueRow8column1 = new ValueCell();
            this.cellvalueRow8column2 = new ValueCell();
            this.rowRe = new ValueRow();
            this.cellvalueRow6Fieldname1 = new ValueCell();
            this.cellValueRe = new ValueCell();
            this.cellUnitRe = new ValueCell();
            this.cellvalueRow6column11 = new ValueCell();
            this.cellvalueRow6column21 = new ValueCell();
            this.rowKv = new ValueRow();
            this.cellvalueRow5Fieldname1 = new ValueCell();
            this.cellValueKv = new ValueCell();
            this.cellUnitKv = new ValueCell();
            this.cellvalueRow5column11 = new ValueCell();
            this.cellvalueRow5column21 = new ValueCell();
            this.rowKb = new ValueRow();
            this.cellvalueRow5Fieldname2 = new ValueCell();
            this.cellValueKb = new ValueCell();
            this.cellUnitKb = new ValueCell();
            this.cellvalueRow5column12 = new ValueCell();
            this.cellvalueRow5column22 = new ValueCell();
            this.rowKtpf = new ValueRow();
            this.cellvalueRow6Fieldname2 = new ValueCell();
            this.cellValueKtpf = new ValueCell();
            this.cellUnitKtpf = new ValueCell();
            this.cellvalueRow6column12 = new ValueCell();
            this.cellvalueRow6column22 = new ValueCell();
            this.rowCDTPCalculated = new ValueRow();
            this.cellvalueRow5Fieldname3 = new ValueCell();
            this.cellValueCDTP = new ValueCell();
            this.cellUnitCDTP = new ValueCell();
            this.cellvalueRow5column13 = new ValueCell();
            this.cellvalueRow5column23 = new ValueCell();
            this.rowCDTPManual = new ValueRow();
            this.cellvalueRow6Fieldname3 = new ValueCell();
            this.cellValueCDTPManual = new ValueCell();
            this.cellUnitCDTPManual = new ValueCell();
            this.cellvalueRow6column13 = new ValueCell();
            this.cellvalueRow6column23 = new ValueCell();
            ((ISupportInitialize)(this.gridControlCalculation)).BeginInit();
            ((ISupportInitialize)(this.dataRow2)).BeginInit();
            ((ISupportInitialize)(this.valueRow10)).BeginInit();
            ((ISupportInitialize)(this.valueRow11)).BeginInit();
            ((ISupportInitialize)(this.valueRow15)).BeginInit();
            ((ISupportInitialize)(this.valueRow1)).BeginInit();
            ((ISupportInitialize)(this.valueRow2)).BeginInit();
            ((ISupportInitialize)(this.valueRow3)).BeginInit();
            ((ISupportInitialize)(this.valueRow12)).BeginInit();
            ((ISupportInitialize)(this.valueRow9)).BeginInit();
            ((ISupportInitialize)(this.valueRow4)).BeginInit();
            ((ISupportInitialize)(this.rowNoiseADA2)).BeginInit();
            ((ISupportInitialize)(this.rowNoiseAPI)).BeginInit();
            ((ISupportInitialize)(this.rowNoiseISO)).BeginInit();
            ((ISupportInitialize)(this.rowReactionForceADA2)).BeginInit();
            ((ISupportInitialize)(this.rowReactionForceAPI)).BeginInit();
            ((ISupportInitialize)(this.rowReactionForceISO)).BeginInit();
            ((ISupportInitialize)(this.rowRe)).BeginInit();
            ((ISupportInitialize)(this.rowKv)).BeginInit();
            ((ISupportInitialize)(this.rowKb)).BeginInit();
            ((ISupportInitialize)(this.rowKtpf)).BeginInit();
            ((ISupportInitialize)(this.rowCDTPCalculated)).BeginInit();
            ((ISupportInitialize)(this.rowCDTPManual)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControlCalculation
            // 
            this.gridControlCalculation.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridControlCalculation.Columns.Add(this.column6);
            this.gridControlCalculation.Columns.Add(this.column7);
            this.gridControlCalculation.Columns.Add(this.column8);
            this.gridControlCalculation.Columns.Add(this.column1);
            this.gridControlCalculation.Columns.Add(this.column2);
            this.gridControlCalculation.DataRowTemplate = this.dataRow2;
            this.gridControlCalculation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlCalculation.FixedHeaderRows.Add(this.groupByRow1);
            this.gridControlCalculation.HeaderRows.Add(this.valueRow10);
            this.gridControlCalculation.HeaderRows.Add(this.valueRow11);
            this.gridControlCalculation.HeaderRows.Add(this.valueRow15);
            this.gridControlCalculation.HeaderRows.Add(this.valueRow1);
            this.gridControlCalculation.HeaderRows.Add(this.valueRow2);
            this.gridControlCalculation.HeaderRows.Add(this.valueRow3);
            this.gridControlCalculation.HeaderRows.Add(this.valueRow12);
            this.gridControlCalculation.HeaderRows.Add(this.valueRow9);
            this.gridControlCalculation.HeaderRows.Add(this.valueRow4);
            this.gridControlCalculation.HeaderRows.Add(this.rowNoiseADA2);
            this.gridControlCalculation.HeaderRows.Add(this.rowNoiseAPI);
            this.gridControlCalculation.HeaderRows.Add(this.rowNoiseISO);
            this.gridControlCalculation.HeaderRows.Add(this.rowReactionForceADA2);
            this.gridControlCalculation.HeaderRows.Add(this.rowReactionForceAPI);
            this.gridControlCalculation.HeaderRows.Add(this.rowReactionForceISO);
            this.gridControlCalculation.HeaderRows.Add(this.rowRe);
            this.gridControlCalculation.HeaderRows.Add(this.rowKv);
            this.gridControlCalculation.HeaderRows.Add(this.rowKb);
            this.gridControlCalculation.HeaderRows.Add(this.rowKtpf);
            this.gridControlCalculation.HeaderRows.Add(this.rowCDTPCalculated);
            this.gridControlCalculation.HeaderRows.Add(this.rowCDTPManual);
            this.gridControlCalculation.Location = new System.Drawing.Point(0, 0);
            this.gridControlCalculation.Name = "gridControlCalculation";
            this.gridControlCalculation.RowSelectorPane.Visible = false;
            this.gridControlCalculation.ScrollBars = Xceed.Grid.GridScrollBars.ForcedVertical;
            this.gridControlCalculation.SelectionMode = System.Windows.Forms.SelectionMode.One;
            this.gridControlCalculation.ShowTreeLines = false;
            this.gridControlCalculation.Size = new System.Drawing.Size(576, 484);
            this.gridControlCalculation.TabIndex = 78;
            this.gridControlCalculation.UIStyle = Xceed.UI.UIStyle.Standard;
            this.gridControlCalculation.Resize += new System.EventHandler(this.gridControlCalculation_Resize);
            // 
            // column6
            // 
            this.column6.BackColor = System.Drawing.SystemColors.Window;
            this.column6.ForeColor = System.Drawing.SystemColors.WindowText;
            this.column6.ReadOnly = true;
            this.column6.SortDirection = Xceed.Grid.SortDirection.None;
            this.column6.Title = "Designation";
            this.column6.VisibleIndex = 1;
            this.column6.Width = 252;
            this.column6.Initialize("Field name", typeof(string));
            // 
            // column7
            // 
            this.column7.BackColor = System.Drawing.SystemColors.Window;
            this.column7.ForeColor = System.Drawing.SystemColors.WindowText;
            this.column7.SortDirection = Xceed.Grid.SortDirection.None;
            this.column7.Title = "Real";
            this.column7.VisibleIndex = 3;
            this.column7.Width = 90;
            this.column7.Initialize("Field value", typeof(string));
            // 
            // column8
            // 
            this.column8.SortDirection = Xceed.Grid.SortDirection.None;
            this.column8.Title = "Units";
            this.column8.VisibleIndex = 4;
            this.column8.Width = 90;
            this.column8.Initialize("column5", typeof(string));
            // 
            // column1
            // 
            this.column1.Title = "Letter";
            this.column1.VisibleIndex = 2;
            this.column1.Width = 50;
            this.column1.Initialize("column1", typeof(string));
            // 
            // column2
            // 
            this.column2.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.column2.VisibleIndex = 0;
            this.column2.Width = 40;
            this.column2.Initialize("column2", typeof(string));
            // 
            // dataRow2
            // 
            this.dataRow2.Cells.Add(this.dataCell1);
            this.dataRow2.Cells.Add(this.dataCell2);
            this.dataRow2.Cells.Add(this.dataCell3);
            this.dataRow2.Cells.Add(this.celldataRow2column1);
            this.dataRow2.Cells.Add(this.celldataRow2column2);
            // 
            // dataCell1
            // 
            this.dataCell1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.dataCell1.Initialize("Field name");
            // 
            // dataCell2
            // 
            this.dataCell2.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
            this.dataCell2.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.dataCell2.Initialize("Field value");
            // 
            // dataCell3
            // 
            this.dataCell3.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.dataCell3.Initialize("column5");
            // 
            // celldataRow2column1
            // 
            this.celldataRow2column1.Initialize("column1");
            // 
            // celldataRow2column2
            // 
            this.celldataRow2column2.Initialize("column2");
            // 
            // groupByRow1
            // 
            this.groupByRow1.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.groupByRow1.CellFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupByRow1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupByRow1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.groupByRow1.Height = 22;
            this.groupByRow1.NoGroupText = "Sizing";
            this.groupByRow1.Tag = "groupByRow1";
            // 
            // valueRow10
            // 
            this.valueRow10.BackColor = System.Drawing.SystemColors.Window;
            this.valueRow10.Cells.Add(this.valueCell4);
            this.valueRow10.Cells.Add(this.cellValueCertMassflow);
            this.valueRow10.Cells.Add(this.cellUnitCertMassflow);
            this.valueRow10.Cells.Add(this.cellvalueRow10column1);
            this.valueRow10.Cells.Add(this.cellvalueRow10column2);
            this.valueRow10.ForeColor = System.Drawing.SystemColors.WindowText;
            this.valueRow10.Height = 22;
            this.valueRow10.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            // 
            // valueCell4
            // 
            this.valueCell4.CanBeCurrent = false;
            this.valueCell4.ReadOnly = true;
            this.valueCell4.Value = "Certified massflow";
            this.valueCell4.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.valueCell4.Initialize("Field name");
            // 
            // cellValueCertMassflow
            // 
            this.cellValueCertMassflow.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
            this.cellValueCertMassflow.ReadOnly = true;
            this.cellValueCertMassflow.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellValueCertMassflow.Initialize("Field value");
            // 
            // cellUnitCertMassflow
            // 
            this.cellUnitCertMassflow.ReadOnly = false;
            this.cellUnitCertMassflow.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellUnitCertMassflow.Initialize("column5");
            // 
            // cellvalueRow10column1
            // 
            this.cellvalueRow10column1.CanBeCurrent = false;
            this.cellvalueRow10column1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
            this.cellvalueRow10column1.Value = "qm,zu";
            this.cellvalueRow10column1.Initialize("column1");
            // 
            // cellvalueRow10column2
            // 
            this.cellvalueRow10column2.CanBeCurrent = false;
            this.cellvalueRow10column2.Initialize("column2");
            // 
            // valueRow11
            // 
            this.valueRow11.BackColor = System.Drawing.SystemColors.Window;
            this.valueRow11.Cells.Add(this.valueCell7);
            this.valueRow11.Cells.Add(this.cellValueCertVolumeflowWork);
            this.valueRow11.Cells.Add(this.cellUnitCertVolumeflowWork);
            this.valueRow11.Cells.Add(this.cellvalueRow11column1);
            this.valueRow11.Cells.Add(this.cellvalueRow11column2);
            this.valueRow11.ForeColor = System.Drawing.SystemColors.WindowText;
            this.valueRow11.Height = 22;
            this.valueRow11.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            // 
            // valueCell7
            // 
            this.valueCell7.CanBeCurrent = false;
            this.valueCell7.ReadOnly = true;
            this.valueCell7.Value = "Certified volumeflow (working condition)";
            this.valueCell7.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.valueCell7.Initialize("Field name");
            // 
            // cellValueCertVolumeflowWork
            // 
            this.cellValueCertVolumeflowWork.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
            this.cellValueCertVolumeflowWork.ReadOnly = true;
            this.cellValueCertVolumeflowWork.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellValueCertVolumeflowWork.Initialize("Field value");
            // 
            // cellUnitCertVolumeflowWork
            // 
            this.cellUnitCertVolumeflowWork.ReadOnly = false;
            this.cellUnitCertVolumeflowWork.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellUnitCertVolumeflowWork.Initialize("column5");
            // 
            // cellvalueRow11column1
            // 
            this.cellvalueRow11column1.CanBeCurrent = false;
            this.cellvalueRow11column1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
            this.cellvalueRow11column1.Value = "qvb,zu";
            this.cellvalueRow11column1.Initialize("column1");
            // 
            // cellvalueRow11column2
            // 
            this.cellvalueRow11column2.CanBeCurrent = false;
            this.cellvalueRow11column2.Initialize("column2");
            // 
            // valueRow15
            // 
            this.valueRow15.Cells.Add(this.cellvalueRow15Fieldname);
            this.valueRow15.Cells.Add(this.cellValueCertVolumeflowStd);
            this.valueRow15.Cells.Add(this.cellUnitCertVolumeflowStd);
            this.valueRow15.Cells.Add(this.cellvalueRow15column1);
            this.valueRow15.Cells.Add(this.cellvalueRow15column2);
            this.valueRow15.Height = 22;
            this.valueRow15.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            // 
            // cellvalueRow15Fieldname
            // 
            this.cellvalueRow15Fieldname.CanBeCurrent = false;
            this.cellvalueRow15Fieldname.ReadOnly = true;
            this.cellvalueRow15Fieldname.Value = "Certified volumeflow (standard condition)";
            this.cellvalueRow15Fieldname.Initialize("Field name");
            // 
            // cellValueCertVolumeflowStd
            // 
            this.cellValueCertVolumeflowStd.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
            this.cellValueCertVolumeflowStd.ReadOnly = true;
            this.cellValueCertVolumeflowStd.Initialize("Field value");
            // 
            // cellUnitCertVolumeflowStd
            // 
            this.cellUnitCertVolumeflowStd.ReadOnly = false;
            this.cellUnitCertVolumeflowStd.Initialize("column5");
            // 
            // cellvalueRow15column1
            // 
            this.cellvalueRow15column1.CanBeCurrent = false;
            this.cellvalueRow15column1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
            this.cellvalueRow15column1.Value = "qvn,zu";
            this.cellvalueRow15column1.Initialize("column1");
            // 
            // cellvalueRow15column2
            // 
            this.cellvalueRow15column2.CanBeCurrent = false;
            this.cellvalueRow15column2.Initialize("column2");
            // 
            // valueRow1
            // 
            this.valueRow1.BackColor = System.Drawing.SystemColors.Window;
            this.valueRow1.Cells.Add(this.cellvalueRow1Fieldname);
            this.valueRow1.Cells.Add(this.cellValueMassFlowMax);
            this.valueRow1.Cells.Add(this.cellUnitMassFlowMax);
            this.valueRow1.Cells.Add(this.cellvalueRow1column1);
            this.valueRow1.Cells.Add(this.cellvalueRow1column2);
            this.valueRow1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.valueRow1.Height = 22;
            this.valueRow1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            // 
            // cellvalueRow1Fieldname
            // 
            this.cellvalueRow1Fieldname.CanBeCurrent = false;
            this.cellvalueRow1Fieldname.ReadOnly = true;
            this.cellvalueRow1Fieldname.Value = "Maximum mass flow";
            this.cellvalueRow1Fieldname.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellvalueRow1Fieldname.Initialize("Field name");
            // 
            // cellValueMassFlowMax
            // 
            this.cellValueMassFlowMax.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
            this.cellValueMassFlowMax.ReadOnly = true;
            this.cellValueMassFlowMax.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellValueMassFlowMax.Initialize("Field value");
            // 
            // cellUnitMassFlowMax
            // 
            this.cellUnitMassFlowMax.ReadOnly = false;
            this.cellUnitMassFlowMax.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellUnitMassFlowMax.Initialize("column5");
            // 
            // cellvalueRow1column1
            // 
            this.cellvalueRow1column1.CanBeCurrent = false;
            this.cellvalueRow1column1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
            this.cellvalueRow1column1.Value = "qm,max";
            this.cellvalueRow1column1.Initialize("column1");
            // 
            // cellvalueRow1column2
            // 
            this.cellvalueRow1column2.CanBeCurrent = false;
            this.cellvalueRow1column2.Initialize("column2");
            // 
            // valueRow2
            // 
            this.valueRow2.BackColor = System.Drawing.SystemColors.Window;
            this.valueRow2.Cells.Add(this.cellvalueRow2Fieldname);
            this.valueRow2.Cells.Add(this.cellValueVolumeflowMaxWork);
            this.valueRow2.Cells.Add(this.cellUnitVolumeflowMaxWork);
            this.valueRow2.Cells.Add(this.cellvalueRow2column1);
            this.valueRow2.Cells.Add(this.cellvalueRow2column2);
            this.valueRow2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.valueRow2.Height = 22;
            this.valueRow2.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            // 
            // cellvalueRow2Fieldname
            // 
            this.cellvalueRow2Fieldname.CanBeCurrent = false;
            this.cellvalueRow2Fieldname.ReadOnly = true;
            this.cellvalueRow2Fieldname.Value = "Maximum volume flow (working condition)";
            this.cellvalueRow2Fieldname.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellvalueRow2Fieldname.Initialize("Field name");
            // 
            // cellValueVolumeflowMaxWork
            // 
            this.cellValueVolumeflowMaxWork.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
            this.cellValueVolumeflowMaxWork.ReadOnly = true;
            this.cellValueVolumeflowMaxWork.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellValueVolumeflowMaxWork.Initialize("Field value");
            // 
            // cellUnitVolumeflowMaxWork
            // 
            this.cellUnitVolumeflowMaxWork.ReadOnly = false;
            this.cellUnitVolumeflowMaxWork.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellUnitVolumeflowMaxWork.Initialize("column5");
            // 
            // cellvalueRow2column1
            // 
            this.cellvalueRow2column1.CanBeCurrent = false;
            this.cellvalueRow2column1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
            this.cellvalueRow2column1.Value = "qvb,max";
            this.cellvalueRow2column1.Initialize("column1");
            // 
            // cellvalueRow2column2
            // 
            this.cellvalueRow2column2.CanBeCurrent = false;
            this.cellvalueRow2column2.Initialize("column2");
            // 
            // valueRow3
            // 
            this.valueRow3.BackColor = System.Drawing.SystemColors.Window;
            this.valueRow3.Cells.Add(this.cellvalueRow3Fieldname);
            this.valueRow3.Cells.Add(this.cellValueVolumeflowMaxStd);
            this.valueRow3.Cells.Add(this.cellUnitVolumeflowMaxStd);
            this.valueRow3.Cells.Add(this.cellvalueRow3column1);
            this.valueRow3.Cells.Add(this.cellvalueRow3column2);
            this.valueRow3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.valueRow3.Height = 22;
            this.valueRow3.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            // 
            // cellvalueRow3Fieldname
            // 
            this.cellvalueRow3Fieldname.CanBeCurrent = false;
            this.cellvalueRow3Fieldname.ReadOnly = true;
            this.cellvalueRow3Fieldname.Value = "Maximum volume flow (standard condition)";
            this.cellvalueRow3Fieldname.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellvalueRow3Fieldname.Initialize("Field name");
            // 
            // cellValueVolumeflowMaxStd
            // 
            this.cellValueVolumeflowMaxStd.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
            this.cellValueVolumeflowMaxStd.ReadOnly = true;
            this.cellValueVolumeflowMaxStd.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellValueVolumeflowMaxStd.Initialize("Field value");
            // 
            // cellUnitVolumeflowMaxStd
            // 
            this.cellUnitVolumeflowMaxStd.ReadOnly = false;
            this.cellUnitVolumeflowMaxStd.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellUnitVolumeflowMaxStd.Initialize("column5");
            // 
            // cellvalueRow3column1
            // 
            this.cellvalueRow3column1.CanBeCurrent = false;
            this.cellvalueRow3column1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
            this.cellvalueRow3column1.Value = "qvn,max";
            this.cellvalueRow3column1.Initialize("column1");
            // 
            // cellvalueRow3column2
            // 
            this.cellvalueRow3column2.CanBeCurrent = false;
            this.cellvalueRow3column2.Initialize("column2");
            // 
            // valueRow12
            // 
            this.valueRow12.BackColor = System.Drawing.SystemColors.Window;
            this.valueRow12.Cells.Add(this.cellvalueRow12Fieldname);
            this.valueRow12.Cells.Add(this.cellValueCapacity);
            this.valueRow12.Cells.Add(this.cellUnitCapacity);
            this.valueRow12.Cells.Add(this.cellvalueRow12column1);
            this.valueRow12.Cells.Add(this.cellvalueRow12column2);
            this.valueRow12.ForeColor = System.Drawing.SystemColors.WindowText;
            this.valueRow12.Height = 22;
            this.valueRow12.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            // 
            // cellvalueRow12Fieldname
            // 
            this.cellvalueRow12Fieldname.CanBeCurrent = false;
            this.cellvalueRow12Fieldname.ReadOnly = true;
            this.cellvalueRow12Fieldname.Value = "Capacity exceed";
            this.cellvalueRow12Fieldname.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellvalueRow12Fieldname.Initialize("Field name");
            // 
            // cellValueCapacity
            // 
            this.cellValueCapacity.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
            this.cellValueCapacity.ReadOnly = true;
            this.cellValueCapacity.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellValueCapacity.Initialize("Field value");
            // 
            // cellUnitCapacity
            // 
            this.cellUnitCapacity.CanBeCurrent = false;
            this.cellUnitCapacity.ReadOnly = false;
            this.cellUnitCapacity.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellUnitCapacity.Initialize("column5");
            // 
            // cellvalueRow12column1
            // 
            this.cellvalueRow12column1.CanBeCurrent = false;
            this.cellvalueRow12column1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
            this.cellvalueRow12column1.Initialize("column1");
            // 
            // cellvalueRow12column2
            // 
            this.cellvalueRow12column2.CanBeCurrent = false;
            this.cellvalueRow12column2.Initialize("column2");
            // 
            // valueRow9
            // 
            this.valueRow9.BackColor = System.Drawing.SystemColors.Window;
            this.valueRow9.Cells.Add(this.valueCell1);
            this.valueRow9.Cells.Add(this.cellValueDischargeAreaEffective);
            this.valueRow9.Cells.Add(this.cellUnitDischargeAreaEffective);
            this.valueRow9.Cells.Add(this.cellvalueRow9column1);
            this.valueRow9.Cells.Add(this.cellvalueRow9column2);
            this.valueRow9.ForeColor = System.Drawing.SystemColors.WindowText;
            this.valueRow9.Height = 22;
            this.valueRow9.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            // 
            // valueCell1
            // 
            this.valueCell1.CanBeCurrent = false;
            this.valueCell1.ReadOnly = true;
            this.valueCell1.Value = "Required effective discharge area";
            this.valueCell1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.valueCell1.Initialize("Field name");
            // 
            // cellValueDischargeAreaEffective
            // 
            this.cellValueDischargeAreaEffective.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
            this.cellValueDischargeAreaEffective.ReadOnly = true;
            this.cellValueDischargeAreaEffective.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellValueDischargeAreaEffective.Initialize("Field value");
            // 
            // cellUnitDischargeAreaEffective
            // 
            this.cellUnitDischargeAreaEffective.ReadOnly = false;
            this.cellUnitDischargeAreaEffective.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellUnitDischargeAreaEffective.Initialize("column5");
            // 
            // cellvalueRow9column1
            // 
            this.cellvalueRow9column1.CanBeCurrent = false;
            this.cellvalueRow9column1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
            this.cellvalueRow9column1.Value = "A0, req";
            this.cellvalueRow9column1.Initialize("column1");
            // 
            // cellvalueRow9column2
            // 
            this.cellvalueRow9column2.CanBeCurrent = false;
            this.cellvalueRow9column2.Initialize("column2");
            // 
            // valueRow4
            // 
            this.valueRow4.BackColor = System.Drawing.SystemColors.Window;
            this.valueRow4.Cells.Add(this.cellvalueRow4Fieldname);
            this.valueRow4.Cells.Add(this.cellValueDischargeDiameter);
            this.valueRow4.Cells.Add(this.cellUnitDischargeDiameter);
            this.valueRow4.Cells.Add(this.cellvalueRow4column1);
            this.valueRow4.Cells.Add(this.cellvalueRow4column2);
            this.valueRow4.ForeColor = System.Drawing.SystemColors.WindowText;
            this.valueRow4.Height = 22;
            this.valueRow4.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            // 
            // cellvalueRow4Fieldname
            // 
            this.cellvalueRow4Fieldname.CanBeCurrent = false;
            this.cellvalueRow4Fieldname.ReadOnly = true;
            this.cellvalueRow4Fieldname.Value = "Required discharge diameter";
            this.cellvalueRow4Fieldname.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellvalueRow4Fieldname.Initialize("Field name");
            // 
            // cellValueDischargeDiameter
            // 
            this.cellValueDischargeDiameter.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
            this.cellValueDischargeDiameter.ReadOnly = true;
            this.cellValueDischargeDiameter.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellValueDischargeDiameter.Initialize("Field value");
            // 
            // cellUnitDischargeDiameter
            // 
            this.cellUnitDischargeDiameter.ReadOnly = false;
            this.cellUnitDischargeDiameter.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellUnitDischargeDiameter.Initialize("column5");
            // 
            // cellvalueRow4column1
            // 
            this.cellvalueRow4column1.CanBeCurrent = false;
            this.cellvalueRow4column1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
            this.cellvalueRow4column1.Value = "D0,req";
            this.cellvalueRow4column1.Initialize("column1");
            // 
            // cellvalueRow4column2
            // 
            this.cellvalueRow4column2.CanBeCurrent = false;
            this.cellvalueRow4column2.Initialize("column2");
            // 
            // rowNoiseADA2
            // 
            this.rowNoiseADA2.Cells.Add(this.cellvalueRow16Fieldname);
            this.rowNoiseADA2.Cells.Add(this.cellValueNoiseADA2);
            this.rowNoiseADA2.Cells.Add(this.cellUnitNoiseADA2);
            this.rowNoiseADA2.Cells.Add(this.cellvalueRow16column1);
            this.rowNoiseADA2.Cells.Add(this.cellvalueRow16column2);
            this.rowNoiseADA2.Height = 22;
            this.rowNoiseADA2.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            // 
            // cellvalueRow16Fieldname
            // 
            this.cellvalueRow16Fieldname.CanBeCurrent = false;
            this.cellvalueRow16Fieldname.ReadOnly = true;
            this.cellvalueRow16Fieldname.Value = "Noise level in 1m distance from the valve (acc. to AD2000:A2)";
            this.cellvalueRow16Fieldname.Initialize("Field name");
            // 
            // cellValueNoiseADA2
            // 
            this.cellValueNoiseADA2.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
            this.cellValueNoiseADA2.ReadOnly = true;
            this.cellValueNoiseADA2.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellValueNoiseADA2.Initialize("Field value");
            // 
            // cellUnitNoiseADA2
            // 
            this.cellUnitNoiseADA2.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            this.cellUnitNoiseADA2.ReadOnly = false;
            this.cellUnitNoiseADA2.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellUnitNoiseADA2.Initialize("column5");
            // 
            // cellvalueRow16column1
            // 
            this.cellvalueRow16column1.CanBeCurrent = false;
            this.cellvalueRow16column1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
            this.cellvalueRow16column1.Value = "L";
            this.cellvalueRow16column1.Initialize("column1");
            // 
            // cellvalueRow16column2
            // 
            this.cellvalueRow16column2.CanBeCurrent = false;
            this.cellvalueRow16column2.Initialize("column2");
            // 
            // rowNoiseAPI
            // 
            this.rowNoiseAPI.Cells.Add(this.cellvalueRow5Fieldname);
            this.rowNoiseAPI.Cells.Add(this.cellValueNoiseAPI);
            this.rowNoiseAPI.Cells.Add(this.cellUnitNoiseAPI);
            this.rowNoiseAPI.Cells.Add(this.cellvalueRow5column1);
            this.rowNoiseAPI.Cells.Add(this.cellvalueRow5column2);
            this.rowNoiseAPI.Height = 22;
            // 
            // cellvalueRow5Fieldname
            // 
            this.cellvalueRow5Fieldname.CanBeCurrent = false;
            this.cellvalueRow5Fieldname.Value = "Noise level in 1m distance from the valve (acc. to API 520)";
            this.cellvalueRow5Fieldname.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellvalueRow5Fieldname.Initialize("Field name");
            // 
            // cellValueNoiseAPI
            // 
            this.cellValueNoiseAPI.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
            this.cellValueNoiseAPI.ReadOnly = true;
            this.cellValueNoiseAPI.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellValueNoiseAPI.Initialize("Field value");
            // 
            // cellUnitNoiseAPI
            // 
            this.cellUnitNoiseAPI.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            this.cellUnitNoiseAPI.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellUnitNoiseAPI.Initialize("column5");
            // 
            // cellvalueRow5column1
            // 
            this.cellvalueRow5column1.CanBeCurrent = false;
            this.cellvalueRow5column1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
            this.cellvalueRow5column1.Value = "L";
            this.cellvalueRow5column1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellvalueRow5column1.Initialize("column1");
            // 
            // cellvalueRow5column2
            // 
            this.cellvalueRow5column2.CanBeCurrent = false;
            this.cellvalueRow5column2.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellvalueRow5column2.Initialize("column2");
            // 
            // rowNoiseISO
            // 
            this.rowNoiseISO.Cells.Add(this.cellvalueRow6Fieldname);
            this.rowNoiseISO.Cells.Add(this.cellValueNoiseISO);
            this.rowNoiseISO.Cells.Add(this.cellUnitNoiseISO);
            this.rowNoiseISO.Cells.Add(this.cellvalueRow6column1);
            this.rowNoiseISO.Cells.Add(this.cellvalueRow6column2);
            this.rowNoiseISO.Height = 22;
            // 
            // cellvalueRow6Fieldname
            // 
            this.cellvalueRow6Fieldname.CanBeCurrent = false;
            this.cellvalueRow6Fieldname.Value = "Noise level in 1m distance from the valve (acc. to ISO 4126-9)";
            this.cellvalueRow6Fieldname.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellvalueRow6Fieldname.Initialize("Field name");
            // 
            // cellValueNoiseISO
            // 
            this.cellValueNoiseISO.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
            this.cellValueNoiseISO.ReadOnly = true;
            this.cellValueNoiseISO.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellValueNoiseISO.Initialize("Field value");
            // 
            // cellUnitNoiseISO
            // 
            this.cellUnitNoiseISO.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            this.cellUnitNoiseISO.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellUnitNoiseISO.Initialize("column5");
            // 
            // cellvalueRow6column1
            // 
            this.cellvalueRow6column1.CanBeCurrent = false;
            this.cellvalueRow6column1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
            this.cellvalueRow6column1.Value = "L";
            this.cellvalueRow6column1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellvalueRow6column1.Initialize("column1");
            // 
            // cellvalueRow6column2
            // 
            this.cellvalueRow6column2.CanBeCurrent = false;
            this.cellvalueRow6column2.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellvalueRow6column2.Initialize("column2");
            // 
            // rowReactionForceADA2
            // 
            this.rowReactionForceADA2.Cells.Add(this.cellvalueRow17Fieldname);
            this.rowReactionForceADA2.Cells.Add(this.cellValueReactionForceADA2);
            this.rowReactionForceADA2.Cells.Add(this.cellUnitReactionForceADA2);
            this.rowReactionForceADA2.Cells.Add(this.cellvalueRow17column1);
            this.rowReactionForceADA2.Cells.Add(this.cellvalueRow17column2);
            this.rowReactionForceADA2.Height = 22;
            this.rowReactionForceADA2.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            // 
            // cellvalueRow17Fieldname
            // 
            this.cellvalueRow17Fieldname.CanBeCurrent = false;
            this.cellvalueRow17Fieldname.ReadOnly = true;
            this.cellvalueRow17Fieldname.Value = "Reaction force (acc. to AD2000:A2)";
            this.cellvalueRow17Fieldname.Initialize("Field name");
            // 
            // cellValueReactionForceADA2
            // 
            this.cellValueReactionForceADA2.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
            this.cellValueReactionForceADA2.ReadOnly = true;
            this.cellValueReactionForceADA2.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellValueReactionForceADA2.Initialize("Field value");
            // 
            // cellUnitReactionForceADA2
            // 
            this.cellUnitReactionForceADA2.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            this.cellUnitReactionForceADA2.ReadOnly = false;
            this.cellUnitReactionForceADA2.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellUnitReactionForceADA2.Initialize("column5");
            // 
            // cellvalueRow17column1
            // 
            this.cellvalueRow17column1.CanBeCurrent = false;
            this.cellvalueRow17column1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
            this.cellvalueRow17column1.Value = "Fr";
            this.cellvalueRow17column1.Initialize("column1");
            // 
            // cellvalueRow17column2
            // 
            this.cellvalueRow17column2.CanBeCurrent = false;
            this.cellvalueRow17column2.Initialize("column2");
            // 
            // rowReactionForceAPI
            // 
            this.rowReactionForceAPI.Cells.Add(this.cellvalueRow7Fieldname);
            this.rowReactionForceAPI.Cells.Add(this.cellValueReactionForceAPI);
            this.rowReactionForceAPI.Cells.Add(this.cellUnitReactionForceAPI);
            this.rowReactionForceAPI.Cells.Add(this.cellvalueRow7column1);
            this.rowReactionForceAPI.Cells.Add(this.cellvalueRow7column2);
            this.rowReactionForceAPI.Height = 22;
            // 
            // cellvalueRow7Fieldname
            // 
            this.cellvalueRow7Fieldname.CanBeCurrent = false;
            this.cellvalueRow7Fieldname.Value = "Reaction force (acc. to API 520)";
            this.cellvalueRow7Fieldname.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellvalueRow7Fieldname.Initialize("Field name");
            // 
            // cellValueReactionForceAPI
            // 
            this.cellValueReactionForceAPI.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
            this.cellValueReactionForceAPI.ReadOnly = true;
            this.cellValueReactionForceAPI.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellValueReactionForceAPI.Initialize("Field value");
            // 
            // cellUnitReactionForceAPI
            // 
            this.cellUnitReactionForceAPI.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            this.cellUnitReactionForceAPI.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellUnitReactionForceAPI.Initialize("column5");
            // 
            // cellvalueRow7column1
            // 
            this.cellvalueRow7column1.CanBeCurrent = false;
            this.cellvalueRow7column1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
            this.cellvalueRow7column1.Value = "Fr";
            this.cellvalueRow7column1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellvalueRow7column1.Initialize("column1");
            // 
            // cellvalueRow7column2
            // 
            this.cellvalueRow7column2.CanBeCurrent = false;
            this.cellvalueRow7column2.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellvalueRow7column2.Initialize("column2");
            // 
            // rowReactionForceISO
            // 
            this.rowReactionForceISO.Cells.Add(this.cellvalueRow8Fieldname);
            this.rowReactionForceISO.Cells.Add(this.cellValueReactionForceISO);
            this.rowReactionForceISO.Cells.Add(this.cellUnitReactionForceISO);
            this.rowReactionForceISO.Cells.Add(this.cellvalueRow8column1);
            this.rowReactionForceISO.Cells.Add(this.cellvalueRow8column2);
            this.rowReactionForceISO.Height = 22;
            // 
            // cellvalueRow8Fieldname
            // 
            this.cellvalueRow8Fieldname.CanBeCurrent = false;
            this.cellvalueRow8Fieldname.Value = "Reaction force (acc. to ISO 4126-9)";
            this.cellvalueRow8Fieldname.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellvalueRow8Fieldname.Initialize("Field name");
            // 
            // cellValueReactionForceISO
            // 
            this.cellValueReactionForceISO.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
            this.cellValueReactionForceISO.ReadOnly = true;
            this.cellValueReactionForceISO.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellValueReactionForceISO.Initialize("Field value");
            // 
            // cellUnitReactionForceISO
            // 
            this.cellUnitReactionForceISO.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            this.cellUnitReactionForceISO.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellUnitReactionForceISO.Initialize("column5");
            // 
            // cellvalueRow8column1
            // 
            this.cellvalueRow8column1.CanBeCurrent = false;
            this.cellvalueRow8column1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
            this.cellvalueRow8column1.Value = "Fr";
            this.cellvalueRow8column1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellvalueRow8column1.Initialize("column1");
            // 
            // cellvalueRow8column2
            // 
            this.cellvalueRow8column2.CanBeCurrent = false;
            this.cellvalueRow8column2.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellvalueRow8column2.Initialize("column2");
            // 
            // rowRe
            // 
            this.rowRe.Cells.Add(this.cellvalueRow6Fieldname1);
            this.rowRe.Cells.Add(this.cellValueRe);
            this.rowRe.Cells.Add(this.cellUnitRe);
            this.rowRe.Cells.Add(this.cellvalueRow6column11);
            this.rowRe.Cells.Add(this.cellvalueRow6column21);
            this.rowRe.Height = 22;
            // 
            // cellvalueRow6Fieldname1
            // 
            this.cellvalueRow6Fieldname1.CanBeCurrent = false;
            this.cellvalueRow6Fieldname1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            this.cellvalueRow6Fieldname1.Value = "Reynolds number";
            this.cellvalueRow6Fieldname1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellvalueRow6Fieldname1.Initialize("Field name");
            // 
            // cellValueRe
            // 
            this.cellValueRe.CanBeCurrent = true;
            this.cellValueRe.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
            this.cellValueRe.ReadOnly = true;
            this.cellValueRe.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellValueRe.Initialize("Field value");
            // 
            // cellUnitRe
            // 
            this.cellUnitRe.CanBeCurrent = false;
            this.cellUnitRe.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellUnitRe.Initialize("column5");
            // 
            // cellvalueRow6column11
            // 
            this.cellvalueRow6column11.CanBeCurrent = false;
            this.cellvalueRow6column11.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
            this.cellvalueRow6column11.Value = "Re";
            this.cellvalueRow6column11.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellvalueRow6column11.Initialize("column1");
            // 
            // cellvalueRow6column21
            // 
            this.cellvalueRow6column21.CanBeCurrent = false;
            this.cellvalueRow6column21.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            this.cellvalueRow6column21.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellvalueRow6column21.Initialize("column2");
            // 
            // rowKv
            // 
            this.rowKv.Cells.Add(this.cellvalueRow5Fieldname1);
            this.rowKv.Cells.Add(this.cellValueKv);
            this.rowKv.Cells.Add(this.cellUnitKv);
            this.rowKv.Cells.Add(this.cellvalueRow5column11);
            this.rowKv.Cells.Add(this.cellvalueRow5column21);
            this.rowKv.Height = 22;
            // 
            // cellvalueRow5Fieldname1
            // 
            this.cellvalueRow5Fieldname1.CanBeCurrent = false;
            this.cellvalueRow5Fieldname1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            this.cellvalueRow5Fieldname1.Value = "Correction factor due to viscosity";
            this.cellvalueRow5Fieldname1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellvalueRow5Fieldname1.Initialize("Field name");
            // 
            // cellValueKv
            // 
            this.cellValueKv.CanBeCurrent = true;
            this.cellValueKv.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
            this.cellValueKv.ReadOnly = true;
            this.cellValueKv.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellValueKv.Initialize("Field value");
            // 
            // cellUnitKv
            // 
            this.cellUnitKv.CanBeCurrent = false;
            this.cellUnitKv.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellUnitKv.Initialize("column5");
            // 
            // cellvalueRow5column11
            // 
            this.cellvalueRow5column11.CanBeCurrent = false;
            this.cellvalueRow5column11.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
            this.cellvalueRow5column11.Value = "Kv";
            this.cellvalueRow5column11.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellvalueRow5column11.Initialize("column1");
            // 
            // cellvalueRow5column21
            // 
            this.cellvalueRow5column21.CanBeCurrent = false;
            this.cellvalueRow5column21.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            this.cellvalueRow5column21.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellvalueRow5column21.Initialize("column2");
            // 
            // rowKb
            // 
            this.rowKb.Cells.Add(this.cellvalueRow5Fieldname2);
            this.rowKb.Cells.Add(this.cellValueKb);
            this.rowKb.Cells.Add(this.cellUnitKb);
            this.rowKb.Cells.Add(this.cellvalueRow5column12);
            this.rowKb.Cells.Add(this.cellvalueRow5column22);
            this.rowKb.Height = 22;
            this.rowKb.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            // 
            // cellvalueRow5Fieldname2
            // 
            this.cellvalueRow5Fieldname2.CanBeCurrent = false;
            this.cellvalueRow5Fieldname2.Value = "Back pressure correction factor";
            this.cellvalueRow5Fieldname2.Initialize("Field name");
            // 
            // cellValueKb
            // 
            this.cellValueKb.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
            this.cellValueKb.ReadOnly = true;
            this.cellValueKb.Initialize("Field value");
            // 
            // cellUnitKb
            // 
            this.cellUnitKb.ReadOnly = true;
            this.cellUnitKb.Initialize("column5");
            // 
            // cellvalueRow5column12
            // 
            this.cellvalueRow5column12.CanBeCurrent = false;
            this.cellvalueRow5column12.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
            this.cellvalueRow5column12.Value = "Kb";
            this.cellvalueRow5column12.Initialize("column1");
            // 
            // cellvalueRow5column22
            // 
            this.cellvalueRow5column22.CanBeCurrent = false;
            this.cellvalueRow5column22.Initialize("column2");
            // 
            // rowKtpf
            // 
            this.rowKtpf.Cells.Add(this.cellvalueRow6Fieldname2);
            this.rowKtpf.Cells.Add(this.cellValueKtpf);
            this.rowKtpf.Cells.Add(this.cellUnitKtpf);
            this.rowKtpf.Cells.Add(this.cellvalueRow6column12);
            this.rowKtpf.Cells.Add(this.cellvalueRow6column22);
            this.rowKtpf.Height = 22;
            this.rowKtpf.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            // 
            // cellvalueRow6Fieldname2
            // 
            this.cellvalueRow6Fieldname2.CanBeCurrent = false;
            this.cellvalueRow6Fieldname2.Value = "Certified coefficient of discharge for two-phase system";
            this.cellvalueRow6Fieldname2.Initialize("Field name");
            // 
            // cellValueKtpf
            // 
            this.cellValueKtpf.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
            this.cellValueKtpf.ReadOnly = true;
            this.cellValueKtpf.Initialize("Field value");
            // 
            // cellUnitKtpf
            // 
            this.cellUnitKtpf.CanBeCurrent = false;
            this.cellUnitKtpf.Initialize("column5");
            // 
            // cellvalueRow6column12
            // 
            this.cellvalueRow6column12.CanBeCurrent = false;
            this.cellvalueRow6column12.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
            this.cellvalueRow6column12.Value = "K,tpf";
            this.cellvalueRow6column12.Initialize("column1");
            // 
            // cellvalueRow6column22
            // 
            this.cellvalueRow6column22.CanBeCurrent = false;
            this.cellvalueRow6column22.Initialize("column2");
            // 
            // rowCDTPCalculated
            // 
            this.rowCDTPCalculated.Cells.Add(this.cellvalueRow5Fieldname3);
            this.rowCDTPCalculated.Cells.Add(this.cellValueCDTP);
            this.rowCDTPCalculated.Cells.Add(this.cellUnitCDTP);
            this.rowCDTPCalculated.Cells.Add(this.cellvalueRow5column13);
            this.rowCDTPCalculated.Cells.Add(this.cellvalueRow5column23);
            this.rowCDTPCalculated.Height = 22;
            // 
            // cellvalueRow5Fieldname3
            // 
            this.cellvalueRow5Fieldname3.CanBeCurrent = false;
            this.cellvalueRow5Fieldname3.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            this.cellvalueRow5Fieldname3.ReadOnly = true;
            this.cellvalueRow5Fieldname3.Value = "Cold differential test pressure, calculated";
            this.cellvalueRow5Fieldname3.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellvalueRow5Fieldname3.Initialize("Field name");
            // 
            // cellValueCDTP
            // 
            this.cellValueCDTP.CanBeCurrent = true;
            this.cellValueCDTP.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
            this.cellValueCDTP.ReadOnly = true;
            this.cellValueCDTP.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellValueCDTP.Initialize("Field value");
            // 
            // cellUnitCDTP
            // 
            this.cellUnitCDTP.CanBeCurrent = true;
            this.cellUnitCDTP.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            this.cellUnitCDTP.ReadOnly = false;
            this.cellUnitCDTP.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellUnitCDTP.Initialize("column5");
            // 
            // cellvalueRow5column13
            // 
            this.cellvalueRow5column13.CanBeCurrent = false;
            this.cellvalueRow5column13.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
            this.cellvalueRow5column13.ReadOnly = true;
            this.cellvalueRow5column13.Value = "CDTP";
            this.cellvalueRow5column13.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellvalueRow5column13.Initialize("column1");
            // 
            // cellvalueRow5column23
            // 
            this.cellvalueRow5column23.CanBeCurrent = false;
            this.cellvalueRow5column23.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            this.cellvalueRow5column23.ReadOnly = true;
            this.cellvalueRow5column23.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellvalueRow5column23.Initialize("column2");
            // 
            // rowCDTPManual
            // 
            this.rowCDTPManual.Cells.Add(this.cellvalueRow6Fieldname3);
            this.rowCDTPManual.Cells.Add(this.cellValueCDTPManual);
            this.rowCDTPManual.Cells.Add(this.cellUnitCDTPManual);
            this.rowCDTPManual.Cells.Add(this.cellvalueRow6column13);
            this.rowCDTPManual.Cells.Add(this.cellvalueRow6column23);
            this.rowCDTPManual.Height = 22;
            this.rowCDTPManual.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            // 
            // cellvalueRow6Fieldname3
            // 
            this.cellvalueRow6Fieldname3.CanBeCurrent = false;
            this.cellvalueRow6Fieldname3.Value = "Cold differential test pressure, manual";
            this.cellvalueRow6Fieldname3.Initialize("Field name");
            // 
            // cellValueCDTPManual
            // 
            this.cellValueCDTPManual.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
            this.cellValueCDTPManual.Initialize("Field value");
            // 
            // cellUnitCDTPManual
            // 
            this.cellUnitCDTPManual.Initialize("column5");
            // 
            // cellvalueRow6column13
            // 
            this.cellvalueRow6column13.CanBeCurrent = false;
            this.cellvalueRow6column13.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
            this.cellvalueRow6column13.Value = "CDTP";
            this.cellvalueRow6column13.Initialize("column1");
            // 
            // cellvalueRow6column23
            // 
            this.cellvalueRow6column23.CanBeCurrent = false;
            this.cellvalueRow6column23.Initialize("column2");
            // 
            // UserControlValveSizing
            // 
            this.Controls.Add(this.gridControlCalculation);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Name = "UserControlValveSizing";
            this.Size = new System.Drawing.Size(576, 484);
            ((ISupportInitialize)(this.gridControlCalculation)).EndInit();
            ((ISupportInitialize)(this.dataRow2)).EndInit();
            ((ISupportInitialize)(this.valueRow10)).EndInit();
            ((ISupportInitialize)(this.valueRow11)).EndInit();
            ((ISupportInitialize)(this.valueRow15)).EndInit();
            ((ISupportInitialize)(this.valueRow1)).EndInit();
            ((ISupportInitialize)(this.valueRow2)).EndInit();
            ((ISupportInitialize)(this.valueRow3)).EndInit();
            ((ISupportInitialize)(this.valueRow12)).EndInit();
            ((ISupportInitialize)(this.valueRow9)).EndInit();
            ((ISupportInitialize)(this.valueRow4)).EndInit();
            ((ISupportInitialize)(this.rowNoiseADA2)).EndInit();
            ((ISupportInitialize)(this.rowNoiseAPI)).EndInit();
            ((ISupportInitialize)(this.rowNoiseISO)).EndInit();
            ((ISupportInitialize)(this.rowReactionForceADA2)).EndInit();
            ((ISupportInitialize)(this.rowReactionForceAPI)).EndInit();
            ((ISupportInitialize)(this.rowReactionForceISO)).EndInit();
            ((ISupportInitialize)(this.rowRe)).EndInit();
            ((ISupportInitialize)(this.rowKv)).EndInit();
            ((ISupportInitialize)(this.rowKb)).EndInit();
            ((ISupportInitialize)(this.rowKtpf)).EndInit();
            ((ISupportInitialize)(this.rowCDTPCalculated)).EndInit();
            ((ISupportInitialize)(this.rowCDTPManual)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
