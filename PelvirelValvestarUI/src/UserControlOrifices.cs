/*
 * Shows three orifice values of a valve (ASME, LEO steam/gas and LEO liquid) in a grid whose fixed
 * header rows carry the content, so the grid needs no data source. The host assigns a valve
 * through IValveView and then calls IBaseView.Update. Update binds the value cells to the valve's
 * Orifice object, fills the symbol, label and comment cells, and writes the unit text. Resizing
 * the grid recomputes its column widths, and Load replaces the group caption with a resource
 * string.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.DAL;
using Pelvirel.Valvestar.Core.DAL.Designations;
using Pelvirel.Valvestar.Core.Valves;
using Pelvirel.Valvestar.Core.Views;
using Pelvirel.Valvestar.UI.Components;

using Xceed.Grid;
using Xceed.UI;
using Xceed.SmartUI;

namespace Pelvirel.Valvestar.UI
{
	/// <summary>
	/// Orifices view
	/// </summary>
	public class UserControlOrifices : System.Windows.Forms.UserControl, IValveView, IBaseView
	{
		#region Designer fields
		/// <summary>
		/// Four columns: column1 (symbol, shown first), column8 (field name), columnValues (value)
		/// and column2 (unit); each ValueRow holds one cell per column.
		/// </summary>
		private Xceed.Grid.GridControl gridControlOrifices;
		private Xceed.Grid.Column column8;
		private Xceed.Grid.Column columnValues;
		private Xceed.Grid.DataRow dataRow3;
		private Xceed.Grid.DataCell dataCell8;
		private Xceed.Grid.DataCell dataCell9;
		private Xceed.Grid.ValueRow valueRow11;
		private Xceed.Grid.ValueCell valueCell21;
		private Xceed.Grid.ValueCell cellValueOrificeASME;
		private Xceed.Grid.ValueRow valueRow12;
		private Xceed.Grid.ValueCell valueCell26;
		private Xceed.Grid.ValueCell cellValueLEO_GS;
		private Xceed.Grid.ValueRow valueRow13;
		private Xceed.Grid.ValueCell valueCell29;
		private Xceed.Grid.ValueCell cellValueLEO_Liquid;
		private Xceed.Grid.GroupByRow groupByRow1;
		private Xceed.Grid.Column column1;
		private Xceed.Grid.DataCell celldataRow3column1;
		private Xceed.Grid.ValueCell cellvalueRow11column1;
		private Xceed.Grid.ValueCell cellvalueRow12column1;
		private Xceed.Grid.ValueCell cellvalueRow13column1;
		private Xceed.Grid.Column column2;
		private Xceed.Grid.DataCell celldataRow3column2;
		private Xceed.Grid.ValueCell cellvalueRow11column2;
		/// <summary>
		/// Unit cells are filled in Update only for the two LEO rows; the ASME row's unit cell,
		/// cellvalueRow11column2, gets no value in this control.
		/// </summary>
		private Xceed.Grid.ValueCell cellUnitLeoGS;
		private Xceed.Grid.ValueCell cellUnitLeoL;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components;
		#endregion

		#region Constructor and Destructor
		/// <summary>
		/// The grid shows only its designer labels until a valve is assigned and Update runs.
		/// </summary>
		public UserControlOrifices()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// When disposing is false, only the base class runs, so the managed components are
			// left alone.
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.gridControlOrifices = new Xceed.Grid.GridControl();
			this.column8 = new Xceed.Grid.Column();
			this.columnValues = new Xceed.Grid.Column();
			this.column1 = new Xceed.Grid.Column();
			this.dataRow3 = new Xceed.Grid.DataRow();
			this.dataCell8 = new Xceed.Grid.DataCell();
			this.dataCell9 = new Xceed.Grid.DataCell();
			this.celldataRow3column1 = new Xceed.Grid.DataCell();
			this.groupByRow1 = new Xceed.Grid.GroupByRow();
			this.valueRow11 = new Xceed.Grid.ValueRow();
			this.valueCell21 = new Xceed.Grid.ValueCell();
			this.cellValueOrificeASME = new Xceed.Grid.ValueCell();
			this.cellvalueRow11column1 = new Xceed.Grid.ValueCell();
			this.valueRow12 = new Xceed.Grid.ValueRow();
			this.valueCell26 = new Xceed.Grid.ValueCell();
			this.cellValueLEO_GS = new Xceed.Grid.ValueCell();
			this.cellvalueRow12column1 = new Xceed.Grid.ValueCell();
			this.valueRow13 = new Xceed.Grid.ValueRow();
			this.valueCell29 = new Xceed.Grid.ValueCell();
			this.cellValueLEO_Liquid = new Xceed.Grid.ValueCell();
			this.cellvalueRow13column1 = new Xceed.Grid.ValueCell();
			this.column2 = new Xceed.Grid.Column();
			this.cellUnitLeoL = new Xceed.Grid.ValueCell();
			this.cellUnitLeoGS = new Xceed.Grid.ValueCell();
			this.cellvalueRow11column2 = new Xceed.Grid.ValueCell();
			this.celldataRow3column2 = new Xceed.Grid.DataCell();
			((System.ComponentModel.ISupportInitialize)(this.gridControlOrifices)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRow3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow11)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow12)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow13)).BeginInit();
			this.SuspendLayout();
			// 
			// gridControlOrifices
			// 
			this.gridControlOrifices.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.gridControlOrifices.Columns.Add(this.column8);
			this.gridControlOrifices.Columns.Add(this.columnValues);
			this.gridControlOrifices.Columns.Add(this.column1);
			this.gridControlOrifices.Columns.Add(this.column2);
			this.gridControlOrifices.DataRowTemplate = this.dataRow3;
			this.gridControlOrifices.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridControlOrifices.FixedHeaderRows.Add(this.groupByRow1);
			this.gridControlOrifices.HeaderRows.Add(this.valueRow11);
			this.gridControlOrifices.HeaderRows.Add(this.valueRow12);
			this.gridControlOrifices.HeaderRows.Add(this.valueRow13);
			this.gridControlOrifices.Location = new System.Drawing.Point(0, 0);
			this.gridControlOrifices.Name = "gridControlOrifices";
			this.gridControlOrifices.RowSelectorPane.Visible = false;
			this.gridControlOrifices.SelectionMode = System.Windows.Forms.SelectionMode.One;
			this.gridControlOrifices.Size = new System.Drawing.Size(661, 88);
			this.gridControlOrifices.TabIndex = 82;
			this.gridControlOrifices.UIStyle = Xceed.UI.UIStyle.Standard;
			this.gridControlOrifices.Resize += new System.EventHandler(this.gridControlRange_Resize);
			// 
			// column8
			// 
			this.column8.BackColor = System.Drawing.SystemColors.Window;
			this.column8.ForeColor = System.Drawing.SystemColors.WindowText;
			this.column8.ReadOnly = true;
			this.column8.SortDirection = Xceed.Grid.SortDirection.None;
			this.column8.VisibleIndex = 1;
			this.column8.Width = 323;
			this.column8.Initialize("Field name", typeof(System.String));
			// 
			// columnValues
			// 
			this.columnValues.BackColor = System.Drawing.SystemColors.Window;
			this.columnValues.ForeColor = System.Drawing.SystemColors.WindowText;
			this.columnValues.SortDirection = Xceed.Grid.SortDirection.None;
			this.columnValues.VisibleIndex = 2;
			this.columnValues.Width = 140;
			this.columnValues.Initialize("Field value", typeof(System.String));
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
			this.dataRow3.Cells.Add(this.celldataRow3column1);
			this.dataRow3.Cells.Add(this.celldataRow3column2);
			this.dataRow3.Height = 22;
			this.dataCell8.Initialize("Field name");
			this.dataCell9.Initialize("Field value");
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
			this.groupByRow1.NoGroupText = "Orifices";
			this.groupByRow1.Tag = "groupByRow1";
			// 
			// valueRow11
			// 
			this.valueRow11.BackColor = System.Drawing.SystemColors.Window;
			this.valueRow11.Cells.Add(this.valueCell21);
			this.valueRow11.Cells.Add(this.cellValueOrificeASME);
			this.valueRow11.Cells.Add(this.cellvalueRow11column1);
			this.valueRow11.Cells.Add(this.cellvalueRow11column2);
			this.valueRow11.ForeColor = System.Drawing.SystemColors.WindowText;
			this.valueRow11.Height = 22;
			this.valueCell21.CanBeCurrent = false;
			this.valueCell21.ReadOnly = true;
			this.valueCell21.Value = "Orifice ASME";
			this.valueCell21.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.valueCell21.Initialize("Field name");
			this.cellValueOrificeASME.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellValueOrificeASME.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellValueOrificeASME.Initialize("Field value");
			this.cellvalueRow11column1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellvalueRow11column1.Initialize("column1");
			// 
			// valueRow12
			// 
			this.valueRow12.BackColor = System.Drawing.SystemColors.Window;
			this.valueRow12.Cells.Add(this.valueCell26);
			this.valueRow12.Cells.Add(this.cellValueLEO_GS);
			this.valueRow12.Cells.Add(this.cellvalueRow12column1);
			this.valueRow12.Cells.Add(this.cellUnitLeoGS);
            this.valueRow12.ForeColor = System.Drawing.SystemColors.WindowText;
			this.valueRow12.Height = 22;
			this.valueCell26.CanBeCurrent = false;
			this.valueCell26.ReadOnly = true;
			this.valueCell26.Value = "LEO steam/gas";
			this.valueCell26.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.valueCell26.Initialize("Field name");
			this.cellValueLEO_GS.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellValueLEO_GS.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellValueLEO_GS.Initialize("Field value");
			this.cellvalueRow12column1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellvalueRow12column1.Initialize("column1");
			// 
			// valueRow13
			// 
			this.valueRow13.BackColor = System.Drawing.SystemColors.Window;
			this.valueRow13.Cells.Add(this.valueCell29);
			this.valueRow13.Cells.Add(this.cellValueLEO_Liquid);
			this.valueRow13.Cells.Add(this.cellvalueRow13column1);
			this.valueRow13.Cells.Add(this.cellUnitLeoL);
            this.valueRow13.ForeColor = System.Drawing.SystemColors.WindowText;
			this.valueRow13.Height = 22;
			this.valueCell29.CanBeCurrent = false;
			this.valueCell29.ReadOnly = true;
			this.valueCell29.Value = "LEO liquid";
			this.valueCell29.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.valueCell29.Initialize("Field name");
			this.cellValueLEO_Liquid.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.cellValueLEO_Liquid.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellValueLEO_Liquid.Initialize("Field value");
			this.cellvalueRow13column1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellvalueRow13column1.Initialize("column1");
			// 
			// column2
			// 
			this.column2.VisibleIndex = 3;
			this.column2.Width = 90;
			this.column2.Initialize("column2", typeof(System.String));
			// 
			// cellUnitLeoL
			// 
			this.cellUnitLeoL.CanBeCurrent = false;
			this.cellUnitLeoL.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
			this.cellUnitLeoL.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellUnitLeoL.Initialize("column2");
			// 
			// cellUnitLeoGS
			// 
			this.cellUnitLeoGS.CanBeCurrent = false;
			this.cellUnitLeoGS.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
			this.cellUnitLeoGS.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellUnitLeoGS.Initialize("column2");
			// 
			// cellvalueRow11column2
			// 
			this.cellvalueRow11column2.CanBeCurrent = false;
			this.cellvalueRow11column2.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
			this.cellvalueRow11column2.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellvalueRow11column2.Initialize("column2");
			// 
			// celldataRow3column2
			// 
			this.celldataRow3column2.Initialize("column2");
			// 
			// UserControlOrifices
			// 
			this.Controls.Add(this.gridControlOrifices);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.Name = "UserControlOrifices";
			this.Size = new System.Drawing.Size(661, 88);
			this.Load += new System.EventHandler(this.UserControlOrifices_Load);
			((System.ComponentModel.ISupportInitialize)(this.gridControlOrifices)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRow3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow11)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow12)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow13)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		#region Event handlers
		private void gridControlRange_Resize(object sender, System.EventArgs e)
		{
			// The grid is the only control wired to this handler; the type check guards the cast.
			if (sender is GridControl)
			{
				// The grid is docked to Fill, so it resizes with the control and its column widths
				// are recomputed each time.
				Utils.ResizeGridColumns((GridControl)sender, 0, false);
			}
		}
		#endregion
		#region UI controllers

		private XceedGridUnitController unitController1 = new XceedGridUnitController();
		/// <summary>
		/// Created with the control and reused by every Update; it ties designation comments to the
		/// symbol cells.
		/// </summary>
		private CommentsController commentsController1 = new CommentsController();

		#endregion

		#region IValveView Members

		private Valve _currentValve;
		Valve IValveView.Valve
		{
			get {return _currentValve; }
			set 
			{
				// A null valve hides the control so it never shows stale values; the field is
				// still set to null afterwards, so Update must not run until a valve is assigned
				// again.
				if (value == null && this.Visible)
				{
					this.Hide();
				}
				// Assigning a valve does not refresh the grid or show the control again; the host
				// must call Update afterwards.
				_currentValve = value;
			}
		}
		#endregion

		#region IBaseView Members
		/// <summary>
		/// Rebinds the three area cells, refreshes their symbols, labels and comments, and sets the
		/// unit text. Requires a non-null valve: _currentValve is dereferenced at once, and the
		/// Valve setter accepts null.
		/// </summary>
		void IBaseView.Update(Target target)
		{
            // Orifice property names are passed as strings, so they must match the Orifice members
            // exactly; the compiler does not check them.
            StringBindingController.Bind(this.cellValueOrificeASME, _currentValve.Orifice, "ASME");
            StringBindingController.Bind(this.cellValueLEO_GS, _currentValve.Orifice, "LEO_GS");
            StringBindingController.Bind(this.cellValueLEO_Liquid, _currentValve.Orifice, "LEO_L");

			// Fills the symbol in the narrow first column and the label in the field-name cell;
			// the last argument is passed as null for all three rows.
			Utils.GetSymbolDesignationText(DesignationNumbers.Orifice_ASMESymbol, this.cellvalueRow11column1, this.valueCell21, null);
			Utils.GetSymbolDesignationText(DesignationNumbers.Orifice_LEOSymbol_GS, this.cellvalueRow12column1, this.valueCell26, null);
			Utils.GetSymbolDesignationText(DesignationNumbers.Orifice_LEOSymbol_L, this.cellvalueRow13column1, this.valueCell29, null);

			// Called on every Update, so the same cells are registered again each time the view is
			// refreshed.
			this.commentsController1.Register(DesignationNumbers.Orifice_ASMESymbol, cellvalueRow11column1);
			this.commentsController1.Register(DesignationNumbers.Orifice_LEOSymbol_GS, this.cellvalueRow12column1);
			this.commentsController1.Register(DesignationNumbers.Orifice_LEOSymbol_L, this.cellvalueRow13column1);
			// Comments are registered per symbol cell first; the update then fills them for the
			// parent sizing's orifice section.
			this.commentsController1.UpdateSizing(_currentValve.ParentSizing, ReportSectionsEnumeration.ValveCalculation);

            // grid cell with square inches
            cellUnitLeoGS.Value = Core.Utils.GetResourceString("AreaUnit.in2");
            // Both effective-area rows share the square-inch unit, so the liquid row copies the
            // steam/gas text instead of looking the resource up twice.
            cellUnitLeoL.Value = cellUnitLeoGS.Value;

            // Runs last, after binding, so the read-only state of the value column follows the
            // application mode whatever the binding left.
            Utils.SetColumnReadonlyDependOnAppMode(this.columnValues);
		}

		/// <summary>
		/// Does nothing; all of the view's content is set in Update.
		/// </summary>
		void IBaseView.Show(Target target)
		{
		}

		#endregion

        /// <summary>
        /// Load runs once, before the control is first shown, and overwrites the designer's
        /// "Orifices" caption.
        /// </summary>
        private void UserControlOrifices_Load(object sender, EventArgs e)
        {
            // Set on Load rather than in the designer so the group caption comes from resources.
            this.groupByRow1.NoGroupText = Core.Utils.GetResourceString("UserControlOrifices.groupByRow1");
        }

    }
}
