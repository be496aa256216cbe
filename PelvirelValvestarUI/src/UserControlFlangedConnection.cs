/*
 * Shows one flanged connection of a valve, either inlet or outlet, as a grid of four rows:
 * designation, DN, PN and facing. Each row has a label, a value and a narrow symbol cell. The host
 * assigns Valve and then calls IBaseView.Update. Update moves onto the UI thread and, once a valve
 * is present, PopulateForm does the rest: it fills the labels and symbol cells from designation
 * numbers, registers the symbol cells for comments, sets the caption and binds the value cells to
 * the connection. The target then decides whether the DN cell gets an editor or all value cells
 * are locked.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.DAL.Designations;
using Pelvirel.Valvestar.Core.Valves;
using Pelvirel.Valvestar.Core.Valves.Connections;
using Pelvirel.Valvestar.Core.Views;
using Pelvirel.Valvestar.UI.Components;

using Xceed.Editors;
using Xceed.Grid;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls;
using Xceed.SmartUI.Controls.Grid;
using Xceed.SmartUI.Controls.ToolBar;
using Xceed.SmartUI.Drawing;
using Xceed.SmartUI.FloatingStyle;
using Xceed.SmartUI.Resources;
using Xceed.SmartUI.Util;
using Xceed.Validation;

namespace Pelvirel.Valvestar.UI
{
	/// <summary>
	/// Grid panel for one flanged connection of a valve; isInlet decides whether it shows the inlet
	/// or the outlet side.
	/// </summary>
	public class UserControlFlangedConnection : UserControl, IValveView, IBaseView, IConnectionView
	{
		/// <summary>
		/// The valve whose connection is displayed. It is null until Valve is assigned, and while
		/// it is null Update leaves the grid untouched.
		/// </summary>
		Valve _currentValve;
		private Column column42;
		private Column columnValues;
		private DataRow dataRow9;
		private DataCell dataCell32;
		private DataCell dataCell33;
		private ValueRow valueRow44;
		private ValueCell valueCell124;
		private ValueRow valueRow45;
		private ValueCell valueCell127;
		private ValueRow valueRow46;
		private ValueCell valueCell130;
		private GridControl gridControlFlangedConnection;
		/// <summary>
		/// These four cells are the ones bound to the connection's data. The designer creates them
		/// read-only and makes them the only focusable cells besides the designation value.
		/// </summary>
		private ValueCell cellFlangedDN;
		private ValueCell cellFlangedPN;
		private ValueCell cellFlangedFacing;
		private ValueRow valueRow1;
		/// <summary>
		/// The label cell of the designation row. PopulateForm passes it to
		/// GetSymbolDesignationText together with that row's column1 cell.
		/// </summary>
		private ValueCell cellvalueRow1Fieldname;
		private ValueCell cellFlangedDesignation;
		private System.ComponentModel.Container components;

		private XceedGridUnitController unitController1 = new XceedGridUnitController();
		/// <summary>
		/// PopulateForm registers each row's column1 cell with this controller before asking it to
		/// refresh against the sizing.
		/// </summary>
		private CommentsController commentsController1 = new CommentsController();		
		private Column column1;
		private DataCell celldataRow9column1;
		/// <summary>
		/// The column1 cells sit in the leftmost column, which is 40 wide at visible index 0. They
		/// cannot become current, so focus skips them. They receive symbol text and comment
		/// registrations.
		/// </summary>
		private ValueCell cellvalueRow1column1;
		private ValueCell cellvalueRow44column1;
		private ValueCell cellvalueRow45column1;
		private ValueCell cellvalueRow46column1;
		private Pelvirel.Valvestar.Core.DAL.Connections.DataSetConnections dataSetConnections1;
		/// <summary>
		/// The backing field for isInlet. The constructor sets it, and PopulateForm reads it on
		/// every update to pick the inlet or outlet branch.
		/// </summary>
		private bool _isInlet;
		/// <summary>
		/// A GroupByRow used as a fixed caption. Its NoGroupText is what shows, and PopulateForm
		/// replaces the designer's text on each update.
		/// </summary>
		private GroupByRow captionRow;

		/// <summary>
		/// isInlet is set before InitializeComponent, but it is only read later when the form is
		/// populated.
		/// </summary>
		public UserControlFlangedConnection(Boolean IsInlet)
		{
			// This is assigned through the property before the grid exists. That works only
			// because the setter touches nothing but the field.
			isInlet=IsInlet;
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// The components container is disposed only on an explicit Dispose, not during
		/// finalization.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
				{
					components.Dispose();
				}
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
			this.gridControlFlangedConnection = new Xceed.Grid.GridControl();
			this.column42 = new Xceed.Grid.Column();
			this.columnValues = new Xceed.Grid.Column();
			this.column1 = new Xceed.Grid.Column();
			this.dataRow9 = new Xceed.Grid.DataRow();
			this.dataCell32 = new Xceed.Grid.DataCell();
			this.dataCell33 = new Xceed.Grid.DataCell();
			this.celldataRow9column1 = new Xceed.Grid.DataCell();
			this.captionRow = new Xceed.Grid.GroupByRow();
			this.valueRow1 = new Xceed.Grid.ValueRow();
			this.cellvalueRow1Fieldname = new Xceed.Grid.ValueCell();
			this.cellFlangedDesignation = new Xceed.Grid.ValueCell();
			this.cellvalueRow1column1 = new Xceed.Grid.ValueCell();
			this.valueRow44 = new Xceed.Grid.ValueRow();
			this.valueCell124 = new Xceed.Grid.ValueCell();
			this.cellFlangedDN = new Xceed.Grid.ValueCell();
			this.cellvalueRow44column1 = new Xceed.Grid.ValueCell();
			this.valueRow45 = new Xceed.Grid.ValueRow();
			this.valueCell127 = new Xceed.Grid.ValueCell();
			this.cellFlangedPN = new Xceed.Grid.ValueCell();
			this.cellvalueRow45column1 = new Xceed.Grid.ValueCell();
			this.valueRow46 = new Xceed.Grid.ValueRow();
			this.valueCell130 = new Xceed.Grid.ValueCell();
			this.cellFlangedFacing = new Xceed.Grid.ValueCell();
			this.cellvalueRow46column1 = new Xceed.Grid.ValueCell();
			this.dataSetConnections1 = new Pelvirel.Valvestar.Core.DAL.Connections.DataSetConnections();
			((System.ComponentModel.ISupportInitialize)(this.gridControlFlangedConnection)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRow9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow44)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow45)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow46)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSetConnections1)).BeginInit();
			this.SuspendLayout();
			// 
			// gridControlFlangedConnection
			// 
			this.gridControlFlangedConnection.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.gridControlFlangedConnection.Columns.Add(this.column42);
			this.gridControlFlangedConnection.Columns.Add(this.columnValues);
			this.gridControlFlangedConnection.Columns.Add(this.column1);
			this.gridControlFlangedConnection.DataRowTemplate = this.dataRow9;
			this.gridControlFlangedConnection.Dock = System.Windows.Forms.DockStyle.Top;
			this.gridControlFlangedConnection.FixedHeaderRows.Add(this.captionRow);
			this.gridControlFlangedConnection.HeaderRows.Add(this.valueRow1);
			this.gridControlFlangedConnection.HeaderRows.Add(this.valueRow44);
			this.gridControlFlangedConnection.HeaderRows.Add(this.valueRow45);
			this.gridControlFlangedConnection.HeaderRows.Add(this.valueRow46);
			this.gridControlFlangedConnection.Location = new System.Drawing.Point(0, 0);
			this.gridControlFlangedConnection.Name = "gridControlFlangedConnection";
			this.gridControlFlangedConnection.RowSelectorPane.Visible = false;
			this.gridControlFlangedConnection.ScrollBars = Xceed.Grid.GridScrollBars.NeverVertical;
			this.gridControlFlangedConnection.SelectionMode = System.Windows.Forms.SelectionMode.One;
			this.gridControlFlangedConnection.ShowTreeLines = false;
			this.gridControlFlangedConnection.SideMargin.Visible = false;
			this.gridControlFlangedConnection.Size = new System.Drawing.Size(543, 110);
			this.gridControlFlangedConnection.TabIndex = 65;
			this.gridControlFlangedConnection.UIStyle = Xceed.UI.UIStyle.NotSet;
			this.gridControlFlangedConnection.Resize += new System.EventHandler(this.UserControlFlangedConnection_Resize);
			// 
			// column42
			// 
			this.column42.BackColor = System.Drawing.SystemColors.Window;
			this.column42.ForeColor = System.Drawing.SystemColors.WindowText;
			this.column42.ReadOnly = true;
			this.column42.SortDirection = Xceed.Grid.SortDirection.None;
			this.column42.VisibleIndex = 1;
			this.column42.Width = 161;
			this.column42.Initialize("Field name", typeof(string));
			// 
			// columnValues
			// 
			this.columnValues.BackColor = System.Drawing.SystemColors.Window;
			this.columnValues.ForeColor = System.Drawing.SystemColors.WindowText;
			this.columnValues.SortDirection = Xceed.Grid.SortDirection.None;
			this.columnValues.VisibleIndex = 2;
			this.columnValues.Width = 230;
			this.columnValues.Initialize("Field value", typeof(string));
			// 
			// column1
			// 
			this.column1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.column1.VisibleIndex = 0;
			this.column1.Width = 40;
			this.column1.Initialize("column1", typeof(string));
			// 
			// dataRow9
			// 
			this.dataRow9.Cells.Add(this.dataCell32);
			this.dataRow9.Cells.Add(this.dataCell33);
			this.dataRow9.Cells.Add(this.celldataRow9column1);
			// 
			// dataCell32
			// 
			this.dataCell32.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.dataCell32.Initialize("Field name");
			// 
			// dataCell33
			// 
			this.dataCell33.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
			this.dataCell33.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.dataCell33.Initialize("Field value");
			// 
			// celldataRow9column1
			// 
			this.celldataRow9column1.Initialize("column1");
			// 
			// captionRow
			// 
			this.captionRow.BackColor = System.Drawing.SystemColors.InactiveCaption;
			this.captionRow.CellFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.captionRow.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.captionRow.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.captionRow.Height = 22;
			this.captionRow.NoGroupText = "Inlet connection";
			this.captionRow.Tag = "captionRow";
			// 
			// valueRow1
			// 
			this.valueRow1.BackColor = System.Drawing.SystemColors.Window;
			this.valueRow1.Cells.Add(this.cellvalueRow1Fieldname);
			this.valueRow1.Cells.Add(this.cellFlangedDesignation);
			this.valueRow1.Cells.Add(this.cellvalueRow1column1);
			this.valueRow1.ForeColor = System.Drawing.SystemColors.WindowText;
			this.valueRow1.Height = 22;
			// 
			// cellvalueRow1Fieldname
			// 
			this.cellvalueRow1Fieldname.CanBeCurrent = false;
			this.cellvalueRow1Fieldname.ReadOnly = true;
			this.cellvalueRow1Fieldname.Value = "Designation";
			this.cellvalueRow1Fieldname.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellvalueRow1Fieldname.Initialize("Field name");
			// 
			// cellFlangedDesignation
			// 
			this.cellFlangedDesignation.CanBeCurrent = true;
			this.cellFlangedDesignation.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
			this.cellFlangedDesignation.ReadOnly = true;
			this.cellFlangedDesignation.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellFlangedDesignation.Initialize("Field value");
			// 
			// cellvalueRow1column1
			// 
			this.cellvalueRow1column1.CanBeCurrent = false;
			this.cellvalueRow1column1.Initialize("column1");
			// 
			// valueRow44
			// 
			this.valueRow44.BackColor = System.Drawing.SystemColors.Window;
			this.valueRow44.Cells.Add(this.valueCell124);
			this.valueRow44.Cells.Add(this.cellFlangedDN);
			this.valueRow44.Cells.Add(this.cellvalueRow44column1);
			this.valueRow44.ForeColor = System.Drawing.SystemColors.WindowText;
			this.valueRow44.Height = 22;
			// 
			// valueCell124
			// 
			this.valueCell124.CanBeCurrent = false;
			this.valueCell124.ReadOnly = true;
			this.valueCell124.Value = "DN / NPS";
			this.valueCell124.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.valueCell124.Initialize("Field name");
			// 
			// cellFlangedDN
			// 
			this.cellFlangedDN.CanBeCurrent = true;
			this.cellFlangedDN.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
			this.cellFlangedDN.ReadOnly = true;
			this.cellFlangedDN.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellFlangedDN.Initialize("Field value");
			// 
			// cellvalueRow44column1
			// 
			this.cellvalueRow44column1.CanBeCurrent = false;
			this.cellvalueRow44column1.Initialize("column1");
			// 
			// valueRow45
			// 
			this.valueRow45.BackColor = System.Drawing.SystemColors.Window;
			this.valueRow45.Cells.Add(this.valueCell127);
			this.valueRow45.Cells.Add(this.cellFlangedPN);
			this.valueRow45.Cells.Add(this.cellvalueRow45column1);
			this.valueRow45.ForeColor = System.Drawing.SystemColors.WindowText;
			this.valueRow45.Height = 22;
			// 
			// valueCell127
			// 
			this.valueCell127.CanBeCurrent = false;
			this.valueCell127.ReadOnly = false;
			this.valueCell127.Value = "PN / PR";
			this.valueCell127.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.valueCell127.Initialize("Field name");
			// 
			// cellFlangedPN
			// 
			this.cellFlangedPN.CanBeCurrent = true;
			this.cellFlangedPN.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
			this.cellFlangedPN.ReadOnly = true;
			this.cellFlangedPN.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellFlangedPN.Initialize("Field value");
			// 
			// cellvalueRow45column1
			// 
			this.cellvalueRow45column1.CanBeCurrent = false;
			this.cellvalueRow45column1.Initialize("column1");
			// 
			// valueRow46
			// 
			this.valueRow46.BackColor = System.Drawing.SystemColors.Window;
			this.valueRow46.Cells.Add(this.valueCell130);
			this.valueRow46.Cells.Add(this.cellFlangedFacing);
			this.valueRow46.Cells.Add(this.cellvalueRow46column1);
			this.valueRow46.ForeColor = System.Drawing.SystemColors.WindowText;
			this.valueRow46.Height = 22;
			// 
			// valueCell130
			// 
			this.valueCell130.CanBeCurrent = false;
			this.valueCell130.ReadOnly = false;
			this.valueCell130.Value = "Flange facing";
			this.valueCell130.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.valueCell130.Initialize("Field name");
			// 
			// cellFlangedFacing
			// 
			this.cellFlangedFacing.CanBeCurrent = true;
			this.cellFlangedFacing.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
			this.cellFlangedFacing.ReadOnly = true;
			this.cellFlangedFacing.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellFlangedFacing.Initialize("Field value");
			// 
			// cellvalueRow46column1
			// 
			this.cellvalueRow46column1.CanBeCurrent = false;
			this.cellvalueRow46column1.Initialize("column1");
			// 
			// dataSetConnections1
			// 
			this.dataSetConnections1.DataSetName = "DataSetConnections";
			this.dataSetConnections1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// UserControlFlangedConnection
			// 
			this.Controls.Add(this.gridControlFlangedConnection);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.Name = "UserControlFlangedConnection";
			this.Size = new System.Drawing.Size(543, 110);
			this.Resize += new System.EventHandler(this.UserControlFlangedConnection_Resize);
			((System.ComponentModel.ISupportInitialize)(this.gridControlFlangedConnection)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRow9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow44)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow45)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow46)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSetConnections1)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion 

		/// <summary>
		/// Setting the valve does not refresh the grid. A later Update call is what shows it.
		/// </summary>
		public Valve Valve
		{
			set{ _currentValve =value;}
			get{return _currentValve;}
		}

		#region IBaseView Members

		/// <summary>
		/// Nothing is done on Show; all content comes from Update.
		/// </summary>
		void IBaseView.Show(Target target)
		{
		}

		void IBaseView.Update(Target target)
		{
			if (this.InvokeRequired)
			{
				// Update may be raised from a non-UI thread; it is marshalled back onto the
				// control's thread before any grid cell is touched.
				this.Invoke(new TargetMethodInvoker(((IBaseView)this).Update),new object[]{target});
			}
			else
			{
				// Without a valve there is nothing to show, so the grid keeps its designer
				// defaults.
				if (_currentValve!=null)
				{
					this.PopulateForm(target);
				}
			}
		}

		/// <summary>
		/// Labels, comment registrations and the caption are rewritten on every update, so one
		/// control class serves both inlet and outlet; only isInlet picks which designation numbers
		/// and report section are used.
		/// </summary>
		private void PopulateForm(Target target)
		{
			// Stays null when the chosen connection is not a FlangedConnection, which skips the
			// whole binding block below.
			FlangedConnection fc =null;
			if (isInlet)
			{
				// Each call pairs a designation number with one row's column1 cell and label cell,
				// in row order: valueRow1, valueRow44, valueRow45, valueRow46.
				Utils.GetSymbolDesignationText(DesignationNumbers.INLET_CONNECTION_DESIGNATION, cellvalueRow1column1, cellvalueRow1Fieldname, null); // Designation	
				Utils.GetSymbolDesignationText(DesignationNumbers.INLET_CONNECTION_DN, cellvalueRow44column1, valueCell124, null); // DN	
				Utils.GetSymbolDesignationText(DesignationNumbers.INLET_CONNECTION_PN, cellvalueRow45column1, valueCell127, null); // PN	
				Utils.GetSymbolDesignationText(DesignationNumbers.INLET_CONNECTION_FACING, cellvalueRow46column1, valueCell130, null); // Facing	

				commentsController1.Register(DesignationNumbers.INLET_CONNECTION_DESIGNATION ,cellvalueRow1column1);
				commentsController1.Register(DesignationNumbers.INLET_CONNECTION_DN,cellvalueRow44column1);
				commentsController1.Register(DesignationNumbers.INLET_CONNECTION_PN,cellvalueRow45column1);
				commentsController1.Register(DesignationNumbers.INLET_CONNECTION_FACING,cellvalueRow46column1);		

				this.captionRow.NoGroupText = Core.Utils.GetResourceString("InletConnection");

				// The cast yields null when the connection is not flanged, and then nothing is
				// bound, leaving any earlier bindings on the cells as they were.
				fc = _currentValve.InletConnection as FlangedConnection;

				// Refreshes comments against the parent sizing's report section, so it must follow
				// the Register calls above.
				commentsController1.UpdateSizing(this._currentValve.ParentSizing, ReportSectionsEnumeration.Inletconnection);
			}
			else
			{
				// Same row pairing as the inlet branch, using the outlet designation numbers and
				// the outlet report section.
				Utils.GetSymbolDesignationText(DesignationNumbers.OUTLET_CONNECTION_DESIGNATION, cellvalueRow1column1, cellvalueRow1Fieldname, null); // Designation	
				Utils.GetSymbolDesignationText(DesignationNumbers.OUTLET_CONNECTION_DN, cellvalueRow44column1, valueCell124, null); // DN	
				Utils.GetSymbolDesignationText(DesignationNumbers.OUTLET_CONNECTION_PN, cellvalueRow45column1, valueCell127, null); // PN	
				Utils.GetSymbolDesignationText(DesignationNumbers.OUTLET_CONNECTION_FACING, cellvalueRow46column1, valueCell130, null); // Facing	

				commentsController1.Register(DesignationNumbers.OUTLET_CONNECTION_DESIGNATION ,cellvalueRow1column1);
				commentsController1.Register(DesignationNumbers.OUTLET_CONNECTION_DN,cellvalueRow44column1);
				commentsController1.Register(DesignationNumbers.OUTLET_CONNECTION_PN,cellvalueRow45column1);
				commentsController1.Register(DesignationNumbers.OUTLET_CONNECTION_FACING,cellvalueRow46column1);		
				
				this.captionRow.NoGroupText = Core.Utils.GetResourceString("OutletConnection");
				
				fc = _currentValve.OutletConnection as FlangedConnection;

				commentsController1.UpdateSizing(this._currentValve.ParentSizing, ReportSectionsEnumeration.Outletconnection);
			}

			if (fc!=null)
			{
				// Each binding names the member shown in the cell: Text of Code, Display of DN,
				// Value of PN.
				StringBindingController.Bind(this.cellFlangedDesignation, fc.Code,"Text");						
				StringBindingController.Bind(this.cellFlangedDN, fc.DN,"Display");				
				StringBindingController.Bind(this.cellFlangedPN, fc.PN,"Value");				
				// Facing is bound on the connection itself, while the other three bind a member of
				// a sub-object.
				StringBindingController.Bind(this.cellFlangedFacing, fc,"Facing");						
				
				// Only in editor mode does the size cell get a DN editor; the value column's
				// read-only state is then left to the application mode instead of being forced.
				if (target == Target.ValveForm)
				{		
					// Attaches a DN editor to the same cell that was just bound to fc.DN. In any
					// other target the cell only displays the value.
					UserControlDNEditor.BindToCell(cellFlangedDN, fc.DN);
				
					Utils.SetColumnReadonlyDependOnAppMode(this.columnValues);
				}
				else
				{
					// Outside the editor all four value cells are forced read-only, which also
					// undoes any editability left from an earlier editor-mode population.
					this.cellFlangedDesignation.ReadOnly=true;
					// Locking each cell individually keeps the four values read-only regardless of
					// the column's state.
					this.cellFlangedDN.ReadOnly=true;
					this.cellFlangedPN.ReadOnly=true;
					this.cellFlangedFacing.ReadOnly=true;					
				}
			}
		}

		#endregion

		/// <summary>
		/// Can be changed after construction. The change takes effect at the next Update, because
		/// PopulateForm reads it each time.
		/// </summary>
		public Boolean isInlet
		{
			set { _isInlet=value;}
			get{ return _isInlet;}
		}
	
		#region Events


		/// <summary>
		/// The grid and the control both raise this, so columns are refitted whenever either is
		/// resized.
		/// </summary>
		private void UserControlFlangedConnection_Resize(object sender, System.EventArgs e)
		{
			// Passes the grid rather than the control. The refit is therefore the same whichever
			// of the two raised the event.
			Utils.ResizeGridColumns(this.gridControlFlangedConnection, 0, false);
		}

		#endregion		
	}
}
