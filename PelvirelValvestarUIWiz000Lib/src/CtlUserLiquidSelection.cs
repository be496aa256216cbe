/*
 * Provides a wizard page on which the user builds a liquid mix: liquids are picked from a combo
 * with a share in percent, added as components of the sizing's Liquid medium and listed in
 * gridMix, while gridSummary edits the mix name, mix type, density and viscosity. PopulateData
 * must run first, since it binds the Wiz000WizardData that nearly every handler reads, builds the
 * grid columns, subscribes to the medium's events and starts loading the liquid list on a
 * background thread behind a modal waiting dialog. EndFillDataset hands the loaded set back to the
 * UI thread, and PopulateAsync merges it into the combo's dataset and closes the dialog. From then
 * on the medium's Changed, NameChanged and PercentageChanged events keep the grid, buttons,
 * spinner and total label in step, and UnBindData removes the subscriptions and unit registrations
 * again.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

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

namespace Pelvirel.Valvestar.UI.Wiz000Lib
{
	using CellEditorManager = Xceed.Grid.CellEditorManager;
	using DataRow = Xceed.Grid.DataRow;
	using HorizontalAlignment = Xceed.Grid.HorizontalAlignment;
	using VerticalAlignment = Xceed.Grid.VerticalAlignment;

	/// <summary>
	/// Gather the liquid selection from user.
	/// </summary>
	public class CtlUserLiquidSelection : CtlWithProcessWizardData
	{
		// Temporary dataset requested from the data access layer object.
		private LiquidsDataSet _tempDataSet;

		/// <summary>
		/// Call back function for retrieving the dataset of liquids.
		/// </summary>
		public delegate void FillInvoker(Int32 LCID);

		/// <summary>
		/// Dialog shown while the liquids are loaded.
		/// </summary>
		private WaitingDialog waitingDialog = new WaitingDialog();

		/// <summary>
		/// Ties each summary value cell to its unit cell and rule; UnBindData sets it to null and
		/// PopulateData creates a new one when it finds it null.
		/// </summary>
		private XceedGridUnitController unitController = new XceedGridUnitController();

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
		private System.Windows.Forms.Label lblPercent;
		private Xceed.Grid.ColumnManagerRow rowMixColumnTitle;
		private System.Windows.Forms.Button btnSelect;
		private System.Windows.Forms.NumericUpDown edPercent;
		private Xceed.Grid.GridControl gridMix;
		private Xceed.Grid.DataRow dataRowTemplate;
		private System.Windows.Forms.Panel pnlCmbMediumList;
		private System.Windows.Forms.Panel pnlGap;
		private System.Windows.Forms.Button btnRemove;
		private System.Windows.Forms.Panel pnlRemoveButton;
		/// <summary>
		/// Stays null because InitializeComponent never creates a container, so Dispose skips it.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Panel pnlGap02;
		private System.Windows.Forms.Panel pnlMediumList;
		private System.Windows.Forms.Panel pnlMediumSelection;
		private System.Windows.Forms.ComboBox cmbMediums;
		private System.Windows.Forms.Panel pnlNewMediumButton;
		private System.Windows.Forms.Button btnNewMedium;
		private System.Windows.Forms.Label lblMixPersentage;
		private Xceed.Grid.Column colDensityUnit;
		private Xceed.Grid.ColumnManagerCell cellrowMixColumnTitlecol01;
		private Xceed.Grid.DataCell celldataRowTemplatecol01;
		private Xceed.Grid.ColumnManagerRow rowSummaruColumnTitle;
		private Xceed.Grid.DataRow rowSummaryDataTemplate;
		private Xceed.Grid.ColumnManagerCell cellrowSummaruColumnTitlecolumn1;
		private Xceed.Grid.DataCell cellrowSummaryDataTemplatecolumn1;
		private Xceed.Grid.GridControl gridSummary;
		private Xceed.Grid.ValueRow rowSummary01;
		private Xceed.Grid.ValueRow rowSummary02;
		private Xceed.Grid.Column colSummary01;
		private Xceed.Grid.Column colSummary02;
		private Xceed.Grid.ColumnManagerCell cellrowSummaruColumnTitlecolumn2;
		private Xceed.Grid.DataCell cellrowSummaryDataTemplatecolumn2;
		private Xceed.Grid.Column colSummary03;
		private Xceed.Grid.ColumnManagerCell cellrowSummaruColumnTitlecolumn3;
		private Xceed.Grid.DataCell cellrowSummaryDataTemplatecolumn3;
		private Xceed.Grid.ValueCell cellrowSummary02column3;
		private Xceed.Grid.ValueCell cellrowSummary01column3;
		private Xceed.Grid.Column colSummary04;
		private Xceed.Grid.ColumnManagerCell cellrowSummaruColumnTitlecolumn4;
		private Xceed.Grid.DataCell cellrowSummaryDataTemplatecolumn4;
		private Xceed.Grid.Column colSummary05;
		private Xceed.Grid.ColumnManagerCell cellrowSummaruColumnTitlecolumn5;
		private Xceed.Grid.DataCell cellrowSummaryDataTemplatecolumn5;
		private Xceed.Grid.Column colSummary06;
		private Xceed.Grid.ColumnManagerCell cellrowSummaruColumnTitlecolumn6;
		private Xceed.Grid.DataCell cellrowSummaryDataTemplatecolumn6;
		private Xceed.Grid.Column colSummary07;
		private Xceed.Grid.ColumnManagerCell cellrowSummaruColumnTitlecolumn7;
		private Xceed.Grid.DataCell cellrowSummaryDataTemplatecolumn7;
		private Xceed.Grid.ValueCell cellMixNamePrompt;
		private Xceed.Grid.ValueCell cellTypeOfMixPrompt;
		private Xceed.Grid.ValueCell cellTypeOfMixValue;
		private Xceed.Grid.ValueCell cellMixNameValue;
		private Xceed.Grid.ValueCell cellViscosityPrompt;
		private Xceed.Grid.ValueCell cellDensityPrompt;
		private Xceed.Grid.ValueCell cellViscosityLabel;
		private Xceed.Grid.ValueCell cellDensityLabel;
		private Xceed.Grid.ValueCell cellViscosityValue;
		private Xceed.Grid.ValueCell cellDensityValue;
		private Xceed.Grid.ValueCell cellViscosityUnit;
		private Xceed.Grid.ValueCell cellDensityUnit;
		/// <summary>
		/// Dataset the combo of liquids is bound to; PopulateAsync clears it and merges in the rows
		/// loaded on the background thread.
		/// </summary>
		private LiquidsDataSet dsMediums;
		/// <summary>
		/// Holds the criteria for the mix name cell and the Percentage cells; PopulateData calls
		/// Validate on the name cell directly.
		/// </summary>
		private Xceed.Validation.ValidationProvider validationProvider;
		/// <summary>
		/// A required, trimmed string, so a mix name made only of spaces fails validation like an
		/// empty one.
		/// </summary>
		private Xceed.Validation.DataTypeCriterion criterionMixDesignation;

		/// <summary>
		/// The Xceed registration is called before InitializeComponent creates the grids, cells and
		/// validation objects.
		/// </summary>
		public CtlUserLiquidSelection()
		{
            // Add any constructor code after InitializeComponent call
            Utils.RegisterXceedComponents();
			InitializeComponent();
		}

		/// <summary>
		/// Set only by PopulateData; the handlers that read Sizing.Medium through it have no null
		/// check, so they need a Wiz000WizardData to be bound first.
		/// </summary>
		private Wiz000WizardData _wizardData;

		/// <summary>
		/// Binds the control to the wizard data.
		/// </summary>
		/// <param name="wizardData"></param>
        public override void PopulateData(IWizardData wizardData)
		{
			// Any other wizard data type is ignored, leaving the page unbound.
			if (wizardData != null && wizardData is Wiz000WizardData)
			{
				// Kept for the handlers, which cast Sizing.Medium to Liquid on every call.
				_wizardData = (Wiz000WizardData)wizardData;

				// Spalte 1 Liquids
				Utils.GetSymbolDesignationText(
					DesignationNumbers.NUMBER_1000, null, cellMixNamePrompt, null, _wizardData.Sizing );

				// not in the table
				cellTypeOfMixPrompt.Value = Pelvirel.Valvestar.Core.Utils.GetResourceString( "Wizard.MediumSelection.labelTypeOfMix" );

				// Button captions come from the resource strings, replacing the designer texts.
				btnSelect.Text = Pelvirel.Valvestar.Core.Utils.GetResourceString( "ButtonSelect" );
				btnNewMedium.Text = Pelvirel.Valvestar.Core.Utils.GetResourceString( "ButtonNew" );
				btnRemove.Text = Pelvirel.Valvestar.Core.Utils.GetResourceString( "ButtonRemove" );

				// These calls write the designation text into the prompt cells and the symbol into
				// the label cells of the summary grid.
				Utils.GetSymbolDesignationText(
					DesignationNumbers.NUMBER_1005, null, cellDensityPrompt, cellDensityLabel, _wizardData.Sizing );
				Utils.GetSymbolDesignationText(
					DesignationNumbers.NUMBER_1006, null, cellViscosityPrompt, cellViscosityLabel, _wizardData.Sizing );
				Utils.GetSymbolDesignationText(
					DesignationNumbers.NUMBER_1001, null, cellAverageMolarMassPrompt, cellAverageMolarMassLabel, _wizardData.Sizing );

				// The binding is dropped before the columns are rebuilt, so the grid holds no rows
				// while its columns change.
				gridMix.DataSource = null;
				
				// Clearing first means a repeated PopulateData, as after the New button, rebuilds
				// the columns instead of adding a second set.
				this.gridMix.Columns.Clear();
				
				this.gridMix.Columns.Add( colDensityUnit );
				// colDensityUnit is added first so it exists beside the columns generated from the
				// Liquid type; it is not a Liquid property.
				this.gridMix.Columns.GenerateFromType( typeof( Liquid ));

				// As we are setting 'GenerateFromType', we switch off all columns from generation and will
				// then turn on the needed ones.
				for ( Int32 i = 0; i < this.gridMix.Columns.Count; i++ )
				{
					this.gridMix.Columns[i].Visible = false;
				}

				// Inside the grid, the position of the columns is important.
				Column column;
				// Alignment settings are made on the header cell of each column, looked up by the
				// column's Index rather than its VisibleIndex.
				Cell cell;
				// Starts at 1; the order Name, Formula, Density, density unit, Percentage is given
				// by increasing VisibleIndex.
				Int32 columnindex = 1;

				// Settings on the template row's cells decide which cells of the bound rows can
				// become current; only Percentage is allowed below, so editing lands there.
				DataRow row = this.dataRowTemplate;

				// Name
				column = this.gridMix.Columns["Name"];
				// Each column below is first hidden by the loop and then turned on again with its
				// own width, title and order.
				column.Visible = true;
				column.ReadOnly = true;
				column.Width = 50;
				column.VisibleIndex = columnindex++;
				column.Title = Pelvirel.Valvestar.Core.Utils.GetResourceString( "Name" );
				cell = this.rowMixColumnTitle.Cells[column.Index];
				cell.VerticalAlignment = VerticalAlignment.Center;
				cell.HorizontalAlignment = HorizontalAlignment.Center;
				row.Cells[column.Index].CanBeCurrent = false;

				// Formula
				column = this.gridMix.Columns["Formula"];
				column.Visible = true;
				column.ReadOnly = true;
				column.Width = 100;
				column.VisibleIndex = columnindex++;
				cell = this.rowMixColumnTitle.Cells[column.Index];
				// The Formula title is not a resource string: the designation text is written into
				// the header cell and then copied into the column title.
				Utils.GetSymbolDesignationText( DesignationNumbers.NUMBER_1004, null, cell, null, _wizardData.Sizing );
				column.Title = cell.Value.ToString();
				cell.VerticalAlignment = VerticalAlignment.Center;
				cell.HorizontalAlignment = HorizontalAlignment.Center;
				row.Cells[column.Index].CanBeCurrent = false;

				// Density
				column = this.gridMix.Columns["Density"];
				column.Visible = true;
				column.ReadOnly = true;
				column.Width = 100;
				column.VisibleIndex = columnindex++;
				// Density values use the format of the sizing's density unit settings.
				column.FormatSpecifier = _wizardData.Sizing.UnitsInfo.Density.Format;
				// Reuses the prompt text written at the start of this method, so that call must
				// stay before this line or the designer default title is shown.
				column.Title = cellDensityPrompt.Value.ToString();
				column.HorizontalAlignment = HorizontalAlignment.Right;
				column.VerticalAlignment = VerticalAlignment.Center;
				cell = this.rowMixColumnTitle.Cells[column.Index];
				cell.VerticalAlignment = VerticalAlignment.Center;
				cell.HorizontalAlignment = HorizontalAlignment.Center;
				row.Cells[column.Index].CanBeCurrent = false;

				// the density unit
				column = this.colDensityUnit;
				column.Visible = true;
				column.ReadOnly = true;
				column.VisibleIndex = columnindex++;
				// This column is not bound to any Liquid property, so its cells stay empty and
				// NullText makes each row show the kg/m³ unit name.
				column.NullText = new EnumInfo(
					DensityUnit.kg_m3, typeof( DensityUnit ) ).ToString();
				row.Cells[column.Index].CanBeCurrent = false;

				// Percentage
				column = this.gridMix.Columns["Percentage"];
				// With the increments above, Name gets 1, Formula 2, Density 3, the density unit 4
				// and Percentage 5.
				column.Visible = true;
				column.ReadOnly = false;
				column.Width = 50;
				// Last visible column, so the index is not incremented further.
				column.VisibleIndex = columnindex;
				// Percentages use the format from the sizing's percentage unit settings; this is
				// the only editable column.
				column.FormatSpecifier = _wizardData.Sizing.UnitsInfo.Percentage.Format;
				column.Title = "%";
				column.HorizontalAlignment = HorizontalAlignment.Right;
				column.VerticalAlignment = VerticalAlignment.Center;
				cell = this.rowMixColumnTitle.Cells[column.Index];
				cell.VerticalAlignment = VerticalAlignment.Center;
				cell.HorizontalAlignment = HorizontalAlignment.Center;
				row.Cells[column.Index].CanBeCurrent = true;
				// Percentages must lie in the range 0 to 100 with 0 excluded, so a component
				// cannot be set to zero.
				InputValueCriterionWithRule criterion = new InputValueCriterionWithRule(
					new LeftExclusiveRangeRule(
					new Range(
					new Percentage( 0.0, PercentageUnit.percent ),
					new Percentage( 100.0, PercentageUnit.percent ) ) ),
					this.dataRowTemplate.Cells[column.Index].CellEditorManager.TemplateControl,
					true,
					ValidationLevel.Manual | ValidationLevel.OnValidating,
					PercentageUnit.percent.ToString() );

				// The criterion is set on the template row's Percentage cell, whose editor control
				// was passed to the criterion above.
				this.validationProvider.SetValidationExpression(
					this.dataRowTemplate.Cells[column.Index], criterion );

				// The cast assumes the sizing's medium is a Liquid; any other medium throws here.
				Liquid medium = (Liquid)_wizardData.Sizing.Medium;

				// The grid is bound straight to the medium's component list, so an edited
				// percentage goes into the component itself.
				gridMix.DataSource = medium.Components;

				// Fills the mix type cell with a combo of the MixType values and selects the
				// medium's current type.
				Utils.SetupGridCellCombo(
					cellTypeOfMixValue,
					typeof( MixType ),
					medium.MixType.ToString() );

				// start value is set. allow user change.
				CellEditor editor = cellTypeOfMixValue.CellEditor;
				if ( editor != null && editor is GridComboBox )
				{
					// Called once by hand so the medium takes the combo's start value before user
					// changes are handled.
					this.comboTypeOfMix_SelectionChangeCommitted( this, null );
					GridComboBox comboMixType = (GridComboBox)editor;
					// The handler is removed before it is added so repeated PopulateData calls
					// leave one subscription.
					comboMixType.SelectionChangeCommitted -= new EventHandler( comboTypeOfMix_SelectionChangeCommitted );
					comboMixType.SelectionChangeCommitted += new EventHandler( comboTypeOfMix_SelectionChangeCommitted );
				}
				
				// Null only after UnBindData; the first call uses the instance created with the
				// field.
				if ( unitController == null )
				{
					unitController = new XceedGridUnitController();
				}

				// Density and viscosity are edited through the unit controller, which ties each
				// value cell to its unit cell; the viscosity rule uses the medium's density.
				unitController.Register( cellDensityValue, cellDensityUnit, medium.Density1,
					new DensityRule() );
				// The viscosity rule is built with the medium's density object, so the viscosity
				// check uses that density.
				unitController.Register(cellViscosityValue, cellViscosityUnit, medium.Viscosity,
					new ViscosityRule(medium.Density1));

				// Removed first, so a PopulateData again without UnBindData (the New button) keeps
				// one subscription; UnBindData removes them again.
				medium.Changed -= new EventHandler( Medium_Changed );
				medium.NameChanged -= new EventHandler( Medium_NameChanged );
				((CompositeMedium<Liquid>)medium).PercentageChanged -= new EventHandler(Medium_PercentageChanged);
				medium.Changed += new EventHandler( Medium_Changed );
				medium.NameChanged += new EventHandler( Medium_NameChanged );
				((CompositeMedium<Liquid>)medium).PercentageChanged += new EventHandler(Medium_PercentageChanged);

				// Run once by hand so the grid visibility, buttons, name and percentage label show
				// the current medium before any change event fires.
				Medium_Changed( this, null );
				// Fits the columns once by hand, since the grid's Resize event may not fire on a
				// rebind.
				gridMix_Resize( this, null );

		    	// The delegate runs FillDataSet with the current UI culture's LCID, so the list is
		    	// loaded for the user's language.
		    	FillInvoker fillInvoker = new FillInvoker( FillDataSet );

                // Loading runs on a thread-pool thread through the delegate; EndFillDataset
                // marshals back with Invoke, and the modal waiting dialog below blocks input until
                // PopulateAsync closes it.
                fillInvoker.BeginInvoke( System.Globalization.CultureInfo.CurrentUICulture.LCID,
		    		new AsyncCallback( EndFillDataset ), fillInvoker );
		    	
				// Zeige Warte-Dialog
				waitingDialog.ShowDialog();

                // Validated at the end so an empty mix name is flagged as soon as the page is
                // shown.
                this.validationProvider.Validate( this.cellMixNameValue, true, true );
			}
		}

        /// <summary>
        /// Undoes what PopulateData set up for a liquid medium: event handlers, the combo handler
        /// and the unit registrations.
        /// </summary>
        public override void UnBindData()
        {
            // Only cleans up when a liquid medium is bound; otherwise the handlers and
            // registrations are left as they are.
            if (this._wizardData != null && this._wizardData.Sizing != null && this._wizardData.Sizing.Medium != null && this._wizardData.Sizing.Medium is Liquid)
            {
                Liquid medium = (Liquid)_wizardData.Sizing.Medium;

                // Leaving these handlers attached would keep the medium calling this page after it
                // is unbound.
                medium.Changed -= this.Medium_Changed;
                medium.NameChanged -= this.Medium_NameChanged;
                ((CompositeMedium<Liquid>)medium).PercentageChanged -= new EventHandler(Medium_PercentageChanged);

                // Release the combo box of "TypeOfMix" in Cell cellTypeOfMixValue
                Utils.ReleaseCellEditViewComboBox(cellTypeOfMixValue, new EventHandler(this.comboTypeOfMix_SelectionChangeCommitted));

                // Both value cells were registered in PopulateData; after this the controller is
                // dropped.
                this.unitController.UnRegisterByValueCell(cellDensityValue);
                this.unitController.UnRegisterByValueCell(cellViscosityValue);
                // After this, PopulateData creates a fresh controller on its next call.
                this.unitController = null;

                // The combo is unbound before the dataset it shows is disposed.
                this.cmbMediums.DataSource = null;
                this.dsMediums.Dispose();
            }
        }

        /// <summary>
        /// Get the medium data in a separate thread.
        /// </summary>
        private void FillDataSet( Int32 LCID )
        {
            // Fill the datatable with the appropriate default unit formatting and the needed LCID.
            _tempDataSet = (LiquidsDataSet)_wizardData.Sizing.GetMediums( LCID );
        }

		/// <summary>
		/// Called when the background thread finishes.
		/// </summary>
		private void EndFillDataset( IAsyncResult result )
		{
			// AsyncState is the delegate passed as the last BeginInvoke argument, needed to call
			// EndInvoke on the same delegate.
			FillInvoker fillInvoker = (FillInvoker)result.AsyncState;

			// EndInvoke rethrows any exception raised in FillDataSet, so a failed load stops here
			// before the combo is filled.
			try
			{
				// EndInvoke is called here on the pool thread, so _tempDataSet is fully written
				// before the UI thread reads it.
				fillInvoker.EndInvoke( result );
			}
			catch ( Exception ex )
			{
				// Close the waiting dialog and report the failed load on the main thread.
				this.Invoke( new MethodInvoker( delegate
				{
					// Closing the dialog returns the modal ShowDialog call in PopulateData, which
					// then runs its name validation.
					this.waitingDialog.Close();
					MessageBox.Show( this, ex.Message );
				} ) );
				// The combo is not filled after a failed load, so it keeps its old rows.
				return;
			}

			// Move code over to populate data set, which is
			// on the main thread.
			this.Invoke(new MethodInvoker( PopulateAsync ) );
		}

		/// <summary>
		/// Called on the primary thread to fill the combobox with liquids.
		/// </summary>
		private void PopulateAsync()
		{
			// Unbinding first means the combo is not bound while its rows are cleared and merged.
			this.cmbMediums.DataSource = null;

			// Copy the retrieved data into the dataset bound to the combo.
			this.dsMediums.Clear();
			// Merge copies the rows into the combo's bound set, so the temporary set can be
			// disposed right after; later lines only read its column names, which stay readable
			// after Dispose.
			this.dsMediums.Merge( this._tempDataSet );
			this._tempDataSet.Dispose();

			// Sort liquids by display member. We must do it when the dataset
			// is merged or we lose the setting.
            this.dsMediums.Liquids.DefaultView.Sort =
                string.Format("{0} ASC", this._tempDataSet.Liquids.FULLNAMEColumn.ColumnName);

			// Binding happens after the sort is set, so the combo shows the rows ordered by full
			// name.
			this.cmbMediums.DataSource = this.dsMediums.Liquids;
			// These members replace the display and value members set in the designer.
			this.cmbMediums.DisplayMember = this._tempDataSet.Liquids.FULLNAMEColumn.ColumnName;
			this.cmbMediums.ValueMember = this._tempDataSet.Liquids.TEXTIDColumn.ColumnName;
			// The value set here is matched against the TEXTID column, which is now the value
			// member, so it preselects the row whose TEXTID equals it; if no row matches, the
			// combo keeps no useful selection.
			this.cmbMediums.SelectedValue = 1433;

            // Refresh the control's state
            this.UpdateAddButton();
            // Run now because the combo was empty until this point, and UpdateAddButton keeps
            // Select disabled while it is empty.
            this.UpdateRemoveButton();

	    	// Zeige Warte-Dialog
			this.waitingDialog.Close();
        }

        /// <summary>
        /// Put the focus to the first control that is allowed
        /// to receive focus.
        /// </summary>
        public override void CustomFocus()
        {
            // The liquid combo gets the focus when the page asks for it.
            this.ActiveControl = this.cmbMediums;
        }

		/// <summary>
		/// Setup the last column in the display grid.
		/// </summary>
		private void gridMix_Resize( object sender, System.EventArgs e )
		{
			// The Name column takes the remaining width; it is missing before PopulateData
			// generates the columns.
			Column column = this.gridMix.Columns[ "Name" ];

			// Null when the Liquid columns have not been generated yet, as on Load before
			// PopulateData.
			if ( column != null )
			{
				// Passes the Name column's visible position so that column takes the width left
				// over by the others.
				Utils.ResizeGridColumns( this.gridMix, column.VisibleIndex );
			}
		}

		/// <summary>
		/// Keeps the summary headers and the data aligned with their columns when the
		/// grid is resized.
		/// </summary>
		private void gridSummary_Resize( object sender, System.EventArgs e )
		{
			// Guards calls that come before the grid exists.
			if ( this.gridSummary == null )
			{
				return;
			}

			if ( this.colSummary02 != null && this.colSummary04 != null )
			{
				// Columns 2 and 4 are the ones that stretch, so the other summary columns keep
				// their fixed widths.
				Utils.ResizeGridColumns(this.gridSummary, this.colSummary02.VisibleIndex, this.colSummary04.VisibleIndex);
			}

			// Sets the summary grid's height to fit its rows after the column widths change.
			Utils.SetActualGridHeight(this.gridSummary);
		}

		/// <summary>
		/// Removes the component in the current grid row, found by the value of its Id column.
		/// </summary>
		private void btnRemove_Click(object sender, System.EventArgs e)
		{
			// 1st get current selection  
			Xceed.Grid.Row currentRow = this.gridMix.CurrentRow;	

			// With no current row nothing is removed, but the buttons are still refreshed.
			if ( currentRow != null )
			{
				// ... get ID from cell-value plus deacivate binding ...
				int IDIndex = gridMix.Columns["Id"].Index;
				// Assumes the current row is a DataRow and its Id cell holds a value; a null value
				// would throw here.
				string ID = ((DataRow)currentRow).Cells[IDIndex].Value.ToString();
				// The binding is dropped before the component is removed and restored afterwards,
				// so the grid never shows the list while it changes.
				gridMix.DataSource = null; 

				// .. remove medium
				((Liquid)this._wizardData.Sizing.Medium).RemoveComponent( ID );

				// ... re-activate binding
				gridMix.DataSource = ((Liquid)this._wizardData.Sizing.Medium).Components;
				// The rebind regenerates the grid's rows, so the column widths are fitted again.
				this.gridMix_Resize( this, null );
			}

			this.UpdateAddButton();
			this.UpdateRemoveButton();
		}

		/// <summary>
		/// Adds the liquid selected in the combo to the mix with the share from the spinner.
		/// </summary>
		private void btnSelect_Click(object sender, System.EventArgs e)
		{
			LiquidsDataSet.LiquidsRow selectedMedium = 
				Utils.GetSelectedDataRowFromCombo<LiquidsDataSet.LiquidsRow>( cmbMediums );

			// The spinner's decimal value is turned into a double for the percentage arithmetic.
			double newPercentage = Convert.ToDouble(this.edPercent.Value);

			// Zero or out-of-range input adds nothing, but the grid is still rebound and the
			// buttons refreshed below.
			if ((newPercentage > 0) && (newPercentage <= 100.0))
			{
				// With no components the total can be NaN; then the cap check below is false and
				// the entered share is used as it is, for example 100.
				double currentPercentage = ((Liquid)(_wizardData.Sizing.Medium)).Percentage;

				// Caps the new share so the total never exceeds 100: with 70 already used and 50
				// entered, only 30 is added.
				if (currentPercentage + newPercentage > 100.0)
				{
					newPercentage = 100.0 - currentPercentage;
				}

				// Builds the new component from the selected data row and its capped share.
				Liquid mediumend = Liquid.Create( selectedMedium, newPercentage );

				((Liquid)_wizardData.Sizing.Medium).Components.Add(mediumend);
			}
			
			// Rebinding the grid shows the new component.
			gridMix.DataSource = ((Liquid)_wizardData.Sizing.Medium).Components;
			gridMix_Resize( this, null );

			this.UpdateAddButton();
			this.UpdateRemoveButton();
		}
		
		/// <summary>
		/// Fits the mix columns when the control is first loaded.
		/// </summary>
		private void CtlUserLiquidSelection_Load(object sender, System.EventArgs e)
		{
			// Make sure gridMix is sized to its content when the control is loaded.
			gridMix_Resize( this, null );
		}
		/// <summary>
		/// Opens the liquid editing dialog and then reloads the page.
		/// </summary>
		private void btnNewMedium_Click(object sender, System.EventArgs e)
		{
			// The dialog is created by name through FormsProxy, not by its type.
			Form dlg = FormsProxy.Instance.Create( "FormEditLiquids");
			
			// The wait cursor is set before the modal dialog opens.
			Cursor.Current = Cursors.WaitCursor;
			dlg.ShowDialog();
			// ShowDialog has already returned here; Close then ends the form.
			dlg.Close();

			// Rebinds the whole page after the edit dialog so a newly created liquid is loaded
			// into the combo.
			PopulateData( (IWizardData)this._wizardData );
		}

		/// <summary>
		/// Brings the page up to date with the medium; PopulateData also calls it by hand with a
		/// null argument.
		/// </summary>
		private void Medium_Changed( object sender, EventArgs e )
		{
			Liquid medium = (Liquid)this._wizardData.Sizing.Medium;

			// The grid is shown only when the mix has at least one component, and the remove
			// button and total label follow that.
			this.gridMix.Visible = medium.Components != null && medium.Components.Count > 0;

			// Remove and the total label are only usable while the grid has components.
			this.btnRemove.Enabled = this.gridMix.Visible;
			this.lblMixPersentage.Enabled = this.gridMix.Visible;

			this.UpdateAddButton();
			this.UpdateRemoveButton();
			// Both follow handlers are run so name and percentages refresh along with the grid.
			Medium_NameChanged( this, null );
			Medium_PercentageChanged(this, null);
		}

		/// <summary>
		/// Applies the selected mix type to the medium.
		/// </summary>
		private void comboTypeOfMix_SelectionChangeCommitted(
			object sender, EventArgs e )
		{
			// The combo is read from the cell, not from sender, so the manual call in PopulateData
			// with null arguments works.
			CellEditor cellEditor = cellTypeOfMixValue.CellEditor;
			if ( cellEditor != null && cellEditor is GridComboBox )
			{
				GridComboBox comboTypeOfMix = (GridComboBox)cellEditor;
				if ( comboTypeOfMix.SelectedItem != null &&
					comboTypeOfMix.SelectedItem is EnumInfo )
				{
					Liquid liquids = (Liquid)_wizardData.Sizing.Medium;

					// The selected EnumInfo's value is turned into text and parsed back to a
					// MixType.
					MixType mixType = (MixType)
						Enum.Parse( typeof( MixType ),
						((EnumInfo)comboTypeOfMix.SelectedItem).Value.ToString());

					// Assigning only on a real change avoids triggering change handling on the
					// medium for the same value.
					if ( liquids.MixType != mixType )
					{
						liquids.MixType = mixType;
					}
				}
			}
		}
		
		/// <summary>
		/// Copies the name typed in the summary cell into the medium.
		/// </summary>
		private void cellMixNameValue_ValueChanged(object sender, System.EventArgs e)
		{
			// Assigning only on a real change keeps Medium.Name from raising NameChanged when
			// nothing differs.
			if ( this._wizardData.Sizing.Medium.Name != (string)cellMixNameValue.Value )
			{
				this._wizardData.Sizing.Medium.Name = (string)cellMixNameValue.Value; // triggers Medium_NameChanged
			}

			// A new name can change the text width, so the summary grid is fitted again.
			this.gridSummary_Resize( this, EventArgs.Empty );
		}

		/// <summary>
		/// Copies the medium's name into the summary cell when it was changed outside the cell.
		/// </summary>
		private void Medium_NameChanged( object sender, EventArgs e )
		{
			// Returning early when the names already match stops the loop between this handler and
			// cellMixNameValue_ValueChanged, which set each other's value.
			if ( StringComparer.CurrentCulture.Equals( 
				this.cellMixNameValue.Value as string, this._wizardData.Sizing.Medium.Name ) )
			{
				return;
			}

			this.cellMixNameValue.Value = this._wizardData.Sizing.Medium.Name; // triggers cell value change event above ...
			// The new name is validated at once so an empty name is flagged.
			this.validationProvider.Validate( this.cellMixNameValue, true, true );
        }

		/// <summary>
		/// Refreshes the spinner's default share and the total label from the medium's total
		/// percentage.
		/// </summary>
		private void Medium_PercentageChanged( object sender, EventArgs e )
		{
			double currentPercentage = ((Liquid)(_wizardData.Sizing.Medium)).Percentage;

			// A NaN total is shown as 0, so the spinner offers the full 100.
			if ( Double.IsNaN( currentPercentage ) )
			{
				currentPercentage = 0.0;
			}

			// The spinner defaults to the remainder: 65 used gives 35, and a total above 100 is
			// clamped to 0.
			double newPercentage = 100.0 - currentPercentage;

			if (newPercentage < 0.0)
			{
				newPercentage = 0.0;
			}

			// The assigned value lies between 0 and 100 when the total is not negative, inside the
			// spinner's default range.
			this.edPercent.Value = Convert.ToDecimal(newPercentage);

			// The label shows the resource text and the total, formatted with the percentage unit
			// format; a NaN total shows as 0.
			this.lblMixPersentage.Text = string.Format(
				"{0} {1}%", Pelvirel.Valvestar.Core.Utils.GetResourceString( "MixTotalPercentage" ), 
				currentPercentage.ToString( this._wizardData.Sizing.UnitsInfo.Percentage.Format ) );
		}

		/// <summary>
		/// Enables Select only while the total is below 100, the combo has rows and the selected
		/// liquid is not yet in the mix.
		/// </summary>
		private void UpdateAddButton()
		{
			double currentPercentage = ((Liquid)(_wizardData.Sizing.Medium)).Percentage;

			// Percentage is NaN when nothing has been added yet, and it is treated as 0 so adding
			// stays possible.
			if ( Double.IsNaN( currentPercentage ) )
			{
				currentPercentage = 0.0;
			}

			// A total of exactly 100 disables Select, since nothing can be added.
			if (currentPercentage < 100.0)
			{
				this.btnSelect.Enabled = true;
			}
			else
			{
				this.btnSelect.Enabled = false;
			}

			if ( this.btnSelect.Enabled )
			{
				// An empty combo, as before the background load finishes, leaves nothing to add.
				if ( this.cmbMediums.Items.Count > 0)
				{
					Liquid liquids = (Liquid)_wizardData.Sizing.Medium;

					// Get the row from the currently selected item in the medium list
					LiquidsDataSet.LiquidsRow medium =
						Utils.GetSelectedDataRowFromCombo<LiquidsDataSet.LiquidsRow>(this.cmbMediums);

					// Each component's MediumId is compared with the selected row's TEXTID.
					foreach (Liquid li in liquids.Components)
					{
						// A liquid already in the mix cannot be added twice, so Select is disabled
						// when the chosen row's TEXTID matches a component.
						if (li.MediumId == medium.TEXTID)
						{
							this.btnSelect.Enabled = false;

							break;
						}
					}
				}
				else
				{
					this.btnSelect.Enabled = false;
				}
			}
		}

		/// <summary>
		/// Remove follows the grid's visibility, which Medium_Changed sets from the component
		/// count.
		/// </summary>
		private void UpdateRemoveButton()
		{
			this.btnRemove.Enabled = this.gridMix.Visible;
		}

		/// <summary>
		/// Density, viscosity, mix type and unit changes can alter cell widths, so the summary grid
		/// is fitted again.
		/// </summary>
		private void gridSummary_cell_ValueChanged( object sender, EventArgs e )
		{
			this.gridSummary_Resize( this, EventArgs.Empty );
		}

		/// <summary>
		/// A different liquid may already be in the mix, so Select is rechecked.
		/// </summary>
		private void cmbMediums_SelectionChangeCommitted(object sender, EventArgs e) 
		{
			this.UpdateAddButton();
			this.UpdateRemoveButton();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// validationProvider is created directly in InitializeComponent and not added to
			// components, so it is disposed on its own below.
			if ( disposing && components != null )
			{
				components.Dispose();
			}
			if ( disposing && this.validationProvider != null )
			{
				this.validationProvider.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Designer code that builds the panels, the mix grid with its one unbound column and
		/// header row, and the summary grid with seven columns, zero-height header and data rows
		/// and two footer rows holding the name, mix type, density and viscosity cells; it also
		/// attaches the name criterion and wires the events.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( CtlUserLiquidSelection ) );
			Xceed.Validation.CustomValidationMessages customValidationMessages1 = new Xceed.Validation.CustomValidationMessages();
			this.pnlCmbMediumList = new System.Windows.Forms.Panel();
			this.cmbMediums = new System.Windows.Forms.ComboBox();
			this.dsMediums = new LiquidsDataSet();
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
			this.lblPercent = new System.Windows.Forms.Label();
			this.edPercent = new System.Windows.Forms.NumericUpDown();
			this.btnSelect = new System.Windows.Forms.Button();
			this.gridMix = new Xceed.Grid.GridControl();
			this.colDensityUnit = new Xceed.Grid.Column();
			this.dataRowTemplate = new Xceed.Grid.DataRow();
			this.celldataRowTemplatecol01 = new Xceed.Grid.DataCell();
			this.rowMixColumnTitle = new Xceed.Grid.ColumnManagerRow();
			this.cellrowMixColumnTitlecol01 = new Xceed.Grid.ColumnManagerCell();
			this.pnlGap = new System.Windows.Forms.Panel();
			this.pnlMediumSelection = new System.Windows.Forms.Panel();
			this.pnlNewMediumButton = new System.Windows.Forms.Panel();
			this.btnNewMedium = new System.Windows.Forms.Button();
			this.gridSummary = new Xceed.Grid.GridControl();
			this.colSummary01 = new Xceed.Grid.Column();
			this.colSummary02 = new Xceed.Grid.Column();
			this.colSummary03 = new Xceed.Grid.Column();
			this.colSummary04 = new Xceed.Grid.Column();
			this.colSummary05 = new Xceed.Grid.Column();
			this.colSummary06 = new Xceed.Grid.Column();
			this.colSummary07 = new Xceed.Grid.Column();
			this.rowSummaryDataTemplate = new Xceed.Grid.DataRow();
			this.cellrowSummaryDataTemplatecolumn1 = new Xceed.Grid.DataCell();
			this.cellrowSummaryDataTemplatecolumn2 = new Xceed.Grid.DataCell();
			this.cellrowSummaryDataTemplatecolumn3 = new Xceed.Grid.DataCell();
			this.cellrowSummaryDataTemplatecolumn4 = new Xceed.Grid.DataCell();
			this.cellrowSummaryDataTemplatecolumn5 = new Xceed.Grid.DataCell();
			this.cellrowSummaryDataTemplatecolumn6 = new Xceed.Grid.DataCell();
			this.cellrowSummaryDataTemplatecolumn7 = new Xceed.Grid.DataCell();
			this.rowSummaruColumnTitle = new Xceed.Grid.ColumnManagerRow();
			this.cellrowSummaruColumnTitlecolumn1 = new Xceed.Grid.ColumnManagerCell();
			this.cellrowSummaruColumnTitlecolumn2 = new Xceed.Grid.ColumnManagerCell();
			this.cellrowSummaruColumnTitlecolumn3 = new Xceed.Grid.ColumnManagerCell();
			this.cellrowSummaruColumnTitlecolumn4 = new Xceed.Grid.ColumnManagerCell();
			this.cellrowSummaruColumnTitlecolumn5 = new Xceed.Grid.ColumnManagerCell();
			this.cellrowSummaruColumnTitlecolumn6 = new Xceed.Grid.ColumnManagerCell();
			this.cellrowSummaruColumnTitlecolumn7 = new Xceed.Grid.ColumnManagerCell();
			this.rowSummary01 = new Xceed.Grid.ValueRow();
			this.cellMixNamePrompt = new Xceed.Grid.ValueCell();
			this.cellMixNameValue = new Xceed.Grid.ValueCell();
			this.cellrowSummary01column3 = new Xceed.Grid.ValueCell();
			this.cellDensityPrompt = new Xceed.Grid.ValueCell();
			this.cellDensityLabel = new Xceed.Grid.ValueCell();
			this.cellDensityValue = new Xceed.Grid.ValueCell();
			this.cellDensityUnit = new Xceed.Grid.ValueCell();
			this.rowSummary02 = new Xceed.Grid.ValueRow();
			this.cellTypeOfMixPrompt = new Xceed.Grid.ValueCell();
			this.cellTypeOfMixValue = new Xceed.Grid.ValueCell();
			this.cellrowSummary02column3 = new Xceed.Grid.ValueCell();
			this.cellViscosityPrompt = new Xceed.Grid.ValueCell();
			this.cellViscosityLabel = new Xceed.Grid.ValueCell();
			this.cellViscosityValue = new Xceed.Grid.ValueCell();
			this.cellViscosityUnit = new Xceed.Grid.ValueCell();
			this.pnlRemoveButton = new System.Windows.Forms.Panel();
			this.btnRemove = new System.Windows.Forms.Button();
			this.lblMixPersentage = new System.Windows.Forms.Label();
			this.validationProvider = new Xceed.Validation.ValidationProvider();
			this.criterionMixDesignation = new Xceed.Validation.DataTypeCriterion( "Mix designation", Xceed.Validation.ValidationLevel.Manual | Xceed.Validation.ValidationLevel.OnValidating, Xceed.Validation.ValidationDataType.String, true, false, true, customValidationMessages1 );
			this.pnlCmbMediumList.SuspendLayout();
			( (System.ComponentModel.ISupportInitialize)( this.dsMediums ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize)( this.dataRowTemplate1 ) ).BeginInit();
			this.pnlMediumList.SuspendLayout();
			( (System.ComponentModel.ISupportInitialize)( this.edPercent ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize)( this.gridMix ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize)( this.dataRowTemplate ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize)( this.rowMixColumnTitle ) ).BeginInit();
			this.pnlMediumSelection.SuspendLayout();
			this.pnlNewMediumButton.SuspendLayout();
			( (System.ComponentModel.ISupportInitialize)( this.gridSummary ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize)( this.rowSummaryDataTemplate ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize)( this.rowSummaruColumnTitle ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize)( this.rowSummary01 ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize)( this.rowSummary02 ) ).BeginInit();
			this.pnlRemoveButton.SuspendLayout();
			( (System.ComponentModel.ISupportInitialize)( this.validationProvider ) ).BeginInit();
			this.SuspendLayout();
			// 
			// pnlCmbMediumList
			// 
			this.pnlCmbMediumList.Controls.Add( this.cmbMediums );
			this.pnlCmbMediumList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlCmbMediumList.Location = new System.Drawing.Point( 0, 0 );
			this.pnlCmbMediumList.Name = "pnlCmbMediumList";
			this.pnlCmbMediumList.Size = new System.Drawing.Size( 352, 27 );
			this.pnlCmbMediumList.TabIndex = 1;
			// 
			// cmbMediums
			// 
			this.cmbMediums.DataSource = this.dsMediums.Liquids;
			this.cmbMediums.DisplayMember = "FULLNAME";
			this.cmbMediums.Dock = System.Windows.Forms.DockStyle.Fill;
			this.cmbMediums.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbMediums.FormattingEnabled = true;
			this.cmbMediums.Location = new System.Drawing.Point( 0, 0 );
			this.cmbMediums.MaxDropDownItems = 10;
			this.cmbMediums.Name = "cmbMediums";
			this.cmbMediums.Size = new System.Drawing.Size( 352, 21 );
			this.cmbMediums.TabIndex = 23;
			this.cmbMediums.ValueMember = "TEXTNR";
			this.cmbMediums.SelectionChangeCommitted += new System.EventHandler( this.cmbMediums_SelectionChangeCommitted );
			// 
			// dsMediums
			// 
			this.dsMediums.DataSetName = "LiquidsDataSet";
			this.dsMediums.Locale = new System.Globalization.CultureInfo( "en-US" );
			this.dsMediums.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// dataRowTemplate1
			// 
			this.dataRowTemplate1.AccessibleName = "Data row 1 in data row template";
			this.dataRowTemplate1.BackColor = System.Drawing.SystemColors.Window;
			this.dataRowTemplate1.ForeColor = System.Drawing.SystemColors.WindowText;
			this.dataRowTemplate1.Height = 21;
			// 
			// colSummaryPrompt
			// 
			this.colSummaryPrompt.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
			this.colSummaryPrompt.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.colSummaryPrompt.VisibleIndex = 0;
			this.colSummaryPrompt.Width = 230;
			this.colSummaryPrompt.Initialize( "column1", typeof( string ) );
			// 
			// colSummaryLabel
			// 
			this.colSummaryLabel.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
			this.colSummaryLabel.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.colSummaryLabel.VisibleIndex = 1;
			this.colSummaryLabel.Width = 40;
			this.colSummaryLabel.Initialize( "column2", typeof( string ) );
			// 
			// cellAverageMolarMassPrompt
			// 
			this.cellAverageMolarMassPrompt.BackColor = System.Drawing.SystemColors.Window;
			this.cellAverageMolarMassPrompt.Value = "Average molar mass";
			// 
			// cellAverageMolarMassLabel
			// 
			this.cellAverageMolarMassLabel.BackColor = System.Drawing.SystemColors.Window;
			this.cellAverageMolarMassLabel.Value = "M";
			// 
			// cellAverageMolarMassValue
			// 
			this.cellAverageMolarMassValue.BackColor = System.Drawing.SystemColors.Window;
			this.cellAverageMolarMassValue.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			// 
			// colSummaryValue
			// 
			this.colSummaryValue.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.colSummaryValue.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.colSummaryValue.VisibleIndex = 2;
			this.colSummaryValue.Initialize( "column3", typeof( string ) );
			// 
			// cellIsentropicExponentPrompt
			// 
			this.cellIsentropicExponentPrompt.BackColor = System.Drawing.SystemColors.Window;
			this.cellIsentropicExponentPrompt.Value = "Isentropic exponent";
			// 
			// cellIsentropicExponentLabel
			// 
			this.cellIsentropicExponentLabel.BackColor = System.Drawing.SystemColors.Window;
			this.cellIsentropicExponentLabel.Value = "k";
			// 
			// cellIsentropicExponentValue
			// 
			this.cellIsentropicExponentValue.BackColor = System.Drawing.SystemColors.Window;
			this.cellIsentropicExponentValue.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			// 
			// pnlGap02
			// 
			this.pnlGap02.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlGap02.Location = new System.Drawing.Point( 0, 27 );
			this.pnlGap02.Name = "pnlGap02";
			this.pnlGap02.Size = new System.Drawing.Size( 680, 7 );
			this.pnlGap02.TabIndex = 4;
			// 
			// pnlMediumList
			// 
			this.pnlMediumList.Controls.Add( this.lblPercent );
			this.pnlMediumList.Controls.Add( this.edPercent );
			this.pnlMediumList.Controls.Add( this.btnSelect );
			this.pnlMediumList.Dock = System.Windows.Forms.DockStyle.Right;
			this.pnlMediumList.Location = new System.Drawing.Point( 352, 0 );
			this.pnlMediumList.Name = "pnlMediumList";
			this.pnlMediumList.Size = new System.Drawing.Size( 208, 27 );
			this.pnlMediumList.TabIndex = 14;
			// 
			// lblPercent
			// 
			this.lblPercent.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.lblPercent.AutoSize = true;
			this.lblPercent.Location = new System.Drawing.Point( 82, 5 );
			this.lblPercent.Name = "lblPercent";
			this.lblPercent.Size = new System.Drawing.Size( 18, 13 );
			this.lblPercent.TabIndex = 6;
			this.lblPercent.Text = "%";
			this.lblPercent.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// edPercent
			// 
			this.edPercent.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.edPercent.Increment = new decimal( new int[] { 10, 0, 0, 0 } );
			this.edPercent.Location = new System.Drawing.Point( 8, 0 );
			this.edPercent.Name = "edPercent";
			this.edPercent.Size = new System.Drawing.Size( 70, 21 );
			this.edPercent.TabIndex = 4;
			this.edPercent.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.edPercent.Value = new decimal( new int[] { 100, 0, 0, 0 } );
			// 
			// btnSelect
			// 
			this.btnSelect.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.btnSelect.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnSelect.Location = new System.Drawing.Point( 107, 0 );
			this.btnSelect.Name = "btnSelect";
			this.btnSelect.Size = new System.Drawing.Size( 100, 22 );
			this.btnSelect.TabIndex = 5;
			this.btnSelect.Text = "Select";
			this.btnSelect.Click += new System.EventHandler( this.btnSelect_Click );
			// 
			// gridMix
			// 
			this.gridMix.BackColor = System.Drawing.SystemColors.Control;
			this.gridMix.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.gridMix.Columns.Add( this.colDensityUnit );
			this.gridMix.DataRowTemplate = this.dataRowTemplate;
			this.gridMix.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridMix.FixedColumnSplitter.Visible = false;
			this.gridMix.FixedHeaderRows.Add( this.rowMixColumnTitle );
			this.gridMix.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
			this.gridMix.Location = new System.Drawing.Point( 0, 34 );
			this.gridMix.Margin = new System.Windows.Forms.Padding( 0 );
			this.gridMix.Name = "gridMix";
			this.gridMix.RowSelectorPane.Visible = false;
			this.gridMix.SelectionMode = System.Windows.Forms.SelectionMode.One;
			this.gridMix.SingleClickEdit = true;
			this.gridMix.Size = new System.Drawing.Size( 680, 200 );
			this.gridMix.TabIndex = 17;
			this.gridMix.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.gridMix.Resize += new System.EventHandler( this.gridMix_Resize );
			// 
			// colDensityUnit
			// 
			this.colDensityUnit.CanBeSorted = false;
			this.colDensityUnit.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.colDensityUnit.ReadOnly = true;
			this.colDensityUnit.Title = "";
			this.colDensityUnit.Visible = false;
			this.colDensityUnit.VisibleIndex = 0;
			this.colDensityUnit.Width = 60;
			this.colDensityUnit.Initialize( "col01", typeof( string ) );
			// 
			// dataRowTemplate
			// 
			this.dataRowTemplate.AutoHeightMode = Xceed.Grid.AutoHeightMode.AllContent;
			this.dataRowTemplate.BackColor = System.Drawing.SystemColors.Window;
			this.dataRowTemplate.CanBeSelected = true;
			this.dataRowTemplate.Cells.Add( this.celldataRowTemplatecol01 );
			this.dataRowTemplate.FitHeightToEditors = true;
			this.dataRowTemplate.MinHeight = 21;
			// 
			// celldataRowTemplatecol01
			// 
			this.celldataRowTemplatecol01.CanBeCurrent = false;
			this.celldataRowTemplatecol01.Initialize( "col01" );
			// 
			// rowMixColumnTitle
			// 
			this.rowMixColumnTitle.AllowColumnReorder = false;
			this.rowMixColumnTitle.AllowSort = false;
			this.rowMixColumnTitle.Cells.Add( this.cellrowMixColumnTitlecol01 );
			this.rowMixColumnTitle.Font = new System.Drawing.Font( "Tahoma", 8.25F );
			this.rowMixColumnTitle.Height = 26;
			this.rowMixColumnTitle.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
			this.rowMixColumnTitle.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellrowMixColumnTitlecol01.Initialize( "col01" );
			// 
			// pnlGap
			// 
			this.pnlGap.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlGap.Location = new System.Drawing.Point( 0, 287 );
			this.pnlGap.Name = "pnlGap";
			this.pnlGap.Size = new System.Drawing.Size( 680, 15 );
			this.pnlGap.TabIndex = 20;
			// 
			// pnlMediumSelection
			// 
			this.pnlMediumSelection.Controls.Add( this.pnlCmbMediumList );
			this.pnlMediumSelection.Controls.Add( this.pnlMediumList );
			this.pnlMediumSelection.Controls.Add( this.pnlNewMediumButton );
			this.pnlMediumSelection.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlMediumSelection.Location = new System.Drawing.Point( 0, 0 );
			this.pnlMediumSelection.Name = "pnlMediumSelection";
			this.pnlMediumSelection.Size = new System.Drawing.Size( 680, 27 );
			this.pnlMediumSelection.TabIndex = 22;
			// 
			// pnlNewMediumButton
			// 
			this.pnlNewMediumButton.Controls.Add( this.btnNewMedium );
			this.pnlNewMediumButton.Dock = System.Windows.Forms.DockStyle.Right;
			this.pnlNewMediumButton.Location = new System.Drawing.Point( 560, 0 );
			this.pnlNewMediumButton.Name = "pnlNewMediumButton";
			this.pnlNewMediumButton.Size = new System.Drawing.Size( 120, 27 );
			this.pnlNewMediumButton.TabIndex = 25;
			// 
			// btnNewMedium
			// 
			this.btnNewMedium.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.btnNewMedium.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnNewMedium.Location = new System.Drawing.Point( 20, 0 );
			this.btnNewMedium.Name = "btnNewMedium";
			this.btnNewMedium.Size = new System.Drawing.Size( 100, 22 );
			this.btnNewMedium.TabIndex = 0;
			this.btnNewMedium.Text = "New...";
			this.btnNewMedium.Click += new System.EventHandler( this.btnNewMedium_Click );
			// 
			// gridSummary
			// 
			this.gridSummary.BackColor = System.Drawing.SystemColors.Control;
			this.gridSummary.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.gridSummary.Columns.Add( this.colSummary01 );
			this.gridSummary.Columns.Add( this.colSummary02 );
			this.gridSummary.Columns.Add( this.colSummary03 );
			this.gridSummary.Columns.Add( this.colSummary04 );
			this.gridSummary.Columns.Add( this.colSummary05 );
			this.gridSummary.Columns.Add( this.colSummary06 );
			this.gridSummary.Columns.Add( this.colSummary07 );
			this.gridSummary.DataRowTemplate = this.rowSummaryDataTemplate;
			this.gridSummary.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.gridSummary.FixedHeaderRows.Add( this.rowSummaruColumnTitle );
			this.gridSummary.FooterRows.Add( this.rowSummary01 );
			this.gridSummary.FooterRows.Add( this.rowSummary02 );
			this.gridSummary.Location = new System.Drawing.Point( 0, 302 );
			this.gridSummary.Margin = new System.Windows.Forms.Padding( 0 );
			this.gridSummary.Name = "gridSummary";
			this.gridSummary.RowSelectorPane.Visible = false;
			this.gridSummary.ScrollBars = Xceed.Grid.GridScrollBars.ForcedVertical;
			this.gridSummary.SelectionMode = System.Windows.Forms.SelectionMode.None;
			this.gridSummary.SingleClickEdit = true;
			this.gridSummary.Size = new System.Drawing.Size( 680, 42 );
			this.gridSummary.TabIndex = 0;
			this.gridSummary.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.gridSummary.Resize += new System.EventHandler( this.gridSummary_Resize );
			// 
			// colSummary01
			// 
			this.colSummary01.VisibleIndex = 0;
			this.colSummary01.Initialize( "column1", typeof( string ) );
			// 
			// colSummary02
			// 
			this.colSummary02.VisibleIndex = 1;
			this.colSummary02.Width = 200;
			this.colSummary02.Initialize( "column2", typeof( string ) );
			// 
			// colSummary03
			// 
			this.colSummary03.Visible = false;
			this.colSummary03.VisibleIndex = 2;
			this.colSummary03.Width = 5;
			this.colSummary03.Initialize( "column3", typeof( string ) );
			// 
			// colSummary04
			// 
			this.colSummary04.VisibleIndex = 3;
			this.colSummary04.Width = 140;
			this.colSummary04.Initialize( "column4", typeof( string ) );
			// 
			// colSummary05
			// 
			this.colSummary05.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
			this.colSummary05.VisibleIndex = 4;
			this.colSummary05.Width = 30;
			this.colSummary05.Initialize( "column5", typeof( string ) );
			// 
			// colSummary06
			// 
			this.colSummary06.VisibleIndex = 5;
			this.colSummary06.Width = 80;
			this.colSummary06.Initialize( "column6", typeof( string ) );
			// 
			// colSummary07
			// 
			this.colSummary07.VisibleIndex = 6;
			this.colSummary07.Width = 75;
			this.colSummary07.Initialize( "column7", typeof( string ) );
			// 
			// rowSummaryDataTemplate
			// 
			this.rowSummaryDataTemplate.Cells.Add( this.cellrowSummaryDataTemplatecolumn1 );
			this.rowSummaryDataTemplate.Cells.Add( this.cellrowSummaryDataTemplatecolumn2 );
			this.rowSummaryDataTemplate.Cells.Add( this.cellrowSummaryDataTemplatecolumn3 );
			this.rowSummaryDataTemplate.Cells.Add( this.cellrowSummaryDataTemplatecolumn4 );
			this.rowSummaryDataTemplate.Cells.Add( this.cellrowSummaryDataTemplatecolumn5 );
			this.rowSummaryDataTemplate.Cells.Add( this.cellrowSummaryDataTemplatecolumn6 );
			this.rowSummaryDataTemplate.Cells.Add( this.cellrowSummaryDataTemplatecolumn7 );
			this.rowSummaryDataTemplate.Height = 0;
			this.cellrowSummaryDataTemplatecolumn1.Initialize( "column1" );
			this.cellrowSummaryDataTemplatecolumn2.Initialize( "column2" );
			this.cellrowSummaryDataTemplatecolumn3.Initialize( "column3" );
			this.cellrowSummaryDataTemplatecolumn4.Initialize( "column4" );
			this.cellrowSummaryDataTemplatecolumn5.Initialize( "column5" );
			this.cellrowSummaryDataTemplatecolumn6.Initialize( "column6" );
			this.cellrowSummaryDataTemplatecolumn7.Initialize( "column7" );
			// 
			// rowSummaruColumnTitle
			// 
			this.rowSummaruColumnTitle.Cells.Add( this.cellrowSummaruColumnTitlecolumn1 );
			this.rowSummaruColumnTitle.Cells.Add( this.cellrowSummaruColumnTitlecolumn2 );
			this.rowSummaruColumnTitle.Cells.Add( this.cellrowSummaruColumnTitlecolumn3 );
			this.rowSummaruColumnTitle.Cells.Add( this.cellrowSummaruColumnTitlecolumn4 );
			this.rowSummaruColumnTitle.Cells.Add( this.cellrowSummaruColumnTitlecolumn5 );
			this.rowSummaruColumnTitle.Cells.Add( this.cellrowSummaruColumnTitlecolumn6 );
			this.rowSummaruColumnTitle.Cells.Add( this.cellrowSummaruColumnTitlecolumn7 );
			this.rowSummaruColumnTitle.Height = 0;
			this.cellrowSummaruColumnTitlecolumn1.Initialize( "column1" );
			this.cellrowSummaruColumnTitlecolumn2.Initialize( "column2" );
			this.cellrowSummaruColumnTitlecolumn3.Initialize( "column3" );
			this.cellrowSummaruColumnTitlecolumn4.Initialize( "column4" );
			this.cellrowSummaruColumnTitlecolumn5.Initialize( "column5" );
			this.cellrowSummaruColumnTitlecolumn6.Initialize( "column6" );
			this.cellrowSummaruColumnTitlecolumn7.Initialize( "column7" );
			// 
			// rowSummary01
			// 
			this.rowSummary01.AutoHeightMode = Xceed.Grid.AutoHeightMode.AllContent;
			this.rowSummary01.BackColor = System.Drawing.SystemColors.Window;
			this.rowSummary01.Cells.Add( this.cellMixNamePrompt );
			this.rowSummary01.Cells.Add( this.cellMixNameValue );
			this.rowSummary01.Cells.Add( this.cellrowSummary01column3 );
			this.rowSummary01.Cells.Add( this.cellDensityPrompt );
			this.rowSummary01.Cells.Add( this.cellDensityLabel );
			this.rowSummary01.Cells.Add( this.cellDensityValue );
			this.rowSummary01.Cells.Add( this.cellDensityUnit );
			this.rowSummary01.MinHeight = 21;
			// 
			// cellMixNamePrompt
			// 
			this.cellMixNamePrompt.CanBeCurrent = false;
			this.cellMixNamePrompt.ReadOnly = true;
			this.cellMixNamePrompt.Value = "Designation";
			this.cellMixNamePrompt.Initialize( "column1" );
			// 
			// cellMixNameValue
			// 
			this.validationProvider.SetValidationExpression( this.cellMixNameValue, this.criterionMixDesignation );
			this.cellMixNameValue.ValueChanged += new System.EventHandler( this.cellMixNameValue_ValueChanged );
			this.cellMixNameValue.Initialize( "column2" );
			// 
			// cellrowSummary01column3
			// 
			this.cellrowSummary01column3.CanBeCurrent = false;
			this.cellrowSummary01column3.ReadOnly = true;
			this.cellrowSummary01column3.Visible = false;
			this.cellrowSummary01column3.Initialize( "column3" );
			// 
			// cellDensityPrompt
			// 
			this.cellDensityPrompt.CanBeCurrent = false;
			this.cellDensityPrompt.ReadOnly = true;
			this.cellDensityPrompt.Value = "Density";
			this.cellDensityPrompt.Initialize( "column4" );
			// 
			// cellDensityLabel
			// 
			this.cellDensityLabel.CanBeCurrent = false;
			this.cellDensityLabel.ReadOnly = true;
			this.cellDensityLabel.Value = "ρ";
			this.cellDensityLabel.Initialize( "column5" );
			// 
			// cellDensityValue
			// 
			this.cellDensityValue.ValueChanged += new System.EventHandler( this.gridSummary_cell_ValueChanged );
			this.cellDensityValue.Initialize( "column6" );
			// 
			// cellDensityUnit
			// 
			this.cellDensityUnit.CanBeCurrent = true;
			this.cellDensityUnit.ReadOnly = false;
			this.cellDensityUnit.ValueChanged += new System.EventHandler( this.gridSummary_cell_ValueChanged );
			this.cellDensityUnit.Initialize( "column7" );
			// 
			// rowSummary02
			// 
			this.rowSummary02.AutoHeightMode = Xceed.Grid.AutoHeightMode.AllContent;
			this.rowSummary02.BackColor = System.Drawing.SystemColors.Window;
			this.rowSummary02.Cells.Add( this.cellTypeOfMixPrompt );
			this.rowSummary02.Cells.Add( this.cellTypeOfMixValue );
			this.rowSummary02.Cells.Add( this.cellrowSummary02column3 );
			this.rowSummary02.Cells.Add( this.cellViscosityPrompt );
			this.rowSummary02.Cells.Add( this.cellViscosityLabel );
			this.rowSummary02.Cells.Add( this.cellViscosityValue );
			this.rowSummary02.Cells.Add( this.cellViscosityUnit );
			this.rowSummary02.MinHeight = 21;
			// 
			// cellTypeOfMixPrompt
			// 
			this.cellTypeOfMixPrompt.CanBeCurrent = false;
			this.cellTypeOfMixPrompt.ReadOnly = true;
			this.cellTypeOfMixPrompt.Value = "Type of mix";
			this.cellTypeOfMixPrompt.Initialize( "column1" );
			// 
			// cellTypeOfMixValue
			// 
			this.cellTypeOfMixValue.ValueChanged += new System.EventHandler( this.gridSummary_cell_ValueChanged );
			this.cellTypeOfMixValue.Initialize( "column2" );
			// 
			// cellrowSummary02column3
			// 
			this.cellrowSummary02column3.CanBeCurrent = false;
			this.cellrowSummary02column3.ReadOnly = true;
			this.cellrowSummary02column3.Visible = false;
			this.cellrowSummary02column3.Initialize( "column3" );
			// 
			// cellViscosityPrompt
			// 
			this.cellViscosityPrompt.CanBeCurrent = false;
			this.cellViscosityPrompt.ReadOnly = true;
			this.cellViscosityPrompt.Value = "Viscosity";
			this.cellViscosityPrompt.Initialize( "column4" );
			// 
			// cellViscosityLabel
			// 
			this.cellViscosityLabel.CanBeCurrent = false;
			this.cellViscosityLabel.ReadOnly = true;
			this.cellViscosityLabel.Value = "µ";
			this.cellViscosityLabel.Initialize( "column5" );
			// 
			// cellViscosityValue
			// 
			this.cellViscosityValue.ValueChanged += new System.EventHandler( this.gridSummary_cell_ValueChanged );
			this.cellViscosityValue.Initialize( "column6" );
			// 
			// cellViscosityUnit
			// 
			this.cellViscosityUnit.CanBeCurrent = true;
			this.cellViscosityUnit.ReadOnly = false;
			this.cellViscosityUnit.ValueChanged += new System.EventHandler( this.gridSummary_cell_ValueChanged );
			this.cellViscosityUnit.Initialize( "column7" );
			// 
			// pnlRemoveButton
			// 
			this.pnlRemoveButton.Controls.Add( this.btnRemove );
			this.pnlRemoveButton.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlRemoveButton.Location = new System.Drawing.Point( 0, 254 );
			this.pnlRemoveButton.Name = "pnlRemoveButton";
			this.pnlRemoveButton.Size = new System.Drawing.Size( 680, 33 );
			this.pnlRemoveButton.TabIndex = 24;
			// 
			// btnRemove
			// 
			this.btnRemove.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.btnRemove.Location = new System.Drawing.Point( 580, 9 );
			this.btnRemove.Name = "btnRemove";
			this.btnRemove.Size = new System.Drawing.Size( 100, 22 );
			this.btnRemove.TabIndex = 0;
			this.btnRemove.Text = "Remove";
			this.btnRemove.Click += new System.EventHandler( this.btnRemove_Click );
			// 
			// lblMixPersentage
			// 
			this.lblMixPersentage.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.lblMixPersentage.Location = new System.Drawing.Point( 0, 234 );
			this.lblMixPersentage.Name = "lblMixPersentage";
			this.lblMixPersentage.Size = new System.Drawing.Size( 680, 20 );
			this.lblMixPersentage.TabIndex = 26;
			this.lblMixPersentage.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			// 
			// validationProvider
			// 
			this.validationProvider.Icon = ( (System.Drawing.Icon)( resources.GetObject( "validationProvider.Icon" ) ) );
			// 
			// criterionMixDesignation
			// 
			this.criterionMixDesignation.CaseSensitive = false;
			this.criterionMixDesignation.CriterionName = "Mix designation";
			this.criterionMixDesignation.DataType = Xceed.Validation.ValidationDataType.String;
			this.criterionMixDesignation.RequiredField = true;
			this.criterionMixDesignation.Trim = true;
			// 
			// CtlUserLiquidSelection
			// 
			this.Controls.Add( this.gridMix );
			this.Controls.Add( this.lblMixPersentage );
			this.Controls.Add( this.pnlRemoveButton );
			this.Controls.Add( this.pnlGap );
			this.Controls.Add( this.pnlGap02 );
			this.Controls.Add( this.pnlMediumSelection );
			this.Controls.Add( this.gridSummary );
			this.Name = "CtlUserLiquidSelection";
			this.Size = new System.Drawing.Size( 680, 344 );
			this.Load += new System.EventHandler( this.CtlUserLiquidSelection_Load );
			this.pnlCmbMediumList.ResumeLayout( false );
			( (System.ComponentModel.ISupportInitialize)( this.dsMediums ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize)( this.dataRowTemplate1 ) ).EndInit();
			this.pnlMediumList.ResumeLayout( false );
			this.pnlMediumList.PerformLayout();
			( (System.ComponentModel.ISupportInitialize)( this.edPercent ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize)( this.gridMix ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize)( this.dataRowTemplate ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize)( this.rowMixColumnTitle ) ).EndInit();
			this.pnlMediumSelection.ResumeLayout( false );
			this.pnlNewMediumButton.ResumeLayout( false );
			( (System.ComponentModel.ISupportInitialize)( this.gridSummary ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize)( this.rowSummaryDataTemplate ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize)( this.rowSummaruColumnTitle ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize)( this.rowSummary01 ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize)( this.rowSummary02 ) ).EndInit();
			this.pnlRemoveButton.ResumeLayout( false );
			( (System.ComponentModel.ISupportInitialize)( this.validationProvider ) ).EndInit();
			this.ResumeLayout( false );
		}
		#endregion
	}
}
