/*
 * Lets the user compose a gas mix on a wizard page. A combo lists stored gases, a spinner gives a
 * share, a grid shows the mix components bound directly to the sizing medium, and a summary grid
 * shows name, mix type, molar mass, k and Z. PopulateData wires everything to the Gas medium of a
 * Wiz000WizardData and starts loading the gas list on a thread-pool thread. It then blocks on a
 * modal waiting dialog until PopulateAsync, reached through EndFillDataset, fills the combo and
 * closes the dialog. The add, remove and new-gas buttons change the component list and rebind the
 * grid, while medium events keep the total label, spinner and buttons in step; UnBindData undoes
 * what PopulateData sets up.
 */
using System;
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.Controllers;
using Pelvirel.Valvestar.Core.DAL.Designations;
using Pelvirel.Valvestar.Core.DAL.Mediums;
using Pelvirel.Valvestar.Core.Mediums;
using Pelvirel.Valvestar.Core.Units;
using Pelvirel.Valvestar.Rules;
using Pelvirel.Valvestar.UI.Components;
using Pelvirel.Valvestar.UI.Wizard;
using Xceed.Grid;
using Xceed.Grid.Editors;
using Xceed.Validation;

namespace Pelvirel.Valvestar.UI.Wiz000Lib {
	/// <summary>
	/// Wizard page to compose a gas mix.
	/// </summary>
	public class CtlUserGasSelection : CtlWithProcessWizardData {
		#region Data Members

		/// <summary>
		/// Temporal dataset
		/// </summary>
		private GasesDataSet _tempDataSet;

		/// <summary>
		/// Links each summary value cell to its unit cell and to a physical quantity of the medium.
		/// PopulateData creates it when it is null, and UnBindData unregisters the three value
		/// cells and sets it back to null.
		/// </summary>
		private XceedGridUnitController unitController;

		/// <summary>
		/// WizardData 
		/// </summary>
		private Wiz000WizardData _wizardData;

		#endregion

		#region Constructor/Destructor

		/// <summary>
		/// Utils.RegisterXceedComponents runs before InitializeComponent, so it is done before the
		/// designer code creates any Xceed grid or validation object.
		/// </summary>
		public CtlUserGasSelection()
        {
            Utils.RegisterXceedComponents();
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        #endregion

		#region IWzChildForm Members

		/// <summary>
		/// This method runs both when the wizard shows the page and again from btnNewGas_Click, so
		/// each subscription is removed before it is added. The wait for the gas list happens
		/// inside this call, which returns only after the combo is filled or the load has failed.
		/// </summary>
		public override void PopulateData(IWizardData wizardData)
		{
		    // Any other wizard data type leaves the page untouched.
		    if (wizardData == null || !(wizardData is Wiz000WizardData))
		        return;
		    // Every handler below reads the medium through _wizardData.Sizing.Medium, so none of
		    // them can run before this assignment.
		    _wizardData = ((Wiz000WizardData) wizardData);
		    // The grid is hidden and unbound while its columns are rebuilt. It is shown again at
		    // the end of this method.
		    this.gridMix.Visible = false;
		    this.gridMix.DataSource = null;

		    // The designation text for the mix name goes into the prompt cell only. Passing null
		    // for the label cell leaves that cell untouched.
		    Utils.GetSymbolDesignationText(DesignationNumbers.MxDsignation, null, this.cellMixNamePrompt, null,_wizardData.Sizing);
		    this.cellTypeOfMixPrompt.Value = Utils.GetResourceString("Wizard.MediumSelection.labelTypeOfMix");

		    // Buttons
		    this.btnSelect.Text = Utils.GetResourceString("ButtonSelect");
		    this.btnNewGas.Text = Utils.GetResourceString("ButtonNew");
		    this.btnRemove.Text = Utils.GetResourceString("ButtonRemove");

		    // Gas mix table
		    Utils.GetSymbolDesignationText(DesignationNumbers.MolarMass, null, this.cellMolarmassPrompt, this.cellMolarmassLabel, _wizardData.Sizing);
		    // The k and Z prompts and their symbol labels are filled the same way as the molar
		    // mass row, using the current sizing.
		    Utils.GetSymbolDesignationText(DesignationNumbers.IsentropicExponent, null, this.cellKPrompt, this.cellKLabel, _wizardData.Sizing);
		    Utils.GetSymbolDesignationText(DesignationNumbers.CompressibilityFactor, null, this.cellZPrompt, this.cellZLabel, _wizardData.Sizing);

		    // The unit column is added before the generated ones. It has no matching Gas property
		    // and is not bound to data.
		    this.gridMix.Columns.Clear();
		    // After Columns.Clear the designer column must be added back by reference, because
		    // later code sets it up through the colMolarmassUnit field.
		    this.gridMix.Columns.Add(colMolarmassUnit);
		    // All properties of Gas become columns. They are hidden here, and only the ones
		    // configured below are shown.
		    this.gridMix.Columns.GenerateFromType(typeof (Gas));
		    // Make all columns invisibles
		    for (int i=0; i < this.gridMix.Columns.Count; i++)
		        this.gridMix.Columns[i].Visible = false;

		    // Visible Name Column
            int nDisplayIndex = 1;
		    // The lookups by name must match Gas property names, since the columns come from
		    // GenerateFromType. A name that is not found gives a null column, and the next line
		    // would throw. Visible indexes are given in order: Name 1, Formula 2, Molarmass 3,
		    // unit 4, k 5, Percentage 6.
		    Column column = gridMix.Columns["Name"];
		        this.dataRowTemplate.Cells[column.Index].CanBeCurrent = false;
		        column.Visible = true;
		        column.ReadOnly = true;
		        column.Width = 50;
		        column.VisibleIndex = nDisplayIndex++;
		        column.Title = Utils.GetResourceString("Name");
		    // A header cell is found by the same column index, so the title row and the data row
		    // template style the same column.
		    Cell cell = rowMixColumnTitle.Cells[column.Index];
		        cell.VerticalAlignment = VerticalAlignment.Center;
		        cell.HorizontalAlignment = HorizontalAlignment.Center;
		        this.dataRowTemplate.Cells[column.Index].CanBeCurrent = false;

		    //Gas Formula
		    column = gridMix.Columns["Formula"];
		        this.dataRowTemplate.Cells[column.Index].CanBeCurrent = false;
		        column.Visible = true;
		        column.ReadOnly = true;
		        column.Width = 100;
		        column.VisibleIndex = nDisplayIndex++;

		    cell = rowMixColumnTitle.Cells[column.Index];
		        // The designation call writes the formula title into the header cell. The column
		        // title is then copied from that cell's value, so this call must come first.
		        Utils.GetSymbolDesignationText(DesignationNumbers.ChemisrtyFormula, null, cell,null, _wizardData.Sizing);
		        column.Title = cell.Value.ToString();
		        cell.VerticalAlignment = VerticalAlignment.Center;
		        cell.HorizontalAlignment = HorizontalAlignment.Center;
		        this.dataRowTemplate.Cells[column.Index].CanBeCurrent = false;
		    
            // Molarmass
		    column = gridMix.Columns["Molarmass"];
		        column.Visible = true;
		        column.ReadOnly = true;
		        column.Width = 100;
		        column.VisibleIndex = nDisplayIndex++;
		        // Molar mass values use the display format from the sizing's unit settings, so
		        // they match the rest of the wizard.
		        column.FormatSpecifier = _wizardData.Sizing.UnitsInfo.MolarMass.Format;
		        column.HorizontalAlignment = HorizontalAlignment.Right;
		        column.VerticalAlignment = VerticalAlignment.Center;
		    cell = rowMixColumnTitle.Cells[column.Index];
		        Utils.GetSymbolDesignationText(DesignationNumbers.MolarMass, null,cell,null, _wizardData.Sizing);
		        column.Title = cell.Value.ToString();
		        cell.VerticalAlignment = VerticalAlignment.Center;
		        cell.HorizontalAlignment = HorizontalAlignment.Center;
		        this.dataRowTemplate.Cells[column.Index].CanBeCurrent = false;
		    
            // Molarmass unit
		    column = colMolarmassUnit;
		        column.Visible = true;
		        column.ReadOnly = true;
		        column.VisibleIndex = nDisplayIndex++;
		        // The unit column has no data, so its null text is what every row displays.
		        column.NullText = new EnumInfo(MolarMassUnit.kg_kmol, typeof(MolarMassUnit)).ToString();
                this.dataRowTemplate.Cells[column.Index].CanBeCurrent = false;
		    
            // K column
		    column = gridMix.Columns["k"];
		        column.Visible = true;
		        column.ReadOnly = true;
		        column.Width = 50;
		        column.VisibleIndex = nDisplayIndex++;
		        // The format shows at most two decimals and drops trailing zeros. For example,
		        // 1.3999 is shown as "1.4" and 1 as "1".
		        column.FormatSpecifier = "0.##";
		        column.Title = Utils.GetResourceString("k_Small.Header");
		        column.HorizontalAlignment = HorizontalAlignment.Right;
		        column.VerticalAlignment = VerticalAlignment.Center;
		    cell = rowMixColumnTitle.Cells[column.Index];
                cell.VerticalAlignment = VerticalAlignment.Center;
                cell.HorizontalAlignment = HorizontalAlignment.Center;
                this.dataRowTemplate.Cells[column.Index].CanBeCurrent = false;

            // Percentage column
            column = gridMix.Columns["Percentage"];
                column.Visible = true;
                // Percentage is the only visible column left editable. Because the grid is bound
                // to the component list, an edit changes that component's share directly.
                column.ReadOnly = false;
                column.Width = 50;
                // Percentage is the last visible column, so the index is not incremented.
                column.VisibleIndex = nDisplayIndex;
                // Shares are formatted with the same percentage format that
                // Medium_PercentageChanged uses for the total label.
                column.FormatSpecifier = _wizardData.Sizing.UnitsInfo.Percentage.Format;
            column.Title = "%";
                column.HorizontalAlignment = HorizontalAlignment.Right;
            column.VerticalAlignment = VerticalAlignment.Center;
                cell = rowMixColumnTitle.Cells[column.Index];
                cell.VerticalAlignment = VerticalAlignment.Center;
                cell.HorizontalAlignment = HorizontalAlignment.Center;
                // Percentage is the only cell in a mix row that can take focus. Every other cell
                // is set to CanBeCurrent false.
                this.dataRowTemplate.Cells[column.Index].CanBeCurrent = true;
                // The range rule excludes 0 and includes 100, matching the check in
                // btnSelect_Click.
                InputValueCriterionWithRule inputExpr = new InputValueCriterionWithRule(
                    new LeftExclusiveRangeRule(new Range(new Percentage(0, PercentageUnit.percent), new Percentage(100, PercentageUnit.percent))), 
                    this.dataRowTemplate.Cells[column.Index].CellEditorManager.TemplateControl,
                    true, 
                    ValidationLevel.High,
                    PercentageUnit.percent.ToString());
                // The criterion is attached to the Percentage cell of the data row template, whose
                // editor control was passed to it above.
                validationProvider.SetValidationExpression(this.dataRowTemplate.Cells[column.Index], inputExpr);


                // PopulateData assumes the sizing medium is a Gas. Any other medium type makes
                // this cast throw.
                Gas medium = (Gas)_wizardData.Sizing.Medium;
				// The grid is bound directly to the medium's component list, so edits to a share
				// go into the mix itself.
				this.gridMix.DataSource = medium.Components;

                // Mix Type
                Utils.SetupGridCellCombo(cellTypeOfMixValue, typeof(MixType), medium.MixType.ToString());
                // The editor is a GridComboBox only after SetupGridCellCombo has installed one.
                // Otherwise the mix-type sync and its subscription are skipped.
                object editor = this.cellTypeOfMixValue.CellEditor;
                if (editor != null && editor is GridComboBox)
                {
                    // This call runs once before subscribing so that the combo's initial selection
                    // is applied to the medium.
                    comboTypeOfMix_SelectionChangeCommitted(this, null);

                    GridComboBox cmb = (GridComboBox) editor;
                    // UnBindData removes this handler through ReleaseCellEditViewComboBox.
                    cmb.SelectionChangeCommitted -= new EventHandler(comboTypeOfMix_SelectionChangeCommitted);
                    cmb.SelectionChangeCommitted += new EventHandler(comboTypeOfMix_SelectionChangeCommitted);
                }

                // Create the unit controller if needed
                if (unitController == null)
                    unitController = new XceedGridUnitController();

                // Molar mass
                unitController.Register(this.cellMolarmassValue, this.cellMolarmassUnit,
                    (PhysicalEntity)medium.Molarmass1, new MolarMassRule());

                // K
                unitController.Register(this.cellKValue, this.cellKUnit,
                    (PhysicalEntity)medium.k1, new IsentropicExponentRule());

                // Z
                unitController.Register(this.cellZValue, this.cellZUnit,
                    (PhysicalEntity)medium.Z1, new CompresibilityRule());


                // Last initializations
                medium.Changed -= new EventHandler(Medium_Changed);
                medium.NameChanged -= new EventHandler(Medium_NameChanged);
                medium.PercentageChanged -= new EventHandler(Medium_PercentageChanged);
                // Because each handler is removed just before it is added, repeated PopulateData
                // calls leave exactly one subscription per event.
                medium.Changed += new EventHandler(Medium_Changed);
                medium.NameChanged += new EventHandler(Medium_NameChanged);
                medium.PercentageChanged += new EventHandler(Medium_PercentageChanged);
                // The handlers are called directly once so the controls reflect the medium as
                // loaded.
                Medium_Changed(this, null);
                // Called directly because binding a new data source does not resize the grid, and
                // the Name column's visible index is now set.
                gridMix_Resize(this, null);

                // Load the mediums asynchronously
                FillInvoker fi = new FillInvoker(FillDataSet);
                // FillDataSet runs on a thread-pool thread through the delegate's BeginInvoke.
                // EndFillDataset is called on that same worker thread when it finishes, so it must
                // not touch controls directly.
                fi.BeginInvoke(System.Globalization.CultureInfo.CurrentUICulture.LCID, new AsyncCallback(EndFillDataset), fi);

                // The dialog is modal, so this method stops here until PopulateAsync closes it.
                // The validation and the grid becoming visible therefore happen only after the gas
                // combo has been filled.
                waitingDialog.ShowDialog();

                // The worker's exception was stored by EndFillDataset and is rethrown here on the
                // calling thread, after the dialog has closed. The field is cleared first, so a
                // later populate does not throw a stale error.
                if (_fillException != null)
                {
                    Exception fillException = _fillException;
                    _fillException = null;
                    throw fillException;
                }

                // The name cell is validated once the name has been loaded, so an empty or invalid
                // designation is flagged right away.
                validationProvider.Validate(cellMixNameValue, true, true);
                this.gridMix.Visible = true;
		}
        
        
        /// <summary>
        /// Returns without doing anything unless a Gas medium is bound. Otherwise it removes the
        /// medium handlers, the combo handler and the three unit registrations, then unbinds the
        /// gas combo before disposing its dataset.
        /// </summary>
        public override void UnBindData()
		{
		    if (_wizardData == null || _wizardData.Sizing == null || _wizardData.Sizing.Medium == null || !(_wizardData.Sizing.Medium is Gas))
		        return;
		    Gas medium = (Gas) _wizardData.Sizing.Medium;
		    // Removing handlers through new delegate instances works because delegates compare
		    // equal when their target and method match.
		    medium.Changed -= new EventHandler(Medium_Changed);
		    medium.NameChanged -= new EventHandler(Medium_NameChanged);
		    medium.PercentageChanged -= new EventHandler(Medium_PercentageChanged);

		    // The helper receives a new delegate for the same method. This matches the handler
		    // that PopulateData added to the combo editor.
		    Utils.ReleaseCellEditViewComboBox(this.cellTypeOfMixValue, new EventHandler(comboTypeOfMix_SelectionChangeCommitted));

		    //Remove subscriptions
		    this.unitController.UnRegisterByValueCell(this.cellMolarmassValue);
		    this.unitController.UnRegisterByValueCell(this.cellKValue);
		    this.unitController.UnRegisterByValueCell(this.cellZValue);
		    // With the controller cleared, the next PopulateData creates a fresh one.
		    this.unitController = null;

		    // The combo is detached before dsMediums is disposed, so it no longer points at the
		    // table being disposed.
		    this.cmbMediums.DataSource = null;

		    // The designer dataset behind the gas combo is disposed here, after the combo has been
		    // unbound.
		    this.dsMediums.Dispose();
		}
		#endregion

        #region Waiting dialog data members

        /// <summary>
        /// Instances of the <see cref="WaitingDialog"/>
        /// </summary>
        private WaitingDialog waitingDialog = new WaitingDialog();

        /// <summary>
        /// Exception raised while loading the gases, passed back to PopulateData.
        /// </summary>
        private Exception _fillException;

        #endregion

        #region Async fill dataset actions

        /// <summary>
        /// The delegate matches FillDataSet so that it can be run through BeginInvoke and
        /// EndInvoke. Its LCID argument carries the UI culture captured on the calling thread.
        /// </summary>
        public delegate void FillInvoker(int LCID);

        /// <summary>
        /// This runs on a worker thread and only reads _wizardData and sets _tempDataSet.
        /// PopulateAsync reads _tempDataSet later, after EndInvoke has completed.
        /// </summary>
        private void FillDataSet(int LCID)
        {
            // Create a new destination dataset. 
            _tempDataSet = (GasesDataSet)this._wizardData.Sizing.GetMediums(LCID);
        }


        /// <summary>
        /// EndInvoke must be called once for each BeginInvoke. It also rethrows here any exception
        /// raised inside FillDataSet, which is kept for PopulateData.
        /// </summary>
        private void EndFillDataset(IAsyncResult result)
        {
            //Cast the state to a FillInvoker instance. 
            FillInvoker worker = (FillInvoker)result.AsyncState;
            //Call the worker's EndInvoke method to receive the results. 
            try
            {
                // EndInvoke waits for FillDataSet and rethrows any exception it raised.
                worker.EndInvoke(result);
            }
            catch (Exception ex)
            {
                // A failed load is recorded instead of being thrown on the worker thread.
                // PopulateAsync then only closes the dialog, and PopulateData rethrows the
                // exception.
                _fillException = ex;
            }
            // Access UI components by the form thread
            if ( 
                base.IsHandleCreated
                && base.InvokeRequired)
            {
                // Required when called from a thread other than the main one.
                base.Invoke(new System.Windows.Forms.MethodInvoker(PopulateAsync));
            }
            else
            {
                // This branch runs when no handle exists yet or when the callback is already on
                // the UI thread. In both cases PopulateAsync runs on the current thread.
                PopulateAsync();
            }
        }

        #region Populate Controls
        /// <summary>
        /// Runs on the UI thread when the control has a handle. It copies the loaded gases into the
        /// designer dataset, rebinds and sorts the combo, refreshes the buttons and closes the
        /// waiting dialog on both success and failure.
        /// </summary>
        private void PopulateAsync()
        {
            if (_fillException != null)
            {
                waitingDialog.Close();
                return;
            }
            // The combo is unbound first so that clearing and merging the rows does not fire
            // selection changes against a half-filled table.
            this.cmbMediums.DataSource = null;

            // Clearing first stops a repeated populate, such as after a new gas was added, from
            // merging on top of the old rows.
            this.dsMediums.Clear();
            // Merge copies the loaded rows into the designer dataset before the temporary one is
            // disposed. The column names below are read from the temporary dataset's schema.
            this.dsMediums.Merge(_tempDataSet);
            this._tempDataSet.Dispose();

            // The sort expression is built from the column name, for example "FULLNAME ASC", so
            // the combo lists gases alphabetically by full name.
            this.dsMediums.Gases.DefaultView.Sort = string.Format("{0} ASC", _tempDataSet.Gases.FULLNAMEColumn.ColumnName);
            this.cmbMediums.DataSource = this.dsMediums.Gases;
            this.cmbMediums.DisplayMember = _tempDataSet.Gases.FULLNAMEColumn.ColumnName;
            // The value member is the TEXTID column. UpdateAddButton compares the selected row's
            // TEXTID with each component's MediumId.
            this.cmbMediums.ValueMember = _tempDataSet.Gases.TEXTIDColumn.ColumnName;
            // Set the default selected item
            this.cmbMediums.SelectedValue = (int)1241;

            // The button states depend on the combo contents, so they are refreshed only after the
            // combo is rebound.
            UpdateAddButton();
            // Remove follows the grid visibility, which Medium_Changed set earlier. Only the add
            // state depends on the new combo contents.
            UpdateRemoveButton();

            // Closing the dialog releases the ShowDialog call waiting in PopulateData.
            waitingDialog.Close();
        }
        #endregion
	
		#endregion

        
        /// <summary>
        /// Gives the gas combo focus when the wizard moves focus to this page.
        /// </summary>
        public override void CustomFocus()
        {
			this.ActiveControl = this.cmbMediums;
        }

		/// <summary>
		/// Fits the mix grid columns to the width, based on the Name column's visible index. It is
		/// called directly after every rebinding as well as on Resize.
		/// </summary>
		private void gridMix_Resize(object sender, EventArgs e)
		{
		    // Autofit grid columns
			Column column = this.gridMix.Columns["Name"];
			// The lookup may return null while the columns are rebuilt, and resizing is skipped
			// then.
			if (column != null)
			    Utils.ResizeGridColumns(this.gridMix, column.VisibleIndex);
		}

		/// <summary>
		/// The summary grid is first fitted in width around its second column and then given the
		/// height of its rows. Both Resize and ClientSizeChanged call it, as do the summary cell
		/// handlers.
		/// </summary>
		private void gridSummary_Resize(object sender, EventArgs e)
		{
		    // Autofit grid columns
			if (colSummary02 != null)
			    Utils.ResizeGridColumns(this.gridSummary, colSummary02.VisibleIndex);
            // Set gris height
            Utils.SetActualGridHeight(this.gridSummary);
		}

		#region GUI Button Handlers
		/// <summary>
		/// Removes the mix component in the current grid row.
		/// </summary>
		private void btnRemove_Click(object sender, EventArgs e)
		{
		    // The current row is cast to an Xceed DataRow. When no row is current, nothing is
		    // removed but the buttons are still refreshed.
		    DataRow row = (DataRow)this.gridMix.CurrentRow;
		    if (row != null)
		    {
                // The component is identified by the value in the hidden Id column, not by row
                // position.
                int idCol = this.gridMix.Columns["Id"].Index;
                // The value is passed to RemoveComponent as a string, so the Id column's value is
                // converted with ToString.
                string gasID = row.Cells[idCol].Value.ToString();

                // The grid is detached while the component is removed so it never reads the
                // collection mid-change. It is rebound to the updated list afterwards.
                this.gridMix.DataSource = null;
                ((Gas)_wizardData.Sizing.Medium).RemoveComponent(gasID);

		        // Rebinding after the change makes the grid show the shortened component list.
		        this.gridMix.DataSource = ((Gas)_wizardData.Sizing.Medium).Components;
		        gridMix_Resize(this, null);
		    }

		    // Both buttons are refreshed even when no row was current, so their state always
		    // matches the mix.
		    UpdateAddButton();
		    UpdateRemoveButton();
		}

		/// <summary>
		/// Adds the gas selected in the combo as a new component, using the spinner value as its
		/// share.
		/// </summary>
		private void btnSelect_Click(object sender, EventArgs e)
		{
            GasesDataSet.GasesRow row = Utils.GetSelectedDataRowFromCombo<GasesDataSet.GasesRow>(this.cmbMediums);

            // Control input messages
            double percentage = Convert.ToDouble(this.edPercent.Value);
            // Only shares in (0, 100] are added. Other values are silently ignored, but the grid
            // and buttons are still refreshed.
            if (percentage > 0 && percentage <= 100)
            {
                // The new share is clipped so the total never exceeds 100. Example: with 70
                // already in the mix and 50 requested, only 30 is added.
                double actualPercent = ((Gas)_wizardData.Sizing.Medium).Percentage;
                // No more than a 100%
                if (actualPercent + percentage > 100)
                    percentage = 100 - actualPercent;

                // The new component is built from the selected dataset row and the share that may
                // have been clipped above.
                Gas medium = Gas.Create(row, percentage);
                ((Gas)_wizardData.Sizing.Medium).Components.Add(medium);
            }

            // The grid is rebound even when nothing was added, so it always shows the current
            // component list.
            this.gridMix.DataSource = (((Gas)_wizardData.Sizing.Medium).Components);
            gridMix_Resize(this, null);
            UpdateAddButton();
            UpdateRemoveButton();
		}


        /// <summary>
        /// Opens the gas editor dialog and then repopulates the whole page, so the gas combo is
        /// reloaded.
        /// </summary>
        private void btnNewGas_Click(object sender, EventArgs e)
        {
            // The dialog is created by name through FormsProxy.
            System.Windows.Forms.Form dlg = FormsProxy.Instance.Create("FormEditGases");
            // The wait cursor is set before the modal dialog opens.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            dlg.ShowDialog();
            // Close is called after ShowDialog returns, once the user has dismissed the editor.
            dlg.Close();

            // We need to populate to udpate the new gas that may have been added.
            PopulateData(_wizardData);
        }


		#endregion



        
        /// <summary>
        /// Handles the designer Load event.
        /// </summary>
        private void CtlUserGasSelection_Load(object sender, EventArgs e)
        {
            // The columns are fitted once the control is loaded and has its real size.
            gridMix_Resize(this, null);
        }

		/// <summary>
		/// Runs on any change of the medium, and once directly from PopulateData. The grid
		/// visibility is set first because UpdateRemoveButton and the label's enabled state read
		/// it.
		/// </summary>
		private void Medium_Changed(object sender, EventArgs e)
		{
            // The grid is shown only when the mix has at least one component. The remove button
            // and the total label follow this visibility.
            this.gridMix.Visible = ((Gas)_wizardData.Sizing.Medium).Components != null && ((Gas)_wizardData.Sizing.Medium).Components.Count > 0;
            // The add button depends on the new total share and component list, so it is
            // re-evaluated on every change.
            UpdateAddButton();
            UpdateRemoveButton();
            this.lblMixPersentage.Enabled = this.gridMix.Visible;
            // These calls push the current name and total share into the controls after any change
            // to the medium.
            Medium_NameChanged(this, null);
            Medium_PercentageChanged(this, null);
		}

        /// <summary>
        /// Copies the mix type chosen in the summary combo into the medium. PopulateData also calls
        /// it once with null arguments, which this method does not read.
        /// </summary>
        private void comboTypeOfMix_SelectionChangeCommitted(object sender, EventArgs e)
        {
            object editor = this.cellTypeOfMixValue.CellEditor;
            if (editor != null && editor is GridComboBox)
            {
                GridComboBox cmb = (GridComboBox) editor;
                if (cmb.SelectedItem != null && cmb.SelectedItem is EnumInfo)
                {
                    Gas medium = (Gas) _wizardData.Sizing.Medium;
                    // The combo item's value is turned back into the enum through its string form.
                    MixType selectedMediumType = (MixType) Enum.Parse(typeof (MixType), ((EnumInfo) cmb.SelectedItem).Value.ToString());
                    // The setter is called only on a real change so the medium raises no needless
                    // events.
                    if (medium.MixType != selectedMediumType)
                        medium.MixType = selectedMediumType;
                }
            }
        }


		/// <summary>
		/// Name of the Gas mix
		/// </summary>
		private void cellMixNameValue_ValueChanged(object sender, EventArgs e)
		{
            // The guard stops an update loop with Medium_NameChanged, which writes the medium's
            // name back into this cell.
            if (_wizardData.Sizing.Medium.Name != (string)this.cellMixNameValue.Value)
            {
                // Setting the medium's name is expected to raise NameChanged. The handler then
                // finds equal values and writes nothing back.
                _wizardData.Sizing.Medium.Name = (string) this.cellMixNameValue.Value;
            }
			// A changed name can change the text width, so the summary columns are refitted.
			gridSummary_Resize(this, EventArgs.Empty);
		}


        /// <summary>
        /// Medium name changes. For example, when it comes from a file
        /// </summary>
        private void Medium_NameChanged(object sender, EventArgs e)
        {
            // A name the cell or its validator rejects is ignored here and leaves the current cell
            // value as it is.
            try
            {
                // The name is written back only when it differs, which avoids re-raising
                // ValueChanged and re-validating.
                if ((string)this.cellMixNameValue.Value != _wizardData.Sizing.Medium.Name)
                {
                    // Writing the cell raises cellMixNameValue_ValueChanged. That handler sees an
                    // equal name and does not set the medium again.
                    this.cellMixNameValue.Value = _wizardData.Sizing.Medium.Name;
                    validationProvider.Validate(this.cellMixNameValue, true, true);
                }
            }
            catch (Exception)
            { // For example if value is not valid
            }
        }


        /// <summary>
        /// Runs when the total share of the mix changes, and also from Medium_Changed. It presets
        /// the spinner to the remaining share and rewrites the total label.
        /// </summary>
        private void Medium_PercentageChanged(object sender, EventArgs e)
        {
            double aux = ((Gas) _wizardData.Sizing.Medium).Percentage;
            if (double.IsNaN(aux))
                aux = 0;
            // The spinner is preset to the remaining share, clamped at 0. Example: with 65 % used
            // it shows 35. A NaN total counts as 0, so the spinner shows 100.
            double mix = 100 - aux;
            if (mix < 0)
                mix = 0;
            // The spinner holds a decimal, so the remaining share is converted from double.
            this.edPercent.Value = Convert.ToDecimal(mix);
            // The label is the resource text, a space, the total in the sizing's percentage
            // format, then a percent sign. For example, with 65 used it shows that text followed
            // by 65 in that format and "%".
            this.lblMixPersentage.Text = string.Format("{0} {1}%",
                Utils.GetResourceString("MixTotalPercentage"),
                aux.ToString(_wizardData.Sizing.UnitsInfo.Percentage.Format)
                );
        }
		
        #region Update buttons manager
        /// <summary>
        /// Enables the add button only when three things hold. The total share is below 100, the
        /// gas list is not empty, and the selected gas is not already in the mix. For example, a
        /// total of 100 disables it before the list is checked.
        /// </summary>
        private void UpdateAddButton()
        {
            double percentage = ((Gas)_wizardData.Sizing.Medium).Percentage;
            if (double.IsNaN(percentage))
                percentage = 0;
            // Adding is allowed only while the total share is below 100. A NaN total counts as 0.
            if (percentage < 100)
                btnSelect.Enabled = true;
            else
                btnSelect.Enabled = false;
            if (btnSelect.Enabled)
            {
                // With an empty gas list there is nothing to add, so the button stays disabled.
                if (cmbMediums.Items.Count > 0)
                {
                    Gas aux = (Gas) _wizardData.Sizing.Medium;
                    // The selected combo row is read as a dataset row so its TEXTID can be
                    // compared with the components.
                    GasesDataSet.GasesRow selectedItem = Utils.GetSelectedDataRowFromCombo<GasesDataSet.GasesRow>(cmbMediums);

                    // Do not allow add the same component twice
                    foreach (Gas component in aux.Components)
                    {
						// The same gas cannot be added twice. A gas counts as already present when
						// its MediumId equals the selected row's TEXTID.
						if (component.MediumId == selectedItem.TEXTID)
                        {
                            this.btnSelect.Enabled = false;
                            break;
                        }
                    }
                }
                else
                    btnSelect.Enabled = false;
            }
        }


        private void UpdateRemoveButton()
        {
            // Remove is enabled exactly when the grid is visible, that is, when there is something
            // to remove.
            this.btnRemove.Enabled = this.gridMix.Visible;
        }
        #endregion

        #region Dependencies beteewen Controls

		/// <summary>
		/// Every summary value or unit change refits the summary grid to its new content.
		/// </summary>
		private void gridSummary_cell_ValueChanged(object sender, EventArgs e)
		{
			gridSummary_Resize(this, EventArgs.Empty);
		}

        /// <summary>
        /// Choosing another gas can change whether it is already in the mix, so both buttons are
        /// refreshed.
        /// </summary>
        private void cmbMediums_SelectionChangeCommitted(object sender, EventArgs e)
        {
            UpdateAddButton();
            UpdateRemoveButton();
        }

        #endregion
  

        #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // The validation provider is disposed here directly, in addition to the designer
            // container.
            if( disposing )
            {
                if (components != null) 
                components.Dispose();
                validationProvider.Dispose();
            }
            // The base Dispose runs after the local resources, for both disposing values.
            base.Dispose( disposing );
        }


        #region Auto generated by MS Framework

        private System.Windows.Forms.Panel pnlCmbGasList;
        /// <summary>
        /// The gas list. PopulateAsync binds it to dsMediums.Gases, and btnSelect_Click and
        /// UpdateAddButton read its selected row.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbMediums;
        private System.Windows.Forms.Panel pnlGap;
		private Xceed.Grid.DataRow dataRowTemplate1;
		private Xceed.Grid.Column colSummaryPrompt;
		private Xceed.Grid.DataCell celldataRowTemplate1column1;
		private Xceed.Grid.Column colSummaryLabel;
		private Xceed.Grid.DataCell celldataRowTemplate1column2;
		private Xceed.Grid.Column colSummaryValue;
		private Xceed.Grid.DataCell celldataRowTemplate1column3;
		private Xceed.Grid.ValueCell cellAverageMolarMassPrompt;
		private Xceed.Grid.ValueCell cellAverageMolarMassLabel;
		private Xceed.Grid.ValueCell cellAverageMolarMassValue;
		private Xceed.Grid.ValueCell cellIsentropicExponentPrompt;
		private Xceed.Grid.ValueCell cellIsentropicExponentLabel;
		private Xceed.Grid.ValueCell cellIsentropicExponentValue;
		private System.Windows.Forms.Panel pnlGap02;
		private System.Windows.Forms.Panel pnlMediumList;
		private System.Windows.Forms.Panel pnlMediumSelection;
		private System.Windows.Forms.Label lblPercent;

		private Xceed.Grid.ColumnManagerRow rowMixColumnTitle;
		private System.Windows.Forms.Button btnSelect;
		private System.Windows.Forms.Panel pnlNewGasButton;
		private System.Windows.Forms.Button btnNewGas;
		/// <summary>
		/// Share for the next gas to add. btnSelect_Click reads it, and Medium_PercentageChanged
		/// presets it to the remaining share.
		/// </summary>
		private System.Windows.Forms.NumericUpDown edPercent;
		/// <summary>
		/// Grid bound to the medium's component list. Its visibility signals whether the mix has
		/// any components.
		/// </summary>
		private Xceed.Grid.GridControl gridMix;
		private Xceed.Grid.DataRow dataRowTemplate;
		/// <summary>
		/// Shows the mix total share. It is enabled only while the mix grid is visible.
		/// </summary>
		private System.Windows.Forms.Label lblMixPersentage;
		private Xceed.Grid.ColumnManagerCell cellrowMixColumnTitlecolumn1;
		private Xceed.Grid.DataCell celldataRowTemplatecolumn1;
		/// <summary>
		/// Mix grid column with no data behind it. Its null text shows the molar mass unit on every
		/// row.
		/// </summary>
		private Xceed.Grid.Column colMolarmassUnit;

		private Xceed.Grid.VisualGridElementStyle dataRowStyle1;
		private System.Windows.Forms.Panel pnlRemoveButton;
        /// <summary>
        /// Validates the mix name cell and the Percentage cells of the mix grid.
        /// </summary>
        private Xceed.Validation.ValidationProvider validationProvider;
		private System.Windows.Forms.Button btnRemove;
        private Xceed.Validation.DataTypeCriterion criterionMixName;
        private Xceed.Validation.RegularExpressionCriterion regularExpressionCriterion1;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components;
		/// <summary>
		/// Dataset behind the gas combo. PopulateAsync merges the loaded gases into it, and
		/// UnBindData disposes it.
		/// </summary>
		private Pelvirel.Valvestar.Core.DAL.Mediums.GasesDataSet dsMediums;
		private Xceed.Grid.DataRow dataRowTemplate2;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column1;
		private Xceed.Grid.DataCell celldataRowTemplate2column1;
		private Xceed.Grid.ValueCell cellvalueRow3column1;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column2;
		private Xceed.Grid.DataCell celldataRowTemplate2column2;
		private Xceed.Grid.ValueCell cellvalueRow3column2;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column3;
		private Xceed.Grid.DataCell celldataRowTemplate2column3;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column4;
		private Xceed.Grid.DataCell celldataRowTemplate2column4;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column5;
		private Xceed.Grid.DataCell celldataRowTemplate2column5;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column6;
		private Xceed.Grid.DataCell celldataRowTemplate2column6;
		private Xceed.Grid.ValueCell cellMixNamePrompt;
		/// <summary>
		/// Editable mix name. Its ValueChanged handler and Medium_NameChanged keep it equal to the
		/// medium's name.
		/// </summary>
		private Xceed.Grid.ValueCell cellMixNameValue;
		private Xceed.Grid.ValueCell cellMolarmassLabel;
		/// <summary>
		/// Molar mass value cell. PopulateData registers it with the unit controller together with
		/// cellMolarmassUnit.
		/// </summary>
		private Xceed.Grid.ValueCell cellMolarmassValue;
		private Xceed.Grid.ValueCell cellMolarmassUnit;
		private Xceed.Grid.ValueCell cellTypeOfMixPrompt;
		/// <summary>
		/// Mix type cell. PopulateData gives it a combo editor filled from the MixType values.
		/// </summary>
		private Xceed.Grid.ValueCell cellTypeOfMixValue;
		private Xceed.Grid.ValueCell cellMolarmassPrompt;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column7;
		private Xceed.Grid.DataCell celldataRowTemplate2column7;
		private Xceed.Grid.ValueCell cellvalueRow3column7;
		private Xceed.Grid.ValueCell cellvalueRow2column7;
		private Xceed.Grid.ValueCell cellvalueRow1column7;
		/// <summary>
		/// Summary grid. Its three footer rows hold the name, mix type and the molar mass, k and Z
		/// values.
		/// </summary>
		private Xceed.Grid.GridControl gridSummary;
		private Xceed.Grid.ValueCell cellKPrompt;
		private Xceed.Grid.ValueCell cellKLabel;
		private Xceed.Grid.ValueCell cellKValue;
		private Xceed.Grid.ValueCell cellKUnit;
		private Xceed.Grid.ValueCell cellZPrompt;
		private Xceed.Grid.ValueCell cellZLabel;
		private Xceed.Grid.ValueCell cellZValue;
		private Xceed.Grid.ValueCell cellZUnit;
		private Xceed.Grid.ValueRow rowSummary01;
		private Xceed.Grid.ValueRow rowSummary02;
		private Xceed.Grid.ValueRow rowSummary03;
		private Xceed.Grid.ColumnManagerRow rowSummaryTitle;
		private Xceed.Grid.Column colSummary01;
		/// <summary>
		/// Summary column used as the reference index when gridSummary_Resize fits the summary
		/// grid.
		/// </summary>
		private Xceed.Grid.Column colSummary02;
		private Xceed.Grid.Column colSummary04;
		private Xceed.Grid.Column colSummary05;
		private Xceed.Grid.Column colSummary06;
		private Xceed.Grid.Column colSummary03;
		private Xceed.Grid.Column colSummaryGap01;
        private Xceed.Grid.Column column1;
        private Xceed.Grid.DataCell celldataRowTemplatecolumn11;
        private Xceed.Grid.ColumnManagerCell cellrowMixColumnTitlecolumn11;
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtlUserGasSelection));
            Xceed.Validation.CustomValidationMessages customValidationMessages1 = new Xceed.Validation.CustomValidationMessages();
            this.pnlCmbGasList = new System.Windows.Forms.Panel();
            this.cmbMediums = new System.Windows.Forms.ComboBox();
            this.dsMediums = new Pelvirel.Valvestar.Core.DAL.Mediums.GasesDataSet();
            this.dataRowTemplate1 = new Xceed.Grid.DataRow();
            this.celldataRowTemplate1column1 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column2 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column3 = new Xceed.Grid.DataCell();
            this.colSummaryPrompt = new Xceed.Grid.Column();
            this.colSummaryLabel = new Xceed.Grid.Column();
            this.cellAverageMolarMassPrompt = new Xceed.Grid.ValueCell();
            this.cellAverageMolarMassLabel = new Xceed.Grid.ValueCell();
            this.cellAverageMolarMassValue = new Xceed.Grid.ValueCell();
            this.colSummaryValue = new Xceed.Grid.Column();
            this.cellIsentropicExponentPrompt = new Xceed.Grid.ValueCell();
            this.cellIsentropicExponentLabel = new Xceed.Grid.ValueCell();
            this.cellIsentropicExponentValue = new Xceed.Grid.ValueCell();
            this.pnlGap02 = new System.Windows.Forms.Panel();
            this.pnlMediumList = new System.Windows.Forms.Panel();
            this.edPercent = new System.Windows.Forms.NumericUpDown();
            this.lblPercent = new System.Windows.Forms.Label();
            this.btnSelect = new System.Windows.Forms.Button();
            this.gridMix = new Xceed.Grid.GridControl();
            this.colMolarmassUnit = new Xceed.Grid.Column();
            this.column1 = new Xceed.Grid.Column();
            this.dataRowTemplate = new Xceed.Grid.DataRow();
            this.celldataRowTemplatecolumn1 = new Xceed.Grid.DataCell();
            this.celldataRowTemplatecolumn11 = new Xceed.Grid.DataCell();
            this.dataRowStyle1 = new Xceed.Grid.VisualGridElementStyle();
            this.rowMixColumnTitle = new Xceed.Grid.ColumnManagerRow();
            this.cellrowMixColumnTitlecolumn1 = new Xceed.Grid.ColumnManagerCell();
            this.cellrowMixColumnTitlecolumn11 = new Xceed.Grid.ColumnManagerCell();
            this.pnlGap = new System.Windows.Forms.Panel();
            this.pnlMediumSelection = new System.Windows.Forms.Panel();
            this.pnlNewGasButton = new System.Windows.Forms.Panel();
            this.btnNewGas = new System.Windows.Forms.Button();
            this.gridSummary = new Xceed.Grid.GridControl();
            this.colSummary01 = new Xceed.Grid.Column();
            this.colSummary02 = new Xceed.Grid.Column();
            this.colSummary03 = new Xceed.Grid.Column();
            this.colSummary04 = new Xceed.Grid.Column();
            this.colSummary05 = new Xceed.Grid.Column();
            this.colSummary06 = new Xceed.Grid.Column();
            this.colSummaryGap01 = new Xceed.Grid.Column();
            this.dataRowTemplate2 = new Xceed.Grid.DataRow();
            this.celldataRowTemplate2column1 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate2column2 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate2column3 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate2column4 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate2column5 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate2column6 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate2column7 = new Xceed.Grid.DataCell();
            this.rowSummaryTitle = new Xceed.Grid.ColumnManagerRow();
            this.cellcolumnManagerRow1column1 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column2 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column3 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column4 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column5 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column6 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column7 = new Xceed.Grid.ColumnManagerCell();
            this.rowSummary01 = new Xceed.Grid.ValueRow();
            this.cellMixNamePrompt = new Xceed.Grid.ValueCell();
            this.cellMixNameValue = new Xceed.Grid.ValueCell();
            this.cellMolarmassPrompt = new Xceed.Grid.ValueCell();
            this.cellMolarmassLabel = new Xceed.Grid.ValueCell();
            this.cellMolarmassValue = new Xceed.Grid.ValueCell();
            this.cellMolarmassUnit = new Xceed.Grid.ValueCell();
            this.cellvalueRow1column7 = new Xceed.Grid.ValueCell();
            this.rowSummary02 = new Xceed.Grid.ValueRow();
            this.cellTypeOfMixPrompt = new Xceed.Grid.ValueCell();
            this.cellTypeOfMixValue = new Xceed.Grid.ValueCell();
            this.cellKPrompt = new Xceed.Grid.ValueCell();
            this.cellKLabel = new Xceed.Grid.ValueCell();
            this.cellKValue = new Xceed.Grid.ValueCell();
            this.cellKUnit = new Xceed.Grid.ValueCell();
            this.cellvalueRow2column7 = new Xceed.Grid.ValueCell();
            this.rowSummary03 = new Xceed.Grid.ValueRow();
            this.cellvalueRow3column1 = new Xceed.Grid.ValueCell();
            this.cellvalueRow3column2 = new Xceed.Grid.ValueCell();
            this.cellZPrompt = new Xceed.Grid.ValueCell();
            this.cellZLabel = new Xceed.Grid.ValueCell();
            this.cellZValue = new Xceed.Grid.ValueCell();
            this.cellZUnit = new Xceed.Grid.ValueCell();
            this.cellvalueRow3column7 = new Xceed.Grid.ValueCell();
            this.pnlRemoveButton = new System.Windows.Forms.Panel();
            this.btnRemove = new System.Windows.Forms.Button();
            this.lblMixPersentage = new System.Windows.Forms.Label();
            this.validationProvider = new Xceed.Validation.ValidationProvider();
            this.criterionMixName = new Xceed.Validation.DataTypeCriterion("Mix designation", Xceed.Validation.ValidationLevel.High, Xceed.Validation.ValidationDataType.String, true, false, true, customValidationMessages1);
            this.regularExpressionCriterion1 = new Xceed.Validation.RegularExpressionCriterion();
            this.pnlCmbGasList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dsMediums)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
            this.pnlMediumList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edPercent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridMix)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowMixColumnTitle)).BeginInit();
            this.pnlMediumSelection.SuspendLayout();
            this.pnlNewGasButton.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridSummary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowSummaryTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowSummary01)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowSummary02)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowSummary03)).BeginInit();
            this.pnlRemoveButton.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.validationProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlCmbGasList
            // 
            this.pnlCmbGasList.Controls.Add(this.cmbMediums);
            this.pnlCmbGasList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCmbGasList.Location = new System.Drawing.Point(0, 0);
            this.pnlCmbGasList.Name = "pnlCmbGasList";
            this.pnlCmbGasList.Size = new System.Drawing.Size(280, 27);
            this.pnlCmbGasList.TabIndex = 1;
            // 
            // cmbMediums
            // 
            this.cmbMediums.DataSource = this.dsMediums.Gases;
            this.cmbMediums.DisplayMember = "FULLNAME";
            this.cmbMediums.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbMediums.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMediums.FormattingEnabled = true;
            this.cmbMediums.Location = new System.Drawing.Point(0, 0);
            this.cmbMediums.MaxDropDownItems = 10;
            this.cmbMediums.Name = "cmbMediums";
            this.cmbMediums.Size = new System.Drawing.Size(280, 21);
            this.cmbMediums.TabIndex = 23;
            this.cmbMediums.ValueMember = "TEXTNR";
            this.cmbMediums.SelectionChangeCommitted += new System.EventHandler(this.cmbMediums_SelectionChangeCommitted);
            // 
            // dsMediums
            // 
            this.dsMediums.DataSetName = "GasesDataSet";
            this.dsMediums.Locale = new System.Globalization.CultureInfo("en-US");
            this.dsMediums.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // dataRowTemplate1
            // 
            this.dataRowTemplate1.AccessibleName = "Data row 1 in data row template";
            this.dataRowTemplate1.BackColor = System.Drawing.SystemColors.Window;
            this.dataRowTemplate1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.dataRowTemplate1.Height = 21;
            this.colSummaryPrompt.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            this.colSummaryPrompt.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.colSummaryPrompt.VisibleIndex = 0;
            this.colSummaryPrompt.Width = 230;
            this.colSummaryPrompt.Initialize("column1", typeof(string));
            this.colSummaryLabel.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
            this.colSummaryLabel.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.colSummaryLabel.VisibleIndex = 1;
            this.colSummaryLabel.Width = 40;
            this.colSummaryLabel.Initialize("column2", typeof(string));
            this.cellAverageMolarMassPrompt.BackColor = System.Drawing.SystemColors.Window;
            this.cellAverageMolarMassPrompt.Value = "Average molar mass";
            this.cellAverageMolarMassLabel.BackColor = System.Drawing.SystemColors.Window;
            this.cellAverageMolarMassLabel.Value = "M";
            this.cellAverageMolarMassValue.BackColor = System.Drawing.SystemColors.Window;
            this.cellAverageMolarMassValue.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
            this.colSummaryValue.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
            this.colSummaryValue.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.colSummaryValue.VisibleIndex = 2;
            this.colSummaryValue.Initialize("column3", typeof(string));
            this.cellIsentropicExponentPrompt.BackColor = System.Drawing.SystemColors.Window;
            this.cellIsentropicExponentPrompt.Value = "Isentropic exponent";
            this.cellIsentropicExponentLabel.BackColor = System.Drawing.SystemColors.Window;
            this.cellIsentropicExponentLabel.Value = "k";
            this.cellIsentropicExponentValue.BackColor = System.Drawing.SystemColors.Window;
            this.cellIsentropicExponentValue.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
            // 
            // pnlGap02
            // 
            this.pnlGap02.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlGap02.Location = new System.Drawing.Point(0, 27);
            this.pnlGap02.Name = "pnlGap02";
            this.pnlGap02.Size = new System.Drawing.Size(608, 7);
            this.pnlGap02.TabIndex = 4;
            // 
            // pnlMediumList
            // 
            this.pnlMediumList.Controls.Add(this.edPercent);
            this.pnlMediumList.Controls.Add(this.lblPercent);
            this.pnlMediumList.Controls.Add(this.btnSelect);
            this.pnlMediumList.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlMediumList.Location = new System.Drawing.Point(280, 0);
            this.pnlMediumList.Name = "pnlMediumList";
            this.pnlMediumList.Size = new System.Drawing.Size(208, 27);
            this.pnlMediumList.TabIndex = 14;
            // 
            // edPercent
            // 
            this.edPercent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.edPercent.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.edPercent.Location = new System.Drawing.Point(8, 0);
            this.edPercent.Name = "edPercent";
            this.edPercent.Size = new System.Drawing.Size(70, 21);
            this.edPercent.TabIndex = 4;
            this.edPercent.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.edPercent.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // lblPercent
            // 
            this.lblPercent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPercent.AutoSize = true;
            this.lblPercent.Location = new System.Drawing.Point(82, 3);
            this.lblPercent.Name = "lblPercent";
            this.lblPercent.Size = new System.Drawing.Size(18, 13);
            this.lblPercent.TabIndex = 6;
            this.lblPercent.Text = "%";
            this.lblPercent.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnSelect
            // 
            this.btnSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelect.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnSelect.Location = new System.Drawing.Point(107, 0);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(100, 22);
            this.btnSelect.TabIndex = 5;
            this.btnSelect.Text = "Select";
            this.btnSelect.UseMnemonic = false;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // gridMix
            // 
            this.gridMix.BackColor = System.Drawing.SystemColors.Control;
            this.gridMix.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.gridMix.Columns.Add(this.colMolarmassUnit);
            this.gridMix.Columns.Add(this.column1);
            this.gridMix.DataRowTemplate = this.dataRowTemplate;
            this.gridMix.DataRowTemplateStyles.Add(this.dataRowStyle1);
            this.gridMix.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridMix.FixedColumnSplitter.Visible = false;
            this.gridMix.FixedHeaderRows.Add(this.rowMixColumnTitle);
            this.gridMix.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            this.gridMix.Location = new System.Drawing.Point(0, 34);
            this.gridMix.Name = "gridMix";
            this.gridMix.RowSelectorPane.Visible = false;
            this.gridMix.SelectionMode = System.Windows.Forms.SelectionMode.One;
            this.gridMix.SingleClickEdit = true;
            this.gridMix.Size = new System.Drawing.Size(608, 131);
            this.gridMix.TabIndex = 17;
            this.gridMix.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.gridMix.Resize += new System.EventHandler(this.gridMix_Resize);
            // 
            // colMolarmassUnit
            // 
            this.colMolarmassUnit.CanBeSorted = false;
            this.colMolarmassUnit.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
            this.colMolarmassUnit.ReadOnly = true;
            this.colMolarmassUnit.Title = "";
            this.colMolarmassUnit.Visible = false;
            this.colMolarmassUnit.VisibleIndex = 0;
            this.colMolarmassUnit.Width = 60;
            this.colMolarmassUnit.Initialize("col01", typeof(string));
            this.column1.VisibleIndex = 1;
            this.column1.Initialize("column1", typeof(string));
            // 
            // dataRowTemplate
            // 
            this.dataRowTemplate.AutoHeightMode = Xceed.Grid.AutoHeightMode.EditorAndContent;
            this.dataRowTemplate.CanBeCurrent = true;
            this.dataRowTemplate.CanBeSelected = true;
            this.dataRowTemplate.Cells.Add(this.celldataRowTemplatecolumn1);
            this.dataRowTemplate.Cells.Add(this.celldataRowTemplatecolumn11);
            this.dataRowTemplate.FitHeightToEditors = true;
            this.dataRowTemplate.MinHeight = 21;
            this.celldataRowTemplatecolumn1.CanBeCurrent = false;
            this.celldataRowTemplatecolumn1.Initialize("col01");
            this.celldataRowTemplatecolumn11.NullText = "!!!!!!!!!!!!!";
            this.celldataRowTemplatecolumn11.Initialize("column1");
            // 
            // dataRowStyle1
            // 
            this.dataRowStyle1.BackColor = System.Drawing.SystemColors.Window;
            this.dataRowStyle1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            // 
            // rowMixColumnTitle
            // 
            this.rowMixColumnTitle.AllowColumnReorder = false;
            this.rowMixColumnTitle.AllowSort = false;
            this.rowMixColumnTitle.AutoHeightMode = Xceed.Grid.AutoHeightMode.EditorAndContent;
            this.rowMixColumnTitle.Cells.Add(this.cellrowMixColumnTitlecolumn1);
            this.rowMixColumnTitle.Cells.Add(this.cellrowMixColumnTitlecolumn11);
            this.rowMixColumnTitle.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.rowMixColumnTitle.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
            this.rowMixColumnTitle.MinHeight = 23;
            this.rowMixColumnTitle.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellrowMixColumnTitlecolumn1.Initialize("col01");
            this.cellrowMixColumnTitlecolumn11.Initialize("column1");
            // 
            // pnlGap
            // 
            this.pnlGap.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlGap.Location = new System.Drawing.Point(0, 218);
            this.pnlGap.Name = "pnlGap";
            this.pnlGap.Size = new System.Drawing.Size(608, 15);
            this.pnlGap.TabIndex = 20;
            // 
            // pnlMediumSelection
            // 
            this.pnlMediumSelection.Controls.Add(this.pnlCmbGasList);
            this.pnlMediumSelection.Controls.Add(this.pnlMediumList);
            this.pnlMediumSelection.Controls.Add(this.pnlNewGasButton);
            this.pnlMediumSelection.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlMediumSelection.Location = new System.Drawing.Point(0, 0);
            this.pnlMediumSelection.Name = "pnlMediumSelection";
            this.pnlMediumSelection.Size = new System.Drawing.Size(608, 27);
            this.pnlMediumSelection.TabIndex = 22;
            // 
            // pnlNewGasButton
            // 
            this.pnlNewGasButton.Controls.Add(this.btnNewGas);
            this.pnlNewGasButton.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlNewGasButton.Location = new System.Drawing.Point(488, 0);
            this.pnlNewGasButton.Name = "pnlNewGasButton";
            this.pnlNewGasButton.Size = new System.Drawing.Size(120, 27);
            this.pnlNewGasButton.TabIndex = 25;
            // 
            // btnNewGas
            // 
            this.btnNewGas.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNewGas.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnNewGas.Location = new System.Drawing.Point(20, 0);
            this.btnNewGas.Name = "btnNewGas";
            this.btnNewGas.Size = new System.Drawing.Size(100, 22);
            this.btnNewGas.TabIndex = 0;
            this.btnNewGas.Text = "New...";
            this.btnNewGas.Click += new System.EventHandler(this.btnNewGas_Click);
            // 
            // gridSummary
            // 
            this.gridSummary.BackColor = System.Drawing.SystemColors.Control;
            this.gridSummary.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.gridSummary.Columns.Add(this.colSummary01);
            this.gridSummary.Columns.Add(this.colSummary02);
            this.gridSummary.Columns.Add(this.colSummary03);
            this.gridSummary.Columns.Add(this.colSummary04);
            this.gridSummary.Columns.Add(this.colSummary05);
            this.gridSummary.Columns.Add(this.colSummary06);
            this.gridSummary.Columns.Add(this.colSummaryGap01);
            this.gridSummary.DataRowTemplate = this.dataRowTemplate2;
            this.gridSummary.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gridSummary.FixedHeaderRows.Add(this.rowSummaryTitle);
            this.gridSummary.FooterRows.Add(this.rowSummary01);
            this.gridSummary.FooterRows.Add(this.rowSummary02);
            this.gridSummary.FooterRows.Add(this.rowSummary03);
            this.gridSummary.Location = new System.Drawing.Point(0, 233);
            this.gridSummary.Margin = new System.Windows.Forms.Padding(0);
            this.gridSummary.Name = "gridSummary";
            this.gridSummary.RowSelectorPane.Visible = false;
            this.gridSummary.ScrollBars = Xceed.Grid.GridScrollBars.Horizontal;
            this.gridSummary.SingleClickEdit = true;
            this.gridSummary.Size = new System.Drawing.Size(608, 63);
            this.gridSummary.TabIndex = 29;
            this.gridSummary.Resize += new System.EventHandler(this.gridSummary_Resize);
            this.gridSummary.ClientSizeChanged += new System.EventHandler(this.gridSummary_Resize);
            // 
            // colSummary01
            // 
            this.colSummary01.SortDirection = Xceed.Grid.SortDirection.None;
            this.colSummary01.VisibleIndex = 0;
            this.colSummary01.Width = 99;
            this.colSummary01.Initialize("column1", typeof(string));
            // 
            // colSummary02
            // 
            this.colSummary02.SortDirection = Xceed.Grid.SortDirection.None;
            this.colSummary02.VisibleIndex = 1;
            this.colSummary02.Width = 200;
            this.colSummary02.Initialize("col02", typeof(string));
            // 
            // colSummary03
            // 
            this.colSummary03.SortDirection = Xceed.Grid.SortDirection.None;
            this.colSummary03.VisibleIndex = 3;
            this.colSummary03.Width = 138;
            this.colSummary03.Initialize("column3", typeof(string));
            // 
            // colSummary04
            // 
            this.colSummary04.CanBeSorted = false;
            this.colSummary04.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
            this.colSummary04.SortDirection = Xceed.Grid.SortDirection.None;
            this.colSummary04.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.colSummary04.VisibleIndex = 4;
            this.colSummary04.Width = 30;
            this.colSummary04.Initialize("column4", typeof(string));
            // 
            // colSummary05
            // 
            this.colSummary05.SortDirection = Xceed.Grid.SortDirection.None;
            this.colSummary05.VisibleIndex = 5;
            this.colSummary05.Width = 50;
            this.colSummary05.Initialize("column5", typeof(string));
            // 
            // colSummary06
            // 
            this.colSummary06.SortDirection = Xceed.Grid.SortDirection.None;
            this.colSummary06.VisibleIndex = 6;
            this.colSummary06.Width = 75;
            this.colSummary06.Initialize("column6", typeof(string));
            // 
            // colSummaryGap01
            // 
            this.colSummaryGap01.SortDirection = Xceed.Grid.SortDirection.None;
            this.colSummaryGap01.VisibleIndex = 2;
            this.colSummaryGap01.Width = 5;
            this.colSummaryGap01.Initialize("column7", typeof(string));
            // 
            // dataRowTemplate2
            // 
            this.dataRowTemplate2.Cells.Add(this.celldataRowTemplate2column1);
            this.dataRowTemplate2.Cells.Add(this.celldataRowTemplate2column2);
            this.dataRowTemplate2.Cells.Add(this.celldataRowTemplate2column3);
            this.dataRowTemplate2.Cells.Add(this.celldataRowTemplate2column4);
            this.dataRowTemplate2.Cells.Add(this.celldataRowTemplate2column5);
            this.dataRowTemplate2.Cells.Add(this.celldataRowTemplate2column6);
            this.dataRowTemplate2.Cells.Add(this.celldataRowTemplate2column7);
            this.dataRowTemplate2.Height = 0;
            this.celldataRowTemplate2column1.Initialize("column1");
            this.celldataRowTemplate2column2.Initialize("col02");
            this.celldataRowTemplate2column3.Initialize("column3");
            this.celldataRowTemplate2column4.Initialize("column4");
            this.celldataRowTemplate2column5.Initialize("column5");
            this.celldataRowTemplate2column6.Initialize("column6");
            this.celldataRowTemplate2column7.Initialize("column7");
            // 
            // rowSummaryTitle
            // 
            this.rowSummaryTitle.Cells.Add(this.cellcolumnManagerRow1column1);
            this.rowSummaryTitle.Cells.Add(this.cellcolumnManagerRow1column2);
            this.rowSummaryTitle.Cells.Add(this.cellcolumnManagerRow1column3);
            this.rowSummaryTitle.Cells.Add(this.cellcolumnManagerRow1column4);
            this.rowSummaryTitle.Cells.Add(this.cellcolumnManagerRow1column5);
            this.rowSummaryTitle.Cells.Add(this.cellcolumnManagerRow1column6);
            this.rowSummaryTitle.Cells.Add(this.cellcolumnManagerRow1column7);
            this.rowSummaryTitle.Height = 0;
            this.cellcolumnManagerRow1column1.Initialize("column1");
            this.cellcolumnManagerRow1column2.Initialize("col02");
            this.cellcolumnManagerRow1column3.Initialize("column3");
            this.cellcolumnManagerRow1column4.Initialize("column4");
            this.cellcolumnManagerRow1column5.Initialize("column5");
            this.cellcolumnManagerRow1column6.Initialize("column6");
            this.cellcolumnManagerRow1column7.Initialize("column7");
            // 
            // rowSummary01
            // 
            this.rowSummary01.AutoHeightMode = Xceed.Grid.AutoHeightMode.EditorAndContent;
            this.rowSummary01.BackColor = System.Drawing.SystemColors.Window;
            this.rowSummary01.Cells.Add(this.cellMixNamePrompt);
            this.rowSummary01.Cells.Add(this.cellMixNameValue);
            this.rowSummary01.Cells.Add(this.cellMolarmassPrompt);
            this.rowSummary01.Cells.Add(this.cellMolarmassLabel);
            this.rowSummary01.Cells.Add(this.cellMolarmassValue);
            this.rowSummary01.Cells.Add(this.cellMolarmassUnit);
            this.rowSummary01.Cells.Add(this.cellvalueRow1column7);
            this.rowSummary01.MinHeight = 21;
            this.rowSummary01.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellMixNamePrompt.CanBeCurrent = false;
            this.cellMixNamePrompt.ReadOnly = true;
            this.cellMixNamePrompt.Value = "Designation";
            this.cellMixNamePrompt.Initialize("column1");
            this.cellMixNameValue.ClipPartialLine = false;
            this.validationProvider.SetValidationExpression(this.cellMixNameValue, this.criterionMixName);
            this.cellMixNameValue.ValueChanged += new System.EventHandler(this.cellMixNameValue_ValueChanged);
            this.cellMixNameValue.Initialize("col02");
            this.cellMolarmassPrompt.CanBeCurrent = false;
            this.cellMolarmassPrompt.ReadOnly = true;
            this.cellMolarmassPrompt.Value = "Molar mass";
            this.cellMolarmassPrompt.Initialize("column3");
            this.cellMolarmassLabel.CanBeCurrent = false;
            this.cellMolarmassLabel.ReadOnly = true;
            this.cellMolarmassLabel.Value = "M";
            this.cellMolarmassLabel.Initialize("column4");
            this.cellMolarmassValue.ValueChanged += new System.EventHandler(this.gridSummary_cell_ValueChanged);
            this.cellMolarmassValue.Initialize("column5");
            this.cellMolarmassUnit.CanBeCurrent = true;
            this.cellMolarmassUnit.ReadOnly = false;
            this.cellMolarmassUnit.ValueChanged += new System.EventHandler(this.gridSummary_cell_ValueChanged);
            this.cellMolarmassUnit.Initialize("column6");
            this.cellvalueRow1column7.CanBeCurrent = false;
            this.cellvalueRow1column7.ReadOnly = true;
            this.cellvalueRow1column7.Visible = false;
            this.cellvalueRow1column7.Initialize("column7");
            // 
            // rowSummary02
            // 
            this.rowSummary02.AutoHeightMode = Xceed.Grid.AutoHeightMode.EditorAndContent;
            this.rowSummary02.BackColor = System.Drawing.SystemColors.Window;
            this.rowSummary02.Cells.Add(this.cellTypeOfMixPrompt);
            this.rowSummary02.Cells.Add(this.cellTypeOfMixValue);
            this.rowSummary02.Cells.Add(this.cellKPrompt);
            this.rowSummary02.Cells.Add(this.cellKLabel);
            this.rowSummary02.Cells.Add(this.cellKValue);
            this.rowSummary02.Cells.Add(this.cellKUnit);
            this.rowSummary02.Cells.Add(this.cellvalueRow2column7);
            this.rowSummary02.MinHeight = 21;
            this.rowSummary02.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellTypeOfMixPrompt.CanBeCurrent = false;
            this.cellTypeOfMixPrompt.ReadOnly = true;
            this.cellTypeOfMixPrompt.Value = "Type of mix";
            this.cellTypeOfMixPrompt.Initialize("column1");
            this.cellTypeOfMixValue.ValueChanged += new System.EventHandler(this.gridSummary_cell_ValueChanged);
            this.cellTypeOfMixValue.Initialize("col02");
            this.cellKPrompt.CanBeCurrent = false;
            this.cellKPrompt.ReadOnly = true;
            this.cellKPrompt.Value = "Isentropic exponent";
            this.cellKPrompt.Initialize("column3");
            this.cellKLabel.CanBeCurrent = false;
            this.cellKLabel.ReadOnly = true;
            this.cellKLabel.Value = "k";
            this.cellKLabel.Initialize("column4");
            this.cellKValue.ValueChanged += new System.EventHandler(this.gridSummary_cell_ValueChanged);
            this.cellKValue.Initialize("column5");
            this.cellKUnit.CanBeCurrent = false;
            this.cellKUnit.ReadOnly = true;
            this.cellKUnit.ValueChanged += new System.EventHandler(this.gridSummary_cell_ValueChanged);
            this.cellKUnit.Initialize("column6");
            this.cellvalueRow2column7.CanBeCurrent = false;
            this.cellvalueRow2column7.ReadOnly = true;
            this.cellvalueRow2column7.Visible = false;
            this.cellvalueRow2column7.Initialize("column7");
            // 
            // rowSummary03
            // 
            this.rowSummary03.AutoHeightMode = Xceed.Grid.AutoHeightMode.EditorAndContent;
            this.rowSummary03.BackColor = System.Drawing.SystemColors.Window;
            this.rowSummary03.Cells.Add(this.cellvalueRow3column1);
            this.rowSummary03.Cells.Add(this.cellvalueRow3column2);
            this.rowSummary03.Cells.Add(this.cellZPrompt);
            this.rowSummary03.Cells.Add(this.cellZLabel);
            this.rowSummary03.Cells.Add(this.cellZValue);
            this.rowSummary03.Cells.Add(this.cellZUnit);
            this.rowSummary03.Cells.Add(this.cellvalueRow3column7);
            this.rowSummary03.MinHeight = 21;
            this.rowSummary03.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellvalueRow3column1.CanBeCurrent = false;
            this.cellvalueRow3column1.ReadOnly = true;
            this.cellvalueRow3column1.Initialize("column1");
            this.cellvalueRow3column2.CanBeCurrent = false;
            this.cellvalueRow3column2.ReadOnly = true;
            this.cellvalueRow3column2.ValueChanged += new System.EventHandler(this.gridSummary_cell_ValueChanged);
            this.cellvalueRow3column2.Initialize("col02");
            this.cellZPrompt.CanBeCurrent = false;
            this.cellZPrompt.ReadOnly = true;
            this.cellZPrompt.Value = "Compressibility factor";
            this.cellZPrompt.Initialize("column3");
            this.cellZLabel.CanBeCurrent = false;
            this.cellZLabel.ReadOnly = true;
            this.cellZLabel.Value = "Z";
            this.cellZLabel.Initialize("column4");
            this.cellZValue.ValueChanged += new System.EventHandler(this.gridSummary_cell_ValueChanged);
            this.cellZValue.Initialize("column5");
            this.cellZUnit.CanBeCurrent = false;
            this.cellZUnit.ReadOnly = true;
            this.cellZUnit.ValueChanged += new System.EventHandler(this.gridSummary_cell_ValueChanged);
            this.cellZUnit.Initialize("column6");
            this.cellvalueRow3column7.CanBeCurrent = false;
            this.cellvalueRow3column7.ReadOnly = true;
            this.cellvalueRow3column7.Visible = false;
            this.cellvalueRow3column7.Initialize("column7");
            // 
            // pnlRemoveButton
            // 
            this.pnlRemoveButton.Controls.Add(this.btnRemove);
            this.pnlRemoveButton.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlRemoveButton.Location = new System.Drawing.Point(0, 185);
            this.pnlRemoveButton.Name = "pnlRemoveButton";
            this.pnlRemoveButton.Size = new System.Drawing.Size(608, 33);
            this.pnlRemoveButton.TabIndex = 24;
            // 
            // btnRemove
            // 
            this.btnRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRemove.Location = new System.Drawing.Point(508, 9);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(100, 22);
            this.btnRemove.TabIndex = 0;
            this.btnRemove.Text = "Remove";
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // lblMixPersentage
            // 
            this.lblMixPersentage.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblMixPersentage.Location = new System.Drawing.Point(0, 165);
            this.lblMixPersentage.Name = "lblMixPersentage";
            this.lblMixPersentage.Size = new System.Drawing.Size(608, 20);
            this.lblMixPersentage.TabIndex = 28;
            this.lblMixPersentage.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // validationProvider
            // 
            this.validationProvider.Icon = ((System.Drawing.Icon)(resources.GetObject("validationProvider.Icon")));
            this.criterionMixName.CaseSensitive = false;
            this.criterionMixName.CriterionName = "Mix designation";
            this.criterionMixName.DataType = Xceed.Validation.ValidationDataType.String;
            this.criterionMixName.RequiredField = true;
            this.criterionMixName.Trim = true;
            this.regularExpressionCriterion1.CaseSensitive = false;
            this.regularExpressionCriterion1.CriterionName = "Positive values";
            this.regularExpressionCriterion1.RegularExpression = "^([0-9]*[,\\.])?[0-9]+$|^-$";
            this.regularExpressionCriterion1.RequiredField = true;
            this.regularExpressionCriterion1.Trim = true;
            // 
            // CtlUserGasSelection
            // 
            this.Controls.Add(this.gridMix);
            this.Controls.Add(this.lblMixPersentage);
            this.Controls.Add(this.pnlRemoveButton);
            this.Controls.Add(this.pnlGap02);
            this.Controls.Add(this.pnlMediumSelection);
            this.Controls.Add(this.pnlGap);
            this.Controls.Add(this.gridSummary);
            this.Name = "CtlUserGasSelection";
            this.Size = new System.Drawing.Size(608, 296);
            this.Load += new System.EventHandler(this.CtlUserGasSelection_Load);
            this.pnlCmbGasList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dsMediums)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
            this.pnlMediumList.ResumeLayout(false);
            this.pnlMediumList.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edPercent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridMix)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowMixColumnTitle)).EndInit();
            this.pnlMediumSelection.ResumeLayout(false);
            this.pnlNewGasButton.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridSummary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowSummaryTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowSummary01)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowSummary02)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowSummary03)).EndInit();
            this.pnlRemoveButton.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.validationProvider)).EndInit();
            this.ResumeLayout(false);

		}
        #endregion
		#endregion

	}
}
