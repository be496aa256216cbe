/*
 * A Windows Forms control that shows a valve's lift data in an Xceed grid with three header rows:
 * the ASME lift with its unit, the steam/gas lift characteristic and the liquid lift
 * characteristic. The IValveView.Valve setter stores the valve in _currentValve, and
 * IBaseView.Update reads that field to fill every row. Update fills the unit link, the symbols,
 * the labels, the comments and the name bindings. Update dereferences the stored valve without a
 * check, so a valve must be set before it runs. The Load handler replaces the group caption, and
 * the Resize handler refits the columns.
 */
using System;
using Pelvirel.Valvestar.Rules;
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.DAL.Designations;
using Pelvirel.Valvestar.Core.Views;

#region references 


#endregion  

namespace Pelvirel.Valvestar.UI
{
	/// <summary>
	/// Zusammenfassung für UserControlLiftsAPI.
	/// </summary>
	public class UserControlLiftsAPI : System.Windows.Forms.UserControl, Pelvirel.Valvestar.Core.Views.IValveView, Pelvirel.Valvestar.Core.Views.IBaseView
	{
		#region Values

		/// <summary>
		/// This field is the only state shared between the Valve setter and Update.
		/// </summary>
		private Core.Valves.Valve _currentValve;

		# endregion // Values


		#region - Constructors -

		/// <summary>
		/// unitController1 and commentsController1 come from field initializers, so they already
		/// exist when InitializeComponent and Update run.
		/// </summary>
		public UserControlLiftsAPI()
		{
			//
			// Erforderlich für die Windows Form-Designerunterstützung
			//
			InitializeComponent();
		}
		#endregion // constructors

		#region - dispose -

		/// <summary>
		/// Die verwendeten Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components is only disposed when non-null, which covers a designer that never
			// created the container.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			// The base call runs whether or not disposing is true, so the inherited control
			// cleanup happens on both paths.
			base.Dispose( disposing );
		}

		#endregion // dispose

		#region Component Designer generated code
		/// <summary> 
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert
		/// werden.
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
			this.gridControlLifts.UIStyle = Xceed.UI.UIStyle.Office2003;
			this.gridControlLifts.Resize += new System.EventHandler(this.gridControlRange_Resize);
			// 
			// column8
			// 
			this.column8.BackColor = System.Drawing.SystemColors.Window;
			this.column8.ForeColor = System.Drawing.SystemColors.WindowText;
			this.column8.ReadOnly = true;
			this.column8.SortDirection = Xceed.Grid.SortDirection.None;
			this.column8.VisibleIndex = 1;
			this.column8.Width = 323;
			this.column8.Initialize("Field name", typeof(string));
			// 
			// columnValues
			// 
			this.columnValues.BackColor = System.Drawing.SystemColors.Window;
			this.columnValues.ForeColor = System.Drawing.SystemColors.WindowText;
			this.columnValues.SortDirection = Xceed.Grid.SortDirection.None;
			this.columnValues.VisibleIndex = 2;
			this.columnValues.Width = 140;
			this.columnValues.Initialize("Field value", typeof(string));
			// 
			// column10
			// 
			this.column10.BackColor = System.Drawing.SystemColors.Window;
			this.column10.CanBeGrouped = true;
			this.column10.ForeColor = System.Drawing.SystemColors.WindowText;
			this.column10.SortDirection = Xceed.Grid.SortDirection.None;
			this.column10.VisibleIndex = 3;
			this.column10.Width = 90;
			this.column10.Initialize("column3", typeof(string));
			// 
			// column1
			// 
			this.column1.ReadOnly = true;
			this.column1.VisibleIndex = 0;
			this.column1.Width = 40;
			this.column1.Initialize("column1", typeof(string));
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
			this.groupByRow1.NoGroupText = "Lift characteristics ASME / API";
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
			this.valueCell21.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.valueCell21.Initialize("Field name");
			// 
			// cellValueLift
			// 
			this.cellValueLift.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
			this.cellValueLift.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellValueLift.Initialize("Field value");
			// 
			// cellUnitLift
			// 
			this.cellUnitLift.CanBeCurrent = true;
			this.cellUnitLift.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellUnitLift.Initialize("column3");
			// 
			// cellvalueRow11column1
			// 
			this.cellvalueRow11column1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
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
			this.valueCell26.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.valueCell26.Initialize("Field name");
			// 
			// cellValueLiftCharGas
			// 
			this.cellValueLiftCharGas.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
			this.cellValueLiftCharGas.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellValueLiftCharGas.Initialize("Field value");
			// 
			// cellUnitLiftASME
			// 
			this.cellUnitLiftASME.CanBeCurrent = false;
			this.cellUnitLiftASME.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellUnitLiftASME.Initialize("column3");
			// 
			// cellvalueRow12column1
			// 
			this.cellvalueRow12column1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellvalueRow12column1.Initialize("column1");
			// 
			// valueRow1
			// 
			this.valueRow1.Cells.Add(this.cellvalueRow1Fieldname);
			this.valueRow1.Cells.Add(this.cellValueLiftCharLiquid);
			this.valueRow1.Cells.Add(this.cellvalueRow1column3);
			this.valueRow1.Cells.Add(this.cellvalueRow1column1);
			this.valueRow1.Height = 22;
			this.valueRow1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellvalueRow1Fieldname.Value = "Lift characteristic liquid";
			this.cellvalueRow1Fieldname.Initialize("Field name");
			// 
			// cellValueLiftCharLiquid
			// 
			this.cellValueLiftCharLiquid.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
			this.cellValueLiftCharLiquid.Initialize("Field value");
			// 
			// cellvalueRow1column3
			// 
			this.cellvalueRow1column3.CanBeCurrent = false;
			this.cellvalueRow1column3.Initialize("column3");
			// 
			// cellvalueRow1column1
			// 
			this.cellvalueRow1column1.Initialize("column1");
			// 
			// UserControlLiftsAPI
			// 
			this.Controls.Add(this.gridControlLifts);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.Name = "UserControlLiftsAPI";
			this.Size = new System.Drawing.Size(642, 88);
			this.Load += new System.EventHandler(this.UserControlLiftsAPI_Load);
			((System.ComponentModel.ISupportInitialize)(this.gridControlLifts)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRow3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow11)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow12)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region Event Handler

		#region Size

		/// <summary>
		/// InitializeComponent attaches this handler to gridControlLifts.Resize.
		/// </summary>
		private void gridControlRange_Resize(object sender, EventArgs e)
		{
			// The type test lets the as-cast below never yield null.
			if (sender is Xceed.Grid.GridControl)
			{
				// Re-fits the columns to the new width, so the label column stretches and the
				// symbol column keeps its width.
				Utils.ResizeGridColumns(sender as Xceed.Grid.GridControl, 0, false);
			}
		}

		#endregion // Size


		#endregion // Event Handler

		#region - members -



		/// <summary>
		/// This is an explicit interface implementation, so it can only be reached through an
		/// IValveView reference.
		/// </summary>
		Core.Valves.Valve IValveView.Valve
		{
			get { return _currentValve; }
			set
			{
				// A null valve hides the view if it is visible, but the null is still stored, so
				// Update must not run until a valve is set again.
				if (value == null)
				{
					// on field deactivate, make the view invalid
					if (this.Visible)
						this.Hide();
				}
				// Setting a non-null valve does not show the control or refresh it; that is left
				// to the IBaseView calls.
				_currentValve = value;
			}
		}
		/// <summary>
		/// Update UI with current Valve. Called when view is shown or when Valve has changed.
		/// </summary>
		
		void IBaseView.Update(Target target)

		{

			// units:
			unitController1.Register(cellValueLift, cellUnitLift, _currentValve.Lift.ASME);


			// The steam/gas and liquid labels are looked up under API6D in the current UI culture;
			// the symbol goes into the narrow first column and the text replaces the English
			// designer text in the field-name cell.
			Utils.GetSymbolDesignationText(Standard.API520, System.Globalization.CultureInfo.CurrentCulture.LCID, DesignationNumbers.LabelDesigLiftCharacteristicGasAPI, cellvalueRow12column1, valueCell26, null);
			Utils.GetSymbolDesignationText(Standard.API520, System.Globalization.CultureInfo.CurrentCulture.LCID, DesignationNumbers.LabelDesigLiftCharacteristicLiquidAPI, cellvalueRow1column1, cellvalueRow1Fieldname, null);
			// This overload takes no standard or culture, unlike the two lines above.
			Utils.GetSymbolDesignationText(DesignationNumbers.LiftASME, cellvalueRow11column1, valueCell21, null);

			// Comments are attached to the same first-column cells that hold the symbols.
			commentsController1.Register(DesignationNumbers.LabelDesigLiftCharacteristicGasAPI, cellvalueRow12column1);
			// Each comment uses the same designation number as the symbol lookup above it, so
			// every row's comment matches its symbol.
			commentsController1.Register(DesignationNumbers.LabelDesigLiftCharacteristicLiquidAPI, cellvalueRow1column1);
			commentsController1.Register(DesignationNumbers.LiftASME, cellvalueRow11column1);
			// Runs after all three registrations, so each registered cell is included when the
			// lifts section is refreshed.
			commentsController1.UpdateSizing(_currentValve.ParentSizing, ReportSectionsEnumeration.ValveCalculation);

			// Shows the Name property of the characteristic, not the object itself.
			Pelvirel.Valvestar.UI.Components.StringBindingController.Bind(cellValueLiftCharGas, _currentValve.LiftCharacteristicGasAPI, "Name");
			Pelvirel.Valvestar.UI.Components.StringBindingController.Bind(cellValueLiftCharLiquid, _currentValve.LiftCharacteristicLiquidAPI, "Name");
			// Runs after binding, so app mode decides whether the values column can be edited.
			Utils.SetColumnReadonlyDependOnAppMode(columnValues);

		}

		/// <summary>
		/// Does nothing here; all content is filled in by Update.
		/// </summary>
		void IBaseView.Show(Target target)
		{
		}

		/// <summary>
		/// InitializeComponent wires this handler to Load, so the localized caption overrides the
		/// designer's NoGroupText.
		/// </summary>
		private void UserControlLiftsAPI_Load(object sender, EventArgs e)
		{
			// Replaces the fixed English group caption with the localized one each time the
			// control loads.
			groupByRow1.NoGroupText = Core.Utils.GetResourceString("UserControlLiftsAPI.groupByRow1");
		}

		#endregion // members
		/// <summary>
		/// The columns run by VisibleIndex: column1 (symbol, width 40), column8 (read-only field
		/// name), columnValues, then column10 (unit).
		/// </summary>
		private Xceed.Grid.GridControl gridControlLifts;
		private Xceed.Grid.Column column8;
		private Xceed.Grid.Column columnValues;
		private Xceed.Grid.Column column10;
		/// <summary>
		/// This row is the data-row template; the three visible rows are the header rows
		/// valueRow11, valueRow12 and valueRow1, in that order.
		/// </summary>
		private Xceed.Grid.DataRow dataRow3;
		private Xceed.Grid.DataCell dataCell8;
		private Xceed.Grid.DataCell dataCell9;
		private Xceed.Grid.DataCell dataCell10;
		private Xceed.Grid.ValueRow valueRow11;
		private Xceed.Grid.ValueCell valueCell21;
		/// <summary>
		/// Update passes this cell to unitController1 together with cellUnitLift and the valve's
		/// ASME lift.
		/// </summary>
		private Xceed.Grid.ValueCell cellValueLift;
		private Xceed.Grid.ValueCell cellUnitLift;
		private Xceed.Grid.ValueRow valueRow12;
		private Xceed.Grid.ValueCell valueCell26;
		private Xceed.Grid.ValueCell cellValueLiftCharGas;
		/// <summary>
		/// This is the third-column cell of the steam/gas row; Update does not register or bind it.
		/// </summary>
		private Xceed.Grid.ValueCell cellUnitLiftASME;
		private Xceed.Grid.GroupByRow groupByRow1;
		private Xceed.Grid.Column column1;
		private Xceed.Grid.DataCell celldataRow3column1;
		private Xceed.Grid.ValueCell cellvalueRow11column1;
		private Xceed.Grid.ValueCell cellvalueRow12column1;
		private Xceed.Grid.ValueRow valueRow1;
		private Xceed.Grid.ValueCell cellvalueRow1Fieldname;
		private Xceed.Grid.ValueCell cellValueLiftCharLiquid;
		private Xceed.Grid.ValueCell cellvalueRow1column3;
		private Xceed.Grid.ValueCell cellvalueRow1column1;
		/// <summary>
		/// This stays null unless designer code creates it, which is why Dispose checks it.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// The Register calls in Update pair this controller with the lift value cell and its unit
		/// cell.
		/// </summary>
		private Pelvirel.Valvestar.UI.Components.XceedGridUnitController unitController1 = new Pelvirel.Valvestar.UI.Components.XceedGridUnitController();
		/// <summary>
		/// Update registers the first-column symbol cells here and then refreshes them for the
		/// valve's parent sizing.
		/// </summary>
		private Pelvirel.Valvestar.UI.Components.CommentsController commentsController1 = new Pelvirel.Valvestar.UI.Components.CommentsController();
	}
}
