/*
 * A WinForms user control that shows and edits one valve's lift restriction in a single-row grid,
 * with a lift source combo, a lift value with its unit, and a symbol cell. The host sets the valve
 * through the Valve property and then calls Update. Update moves to the UI thread and, once a
 * valve is set, PopulateForm fills the cells and registers them with the unit and comments
 * controllers. Picking a source in the combo writes it straight to the valve and decides whether
 * the lift value can be typed in.
 */
using System ; 
using System.Windows.Forms;
using Pelvirel.Valvestar.Core.Valves ; 
using Pelvirel.Valvestar.Core.DAL ; 
using Pelvirel.Valvestar.Core.DAL.Designations ; 
using Pelvirel.Valvestar.Core.Sizings ; 
using Pelvirel.Valvestar.Core.Controllers ; 
using Pelvirel.Valvestar.Core.Units;
using Pelvirel.Valvestar.Core.Views ; 
using Pelvirel.Valvestar.Core;
using Xceed.Grid ; 


namespace Pelvirel.Valvestar.UI 
{

	/// <summary>
	/// Shows a valve's lift restriction: source, lift value with unit, and symbol.
	/// </summary>
	public class UserControlValveLiftRestriction : System.Windows.Forms.UserControl,IValveView,IBaseView
	{

		/// <summary>
		/// The valve being shown and edited. It is null until the Valve property is set, and Update
		/// draws nothing while it stays null.
		/// </summary>
		private Valve						_currentValve = null ; 

		#region WinForms Designer
		private Xceed.Grid.GridControl gridControlLiftRestriction;
		private Xceed.Grid.Column column46;
		private Xceed.Grid.Column column47;
		private Xceed.Grid.Column column48;
		private Xceed.Grid.DataRow dataRow11;
		private Xceed.Grid.DataCell dataCell36;
		private Xceed.Grid.DataCell dataCell37;
		private Xceed.Grid.DataCell celldataRow11column48;
		private Xceed.Grid.ValueRow valueRow54;
		private Xceed.Grid.ValueCell cellSelectLiftType;
		private Xceed.Grid.ValueCell cellValueLift;
		private Xceed.Grid.ValueCell cellUnitLift;
		private Xceed.Grid.Column column1;
		private Xceed.Grid.DataCell celldataRow11column1;
		private Xceed.Grid.ValueCell cellvalueRow54column1;
		private Xceed.Grid.GroupByRow groupByRow1;
		private System.ComponentModel.Container components = null;
		#endregion

		/// <summary>
		/// Registered in PopulateForm with the lift value cell, its unit cell and the valve's lift
		/// value.
		/// </summary>
		private Pelvirel.Valvestar.UI.Components.XceedGridUnitController unitController1 = new Pelvirel.Valvestar.UI.Components.XceedGridUnitController();
		/// <summary>
		/// Registered in PopulateForm with the symbol cell and the valve's parent sizing.
		/// </summary>
		private Pelvirel.Valvestar.UI.Components.CommentsController commentsController1 = new Pelvirel.Valvestar.UI.Components.CommentsController();

		public UserControlValveLiftRestriction()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// True only when called through Dispose rather than from the finalizer, so managed
			// components may be released here.
			if( disposing )
			{
				if (components != null) 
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
			this.gridControlLiftRestriction = new Xceed.Grid.GridControl();
			this.column46 = new Xceed.Grid.Column();
			this.column47 = new Xceed.Grid.Column();
			this.column48 = new Xceed.Grid.Column();
			this.column1 = new Xceed.Grid.Column();
			this.dataRow11 = new Xceed.Grid.DataRow();
			this.dataCell36 = new Xceed.Grid.DataCell();
			this.dataCell37 = new Xceed.Grid.DataCell();
			this.celldataRow11column48 = new Xceed.Grid.DataCell();
			this.celldataRow11column1 = new Xceed.Grid.DataCell();
			this.groupByRow1 = new Xceed.Grid.GroupByRow();
			this.valueRow54 = new Xceed.Grid.ValueRow();
			this.cellSelectLiftType = new Xceed.Grid.ValueCell();
			this.cellValueLift = new Xceed.Grid.ValueCell();
			this.cellUnitLift = new Xceed.Grid.ValueCell();
			this.cellvalueRow54column1 = new Xceed.Grid.ValueCell();
			((System.ComponentModel.ISupportInitialize)(this.gridControlLiftRestriction)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRow11)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow54)).BeginInit();
			this.SuspendLayout();
			// 
			// gridControlLiftRestriction
			// 
			this.gridControlLiftRestriction.AllowDrop = true;
			this.gridControlLiftRestriction.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.gridControlLiftRestriction.Columns.Add(this.column46);
			this.gridControlLiftRestriction.Columns.Add(this.column47);
			this.gridControlLiftRestriction.Columns.Add(this.column48);
			this.gridControlLiftRestriction.Columns.Add(this.column1);
			this.gridControlLiftRestriction.DataRowTemplate = this.dataRow11;
			this.gridControlLiftRestriction.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridControlLiftRestriction.FixedHeaderRows.Add(this.groupByRow1);
			this.gridControlLiftRestriction.HeaderRows.Add(this.valueRow54);
			this.gridControlLiftRestriction.Location = new System.Drawing.Point(0, 0);
			this.gridControlLiftRestriction.Name = "gridControlLiftRestriction";
			this.gridControlLiftRestriction.RowSelectorPane.Visible = false;
			this.gridControlLiftRestriction.ScrollBars = Xceed.Grid.GridScrollBars.Automatic;
			this.gridControlLiftRestriction.SelectionMode = System.Windows.Forms.SelectionMode.One;
			this.gridControlLiftRestriction.ShowTreeLines = false;
			this.gridControlLiftRestriction.SideMargin.Visible = false;
			this.gridControlLiftRestriction.Size = new System.Drawing.Size(664, 44);
			this.gridControlLiftRestriction.TabIndex = 70;
			this.gridControlLiftRestriction.UIStyle = Xceed.UI.UIStyle.WindowsClassic;
			this.gridControlLiftRestriction.Resize += new System.EventHandler(this.gridControlLiftRestriction_Resize);
			// 
			// column46
			// 
			this.column46.BackColor = System.Drawing.SystemColors.Window;
			this.column46.ForeColor = System.Drawing.SystemColors.WindowText;
			this.column46.ReadOnly = true;
			this.column46.SortDirection = Xceed.Grid.SortDirection.None;
			this.column46.VisibleIndex = 1;
			this.column46.Width = 257;
			this.column46.Initialize("Field name", typeof(string));
			// 
			// column47
			// 
			this.column47.BackColor = System.Drawing.SystemColors.Window;
			this.column47.ForeColor = System.Drawing.SystemColors.WindowText;
			this.column47.SortDirection = Xceed.Grid.SortDirection.None;
			this.column47.VisibleIndex = 2;
			this.column47.Width = 90;
			this.column47.Initialize("Field value", typeof(string));
			// 
			// column48
			// 
			this.column48.VisibleIndex = 3;
			this.column48.Width = 90;
			this.column48.Initialize("column48", typeof(string));
			// 
			// column1
			// 
			this.column1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.column1.VisibleIndex = 0;
			this.column1.Width = 40;
			this.column1.Initialize("column1", typeof(string));
			// 
			// dataRow11
			// 
			this.dataRow11.Cells.Add(this.dataCell36);
			this.dataRow11.Cells.Add(this.dataCell37);
			this.dataRow11.Cells.Add(this.celldataRow11column48);
			this.dataRow11.Cells.Add(this.celldataRow11column1);
			// 
			// dataCell36
			// 
			this.dataCell36.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.dataCell36.Initialize("Field name");
			// 
			// dataCell37
			// 
			this.dataCell37.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
			this.dataCell37.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.dataCell37.Initialize("Field value");
			// 
			// celldataRow11column48
			// 
			this.celldataRow11column48.Initialize("column48");
			// 
			// celldataRow11column1
			// 
			this.celldataRow11column1.Initialize("column1");
			// 
			// groupByRow1
			// 
			this.groupByRow1.BackColor = System.Drawing.SystemColors.InactiveCaption;
			this.groupByRow1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.groupByRow1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.groupByRow1.Height = 22;
			this.groupByRow1.NoGroupText = "Lift restriction";
			this.groupByRow1.Tag = "groupByRow1";
			// 
			// valueRow54
			// 
			this.valueRow54.BackColor = System.Drawing.SystemColors.Window;
			this.valueRow54.Cells.Add(this.cellSelectLiftType);
			this.valueRow54.Cells.Add(this.cellValueLift);
			this.valueRow54.Cells.Add(this.cellUnitLift);
			this.valueRow54.Cells.Add(this.cellvalueRow54column1);
			this.valueRow54.ForeColor = System.Drawing.SystemColors.WindowText;
			this.valueRow54.Height = 22;
			// 
			// cellSelectLiftType
			// 
			this.cellSelectLiftType.AllowDrop = false;
			this.cellSelectLiftType.CanBeCurrent = true;
			this.cellSelectLiftType.CellEditorDisplayConditions = Xceed.Grid.CellEditorDisplayConditions.None;
			this.cellSelectLiftType.ClipPartialLine = false;
			this.cellSelectLiftType.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.cellSelectLiftType.ReadOnly = false;
			this.cellSelectLiftType.Trimming = System.Drawing.StringTrimming.None;
			this.cellSelectLiftType.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellSelectLiftType.WordWrap = false;
			this.cellSelectLiftType.Initialize("Field name");
			// 
			// cellValueLift
			// 
			this.cellValueLift.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
			this.cellValueLift.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellValueLift.Initialize("Field value");
			// 
			// cellUnitLift
			// 
			this.cellUnitLift.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
			this.cellUnitLift.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellUnitLift.Initialize("column48");
			// 
			// cellvalueRow54column1
			// 
			this.cellvalueRow54column1.AllowDrop = false;
			this.cellvalueRow54column1.CanBeCurrent = false;
			this.cellvalueRow54column1.Initialize("column1");
			// 
			// UserControlValveLiftRestriction
			// 
			this.Controls.Add(this.gridControlLiftRestriction);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.Name = "UserControlValveLiftRestriction";
			this.Size = new System.Drawing.Size(664, 44);
			((System.ComponentModel.ISupportInitialize)(this.gridControlLiftRestriction)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRow11)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow54)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Refits the grid's columns through the shared Utils helper each time the grid changes
		/// size. The type check skips any sender that is not a GridControl.
		/// </summary>
		private void gridControlLiftRestriction_Resize(object sender, System.EventArgs e)
		{
			if(sender is GridControl)
			{
				Utils.ResizeGridColumns(sender as GridControl,0,false) ; 
			}
		}

		#region IValveView Implementation
		/// <summary>
		/// Setting the valve does not redraw anything. The grid shows the valve only after the next
		/// Update call.
		/// </summary>
		public Valve Valve
		{
			get { return _currentValve ; } 
			set { _currentValve = value ; } 
		}
		#endregion

		#region IBaseView Implementation
		/// <summary>
		/// Left empty, so the control is filled only through Update.
		/// </summary>
		void IBaseView.Show(Pelvirel.Valvestar.Core.Target target)
		{

		}

		void IBaseView.Update(Pelvirel.Valvestar.Core.Target target)
		{
			if(this.InvokeRequired)
			{
				// Grid cells must be touched on the UI thread, so calls from other threads are
				// marshalled back here and re-enter this method.
				this.Invoke(new TargetMethodInvoker((this as IBaseView).Update),new object[]{target});
			}
			else
			{
				// Nothing is shown until a valve has been assigned; PopulateForm reads the valve's
				// lift and parent sizing without checks.
				if(_currentValve != null)
				{
					PopulateForm();
				}
			}

		}
		#endregion
		#region Populate Form
		/// <summary>
		/// Re-reads the valve and re-registers the cells with both controllers on each call, so it
		/// runs again on every Update while a valve is set.
		/// </summary>
		private void PopulateForm()
		{
			
			//Cell group by
			groupByRow1.NoGroupText = Pelvirel.Valvestar.Core.Utils.GetResourceString("UserControlValveLiftRestriction.groupByRow1");

			// Fills the combo from the LiftSource enum and preselects the valve's current source.
			Utils.SetupGridCellCombo(cellSelectLiftType,typeof(LiftSource),_currentValve.Lift.LiftSource.ToString(),new EventHandler(this.cellSelectLiftType_ValueChanged));
			unitController1.Register(cellValueLift,cellUnitLift,_currentValve.Lift.LiftValue,null);

			//forcestate changed 
			cellSelectLiftType_ValueChanged(null,null);

			//load symbol text 
			Utils.GetSymbolDesignationText(DesignationNumbers.ValveLiftSizeRestricitionSymbol,cellvalueRow54column1,null,null);  
			
			// Uses the same designation number that fetched the symbol text just above.
			commentsController1.Register(DesignationNumbers.ValveLiftSizeRestricitionSymbol,cellvalueRow54column1) ; 
			// Registers the symbol cell's comments under the lift restriction section of the
			// sizing report.
			commentsController1.UpdateSizing(_currentValve.ParentSizing, Pelvirel.Valvestar.Core.DAL.Designations.ReportSectionsEnumeration.Liftrestriction);
		}
		#endregion
		#region cell events

		/// <summary>
		/// PopulateForm also calls this directly with null arguments, so the body must not use
		/// sender or e. In that call it writes back the source that was just preselected in the
		/// combo and sets the first read-only state.
		/// </summary>
		private void cellSelectLiftType_ValueChanged(object sender, System.EventArgs e)
		{
			// Writes the chosen source back to the valve before it is tested, so the valve and the
			// read-only state never disagree.
			_currentValve.Lift.LiftSource =Utils.GetSelectedEnumItemFromCellCombo<LiftSource>(cellSelectLiftType) ; 
			// Only a custom lift may be typed in; every other source leaves the value cell
			// read-only.
			if(_currentValve.Lift.LiftSource == LiftSource.Manual)
			{
				cellValueLift.ReadOnly = false;
			}
			else
			{
				cellValueLift.ReadOnly = true;
			}
		}
		#endregion
	}
}
