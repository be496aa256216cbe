/*
 * Shows inlet pipes that fit the current sizing and lets the user copy one into the inlet line.
 * The upper grid is bound through a binding source to a pipe data set, which is queried again each
 * time the inlet-length value cell changes. The lower grid shows two footer rows whose value
 * cells, registered with a unit controller, edit the inlet length and the inner diameter.
 * PopulateData must run first: it stores the wizard data, registers the cells, wires the length
 * handler and triggers the first load. Select writes the current row's Lmax and diameter into the
 * inlet line, and UnBindData releases the binding, data set and registrations.
 */
using System;
using System.Data;
using System.Threading;
using System.Windows.Forms;

using Xceed.Editors;
using Xceed.Grid;
using Xceed.Grid.Editors;

using Pelvirel.Valvestar.Core.DAL;
using Pelvirel.Valvestar.Core.DAL.Designations;
using Pelvirel.Valvestar.Core.DAL.Pipes;
using Pelvirel.Valvestar.Core.Pipes;
using Pelvirel.Valvestar.Core.Units;
using Pelvirel.Valvestar.Rules;
using Pelvirel.Valvestar.UI.Wizard;

using DataRow = Xceed.Grid.DataRow;
using HorizontalAlignment = Xceed.Grid.HorizontalAlignment;

namespace Pelvirel.Valvestar.UI.Wiz000Lib
{
	public class CtlSelectInletPipeGrid : CtlWithProcessWizardData
	{
		/// <summary>
		/// Upper read-only grid of available pipes, with one-row selection and no scroll bars,
		/// bound to bindingSourceAvailable.
		/// </summary>
		private GridControl gridAvail;

		private ColumnManagerRow rowAvailColumnManager;

		private DataRow rowAvailDataTemplate;

		private Panel panelSelectButton;

		private Button buttonSelect;

		/// <summary>
		/// Lower grid whose only visible content is the two footer value rows; its data row
		/// template and header row both have height zero.
		/// </summary>
		private GridControl gridSelected;

		private DataRow rowSelectedDataTemplate;

		private ColumnManagerRow rowSelectedColumnManager;

		/// <summary>
		/// Footer row for the inlet length: prompt, label, editable value and unit cells.
		/// </summary>
		private ValueRow rowSelected01;

		/// <summary>
		/// Footer row for the inner diameter, laid out like rowSelected01.
		/// </summary>
		private ValueRow rowSelected02;

		private Column columnPrompt;

		private Column columnLabel;

		private Column columnValue;

		private Column columnUnit;

		private DataCell cellrowSelectedDataTemplatecolumn1;

		private DataCell cellrowSelectedDataTemplatecolumn2;

		private DataCell cellrowSelectedDataTemplatecolumn3;

		private DataCell cellrowSelectedDataTemplatecolumn4;

		private ColumnManagerCell cellrowSelectedColumnManagercolumn1;

		private ColumnManagerCell cellrowSelectedColumnManagercolumn2;

		private ColumnManagerCell cellrowSelectedColumnManagercolumn3;

		private ColumnManagerCell cellrowSelectedColumnManagercolumn4;

		private ValueCell cellPrompt_01;
		private ValueCell cellLabel_01;
		private ValueCell cellValue_01;
		private ValueCell cellUnit_01;

		private ValueCell cellPrompt_02;
		private ValueCell cellLabel_02;
		private ValueCell cellValue_02;
		private ValueCell cellUnit_02;

		/// <summary>
		/// The designer binds this to the InletPipeDataSet type with member InletPipes;
		/// cellValue_01_ValueChanged swaps in live data set instances.
		/// </summary>
		private BindingSource bindingSourceAvailable;

		private System.ComponentModel.IContainer components;

		private DataBoundColumn colDIAMETER;

		private DataBoundColumn colID;

		private DataBoundColumn colTEXTID;

		private DataBoundColumn colLANGID;

		private DataBoundColumn colTEXT;

		private DataBoundColumn colLmax;

		private DataBoundColumn colPressureDrop;

		private DataCell cellrowAvailDataTemplateDIAMETER;

		private DataCell cellrowAvailDataTemplateID;

		private DataCell cellrowAvailDataTemplateTEXTID;

		private DataCell cellrowAvailDataTemplateLANGID;

		private DataCell cellrowAvailDataTemplateTEXT;

		private DataCell cellrowAvailDataTemplateLmax;

		private DataCell cellrowAvailDataTemplatePressureDrop;

		private ColumnManagerCell cellrowAvailColumnManagerDIAMETER;

		private ColumnManagerCell cellrowAvailColumnManagerID;

		private ColumnManagerCell cellrowAvailColumnManagerTEXTID;

		private ColumnManagerCell cellrowAvailColumnManagerLANGID;

		private ColumnManagerCell cellrowAvailColumnManagerTEXT;

		private ColumnManagerCell cellrowAvailColumnManagerLmax;

		private ColumnManagerCell cellrowAvailColumnManagerPressureDrop;

		/// <summary>
		/// Created in PopulateData if absent and set to null in UnBindData; it links the value and
		/// unit cells to the inlet line's quantities and rules.
		/// </summary>
		private Pelvirel.Valvestar.UI.Components.XceedGridUnitController _unitController;

		/// <summary>
		/// Set by PopulateData; the handlers and PrepareAvailColumns read it, so they must not run
		/// before that call.
		/// </summary>
		private Wiz000WizardData _wizardData;

		/// <summary>
		/// The data set bound at present. It is null before the first load and after UnBindData.
		/// </summary>
		private InletPipeDataSet _inletPipeDataSet;

		/// <summary>
		/// The components container owns bindingSourceAvailable, so disposing it also releases the
		/// binding source.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// gridAvail fills the control while the button panel and gridSelected dock to the bottom.
		/// The strings passed to Initialize tie each cell to its column by name, so the
		/// available-grid names must stay equal to the InletPipes fields the code reads.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.gridAvail = new Xceed.Grid.GridControl();
			this.colDIAMETER = new Xceed.Grid.DataBoundColumn();
			this.colID = new Xceed.Grid.DataBoundColumn();
			this.colTEXTID = new Xceed.Grid.DataBoundColumn();
			this.colLANGID = new Xceed.Grid.DataBoundColumn();
			this.colTEXT = new Xceed.Grid.DataBoundColumn();
			this.colLmax = new Xceed.Grid.DataBoundColumn();
			this.colPressureDrop = new Xceed.Grid.DataBoundColumn();
			this.rowAvailDataTemplate = new Xceed.Grid.DataRow();
			this.cellrowAvailDataTemplateDIAMETER = new Xceed.Grid.DataCell();
			this.cellrowAvailDataTemplateID = new Xceed.Grid.DataCell();
			this.cellrowAvailDataTemplateTEXTID = new Xceed.Grid.DataCell();
			this.cellrowAvailDataTemplateLANGID = new Xceed.Grid.DataCell();
			this.cellrowAvailDataTemplateTEXT = new Xceed.Grid.DataCell();
			this.cellrowAvailDataTemplateLmax = new Xceed.Grid.DataCell();
			this.cellrowAvailDataTemplatePressureDrop = new Xceed.Grid.DataCell();
			this.bindingSourceAvailable = new System.Windows.Forms.BindingSource(this.components);
			this.rowAvailColumnManager = new Xceed.Grid.ColumnManagerRow();
			this.cellrowAvailColumnManagerDIAMETER = new Xceed.Grid.ColumnManagerCell();
			this.cellrowAvailColumnManagerID = new Xceed.Grid.ColumnManagerCell();
			this.cellrowAvailColumnManagerTEXTID = new Xceed.Grid.ColumnManagerCell();
			this.cellrowAvailColumnManagerLANGID = new Xceed.Grid.ColumnManagerCell();
			this.cellrowAvailColumnManagerTEXT = new Xceed.Grid.ColumnManagerCell();
			this.cellrowAvailColumnManagerLmax = new Xceed.Grid.ColumnManagerCell();
			this.cellrowAvailColumnManagerPressureDrop = new Xceed.Grid.ColumnManagerCell();
			this.panelSelectButton = new System.Windows.Forms.Panel();
			this.buttonSelect = new System.Windows.Forms.Button();
			this.gridSelected = new Xceed.Grid.GridControl();
			this.columnPrompt = new Xceed.Grid.Column();
			this.columnLabel = new Xceed.Grid.Column();
			this.columnValue = new Xceed.Grid.Column();
			this.columnUnit = new Xceed.Grid.Column();
			this.rowSelectedDataTemplate = new Xceed.Grid.DataRow();
			this.cellrowSelectedDataTemplatecolumn1 = new Xceed.Grid.DataCell();
			this.cellrowSelectedDataTemplatecolumn2 = new Xceed.Grid.DataCell();
			this.cellrowSelectedDataTemplatecolumn3 = new Xceed.Grid.DataCell();
			this.cellrowSelectedDataTemplatecolumn4 = new Xceed.Grid.DataCell();
			this.rowSelectedColumnManager = new Xceed.Grid.ColumnManagerRow();
			this.cellrowSelectedColumnManagercolumn1 = new Xceed.Grid.ColumnManagerCell();
			this.cellrowSelectedColumnManagercolumn2 = new Xceed.Grid.ColumnManagerCell();
			this.cellrowSelectedColumnManagercolumn3 = new Xceed.Grid.ColumnManagerCell();
			this.cellrowSelectedColumnManagercolumn4 = new Xceed.Grid.ColumnManagerCell();
			this.rowSelected01 = new Xceed.Grid.ValueRow();
			this.cellPrompt_01 = new Xceed.Grid.ValueCell();
			this.cellLabel_01 = new Xceed.Grid.ValueCell();
			this.cellValue_01 = new Xceed.Grid.ValueCell();
			this.cellUnit_01 = new Xceed.Grid.ValueCell();
			this.rowSelected02 = new Xceed.Grid.ValueRow();
			this.cellPrompt_02 = new Xceed.Grid.ValueCell();
			this.cellLabel_02 = new Xceed.Grid.ValueCell();
			this.cellValue_02 = new Xceed.Grid.ValueCell();
			this.cellUnit_02 = new Xceed.Grid.ValueCell();
			((System.ComponentModel.ISupportInitialize)(this.gridAvail)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowAvailDataTemplate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSourceAvailable)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowAvailColumnManager)).BeginInit();
			this.panelSelectButton.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridSelected)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowSelectedDataTemplate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowSelectedColumnManager)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowSelected01)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowSelected02)).BeginInit();
			base.SuspendLayout();
			this.gridAvail.AllowCellNavigation = false;
			this.gridAvail.BackColor = System.Drawing.SystemColors.Control;
			this.gridAvail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.gridAvail.Columns.Add(this.colDIAMETER);
			this.gridAvail.Columns.Add(this.colID);
			this.gridAvail.Columns.Add(this.colTEXTID);
			this.gridAvail.Columns.Add(this.colLANGID);
			this.gridAvail.Columns.Add(this.colTEXT);
			this.gridAvail.Columns.Add(this.colLmax);
			this.gridAvail.Columns.Add(this.colPressureDrop);
			this.gridAvail.DataRowTemplate = this.rowAvailDataTemplate;
			this.gridAvail.DataSource = this.bindingSourceAvailable;
			this.gridAvail.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridAvail.FixedColumnSplitter.Visible = false;
			this.gridAvail.FixedHeaderRows.Add(this.rowAvailColumnManager);
			this.gridAvail.Location = new System.Drawing.Point(0, 0);
			this.gridAvail.Margin = new System.Windows.Forms.Padding(0);
			this.gridAvail.Name = "gridAvail";
			this.gridAvail.ReadOnly = true;
			this.gridAvail.RowSelectorPane.Visible = false;
			this.gridAvail.ScrollBars = Xceed.Grid.GridScrollBars.None;
			this.gridAvail.SelectionMode = System.Windows.Forms.SelectionMode.One;
			this.gridAvail.ShowFocusRectangle = false;
			this.gridAvail.Size = new System.Drawing.Size(632, 258);
			this.gridAvail.TabIndex = 0;
			this.gridAvail.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.gridAvail.Resize += new System.EventHandler(this.gridAvail_Resize);
			this.colDIAMETER.Title = "DIAMETER";
			this.colDIAMETER.VisibleIndex = 0;
			this.colDIAMETER.Initialize("DIAMETER");
			this.colID.Title = "ID";
			this.colID.VisibleIndex = 1;
			this.colID.Initialize("ID");
			this.colTEXTID.Title = "TEXTID";
			this.colTEXTID.VisibleIndex = 2;
			this.colTEXTID.Initialize("TEXTID");
			this.colLANGID.Title = "LANGID";
			this.colLANGID.VisibleIndex = 3;
			this.colLANGID.Initialize("LANGID");
			this.colTEXT.Title = "TEXT";
			this.colTEXT.VisibleIndex = 4;
			this.colTEXT.Initialize("TEXT");
			this.colLmax.Title = "Lmax";
			this.colLmax.VisibleIndex = 5;
			this.colLmax.Initialize("Lmax");
			this.colPressureDrop.Title = "PressureDrop";
			this.colPressureDrop.VisibleIndex = 6;
			this.colPressureDrop.Initialize("PressureDrop");
			this.rowAvailDataTemplate.AllowCellNavigation = false;
			this.rowAvailDataTemplate.AutoHeightMode = Xceed.Grid.AutoHeightMode.EnlargeToFit;
			this.rowAvailDataTemplate.BackColor = System.Drawing.SystemColors.Window;
			this.rowAvailDataTemplate.Cells.Add(this.cellrowAvailDataTemplateDIAMETER);
			this.rowAvailDataTemplate.Cells.Add(this.cellrowAvailDataTemplateID);
			this.rowAvailDataTemplate.Cells.Add(this.cellrowAvailDataTemplateTEXTID);
			this.rowAvailDataTemplate.Cells.Add(this.cellrowAvailDataTemplateLANGID);
			this.rowAvailDataTemplate.Cells.Add(this.cellrowAvailDataTemplateTEXT);
			this.rowAvailDataTemplate.Cells.Add(this.cellrowAvailDataTemplateLmax);
			this.rowAvailDataTemplate.Cells.Add(this.cellrowAvailDataTemplatePressureDrop);
			this.rowAvailDataTemplate.MinHeight = 21;
			this.cellrowAvailDataTemplateDIAMETER.Initialize("DIAMETER");
			this.cellrowAvailDataTemplateID.Initialize("ID");
			this.cellrowAvailDataTemplateTEXTID.Initialize("TEXTID");
			this.cellrowAvailDataTemplateLANGID.Initialize("LANGID");
			this.cellrowAvailDataTemplateTEXT.Initialize("TEXT");
			this.cellrowAvailDataTemplateLmax.Initialize("Lmax");
			this.cellrowAvailDataTemplatePressureDrop.Initialize("PressureDrop");
			this.bindingSourceAvailable.AllowNew = false;
			this.bindingSourceAvailable.DataMember = "InletPipes";
			this.bindingSourceAvailable.DataSource = typeof(Pelvirel.Valvestar.Core.DAL.Pipes.InletPipeDataSet);
			this.rowAvailColumnManager.AutoHeightMode = Xceed.Grid.AutoHeightMode.EnlargeToFit;
			this.rowAvailColumnManager.Cells.Add(this.cellrowAvailColumnManagerDIAMETER);
			this.rowAvailColumnManager.Cells.Add(this.cellrowAvailColumnManagerID);
			this.rowAvailColumnManager.Cells.Add(this.cellrowAvailColumnManagerTEXTID);
			this.rowAvailColumnManager.Cells.Add(this.cellrowAvailColumnManagerLANGID);
			this.rowAvailColumnManager.Cells.Add(this.cellrowAvailColumnManagerTEXT);
			this.rowAvailColumnManager.Cells.Add(this.cellrowAvailColumnManagerLmax);
			this.rowAvailColumnManager.Cells.Add(this.cellrowAvailColumnManagerPressureDrop);
			this.rowAvailColumnManager.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
			this.cellrowAvailColumnManagerDIAMETER.Initialize("DIAMETER");
			this.cellrowAvailColumnManagerID.Initialize("ID");
			this.cellrowAvailColumnManagerTEXTID.Initialize("TEXTID");
			this.cellrowAvailColumnManagerLANGID.Initialize("LANGID");
			this.cellrowAvailColumnManagerTEXT.Initialize("TEXT");
			this.cellrowAvailColumnManagerLmax.Initialize("Lmax");
			this.cellrowAvailColumnManagerPressureDrop.Initialize("PressureDrop");
			this.panelSelectButton.Controls.Add(this.buttonSelect);
			this.panelSelectButton.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelSelectButton.Location = new System.Drawing.Point(0, 258);
			this.panelSelectButton.Margin = new System.Windows.Forms.Padding(0);
			this.panelSelectButton.Name = "panelSelectButton";
			this.panelSelectButton.Padding = new System.Windows.Forms.Padding(0, 7, 0, 7);
			this.panelSelectButton.Size = new System.Drawing.Size(632, 37);
			this.panelSelectButton.TabIndex = 1;
			this.buttonSelect.Dock = System.Windows.Forms.DockStyle.Right;
			this.buttonSelect.Location = new System.Drawing.Point(532, 7);
			this.buttonSelect.Name = "buttonSelect";
			this.buttonSelect.Size = new System.Drawing.Size(100, 23);
			this.buttonSelect.TabIndex = 0;
			this.buttonSelect.Text = "Select";
			this.buttonSelect.UseVisualStyleBackColor = true;
			this.buttonSelect.Click += new System.EventHandler(this.buttonSelect_Click);
			this.gridSelected.BackColor = System.Drawing.SystemColors.Control;
			this.gridSelected.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.gridSelected.Columns.Add(this.columnPrompt);
			this.gridSelected.Columns.Add(this.columnLabel);
			this.gridSelected.Columns.Add(this.columnValue);
			this.gridSelected.Columns.Add(this.columnUnit);
			this.gridSelected.DataRowTemplate = this.rowSelectedDataTemplate;
			this.gridSelected.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.gridSelected.FixedHeaderRows.Add(this.rowSelectedColumnManager);
			this.gridSelected.FooterRows.Add(this.rowSelected01);
			this.gridSelected.FooterRows.Add(this.rowSelected02);
			this.gridSelected.Location = new System.Drawing.Point(0, 295);
			this.gridSelected.Name = "gridSelected";
			this.gridSelected.RowSelectorPane.Width = 0;
			this.gridSelected.SelectionMode = System.Windows.Forms.SelectionMode.None;
			this.gridSelected.ShowFocusRectangle = false;
			this.gridSelected.SingleClickEdit = true;
			this.gridSelected.Size = new System.Drawing.Size(632, 55);
			this.gridSelected.TabIndex = 2;
			this.gridSelected.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.gridSelected.Resize += new System.EventHandler(this.gridSelected_Resize);
			this.gridSelected.ClientSizeChanged += new System.EventHandler(this.gridSelected_Resize);
			this.columnPrompt.VisibleIndex = 0;
			this.columnPrompt.Initialize("column1", typeof(string));
			this.columnLabel.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
			this.columnLabel.VisibleIndex = 1;
			this.columnLabel.Width = 60;
			this.columnLabel.Initialize("column2", typeof(string));
			this.columnValue.VisibleIndex = 2;
			this.columnValue.Width = 70;
			this.columnValue.Initialize("column3", typeof(string));
			this.columnUnit.VisibleIndex = 3;
			this.columnUnit.Width = 60;
			this.columnUnit.Initialize("column4", typeof(string));
			this.rowSelectedDataTemplate.BackColor = System.Drawing.SystemColors.Window;
			this.rowSelectedDataTemplate.Cells.Add(this.cellrowSelectedDataTemplatecolumn1);
			this.rowSelectedDataTemplate.Cells.Add(this.cellrowSelectedDataTemplatecolumn2);
			this.rowSelectedDataTemplate.Cells.Add(this.cellrowSelectedDataTemplatecolumn3);
			this.rowSelectedDataTemplate.Cells.Add(this.cellrowSelectedDataTemplatecolumn4);
			this.rowSelectedDataTemplate.Height = 0;
			this.cellrowSelectedDataTemplatecolumn1.Initialize("column1");
			this.cellrowSelectedDataTemplatecolumn2.Initialize("column2");
			this.cellrowSelectedDataTemplatecolumn3.Initialize("column3");
			this.cellrowSelectedDataTemplatecolumn4.Initialize("column4");
			this.rowSelectedColumnManager.AutoHeightMode = Xceed.Grid.AutoHeightMode.EnlargeToFit;
			this.rowSelectedColumnManager.Cells.Add(this.cellrowSelectedColumnManagercolumn1);
			this.rowSelectedColumnManager.Cells.Add(this.cellrowSelectedColumnManagercolumn2);
			this.rowSelectedColumnManager.Cells.Add(this.cellrowSelectedColumnManagercolumn3);
			this.rowSelectedColumnManager.Cells.Add(this.cellrowSelectedColumnManagercolumn4);
			this.rowSelectedColumnManager.Height = 0;
			this.rowSelectedColumnManager.Visible = false;
			this.cellrowSelectedColumnManagercolumn1.Initialize("column1");
			this.cellrowSelectedColumnManagercolumn2.Initialize("column2");
			this.cellrowSelectedColumnManagercolumn3.Initialize("column3");
			this.cellrowSelectedColumnManagercolumn4.Initialize("column4");
			this.rowSelected01.AutoHeightMode = Xceed.Grid.AutoHeightMode.EnlargeToFit;
			this.rowSelected01.BackColor = System.Drawing.SystemColors.Window;
			this.rowSelected01.Cells.Add(this.cellPrompt_01);
			this.rowSelected01.Cells.Add(this.cellLabel_01);
			this.rowSelected01.Cells.Add(this.cellValue_01);
			this.rowSelected01.Cells.Add(this.cellUnit_01);
			this.rowSelected01.MinHeight = 21;
			this.cellPrompt_01.CanBeCurrent = false;
			this.cellPrompt_01.Initialize("column1");
			this.cellLabel_01.CanBeCurrent = false;
			this.cellLabel_01.Initialize("column2");
			this.cellValue_01.Initialize("column3");
			this.cellUnit_01.Initialize("column4");
			this.rowSelected02.AutoHeightMode = Xceed.Grid.AutoHeightMode.EnlargeToFit;
			this.rowSelected02.BackColor = System.Drawing.SystemColors.Window;
			this.rowSelected02.Cells.Add(this.cellPrompt_02);
			this.rowSelected02.Cells.Add(this.cellLabel_02);
			this.rowSelected02.Cells.Add(this.cellValue_02);
			this.rowSelected02.Cells.Add(this.cellUnit_02);
			this.rowSelected02.MinHeight = 21;
			this.cellPrompt_02.CanBeCurrent = false;
			this.cellPrompt_02.Initialize("column1");
			this.cellLabel_02.CanBeCurrent = false;
			this.cellLabel_02.Initialize("column2");
			this.cellValue_02.Initialize("column3");
			this.cellUnit_02.Initialize("column4");
			base.Controls.Add(this.gridAvail);
			base.Controls.Add(this.panelSelectButton);
			base.Controls.Add(this.gridSelected);
			this.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
			base.Name = "CtlSelectInletPipeGrid";
			base.Size = new System.Drawing.Size(632, 350);
			((System.ComponentModel.ISupportInitialize)(this.gridAvail)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowAvailDataTemplate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSourceAvailable)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowAvailColumnManager)).EndInit();
			this.panelSelectButton.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridSelected)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowSelectedDataTemplate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowSelectedColumnManager)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowSelected01)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowSelected02)).EndInit();
			base.ResumeLayout(false);
		}

		public CtlSelectInletPipeGrid()
		{
			// Xceed components must be registered before the designer code creates any grid.
			Utils.RegisterXceedComponents();
			this.InitializeComponent();
		}
		/// <summary>
		/// Passes the TEXT column's visible index, so that column absorbs the spare width;
		/// PrepareAvailColumns also runs this on column width changes.
		/// </summary>
		private void gridAvail_Resize(object sender, System.EventArgs e)
		{
			Utils.ResizeGridColumns(this.gridAvail, this.colTEXT.VisibleIndex);
		}
		/// <summary>
		/// Every bound column is hidden first, then the four shown columns get consecutive visible
		/// indexes starting at zero. The header text carries the unit in brackets, for example
		/// "name [mm]".
		/// </summary>
		private void PrepareAvailColumns()
		{
			// One delegate shared by the four visible columns within this call.
			EventHandler widthChanged = delegate(object o, EventArgs args)
			{
				this.gridAvail_Resize(this, EventArgs.Empty);
			};
			// This also hides ID, TEXTID and LANGID, which stay bound but unseen.
			foreach (Column column in this.gridAvail.Columns)
			{
				column.Visible = false;
			}
			// Next visible index: diameter gets 0, text 1, Lmax 2 and pressure drop 3.
			int num = 0;
			Column c = this.colDIAMETER;
			Cell cell;
			// Each header cell is found by the column's Index in the column manager row; header
			// setup is skipped if that row is null.
			if (this.rowAvailColumnManager != null)
			{
				cell = this.rowAvailColumnManager.Cells[c.Index];
				// The header cell goes in the third argument, the slot PopulateData uses for
				// prompt cells.
				Utils.GetSymbolDesignationText(DesignationNumbers.UID_QC_PIPEDIAMETER, null, cell, null, this._wizardData.Sizing);
				// The header names the unit the list holds: diameters in mm, maximum lengths in m.
				cell.Value = string.Format("{0} [{1}]", cell.Value, new Length(1.0, LengthUnit.mm).LocalizedSelectedUnit);
				cell.VerticalAlignment = VerticalAlignment.Center;
				cell.HorizontalAlignment = HorizontalAlignment.Center;
			}
			c.Visible = true;
			c.VisibleIndex = num++;
			c.ReadOnly = true;
			c.Width = 70;
			// The number format comes from the sizing's unit settings for diameters.
			c.FormatSpecifier = this._wizardData.Sizing.UnitsInfo.Diameter.Format;
			c.VerticalAlignment = VerticalAlignment.Center;
			c.HorizontalAlignment = HorizontalAlignment.Center;
			// Width changes re-run the column fit. Because this method runs on every length
			// change, each call adds another handler to the same columns.
			c.WidthChanged += widthChanged;
			c = this.colTEXT;
			if (this.rowAvailColumnManager != null)
			{
				cell = this.rowAvailColumnManager.Cells[c.Index];
				Utils.GetSymbolDesignationText(DesignationNumbers.UID_QC_VS_TEXT, null, cell, null, this._wizardData.Sizing);
				cell.VerticalAlignment = VerticalAlignment.Center;
				cell.HorizontalAlignment = HorizontalAlignment.Center;
			}
			c.Visible = true;
			c.VisibleIndex = num++;
			c.ReadOnly = true;
			c.Width = 70;
			c.VerticalAlignment = VerticalAlignment.Center;
			// Text is left-aligned, unlike the numeric columns, which are centred.
			c.HorizontalAlignment = HorizontalAlignment.Left;
			c.WidthChanged += widthChanged;
			c = this.colLmax;
			if (this.rowAvailColumnManager != null)
			{
				cell = this.rowAvailColumnManager.Cells[c.Index];
				// Here the header cell goes in the fourth argument, the slot PopulateData uses for
				// label cells, so this header takes the label text rather than the prompt.
				Utils.GetSymbolDesignationText(DesignationNumbers.UID_QC_LENGTH_LMAX, null, null, cell, this._wizardData.Sizing);
				cell.Value = string.Format("{0} [{1}]", cell.Value, new Length(1.0, LengthUnit.m).LocalizedSelectedUnit);
				cell.VerticalAlignment = VerticalAlignment.Center;
				cell.HorizontalAlignment = HorizontalAlignment.Center;
			}
			c.Visible = true;
			c.VisibleIndex = num++;
			c.ReadOnly = true;
			c.Width = 70;
			c.FormatSpecifier = this._wizardData.Sizing.UnitsInfo.Length.Format;
			c.VerticalAlignment = VerticalAlignment.Center;
			c.HorizontalAlignment = HorizontalAlignment.Center;
			c.WidthChanged += widthChanged;
			c = this.colPressureDrop;
			if (this.rowAvailColumnManager != null)
			{
				cell = this.rowAvailColumnManager.Cells[c.Index];
				Utils.GetSymbolDesignationText(DesignationNumbers.UID_QC_PIPEPRESSUREDROP, null, null, cell, this._wizardData.Sizing);
				// The unit comes from the inlet line's pressure-loss percentage quantity, not from
				// a fixed unit as with the two lengths.
				cell.Value = string.Format("{0} [{1}]", cell.Value, this._wizardData.Sizing.InletLine.PressureLossPercentage.LocalizedSelectedUnit);
				cell.VerticalAlignment = VerticalAlignment.Center;
				cell.HorizontalAlignment = HorizontalAlignment.Center;
			}
			c.Visible = true;
			// This is the last shown column, so num is not incremented.
			c.VisibleIndex = num;
			c.ReadOnly = true;
			c.Width = 70;
			c.FormatSpecifier = this._wizardData.Sizing.UnitsInfo.Percentage.Format;
			c.VerticalAlignment = VerticalAlignment.Center;
			c.HorizontalAlignment = HorizontalAlignment.Center;
			c.WidthChanged += widthChanged;
		}
		/// <summary>
		/// Needs _inletPipeDataSet to be loaded; a count of zero disables the button.
		/// </summary>
		private void UpdateSelectButton()
		{
			if (this._inletPipeDataSet.InletPipes.Count > 0)
			{
				this.buttonSelect.Enabled = true;
				return;
			}
			this.buttonSelect.Enabled = false;
		}
		/// <summary>
		/// Only Wiz000WizardData is handled. Any other wizard data is ignored. The first valve of
		/// the sizing is taken as the selected valve, so Valves must not be empty.
		/// </summary>
		public override void PopulateData(IWizardData wizardData)
		{
			// The is test already fails for null, so either check alone rejects null input.
			if (wizardData != null && wizardData is Wiz000WizardData)
			{
				// The controller is kept across repeated PopulateData calls until UnBindData drops
				// it.
				if (this._unitController == null)
				{
					this._unitController = new Pelvirel.Valvestar.UI.Components.XceedGridUnitController();
				}
				this._wizardData = (Wiz000WizardData)wizardData;
				this._wizardData.SelectedValve = this._wizardData.Sizing.Valves[0];
				// Fills the prompt and label cells of the length row from the sizing's designation
				// texts.
				Utils.GetSymbolDesignationText(DesignationNumbers.UID_QC_LENGTH, null, this.cellPrompt_01, this.cellLabel_01, this._wizardData.Sizing);
				// Binds the length cells to InletLine.Length and attaches a MaximumInletLengthRule
				// built on the same inlet line.
				this._unitController.Register(this.cellValue_01, this.cellUnit_01, this._wizardData.Sizing.InletLine.Length, new MaximumInletLengthRule(this._wizardData.Sizing.InletLine));
				Utils.GetSymbolDesignationText(DesignationNumbers.UID_QC_TANKDIAMETER, null, this.cellPrompt_02, this.cellLabel_02, this._wizardData.Sizing);
				// The diameter row binds to InletLine.InnerDiameter with a
				// MinimumInletDiameterRule in the same way.
				this._unitController.Register(this.cellValue_02, this.cellUnit_02, this._wizardData.Sizing.InletLine.InnerDiameter, new MinimumInletDiameterRule(this._wizardData.Sizing.InletLine));
				// The handler is removed before it is added, so running PopulateData again does
				// not attach it twice.
				this.cellValue_01.ValueChanged -= new System.EventHandler(this.cellValue_01_ValueChanged);
				this.cellValue_01.ValueChanged += new System.EventHandler(this.cellValue_01_ValueChanged);
				// Runs once straight away so the list matches the current length before the user
				// edits anything.
				this.cellValue_01_ValueChanged(this, System.EventArgs.Empty);
				// Re-fits the lower grid once its cells hold values, so its height matches the two
				// footer rows.
				this.gridSelected_Resize(this, System.EventArgs.Empty);
				// The empty-list warning comes only after the list has been loaded above. A
				// missing data set shows no message.
				if (this._inletPipeDataSet != null && this._inletPipeDataSet.InletPipes.Count <= 0)
				{
					System.Windows.Forms.MessageBox.Show(Pelvirel.Valvestar.Core.Utils.GetResourceString("Wizard.SelectInletPipePage.labelEmptyPipesListMessage"), Pelvirel.Valvestar.Core.Utils.GetResourceString("Wizard.SelectInletPipePage.labelEmptyPipesListCaption"), System.Windows.Forms.MessageBoxButtons.OK);
				}
			}
		}
		/// <summary>
		/// Detaches the binding before disposing the data sets, and unregisters the value cells
		/// from the unit controller. The controller is dropped, so the next PopulateData creates a
		/// fresh one.
		/// </summary>
		public override void UnBindData()
		{
			// While only the designer's Type is bound, the cast gives null and nothing is detached
			// here.
			DataSet dataSet = this.bindingSourceAvailable.DataSource as DataSet;
			if (dataSet != null)
			{
				this.bindingSourceAvailable.DataMember = string.Empty;
				this.bindingSourceAvailable.DataSource = null;
				dataSet.Dispose();
			}
			if (this._inletPipeDataSet != null)
			{
				this._inletPipeDataSet.Dispose();
				this._inletPipeDataSet = null;
			}
			if (this._unitController != null)
			{
				// Both value cells are unregistered so the controller no longer drives them.
				this._unitController.UnRegisterByValueCell(this.cellValue_01);
				this._unitController.UnRegisterByValueCell(this.cellValue_02);
				// With the handler gone, later edits of the length cell no longer query and rebind
				// the list.
				this.cellValue_01.ValueChanged -= new System.EventHandler(this.cellValue_01_ValueChanged);
				this._unitController = null;
			}
		}
		/// <summary>
		/// Stretches the prompt column to fill the spare width, then fits the grid height to its
		/// rows.
		/// </summary>
		private void gridSelected_Resize(object sender, System.EventArgs e)
		{
			Utils.ResizeGridColumns(this.gridSelected, this.columnPrompt.VisibleIndex);
			Utils.SetActualGridHeight(this.gridSelected);
		}
		private void buttonSelect_Click(object sender, System.EventArgs e)
		{
			if (this.buttonSelect.Enabled)
			{
				// The current row comes from the binding context of the grid's source, not from
				// the grid's own selection. The Enabled check above keeps this from running on an
				// empty list.
				Pelvirel.Valvestar.Core.DAL.Pipes.InletPipeDataSet.InletPipesRow inletPipesRow = (Pelvirel.Valvestar.Core.DAL.Pipes.InletPipeDataSet.InletPipesRow)((DataRowView)base.BindingContext[this.gridAvail.DataSource, this.gridAvail.DataMember].Current).Row;
				// When the length is locked, only the diameter is written and no length update is
				// raised. Example: Lmax 2.5 with a selected unit of mm gives 2500 mm.
				if (!this._wizardData.Sizing.InletLine.Length.PreventChanging)
				{
					// Lmax is read in metres and converted to the line's selected unit. The value is set without
					// raising an event, so the length cell does not reload the list before the
					// diameter is written.
					this._wizardData.Sizing.InletLine.Length.SetValueWithoutEvent(new Length(inletPipesRow.Lmax, LengthUnit.m)[this._wizardData.Sizing.InletLine.Length.SelectedUnit], this._wizardData.Sizing.InletLine.Length.SelectedUnit);
				}
				// DIAMETER is stored in millimetres and is converted into the inner diameter's selected
				// unit.
				this._wizardData.Sizing.InletLine.InnerDiameter[this._wizardData.Sizing.InletLine.InnerDiameter.SelectedUnit] = new Diameter(inletPipesRow.DIAMETER, LengthUnit.mm)[this._wizardData.Sizing.InletLine.InnerDiameter.SelectedUnit];
				// The length update is fired only after both values are set, so anything listening
				// sees the new length and diameter together.
				if (!this._wizardData.Sizing.InletLine.Length.PreventChanging)
				{
					this._wizardData.Sizing.InletLine.Length.Update();
				}
				// Refreshes the lower grid's layout after both values have changed.
				this.gridSelected_Resize(this, System.EventArgs.Empty);
			}
		}
		/// <summary>
		/// Rebuilds the list of pipes whenever the entered inlet length changes, because the query
		/// takes the selected valve and the inlet line as input. PopulateData also calls it once to
		/// fill the grid on entry.
		/// </summary>
		private void cellValue_01_ValueChanged(object sender, System.EventArgs e)
		{
			// Binding is suspended while the data set is swapped, so the grid never reads from a
			// disposed set between the detach and the rebind.
			this.bindingSourceAvailable.SuspendBinding();
			// On the first call this cast gives null because the source holds a Type.
			DataSet dataSet = this.bindingSourceAvailable.DataSource as DataSet;
			// A set bound from an earlier call is detached before it is disposed, so the binding
			// source never points at a disposed set. On the first call the source holds only the
			// designer's type, so nothing is disposed.
			if (dataSet != null)
			{
				this.bindingSourceAvailable.DataMember = string.Empty;
				this.bindingSourceAvailable.DataSource = null;
				dataSet.Dispose();
			}
			// The list is queried in the current UI culture's LCID, so pipe texts come back in the
			// language the wizard is shown in.
			int lCID = System.Threading.Thread.CurrentThread.CurrentUICulture.LCID;
			// The query takes the UI language, the selected valve and the inlet line, whose length
			// comes from cellValue_01.
			this._inletPipeDataSet = Pelvirel.Valvestar.Core.DAL.Pipes.Pipes.GetInletPipes(lCID, this._wizardData.SelectedValve, this._wizardData.Sizing.InletLine);
			this.bindingSourceAvailable.DataSource = this._inletPipeDataSet;
			// The member is taken from the table's own name, so it follows the data set rather
			// than a literal.
			this.bindingSourceAvailable.DataMember = this._inletPipeDataSet.InletPipes.TableName;
			this.bindingSourceAvailable.ResumeBinding();
			// The select button follows the row count, so an empty result leaves nothing to
			// select.
			this.UpdateSelectButton();
			// Columns are set up again after every rebind, hiding every column and then showing
			// only diameter, text, Lmax and pressure drop in that order.
			this.PrepareAvailColumns();
			// Re-fits the columns once PrepareAvailColumns has reset their widths to 70.
			this.gridAvail_Resize(this, EventArgs.Empty);
		}
	}
}
