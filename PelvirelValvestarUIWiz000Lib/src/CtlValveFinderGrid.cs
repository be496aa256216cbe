/*
 * A wizard user control that lets the user build a valve filter from four prompt/value rows in a
 * grid: product group, bonnet, nozzle design and operating characteristic. PopulateData resets the
 * filter fields on the shared Wiz000WizardData to -1 and NozzleAbsent. It then makes sure each
 * lookup table has an empty row with id -1 and binds each value cell's combo box to a sorted
 * DataView of that table. When the user commits a choice, the matching SelectionChangeCommitted
 * handler writes the chosen id or enum value back into the wizard data. UnBindData releases the
 * four combos and detaches the same handlers, and the resize logic keeps the grid sized to its
 * visible rows and its full width.
 */
#region Using directives
using System;
using System.Windows.Forms;
using System.Data;
using System.Diagnostics.CodeAnalysis;

using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.Controllers;
using Pelvirel.Valvestar.Core.DAL.ValveFilter;
#endregion

namespace Pelvirel.Valvestar.UI.Wiz000Lib
{
    /// <summary>
    /// UserControl that offers a list of values that the user can use to
    /// create a filter for selecting the valve he is looking for.
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    public class CtlValveFinderGrid : Pelvirel.Valvestar.UI.Wizard.CtlWithProcessWizardData
    {
        #region Private members
        /// <summary>
        /// Set only by PopulateData. The four combo handlers write the user's choices into this
        /// object, so it is how this control passes its filter on to the rest of the wizard.
        /// </summary>
        private Wiz000WizardData _wizardData = null;

        private Xceed.Grid.GridControl gridValveFinder;
        private Xceed.Grid.Column colPrompt;
        private Xceed.Grid.Column colValue;
        /// <summary>
        /// The data row template and the column manager row are given height 0, and the latter is
        /// hidden, so no bound rows or headers show. The visible content is the four ValueRows
        /// declared below, which InitializeComponent adds as footer rows.
        /// </summary>
        private Xceed.Grid.DataRow dataRowTemplate1;
        private Xceed.Grid.DataCell celldataRowTemplate1column1;
        private Xceed.Grid.DataCell celldataRowTemplate1column2;
        private Xceed.Grid.ColumnManagerRow columnManagerRow1;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column1;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column2;
        private Xceed.Grid.ValueRow rowProductGroup;
        private Xceed.Grid.ValueCell cellProductGroup_Prompt;
        private Xceed.Grid.ValueCell cellProductGroup_Value;
        private Xceed.Grid.ValueRow rowBonnet;
        private Xceed.Grid.ValueCell cellBonnet_Prompt;
        private Xceed.Grid.ValueCell cellBonnet_Value;
        private Xceed.Grid.ValueRow rowOperatingCharacteristic;
        private Xceed.Grid.ValueCell cellOperatingCharacteristic_Prompt;
        private Xceed.Grid.ValueCell cellOperatingCharacteristic_Value;
        private Xceed.Grid.ValueRow rowNozzleDesign;
        private Xceed.Grid.ValueCell cellNozzleDesign_Prompt;
        private Xceed.Grid.ValueCell cellNozzleDesign_Value;
        private System.ComponentModel.Container components = null;
        #endregion

        #region Constructors
        /// <summary>
        /// Constructor.
        /// </summary>
        public CtlValveFinderGrid()
        {
            _wizardData = null;

            // We need to make sure these are registred with LicenseMan applications
            Utils.RegisterXceedComponents();

            // Set up form
            InitializeComponent();

            // Replaces the English prompt texts set in InitializeComponent with resource strings,
            // so this must run after InitializeComponent.
            cellProductGroup_Prompt.Value = Pelvirel.Valvestar.Core.Utils.GetResourceString("Wizard.ValveFinderPage.ProductGroup");
            cellBonnet_Prompt.Value = Pelvirel.Valvestar.Core.Utils.GetResourceString("Wizard.ValveFinderPage.Bonnet");
            cellNozzleDesign_Prompt.Value = Pelvirel.Valvestar.Core.Utils.GetResourceString("Wizard.ValveFinderPage.NozzleDesign");
            cellOperatingCharacteristic_Prompt.Value = Pelvirel.Valvestar.Core.Utils.GetResourceString("Wizard.ValveFinderPage.OperChar");

            // Set grid height
            gridValveFilter_Resize(this, null);
        }
        #endregion

        #region Public methods

        /// <summary>
        /// Use this method to populate the data into the child controls.
        /// </summary>
        /// <param name="wizardData">The data to pull data from.</param>
        public override void PopulateData(Pelvirel.Valvestar.UI.Wizard.IWizardData wizardData)
        {
            // The as-cast gives null for any other IWizardData type, and the method then returns
            // before any combo is bound or any field is reset.
            _wizardData = wizardData as Wiz000WizardData;
            if (_wizardData == null) return;
            // Populate this page and the Wizard data with stuff required
            _wizardData.ProductId = -1;
            // Together with ProductId above, -1 matches the id of the empty rows added below, so
            // the stored filter and the initial combo selections agree that nothing is chosen yet.
            _wizardData.BonnetId = -1;
            _wizardData.OperChartId = -1;
            _wizardData.SelectedNozzleDesign = NozzleDesign.NozzleAbsent;

            // Get a reference to the dataset containing the valvefilter values and check
            // if an unselect value is available in the lists (for example a value,
            // which will cause all valves to be shown).
            ValveFilterDataSet valueFilterValues = ValveFilter.GetValveFilter(System.Threading.Thread.CurrentThread.CurrentUICulture.LCID);
            // The same culture id used to fetch the dataset; the empty rows added below are tagged
            // with it.
            int lCID = System.Threading.Thread.CurrentThread.CurrentUICulture.LCID;

            // FindBy is the typed lookup by primary key, so the check keeps a second -1 row from
            // being added if the returned dataset already holds one. Adding a duplicate key would
            // throw a ConstraintException.
            if (valueFilterValues.Products.FindByProductId(-1) == null)
            {
                // A row with id -1 and empty text gives the combo a blank entry that stands for no
                // product filter.
                valueFilterValues.Products.AddProductsRow(-1, lCID, string.Empty, -1, -1);
            }

            if (valueFilterValues.Bonnets.FindByBONNETID(-1) == null)
            {
                valueFilterValues.Bonnets.AddBonnetsRow(-1, lCID, string.Empty, -1);
            }

            if (valueFilterValues.LiftChars.FindByLIFTCHARID(-1) == null)
            {
                valueFilterValues.LiftChars.AddLiftCharsRow(-1, lCID, string.Empty, -1);
            }

            // Products are ordered by their sort column, while bonnets and lift characteristics
            // are ordered by id. In those two lists, the -1 entry therefore sorts before any id
            // greater than -1.
            DataView view = new DataView(valueFilterValues.Products, string.Empty, valueFilterValues.Products.SortIdColumn.ColumnName + " ASC", DataViewRowState.CurrentRows);
            Utils.SetupGridCellComboDataBound(cellProductGroup_Value, view, valueFilterValues.Products.TEXTColumn.ColumnName, valueFilterValues.Products.ProductIdColumn.ColumnName, new EventHandler(comboProductId_SelectionChangeCommitted));
            // Passes -1, the same value just stored in ProductId.
            Utils.SetupGridCellCombo<int>(cellProductGroup_Value, -1);

            view = new DataView(valueFilterValues.Bonnets, string.Empty, valueFilterValues.Bonnets.BONNETIDColumn.ColumnName + " ASC", DataViewRowState.CurrentRows);
            Utils.SetupGridCellComboDataBound(cellBonnet_Value, view, valueFilterValues.Bonnets.TEXTColumn.ColumnName, valueFilterValues.Bonnets.BONNETIDColumn.ColumnName, new EventHandler(comboBonnet_SelectionChangeCommitted));
            Utils.SetupGridCellCombo<int>(cellBonnet_Value, -1);

            // Shown only for AD 2000-A2. Otherwise its combo is not
            // bound here and OperChartId keeps -1.
            rowOperatingCharacteristic.Visible = _wizardData.Sizing.Standard == Standard.AD2000A2;
            // Visibility is recomputed on each call, so the row follows the current
            // Sizing.Standard each time the page is populated.
            if (rowOperatingCharacteristic.Visible)
            {
                view = new DataView(valueFilterValues.LiftChars, string.Empty, valueFilterValues.LiftChars.LIFTCHARIDColumn.ColumnName + " ASC", DataViewRowState.CurrentRows);
                Utils.SetupGridCellComboDataBound(cellOperatingCharacteristic_Value, view, valueFilterValues.LiftChars.TEXTColumn.ColumnName, valueFilterValues.LiftChars.LIFTCHARIDColumn.ColumnName, new EventHandler(comboOperChart_SelectionChangeCommitted));
                Utils.SetupGridCellCombo<int>(cellOperatingCharacteristic_Value, -1);
            }

            // The nozzle combo is filled from the NozzleDesign enum type and starts at
            // NozzleAbsent, matching SelectedNozzleDesign set above.
            Utils.SetupGridCellCombo(cellNozzleDesign_Value, typeof(NozzleDesign), NozzleDesign.NozzleAbsent.ToString(), new EventHandler(comboNozzleDesign_SelectionChangeCommitted));
        }

        /// <summary>
        /// Use to unbind the controlled data within this page.
        /// </summary>
        public override void UnBindData()
        {
            // Each call builds a new EventHandler for the same method. Delegate equality compares
            // target and method, so the new instance still matches the one attached in
            // PopulateData.
            Utils.ReleaseCellEditViewComboBox(cellProductGroup_Value, new EventHandler(this.comboProductId_SelectionChangeCommitted));
            Utils.ReleaseCellEditViewComboBox(cellBonnet_Value, new EventHandler(this.comboBonnet_SelectionChangeCommitted));
            // Called for the operating characteristic cell whether or not its row was visible and
            // bound during PopulateData.
            Utils.ReleaseCellEditViewComboBox(cellOperatingCharacteristic_Value, new EventHandler(this.comboOperChart_SelectionChangeCommitted));
            Utils.ReleaseCellEditViewComboBox(cellNozzleDesign_Value, new EventHandler(this.comboNozzleDesign_SelectionChangeCommitted));
        }

        #endregion

        #region EventHandlers
        private void comboOperChart_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            // The path runs from the cell's ComboBox editor to its SelectedItem (a DataRowView
            // from the DataView bound in PopulateData), then to the typed row and its id. Choosing
            // the empty entry writes -1 back, which clears this part of the filter.
            _wizardData.OperChartId = ((ValveFilterDataSet.LiftCharsRow)(((DataRowView)((ComboBox)cellOperatingCharacteristic_Value.CellEditor).SelectedItem).Row)).LIFTCHARID;
        }

        private void comboBonnet_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            // Same path as the operating characteristic handler, applied to the Bonnets view.
            _wizardData.BonnetId = ((ValveFilterDataSet.BonnetsRow)(((DataRowView)((ComboBox)cellBonnet_Value.CellEditor).SelectedItem).Row)).BONNETID;
        }

        private void comboProductId_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            // Same path again, reading ProductId from the Products view.
            _wizardData.ProductId = ((ValveFilterDataSet.ProductsRow)(((DataRowView)(((ComboBox)cellProductGroup_Value.CellEditor).SelectedItem)).Row)).ProductId;
        }

        private void comboNozzleDesign_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            // Reads the enum value behind the selected text of the nozzle combo.
            _wizardData.SelectedNozzleDesign = Utils.GetSelectedEnumItemFromCellCombo<NozzleDesign>(cellNozzleDesign_Value);
        }

        /// <summary>
        /// Runs from the constructor, on every grid Resize, and when the prompt column width
        /// changes. This keeps the grid only as tall as its visible rows and lets colValue take up
        /// the remaining width.
        /// </summary>
        private void gridValveFilter_Resize(object sender, System.EventArgs e)
        {
            // Ok, we need to have the grid display all operational rows, but
            // no to many extra, so we calulate the optimum size of the grid here
            Utils.SetActualGridHeight(gridValveFinder);
            // Also, we want the grid to be sized out to the full width, so we do
            // this by adjusting one of the collumns, in this case colValue.
            Utils.ResizeGridColumns(gridValveFinder, colValue.VisibleIndex);
        }

        /// <summary>
        /// Wired to colPrompt.WidthChanged in InitializeComponent. When the prompt column is
        /// widened or narrowed, this re-runs the resize so colValue absorbs the difference.
        /// </summary>
        private void colDesignation_WidthChanged(object sender, System.EventArgs e)
        {
            gridValveFilter_Resize(sender, e);
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Lets the base control dispose the grid and the other child controls added to
            // Controls.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.gridValveFinder = new Xceed.Grid.GridControl();
            this.colPrompt = new Xceed.Grid.Column();
            this.colValue = new Xceed.Grid.Column();
            this.dataRowTemplate1 = new Xceed.Grid.DataRow();
            this.celldataRowTemplate1column1 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column2 = new Xceed.Grid.DataCell();
            this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
            this.cellcolumnManagerRow1column1 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column2 = new Xceed.Grid.ColumnManagerCell();
            this.rowProductGroup = new Xceed.Grid.ValueRow();
            this.cellProductGroup_Prompt = new Xceed.Grid.ValueCell();
            this.cellProductGroup_Value = new Xceed.Grid.ValueCell();
            this.rowBonnet = new Xceed.Grid.ValueRow();
            this.cellBonnet_Prompt = new Xceed.Grid.ValueCell();
            this.cellBonnet_Value = new Xceed.Grid.ValueCell();
            this.rowNozzleDesign = new Xceed.Grid.ValueRow();
            this.cellNozzleDesign_Prompt = new Xceed.Grid.ValueCell();
            this.cellNozzleDesign_Value = new Xceed.Grid.ValueCell();
            this.rowOperatingCharacteristic = new Xceed.Grid.ValueRow();
            this.cellOperatingCharacteristic_Prompt = new Xceed.Grid.ValueCell();
            this.cellOperatingCharacteristic_Value = new Xceed.Grid.ValueCell();
            ((System.ComponentModel.ISupportInitialize)(this.gridValveFinder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowProductGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowBonnet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowNozzleDesign)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowOperatingCharacteristic)).BeginInit();
            this.SuspendLayout();
            // 
            // gridValveFinder
            // 
            this.gridValveFinder.BackColor = System.Drawing.SystemColors.Control;
            this.gridValveFinder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.gridValveFinder.Columns.Add(this.colPrompt);
            this.gridValveFinder.Columns.Add(this.colValue);
            this.gridValveFinder.DataRowTemplate = this.dataRowTemplate1;
            this.gridValveFinder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridValveFinder.FixedColumnSplitter.Visible = false;
            this.gridValveFinder.FixedHeaderRows.Add(this.columnManagerRow1);
            this.gridValveFinder.FooterRows.Add(this.rowProductGroup);
            this.gridValveFinder.FooterRows.Add(this.rowBonnet);
            this.gridValveFinder.FooterRows.Add(this.rowNozzleDesign);
            this.gridValveFinder.FooterRows.Add(this.rowOperatingCharacteristic);
            this.gridValveFinder.Location = new System.Drawing.Point(0, 0);
            this.gridValveFinder.Margin = new System.Windows.Forms.Padding(0);
            this.gridValveFinder.Name = "gridValveFinder";
            this.gridValveFinder.RowSelectorPane.Visible = false;
            this.gridValveFinder.SingleClickEdit = true;
            this.gridValveFinder.Size = new System.Drawing.Size(632, 87);
            this.gridValveFinder.TabIndex = 1;
            this.gridValveFinder.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
            this.gridValveFinder.Resize += new System.EventHandler(this.gridValveFilter_Resize);
            // 
            // colPrompt
            // 
            this.colPrompt.ReadOnly = true;
            this.colPrompt.VisibleIndex = 0;
            this.colPrompt.Width = 212;
            this.colPrompt.WidthChanged += new System.EventHandler(this.colDesignation_WidthChanged);
            this.colPrompt.Initialize("column1", typeof(string));
            // 
            // colValue
            // 
            this.colValue.VisibleIndex = 1;
            this.colValue.Width = 222;
            this.colValue.Initialize("colCombo", typeof(string));
            // 
            // dataRowTemplate1
            // 
            this.dataRowTemplate1.BackColor = System.Drawing.SystemColors.Window;
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column1);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column2);
            this.dataRowTemplate1.Height = 0;
            this.celldataRowTemplate1column1.CanBeCurrent = false;
            this.celldataRowTemplate1column1.Initialize("column1");
            this.celldataRowTemplate1column2.Initialize("colCombo");
            // 
            // columnManagerRow1
            // 
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column1);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column2);
            this.columnManagerRow1.Height = 0;
            this.columnManagerRow1.Visible = false;
            this.cellcolumnManagerRow1column1.Initialize("column1");
            this.cellcolumnManagerRow1column2.Initialize("colCombo");
            // 
            // rowProductGroup
            // 
            this.rowProductGroup.BackColor = System.Drawing.SystemColors.Window;
            this.rowProductGroup.Cells.Add(this.cellProductGroup_Prompt);
            this.rowProductGroup.Cells.Add(this.cellProductGroup_Value);
            this.rowProductGroup.Height = 21;
            this.cellProductGroup_Prompt.CanBeCurrent = false;
            this.cellProductGroup_Prompt.Value = "Product group";
            this.cellProductGroup_Prompt.Initialize("column1");
            this.cellProductGroup_Value.Initialize("colCombo");
            // 
            // rowBonnet
            // 
            this.rowBonnet.BackColor = System.Drawing.SystemColors.Window;
            this.rowBonnet.Cells.Add(this.cellBonnet_Prompt);
            this.rowBonnet.Cells.Add(this.cellBonnet_Value);
            this.rowBonnet.Height = 21;
            this.cellBonnet_Prompt.CanBeCurrent = false;
            this.cellBonnet_Prompt.Value = "Bonnet";
            this.cellBonnet_Prompt.Initialize("column1");
            this.cellBonnet_Value.Initialize("colCombo");
            // 
            // rowNozzleDesign
            // 
            this.rowNozzleDesign.BackColor = System.Drawing.SystemColors.Window;
            this.rowNozzleDesign.Cells.Add(this.cellNozzleDesign_Prompt);
            this.rowNozzleDesign.Cells.Add(this.cellNozzleDesign_Value);
            this.rowNozzleDesign.Height = 21;
            this.cellNozzleDesign_Prompt.CanBeCurrent = false;
            this.cellNozzleDesign_Prompt.Value = "Nozzle design";
            this.cellNozzleDesign_Prompt.Initialize("column1");
            this.cellNozzleDesign_Value.Initialize("colCombo");
            // 
            // rowOperatingCharacteristic
            // 
            this.rowOperatingCharacteristic.BackColor = System.Drawing.SystemColors.Window;
            this.rowOperatingCharacteristic.Cells.Add(this.cellOperatingCharacteristic_Prompt);
            this.rowOperatingCharacteristic.Cells.Add(this.cellOperatingCharacteristic_Value);
            this.rowOperatingCharacteristic.Height = 21;
            this.cellOperatingCharacteristic_Prompt.CanBeCurrent = false;
            this.cellOperatingCharacteristic_Prompt.Value = "Operating characteristics";
            this.cellOperatingCharacteristic_Prompt.Initialize("column1");
            this.cellOperatingCharacteristic_Value.Initialize("colCombo");
            // 
            // CtlValveFinderGrid
            // 
            this.Controls.Add(this.gridValveFinder);
            this.Name = "CtlValveFinderGrid";
            this.Size = new System.Drawing.Size(632, 87);
            ((System.ComponentModel.ISupportInitialize)(this.gridValveFinder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowProductGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowBonnet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowNozzleDesign)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowOperatingCharacteristic)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
