/*
 * A Windows Forms user control that shows a pipeline summary grid on the left and a read-only
 * warnings box on the right. The constructor registers the Xceed components and then builds the
 * layout, grid, columns and five footer rows. PopulateData fills the prompt and label cells of
 * each row from the sizing and chooses whether the seat row or the silencer row shows. Both size
 * events of the grid re-fit its columns through the same helper.
 */
using System;
using System.Windows.Forms;

using Xceed.Grid;

using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.DAL.Designations;
using Pelvirel.Valvestar.Core.Sizings;

namespace Pelvirel.Valvestar.UI.Pipeline
{
	/// <summary>
	/// Only the prompt and label cells are filled here. The unit and value cells and memoWarnings
	/// are public and are not written by this class.
	/// </summary>
	public class PipelineSummaryControl : UserControl
	{

		#region Constructors / destructor

		public PipelineSummaryControl()
		{
			// Runs before InitializeComponent, which creates the Xceed grid, rows and cells.
			Utils.RegisterXceedComponents();

			// Builds every control and cell, so PopulateData can only be called after construction
			// has finished.
			InitializeComponent();
		}

		#endregion Constructors / destructor


		#region Methods

		/// <summary>
		/// sizing must not be null. Gas shows the seat row; every other medium type shows the
		/// silencer row. Both rows start hidden, so neither shows until this runs.
		/// </summary>
		public void PopulateData(Sizing sizing)
		{
			// Only the cells of the row that becomes visible are refreshed, so the hidden row
			// keeps whatever prompt and label text it had before.
			if (sizing.MediumType == MediumType.Gas)
			{
				Utils.GetSymbolDesignationText(DesignationNumbers.Distance_valve_seat_to_liquid_level_Outlet,
					null, cellSeat_Prompt, cellSeat_Label, sizing);
				rowSilencer.Visible = false;
				// rowSeat is derived from rowSilencer, so exactly one of the two rows is visible.
				// rowSilencer must be set first.
				rowSeat.Visible = !rowSilencer.Visible;
			}
			else
			{
				Utils.GetSymbolDesignationText(DesignationNumbers.Pressure_drop_of_silencer,
					null, cellSilencer_Prompt, cellSilencer_Label, sizing);
				rowSilencer.Visible = true;
				// With rowSilencer set to true, this leaves rowSeat false.
				rowSeat.Visible = !rowSilencer.Visible;

			}


			// These three rows are never hidden by this class, so they are filled for every medium
			// type.
			Utils.GetSymbolDesignationText(DesignationNumbers.Coefficient_of_resistance_complete_pipe_Outlet,
				null, cellEffTotalResistance_Prompt, cellEffTotalResistance_Label, sizing);

			Utils.GetSymbolDesignationText(DesignationNumbers.Built_up_back_pressure,
				null, cellBuiltupBackPressure_Prompt, cellBuiltupBackPressure_Label, sizing);

			Utils.GetSymbolDesignationText(DesignationNumbers.Buitlup_backpressure_ratio,
				null, cellBuiltupRatio_Prompt, cellBuiltupRatio_Label, sizing);


			// Replaces the designer's "Summary" and "Warnings" texts with resource strings.
			labelSummary.Text = Core.Utils.GetResourceString("Outlet.Pipe.Summary");
			// These resource strings are set on every call, not only the first.
			labelWarnings.Text = Core.Utils.GetResourceString("Outlet.Pipe.Warnings");

		}


		/// <summary>
		/// Receives the grid and the prompt column's VisibleIndex, which the designer sets to 0.
		/// </summary>
		private void ResizeGridSummaryColumns()
		{
			// Column visible order is prompt, label, value, unit, because value has index 2 and
			// unit has index 3.
			Utils.ResizeGridColumns(gridSummary, columnPrompt.VisibleIndex);
		}


		private void gridSummary_Resize(object sender, EventArgs e)
		{
			// Fired when the grid's outer size changes.
			ResizeGridSummaryColumns();
		}

		/// <summary>
		/// Handled along with Resize so the columns are re-fitted on either event.
		/// </summary>
		private void gridSummary_ClientSizeChanged(object sender, EventArgs e)
		{
			ResizeGridSummaryColumns();
		}

		#endregion Methods


		#region Overrides

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// InitializeComponent never assigns components, so here it stays null and only
			// base.Dispose does any work.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			// The base Control.Dispose also disposes the child controls, which include the grid
			// and the text box.
			base.Dispose(disposing);
		}

		#endregion Overrides


		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.panelLayout = new System.Windows.Forms.TableLayoutPanel();
            this.panelSummary = new System.Windows.Forms.Panel();
            this.gridSummary = new Xceed.Grid.GridControl();
            this.columnPrompt = new Xceed.Grid.Column();
            this.columnLabel = new Xceed.Grid.Column();
            this.columnUnit = new Xceed.Grid.Column();
            this.columnValue = new Xceed.Grid.Column();
            this.dataRowTemplate1 = new Xceed.Grid.DataRow();
            this.celldataRowTemplate1column1 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column2 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column3 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column4 = new Xceed.Grid.DataCell();
            this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
            this.cellcolumnManagerRow1column1 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column2 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column3 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column4 = new Xceed.Grid.ColumnManagerCell();
            this.rowSilencer = new Xceed.Grid.ValueRow();
            this.cellSilencer_Prompt = new Xceed.Grid.ValueCell();
            this.cellSilencer_Label = new Xceed.Grid.ValueCell();
            this.cellSilencer_Unit = new Xceed.Grid.ValueCell();
            this.cellSilencer_Value = new Xceed.Grid.ValueCell();
            this.rowSeat = new Xceed.Grid.ValueRow();
            this.cellSeat_Prompt = new Xceed.Grid.ValueCell();
            this.cellSeat_Label = new Xceed.Grid.ValueCell();
            this.cellSeat_Unit = new Xceed.Grid.ValueCell();
            this.cellSeat_Value = new Xceed.Grid.ValueCell();
            this.rowEffTotalResistanse = new Xceed.Grid.ValueRow();
            this.cellEffTotalResistance_Prompt = new Xceed.Grid.ValueCell();
            this.cellEffTotalResistance_Label = new Xceed.Grid.ValueCell();
            this.cellEffTotalResistance_Unit = new Xceed.Grid.ValueCell();
            this.cellEffTotalResistance_Value = new Xceed.Grid.ValueCell();
            this.rowBuiltupBackPressure = new Xceed.Grid.ValueRow();
            this.cellBuiltupBackPressure_Prompt = new Xceed.Grid.ValueCell();
            this.cellBuiltupBackPressure_Label = new Xceed.Grid.ValueCell();
            this.cellBuiltupBackPressure_Unit = new Xceed.Grid.ValueCell();
            this.cellBuiltupBackPressure_Value = new Xceed.Grid.ValueCell();
            this.rowBackPressureRatio = new Xceed.Grid.ValueRow();
            this.cellBuiltupRatio_Prompt = new Xceed.Grid.ValueCell();
            this.cellBuiltupRatio_Label = new Xceed.Grid.ValueCell();
            this.cellBuiltupRatio_Unit = new Xceed.Grid.ValueCell();
            this.cellBuiltupRatio_Value = new Xceed.Grid.ValueCell();
            this.labelSummary = new System.Windows.Forms.Label();
            this.panelWarnings = new System.Windows.Forms.Panel();
            this.memoWarnings = new System.Windows.Forms.TextBox();
            this.labelWarnings = new System.Windows.Forms.Label();
            this.labelLineTop = new System.Windows.Forms.Label();
            this.panelTopGap = new System.Windows.Forms.Panel();
            this.panelLayout.SuspendLayout();
            this.panelSummary.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridSummary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowSilencer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowSeat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowEffTotalResistanse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowBuiltupBackPressure)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowBackPressureRatio)).BeginInit();
            this.panelWarnings.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelLayout
            // 
            this.panelLayout.ColumnCount = 3;
            this.panelLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 444F));
            this.panelLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.panelLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.panelLayout.Controls.Add(this.panelSummary, 0, 0);
            this.panelLayout.Controls.Add(this.panelWarnings, 2, 0);
            this.panelLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelLayout.Location = new System.Drawing.Point(0, 9);
            this.panelLayout.Margin = new System.Windows.Forms.Padding(0);
            this.panelLayout.Name = "panelLayout";
            this.panelLayout.RowCount = 1;
            this.panelLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.panelLayout.Size = new System.Drawing.Size(639, 246);
            this.panelLayout.TabIndex = 0;
            // 
            // panelSummary
            // 
            this.panelSummary.Controls.Add(this.gridSummary);
            this.panelSummary.Controls.Add(this.labelSummary);
            this.panelSummary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelSummary.Location = new System.Drawing.Point(0, 0);
            this.panelSummary.Margin = new System.Windows.Forms.Padding(0);
            this.panelSummary.Name = "panelSummary";
            this.panelSummary.Size = new System.Drawing.Size(444, 246);
            this.panelSummary.TabIndex = 0;
            // 
            // gridSummary
            // 
            this.gridSummary.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.gridSummary.Columns.Add(this.columnPrompt);
            this.gridSummary.Columns.Add(this.columnLabel);
            this.gridSummary.Columns.Add(this.columnUnit);
            this.gridSummary.Columns.Add(this.columnValue);
            this.gridSummary.DataRowTemplate = this.dataRowTemplate1;
            this.gridSummary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridSummary.FixedHeaderRows.Add(this.columnManagerRow1);
            this.gridSummary.FooterRows.Add(this.rowSilencer);
            this.gridSummary.FooterRows.Add(this.rowSeat);
            this.gridSummary.FooterRows.Add(this.rowEffTotalResistanse);
            this.gridSummary.FooterRows.Add(this.rowBuiltupBackPressure);
            this.gridSummary.FooterRows.Add(this.rowBackPressureRatio);
            this.gridSummary.GridLineColor = System.Drawing.SystemColors.Control;
            this.gridSummary.Location = new System.Drawing.Point(0, 21);
            this.gridSummary.Margin = new System.Windows.Forms.Padding(0);
            this.gridSummary.Name = "gridSummary";
            this.gridSummary.RowSelectorPane.Visible = false;
            this.gridSummary.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.gridSummary.SingleClickEdit = true;
            this.gridSummary.Size = new System.Drawing.Size(444, 225);
            this.gridSummary.TabIndex = 0;
            this.gridSummary.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
            this.gridSummary.Resize += new System.EventHandler(this.gridSummary_Resize);
            this.gridSummary.ClientSizeChanged += new System.EventHandler(this.gridSummary_ClientSizeChanged);
            // 
            // columnPrompt
            // 
            this.columnPrompt.CanBeGrouped = false;
            this.columnPrompt.CanBeSorted = false;
            this.columnPrompt.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
            this.columnPrompt.SortDirection = Xceed.Grid.SortDirection.None;
            this.columnPrompt.VisibleIndex = 0;
            this.columnPrompt.Width = 136;
            this.columnPrompt.Initialize("column1", typeof(string));
            // 
            // columnLabel
            // 
            this.columnLabel.CanBeGrouped = false;
            this.columnLabel.CanBeSorted = false;
            this.columnLabel.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            this.columnLabel.ReadOnly = true;
            this.columnLabel.SortDirection = Xceed.Grid.SortDirection.None;
            this.columnLabel.VisibleIndex = 1;
            this.columnLabel.Width = 45;
            this.columnLabel.Initialize("column2", typeof(string));
            // 
            // columnUnit
            // 
            this.columnUnit.CanBeGrouped = false;
            this.columnUnit.CanBeSorted = false;
            this.columnUnit.SortDirection = Xceed.Grid.SortDirection.None;
            this.columnUnit.VisibleIndex = 3;
            this.columnUnit.Width = 70;
            this.columnUnit.Initialize("column3", typeof(string));
            // 
            // columnValue
            // 
            this.columnValue.CanBeGrouped = false;
            this.columnValue.CanBeSorted = false;
            this.columnValue.SortDirection = Xceed.Grid.SortDirection.None;
            this.columnValue.VisibleIndex = 2;
            this.columnValue.Width = 55;
            this.columnValue.Initialize("column4", typeof(string));
            // 
            // dataRowTemplate1
            // 
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column1);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column2);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column3);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column4);
            this.dataRowTemplate1.MaxHeight = 0;
            // 
            // celldataRowTemplate1column1
            // 
            this.celldataRowTemplate1column1.Initialize("column1");
            // 
            // celldataRowTemplate1column2
            // 
            this.celldataRowTemplate1column2.Initialize("column2");
            // 
            // celldataRowTemplate1column3
            // 
            this.celldataRowTemplate1column3.Initialize("column3");
            // 
            // celldataRowTemplate1column4
            // 
            this.celldataRowTemplate1column4.Initialize("column4");
            // 
            // columnManagerRow1
            // 
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column1);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column2);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column3);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column4);
            this.columnManagerRow1.RowSelector.Visible = false;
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
            // cellcolumnManagerRow1column3
            // 
            this.cellcolumnManagerRow1column3.Initialize("column3");
            // 
            // cellcolumnManagerRow1column4
            // 
            this.cellcolumnManagerRow1column4.Initialize("column4");
            // 
            // rowSilencer
            // 
            this.rowSilencer.Cells.Add(this.cellSilencer_Prompt);
            this.rowSilencer.Cells.Add(this.cellSilencer_Label);
            this.rowSilencer.Cells.Add(this.cellSilencer_Unit);
            this.rowSilencer.Cells.Add(this.cellSilencer_Value);
            this.rowSilencer.MinHeight = 21;
            this.rowSilencer.Visible = false;
            // 
            // cellSilencer_Prompt
            // 
            this.cellSilencer_Prompt.CanBeCurrent = false;
            this.cellSilencer_Prompt.Value = "Silencer";
            this.cellSilencer_Prompt.Initialize("column1");
            // 
            // cellSilencer_Label
            // 
            this.cellSilencer_Label.CanBeCurrent = false;
            this.cellSilencer_Label.Initialize("column2");
            // 
            // cellSilencer_Unit
            // 
            this.cellSilencer_Unit.Initialize("column3");
            // 
            // cellSilencer_Value
            // 
            this.cellSilencer_Value.Initialize("column4");
            // 
            // rowSeat
            // 
            this.rowSeat.AutoHeightMode = Xceed.Grid.AutoHeightMode.CellContent;
            this.rowSeat.Cells.Add(this.cellSeat_Prompt);
            this.rowSeat.Cells.Add(this.cellSeat_Label);
            this.rowSeat.Cells.Add(this.cellSeat_Unit);
            this.rowSeat.Cells.Add(this.cellSeat_Value);
            this.rowSeat.MinHeight = 21;
            this.rowSeat.Visible = false;
            // 
            // cellSeat_Prompt
            // 
            this.cellSeat_Prompt.CanBeCurrent = false;
            this.cellSeat_Prompt.ReadOnly = true;
            this.cellSeat_Prompt.Value = "valve-seat";
            this.cellSeat_Prompt.Initialize("column1");
            // 
            // cellSeat_Label
            // 
            this.cellSeat_Label.CanBeCurrent = false;
            this.cellSeat_Label.ReadOnly = true;
            this.cellSeat_Label.Initialize("column2");
            // 
            // cellSeat_Unit
            // 
            this.cellSeat_Unit.Initialize("column3");
            // 
            // cellSeat_Value
            // 
            this.cellSeat_Value.Initialize("column4");
            // 
            // rowEffTotalResistanse
            // 
            this.rowEffTotalResistanse.BackColor = System.Drawing.SystemColors.Window;
            this.rowEffTotalResistanse.Cells.Add(this.cellEffTotalResistance_Prompt);
            this.rowEffTotalResistanse.Cells.Add(this.cellEffTotalResistance_Label);
            this.rowEffTotalResistanse.Cells.Add(this.cellEffTotalResistance_Unit);
            this.rowEffTotalResistanse.Cells.Add(this.cellEffTotalResistance_Value);
            this.rowEffTotalResistanse.MinHeight = 21;
            // 
            // cellEffTotalResistance_Prompt
            // 
            this.cellEffTotalResistance_Prompt.CanBeCurrent = false;
            this.cellEffTotalResistance_Prompt.ReadOnly = true;
            this.cellEffTotalResistance_Prompt.Value = "Total resistance";
            this.cellEffTotalResistance_Prompt.Initialize("column1");
            // 
            // cellEffTotalResistance_Label
            // 
            this.cellEffTotalResistance_Label.CanBeCurrent = false;
            this.cellEffTotalResistance_Label.ReadOnly = true;
            this.cellEffTotalResistance_Label.Value = "ζz";
            this.cellEffTotalResistance_Label.Initialize("column2");
            // 
            // cellEffTotalResistance_Unit
            // 
            this.cellEffTotalResistance_Unit.CanBeCurrent = false;
            this.cellEffTotalResistance_Unit.ReadOnly = true;
            this.cellEffTotalResistance_Unit.Initialize("column3");
            // 
            // cellEffTotalResistance_Value
            // 
            this.cellEffTotalResistance_Value.CanBeCurrent = false;
            this.cellEffTotalResistance_Value.ReadOnly = true;
            this.cellEffTotalResistance_Value.Value = "16.807";
            this.cellEffTotalResistance_Value.Initialize("column4");
            // 
            // rowBuiltupBackPressure
            // 
            this.rowBuiltupBackPressure.BackColor = System.Drawing.SystemColors.Window;
            this.rowBuiltupBackPressure.Cells.Add(this.cellBuiltupBackPressure_Prompt);
            this.rowBuiltupBackPressure.Cells.Add(this.cellBuiltupBackPressure_Label);
            this.rowBuiltupBackPressure.Cells.Add(this.cellBuiltupBackPressure_Unit);
            this.rowBuiltupBackPressure.Cells.Add(this.cellBuiltupBackPressure_Value);
            this.rowBuiltupBackPressure.MinHeight = 21;
            // 
            // cellBuiltupBackPressure_Prompt
            // 
            this.cellBuiltupBackPressure_Prompt.CanBeCurrent = false;
            this.cellBuiltupBackPressure_Prompt.ReadOnly = true;
            this.cellBuiltupBackPressure_Prompt.Value = "Built-up backpressure";
            this.cellBuiltupBackPressure_Prompt.Initialize("column1");
            // 
            // cellBuiltupBackPressure_Label
            // 
            this.cellBuiltupBackPressure_Label.CanBeCurrent = false;
            this.cellBuiltupBackPressure_Label.ReadOnly = true;
            this.cellBuiltupBackPressure_Label.Initialize("column2");
            // 
            // cellBuiltupBackPressure_Unit
            // 
            this.cellBuiltupBackPressure_Unit.Value = "bar";
            this.cellBuiltupBackPressure_Unit.Initialize("column3");
            // 
            // cellBuiltupBackPressure_Value
            // 
            this.cellBuiltupBackPressure_Value.CanBeCurrent = false;
            this.cellBuiltupBackPressure_Value.Value = "0.890";
            this.cellBuiltupBackPressure_Value.Initialize("column4");
            // 
            // rowBackPressureRatio
            // 
            this.rowBackPressureRatio.BackColor = System.Drawing.SystemColors.Window;
            this.rowBackPressureRatio.Cells.Add(this.cellBuiltupRatio_Prompt);
            this.rowBackPressureRatio.Cells.Add(this.cellBuiltupRatio_Label);
            this.rowBackPressureRatio.Cells.Add(this.cellBuiltupRatio_Unit);
            this.rowBackPressureRatio.Cells.Add(this.cellBuiltupRatio_Value);
            this.rowBackPressureRatio.MinHeight = 21;
            // 
            // cellBuiltupRatio_Prompt
            // 
            this.cellBuiltupRatio_Prompt.CanBeCurrent = false;
            this.cellBuiltupRatio_Prompt.ReadOnly = true;
            this.cellBuiltupRatio_Prompt.Value = "Backpressure ratio";
            this.cellBuiltupRatio_Prompt.Initialize("column1");
            // 
            // cellBuiltupRatio_Label
            // 
            this.cellBuiltupRatio_Label.CanBeCurrent = false;
            this.cellBuiltupRatio_Label.ReadOnly = true;
            this.cellBuiltupRatio_Label.Value = "Δp";
            this.cellBuiltupRatio_Label.Initialize("column2");
            // 
            // cellBuiltupRatio_Unit
            // 
            this.cellBuiltupRatio_Unit.CanBeCurrent = false;
            this.cellBuiltupRatio_Unit.ReadOnly = true;
            this.cellBuiltupRatio_Unit.Value = "%";
            this.cellBuiltupRatio_Unit.Initialize("column3");
            // 
            // cellBuiltupRatio_Value
            // 
            this.cellBuiltupRatio_Value.CanBeCurrent = false;
            this.cellBuiltupRatio_Value.ReadOnly = true;
            this.cellBuiltupRatio_Value.Value = "12";
            this.cellBuiltupRatio_Value.Initialize("column4");
            // 
            // labelSummary
            // 
            this.labelSummary.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelSummary.Location = new System.Drawing.Point(0, 0);
            this.labelSummary.Margin = new System.Windows.Forms.Padding(0);
            this.labelSummary.Name = "labelSummary";
            this.labelSummary.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.labelSummary.Size = new System.Drawing.Size(444, 21);
            this.labelSummary.TabIndex = 4;
            this.labelSummary.Text = "Summary";
            // 
            // panelWarnings
            // 
            this.panelWarnings.Controls.Add(this.memoWarnings);
            this.panelWarnings.Controls.Add(this.labelWarnings);
            this.panelWarnings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelWarnings.Location = new System.Drawing.Point(454, 0);
            this.panelWarnings.Margin = new System.Windows.Forms.Padding(0);
            this.panelWarnings.Name = "panelWarnings";
            this.panelWarnings.Size = new System.Drawing.Size(185, 246);
            this.panelWarnings.TabIndex = 1;
            // 
            // memoWarnings
            // 
            this.memoWarnings.BackColor = System.Drawing.SystemColors.Window;
            this.memoWarnings.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.memoWarnings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.memoWarnings.HideSelection = false;
            this.memoWarnings.Location = new System.Drawing.Point(0, 21);
            this.memoWarnings.Margin = new System.Windows.Forms.Padding(0);
            this.memoWarnings.Multiline = true;
            this.memoWarnings.Name = "memoWarnings";
            this.memoWarnings.ReadOnly = true;
            this.memoWarnings.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.memoWarnings.ShortcutsEnabled = false;
            this.memoWarnings.Size = new System.Drawing.Size(185, 225);
            this.memoWarnings.TabIndex = 1;
            this.memoWarnings.TabStop = false;
            // 
            // labelWarnings
            // 
            this.labelWarnings.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelWarnings.Location = new System.Drawing.Point(0, 0);
            this.labelWarnings.Name = "labelWarnings";
            this.labelWarnings.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.labelWarnings.Size = new System.Drawing.Size(185, 21);
            this.labelWarnings.TabIndex = 0;
            this.labelWarnings.Text = "Warnings";
            // 
            // labelLineTop
            // 
            this.labelLineTop.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelLineTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelLineTop.Location = new System.Drawing.Point(0, 0);
            this.labelLineTop.Name = "labelLineTop";
            this.labelLineTop.Size = new System.Drawing.Size(639, 2);
            this.labelLineTop.TabIndex = 2;
            // 
            // panelTopGap
            // 
            this.panelTopGap.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTopGap.Location = new System.Drawing.Point(0, 2);
            this.panelTopGap.Margin = new System.Windows.Forms.Padding(0);
            this.panelTopGap.Name = "panelTopGap";
            this.panelTopGap.Size = new System.Drawing.Size(639, 7);
            this.panelTopGap.TabIndex = 3;
            // 
            // PipelineSummaryControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.panelLayout);
            this.Controls.Add(this.panelTopGap);
            this.Controls.Add(this.labelLineTop);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "PipelineSummaryControl";
            this.Size = new System.Drawing.Size(639, 255);
            this.panelLayout.ResumeLayout(false);
            this.panelSummary.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridSummary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowSilencer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowSeat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowEffTotalResistanse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowBuiltupBackPressure)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowBackPressureRatio)).EndInit();
            this.panelWarnings.ResumeLayout(false);
            this.panelWarnings.PerformLayout();
            this.ResumeLayout(false);

		}

		#endregion Component Designer generated code


		#region Control fields

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#endregion Control fields


		#region Control declarations

		private TableLayoutPanel panelLayout;
		private Label labelLineTop;
		private GridControl gridSummary;
		/// <summary>
		/// The public rows and cells let the owning form write values, units and visibility, and
		/// the designer's initial cell texts stay on screen until that happens.
		/// </summary>
		public ValueRow rowEffTotalResistanse;
		private DataRow dataRowTemplate1;
		private ColumnManagerRow columnManagerRow1;
		public ValueRow rowBuiltupBackPressure;
		private Column columnPrompt;
		private Column columnLabel;
		private Column columnUnit;
		private Column columnValue;
		private DataCell celldataRowTemplate1column1;
		private DataCell celldataRowTemplate1column2;
		private DataCell celldataRowTemplate1column3;
		private DataCell celldataRowTemplate1column4;
		private ColumnManagerCell cellcolumnManagerRow1column1;
		private ColumnManagerCell cellcolumnManagerRow1column2;
		private ColumnManagerCell cellcolumnManagerRow1column3;
		private ColumnManagerCell cellcolumnManagerRow1column4;
		private ValueCell cellEffTotalResistance_Prompt;
		private ValueCell cellEffTotalResistance_Label;
		private ValueCell cellEffTotalResistance_Unit;
		public ValueCell cellBuiltupBackPressure_Unit;
		public ValueCell cellEffTotalResistance_Value;
		private ValueCell cellBuiltupBackPressure_Prompt;
		private ValueCell cellBuiltupBackPressure_Label;
		public ValueCell cellBuiltupBackPressure_Value;
		public ValueRow rowBackPressureRatio;
		private ValueCell cellBuiltupRatio_Prompt;
		private ValueCell cellBuiltupRatio_Label;
		private ValueCell cellBuiltupRatio_Unit;
		public ValueCell cellBuiltupRatio_Value;
		private Panel panelTopGap;
		private Panel panelSummary;
		private Label labelSummary;
		private Panel panelWarnings;
		private Label labelWarnings;
		/// <summary>
		/// Multi-line, read-only and scrolled vertically, with shortcuts disabled and no tab stop.
		/// </summary>
		public TextBox memoWarnings;
		private ValueCell cellSilencer_Prompt;
		private ValueCell cellSilencer_Label;
		public ValueCell cellSilencer_Unit;
		public ValueCell cellSilencer_Value;
		private ValueCell cellSeat_Prompt;
		private ValueCell cellSeat_Label;
		/// <summary>
		/// rowSeat and rowSilencer are public, so outside code can change which one shows after
		/// PopulateData has run.
		/// </summary>
		public ValueRow rowSeat;
		public ValueRow rowSilencer;
		public ValueCell cellSeat_Unit;
		public ValueCell cellSeat_Value;

		#endregion Control declarations
	}
}
