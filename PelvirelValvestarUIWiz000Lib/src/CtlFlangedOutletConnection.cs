/*
 * A WinForms user control that lets the user pick a flanged outlet connection for the wizard's
 * selected valve through a five-row grid: type, standard, DN/NPS, PN/PR and flange facing.
 * PopulateData binds the type and standard combos and picks a default standard. Each choice then
 * refills the lists below it: upperDesignation_Changed reloads the DN list, and upperDnNps_Changed
 * reloads the PN and facing lists. All of these share one DataSetConnections whose tables are
 * overwritten at each step. The Select button builds a FlangedConnection from the current
 * selections and sets it as the valve's outlet, and PopulateActualConnection shows a child control
 * that matches the outlet's connection type. PopulateData must run before any handler or button,
 * because they all read _wizardData and _datasetConnections.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Pelvirel.Valvestar.Core.DAL.Connections;
using Pelvirel.Valvestar.Core.DAL.Designations;
using Pelvirel.Valvestar.UI.Wizard;
using Xceed.Grid;

using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.Valves.Connections;
using Xceed.Grid.Editors;

namespace Pelvirel.Valvestar.UI.Wiz000Lib
{
	/// <summary>
	/// Grid-based editor for a valve's outlet when its type is Flanged. Choosing another type in
	/// the type row only raises ConnectionTypeChanged; it is left to the listener to swap editors.
	/// </summary>
	public class CtlFlangedOutletConnection : CtlWithProcessWizardData, IValveConnection
	{
		 /// <summary>
		 /// Set by PopulateData; stays null if the wizard data passed in is not a Wiz000WizardData,
		 /// in which case nothing else is populated.
		 /// </summary>
		 private Wiz000WizardData                          _wizardData;
		 /// <summary>
		 /// Created once per PopulateData call; the cascade refills its FlangeOutletStandards,
		 /// DNsForFlangeOutlet, PNsForFlangeOutlet and FacingsForFlangeOutlet tables in that order,
		 /// and later steps read row 0 of earlier tables as defaults.
		 /// </summary>
		 private Pelvirel.Valvestar.Core.DAL.Connections.DataSetConnections      _datasetConnections;
		 /// <summary>
		 /// Child control shown in panelActualConnection for the valve's current outlet; replaced
		 /// by PopulateActualConnection and unbound by UnBindData.
		 /// </summary>
		 private CtlWithProcessWizardData                  _actualConnection;

		/// <summary>
		/// Raised only when the user picks a type other than Flanged in the type row.
		/// </summary>
		public event EventHandler<ConnectionTypeChangedEventArgs> ConnectionTypeChanged;

		private IContainer components;
		private GridControl gridUpper;
		private ColumnManagerRow rowColumnManager;
		private DataRow rowDataTemplate;
		private ValueRow rowUpperType;
		private ValueRow rowUpperDesignation;
		private ValueRow rowUpperDN;
		private ValueRow rowUpperPN;
		private ValueRow rowUpperFlangeFacing;
		private Column columnUpperLineNumber;
		private Column columnUpperPrompt;
		private Column columnUpperValue;
		private DataCell cellrowDataTemplatecolumn1;
		private DataCell cellrowDataTemplatecolumn2;
		private DataCell cellrowDataTemplatecolumn3;
		private ColumnManagerCell cellrowColumnManagercolumn1;
		private ColumnManagerCell cellrowColumnManagercolumn2;
		private ColumnManagerCell cellrowColumnManagercolumn3;
		private ValueCell cellUpperType_LineNumber;
		private ValueCell cellUpperType_Prompt;
		private ValueCell cellUpperType_Value;
		private ValueCell cellUpperDesignation_LineNumber;
		private ValueCell cellUpperDesignation_Prompt;
		private ValueCell cellUpperDesignation_Value;
		private ValueCell cellUpperDnNps_LineNumber;
		private ValueCell cellUpperDnNps_Prompt;
		private ValueCell cellUpperDnNps_Value;
		private ValueCell cellUpperPnPr_LineNumber;
		private ValueCell cellUpperPnPr_Prompt;
		private ValueCell cellUpperPnPr_Value;
		private ValueCell cellUpperFacing_LineNumber;
		private ValueCell cellUpperFacing_Prompt;
		private ValueCell cellUpperFacing_Value;
		private Panel panelSelectButton;
		private Button buttonCustom;
		private Panel panelActualConnection;
		private Button buttonFlangeGuide;
		private Label labelSelectedOutletConnection;

		public CtlFlangedOutletConnection()
		{
			// Registration runs before InitializeComponent creates the grid, rows and cells.
			Utils.RegisterXceedComponents();
			InitializeComponent();
		}

		// Public Methods

		public override
		void
		PopulateData( IWizardData wizardData )
		{
			// Any other IWizardData type makes the method return here, before prompts, combos or
			// the grid size are set.
			_wizardData = wizardData as Wiz000WizardData;
			if ( _wizardData == null )
				return;

			// Replaces the designer's fixed English texts with localized resource strings.
			cellUpperType_Prompt.Value         = Core.Utils.GetResourceString( "Wizard.ValveConstructionPage.ValveConnectionTypeDesignation" );
			buttonCustom.Text                  = Core.Utils.GetResourceString( "ButtonSelect" );
			buttonFlangeGuide.Text             = Core.Utils.GetResourceString( "ButtonFlangeGuide" );
			labelSelectedOutletConnection.Text = Core.Utils.GetResourceString( "Wizard.ValveConstructionPage.labelSelectedOutletConnection" );

			// Each of these four calls fills the line-number and prompt cells of one grid row from
			// a designation number and the sizing data; the value cell argument is null because
			// value cells are bound as combos further down.
			Utils.GetSymbolDesignationText(
				DesignationNumbers.DesignFlSbl,
				cellUpperDesignation_LineNumber,
				cellUpperDesignation_Prompt,
				null,
				_wizardData.Sizing );

			Utils.GetSymbolDesignationText(
				DesignationNumbers.DesignFlDnNps,
				cellUpperDnNps_LineNumber,
				cellUpperDnNps_Prompt,
				null,
				_wizardData.Sizing );

			Utils.GetSymbolDesignationText(
				DesignationNumbers.DesignFlPnPr,
				cellUpperPnPr_LineNumber,
				cellUpperPnPr_Prompt,
				null,
				_wizardData.Sizing );

			Utils.GetSymbolDesignationText(
				DesignationNumbers.DesignFlFacing,
				cellUpperFacing_LineNumber,
				cellUpperFacing_Prompt,
				null,
				_wizardData.Sizing );

			// With no selected valve only the labels are filled and the grid is resized; all value
			// combos stay unbound.
			if ( _wizardData.SelectedValve != null )
			{
				// Setup datacell connection types
				Utils.SetupGridCellComboDataBound( cellUpperType_Value,
					 Connections.GetLocalizedConnectionList( _wizardData.SelectedValve.PossibleOutletConnections ),
					 "Value",
					 "Key",
					new EventHandler( upperFlangeType_Changed ) );

				// Preselects Flanged, so the type handler raises nothing until the user picks a
				// different type.
				Utils.SetupGridCellCombo<ValveConnection>( cellUpperType_Value, ValveConnection.Flanged );

				// Get list of selectable standards/dns/pns
				_datasetConnections = new DataSetConnections();
				// Fills FlangeOutletStandards with the standards allowed for this valve's article
				// number.
				Connections.GetAvailableFlangeTypesOutlet(
					_datasetConnections,
					_wizardData.SelectedValve.ArticleNumber );

				// An empty standards list is treated as a data error and ends population with an
				// ArgumentOutOfRangeException carrying the article number.
				if ( _datasetConnections.FlangeOutletStandards.Count > 0 )
				{
					Utils.SetupGridCellComboDataBound(
						cellUpperDesignation_Value,
						_datasetConnections.FlangeOutletStandards,
						_datasetConnections.FlangeOutletStandards.TEXTColumn.ColumnName,
						_datasetConnections.FlangeOutletStandards.CODEColumn.ColumnName,
						new EventHandler( upperDesignation_Changed ) );

					// Try to find outlet default standard in the possible standards list
					int valveDesignationDefault = _datasetConnections.FlangeOutletStandards[ 0 ].CODE_DEFAULT;
					bool found = false;
					GridComboBox comboBox = _datasetConnections.FlangeOutletStandards.Count > 0 ?
						(GridComboBox) cellUpperDesignation_Value.CellEditor : null;

					// Each combo item is a DataRowView over a standards row; the loop selects the
					// first whose CODE equals row 0's CODE_DEFAULT, e.g. codes 1, 2, 3 with
					// default 2 select the second item.
					foreach ( object item in comboBox.Items )
					{
						int currentValveDesignationAsInt = ((DataSetConnections.FlangeOutletStandardsRow)((System.Data.DataRowView)item).Row).CODE;
						if ( currentValveDesignationAsInt == valveDesignationDefault )
						{
							comboBox.SelectedItem = item;
							Utils.SetupGridCellCombo( cellUpperDesignation_Value, comboBox.SelectedIndex );
							found = true;
							break;
						}
					}

					// No matching code falls back to the first standard in the list.
					if ( !found )
					{
						comboBox.SelectedItem = comboBox.Items[ 0 ];
						Utils.SetupGridCellCombo( cellUpperDesignation_Value, 0 );
					}

					// Invoked directly so the DN, PN and facing lists are built for the initial
					// standard before the actual connection control is created.
					upperDesignation_Changed( this, EventArgs.Empty );
				}
				else
				{
					string msg = string.Format(
						"Can`t find {0} for {1}, valve {2}.",
						"flange standards",
						"flanged outlet",
						_wizardData.SelectedValve.ArticleNumber );

					throw new ArgumentOutOfRangeException( msg );
				}

				// Runs after the cascade so the child control reflects the valve's outlet as it
				// stands now.
				PopulateActualConnection();
			}
  // Sizes the grid to its rows; this also runs when no valve is selected.
  gridUpper_Resize( this, EventArgs.Empty );
		}

		/// <summary>
		/// Unbinds the child control first, then detaches each combo's handler. Each release passes
		/// the same handler method that was attached at setup.
		/// </summary>
		public override void UnBindData()
		{
			if ( _actualConnection != null )
			{
				_actualConnection.UnBindData();
				_actualConnection = null;
			}

			Utils.ReleaseCellEditViewComboBox( cellUpperType_Value, new EventHandler( upperFlangeType_Changed ) );
			Utils.ReleaseCellEditViewComboBox( cellUpperDesignation_Value, new EventHandler( upperDesignation_Changed ) );
			Utils.ReleaseCellEditViewComboBox( cellUpperDnNps_Value, new EventHandler( upperDnNps_Changed ) );
			Utils.ReleaseCellEditViewComboBox( cellUpperPnPr_Value, new EventHandler( upperPnPr_Changed ) );
			Utils.ReleaseCellEditViewComboBox( cellUpperFacing_Value, new EventHandler( upperFacing_Changed ) );
		}

		// Protected Methods

		protected
		void
		OnConnectionTypeChanged( )
		{
			// Without subscribers nothing is raised; the event argument carries the type currently
			// selected in the type row.
			if ( ConnectionTypeChanged != null )
			{
				ConnectionTypeChanged(
					this,
					new ConnectionTypeChangedEventArgs( Utils.GetSelectedItemFromCellCombo<ValveConnection>( cellUpperType_Value ) )
				     );
			}
		}

		// Private Methods

		private
		void
		PopulateActualConnection()
		{
			// Remove existing actual connection control
			if ( _actualConnection != null && panelActualConnection.Controls.Contains( _actualConnection ) )
			{
				// The old child is removed from the panel and disposed before a new one is
				// created, so only one actual-connection control lives in the panel.
				panelActualConnection.Controls.Remove( _actualConnection );
				_actualConnection.Dispose();
				_actualConnection = null;
			}

			// Add actual connection control
			switch ( _wizardData.SelectedValve.OutletConnection.ConnectionType )
			{
				// Flanged, None and any type not listed below all get the flanged
				// actual-connection control.
				case ValveConnection.Flanged:
				case ValveConnection.None:
				default:
					_actualConnection = new CtlActualFlangedOutletConnection();
					break;

				// Threaded outlets get their own control.
				case ValveConnection.Threaded:
					_actualConnection = new CtlActualThreadedOutletConnection();
					break;

				// All four CS variants share one control.
				case ValveConnection.CSClamped:
				case ValveConnection.CSWelded:
				case ValveConnection.CSFlanged:
				case ValveConnection.CSThreaded:
					_actualConnection = new CtlActualCSOutletConnection(); 
					break;
			}

			// The child is populated before it is added to the panel.
			_actualConnection.PopulateData( _wizardData );
			panelActualConnection.Controls.Add( _actualConnection );

			// Bring actual connection into view and make sure it fills the panel
			_actualConnection.BringToFront();
			// BringToFront makes the child dock last, so with Fill it takes the space left below
			// the top-docked label instead of covering it.
			_actualConnection.Dock = DockStyle.Fill;
		}

		private
		void
		upperFlangeType_Changed( object sender, EventArgs e )
		{
			// Picking Flanged again does nothing; any other choice is passed on through
			// ConnectionTypeChanged.
			ValveConnection connectionType = Utils.GetSelectedItemFromCellCombo<ValveConnection>( cellUpperType_Value );
			if ( connectionType != ValveConnection.Flanged )
				OnConnectionTypeChanged();
		}

		private
		void
		upperDesignation_Changed( object sender, EventArgs e )
		{
			// Reads the CODE of the selected standard row. It then reloads the DNs for the
			// article, that standard and the valve's DNOutlet truncated to an int, e.g. 50.7
			// becomes 50.
			int valveDesignation = Utils.GetSelectedDataRowFromCellCombo<DataSetConnections.FlangeOutletStandardsRow>( cellUpperDesignation_Value ).CODE;

			Connections.GetDNsForFlangeOutlet(
				_datasetConnections,
				_wizardData.SelectedValve.ArticleNumber,
				valveDesignation,
				(int) Math.Truncate( _wizardData.SelectedValve.DNOutlet ) );

			// No DNs for the chosen standard throws, leaving the DN, PN and facing combos as they
			// were.
			if ( _datasetConnections.DNsForFlangeOutlet.Count > 0 )
			{
				// The old binding and handler are released before rebinding, so repeated standard
				// changes do not stack handlers on the DN combo.
				Utils.ReleaseCellEditViewComboBox( cellUpperDnNps_Value, new EventHandler( upperDnNps_Changed ) );
				Utils.SetupGridCellComboDataBound(
					cellUpperDnNps_Value,
					_datasetConnections.DNsForFlangeOutlet,
				    _datasetConnections.DNsForFlangeOutlet.DNOUTColumn.ColumnName,
					_datasetConnections.DNsForFlangeOutlet.DNColumn.ColumnName,
					new EventHandler( upperDnNps_Changed ) );

				if ( _datasetConnections.DNsForFlangeOutlet.Count > 0 )
				{
					// Row 0's DNOUT_DEFAULT picks the initial DN; if it is null or empty, row 0's
					// own DNOUT is used instead.
					string valveDnNpsDefault = _datasetConnections.DNsForFlangeOutlet[ 0 ].DNOUT_DEFAULT;
					if ( string.IsNullOrEmpty( valveDnNpsDefault ) )
						valveDnNpsDefault = _datasetConnections.DNsForFlangeOutlet[ 0 ].DNOUT;

					Utils.SetupGridCellCombo( cellUpperDnNps_Value, valveDnNpsDefault );
					// Invoked directly so PN and facing lists follow the new DN list.
					upperDnNps_Changed( this, EventArgs.Empty );
				}
			}
			else
			{
				string msg = string.Format(
					"Can`t find {0} for {1}, valve {2}.",
					"DN",
					"flanged outlet",
					_wizardData.SelectedValve.ArticleNumber );

				throw new ArgumentOutOfRangeException( msg );
			}
		}

		/// <summary>
		/// Starts from row 0's DN_DEFAULT and PN_DEFAULT. A selected DN row with a non-null DN
		/// overrides the DN, and the PN and facing lists are then reloaded for that DN and the
		/// selected standard.
		/// </summary>
		private
		void
		upperDnNps_Changed( object sender, EventArgs e )
		{
			// value by default
			int valveDN       = _datasetConnections.DNsForFlangeOutlet[ 0 ].DN_DEFAULT;
			string valvePNAsString = _datasetConnections.DNsForFlangeOutlet[ 0 ].PN_DEFAULT;

			// override default if user selected another one
			DataSetConnections.DNsForFlangeOutletRow selectedDN = Utils.GetSelectedDataRowFromCellCombo<DataSetConnections.DNsForFlangeOutletRow>( cellUpperDnNps_Value );
			if ( selectedDN != null && !selectedDN.IsDNNull() )
				valveDN = selectedDN.DN;

			// The standard code is read again from the standard combo, since the DN list alone
			// does not hold it.
			int valveInletstandard = Utils.GetSelectedDataRowFromCellCombo<DataSetConnections.FlangeOutletStandardsRow>( cellUpperDesignation_Value).CODE;

			Connections.GetPNsForFlangeOutlet(
				_datasetConnections,
				valveDN,
				_wizardData.SelectedValve.ArticleNumber,
				valveInletstandard );

			// An empty PN default falls back to the first PN returned for this DN.
			if ( string.IsNullOrEmpty( valvePNAsString ) && _datasetConnections.PNsForFlangeOutlet.Count > 0 )
				valvePNAsString = _datasetConnections.PNsForFlangeOutlet[ 0 ].PN;

			// PN rows are bound with PN as both display and value member, so the PN string selects
			// the entry directly.
			Utils.ReleaseCellEditViewComboBox( cellUpperPnPr_Value, new EventHandler( upperPnPr_Changed ) );
			Utils.SetupGridCellComboDataBound(
				cellUpperPnPr_Value,
				_datasetConnections.PNsForFlangeOutlet,
				_datasetConnections.PNsForFlangeOutlet.PNColumn.ColumnName,
				_datasetConnections.PNsForFlangeOutlet.PNColumn.ColumnName,
				new EventHandler( upperPnPr_Changed ) );

			Utils.SetupGridCellCombo( cellUpperPnPr_Value, valvePNAsString );

			// When the preferred PN is not in the new list nothing is selected, so the first PN
			// row is selected instead; that same PN string then drives the facing query.
			DataSetConnections.PNsForFlangeOutletRow valveOverPressureRow = Utils.GetSelectedDataRowFromCellCombo<DataSetConnections.PNsForFlangeOutletRow>( cellUpperPnPr_Value );
		    if(null==valveOverPressureRow)
				valvePNAsString = _datasetConnections.PNsForFlangeOutlet[0].PN;

  		    Utils.SetupGridCellCombo(cellUpperPnPr_Value,valvePNAsString);

			// Populate flange facings
			Connections.GetFacingsForFlangeOutlet( _datasetConnections, valvePNAsString );

			// Facings depend only on the PN string; the combo is rebound before its count is
			// checked.
			Utils.ReleaseCellEditViewComboBox( cellUpperFacing_Value, new EventHandler( upperFacing_Changed ) );
			Utils.SetupGridCellComboDataBound(
				cellUpperFacing_Value,
				_datasetConnections.FacingsForFlangeOutlet,
				_datasetConnections.FacingsForFlangeOutlet.FACINGColumn.ColumnName,
				_datasetConnections.FacingsForFlangeOutlet.FACINGColumn.ColumnName,
				new EventHandler( upperFacing_Changed ) );

			// Row 0's FACINGDEFAULT becomes the selection; an empty facing list throws with the
			// article number.
			if ( _datasetConnections.FacingsForFlangeOutlet.Count > 0 )
			{
					Utils.SetupGridCellCombo( cellUpperFacing_Value, _datasetConnections.FacingsForFlangeOutlet[ 0 ].FACINGDEFAULT );
			}
			else
			{
				string msg = string.Format(
					"Can`t find {0} for {1}, valve {2}.",
					"facings",
					"flanged outlet",
					_wizardData.SelectedValve.ArticleNumber );

				throw new ArgumentOutOfRangeException( msg );
			}

		}

		/// <summary>
		/// Empty handler; it exists so the PN combo has a delegate to attach at setup and detach at
		/// release.
		/// </summary>
		private static
		void
		upperPnPr_Changed( object sender, EventArgs e )
		{
		}

		/// <summary>
		/// Empty handler kept for the same attach/release pairing on the facing combo.
		/// </summary>
		private static
		void
		upperFacing_Changed( object sender, EventArgs e )
		{
		}

		/// <summary>
		/// Wired to Resize, ClientSizeChanged and SizeChanged, and also called at the end of
		/// PopulateData.
		/// </summary>
		private
		void
		gridUpper_Resize( object sender, EventArgs e )
		{
			// Resize value column
			Utils.ResizeGridColumns( gridUpper, columnUpperValue.VisibleIndex );
			// The value column is stretched to the grid's width and the grid height is fitted to
			// its rows; scroll bars end up set to None, with Auto only transient.
			Utils.SetActualGridHeight( gridUpper );
			gridUpper.ScrollBars = GridScrollBars.Auto;
			gridUpper.ScrollBars = GridScrollBars.None;
		}
		/// <summary>
		/// Under a wait cursor, fetches calculated flange dimensions for the selected DN, PN and
		/// standard into a temporary dataset, disposed at the end of the using block.
		/// </summary>
		private void buttonCustom_Click( object sender, EventArgs e )
		{
			using ( WaitCursor hourGlass = new WaitCursor() )
			using ( Core.DAL.Connections.DataSetConnections flangeConnections = new DataSetConnections() )
			{
				// Get connection properties from selections
				Connections.GetFlangeOutletCalculationFields(
					flangeConnections,
					_wizardData.SelectedValve.ArticleNumber,
					Utils.GetSelectedDataRowFromCellCombo<DataSetConnections.DNsForFlangeOutletRow>( cellUpperDnNps_Value ).DN,
					Utils.GetSelectedDataRowFromCellCombo<DataSetConnections.PNsForFlangeOutletRow>( cellUpperPnPr_Value ).PN,
					Utils.GetSelectedDataRowFromCellCombo<DataSetConnections.FlangeOutletStandardsRow>( cellUpperDesignation_Value ).CODE );

				// Only the first calculation row is used.
				var calculatedFlangeConnection = flangeConnections.FlangeOutletCalculationFields[0];

				// Combines the user's selections (DN, DNOUT, PN, standard CODE and TEXTID, facing)
				// with the calculated dimensions and the valve body id; a null S2 becomes NaN, and
				// the remaining arguments are fixed zeros, an empty string and NaN.
				var newConnection = FlangedConnection.Create(
					0d,
					calculatedFlangeConnection.B,
					0d,
					0d,
					calculatedFlangeConnection.CODEINLET,
					calculatedFlangeConnection.CODEOUTLET,
					Utils.GetSelectedDataRowFromCellCombo<DataSetConnections.DNsForFlangeOutletRow>( cellUpperDnNps_Value ).DN,
					string.Empty,
                    Utils.GetSelectedDataRowFromCellCombo<DataSetConnections.DNsForFlangeOutletRow>(cellUpperDnNps_Value).DNOUT,
					Utils.GetSelectedDataRowFromCellCombo<DataSetConnections.PNsForFlangeOutletRow>( cellUpperPnPr_Value ).PN,
					Utils.GetSelectedDataRowFromCellCombo<DataSetConnections.FlangeOutletStandardsRow>( cellUpperDesignation_Value ).CODE,
					Utils.GetSelectedDataRowFromCellCombo<DataSetConnections.FlangeOutletStandardsRow>( cellUpperDesignation_Value ).TEXTID,
					calculatedFlangeConnection.D2,
					calculatedFlangeConnection.D4,
					calculatedFlangeConnection.K,
					calculatedFlangeConnection.D,
					calculatedFlangeConnection.SCREWS,
					Utils.GetSelectedDataRowFromCellCombo<DataSetConnections.FacingsForFlangeOutletRow>( cellUpperFacing_Value ).FACING,
					_wizardData.SelectedValve.Body.Id,
					double.NaN,
					calculatedFlangeConnection.IsS2Null()?double.NaN:calculatedFlangeConnection.S2);

				// The current child is unbound before the valve's outlet is replaced, then
				// PopulateActualConnection builds a new child for the new outlet.
				_actualConnection.UnBindData();
				// Assign the new connection to to actual valve's outlet
				_wizardData.SelectedValve.OutletConnection = newConnection;
			}

			PopulateActualConnection();
		}

		/// <summary>
		/// Shows the flange guide modally for the selected valve's outlet side; the dialog is
		/// disposed when it closes.
		/// </summary>
		private void buttonFlangeGuide_Click( object sender, EventArgs e )
		{
			using ( FormFlangeGuideDialog dlg = new FormFlangeGuideDialog() )
			{
				dlg.ShowDialog( _wizardData.SelectedValve, ConnectionInletOutletType.Outlet );
			}
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override
		void
		Dispose( bool disposing )
		{
			// Disposes designer components only on an explicit Dispose, not from a finalizer.
			if ( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.gridUpper = new Xceed.Grid.GridControl();
            this.columnUpperLineNumber = new Xceed.Grid.Column();
            this.columnUpperPrompt = new Xceed.Grid.Column();
            this.columnUpperValue = new Xceed.Grid.Column();
            this.rowDataTemplate = new Xceed.Grid.DataRow();
            this.cellrowDataTemplatecolumn1 = new Xceed.Grid.DataCell();
            this.cellrowDataTemplatecolumn2 = new Xceed.Grid.DataCell();
            this.cellrowDataTemplatecolumn3 = new Xceed.Grid.DataCell();
            this.rowColumnManager = new Xceed.Grid.ColumnManagerRow();
            this.cellrowColumnManagercolumn1 = new Xceed.Grid.ColumnManagerCell();
            this.cellrowColumnManagercolumn2 = new Xceed.Grid.ColumnManagerCell();
            this.cellrowColumnManagercolumn3 = new Xceed.Grid.ColumnManagerCell();
            this.rowUpperType = new Xceed.Grid.ValueRow();
            this.cellUpperType_LineNumber = new Xceed.Grid.ValueCell();
            this.cellUpperType_Prompt = new Xceed.Grid.ValueCell();
            this.cellUpperType_Value = new Xceed.Grid.ValueCell();
            this.rowUpperDesignation = new Xceed.Grid.ValueRow();
            this.cellUpperDesignation_LineNumber = new Xceed.Grid.ValueCell();
            this.cellUpperDesignation_Prompt = new Xceed.Grid.ValueCell();
            this.cellUpperDesignation_Value = new Xceed.Grid.ValueCell();
            this.rowUpperDN = new Xceed.Grid.ValueRow();
            this.cellUpperDnNps_LineNumber = new Xceed.Grid.ValueCell();
            this.cellUpperDnNps_Prompt = new Xceed.Grid.ValueCell();
            this.cellUpperDnNps_Value = new Xceed.Grid.ValueCell();
            this.rowUpperPN = new Xceed.Grid.ValueRow();
            this.cellUpperPnPr_LineNumber = new Xceed.Grid.ValueCell();
            this.cellUpperPnPr_Prompt = new Xceed.Grid.ValueCell();
            this.cellUpperPnPr_Value = new Xceed.Grid.ValueCell();
            this.rowUpperFlangeFacing = new Xceed.Grid.ValueRow();
            this.cellUpperFacing_LineNumber = new Xceed.Grid.ValueCell();
            this.cellUpperFacing_Prompt = new Xceed.Grid.ValueCell();
            this.cellUpperFacing_Value = new Xceed.Grid.ValueCell();
            this.panelSelectButton = new System.Windows.Forms.Panel();
            this.buttonFlangeGuide = new System.Windows.Forms.Button();
            this.buttonCustom = new System.Windows.Forms.Button();
            this.panelActualConnection = new System.Windows.Forms.Panel();
            this.labelSelectedOutletConnection = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.gridUpper)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowDataTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowColumnManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowUpperType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowUpperDesignation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowUpperDN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowUpperPN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowUpperFlangeFacing)).BeginInit();
            this.panelSelectButton.SuspendLayout();
            this.panelActualConnection.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridUpper
            // 
            this.gridUpper.BackColor = System.Drawing.SystemColors.Control;
            this.gridUpper.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridUpper.Columns.Add(this.columnUpperLineNumber);
            this.gridUpper.Columns.Add(this.columnUpperPrompt);
            this.gridUpper.Columns.Add(this.columnUpperValue);
            this.gridUpper.DataRowTemplate = this.rowDataTemplate;
            this.gridUpper.Dock = System.Windows.Forms.DockStyle.Top;
            this.gridUpper.FixedHeaderRows.Add(this.rowColumnManager);
            this.gridUpper.FooterRows.Add(this.rowUpperType);
            this.gridUpper.FooterRows.Add(this.rowUpperDesignation);
            this.gridUpper.FooterRows.Add(this.rowUpperDN);
            this.gridUpper.FooterRows.Add(this.rowUpperPN);
            this.gridUpper.FooterRows.Add(this.rowUpperFlangeFacing);
            this.gridUpper.Location = new System.Drawing.Point(0, 0);
            this.gridUpper.Margin = new System.Windows.Forms.Padding(0);
            this.gridUpper.MinimumSize = new System.Drawing.Size(200, 100);
            this.gridUpper.Name = "gridUpper";
            this.gridUpper.RowSelectorPane.Visible = false;
            this.gridUpper.RowSelectorPane.Width = 10;
            this.gridUpper.SingleClickEdit = true;
            this.gridUpper.Size = new System.Drawing.Size(429, 106);
            this.gridUpper.TabIndex = 0;
            this.gridUpper.VerticalAlignment = Xceed.Grid.VerticalAlignment.Bottom;
            this.gridUpper.Resize += new System.EventHandler(this.gridUpper_Resize);
            this.gridUpper.ClientSizeChanged += new System.EventHandler(this.gridUpper_Resize);
            this.gridUpper.SizeChanged += new System.EventHandler(this.gridUpper_Resize);
            // 
            // columnUpperLineNumber
            // 
            this.columnUpperLineNumber.VisibleIndex = 0;
            this.columnUpperLineNumber.Width = 35;
            this.columnUpperLineNumber.Initialize("column1", typeof(string));
            // 
            // columnUpperPrompt
            // 
            this.columnUpperPrompt.VisibleIndex = 1;
            this.columnUpperPrompt.Width = 100;
            this.columnUpperPrompt.Initialize("column2", typeof(string));
            // 
            // columnUpperValue
            // 
            this.columnUpperValue.VisibleIndex = 2;
            this.columnUpperValue.Width = 203;
            this.columnUpperValue.Initialize("column3", typeof(string));
            // 
            // rowDataTemplate
            // 
            this.rowDataTemplate.Cells.Add(this.cellrowDataTemplatecolumn1);
            this.rowDataTemplate.Cells.Add(this.cellrowDataTemplatecolumn2);
            this.rowDataTemplate.Cells.Add(this.cellrowDataTemplatecolumn3);
            this.rowDataTemplate.Height = 0;
            // 
            // cellrowDataTemplatecolumn1
            // 
            this.cellrowDataTemplatecolumn1.Initialize("column1");
            // 
            // cellrowDataTemplatecolumn2
            // 
            this.cellrowDataTemplatecolumn2.Initialize("column2");
            // 
            // cellrowDataTemplatecolumn3
            // 
            this.cellrowDataTemplatecolumn3.Initialize("column3");
            // 
            // rowColumnManager
            // 
            this.rowColumnManager.Cells.Add(this.cellrowColumnManagercolumn1);
            this.rowColumnManager.Cells.Add(this.cellrowColumnManagercolumn2);
            this.rowColumnManager.Cells.Add(this.cellrowColumnManagercolumn3);
            this.rowColumnManager.Height = 0;
            this.rowColumnManager.Visible = false;
            // 
            // cellrowColumnManagercolumn1
            // 
            this.cellrowColumnManagercolumn1.Initialize("column1");
            // 
            // cellrowColumnManagercolumn2
            // 
            this.cellrowColumnManagercolumn2.Initialize("column2");
            // 
            // cellrowColumnManagercolumn3
            // 
            this.cellrowColumnManagercolumn3.Initialize("column3");
            // 
            // rowUpperType
            // 
            this.rowUpperType.AutoHeightMode = Xceed.Grid.AutoHeightMode.Wrap;
            this.rowUpperType.BackColor = System.Drawing.SystemColors.Window;
            this.rowUpperType.Cells.Add(this.cellUpperType_LineNumber);
            this.rowUpperType.Cells.Add(this.cellUpperType_Prompt);
            this.rowUpperType.Cells.Add(this.cellUpperType_Value);
            this.rowUpperType.MinHeight = 21;
            // 
            // cellUpperType_LineNumber
            // 
            this.cellUpperType_LineNumber.CanBeCurrent = false;
            this.cellUpperType_LineNumber.ReadOnly = true;
            this.cellUpperType_LineNumber.Initialize("column1");
            // 
            // cellUpperType_Prompt
            // 
            this.cellUpperType_Prompt.CanBeCurrent = false;
            this.cellUpperType_Prompt.ReadOnly = true;
            this.cellUpperType_Prompt.Value = "Type";
            this.cellUpperType_Prompt.Initialize("column2");
            // 
            // cellUpperType_Value
            // 
            this.cellUpperType_Value.Initialize("column3");
            // 
            // rowUpperDesignation
            // 
            this.rowUpperDesignation.AutoHeightMode = Xceed.Grid.AutoHeightMode.Wrap;
            this.rowUpperDesignation.BackColor = System.Drawing.SystemColors.Window;
            this.rowUpperDesignation.Cells.Add(this.cellUpperDesignation_LineNumber);
            this.rowUpperDesignation.Cells.Add(this.cellUpperDesignation_Prompt);
            this.rowUpperDesignation.Cells.Add(this.cellUpperDesignation_Value);
            this.rowUpperDesignation.MinHeight = 21;
            // 
            // cellUpperDesignation_LineNumber
            // 
            this.cellUpperDesignation_LineNumber.CanBeCurrent = false;
            this.cellUpperDesignation_LineNumber.ReadOnly = true;
            this.cellUpperDesignation_LineNumber.Initialize("column1");
            // 
            // cellUpperDesignation_Prompt
            // 
            this.cellUpperDesignation_Prompt.CanBeCurrent = false;
            this.cellUpperDesignation_Prompt.ReadOnly = true;
            this.cellUpperDesignation_Prompt.Value = "Designation";
            this.cellUpperDesignation_Prompt.Initialize("column2");
            // 
            // cellUpperDesignation_Value
            // 
            this.cellUpperDesignation_Value.Initialize("column3");
            // 
            // rowUpperDN
            // 
            this.rowUpperDN.AutoHeightMode = Xceed.Grid.AutoHeightMode.Wrap;
            this.rowUpperDN.BackColor = System.Drawing.SystemColors.Window;
            this.rowUpperDN.Cells.Add(this.cellUpperDnNps_LineNumber);
            this.rowUpperDN.Cells.Add(this.cellUpperDnNps_Prompt);
            this.rowUpperDN.Cells.Add(this.cellUpperDnNps_Value);
            this.rowUpperDN.MinHeight = 21;
            // 
            // cellUpperDnNps_LineNumber
            // 
            this.cellUpperDnNps_LineNumber.CanBeCurrent = false;
            this.cellUpperDnNps_LineNumber.ReadOnly = true;
            this.cellUpperDnNps_LineNumber.Initialize("column1");
            // 
            // cellUpperDnNps_Prompt
            // 
            this.cellUpperDnNps_Prompt.CanBeCurrent = false;
            this.cellUpperDnNps_Prompt.ReadOnly = true;
            this.cellUpperDnNps_Prompt.Value = "DN / NPS";
            this.cellUpperDnNps_Prompt.Initialize("column2");
            // 
            // cellUpperDnNps_Value
            // 
            this.cellUpperDnNps_Value.Initialize("column3");
            // 
            // rowUpperPN
            // 
            this.rowUpperPN.AutoHeightMode = Xceed.Grid.AutoHeightMode.Wrap;
            this.rowUpperPN.BackColor = System.Drawing.SystemColors.Window;
            this.rowUpperPN.Cells.Add(this.cellUpperPnPr_LineNumber);
            this.rowUpperPN.Cells.Add(this.cellUpperPnPr_Prompt);
            this.rowUpperPN.Cells.Add(this.cellUpperPnPr_Value);
            this.rowUpperPN.MinHeight = 21;
            // 
            // cellUpperPnPr_LineNumber
            // 
            this.cellUpperPnPr_LineNumber.CanBeCurrent = false;
            this.cellUpperPnPr_LineNumber.ReadOnly = true;
            this.cellUpperPnPr_LineNumber.Initialize("column1");
            // 
            // cellUpperPnPr_Prompt
            // 
            this.cellUpperPnPr_Prompt.CanBeCurrent = false;
            this.cellUpperPnPr_Prompt.ReadOnly = true;
            this.cellUpperPnPr_Prompt.Value = "PN / PR";
            this.cellUpperPnPr_Prompt.Initialize("column2");
            // 
            // cellUpperPnPr_Value
            // 
            this.cellUpperPnPr_Value.Initialize("column3");
            // 
            // rowUpperFlangeFacing
            // 
            this.rowUpperFlangeFacing.AutoHeightMode = Xceed.Grid.AutoHeightMode.Wrap;
            this.rowUpperFlangeFacing.BackColor = System.Drawing.SystemColors.Window;
            this.rowUpperFlangeFacing.Cells.Add(this.cellUpperFacing_LineNumber);
            this.rowUpperFlangeFacing.Cells.Add(this.cellUpperFacing_Prompt);
            this.rowUpperFlangeFacing.Cells.Add(this.cellUpperFacing_Value);
            this.rowUpperFlangeFacing.MinHeight = 21;
            // 
            // cellUpperFacing_LineNumber
            // 
            this.cellUpperFacing_LineNumber.CanBeCurrent = false;
            this.cellUpperFacing_LineNumber.ReadOnly = true;
            this.cellUpperFacing_LineNumber.Initialize("column1");
            // 
            // cellUpperFacing_Prompt
            // 
            this.cellUpperFacing_Prompt.CanBeCurrent = false;
            this.cellUpperFacing_Prompt.ReadOnly = true;
            this.cellUpperFacing_Prompt.Value = "Flange facing";
            this.cellUpperFacing_Prompt.Initialize("column2");
            // 
            // cellUpperFacing_Value
            // 
            this.cellUpperFacing_Value.Initialize("column3");
            // 
            // panelSelectButton
            // 
            this.panelSelectButton.Controls.Add(this.buttonFlangeGuide);
            this.panelSelectButton.Controls.Add(this.buttonCustom);
            this.panelSelectButton.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelSelectButton.Location = new System.Drawing.Point(0, 106);
            this.panelSelectButton.Margin = new System.Windows.Forms.Padding(0);
            this.panelSelectButton.Name = "panelSelectButton";
            this.panelSelectButton.Size = new System.Drawing.Size(429, 30);
            this.panelSelectButton.TabIndex = 1;
            // 
            // buttonFlangeGuide
            // 
            this.buttonFlangeGuide.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonFlangeGuide.Location = new System.Drawing.Point(5, 5);
            this.buttonFlangeGuide.Margin = new System.Windows.Forms.Padding(0);
            this.buttonFlangeGuide.Name = "buttonFlangeGuide";
            this.buttonFlangeGuide.Size = new System.Drawing.Size(150, 21);
            this.buttonFlangeGuide.TabIndex = 1;
            this.buttonFlangeGuide.Text = "Flange guide...";
            this.buttonFlangeGuide.UseVisualStyleBackColor = true;
            this.buttonFlangeGuide.Click += new System.EventHandler(this.buttonFlangeGuide_Click);
            // 
            // buttonCustom
            // 
            this.buttonCustom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCustom.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonCustom.Location = new System.Drawing.Point(349, 5);
            this.buttonCustom.Margin = new System.Windows.Forms.Padding(0);
            this.buttonCustom.Name = "buttonCustom";
            this.buttonCustom.Size = new System.Drawing.Size(75, 21);
            this.buttonCustom.TabIndex = 0;
            this.buttonCustom.Text = "Select";
            this.buttonCustom.UseVisualStyleBackColor = true;
            this.buttonCustom.Click += new System.EventHandler(this.buttonCustom_Click);
            // 
            // panelActualConnection
            // 
            this.panelActualConnection.Controls.Add(this.labelSelectedOutletConnection);
            this.panelActualConnection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelActualConnection.Location = new System.Drawing.Point(0, 136);
            this.panelActualConnection.Margin = new System.Windows.Forms.Padding(0);
            this.panelActualConnection.Name = "panelActualConnection";
            this.panelActualConnection.Size = new System.Drawing.Size(429, 271);
            this.panelActualConnection.TabIndex = 2;
            // 
            // labelSelectedOutletConnection
            // 
            this.labelSelectedOutletConnection.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelSelectedOutletConnection.Location = new System.Drawing.Point(0, 0);
            this.labelSelectedOutletConnection.Name = "labelSelectedOutletConnection";
            this.labelSelectedOutletConnection.Padding = new System.Windows.Forms.Padding(10, 0, 0, 2);
            this.labelSelectedOutletConnection.Size = new System.Drawing.Size(429, 20);
            this.labelSelectedOutletConnection.TabIndex = 1;
            this.labelSelectedOutletConnection.Text = "Selected outlet connection";
            this.labelSelectedOutletConnection.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // CtlFlangedOutletConnection
            // 
            this.Controls.Add(this.panelActualConnection);
            this.Controls.Add(this.panelSelectButton);
            this.Controls.Add(this.gridUpper);
            this.Name = "CtlFlangedOutletConnection";
            this.Size = new System.Drawing.Size(429, 407);
            ((System.ComponentModel.ISupportInitialize)(this.gridUpper)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowDataTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowColumnManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowUpperType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowUpperDesignation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowUpperDN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowUpperPN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowUpperFlangeFacing)).EndInit();
            this.panelSelectButton.ResumeLayout(false);
            this.panelActualConnection.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		#endregion
    }
}
