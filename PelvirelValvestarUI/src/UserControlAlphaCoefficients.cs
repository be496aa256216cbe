/*
 * Shows eight alpha coefficients of the current valve in an Xceed grid with three columns: a
 * narrow symbol column, a read-only field-name column and an editable value column.
 * InitializeComponent builds the layout as eight header value rows under a fixed caption row, with
 * no bound data rows. A caller assigns a valve through IValveView.Valve and then calls
 * IBaseView.Update. Update binds each value cell to a coefficient, fills the symbol and name
 * cells, attaches comments and sets column editability. Load swaps the caption for a resource
 * string, and Resize spreads column widths over the grid.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Xceed.Grid;
using Pelvirel.Valvestar.Core.Valves;
using Pelvirel.Valvestar.Core.Controllers;
using Pelvirel.Valvestar.Core.Views;
using Pelvirel.Valvestar.UI.Components;
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.DAL.Designations;

namespace Pelvirel.Valvestar.UI
{
	/// <summary>
	/// Summary description for UserControlAlphaCoefficients.
	/// </summary>
	public class UserControlAlphaCoefficients : System.Windows.Forms.UserControl, IValveView
	{
		/// <summary>
		/// Fills the control, docked to all sides, so resizing the control raises the grid's Resize
		/// handler.
		/// </summary>
		private Xceed.Grid.GridControl gridControlAlphaCoefficients;
		private Xceed.Grid.Column column13;
		/// <summary>
		/// Holds the coefficient values, the only column whose editability Update changes at run
		/// time.
		/// </summary>
		private Xceed.Grid.Column columnValues;
		private Xceed.Grid.DataRow dataRow5;
		private Xceed.Grid.DataCell dataCell13;
		private Xceed.Grid.DataCell dataCell14;
		private Xceed.Grid.ValueRow valueRow20;
		private Xceed.Grid.ValueCell valueCell20;
		/// <summary>
		/// Together with valueCellB to valueCellF, valueCellP0 and valueCellP0Max, these are the
		/// value cells bound to coefficients in Update. The designer gives them no text.
		/// </summary>
		private Xceed.Grid.ValueCell valueCellA;
		private Xceed.Grid.ValueRow valueRow21;
		private Xceed.Grid.ValueCell valueCell36;
		private Xceed.Grid.ValueCell valueCellB;
		private Xceed.Grid.ValueRow valueRow23;
		private Xceed.Grid.ValueCell valueCell46;
		private Xceed.Grid.ValueCell valueCellC;
		private Xceed.Grid.ValueRow valueRow24;
		private Xceed.Grid.ValueCell valueCell48;
		private Xceed.Grid.ValueCell valueCellE;
		private Xceed.Grid.ValueRow valueRow22;
		private Xceed.Grid.ValueCell valueCell42;
		private Xceed.Grid.ValueCell valueCellD;
		private Xceed.Grid.ValueRow valueRow25;
		private Xceed.Grid.ValueCell valueCell50;
		private Xceed.Grid.ValueCell valueCellF;
		private Xceed.Grid.ValueRow valueRow26;
		/// <summary>
		/// Plays the same field-name role as valueCell20 and the other name cells despite its
		/// different naming. Its designer text "Pa0/P0" is the starting caption before Update fills
		/// it.
		/// </summary>
		private Xceed.Grid.ValueCell cellvalueRow26Fieldname;
		private Xceed.Grid.ValueCell valueCellP0;
		private Xceed.Grid.ValueRow valueRow27;
		private Xceed.Grid.ValueCell cellvalueRow27Fieldname;
		private Xceed.Grid.ValueCell valueCellP0Max;
		private Xceed.Grid.GroupByRow groupByRow1;
		/// <summary>
		/// Starts as null and changes only through the IValveView.Valve setter.
		/// </summary>
		private Valve _currentValve = null;
		/// <summary>
		/// Created once with the control, so every Update call registers the same cells again on
		/// this one instance.
		/// </summary>
		private XceedGridUnitController unitController1 = new XceedGridUnitController();
		private CommentsController commentsController1 = new CommentsController();
		/// <summary>
		/// VisibleIndex 0 puts this 40-pixel column first, left of the name and value columns, even
		/// though it is added to the grid last.
		/// </summary>
		private Xceed.Grid.Column column1;
		private Xceed.Grid.DataCell celldataRow5column1;
		private Xceed.Grid.ValueCell cellvalueRow20column1;
		private Xceed.Grid.ValueCell cellvalueRow21column1;
		private Xceed.Grid.ValueCell cellvalueRow23column1;
		private Xceed.Grid.ValueCell cellvalueRow22column1;
		private Xceed.Grid.ValueCell cellvalueRow24column1;
		private Xceed.Grid.ValueCell cellvalueRow25column1;
		private Xceed.Grid.ValueCell cellvalueRow26column1;
		private Xceed.Grid.ValueCell cellvalueRow27column1;
		/// <summary>
		/// InitializeComponent never assigns this, so Dispose checks it for null.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Builds only the grid layout. Values, symbols and comments stay empty until Update runs
		/// with a valve set.
		/// </summary>
		public UserControlAlphaCoefficients()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposing is true only for an explicit Dispose call, so owned components are
			// released then and not during finalization.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// Runs whether or not disposing is true, so the base control always releases its own
			// resources.
			base.Dispose( disposing );
		}


		#region Component Designer generated code

		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		///
		private void InitializeComponent()
		{
			this.gridControlAlphaCoefficients = new Xceed.Grid.GridControl();
			this.column13 = new Xceed.Grid.Column();
			this.columnValues = new Xceed.Grid.Column();
			this.column1 = new Xceed.Grid.Column();
			this.dataRow5 = new Xceed.Grid.DataRow();
			this.dataCell13 = new Xceed.Grid.DataCell();
			this.dataCell14 = new Xceed.Grid.DataCell();
			this.celldataRow5column1 = new Xceed.Grid.DataCell();
			this.groupByRow1 = new Xceed.Grid.GroupByRow();
			this.valueRow20 = new Xceed.Grid.ValueRow();
			this.valueCell20 = new Xceed.Grid.ValueCell();
			this.valueCellA = new Xceed.Grid.ValueCell();
			this.cellvalueRow20column1 = new Xceed.Grid.ValueCell();
			this.valueRow21 = new Xceed.Grid.ValueRow();
			this.valueCell36 = new Xceed.Grid.ValueCell();
			this.valueCellB = new Xceed.Grid.ValueCell();
			this.cellvalueRow21column1 = new Xceed.Grid.ValueCell();
			this.valueRow23 = new Xceed.Grid.ValueRow();
			this.valueCell46 = new Xceed.Grid.ValueCell();
			this.valueCellC = new Xceed.Grid.ValueCell();
			this.cellvalueRow23column1 = new Xceed.Grid.ValueCell();
			this.valueRow22 = new Xceed.Grid.ValueRow();
			this.valueCell42 = new Xceed.Grid.ValueCell();
			this.valueCellD = new Xceed.Grid.ValueCell();
			this.cellvalueRow22column1 = new Xceed.Grid.ValueCell();
			this.valueRow24 = new Xceed.Grid.ValueRow();
			this.valueCell48 = new Xceed.Grid.ValueCell();
			this.valueCellE = new Xceed.Grid.ValueCell();
			this.cellvalueRow24column1 = new Xceed.Grid.ValueCell();
			this.valueRow25 = new Xceed.Grid.ValueRow();
			this.valueCell50 = new Xceed.Grid.ValueCell();
			this.valueCellF = new Xceed.Grid.ValueCell();
			this.cellvalueRow25column1 = new Xceed.Grid.ValueCell();
			this.valueRow26 = new Xceed.Grid.ValueRow();
			this.cellvalueRow26Fieldname = new Xceed.Grid.ValueCell();
			this.valueCellP0 = new Xceed.Grid.ValueCell();
			this.cellvalueRow26column1 = new Xceed.Grid.ValueCell();
			this.valueRow27 = new Xceed.Grid.ValueRow();
			this.cellvalueRow27Fieldname = new Xceed.Grid.ValueCell();
			this.valueCellP0Max = new Xceed.Grid.ValueCell();
			this.cellvalueRow27column1 = new Xceed.Grid.ValueCell();
			((System.ComponentModel.ISupportInitialize)(this.gridControlAlphaCoefficients)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRow5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow20)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow21)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow23)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow22)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow24)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow25)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow26)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow27)).BeginInit();
			this.SuspendLayout();
			// 
			// gridControlAlphaCoefficients
			// 
			this.gridControlAlphaCoefficients.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.gridControlAlphaCoefficients.Columns.Add(this.column13);
			this.gridControlAlphaCoefficients.Columns.Add(this.columnValues);
			this.gridControlAlphaCoefficients.Columns.Add(this.column1);
			this.gridControlAlphaCoefficients.DataRowTemplate = this.dataRow5;
			this.gridControlAlphaCoefficients.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridControlAlphaCoefficients.FixedHeaderRows.Add(this.groupByRow1);
			this.gridControlAlphaCoefficients.HeaderRows.Add(this.valueRow20);
			this.gridControlAlphaCoefficients.HeaderRows.Add(this.valueRow21);
			this.gridControlAlphaCoefficients.HeaderRows.Add(this.valueRow23);
			this.gridControlAlphaCoefficients.HeaderRows.Add(this.valueRow22);
			this.gridControlAlphaCoefficients.HeaderRows.Add(this.valueRow24);
			this.gridControlAlphaCoefficients.HeaderRows.Add(this.valueRow25);
			this.gridControlAlphaCoefficients.HeaderRows.Add(this.valueRow26);
			this.gridControlAlphaCoefficients.HeaderRows.Add(this.valueRow27);
			this.gridControlAlphaCoefficients.Location = new System.Drawing.Point(0, 0);
			this.gridControlAlphaCoefficients.Name = "gridControlAlphaCoefficients";
			this.gridControlAlphaCoefficients.RowSelectorPane.Visible = false;
			this.gridControlAlphaCoefficients.SelectionMode = System.Windows.Forms.SelectionMode.One;
			this.gridControlAlphaCoefficients.Size = new System.Drawing.Size(655, 198);
			this.gridControlAlphaCoefficients.TabIndex = 83;
			this.gridControlAlphaCoefficients.UIStyle = Xceed.UI.UIStyle.System;
			this.gridControlAlphaCoefficients.Resize += new System.EventHandler(this.gridControlAlphaCoefficients_Resize);
			// 
			// column13
			// 
			this.column13.BackColor = System.Drawing.SystemColors.Window;
			this.column13.ForeColor = System.Drawing.SystemColors.WindowText;
			this.column13.ReadOnly = true;
			this.column13.SortDirection = Xceed.Grid.SortDirection.None;
			this.column13.VisibleIndex = 1;
			this.column13.Width = 323;
			this.column13.Initialize("Field name", typeof(string));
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
			this.column1.VisibleIndex = 0;
			this.column1.Width = 40;
			this.column1.Initialize("column1", typeof(string));
			// 
			// dataRow5
			// 
			this.dataRow5.Cells.Add(this.dataCell13);
			this.dataRow5.Cells.Add(this.dataCell14);
			this.dataRow5.Cells.Add(this.celldataRow5column1);
			this.dataCell13.Initialize("Field name");
			this.dataCell14.Initialize("Field value");
			this.celldataRow5column1.Initialize("column1");
			// 
			// groupByRow1
			// 
			this.groupByRow1.BackColor = System.Drawing.SystemColors.InactiveCaption;
			this.groupByRow1.CellBackColor = System.Drawing.SystemColors.Control;
			this.groupByRow1.CellForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.groupByRow1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.groupByRow1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.groupByRow1.Height = 22;
			this.groupByRow1.NoGroupText = "Alpha coefficients";
			this.groupByRow1.Tag = "groupByRow1";
			// 
			// valueRow20
			// 
			this.valueRow20.BackColor = System.Drawing.SystemColors.Window;
			this.valueRow20.Cells.Add(this.valueCell20);
			this.valueRow20.Cells.Add(this.valueCellA);
			this.valueRow20.Cells.Add(this.cellvalueRow20column1);
			this.valueRow20.ForeColor = System.Drawing.SystemColors.WindowText;
			this.valueRow20.Height = 22;
			this.valueCell20.CanBeCurrent = false;
			this.valueCell20.ReadOnly = true;
			this.valueCell20.Value = "Pa0/P0 a";
			this.valueCell20.VerticalAlignment = VerticalAlignment.Center;
			this.valueCell20.Initialize("Field name");
			this.valueCellA.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.valueCellA.VerticalAlignment = VerticalAlignment.Center;
			this.valueCellA.Initialize("Field value");
			this.cellvalueRow20column1.VerticalAlignment = VerticalAlignment.Center;
			this.cellvalueRow20column1.Initialize("column1");
			// 
			// valueRow21
			// 
			this.valueRow21.BackColor = System.Drawing.SystemColors.Window;
			this.valueRow21.Cells.Add(this.valueCell36);
			this.valueRow21.Cells.Add(this.valueCellB);
			this.valueRow21.Cells.Add(this.cellvalueRow21column1);
			this.valueRow21.ForeColor = System.Drawing.SystemColors.WindowText;
			this.valueRow21.Height = 22;
			this.valueCell36.CanBeCurrent = false;
			this.valueCell36.ReadOnly = true;
			this.valueCell36.Value = "Pa0/P0 b";
			this.valueCell36.VerticalAlignment = VerticalAlignment.Center;
			this.valueCell36.Initialize("Field name");
			this.valueCellB.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.valueCellB.VerticalAlignment = VerticalAlignment.Center;
			this.valueCellB.Initialize("Field value");
			this.cellvalueRow21column1.VerticalAlignment = VerticalAlignment.Center;
			this.cellvalueRow21column1.Initialize("column1");
			// 
			// valueRow23
			// 
			this.valueRow23.BackColor = System.Drawing.SystemColors.Window;
			this.valueRow23.Cells.Add(this.valueCell46);
			this.valueRow23.Cells.Add(this.valueCellC);
			this.valueRow23.Cells.Add(this.cellvalueRow23column1);
			this.valueRow23.ForeColor = System.Drawing.SystemColors.WindowText;
			this.valueRow23.Height = 22;
			this.valueCell46.CanBeCurrent = false;
			this.valueCell46.ReadOnly = true;
			this.valueCell46.Value = "Pa0/P0 c";
			this.valueCell46.VerticalAlignment = VerticalAlignment.Center;
			this.valueCell46.Initialize("Field name");
			this.valueCellC.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.valueCellC.VerticalAlignment = VerticalAlignment.Center;
			this.valueCellC.Initialize("Field value");
			this.cellvalueRow23column1.VerticalAlignment = VerticalAlignment.Center;
			this.cellvalueRow23column1.Initialize("column1");
			// 
			// valueRow22
			// 
			this.valueRow22.BackColor = System.Drawing.SystemColors.Window;
			this.valueRow22.Cells.Add(this.valueCell42);
			this.valueRow22.Cells.Add(this.valueCellD);
			this.valueRow22.Cells.Add(this.cellvalueRow22column1);
			this.valueRow22.ForeColor = System.Drawing.SystemColors.WindowText;
			this.valueRow22.Height = 22;
			this.valueCell42.CanBeCurrent = false;
			this.valueCell42.ReadOnly = true;
			this.valueCell42.Value = "Pa0/P0 d";
			this.valueCell42.VerticalAlignment = VerticalAlignment.Center;
			this.valueCell42.Initialize("Field name");
			this.valueCellD.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.valueCellD.VerticalAlignment = VerticalAlignment.Center;
			this.valueCellD.Initialize("Field value");
			this.cellvalueRow22column1.VerticalAlignment = VerticalAlignment.Center;
			this.cellvalueRow22column1.Initialize("column1");
			// 
			// valueRow24
			// 
			this.valueRow24.BackColor = System.Drawing.SystemColors.Window;
			this.valueRow24.Cells.Add(this.valueCell48);
			this.valueRow24.Cells.Add(this.valueCellE);
			this.valueRow24.Cells.Add(this.cellvalueRow24column1);
			this.valueRow24.ForeColor = System.Drawing.SystemColors.WindowText;
			this.valueRow24.Height = 22;
			this.valueCell48.CanBeCurrent = false;
			this.valueCell48.ReadOnly = true;
			this.valueCell48.Value = "Pa0/P0 e";
			this.valueCell48.VerticalAlignment = VerticalAlignment.Center;
			this.valueCell48.Initialize("Field name");
			this.valueCellE.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.valueCellE.VerticalAlignment = VerticalAlignment.Center;
			this.valueCellE.Initialize("Field value");
			this.cellvalueRow24column1.VerticalAlignment = VerticalAlignment.Center;
			this.cellvalueRow24column1.Initialize("column1");
			// 
			// valueRow25
			// 
			this.valueRow25.BackColor = System.Drawing.SystemColors.Window;
			this.valueRow25.Cells.Add(this.valueCell50);
			this.valueRow25.Cells.Add(this.valueCellF);
			this.valueRow25.Cells.Add(this.cellvalueRow25column1);
			this.valueRow25.ForeColor = System.Drawing.SystemColors.WindowText;
			this.valueRow25.Height = 22;
			this.valueCell50.CanBeCurrent = false;
			this.valueCell50.ReadOnly = true;
			this.valueCell50.Value = "Pa0/P0 f";
			this.valueCell50.VerticalAlignment = VerticalAlignment.Center;
			this.valueCell50.Initialize("Field name");
			this.valueCellF.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.valueCellF.VerticalAlignment = VerticalAlignment.Center;
			this.valueCellF.Initialize("Field value");
			this.cellvalueRow25column1.VerticalAlignment = VerticalAlignment.Center;
			this.cellvalueRow25column1.Initialize("column1");
			// 
			// valueRow26
			// 
			this.valueRow26.BackColor = System.Drawing.SystemColors.Window;
			this.valueRow26.Cells.Add(this.cellvalueRow26Fieldname);
			this.valueRow26.Cells.Add(this.valueCellP0);
			this.valueRow26.Cells.Add(this.cellvalueRow26column1);
			this.valueRow26.ForeColor = System.Drawing.SystemColors.WindowText;
			this.valueRow26.Height = 22;
			this.cellvalueRow26Fieldname.CanBeCurrent = false;
			this.cellvalueRow26Fieldname.ReadOnly = true;
			this.cellvalueRow26Fieldname.Value = "Pa0/P0";
			this.cellvalueRow26Fieldname.VerticalAlignment = VerticalAlignment.Center;
			this.cellvalueRow26Fieldname.Initialize("Field name");
			this.valueCellP0.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.valueCellP0.VerticalAlignment = VerticalAlignment.Center;
			this.valueCellP0.Initialize("Field value");
			this.cellvalueRow26column1.VerticalAlignment = VerticalAlignment.Center;
			this.cellvalueRow26column1.Initialize("column1");
			// 
			// valueRow27
			// 
			this.valueRow27.BackColor = System.Drawing.SystemColors.Window;
			this.valueRow27.Cells.Add(this.cellvalueRow27Fieldname);
			this.valueRow27.Cells.Add(this.valueCellP0Max);
			this.valueRow27.Cells.Add(this.cellvalueRow27column1);
			this.valueRow27.ForeColor = System.Drawing.SystemColors.WindowText;
			this.valueRow27.Height = 22;
			this.cellvalueRow27Fieldname.CanBeCurrent = false;
			this.cellvalueRow27Fieldname.ReadOnly = true;
			this.cellvalueRow27Fieldname.Value = "Pa0/P0 max";
			this.cellvalueRow27Fieldname.VerticalAlignment = VerticalAlignment.Center;
			this.cellvalueRow27Fieldname.Initialize("Field name");
			this.valueCellP0Max.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.valueCellP0Max.VerticalAlignment = VerticalAlignment.Center;
			this.valueCellP0Max.Initialize("Field value");
			this.cellvalueRow27column1.VerticalAlignment = VerticalAlignment.Center;
			this.cellvalueRow27column1.Initialize("column1");
			// 
			// UserControlAlphaCoefficients
			// 
			this.Controls.Add(this.gridControlAlphaCoefficients);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.Name = "UserControlAlphaCoefficients";
			this.Size = new System.Drawing.Size(655, 198);
			this.Load += new System.EventHandler(this.UserControlAlphaCoefficients_Load);
			((System.ComponentModel.ISupportInitialize)(this.gridControlAlphaCoefficients)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRow5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow20)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow21)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow23)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow22)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow24)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow25)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow26)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow27)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The grid raises this after its size changes. Column widths are recomputed from the new
		/// width rather than kept at the designer's pixel values.
		/// </summary>
		private void gridControlAlphaCoefficients_Resize(object sender, System.EventArgs e)
		{
			// Only a GridControl sender is resized; column resizing starts from index 0.
			if (sender is GridControl)
				Utils.ResizeGridColumns((sender as GridControl), 0, false);
		}

		#region IValveView Members

		/// <summary>
		/// An explicit interface member, so callers can reach the valve only through an IValveView
		/// reference.
		/// </summary>
		Valve IValveView.Valve
		{
			get { return this._currentValve; }
			set 
			{ 
				// A null valve hides the control if it is visible, then still stores null, so a
				// later Update before a new valve is set would fail on the coefficients read.
				if(value == null)
					if(this.Visible)
						this.Hide();
				// A non-null valve is stored without showing the control again. Visibility changes
				// here only on null.
				this._currentValve = value; 
			}
		}

		/// <summary>
		/// Re-registering on each Update rebinds all cells to the coefficients of whichever valve
		/// is current.
		/// </summary>
		void IBaseView.Update(Target target)
		{
			// Update reads the coefficients of the current valve without a null check, so it must
			// only run after a non-null valve has been assigned through IValveView.Valve.
			Coefficients coef = this._currentValve.Coefficients;
			// Values pass through the unit controller instead of being written directly, so
			// display conversion and editing of each coefficient stay bound to the Coefficients
			// object.
			unitController1.Register(this.valueCellA, null, coef.PA0_P0_A, null);
			unitController1.Register(this.valueCellB, null, coef.PA0_P0_B, null);
			unitController1.Register(this.valueCellC, null, coef.PA0_P0_C, null);
			unitController1.Register(this.valueCellD, null, coef.PA0_P0_D, null);
			unitController1.Register(this.valueCellE, null, coef.PA0_P0_E, null);
			unitController1.Register(this.valueCellF, null, coef.PA0_P0_F, null);
			// The last two registrations bind the plain and maximum ratios, after the six lettered
			// coefficients a to f.
			unitController1.Register(this.valueCellP0, null, coef.PA0_P0, null);
			unitController1.Register(this.valueCellP0Max, null, coef.PA0_P0_MAX, null);
			// Each call fills the symbol cell and the field-name cell of one row; rows 22 and 23
			// hold d and c, so row numbers do not follow the letter order.
			Utils.GetSymbolDesignationText(DesignationNumbers.Sym_Pa0_P0_A, cellvalueRow20column1, this.valueCell20, null);
			Utils.GetSymbolDesignationText(DesignationNumbers.Sym_Pa0_P0_B, cellvalueRow21column1, this.valueCell36, null);
			Utils.GetSymbolDesignationText(DesignationNumbers.Sym_Pa0_P0_C, cellvalueRow23column1, this.valueCell46, null);
			Utils.GetSymbolDesignationText(DesignationNumbers.Sym_Pa0_P0_D, cellvalueRow22column1, this.valueCell42, null);
			Utils.GetSymbolDesignationText(DesignationNumbers.Sym_Pa0_P0_E, cellvalueRow24column1, this.valueCell48, null);
			Utils.GetSymbolDesignationText(DesignationNumbers.Sym_Pa0_P0_F, cellvalueRow25column1, this.valueCell50, null);
			// The last two rows use the cellvalueRowNNFieldname cells as their name cells, in the
			// same slot that valueCell20 to valueCell50 fill for the lettered rows.
			Utils.GetSymbolDesignationText(DesignationNumbers.Sym_Pa0_P0, cellvalueRow26column1, this.cellvalueRow26Fieldname, null);
			Utils.GetSymbolDesignationText(DesignationNumbers.Sym_Pa0_P0_max, cellvalueRow27column1, this.cellvalueRow27Fieldname, null);
			// Comments attach to the symbol column cells, the same cells filled with symbols
			// above.
			commentsController1.Register(DesignationNumbers.Sym_Pa0_P0_A, cellvalueRow20column1);
			commentsController1.Register(DesignationNumbers.Sym_Pa0_P0_B, cellvalueRow21column1);
			commentsController1.Register(DesignationNumbers.Sym_Pa0_P0_C, cellvalueRow23column1);
			commentsController1.Register(DesignationNumbers.Sym_Pa0_P0_D, cellvalueRow22column1);
			commentsController1.Register(DesignationNumbers.Sym_Pa0_P0_E, cellvalueRow24column1);
			commentsController1.Register(DesignationNumbers.Sym_Pa0_P0_F, cellvalueRow25column1);
			// Each designation number goes to the same symbol cell in both this call and the
			// matching symbol-text call above, so a row's comment and symbol stay aligned.
			commentsController1.Register(DesignationNumbers.Sym_Pa0_P0, cellvalueRow26column1);
			commentsController1.Register(DesignationNumbers.Sym_Pa0_P0_max, cellvalueRow27column1);
			// Comments are sized for the valve's parent sizing only after every symbol cell is
			// registered, so this call sees all eight rows of the alpha coefficients report
			// section.
			commentsController1.UpdateSizing(this._currentValve.ParentSizing, ReportSectionsEnumeration.ValveCalculation);
			// The value column's editability is set on every Update for Mode.Sizing, after all
			// cells are registered, so edits follow the current application mode rather than the
			// designer's ReadOnly setting.
			Utils.SetColumnReadonlyDependOnAppMode(this.columnValues, Mode.Professional);
		}

		/// <summary>
		/// Showing needs no work here; all content is filled by Update.
		/// </summary>
		void IBaseView.Show(Target target)
		{
			// An explicit interface member that does nothing for any target.
			return;
		}
		#endregion

		/// <summary>
		/// Load fires once, before the control is first shown.
		/// </summary>
		private void UserControlAlphaCoefficients_Load(object sender, System.EventArgs e)
		{
			// The group caption is replaced with a resource string at load time, overriding the
			// designer text.
			this.groupByRow1.NoGroupText = Core.Utils.GetResourceString("UserControlAlphaCoefficients.groupByRow1");
		}
	}
}
