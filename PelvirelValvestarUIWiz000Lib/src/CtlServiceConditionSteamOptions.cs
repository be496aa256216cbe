/*
 * A wizard page that shows steam options in two Xceed grids: where the steam data comes from (the
 * k table source), the case for blow off, and the isentropic exponent k and specific volume v of
 * the steam medium. PopulateData binds these cells to a Wiz000WizardData object by setting up the
 * combos, registering the k and v cells with a unit controller and their rules, and filling the
 * designation texts. Choosing a data source writes KTableSource into the sizing configuration,
 * asks the medium to refresh its values, and makes the k and v cells editable only for the Manual
 * source. UnBindData removes the unit-controller registrations and the data-source combo handler
 * that PopulateData set up.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.DAL.Designations;
using Pelvirel.Valvestar.Core.Mediums;
using Pelvirel.Valvestar.Core.Units;
using Pelvirel.Valvestar.Rules;
using Pelvirel.Valvestar.UI.Components;
using Pelvirel.Valvestar.UI.Wizard;
using Xceed.Grid;
using Xceed.Grid.Editors;
using Cell = Xceed.Grid.Cell;

namespace Pelvirel.Valvestar.UI.Wiz000Lib
{
    /// <summary>
    /// This page presents the options for a steam engineering, telling from where the engineer wants
    /// to perform the calculations and/or using specific values that overload the standard ones.
    /// </summary>
    public class CtlServiceConditionSteamOptions : CtlWithProcessWizardData
    {
        #region Fields

        /// <summary>
        /// WizardData is the business class that allows access to the wizard database, validation of input, etc.
        /// </summary>
        private Wiz000WizardData _wizardData;

        /// <summary>Smart unit controller.</summary>
        private XceedGridUnitController _unitController;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;
        
        #endregion

        /// <summary>
        /// Public Constructor. Only initializes the control components.
        /// </summary>
        public CtlServiceConditionSteamOptions()
        {
            // Registration runs before InitializeComponent, which is where the Xceed grids, rows
            // and cells of this page are created.
            Utils.RegisterXceedComponents();
            _wizardData = null;
            InitializeComponent(); // required call for the designer template.
        }

        public override void PopulateData(IWizardData wizardData)
        {
            // Binding is skipped in the designer and for any wizard data that is not a
            // Wiz000WizardData, so _wizardData and _unitController stay null in those cases; the
            // grid heights at the end are adjusted either way.
            if (!Pelvirel.Valvestar.Core.Utils.IsComponentInDesignMode(this) &&
                wizardData != null && wizardData is Wiz000WizardData)
            {
                // assign the resource strings for the grid cells
                cellSteamDataSource_Prompt.Value = "Wizard.ServiceConditionPage.labelSteamDataAccordingTo".GetResourceString();
                cellCaseForBlowOff_Prompt.Value = "Wizard.ServiceConditionPage.labelCaseForBlowOff".GetResourceString();

                _wizardData = (Wiz000WizardData)wizardData;
                // A new controller is made on every populate; UnBindData unregisters its two value
                // cells and sets it back to null.
                _unitController = new XceedGridUnitController();

                // The explicit cast throws InvalidCastException if the sizing's medium is not a
                // Steam object.
                var steam = (Steam)_wizardData.Sizing.Medium;

                // k table source
                Utils.SetupGridCellCombo(cellSteamDataSource_Value, 
                                         typeof(KTable), 
                                         _wizardData.Sizing.Configuration.KTableSource.ToString(),
                                         SteamDataSourceCombo_SelectionChangeCommitted);
                // The handler is run once by hand so the combo's current choice is written back to
                // the configuration, the medium refreshes k and v, and the read-only state of both
                // property cells matches the source. This happens before the cells are registered
                // below, so the unit controller receives the refreshed steam.k and steam.v.
                SteamDataSourceCombo_SelectionChangeCommitted(this, new EventArgs());
                
                // isentropic exponent
                _unitController.Register(cellIsentropicExponent_Value,
                                         cellIsentropicExponent_Unit,
                                         steam.k,
                                         new IsentropicExponentRule());
               
                // specific volume
                _unitController.Register(cellSpecificVolume_Value,
                                         cellSpecificVolume_Unit,
                                         steam.v,
                                         new SpecificVolumeGeneralRule());

                // designation of isentropic exponent
                Utils.GetSymbolDesignationText(DesignationNumbers.Valve_000_10_032,
                                               null, 
                                               cellIsentropicExponent_Prompt, 
                                               cellIsentropicExponent_Label, 
                                               _wizardData.Sizing);

                // designation of specific volume for steam
                Utils.GetSymbolDesignationText(DesignationNumbers.Valve_000_10_095,
                                               null,
                                               cellSpecificVolume_Prompt,
                                               cellSpecificVolume_Label,
                                               _wizardData.Sizing);

                // case for blow off
                string caseForblowOff = _wizardData.Sizing.CaseForBlowOf;
                // When no case for blow off is stored yet but the sizing has a fire case, the
                // combo starts on the fire-case entry, using the text EnumInfo produces for it.
                // Nothing is written back to the sizing until the user changes the combo.
                if (caseForblowOff == null && _wizardData.Sizing.FireCase != null)
                {
                    caseForblowOff = new EnumInfo(CaseForBlowOffEnum.CaseForBlowOff_Firecase, typeof(CaseForBlowOffEnum)).ToString();
                }
                Utils.SetupGridCellComboWithCustomEdit(cellCaseForBlowOff_Value,
                                                       caseForblowOff,
                                                       typeof(CaseForBlowOffEnum),
                                                       CaseForBlowOff_Changed);
            }

            // Both grids are resized to fit their rows, whether or not binding took place.
            Utils.SetActualGridHeight(gridInternal);
            Utils.SetActualGridHeight(gridSteamProperties);
        }

        public override void UnBindData()
        {
            // The null check lets UnBindData run harmlessly when PopulateData did not bind, and
            // when it is called twice in a row.
            if (_unitController != null) {
                _unitController.UnRegisterByValueCell(cellIsentropicExponent_Value);
                _unitController.UnRegisterByValueCell(cellSpecificVolume_Value);
                _unitController = null;
            }

            // This release runs even when nothing was bound, because it sits outside the null
            // check.
            Utils.ReleaseCellEditViewComboBox(cellSteamDataSource_Value, 
                                              SteamDataSourceCombo_SelectionChangeCommitted);
        }

        #region Event Handlers

        /// <summary>
        /// The stored value is the combo editor's current text. The cell is then set from the
        /// stored string so the grid shows exactly what the sizing holds.
        /// </summary>
        private void CaseForBlowOff_Changed(object sender, EventArgs e)
        {
            _wizardData.Sizing.CaseForBlowOf = ((GridComboBox) cellCaseForBlowOff_Value.CellEditor).Text;
            cellCaseForBlowOff_Value.Value = _wizardData.Sizing.CaseForBlowOf;
        }

        /// <summary>
        /// The call order matters: the new source must be in the configuration before
        /// Medium.OnChanged runs, so the medium recalculates from the chosen source. For example,
        /// choosing Manual unlocks both value cells, and any other KTable value locks them again.
        /// </summary>
        protected void SteamDataSourceCombo_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // get the source of the k value
            _wizardData.Sizing.Configuration.KTableSource = 
                    Utils.GetSelectedEnumItemFromCellCombo<KTable>(cellSteamDataSource_Value);

            // update the medium object so that it can update k, v, etc from the tables
            _wizardData.Sizing.Medium.OnChanged();          

            // gray out items depending on the datasource
            if (_wizardData.Sizing.Configuration.KTableSource == KTable.Manual)
            {
                // With the Manual source, the user may type k and v, and the cells can take focus.
                // These cells were registered with the unit controller together with
                // IsentropicExponentRule and SpecificVolumeGeneralRule.
                cellIsentropicExponent_Value.ReadOnly = false;
                cellIsentropicExponent_Value.CanBeCurrent = true;
                cellSpecificVolume_Value.ReadOnly = false;
                cellSpecificVolume_Value.CanBeCurrent = true;
            }
            else
            {
                // For a table source the cells can neither be edited nor become current, so they
                // only show the values the medium produced.
                cellIsentropicExponent_Value.ReadOnly = true;
                cellIsentropicExponent_Value.CanBeCurrent = false;
                cellSpecificVolume_Value.ReadOnly = true;
                cellSpecificVolume_Value.CanBeCurrent = false;
            }
        }

        /// <summary>
        /// Column widths are refitted from the prompt column's visible index. This handler is wired
        /// to the grid's Resize and ClientSizeChanged events and to the control's own Resize.
        /// </summary>
        private void gridInternal_Resize(object sender, EventArgs e)
        {
            Utils.ResizeGridColumns(gridInternal, columnPrompt.VisibleIndex);
        }

        /// <summary>
        /// Only this grid's Resize event is wired here, so changes to the client size alone do not
        /// refit its columns.
        /// </summary>
        private void gridSteamProperties_Resize(object sender, EventArgs e)
        {
            Utils.ResizeGridColumns(gridSteamProperties, colPrompt.VisibleIndex);
        }
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; 
        /// otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            // The components container is disposed only on an explicit dispose and only if the
            // designer created one.
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.gridInternal = new Xceed.Grid.GridControl();
            this.columnPrompt = new Xceed.Grid.Column();
            this.columnValue = new Xceed.Grid.Column();
            this.dataRowTemplate1 = new Xceed.Grid.DataRow();
            this.celldataRowTemplate1column1 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column2 = new Xceed.Grid.DataCell();
            this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
            this.cellcolumnManagerRow1column1 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column2 = new Xceed.Grid.ColumnManagerCell();
            this.rowSteamDataSource = new Xceed.Grid.ValueRow();
            this.cellSteamDataSource_Prompt = new Xceed.Grid.ValueCell();
            this.cellSteamDataSource_Value = new Xceed.Grid.ValueCell();
            this.labelOptions = new System.Windows.Forms.Label();
            this.labelSteamProperties = new System.Windows.Forms.Label();
            this.gridSteamProperties = new Xceed.Grid.GridControl();
            this.colPrompt = new Xceed.Grid.Column();
            this.colLabel = new Xceed.Grid.Column();
            this.colValue = new Xceed.Grid.Column();
            this.colUnit = new Xceed.Grid.Column();
            this.dataRowTemplate2 = new Xceed.Grid.DataRow();
            this.celldataRowTemplate2column1 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate2column2 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate2column3 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate2column4 = new Xceed.Grid.DataCell();
            this.columnManagerRow2 = new Xceed.Grid.ColumnManagerRow();
            this.cellcolumnManagerRow2column1 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow2column2 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow2column3 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow2column4 = new Xceed.Grid.ColumnManagerCell();
            this.valueRow1 = new Xceed.Grid.ValueRow();
            this.cellIsentropicExponent_Prompt = new Xceed.Grid.ValueCell();
            this.cellIsentropicExponent_Label = new Xceed.Grid.ValueCell();
            this.cellIsentropicExponent_Value = new Xceed.Grid.ValueCell();
            this.cellIsentropicExponent_Unit = new Xceed.Grid.ValueCell();
            this.valueRow2 = new Xceed.Grid.ValueRow();
            this.cellSpecificVolume_Prompt = new Xceed.Grid.ValueCell();
            this.cellSpecificVolume_Label = new Xceed.Grid.ValueCell();
            this.cellSpecificVolume_Value = new Xceed.Grid.ValueCell();
            this.cellSpecificVolume_Unit = new Xceed.Grid.ValueCell();
            this.cellVolumeFlowServPrompt = new Xceed.Grid.ValueCell();
            this.cellVolumeFlowServLabel = new Xceed.Grid.ValueCell();
            this.cellVolumeFlowServValue = new Xceed.Grid.ValueCell();
            this.cellVolumeFlowServUnit = new Xceed.Grid.ValueCell();
            this.valueCell1 = new Xceed.Grid.ValueCell();
            this.valueCell2 = new Xceed.Grid.ValueCell();
            this.valueCell3 = new Xceed.Grid.ValueCell();
            this.valueCell4 = new Xceed.Grid.ValueCell();
            this.valueCell5 = new Xceed.Grid.ValueCell();
            this.valueCell6 = new Xceed.Grid.ValueCell();
            this.valueCell7 = new Xceed.Grid.ValueCell();
            this.valueCell8 = new Xceed.Grid.ValueCell();
            this.rowCaseForBlowOff = new Xceed.Grid.ValueRow();
            this.cellCaseForBlowOff_Prompt = new Xceed.Grid.ValueCell();
            this.cellCaseForBlowOff_Value = new Xceed.Grid.ValueCell();
            ((System.ComponentModel.ISupportInitialize)(this.gridInternal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowSteamDataSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridSteamProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowCaseForBlowOff)).BeginInit();
            this.SuspendLayout();
            // 
            // gridInternal
            // 
            this.gridInternal.BackColor = System.Drawing.SystemColors.Control;
            this.gridInternal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.gridInternal.Columns.Add(this.columnPrompt);
            this.gridInternal.Columns.Add(this.columnValue);
            this.gridInternal.DataRowTemplate = this.dataRowTemplate1;
            this.gridInternal.Dock = System.Windows.Forms.DockStyle.Top;
            this.gridInternal.FixedHeaderRows.Add(this.columnManagerRow1);
            this.gridInternal.FooterRows.Add(this.rowSteamDataSource);
            this.gridInternal.FooterRows.Add(this.rowCaseForBlowOff);
            this.gridInternal.HideSelection = true;
            this.gridInternal.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Stretch;
            this.gridInternal.Location = new System.Drawing.Point(0, 28);
            this.gridInternal.Margin = new System.Windows.Forms.Padding(0);
            this.gridInternal.MinimumSize = new System.Drawing.Size(100, 20);
            this.gridInternal.Name = "gridInternal";
            this.gridInternal.RowSelectorPane.Visible = false;
            this.gridInternal.RowSelectorPane.Width = 0;
            this.gridInternal.ScrollBars = Xceed.Grid.GridScrollBars.Horizontal;
            this.gridInternal.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.gridInternal.SingleClickEdit = true;
            this.gridInternal.Size = new System.Drawing.Size(500, 44);
            this.gridInternal.TabIndex = 1;
            this.gridInternal.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
            this.gridInternal.Resize += new System.EventHandler(this.gridInternal_Resize);
            this.gridInternal.ClientSizeChanged += new System.EventHandler(this.gridInternal_Resize);
            // 
            // columnPrompt
            // 
            this.columnPrompt.VisibleIndex = 0;
            this.columnPrompt.Width = 310;
            this.columnPrompt.Initialize("column1", typeof(string));
            // 
            // columnValue
            // 
            this.columnValue.VisibleIndex = 1;
            this.columnValue.Width = 210;
            this.columnValue.Initialize("column2", typeof(string));
            // 
            // dataRowTemplate1
            // 
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column1);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column2);
            this.dataRowTemplate1.Height = 0;
            // 
            // celldataRowTemplate1column1
            // 
            this.celldataRowTemplate1column1.Initialize("column1");
            // 
            // celldataRowTemplate1column2
            // 
            this.celldataRowTemplate1column2.Initialize("column2");
            // 
            // columnManagerRow1
            // 
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column1);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column2);
            this.columnManagerRow1.Height = 0;
            this.columnManagerRow1.Visible = false;
            // 
            // cellcolumnManagerRow1column1
            // 
            this.cellcolumnManagerRow1column1.Initialize("column1");
            // 
            // cellcolumnManagerRow1column2
            // 
            this.cellcolumnManagerRow1column2.Initialize("column2");
            // 
            // rowSteamDataSource
            // 
            this.rowSteamDataSource.BackColor = System.Drawing.SystemColors.Window;
            this.rowSteamDataSource.Cells.Add(this.cellSteamDataSource_Prompt);
            this.rowSteamDataSource.Cells.Add(this.cellSteamDataSource_Value);
            this.rowSteamDataSource.Height = 21;
            this.rowSteamDataSource.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
            // 
            // cellSteamDataSource_Prompt
            // 
            this.cellSteamDataSource_Prompt.CanBeCurrent = false;
            this.cellSteamDataSource_Prompt.ReadOnly = true;
            this.cellSteamDataSource_Prompt.Value = "Steam data according to";
            this.cellSteamDataSource_Prompt.Initialize("column1");
            // 
            // cellSteamDataSource_Value
            // 
            this.cellSteamDataSource_Value.Initialize("column2");
            // 
            // labelOptions
            // 
            this.labelOptions.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelOptions.Location = new System.Drawing.Point(0, 5);
            this.labelOptions.Margin = new System.Windows.Forms.Padding(0);
            this.labelOptions.Name = "labelOptions";
            this.labelOptions.Padding = new System.Windows.Forms.Padding(11, 0, 0, 2);
            this.labelOptions.Size = new System.Drawing.Size(500, 24);
            this.labelOptions.TabIndex = 3;
            this.labelOptions.Text = "Options";
            this.labelOptions.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // labelSteamProperties
            // 
            this.labelSteamProperties.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelSteamProperties.Location = new System.Drawing.Point(0, 79);
            this.labelSteamProperties.Name = "labelSteamProperties";
            this.labelSteamProperties.Padding = new System.Windows.Forms.Padding(11, 0, 0, 0);
            this.labelSteamProperties.Size = new System.Drawing.Size(500, 23);
            this.labelSteamProperties.TabIndex = 5;
            this.labelSteamProperties.Text = "Steam properties";
            this.labelSteamProperties.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gridSteamProperties
            // 
            this.gridSteamProperties.BackColor = System.Drawing.SystemColors.Control;
            this.gridSteamProperties.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.gridSteamProperties.Columns.Add(this.colPrompt);
            this.gridSteamProperties.Columns.Add(this.colLabel);
            this.gridSteamProperties.Columns.Add(this.colValue);
            this.gridSteamProperties.Columns.Add(this.colUnit);
            this.gridSteamProperties.DataRowTemplate = this.dataRowTemplate2;
            this.gridSteamProperties.Dock = System.Windows.Forms.DockStyle.Top;
            this.gridSteamProperties.FixedHeaderRows.Add(this.columnManagerRow2);
            this.gridSteamProperties.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.gridSteamProperties.FooterRows.Add(this.valueRow1);
            this.gridSteamProperties.FooterRows.Add(this.valueRow2);
            this.gridSteamProperties.HideSelection = true;
            this.gridSteamProperties.Location = new System.Drawing.Point(0, 102);
            this.gridSteamProperties.Margin = new System.Windows.Forms.Padding(0);
            this.gridSteamProperties.Name = "gridSteamProperties";
            this.gridSteamProperties.RowSelectorPane.Visible = false;
            this.gridSteamProperties.RowSelectorPane.Width = 0;
            this.gridSteamProperties.ScrollBars = Xceed.Grid.GridScrollBars.Horizontal;
            this.gridSteamProperties.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.gridSteamProperties.ShowTreeLines = false;
            this.gridSteamProperties.SideMargin.Width = 0;
            this.gridSteamProperties.SingleClickEdit = true;
            this.gridSteamProperties.Size = new System.Drawing.Size(500, 45);
            this.gridSteamProperties.SynchronizeDetailGrids = false;
            this.gridSteamProperties.TabIndex = 6;
            this.gridSteamProperties.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
            this.gridSteamProperties.Resize += new System.EventHandler(this.gridSteamProperties_Resize);
            // 
            // colPrompt
            // 
            this.colPrompt.SortDirection = Xceed.Grid.SortDirection.None;
            this.colPrompt.VisibleIndex = 0;
            this.colPrompt.Width = 293;
            this.colPrompt.Initialize("column1", typeof(string));
            // 
            // colLabel
            // 
            this.colLabel.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
            this.colLabel.SortDirection = Xceed.Grid.SortDirection.None;
            this.colLabel.VisibleIndex = 1;
            this.colLabel.Width = 55;
            this.colLabel.Initialize("column2", typeof(string));
            // 
            // colValue
            // 
            this.colValue.SortDirection = Xceed.Grid.SortDirection.None;
            this.colValue.VisibleIndex = 2;
            this.colValue.Width = 85;
            this.colValue.Initialize("column3", typeof(string));
            // 
            // colUnit
            // 
            this.colUnit.SortDirection = Xceed.Grid.SortDirection.None;
            this.colUnit.VisibleIndex = 3;
            this.colUnit.Width = 70;
            this.colUnit.Initialize("column4", typeof(string));
            // 
            // dataRowTemplate2
            // 
            this.dataRowTemplate2.Cells.Add(this.celldataRowTemplate2column1);
            this.dataRowTemplate2.Cells.Add(this.celldataRowTemplate2column2);
            this.dataRowTemplate2.Cells.Add(this.celldataRowTemplate2column3);
            this.dataRowTemplate2.Cells.Add(this.celldataRowTemplate2column4);
            this.dataRowTemplate2.Height = 0;
            // 
            // celldataRowTemplate2column1
            // 
            this.celldataRowTemplate2column1.Initialize("column1");
            // 
            // celldataRowTemplate2column2
            // 
            this.celldataRowTemplate2column2.Initialize("column2");
            // 
            // celldataRowTemplate2column3
            // 
            this.celldataRowTemplate2column3.Initialize("column3");
            // 
            // celldataRowTemplate2column4
            // 
            this.celldataRowTemplate2column4.Initialize("column4");
            // 
            // columnManagerRow2
            // 
            this.columnManagerRow2.Cells.Add(this.cellcolumnManagerRow2column1);
            this.columnManagerRow2.Cells.Add(this.cellcolumnManagerRow2column2);
            this.columnManagerRow2.Cells.Add(this.cellcolumnManagerRow2column3);
            this.columnManagerRow2.Cells.Add(this.cellcolumnManagerRow2column4);
            this.columnManagerRow2.Height = 0;
            // 
            // cellcolumnManagerRow2column1
            // 
            this.cellcolumnManagerRow2column1.Initialize("column1");
            // 
            // cellcolumnManagerRow2column2
            // 
            this.cellcolumnManagerRow2column2.Initialize("column2");
            // 
            // cellcolumnManagerRow2column3
            // 
            this.cellcolumnManagerRow2column3.Initialize("column3");
            // 
            // cellcolumnManagerRow2column4
            // 
            this.cellcolumnManagerRow2column4.Initialize("column4");
            // 
            // valueRow1
            // 
            this.valueRow1.BackColor = System.Drawing.SystemColors.Window;
            this.valueRow1.Cells.Add(this.cellIsentropicExponent_Prompt);
            this.valueRow1.Cells.Add(this.cellIsentropicExponent_Label);
            this.valueRow1.Cells.Add(this.cellIsentropicExponent_Value);
            this.valueRow1.Cells.Add(this.cellIsentropicExponent_Unit);
            this.valueRow1.Height = 21;
            // 
            // cellIsentropicExponent_Prompt
            // 
            this.cellIsentropicExponent_Prompt.CanBeCurrent = false;
            this.cellIsentropicExponent_Prompt.ReadOnly = true;
            this.cellIsentropicExponent_Prompt.Value = "Isentropic exponent";
            this.cellIsentropicExponent_Prompt.Initialize("column1");
            // 
            // cellIsentropicExponent_Label
            // 
            this.cellIsentropicExponent_Label.CanBeCurrent = false;
            this.cellIsentropicExponent_Label.ReadOnly = true;
            this.cellIsentropicExponent_Label.Value = "k";
            this.cellIsentropicExponent_Label.Initialize("column2");
            // 
            // cellIsentropicExponent_Value
            // 
            this.cellIsentropicExponent_Value.Initialize("column3");
            // 
            // cellIsentropicExponent_Unit
            // 
            this.cellIsentropicExponent_Unit.CanBeCurrent = false;
            this.cellIsentropicExponent_Unit.ReadOnly = true;
            this.cellIsentropicExponent_Unit.Initialize("column4");
            // 
            // valueRow2
            // 
            this.valueRow2.BackColor = System.Drawing.SystemColors.Window;
            this.valueRow2.Cells.Add(this.cellSpecificVolume_Prompt);
            this.valueRow2.Cells.Add(this.cellSpecificVolume_Label);
            this.valueRow2.Cells.Add(this.cellSpecificVolume_Value);
            this.valueRow2.Cells.Add(this.cellSpecificVolume_Unit);
            this.valueRow2.Height = 21;
            // 
            // cellSpecificVolume_Prompt
            // 
            this.cellSpecificVolume_Prompt.CanBeCurrent = false;
            this.cellSpecificVolume_Prompt.ReadOnly = true;
            this.cellSpecificVolume_Prompt.Value = "Specific volume";
            this.cellSpecificVolume_Prompt.Initialize("column1");
            // 
            // cellSpecificVolume_Label
            // 
            this.cellSpecificVolume_Label.CanBeCurrent = false;
            this.cellSpecificVolume_Label.ReadOnly = true;
            this.cellSpecificVolume_Label.Value = "v";
            this.cellSpecificVolume_Label.Initialize("column2");
            // 
            // cellSpecificVolume_Value
            // 
            this.cellSpecificVolume_Value.Initialize("column3");
            // 
            // cellSpecificVolume_Unit
            // 
            this.cellSpecificVolume_Unit.Initialize("column4");
            // 
            // cellVolumeFlowServPrompt
            // 
            this.cellVolumeFlowServPrompt.CanBeCurrent = false;
            this.cellVolumeFlowServPrompt.ClipPartialLine = false;
            this.cellVolumeFlowServPrompt.ReadOnly = true;
            this.cellVolumeFlowServPrompt.Value = "Required volumeflow (service condition)";
            // 
            // cellVolumeFlowServLabel
            // 
            this.cellVolumeFlowServLabel.CanBeCurrent = false;
            this.cellVolumeFlowServLabel.Value = "qvb,ab";
            // 
            // valueCell1
            // 
            this.valueCell1.CanBeCurrent = false;
            this.valueCell1.ClipPartialLine = false;
            this.valueCell1.ReadOnly = true;
            this.valueCell1.Value = "Required volumeflow (service condition)";
            // 
            // valueCell2
            // 
            this.valueCell2.CanBeCurrent = false;
            this.valueCell2.Value = "qvb,ab";
            // 
            // valueCell5
            // 
            this.valueCell5.CanBeCurrent = false;
            this.valueCell5.ClipPartialLine = false;
            this.valueCell5.ReadOnly = true;
            this.valueCell5.Value = "Required volumeflow (service condition)";
            // 
            // valueCell6
            // 
            this.valueCell6.CanBeCurrent = false;
            this.valueCell6.Value = "qvb,ab";
            // 
            // rowCaseForBlowOff
            // 
            this.rowCaseForBlowOff.Cells.Add(this.cellCaseForBlowOff_Prompt);
            this.rowCaseForBlowOff.Cells.Add(this.cellCaseForBlowOff_Value);
            this.rowCaseForBlowOff.Height = 21;
            // 
            // cellCaseForBlowOff_Prompt
            // 
            this.cellCaseForBlowOff_Prompt.BackColor = System.Drawing.SystemColors.Window;
            this.cellCaseForBlowOff_Prompt.CanBeCurrent = false;
            this.cellCaseForBlowOff_Prompt.Value = "case for blow off";
            this.cellCaseForBlowOff_Prompt.Initialize("column1");
            // 
            // cellCaseForBlowOff_Value
            // 
            this.cellCaseForBlowOff_Value.BackColor = System.Drawing.SystemColors.Window;
            this.cellCaseForBlowOff_Value.Initialize("column2");
            // 
            // CtlServiceConditionSteamOptions
            // 
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.gridSteamProperties);
            this.Controls.Add(this.labelSteamProperties);
            this.Controls.Add(this.gridInternal);
            this.Controls.Add(this.labelOptions);
            this.MinimumSize = new System.Drawing.Size(500, 20);
            this.Name = "CtlServiceConditionSteamOptions";
            this.Size = new System.Drawing.Size(500, 147);
            this.Resize += new System.EventHandler(this.gridInternal_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.gridInternal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowSteamDataSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridSteamProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowCaseForBlowOff)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Designer-created grid parts. gridInternal holds the data-source and blow-off rows as
        /// footer rows under a hidden header. gridSteamProperties holds the k and v rows in prompt,
        /// label, value and unit columns, and its data row templates have zero height.
        /// </summary>
        private Xceed.Grid.GridControl gridInternal;
        private Xceed.Grid.Column columnPrompt;
        private Xceed.Grid.Column columnValue;
        private Xceed.Grid.DataRow dataRowTemplate1;
        private Xceed.Grid.DataCell celldataRowTemplate1column1;
        private Xceed.Grid.DataCell celldataRowTemplate1column2;
        private Xceed.Grid.ColumnManagerRow columnManagerRow1;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column1;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column2;
        private Xceed.Grid.ValueRow rowSteamDataSource;
        private Xceed.Grid.ValueCell cellSteamDataSource_Prompt;
        private Xceed.Grid.ValueCell cellSteamDataSource_Value;
        private System.Windows.Forms.Label labelOptions;
        private System.Windows.Forms.Label labelSteamProperties;
        private Xceed.Grid.GridControl gridSteamProperties;
        private Xceed.Grid.DataRow dataRowTemplate2;
        private Xceed.Grid.ColumnManagerRow columnManagerRow2;
        private Xceed.Grid.ValueCell cellVolumeFlowServPrompt;
        private Xceed.Grid.ValueCell cellVolumeFlowServLabel;
        private Xceed.Grid.ValueCell cellVolumeFlowServValue;
        private Xceed.Grid.ValueCell cellVolumeFlowServUnit;
        private Xceed.Grid.ValueCell valueCell1;
        private Xceed.Grid.ValueCell valueCell2;
        private Xceed.Grid.ValueCell valueCell3;
        private Xceed.Grid.ValueCell valueCell4;
        private Xceed.Grid.ValueRow valueRow1;
        private Xceed.Grid.ValueRow valueRow2;
        private Xceed.Grid.ValueCell valueCell5;
        private Xceed.Grid.ValueCell valueCell6;
        private Xceed.Grid.ValueCell valueCell7;
        private Xceed.Grid.ValueCell valueCell8;
        private Xceed.Grid.Column colPrompt;
        private Xceed.Grid.Column colLabel;
        private Xceed.Grid.Column colValue;
        private Xceed.Grid.Column colUnit;
        private Xceed.Grid.DataCell celldataRowTemplate2column1;
        private Xceed.Grid.DataCell celldataRowTemplate2column2;
        private Xceed.Grid.DataCell celldataRowTemplate2column3;
        private Xceed.Grid.DataCell celldataRowTemplate2column4;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow2column1;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow2column2;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow2column3;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow2column4;
        /// <summary>
        /// The _Value cells are the ones the unit controller binds and the data-source handler
        /// locks or unlocks, and the _Label cells receive the designation symbols.
        /// </summary>
        private Xceed.Grid.ValueCell cellIsentropicExponent_Prompt;
        private Xceed.Grid.ValueCell cellIsentropicExponent_Label;
        private Xceed.Grid.ValueCell cellIsentropicExponent_Value;
        private Xceed.Grid.ValueCell cellIsentropicExponent_Unit;
        private Xceed.Grid.ValueCell cellSpecificVolume_Prompt;
        private Xceed.Grid.ValueCell cellSpecificVolume_Label;
        private Xceed.Grid.ValueCell cellSpecificVolume_Value;
        private Xceed.Grid.ValueCell cellSpecificVolume_Unit;
        /// <summary>
        /// This row's value cell is set up as an editable combo by PopulateData, and
        /// CaseForBlowOff_Changed copies its text into the sizing.
        /// </summary>
        private Xceed.Grid.ValueRow rowCaseForBlowOff;
        private Xceed.Grid.ValueCell cellCaseForBlowOff_Prompt;
        private Xceed.Grid.ValueCell cellCaseForBlowOff_Value;
        #endregion
    }
}
