/*
 * Hosts an Xceed grid of label/value rows where the user sets the tag number, medium, sizing
 * standard, units, fire-case presence and a CDTP checkbox, and writes each choice into a
 * Wiz000WizardData. PopulateData fills the labels from resources, stores the wizard data and then
 * runs a cascade. A medium change rebuilds the standards combo, and a standard change resets the
 * units combo to that standard's default. Every handler reads or writes the shared _wizardData
 * field, which only PopulateData sets. UnBindData detaches the editor handlers, and any resize of
 * the grid or the control refits the column widths and the grid height.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.Collections;
using Pelvirel.Valvestar.Core.Controllers;
using Pelvirel.Valvestar.Core.Sizings;
using Pelvirel.Valvestar.UI.Wizard;
using Xceed.Grid;
using Xceed.Grid.Editors;

namespace Pelvirel.Valvestar.UI.Wiz000Lib
{
    /// <summary>
    /// Summary description for CtlSizingStandardSelectionGrid.
    /// </summary>
    public class CtlSizingStandardSelectionGrid : CtlWithProcessWizardData
    {
        /// <summary>
        /// Shared by all handlers; each committed selection is written here at once rather than
        /// collected later.
        /// </summary>
        private Wiz000WizardData _wizardData;

        /// <summary>
        /// Hides a member of the same name in the base class; this class works only with this grid.
        /// </summary>
        private new GridControl gridInternal;
        private ColumnManagerRow columnManagerRow1;
        private DataRow dataRowTemplate1;
        private Column columnLabel;
        private ColumnManagerCell cellcolumnManagerRow1column1;
        private DataCell celldataRowTemplate1column1;
        private Column columnValue;
        private ColumnManagerCell cellcolumnManagerRow1column2;
        private DataCell celldataRowTemplate1column2;
        private ValueCell cellTagNoLabel;
        private ValueCell cellTagNoValue;
        private ValueCell cellMediumLabel;
        private ValueCell cellMediumValue;
        private ValueCell cellSizingStandardLabel;
        private ValueCell cellSizingStandardValue;
        private ValueCell cellFirecaseLabel;
        private ValueCell cellFirecaseValue;
        private ValueRow rowTagNo;
        private ValueRow rowMedium;
        private ValueRow rowSizingStandard;
        /// <summary>
        /// Hidden in InitializeComponent, yet PopulateData still sets up its combo and the handler
        /// still writes its value into the wizard data.
        /// </summary>
        private ValueRow rowFirecase;
        private ValueRow rowInletCalculation;
        private ValueCell cellInletCalculationLabel;
        private ValueCell cellInletCalculationValue;
        private ValueRow rowOutletCalculation;
        private ValueCell cellOutletCalculationLabel;
        private ValueCell cellOutletCalculationValue;
        /// <summary>
        /// Disposed in Dispose when not null; InitializeComponent never creates it.
        /// </summary>
        private System.ComponentModel.Container components = null;
        private ValueRow rowSelectedUnits;
        private ValueCell cellSelectedUnitsLabel;
        private ValueCell cellSelectedUnitsValue;
        private ValueRow rowCDTP;
        private ValueCell cellCDTP_Prompt;
        private ValueCell cellCDTP_Value;

        /// <summary>
        /// Registration runs before InitializeComponent builds the grid, rows and cells.
        /// </summary>
        public CtlSizingStandardSelectionGrid() : base()
        {
            Utils.RegisterXceedComponents();

            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // Stays null until PopulateData receives Wiz000WizardData.
            _wizardData = null;
        }

        /// <summary>
        /// Later steps depend on earlier ones: the units saved at the top are restored only after
        /// the medium cascade has overwritten them, and the resize comes last so it measures the
        /// filled rows.
        /// </summary>
        public override void PopulateData(IWizardData wizardData)
        {
            // Returns before any value is read or any handler is attached, so the designer and
            // other wizard data types leave the grid untouched.
            if (Pelvirel.Valvestar.Core.Utils.IsComponentInDesignMode(this) || wizardData == null || !(wizardData is Wiz000WizardData))
            {
                return;
            }

            // Replaces the design-time label text set in InitializeComponent; the fire case label
            // keeps its design-time text.
            cellTagNoLabel.Value = Pelvirel.Valvestar.Core.Utils.GetResourceString("Wizard.SelectSizingStandardPage.labelTagNo");
            cellMediumLabel.Value = Pelvirel.Valvestar.Core.Utils.GetResourceString("Wizard.SelectSizingStandardPage.labelMedium");
            cellSizingStandardLabel.Value = Pelvirel.Valvestar.Core.Utils.GetResourceString("Wizard.SelectSizingStandardPage.labelSizingStandard");
            cellSelectedUnitsLabel.Value = Pelvirel.Valvestar.Core.Utils.GetResourceString("Wizard.SelectSizingStandardPage.labelSelectedUnitsLabel");

            cellCDTP_Prompt.Value = Pelvirel.Valvestar.Core.Utils.GetResourceString("CDTPCalculation_Prompt");

            _wizardData = (Wiz000WizardData)wizardData;

            // Read before the medium cascade below, because that cascade overwrites
            // SelectedUnitsByStandard with the default units of the chosen standard. The value
            // saved here is put back further down.
            UnitsByStandard manageSelectedUnitsBySizingStandardChange = _wizardData.SelectedUnitsByStandard;

            // Raises cellTagNoValue_ValueChanged, which writes the tag back into the wizard data,
            // so this must stay after _wizardData is assigned above.
            cellTagNoValue.Value = _wizardData.SelectedTagNo;

            Utils.SetupGridCellCombo(cellMediumValue, typeof(MediumType));
            // Only the mediums that a sizing standard takes are offered; the first stays chosen
            // when the profile's default medium is none of them.
            ComboBox mediumCombo = (GridComboBox)cellMediumValue.CellEditor;
            // Walks backwards so RemoveAt does not shift items not yet visited. With items A, B,
            // C, removing B at index 1 leaves A at index 0 still to be checked. Each item holds
            // the enum name as a string, which is parsed back to MediumType.
            for (int i = mediumCombo.Items.Count - 1; i >= 0; i--)
                if (0 == Sizing.GetStandards((MediumType)Enum.Parse(typeof(MediumType), (string)((EnumInfo)mediumCombo.Items[i]).Value)).Count)
                    mediumCombo.Items.RemoveAt(i);
            // Selects the stored medium by its name among the filtered items.
            Utils.SelectComboboxItemByUnitName(cellMediumValue, _wizardData.SelectedMediumType.ToString());
            mediumCombo.SelectionChangeCommitted += MediumTypeCombo_SelectionChangeCommitted;
            // Called directly so the stored medium rebuilds the standards combo, which in turn
            // resets the units combo. The null sender and args are not read by the handler.
            MediumTypeCombo_SelectionChangeCommitted(null, null);

            // Manage the selection changed event for the sizing standard combo
            if (cellSizingStandardValue.CellEditor != null && cellSizingStandardValue.CellEditor is Xceed.Grid.Editors.GridComboBox)
            {
                GridComboBox sizingStandardPartialTypeCombo = (GridComboBox)cellSizingStandardValue.CellEditor;
                // Removing before adding keeps exactly one subscription when PopulateData runs
                // more than once on the same control.
                sizingStandardPartialTypeCombo.SelectionChangeCommitted -= SizingStandardCombo_SelectionChangeCommitted;
                sizingStandardPartialTypeCombo.SelectionChangeCommitted += SizingStandardCombo_SelectionChangeCommitted;
            }

            // Starts with the stored fire case value and attaches the handler in the same call.
            Utils.SetupGridCellCombo(cellFirecaseValue, typeof(FireCaseCalculationPresence), _wizardData.SelectedFirecaseCalculationPresence.ToString(), FirecaseCombo_SelectionChangeCommitted);

            // Manage the cdtp check
            Utils.SetupCheckBoxCell(cellCDTP_Value, _wizardData.IsCDTPSelected, Cdtp_Checked);

            // Only with an existing sizing are the units saved at the top restored, replacing the
            // default units the medium cascade just set.
            if (_wizardData.Sizing != null)
            {
                Utils.SetupGridCellCombo(cellSelectedUnitsValue, typeof(UnitsByStandard), manageSelectedUnitsBySizingStandardChange.ToString(), UnitsByStandardValue_SelectionChangeCommitted);
                // Pushes the restored combo selection back into the wizard data.
                UnitsByStandardValue_SelectionChangeCommitted(this, EventArgs.Empty);
            }

            // The rows get their labels and values only here, so the column widths and grid height
            // are recalculated afterwards.
            gridInternal_Resize(this, EventArgs.Empty);
        }

        /// <summary>
        /// Pairs with PopulateData by detaching the five editor handlers it attached. The tag
        /// number handler is wired in InitializeComponent and stays attached.
        /// </summary>
        public override void UnBindData()
        {
            Utils.ReleaseCellEditViewComboBox(cellMediumValue, MediumTypeCombo_SelectionChangeCommitted);
            Utils.ReleaseCellEditViewComboBox(cellSizingStandardValue, SizingStandardCombo_SelectionChangeCommitted);
            Utils.ReleaseCellEditViewComboBox(cellFirecaseValue, FirecaseCombo_SelectionChangeCommitted);
            Utils.ReleaseCellEditViewComboBox(cellSelectedUnitsValue, UnitsByStandardValue_SelectionChangeCommitted);
            Utils.ReleaseCellEditViewCheckBox(cellCDTP_Value, Cdtp_Checked);
        }


        #region Events handling

        /// <summary>
        /// Runs on the grid's Resize, on the control's Resize and at the end of PopulateData.
        /// </summary>
        private void gridInternal_Resize(object sender, EventArgs e)
        {
            // Gives the value column whatever width remains after the other columns.
            Utils.ResizeGridColumns(gridInternal, columnValue.VisibleIndex);

            // Fits the grid height to its rows, so the auto-sized control grows or shrinks with
            // them.
            Utils.SetActualGridHeight(gridInternal);
        }

        #region Rows select medium librarie

        /// <summary>
        /// When PopulateData calls this with a null sender, it reads whatever selection
        /// SelectComboboxItemByUnitName left in the combo.
        /// </summary>
        protected void MediumTypeCombo_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            _wizardData.SelectedMediumType = Utils.GetSelectedEnumItemFromCellCombo<MediumType>(cellMediumValue);

            // Select the correct sizing standards combo box item
            GenericCollection<StandardInfo> allAvailableStandards = Sizing.GetStandards(_wizardData.SelectedMediumType);
            // The standards list depends on the medium, so it is rebuilt on every medium change
            // before the stored standard is looked up in it.
            Utils.SetupStandardsGridCellCombo(cellSizingStandardValue, allAvailableStandards, null);
            // The stored standard may be null or may belong to another medium; in both cases it is
            // simply not found here.
            Utils.SelectStandardsComboboxItemByType(cellSizingStandardValue, _wizardData.SelectedSizingType);

            // Runs even if the stored standard is not among this medium's standards; the handler
            // then clears the selection.
            SizingStandardCombo_SelectionChangeCommitted(null, null);
        }
        #endregion

        #region Rows select fire case

        /// <summary>
        /// Writes the fire case choice straight into the wizard data; nothing else depends on it in
        /// this control.
        /// </summary>
        private void FirecaseCombo_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            _wizardData.SelectedFirecaseCalculationPresence = Utils.GetSelectedEnumItemFromCellCombo<FireCaseCalculationPresence>(cellFirecaseValue);
        }

        #endregion        
        
        #region Rows select sizing standard

        /// <summary>
        /// The checkbox state is copied to the wizard data first, then mirrored onto the sizing if
        /// one exists.
        /// </summary>
        private void Cdtp_Checked(object sender, System.EventArgs e)
        {
            _wizardData.IsCDTPSelected = Utils.IsCellChecked(cellCDTP_Value);
            if (_wizardData.Sizing != null)
            {
                // Keeps the current sizing in step with the checkbox; without a sizing only the
                // wizard data holds the choice.
                _wizardData.Sizing.IsCDTPCalculationSelected = _wizardData.IsCDTPSelected;
            }
        }


        /// <summary>
        /// Drives the units row. Example: a medium change selects a standard S, so the selected
        /// type becomes S.Type, the units combo is rebuilt on S's default units, and that default
        /// is written into the wizard data. With no standard selected, the type is cleared instead.
        /// </summary>
        private void SizingStandardCombo_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            // Get the selected data
            StandardInfo selectedStandard = Utils.GetSelectedItemFromCellCombo<StandardInfo>(cellSizingStandardValue);

            if (selectedStandard != null)
            {
                _wizardData.SelectedSizingType = selectedStandard.Type;

                // Select the correct ratings units combo box item
                UnitsByStandard unitsByStandard = Utils.GetUnitsByStandard(selectedStandard);
                // A new standard always resets the units to that standard's default, dropping any
                // earlier units choice.
                Utils.SetupGridCellCombo(cellSelectedUnitsValue, typeof(UnitsByStandard), unitsByStandard.ToString(), UnitsByStandardValue_SelectionChangeCommitted);
                UnitsByStandardValue_SelectionChangeCommitted(this, EventArgs.Empty);
            }
            else
            {
                _wizardData.SelectedSizingType = null;
                // Clears the displayed text; the units combo and the stored units keep their
                // previous values.
                cellSizingStandardValue.Value = string.Empty;
            }
        }

        /// <summary>
        /// Called both by the combo and directly after each rebuild of the units combo, so the
        /// wizard data always matches the units shown.
        /// </summary>
        private void UnitsByStandardValue_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            _wizardData.SelectedUnitsByStandard = Utils.GetSelectedEnumItemFromCellCombo<UnitsByStandard>(cellSelectedUnitsValue);
        }

        #endregion

        /// <summary>
        /// Wired in InitializeComponent rather than PopulateData, and it casts the cell value to
        /// string.
        /// </summary>
        private void cellTagNoValue_ValueChanged(object sender, EventArgs e)
        {
            // Any cell change, including one made from code, is written straight to the wizard
            // data.
            _wizardData.SelectedTagNo = (string)cellTagNoValue.Value;
        }


        /// <summary>
        /// Forwards to the grid resize logic so the grid follows the control's auto-sizing.
        /// </summary>
        private void CtlSizingStandardSelectionGrid_Resize(object sender, EventArgs e)
        {
            gridInternal_Resize(this, EventArgs.Empty);
        }


        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Managed components are released only when disposing is true; the base class always
            // runs.
            if( disposing )
            {
                if(components != null)
                    components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.gridInternal = new Xceed.Grid.GridControl();
            this.columnLabel = new Xceed.Grid.Column();
            this.columnValue = new Xceed.Grid.Column();
            this.dataRowTemplate1 = new Xceed.Grid.DataRow();
            this.celldataRowTemplate1column1 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column2 = new Xceed.Grid.DataCell();
            this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
            this.cellcolumnManagerRow1column1 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column2 = new Xceed.Grid.ColumnManagerCell();
            this.rowTagNo = new Xceed.Grid.ValueRow();
            this.cellTagNoLabel = new Xceed.Grid.ValueCell();
            this.cellTagNoValue = new Xceed.Grid.ValueCell();
            this.rowMedium = new Xceed.Grid.ValueRow();
            this.cellMediumLabel = new Xceed.Grid.ValueCell();
            this.cellMediumValue = new Xceed.Grid.ValueCell();
            this.rowSizingStandard = new Xceed.Grid.ValueRow();
            this.cellSizingStandardLabel = new Xceed.Grid.ValueCell();
            this.cellSizingStandardValue = new Xceed.Grid.ValueCell();
            this.rowSelectedUnits = new Xceed.Grid.ValueRow();
            this.cellSelectedUnitsLabel = new Xceed.Grid.ValueCell();
            this.cellSelectedUnitsValue = new Xceed.Grid.ValueCell();
            this.rowFirecase = new Xceed.Grid.ValueRow();
            this.cellFirecaseLabel = new Xceed.Grid.ValueCell();
            this.cellFirecaseValue = new Xceed.Grid.ValueCell();
            this.rowInletCalculation = new Xceed.Grid.ValueRow();
            this.cellInletCalculationLabel = new Xceed.Grid.ValueCell();
            this.cellInletCalculationValue = new Xceed.Grid.ValueCell();
            this.rowOutletCalculation = new Xceed.Grid.ValueRow();
            this.cellOutletCalculationLabel = new Xceed.Grid.ValueCell();
            this.cellOutletCalculationValue = new Xceed.Grid.ValueCell();
            this.rowCDTP = new Xceed.Grid.ValueRow();
            this.cellCDTP_Prompt = new Xceed.Grid.ValueCell();
            this.cellCDTP_Value = new Xceed.Grid.ValueCell();
            ((System.ComponentModel.ISupportInitialize)(this.gridInternal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowTagNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowMedium)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowSizingStandard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowSelectedUnits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowFirecase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowInletCalculation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowOutletCalculation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowCDTP)).BeginInit();
            this.SuspendLayout();
            // 
            // gridInternal
            // 
            this.gridInternal.BackColor = System.Drawing.SystemColors.Control;
            this.gridInternal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.gridInternal.Columns.Add(this.columnLabel);
            this.gridInternal.Columns.Add(this.columnValue);
            this.gridInternal.DataRowTemplate = this.dataRowTemplate1;
            this.gridInternal.Dock = System.Windows.Forms.DockStyle.Top;
            this.gridInternal.ErrorBackColor = System.Drawing.Color.Red;
            this.gridInternal.FixedColumnSplitter.Visible = false;
            this.gridInternal.FixedHeaderRows.Add(this.columnManagerRow1);
            this.gridInternal.FooterRows.Add(this.rowTagNo);
            this.gridInternal.FooterRows.Add(this.rowMedium);
            this.gridInternal.FooterRows.Add(this.rowSizingStandard);
            this.gridInternal.FooterRows.Add(this.rowSelectedUnits);
            this.gridInternal.FooterRows.Add(this.rowFirecase);
            this.gridInternal.FooterRows.Add(this.rowInletCalculation);
            this.gridInternal.FooterRows.Add(this.rowOutletCalculation);
            this.gridInternal.FooterRows.Add(this.rowCDTP);
            this.gridInternal.Location = new System.Drawing.Point(0, 0);
            this.gridInternal.Margin = new System.Windows.Forms.Padding(0);
            this.gridInternal.Name = "gridInternal";
            this.gridInternal.RowSelectorPane.Visible = false;
            this.gridInternal.ScrollBars = Xceed.Grid.GridScrollBars.Vertical;
            this.gridInternal.SelectionMode = System.Windows.Forms.SelectionMode.One;
            this.gridInternal.SingleClickEdit = true;
            this.gridInternal.Size = new System.Drawing.Size(300, 216);
            this.gridInternal.TabIndex = 0;
            this.gridInternal.VerticalAlignment = Xceed.Grid.VerticalAlignment.Bottom;
            this.gridInternal.Resize += new System.EventHandler(this.gridInternal_Resize);
            // 
            // columnLabel
            // 
            this.columnLabel.ReadOnly = true;
            this.columnLabel.SortDirection = Xceed.Grid.SortDirection.None;
            this.columnLabel.VisibleIndex = 0;
            this.columnLabel.Width = 140;
            this.columnLabel.Initialize("column1", typeof(string));
            // 
            // columnValue
            // 
            this.columnValue.SortDirection = Xceed.Grid.SortDirection.None;
            this.columnValue.VisibleIndex = 1;
            this.columnValue.Width = 276;
            this.columnValue.Initialize("column2", typeof(string));
            // 
            // dataRowTemplate1
            // 
            this.dataRowTemplate1.BackColor = System.Drawing.SystemColors.Window;
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column1);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column2);
            this.dataRowTemplate1.Height = 0;
            this.dataRowTemplate1.MaxHeight = 0;
            this.celldataRowTemplate1column1.CanBeCurrent = false;
            this.celldataRowTemplate1column1.ReadOnly = true;
            this.celldataRowTemplate1column1.Initialize("column1");
            this.celldataRowTemplate1column2.Initialize("column2");
            // 
            // columnManagerRow1
            // 
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column1);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column2);
            this.columnManagerRow1.MaxHeight = 0;
            this.columnManagerRow1.Visible = false;
            this.cellcolumnManagerRow1column1.Initialize("column1");
            this.cellcolumnManagerRow1column2.Initialize("column2");
            // 
            // rowTagNo
            // 
            this.rowTagNo.AutoHeightMode = Xceed.Grid.AutoHeightMode.AutoHeight;
            this.rowTagNo.BackColor = System.Drawing.SystemColors.Window;
            this.rowTagNo.Cells.Add(this.cellTagNoLabel);
            this.rowTagNo.Cells.Add(this.cellTagNoValue);
            this.rowTagNo.MinHeight = 22;
            this.rowTagNo.VerticalAlignment = Xceed.Grid.VerticalAlignment.Bottom;
            this.cellTagNoLabel.CanBeCurrent = false;
            this.cellTagNoLabel.ReadOnly = true;
            this.cellTagNoLabel.Value = "Tag No.";
            this.cellTagNoLabel.Initialize("column1");
            this.cellTagNoValue.AllowDrop = false;
            this.cellTagNoValue.ValueChanged += new System.EventHandler(this.cellTagNoValue_ValueChanged);
            this.cellTagNoValue.Initialize("column2");
            // 
            // rowMedium
            // 
            this.rowMedium.AutoHeightMode = Xceed.Grid.AutoHeightMode.AutoHeight;
            this.rowMedium.BackColor = System.Drawing.SystemColors.Window;
            this.rowMedium.Cells.Add(this.cellMediumLabel);
            this.rowMedium.Cells.Add(this.cellMediumValue);
            this.rowMedium.MinHeight = 22;
            this.rowMedium.VerticalAlignment = Xceed.Grid.VerticalAlignment.Bottom;
            this.cellMediumLabel.CanBeCurrent = false;
            this.cellMediumLabel.ReadOnly = true;
            this.cellMediumLabel.Value = "Medium";
            this.cellMediumLabel.Initialize("column1");
            this.cellMediumValue.Initialize("column2");
            // 
            // rowSizingStandard
            // 
            this.rowSizingStandard.AutoHeightMode = Xceed.Grid.AutoHeightMode.AutoHeight;
            this.rowSizingStandard.BackColor = System.Drawing.SystemColors.Window;
            this.rowSizingStandard.Cells.Add(this.cellSizingStandardLabel);
            this.rowSizingStandard.Cells.Add(this.cellSizingStandardValue);
            this.rowSizingStandard.MinHeight = 22;
            this.rowSizingStandard.VerticalAlignment = Xceed.Grid.VerticalAlignment.Bottom;
            this.cellSizingStandardLabel.CanBeCurrent = false;
            this.cellSizingStandardLabel.ReadOnly = true;
            this.cellSizingStandardLabel.Value = "Sizing standard";
            this.cellSizingStandardLabel.Initialize("column1");
            this.cellSizingStandardValue.Initialize("column2");
            // 
            // rowSelectedUnits
            // 
            this.rowSelectedUnits.AutoHeightMode = Xceed.Grid.AutoHeightMode.AutoHeight;
            this.rowSelectedUnits.BackColor = System.Drawing.SystemColors.Window;
            this.rowSelectedUnits.Cells.Add(this.cellSelectedUnitsLabel);
            this.rowSelectedUnits.Cells.Add(this.cellSelectedUnitsValue);
            this.rowSelectedUnits.MinHeight = 22;
            this.cellSelectedUnitsLabel.CanBeCurrent = false;
            this.cellSelectedUnitsLabel.ReadOnly = true;
            this.cellSelectedUnitsLabel.Value = "Selected units";
            this.cellSelectedUnitsLabel.Initialize("column1");
            this.cellSelectedUnitsValue.Initialize("column2");
            // 
            // rowFirecase
            // 
            this.rowFirecase.AutoHeightMode = Xceed.Grid.AutoHeightMode.AutoHeight;
            this.rowFirecase.BackColor = System.Drawing.SystemColors.Window;
            this.rowFirecase.Cells.Add(this.cellFirecaseLabel);
            this.rowFirecase.Cells.Add(this.cellFirecaseValue);
            this.rowFirecase.MinHeight = 22;
            this.rowFirecase.VerticalAlignment = Xceed.Grid.VerticalAlignment.Bottom;
            this.rowFirecase.Visible = false;
            this.cellFirecaseLabel.CanBeCurrent = false;
            this.cellFirecaseLabel.ReadOnly = true;
            this.cellFirecaseLabel.Value = "Fire Case";
            this.cellFirecaseLabel.Initialize("column1");
            this.cellFirecaseValue.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            this.cellFirecaseValue.Initialize("column2");
            // 
            // rowInletCalculation
            // 
            this.rowInletCalculation.AutoHeightMode = Xceed.Grid.AutoHeightMode.AutoHeight;
            this.rowInletCalculation.BackColor = System.Drawing.SystemColors.Window;
            this.rowInletCalculation.Cells.Add(this.cellInletCalculationLabel);
            this.rowInletCalculation.Cells.Add(this.cellInletCalculationValue);
            this.rowInletCalculation.MinHeight = 22;
            this.rowInletCalculation.VerticalAlignment = Xceed.Grid.VerticalAlignment.Bottom;
            this.rowInletCalculation.Visible = false;
            this.cellInletCalculationLabel.CanBeCurrent = false;
            this.cellInletCalculationLabel.ReadOnly = true;
            this.cellInletCalculationLabel.Value = "Inlet pipe calculation";
            this.cellInletCalculationLabel.Initialize("column1");
            this.cellInletCalculationValue.BackgroundImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.cellInletCalculationValue.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            this.cellInletCalculationValue.Initialize("column2");
            // 
            // rowOutletCalculation
            // 
            this.rowOutletCalculation.AutoHeightMode = Xceed.Grid.AutoHeightMode.AutoHeight;
            this.rowOutletCalculation.BackColor = System.Drawing.SystemColors.Window;
            this.rowOutletCalculation.Cells.Add(this.cellOutletCalculationLabel);
            this.rowOutletCalculation.Cells.Add(this.cellOutletCalculationValue);
            this.rowOutletCalculation.MinHeight = 22;
            this.rowOutletCalculation.VerticalAlignment = Xceed.Grid.VerticalAlignment.Bottom;
            this.rowOutletCalculation.Visible = false;
            this.cellOutletCalculationLabel.CanBeCurrent = false;
            this.cellOutletCalculationLabel.ReadOnly = true;
            this.cellOutletCalculationLabel.Value = "Outlet pipe calculation";
            this.cellOutletCalculationLabel.Initialize("column1");
            this.cellOutletCalculationValue.BackgroundImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.cellOutletCalculationValue.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            this.cellOutletCalculationValue.Initialize("column2");
            // 
            // rowCDTP
            // 
            this.rowCDTP.AutoHeightMode = Xceed.Grid.AutoHeightMode.AutoHeight;
            this.rowCDTP.BackColor = System.Drawing.SystemColors.Window;
            this.rowCDTP.Cells.Add(this.cellCDTP_Prompt);
            this.rowCDTP.Cells.Add(this.cellCDTP_Value);
            this.rowCDTP.MinHeight = 22;
            this.cellCDTP_Prompt.CanBeCurrent = false;
            this.cellCDTP_Prompt.Value = "cdtp";
            this.cellCDTP_Prompt.Initialize("column1");
            this.cellCDTP_Value.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            this.cellCDTP_Value.Initialize("column2");
            // 
            // CtlSizingStandardSelectionGrid
            // 
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.gridInternal);
            this.MinimumSize = new System.Drawing.Size(300, 70);
            this.Name = "CtlSizingStandardSelectionGrid";
            this.Size = new System.Drawing.Size(300, 216);
            this.Resize += new System.EventHandler(this.CtlSizingStandardSelectionGrid_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.gridInternal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowTagNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowMedium)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowSizingStandard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowSelectedUnits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowFirecase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowInletCalculation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowOutletCalculation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowCDTP)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion
	}

}
