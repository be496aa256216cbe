/*
 * Shows a wizard page where the user picks one of four calculation cases for a two-phase API520
 * service condition, with a read-only prompt grid on the left and a grid of check and
 * formula-image cells on the right. PopulateData loads resource texts and images, keeps the wizard
 * data and its service condition in fields, and defaults the case to D1 when no D case is set. It
 * then ticks the matching check and attaches the change handlers. Each handler writes its case
 * into the shared service condition and re-syncs all four ticks through AcceptCaseChange, so the
 * handlers depend on _sc having been set by PopulateData. UnBindData undoes PopulateData by
 * detaching the handlers and disposing the formula images.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.Sizings;
using Pelvirel.Valvestar.Core.Sizings.API520;
using Pelvirel.Valvestar.UI.Wizard;

using Xceed.Grid;

namespace Pelvirel.Valvestar.UI.Wiz000Lib {
	/// <summary>
	/// Wizard page for API520 section D style page
	/// </summary>
	public class Wiz000API520OmegaMethodCaseD21Page : BaseWizardInteriorPage {

		/// <summary>
		/// ctor
		/// </summary>
		public Wiz000API520OmegaMethodCaseD21Page() {

			// Registration runs before InitializeComponent, since the designer code creates Xceed
			// grids, rows and cells.
			Utils.RegisterXceedComponents();
			
			InitializeComponent();

		}

		/// <summary>
		/// local ref
		/// </summary>
		private Wiz000WizardData _wizardData;

		/// <summary>
		/// Local ref
		/// </summary>
		private ServiceConditionTwoPhaseFlowAPI520 _sc;

		#region Events

		/// <summary>
		/// react on changes in the client size
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void GridControl_Resize(object sender, EventArgs e) {

			// The prompt grid has a single column, column1, with VisibleIndex 0 in the designer
			// code. This runs on both Resize and ClientSizeChanged of gridControl, and is also
			// called directly from PopulateData.
			Utils.ResizeGridColumns(this.gridControl,this.column1.VisibleIndex);

		}


		/// <summary>
		/// Override and populate data bound to this page
		/// </summary>
		/// <param name="wizardData"></param>
		public override void PopulateData(IWizardData wizardData) {

			// Without Wiz000WizardData only the column resize below runs; labels, images and the
			// case checks keep whatever state they had.
			if(wizardData != null && wizardData is Wiz000WizardData) {

				// Replaces the designer's placeholder text "Section D.2.1" on every visit with
				// valid data.
				this.PageHeaderLabel.Text = Pelvirel.Valvestar.Core.Utils.GetResourceString("Wizard.API520OmegaMethodCaseD21Page.PageHeaderLabel");
				this.PageSubHeaderLabel.Text = Pelvirel.Valvestar.Core.Utils.GetResourceString("Wizard.API520OmegaMethodCaseD21Page.PageSubHeaderLabel");

				// Three prompts serve four cases: the first prompt row is 160 high, matching the
				// two 80-high rows of D1 and D2 in the case grid, so textCase1 covers D1 and D2,
				// textCase2 covers D3 and textCase3 covers D4.
				cellCaseD1_Prompt.Value = Pelvirel.Valvestar.Core.Utils.GetResourceString("Wizard.API520OmegaMethodCaseD21Page.textCase1");
				cellCaseD3_Prompt.Value = Pelvirel.Valvestar.Core.Utils.GetResourceString("Wizard.API520OmegaMethodCaseD21Page.textCase2");
				cellCaseD4_Prompt.Value = Pelvirel.Valvestar.Core.Utils.GetResourceString("Wizard.API520OmegaMethodCaseD21Page.textCase3");

				// set the images
				SetCellFormulaImage(cellCaseD1_Formula,"Pelvirel.Valvestar.Core.Images.omega_equation_D1.emf");
				// Each call disposes the image already in the cell, so repeated visits to the page
				// do not leak images.
				SetCellFormulaImage(cellCaseD2_Formula,"Pelvirel.Valvestar.Core.Images.omega_equation_D2.emf");
				SetCellFormulaImage(cellCaseD3_Formula,"Pelvirel.Valvestar.Core.Images.omega_equation_D3.emf");
				SetCellFormulaImage(cellCaseD4_Formula,"Pelvirel.Valvestar.Core.Images.omega_equation_D4.emf");

				// Replaces the repeated placeholder footnote set in InitializeComponent.
				labelFootnote.Text = Pelvirel.Valvestar.Core.Utils.GetResourceString("Wizard.API520OmegaMethodCaseD21Page.labelFootnote");

				_wizardData = (Wiz000WizardData)wizardData;
				// Both casts throw InvalidCastException if the wizard data holds a different
				// service condition type; the handlers below read and write this same _sc object.
				_sc = (ServiceConditionTwoPhaseFlowAPI520)_wizardData.Sizing.ServiceCondition;

				// init case if not already
				if(0 == ((int)(Case.CaseD1 | Case.CaseD2 | Case.CaseD3 | Case.CaseD4) & (int)_sc.Case)) {
					// A stored value that shares no bit with the four D values yields 0 here, so
					// CaseD1 becomes the default. A value that shares a bit but equals none of
					// them passes the test and leaves all four checks unticked.
					_sc.Case = Case.CaseD1;
				}

				// set check for case D1/D10
				Utils.SetupCheckBoxCell(cellCaseD1_Check, Case.CaseD1 == _sc.Case, checkCaseD210_Changed);
				// set check for case D2
				Utils.SetupCheckBoxCell(cellCaseD2_Check, Case.CaseD2 == _sc.Case, checkCaseD2_Changed);
				// set check for case D3/D11
				Utils.SetupCheckBoxCell(cellCaseD3_Check, Case.CaseD3 == _sc.Case, checkCaseD211_Changed);
				// set check for case D4/D12
				Utils.SetupCheckBoxCell(cellCaseD4_Check, Case.CaseD4 == _sc.Case, checkCaseD212_Changed);

				// Called here once data is set and again below, so the prompt column also fits
				// when no data is supplied.
				GridControl_Resize(this, EventArgs.Empty);
			}

			GridControl_Resize(this, EventArgs.Empty);

		}


		/// <summary>
		/// Unbinds data wizard while leaving the page
		/// </summary>
		public override void UnBindData() {

			// remove handlers
			Utils.ReleaseCellEditViewCheckBox(this.cellCaseD1_Check, checkCaseD210_Changed);
			// Every handler attached in PopulateData is released here, so a revisit does not
			// attach it twice.
			Utils.ReleaseCellEditViewCheckBox(this.cellCaseD2_Check, checkCaseD2_Changed);
			Utils.ReleaseCellEditViewCheckBox(this.cellCaseD3_Check, checkCaseD211_Changed);
			Utils.ReleaseCellEditViewCheckBox(this.cellCaseD4_Check, checkCaseD212_Changed);

			// The formula images are disposed on leaving the page and reloaded from resources on
			// the next PopulateData.
			DisposeCellImage(cellCaseD1_Formula);
			DisposeCellImage(cellCaseD2_Formula);
			DisposeCellImage(cellCaseD3_Formula);
			DisposeCellImage(cellCaseD4_Formula);

		}


		/// <summary>
		/// Sets up the formula image of one case cell
		/// </summary>
		/// <param name="formulaCell"></param>
		private static void SetCellFormulaImage(Cell formulaCell, string formulaImagePath) {

			DisposeCellImage(formulaCell);

			// From here the cell owns the loaded image until DisposeCellImage runs, either from
			// UnBindData or from the next call for the same cell.
			formulaCell.BackgroundImage = Pelvirel.Valvestar.Core.Utils.GetImageFromResources(formulaImagePath);
			formulaCell.BackgroundImageAlignment = ContentAlignment.MiddleLeft;
		}

		/// <summary>
		/// Disposes the image and sets null
		/// </summary>
		/// <param name="cell"></param>
		private static void DisposeCellImage(Cell cell) {

			// The cell is cleared before the old image is disposed, so it never holds a disposed
			// image.
			Image oldImage = cell.BackgroundImage;
			cell.BackgroundImage = null;
			// The cell has no image on the first visit and after UnBindData, so the null check is
			// needed.
			if(oldImage != null) {
				oldImage.Dispose();
			}

		}

		/// <summary>
		/// Updates the case checks to the current case setting
		/// </summary>
		private void AcceptCaseChange() {

			// Only the tick states are reset here; the change handlers stay attached from
			// PopulateData.
			Utils.SetupCheckBoxCell(cellCaseD1_Check, Case.CaseD1 == _sc.Case);
			// Exactly one of the four comparisons is true when _sc.Case holds a D value; with
			// CaseD2, only this call ticks its cell and the other three are unticked.
			Utils.SetupCheckBoxCell(cellCaseD2_Check, Case.CaseD2 == _sc.Case);
			Utils.SetupCheckBoxCell(cellCaseD3_Check, Case.CaseD3 == _sc.Case);
			Utils.SetupCheckBoxCell(cellCaseD4_Check, Case.CaseD4 == _sc.Case);
		}

		/// <summary>
		/// case check clicked
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void checkCaseD210_Changed(object sender, EventArgs e) {
			// The check works like a radio button: unticking the already selected case keeps that
			// case, and AcceptCaseChange ticks it again, so one case is always selected.
			if(Utils.IsCellChecked(this.cellCaseD1_Check) || Case.CaseD1 == _sc.Case) {
				// For example, with D3 selected, ticking D1 sets CaseD1, and AcceptCaseChange
				// clears the D3 tick.
				_sc.Case = Case.CaseD1;
				this.AcceptCaseChange();
			}

		}

		/// <summary>
		/// case check clicked
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void checkCaseD2_Changed(object sender, EventArgs e) {
			// Same radio behaviour as for D1/D10.
			if(Utils.IsCellChecked(this.cellCaseD2_Check) || Case.CaseD2 == _sc.Case) {
				_sc.Case = Case.CaseD2;
				this.AcceptCaseChange();
			}
		}

		/// <summary>
		/// case check clicked
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void checkCaseD211_Changed(object sender, EventArgs e) {
			// Same radio behaviour as for D1/D10.
			if(Utils.IsCellChecked(this.cellCaseD3_Check) || Case.CaseD3 == _sc.Case) {
				// The D3 cell is served by checkCaseD211_Changed and the D4 cell by
				// checkCaseD212_Changed, matching the wiring in PopulateData and UnBindData.
				_sc.Case = Case.CaseD3;
				this.AcceptCaseChange();
			}
		}

		/// <summary>
		/// case check clicked
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void checkCaseD212_Changed(object sender, EventArgs e) {
			// Same radio behaviour as for D1/D10.
			if(Utils.IsCellChecked(this.cellCaseD4_Check) || Case.CaseD4 == _sc.Case) {
				_sc.Case = Case.CaseD4;
				this.AcceptCaseChange();
			}
		}

		#endregion

		#region Component Designer generated code
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Right-hand case grid placed in the 400-wide absolute column of tableLayoutPanel;
		/// columnFormula has VisibleIndex 0 and columnCheck VisibleIndex 1, so each formula image
		/// appears left of its check.
		/// </summary>
		private Xceed.Grid.GridControl gridCaseItems;
		/// <summary>
		/// The rows in use are the footer rows added in InitializeComponent; this data row template
		/// gets Height 0 and dataRowTemplate2 gets MaxHeight 0.
		/// </summary>
		private Xceed.Grid.DataRow dataRowTemplate1;
		private Xceed.Grid.Column columnCheck;
		private Xceed.Grid.DataCell celldataRowTemplate1column2;
		private Xceed.Grid.ValueCell cellCaseD1_Check;
		private Xceed.Grid.ValueCell cellCaseD3_Check;
		private Xceed.Grid.ValueCell cellCaseD4_Check;
		private System.Windows.Forms.Label labelFootnote;
		private Xceed.Grid.ValueCell cellCaseD2_Check;
		private Xceed.Grid.Column columnFormula;
		private Xceed.Grid.DataCell celldataRowTemplate1column3;
		private Xceed.Grid.ValueCell cellCaseD1_Formula;
		private Xceed.Grid.ValueCell cellCaseD2_Formula;
		private Xceed.Grid.ValueCell cellCaseD3_Formula;
		private Xceed.Grid.ValueCell cellCaseD4_Formula;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
		/// <summary>
		/// Left-hand prompt grid in the percent column; with the panel at 711 wide, it gets 711 -
		/// 400 = 311 pixels, which matches its designer size.
		/// </summary>
		private Xceed.Grid.GridControl gridControl;
		private Xceed.Grid.DataRow dataRowTemplate2;
		private Xceed.Grid.Column column1;
		private Xceed.Grid.DataCell celldataRowTemplate2column1;
		private Xceed.Grid.ValueRow rowCaseD1D2_Prompt;
		private Xceed.Grid.ValueCell cellCaseD1_Prompt;
		private Xceed.Grid.ValueRow rowCaseD3_Prompt;
		private Xceed.Grid.ValueCell cellCaseD3_Prompt;
		private Xceed.Grid.ValueRow rowCaseD4_Prompt;
		private Xceed.Grid.ValueCell cellCaseD4_Prompt;
		private Xceed.Grid.ValueRow rowCaseD1;
		private Xceed.Grid.ValueRow rowCaseD2;
		private Xceed.Grid.ValueRow rowCaseD3;
		private Xceed.Grid.ValueRow rowCaseD4;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			// Cell background images are released by UnBindData and SetCellFormulaImage, not by
			// this method.
			if( disposing ) {
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.gridCaseItems = new Xceed.Grid.GridControl();
			this.columnCheck = new Xceed.Grid.Column();
			this.columnFormula = new Xceed.Grid.Column();
			this.dataRowTemplate1 = new Xceed.Grid.DataRow();
			this.celldataRowTemplate1column2 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column3 = new Xceed.Grid.DataCell();
			this.rowCaseD1 = new Xceed.Grid.ValueRow();
			this.cellCaseD1_Check = new Xceed.Grid.ValueCell();
			this.cellCaseD1_Formula = new Xceed.Grid.ValueCell();
			this.rowCaseD2 = new Xceed.Grid.ValueRow();
			this.cellCaseD2_Check = new Xceed.Grid.ValueCell();
			this.cellCaseD2_Formula = new Xceed.Grid.ValueCell();
			this.rowCaseD3 = new Xceed.Grid.ValueRow();
			this.cellCaseD3_Check = new Xceed.Grid.ValueCell();
			this.cellCaseD3_Formula = new Xceed.Grid.ValueCell();
			this.rowCaseD4 = new Xceed.Grid.ValueRow();
			this.cellCaseD4_Check = new Xceed.Grid.ValueCell();
			this.cellCaseD4_Formula = new Xceed.Grid.ValueCell();
			this.labelFootnote = new System.Windows.Forms.Label();
			this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.gridControl = new Xceed.Grid.GridControl();
			this.column1 = new Xceed.Grid.Column();
			this.dataRowTemplate2 = new Xceed.Grid.DataRow();
			this.celldataRowTemplate2column1 = new Xceed.Grid.DataCell();
			this.rowCaseD1D2_Prompt = new Xceed.Grid.ValueRow();
			this.cellCaseD1_Prompt = new Xceed.Grid.ValueCell();
			this.rowCaseD3_Prompt = new Xceed.Grid.ValueRow();
			this.cellCaseD3_Prompt = new Xceed.Grid.ValueCell();
			this.rowCaseD4_Prompt = new Xceed.Grid.ValueRow();
			this.cellCaseD4_Prompt = new Xceed.Grid.ValueCell();
			this.pnlHeader.SuspendLayout();
			this.ControlsPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridCaseItems)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowCaseD1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowCaseD2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowCaseD3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowCaseD4)).BeginInit();
			this.tableLayoutPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowCaseD1D2_Prompt)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowCaseD3_Prompt)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowCaseD4_Prompt)).BeginInit();
			this.SuspendLayout();
			// 
			// ControlsPanel
			// 
			this.ControlsPanel.Controls.Add(this.tableLayoutPanel);
			this.ControlsPanel.Controls.Add(this.labelFootnote);
			// 
			// pnlHeader
			// 
			this.PageHeaderLabel.Text = "Section D.2.1";
			// 
			// gridCaseItems
			// 
			this.gridCaseItems.BackColor = System.Drawing.SystemColors.Control;
			this.gridCaseItems.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.gridCaseItems.Columns.Add(this.columnCheck);
			this.gridCaseItems.Columns.Add(this.columnFormula);
			this.gridCaseItems.DataRowTemplate = this.dataRowTemplate1;
			this.gridCaseItems.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridCaseItems.FooterRows.Add(this.rowCaseD1);
			this.gridCaseItems.FooterRows.Add(this.rowCaseD2);
			this.gridCaseItems.FooterRows.Add(this.rowCaseD3);
			this.gridCaseItems.FooterRows.Add(this.rowCaseD4);
			this.gridCaseItems.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
			this.gridCaseItems.Location = new System.Drawing.Point(311, 0);
			this.gridCaseItems.Margin = new System.Windows.Forms.Padding(0);
			this.gridCaseItems.MinimumSize = new System.Drawing.Size(0, 100);
			this.gridCaseItems.Name = "gridCaseItems";
			this.gridCaseItems.RowSelectorPane.Visible = false;
			this.gridCaseItems.RowSelectorPane.Width = 0;
			this.gridCaseItems.SelectionMode = System.Windows.Forms.SelectionMode.None;
			this.gridCaseItems.SingleClickEdit = true;
			this.gridCaseItems.Size = new System.Drawing.Size(400, 334);
			this.gridCaseItems.TabIndex = 0;
			this.gridCaseItems.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
			// 
			// columnCheck
			// 
			this.columnCheck.CanBeSorted = false;
			this.columnCheck.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
			this.columnCheck.VisibleIndex = 1;
			this.columnCheck.Width = 50;
			this.columnCheck.Initialize("column2", typeof(System.String));
			// 
			// columnFormula
			// 
			this.columnFormula.CanBeGrouped = false;
			this.columnFormula.CanBeSorted = false;
			this.columnFormula.ReadOnly = true;
			this.columnFormula.Trimming = System.Drawing.StringTrimming.None;
			this.columnFormula.VisibleIndex = 0;
			this.columnFormula.Width = 330;
			this.columnFormula.Initialize("column3", typeof(System.String));
			// 
			// dataRowTemplate1
			// 
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column2);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column3);
			this.dataRowTemplate1.Height = 0;
			// 
			// celldataRowTemplate1column2
			// 
			this.celldataRowTemplate1column2.Initialize("column2");
			// 
			// celldataRowTemplate1column3
			// 
			this.celldataRowTemplate1column3.Initialize("column3");
			// 
			// rowCaseD1
			// 
			this.rowCaseD1.AutoHeightMode = Xceed.Grid.AutoHeightMode.Disabled;
			this.rowCaseD1.BackColor = System.Drawing.SystemColors.Window;
			this.rowCaseD1.Cells.Add(this.cellCaseD1_Check);
			this.rowCaseD1.Cells.Add(this.cellCaseD1_Formula);
			this.rowCaseD1.Height = 80;
			this.rowCaseD1.MinHeight = 21;
			// 
			// cellCaseD1_Check
			// 
			this.cellCaseD1_Check.Initialize("column2");
			// 
			// cellCaseD1_Formula
			// 
			this.cellCaseD1_Formula.CanBeCurrent = false;
			this.cellCaseD1_Formula.Initialize("column3");
			// 
			// rowCaseD2
			// 
			this.rowCaseD2.AutoHeightMode = Xceed.Grid.AutoHeightMode.MinHeightOnly;
			this.rowCaseD2.BackColor = System.Drawing.SystemColors.Window;
			this.rowCaseD2.Cells.Add(this.cellCaseD2_Check);
			this.rowCaseD2.Cells.Add(this.cellCaseD2_Formula);
			this.rowCaseD2.Height = 80;
			this.rowCaseD2.MinHeight = 21;
			// 
			// cellCaseD2_Check
			// 
			this.cellCaseD2_Check.Initialize("column2");
			// 
			// cellCaseD2_Formula
			// 
			this.cellCaseD2_Formula.CanBeCurrent = false;
			this.cellCaseD2_Formula.Initialize("column3");
			// 
			// rowCaseD3
			// 
			this.rowCaseD3.AutoHeightMode = Xceed.Grid.AutoHeightMode.MinHeightOnly;
			this.rowCaseD3.BackColor = System.Drawing.SystemColors.Window;
			this.rowCaseD3.Cells.Add(this.cellCaseD3_Check);
			this.rowCaseD3.Cells.Add(this.cellCaseD3_Formula);
			this.rowCaseD3.Height = 80;
			this.rowCaseD3.MinHeight = 21;
			// 
			// cellCaseD3_Check
			// 
			this.cellCaseD3_Check.Initialize("column2");
			// 
			// cellCaseD3_Formula
			// 
			this.cellCaseD3_Formula.CanBeCurrent = false;
			this.cellCaseD3_Formula.Initialize("column3");
			// 
			// rowCaseD4
			// 
			this.rowCaseD4.AutoHeightMode = Xceed.Grid.AutoHeightMode.MinHeightOnly;
			this.rowCaseD4.BackColor = System.Drawing.SystemColors.Window;
			this.rowCaseD4.Cells.Add(this.cellCaseD4_Check);
			this.rowCaseD4.Cells.Add(this.cellCaseD4_Formula);
			this.rowCaseD4.Height = 80;
			this.rowCaseD4.MinHeight = 21;
			// 
			// cellCaseD4_Check
			// 
			this.cellCaseD4_Check.Initialize("column2");
			// 
			// cellCaseD4_Formula
			// 
			this.cellCaseD4_Formula.CanBeCurrent = false;
			this.cellCaseD4_Formula.Initialize("column3");
			// 
			// labelFootnote
			// 
			this.labelFootnote.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.labelFootnote.Location = new System.Drawing.Point(0, 334);
			this.labelFootnote.Margin = new System.Windows.Forms.Padding(0);
			this.labelFootnote.Name = "labelFootnote";
			this.labelFootnote.Padding = new System.Windows.Forms.Padding(5, 10, 5, 5);
			this.labelFootnote.Size = new System.Drawing.Size(711, 60);
			this.labelFootnote.TabIndex = 5;
			this.labelFootnote.Text = " footnote text   footnote text   footnote text   footnote text   footnote text" +
				"   footnote text  ";
			this.labelFootnote.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.labelFootnote.UseMnemonic = false;
			// 
			// tableLayoutPanel
			// 
			this.tableLayoutPanel.ColumnCount = 2;
			this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 400F));
			this.tableLayoutPanel.Controls.Add(this.gridControl, 0, 0);
			this.tableLayoutPanel.Controls.Add(this.gridCaseItems, 1, 0);
			this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel.Margin = new System.Windows.Forms.Padding(0);
			this.tableLayoutPanel.Name = "tableLayoutPanel";
			this.tableLayoutPanel.RowCount = 1;
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel.Size = new System.Drawing.Size(711, 334);
			this.tableLayoutPanel.TabIndex = 6;
			// 
			// gridControl
			// 
			this.gridControl.BackColor = System.Drawing.SystemColors.Control;
			this.gridControl.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.gridControl.CanSelect = false;
			this.gridControl.Columns.Add(this.column1);
			this.gridControl.DataRowTemplate = this.dataRowTemplate2;
			this.gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridControl.FooterRows.Add(this.rowCaseD1D2_Prompt);
			this.gridControl.FooterRows.Add(this.rowCaseD3_Prompt);
			this.gridControl.FooterRows.Add(this.rowCaseD4_Prompt);
			this.gridControl.Location = new System.Drawing.Point(0, 0);
			this.gridControl.Margin = new System.Windows.Forms.Padding(0);
			this.gridControl.Name = "gridControl";
			this.gridControl.ReadOnly = true;
			this.gridControl.RowSelectorPane.Visible = false;
			this.gridControl.Size = new System.Drawing.Size(311, 334);
			this.gridControl.TabIndex = 0;
			this.gridControl.Resize += new System.EventHandler(this.GridControl_Resize);
			this.gridControl.ClientSizeChanged += new System.EventHandler(this.GridControl_Resize);
			// 
			// column1
			// 
			this.column1.VisibleIndex = 0;
			this.column1.Width = 310;
			this.column1.Initialize("column1", typeof(System.String));
			// 
			// dataRowTemplate2
			// 
			this.dataRowTemplate2.Cells.Add(this.celldataRowTemplate2column1);
			this.dataRowTemplate2.MaxHeight = 0;
			// 
			// celldataRowTemplate2column1
			// 
			this.celldataRowTemplate2column1.Initialize("column1");
			// 
			// rowCaseD1D2_Prompt
			// 
			this.rowCaseD1D2_Prompt.BackColor = System.Drawing.SystemColors.Window;
			this.rowCaseD1D2_Prompt.CanBeCurrent = false;
			this.rowCaseD1D2_Prompt.Cells.Add(this.cellCaseD1_Prompt);
			this.rowCaseD1D2_Prompt.Height = 160;
			this.rowCaseD1D2_Prompt.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
			// 
			// cellCaseD1_Prompt
			// 
			this.cellCaseD1_Prompt.CanBeCurrent = false;
			this.cellCaseD1_Prompt.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
			this.cellCaseD1_Prompt.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
			this.cellCaseD1_Prompt.Initialize("column1");
			// 
			// rowCaseD3_Prompt
			// 
			this.rowCaseD3_Prompt.BackColor = System.Drawing.SystemColors.Window;
			this.rowCaseD3_Prompt.CanBeCurrent = false;
			this.rowCaseD3_Prompt.Cells.Add(this.cellCaseD3_Prompt);
			this.rowCaseD3_Prompt.Height = 80;
			this.rowCaseD3_Prompt.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
			// 
			// cellCaseD3_Prompt
			// 
			this.cellCaseD3_Prompt.CanBeCurrent = false;
			this.cellCaseD3_Prompt.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
			this.cellCaseD3_Prompt.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
			this.cellCaseD3_Prompt.Initialize("column1");
			// 
			// rowCaseD4_Prompt
			// 
			this.rowCaseD4_Prompt.BackColor = System.Drawing.SystemColors.Window;
			this.rowCaseD4_Prompt.CanBeCurrent = false;
			this.rowCaseD4_Prompt.Cells.Add(this.cellCaseD4_Prompt);
			this.rowCaseD4_Prompt.Height = 80;
			this.rowCaseD4_Prompt.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
			// 
			// cellCaseD4_Prompt
			// 
			this.cellCaseD4_Prompt.CanBeCurrent = false;
			this.cellCaseD4_Prompt.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
			this.cellCaseD4_Prompt.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
			this.cellCaseD4_Prompt.Initialize("column1");
			// 
			// Wiz000API520OmegaMethodCaseD21Page
			// 
			this.Name = "Wiz000API520OmegaMethodCaseD21Page";
			this.PageHeader = "Section D.2.1";
			this.pnlHeader.ResumeLayout(false);
			this.ControlsPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridCaseItems)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowCaseD1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowCaseD2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowCaseD3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowCaseD4)).EndInit();
			this.tableLayoutPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowCaseD1D2_Prompt)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowCaseD3_Prompt)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowCaseD4_Prompt)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}

}
