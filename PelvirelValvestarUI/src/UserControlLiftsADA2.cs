/*
 * Shows one valve's AD2000:A2 lift data in a WinForms Xceed grid with four columns: symbol, field
 * name, value and unit. It has three header value rows, for lift, steam/gas lift characteristic
 * and liquid lift characteristic, under a titled group row. The host stores a valve through the
 * explicit IValveView.Valve property, then calls IBaseView.Update. Update pairs the lift with its
 * unit, writes the symbols and labels, registers comment cells and binds both characteristic cells
 * to the valve. The private valve field is the only state that the setter and Update share.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Pelvirel.Valvestar;

namespace Pelvirel.Valvestar.UI
{
	/// <summary>
	/// Grid panel for one valve's lift and its steam/gas and liquid lift characteristics; the host
	/// sets the valve through IValveView before calling IBaseView.Update.
	/// </summary>
	public class UserControlLiftsADA2 : System.Windows.Forms.UserControl, Pelvirel.Valvestar.Core.Views.IValveView, Pelvirel.Valvestar.Core.Views.IBaseView 
	{
		#region member section 

		/// <summary>
		/// Holds designer components; Dispose releases it only on a disposing call and only when it
		/// is non-null.
		/// </summary>
		private System.ComponentModel.Container components = null;
		#endregion

		#region constructor

		/// <summary>
		/// Only the fixed grid layout is built here; everything that depends on the valve is filled
		/// later by Update.
		/// </summary>
		public UserControlLiftsADA2()
		{
			// This call is required by the Windows.Forms Designer.
			//
			InitializeComponent();
		}

		#endregion

		#region Dispose

		/// <summary>
		/// base.Dispose runs whether or not disposing is true, so the control's own resources are
		/// released on either path.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion

		#region Windows Form Designer generated code

		/// <summary>
		/// Cells are bound to columns by the key strings passed to Initialize. VisibleIndex orders
		/// the columns as symbol (40), field name (323), value (140) and unit (90).
		/// </summary>
		private void InitializeComponent()
		{
			this.gridControlLifts = new Xceed.Grid.GridControl();
			this.column8 = new Xceed.Grid.Column();
			this.columnValues = new Xceed.Grid.Column();
			this.column10 = new Xceed.Grid.Column();
			this.column1 = new Xceed.Grid.Column();
			this.dataRow3 = new Xceed.Grid.DataRow();
			this.dataCell8 = new Xceed.Grid.DataCell();
			this.dataCell9 = new Xceed.Grid.DataCell();
			this.dataCell10 = new Xceed.Grid.DataCell();
			this.celldataRow3column1 = new Xceed.Grid.DataCell();
			this.groupByRow1 = new Xceed.Grid.GroupByRow();
			this.valueRow11 = new Xceed.Grid.ValueRow();
			this.valueCell21 = new Xceed.Grid.ValueCell();
			this.cellValueLift = new Xceed.Grid.ValueCell();
			this.cellUnitLift = new Xceed.Grid.ValueCell();
			this.cellvalueRow11column1 = new Xceed.Grid.ValueCell();
			this.valueRow12 = new Xceed.Grid.ValueRow();
			this.valueCell26 = new Xceed.Grid.ValueCell();
			this.cellValueLiftCharGas = new Xceed.Grid.ValueCell();
			this.cellUnitLiftASME = new Xceed.Grid.ValueCell();
			this.cellvalueRow12column1 = new Xceed.Grid.ValueCell();
			this.valueRow1 = new Xceed.Grid.ValueRow();
			this.cellvalueRow1Fieldname = new Xceed.Grid.ValueCell();
			this.cellValueLiftCharLiquid = new Xceed.Grid.ValueCell();
			this.cellvalueRow1column3 = new Xceed.Grid.ValueCell();
			this.cellvalueRow1column1 = new Xceed.Grid.ValueCell();
			((System.ComponentModel.ISupportInitialize)(this.gridControlLifts)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRow3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow11)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow12)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow1)).BeginInit();
			this.SuspendLayout();
			// 
			// gridControlLifts
			// 
			this.gridControlLifts.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.gridControlLifts.Columns.Add(this.column8);
			this.gridControlLifts.Columns.Add(this.columnValues);
			this.gridControlLifts.Columns.Add(this.column10);
			this.gridControlLifts.Columns.Add(this.column1);
			this.gridControlLifts.DataRowTemplate = this.dataRow3;
			this.gridControlLifts.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridControlLifts.FixedHeaderRows.Add(this.groupByRow1);
			this.gridControlLifts.HeaderRows.Add(this.valueRow11);
			this.gridControlLifts.HeaderRows.Add(this.valueRow12);
			this.gridControlLifts.HeaderRows.Add(this.valueRow1);
			this.gridControlLifts.Location = new System.Drawing.Point(0, 0);
			this.gridControlLifts.Name = "gridControlLifts";
			this.gridControlLifts.RowSelectorPane.Visible = false;
			this.gridControlLifts.SelectionMode = System.Windows.Forms.SelectionMode.One;
			this.gridControlLifts.Size = new System.Drawing.Size(642, 88);
			this.gridControlLifts.TabIndex = 82;
			this.gridControlLifts.UIStyle = Xceed.UI.UIStyle.Office2000;
			this.gridControlLifts.Resize += new System.EventHandler(this.gridControlRange_Resize);
			// 
			// column8
			// 
			this.column8.BackColor = System.Drawing.SystemColors.Window;
			this.column8.ForeColor = System.Drawing.SystemColors.WindowText;
			this.column8.ReadOnly = true;
			this.column8.SortDirection = Xceed.Grid.SortDirection.Ascending;
			this.column8.VisibleIndex = 1;
			this.column8.Width = 323;
			this.column8.Initialize("Field name", typeof(System.String));
			// 
			// columnValues
			// 
			this.columnValues.BackColor = System.Drawing.SystemColors.Window;
			this.columnValues.ForeColor = System.Drawing.SystemColors.WindowText;
			this.columnValues.SortDirection = Xceed.Grid.SortDirection.Ascending;
			this.columnValues.VisibleIndex = 2;
			this.columnValues.Width = 140;
			this.columnValues.Initialize("Field value", typeof(System.String));
			// 
			// column10
			// 
			this.column10.BackColor = System.Drawing.SystemColors.Window;
			this.column10.CanBeGrouped = true;
			this.column10.ForeColor = System.Drawing.SystemColors.WindowText;
			this.column10.SortDirection = Xceed.Grid.SortDirection.Ascending;
			this.column10.VisibleIndex = 3;
			this.column10.Width = 90;
			this.column10.Initialize("column3", typeof(System.String));
			// 
			// column1
			// 
			this.column1.ReadOnly = true;
			this.column1.VisibleIndex = 0;
			this.column1.Width = 40;
			this.column1.Initialize("column1", typeof(System.String));
			// 
			// dataRow3
			// 
			this.dataRow3.Cells.Add(this.dataCell8);
			this.dataRow3.Cells.Add(this.dataCell9);
			this.dataRow3.Cells.Add(this.dataCell10);
			this.dataRow3.Cells.Add(this.celldataRow3column1);
			this.dataRow3.Height = 22;
			this.dataCell8.Initialize("Field name");
			this.dataCell9.Initialize("Field value");
			this.dataCell10.Initialize("column3");
			this.celldataRow3column1.Initialize("column1");
			// 
			// groupByRow1
			// 
			this.groupByRow1.BackColor = System.Drawing.SystemColors.InactiveCaption;
			this.groupByRow1.CellBackColor = System.Drawing.SystemColors.Control;
			this.groupByRow1.CellForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.groupByRow1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.groupByRow1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.groupByRow1.Height = 22;
			this.groupByRow1.NoGroupText = "Lift characteristics AD2000:A2";
			this.groupByRow1.Tag = "groupByRow1";
			// 
			// valueRow11
			// 
			this.valueRow11.BackColor = System.Drawing.SystemColors.Window;
			this.valueRow11.Cells.Add(this.valueCell21);
			this.valueRow11.Cells.Add(this.cellValueLift);
			this.valueRow11.Cells.Add(this.cellUnitLift);
			this.valueRow11.Cells.Add(this.cellvalueRow11column1);
			this.valueRow11.ForeColor = System.Drawing.SystemColors.WindowText;
			this.valueRow11.Height = 22;
			this.valueCell21.CanBeCurrent = false;
			this.valueCell21.ReadOnly = true;
			this.valueCell21.Value = "Lift AD2000:A2";
			this.valueCell21.VerticalAlignment = Xceed.Grid.VerticalAlignment.Bottom;
			this.valueCell21.Initialize("Field name");
			this.cellValueLift.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellValueLift.VerticalAlignment = Xceed.Grid.VerticalAlignment.Bottom;
			this.cellValueLift.Initialize("Field value");
			this.cellUnitLift.CanBeCurrent = true;
			this.cellUnitLift.VerticalAlignment = Xceed.Grid.VerticalAlignment.Bottom;
			this.cellUnitLift.Initialize("column3");
			this.cellvalueRow11column1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Bottom;
			this.cellvalueRow11column1.Initialize("column1");
			// 
			// valueRow12
			// 
			this.valueRow12.BackColor = System.Drawing.SystemColors.Window;
			this.valueRow12.Cells.Add(this.valueCell26);
			this.valueRow12.Cells.Add(this.cellValueLiftCharGas);
			this.valueRow12.Cells.Add(this.cellUnitLiftASME);
			this.valueRow12.Cells.Add(this.cellvalueRow12column1);
			this.valueRow12.ForeColor = System.Drawing.SystemColors.WindowText;
			this.valueRow12.Height = 22;
			this.valueCell26.CanBeCurrent = false;
			this.valueCell26.ReadOnly = true;
			this.valueCell26.Value = "Lift characteristic steam/gas";
			this.valueCell26.VerticalAlignment = Xceed.Grid.VerticalAlignment.Bottom;
			this.valueCell26.Initialize("Field name");
			this.cellValueLiftCharGas.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellValueLiftCharGas.VerticalAlignment = Xceed.Grid.VerticalAlignment.Bottom;
			this.cellValueLiftCharGas.Initialize("Field value");
			this.cellUnitLiftASME.CanBeCurrent = false;
			this.cellUnitLiftASME.VerticalAlignment = Xceed.Grid.VerticalAlignment.Bottom;
			this.cellUnitLiftASME.Initialize("column3");
			this.cellvalueRow12column1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Bottom;
			this.cellvalueRow12column1.Initialize("column1");
			// 
			// valueRow1
			// 
			this.valueRow1.Cells.Add(this.cellvalueRow1Fieldname);
			this.valueRow1.Cells.Add(this.cellValueLiftCharLiquid);
			this.valueRow1.Cells.Add(this.cellvalueRow1column3);
			this.valueRow1.Cells.Add(this.cellvalueRow1column1);
			this.valueRow1.Height = 22;
			this.valueRow1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Bottom;
			this.cellvalueRow1Fieldname.Value = "Lift characteristic liquid";
			this.cellvalueRow1Fieldname.Initialize("Field name");
			this.cellValueLiftCharLiquid.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellValueLiftCharLiquid.Initialize("Field value");
			this.cellvalueRow1column3.CanBeCurrent = false;
			this.cellvalueRow1column3.Initialize("column3");
			this.cellvalueRow1column1.Initialize("column1");
			// 
			// UserControlLiftsADA2
			// 
			this.Controls.Add(this.gridControlLifts);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.Name = "UserControlLiftsADA2";
			this.Size = new System.Drawing.Size(642, 88);
			this.Load += new System.EventHandler(this.UserControlLiftsADA2_Load);
			((System.ComponentModel.ISupportInitialize)(this.gridControlLifts)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRow3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow11)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow12)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow1)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		#region private members

		/// <summary>
		/// Null until the host assigns a valve; Update reads it without checking for null.
		/// </summary>
		private Pelvirel.Valvestar.Core.Valves.Valve _currentValve = null;
		private Xceed.Grid.GridControl gridControlLifts;
		private Xceed.Grid.Column column8;
		private Xceed.Grid.Column columnValues;
		private Xceed.Grid.Column column10;
		private Xceed.Grid.DataRow dataRow3;
		private Xceed.Grid.DataCell dataCell8;
		private Xceed.Grid.DataCell dataCell9;
		private Xceed.Grid.DataCell dataCell10;
		private Xceed.Grid.ValueRow valueRow11;
		private Xceed.Grid.ValueCell valueCell21;
		private Xceed.Grid.ValueCell cellValueLift;
		private Xceed.Grid.ValueCell cellUnitLift;
		private Xceed.Grid.GroupByRow groupByRow1;
		private Xceed.Grid.ValueCell cellUnitLiftASME;
		private Xceed.Grid.ValueCell cellValueLiftCharGas;
		private Xceed.Grid.ValueCell valueCell26;
		private Xceed.Grid.ValueRow valueRow12;
		private Xceed.Grid.ValueCell cellValueLiftCharLiquid;
		private Xceed.Grid.ValueCell cellvalueRow1Fieldname;
		private Xceed.Grid.ValueRow valueRow1;
		private Xceed.Grid.Column column1;
		/// <summary>
		/// Both controllers are created when the field is initialised, before the constructor runs
		/// InitializeComponent, and the same instances are used on every Update.
		/// </summary>
		private Pelvirel.Valvestar.UI.Components.XceedGridUnitController unitController1 = new Components.XceedGridUnitController();
		private Xceed.Grid.DataCell celldataRow3column1;
		private Xceed.Grid.ValueCell cellvalueRow11column1;
		private Xceed.Grid.ValueCell cellvalueRow12column1;
		private Xceed.Grid.ValueCell cellvalueRow1column3;
		private Xceed.Grid.ValueCell cellvalueRow1column1;
		private Pelvirel.Valvestar.UI.Components.CommentsController commentsController1 = new Components.CommentsController();
		#endregion


		#region IValveView Members

		/// <summary>
		/// Explicit interface implementation, so the property is reachable only through an
		/// IValveView reference.
		/// </summary>
		Core.Valves.Valve Pelvirel.Valvestar.Core.Views.IValveView.Valve 
		{
			get
			{
				return _currentValve;
			}
			set
			{
				// A null valve hides a visible panel so it does not keep showing data for a valve
				// that is gone.
				if(value == null && this.Visible)
					this.Hide();

				// A non-null value does not make a hidden panel visible again; showing it is left
				// to the host.
				_currentValve = value;
			}
		}

		#endregion

		#region IBaseView Members
		void Core.Views.IBaseView.Update(Core.Target target)
		{
			// Update dereferences the valve with no null check, so it must only run after a
			// non-null valve is set. The value cell and unit cell are registered as a pair so the
			// unit cell governs how the lift is shown.
			unitController1.Register(cellValueLift, cellUnitLift, _currentValve.Lift.Default, null);  //Set rules to Null because there are still some problems within UnitController

			// Symbol and label text for the characteristics comes from the EN 12266 designations
			// in the current UI culture, written into the symbol column and the field name cell.
			Pelvirel.Valvestar.UI.Utils.GetSymbolDesignationText(Core.Standard.AD2000A2, 
				System.Globalization.CultureInfo.CurrentCulture.LCID, 
				Core.DAL.Designations.DesignationNumbers.LiftCharacteristicGas, 
				cellvalueRow12column1, valueCell26, null);

			// The liquid row pairs its symbol cell and label cell in the same way as the gas row.
			Pelvirel.Valvestar.UI.Utils.GetSymbolDesignationText(Core.Standard.AD2000A2,
				System.Globalization.CultureInfo.CurrentCulture.LCID,
				Core.DAL.Designations.DesignationNumbers.LiftCharacteristicLiquid,
				cellvalueRow1column1, cellvalueRow1Fieldname, null);

			// The lift designation uses an overload that takes no standard, culture or trailing
			// argument.
			Pelvirel.Valvestar.UI.Utils.GetSymbolDesignationText(Core.DAL.Designations.DesignationNumbers.Lift,
				cellvalueRow11column1, valueCell21);


			// Each symbol cell is registered under the same designation number used for its label,
			// so comments match their rows.
			commentsController1.Register(Core.DAL.Designations.DesignationNumbers.LiftCharacteristicGas, cellvalueRow12column1);
			commentsController1.Register(Core.DAL.Designations.DesignationNumbers.LiftCharacteristicLiquid, cellvalueRow1column1);
			commentsController1.Register(Core.DAL.Designations.DesignationNumbers.Lift, cellvalueRow11column1);
			// Comments are loaded for the valve's parent sizing in the ValveCalculation section
			// after all three cells are registered.
			commentsController1.UpdateSizing(_currentValve.ParentSizing, Core.DAL.Designations.ReportSectionsEnumeration.ValveCalculation);


			// Each characteristic cell shows the Name property of the valve's AD2000A2
			// characteristic object.
			Components.StringBindingController.Bind(cellValueLiftCharGas,
				_currentValve.LiftCharacteristicGasAD2000A2, "Name");

			Components.StringBindingController.Bind(cellValueLiftCharLiquid,
				_currentValve.LiftCharacteristicLiquidAD2000A2, "Name");

		   
			// This runs last so that the lock set by the application mode is applied after the
			// cells are bound.
			Utils.SetColumnReadonlyDependOnAppMode(columnValues);
		}


		/// <summary>
		/// Left empty; all of the panel's content is filled by Update.
		/// </summary>
		void Core.Views.IBaseView.Show(Core.Target target)
		{

		}

		#endregion

		/// <summary>
		/// Runs when the control loads, so the designer's English title is only a placeholder.
		/// </summary>
		private void UserControlLiftsADA2_Load(object sender, System.EventArgs e)
		{
			// The resource text replaces the designer's English title once the control loads.
			groupByRow1.NoGroupText = Core.Utils.GetResourceString("UserControlLiftsADA2.groupByRow1");

		}

		private void gridControlRange_Resize(object sender, System.EventArgs e)
		{
			// Only a grid sender is resized; the cast below would give null for any other sender.
			if(sender is Xceed.Grid.GridControl)
			{
				// Refits the grid columns to the grid's new size, passing 0 and false.
				Utils.ResizeGridColumns(sender as Xceed.Grid.GridControl, 0, false);
			}
		}
	}

}
