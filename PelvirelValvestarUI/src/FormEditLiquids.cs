/*
 * Edits the liquids list in a dialog: a grid is bound to the Liquids table of a LiquidsDataSet,
 * which Load refills with the rows for the current culture's LCID. Users edit cells, add rows with
 * the add button and remove rows with Delete, and every change stays pending in the dataset. Apply
 * and OK validate the whole grid through validationProvider1. When validation passes, they write
 * to the user database, also write to the application database in professional mode, and then call
 * AcceptChanges. The canClose field is the only state shared between the button handlers and
 * FormClosing, which cancels closing while it is false.
 */
namespace Pelvirel.Valvestar.UI
{
	#region Using Directives
	using System;
	using System.ComponentModel;
	using System.Data;
	using System.Drawing;
	using System.Globalization;
	using System.Windows.Forms;
	
	using Xceed.Grid;
	using Xceed.Grid.Collections;
	using Xceed.Grid.DataSources;
	using Xceed.Grid.Editors;
	using Xceed.Validation;

	using Pelvirel.Valvestar.Core;
	using Pelvirel.Valvestar.Core.Profiles;
	using Pelvirel.Valvestar.Core.DAL.Mediums;
	#endregion

	/// <summary>
	/// Dialog for editing the liquids list.
	/// </summary>
	public class FormEditLiquids : System.Windows.Forms.Form
	{
		#region Objects and other variables
		/// <summary>
		/// Holds the Liquids table the grid shows. Load clears and merges into it, and the save
		/// paths read its pending row states before accepting them.
		/// </summary>
		private LiquidsDataSet liquidsDataSet1;
		private OkCancelApplyPanel okCancelApplyPanel1;
		private GridControl grid;
		private ColumnManagerRow columnManagerRow1;
		private Xceed.Grid.DataRow dataRowTemplate1;
		private DataBoundColumn colFormula;
		private ColumnManagerCell cellcolumnManagerRow1Formula;
		private DataCell celldataRowTemplate1Formula;
		private DataBoundColumn colDensity;
		private ColumnManagerCell cellcolumnManagerRow1Density;
		private DataCell celldataRowTemplate1Density;
		private DataBoundColumn colName;
		private ColumnManagerCell cellcolumnManagerRow1Name;
		private DataCell celldataRowTemplate1Name;
		private DataBoundColumn colLCID;
		private ColumnManagerCell cellcolumnManagerRow1LCID;
		private DataCell celldataRowTemplate1LCID;
		private DataBoundColumn colTEXTNR;
		private ColumnManagerCell cellcolumnManagerRow1TEXTNR;
		private DataCell celldataRowTemplate1TEXTNR;
		private DataBoundColumn colRefrigerant;
		private ColumnManagerCell cellcolumnManagerRow1Refrigerant;
		private DataCell celldataRowTemplate1Refrigerant;
		/// <summary>
		/// This is the only unbound column in the grid. It is read-only and its cells hold no
		/// value, so each one shows its NullText as a fixed unit label.
		/// </summary>
		private Xceed.Grid.Column column1;
		private ColumnManagerCell cellcolumnManagerRow1column1;
		private DataCell celldataRowTemplate1column1;
		private DataBoundColumn colCategoryID;
		private ColumnManagerCell cellcolumnManagerRow1CategoryID;
		private DataCell celldataRowTemplate1CategoryID;
		private DataBoundColumn colNeutralName;
		private ColumnManagerCell cellcolumnManagerRow1NeutralName;
		private DataCell celldataRowTemplate1NeutralName;
		private DataBoundColumn colUserID;
		private ColumnManagerCell cellcolumnManagerRow1UserID;
		private DataCell celldataRowTemplate1UserID;
		private DataBoundColumn colFULLNAME;
		private ColumnManagerCell cellcolumnManagerRow1FULLNAME;
		private DataCell celldataRowTemplate1FULLNAME;
		/// <summary>
		/// Holds one criterion per template cell: required trimmed strings on the two name cells,
		/// plus the density rule added in the constructor. Validate on the grid checks them across
		/// all data rows.
		/// </summary>
		private ValidationProvider validationProvider1;
		private DataTypeCriterion dataTypeCriterion3;
		private DataTypeCriterion dataTypeCriterion4;
		private DataTypeCriterion dataTypeCriterion7;
		private DataTypeCriterion dataTypeCriterion8;
		private Button buttonAddNew;

		private System.ComponentModel.IContainer components;

		/// <summary>
		/// This flag is read only by FormClosing. It is set false only when validation fails.
		/// </summary>
		private bool canClose = true;
		#endregion

		#region Constructor and destructor
		/// <summary>
		/// Initializes a new instance of <see cref="FormEditLiquids"/> class.
		/// </summary>
		public FormEditLiquids()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Enter and Escape click these panel buttons, so the keyboard reaches the same
			// handlers wired below.
			this.AcceptButton = okCancelApplyPanel1.btnOk;
			this.CancelButton = okCancelApplyPanel1.btnCancel;

			// Apply and OK share the save path in btnApply_Click, while Cancel first asks what to
			// do with pending changes.
			okCancelApplyPanel1.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			okCancelApplyPanel1.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			okCancelApplyPanel1.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);

			// The display format follows the profile's density units. The rule validates in kg_m3,
			// matching the fixed "kg/m³" shown in the Unit column.
			colDensity.FormatSpecifier = (Profile.CurrentProfile.Options.UnitsInfo[UnitsByStandard.AD2000A2].Density.Format);
			// The density rule works through the template control of the cell editor, and its
			// Error level puts density failures in the same class as the required-name criteria.
			validationProvider1.SetValidationExpression(
				this.celldataRowTemplate1Density, 
				new InputValueCriterionWithRule(
					new Valvestar.Rules.DensityRule(),
					this.celldataRowTemplate1Density.CellEditorManager.TemplateControl, 
					true, 
					Xceed.Validation.ValidationLevel.Error, 
					"kg_m3"));
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if(disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormEditLiquids));
			Xceed.Validation.CustomValidationMessages customvalidationmessages7 = new Xceed.Validation.CustomValidationMessages();
			Xceed.Validation.CustomValidationMessages customvalidationmessages8 = new Xceed.Validation.CustomValidationMessages();
			Xceed.Validation.CustomValidationMessages customvalidationmessages5 = new Xceed.Validation.CustomValidationMessages();
			Xceed.Validation.CustomValidationMessages customvalidationmessages6 = new Xceed.Validation.CustomValidationMessages();
			this.liquidsDataSet1 = new Pelvirel.Valvestar.Core.DAL.Mediums.LiquidsDataSet();
			this.okCancelApplyPanel1 = new Pelvirel.Valvestar.UI.OkCancelApplyPanel();
			this.grid = new Xceed.Grid.GridControl();
			this.colFormula = new Xceed.Grid.DataBoundColumn();
			this.colDensity = new Xceed.Grid.DataBoundColumn();
			this.colName = new Xceed.Grid.DataBoundColumn();
			this.colLCID = new Xceed.Grid.DataBoundColumn();
			this.colTEXTNR = new Xceed.Grid.DataBoundColumn();
			this.colRefrigerant = new Xceed.Grid.DataBoundColumn();
			this.column1 = new Xceed.Grid.Column();
			this.colCategoryID = new Xceed.Grid.DataBoundColumn();
			this.colNeutralName = new Xceed.Grid.DataBoundColumn();
			this.colUserID = new Xceed.Grid.DataBoundColumn();
			this.colFULLNAME = new Xceed.Grid.DataBoundColumn();
			this.dataRowTemplate1 = new Xceed.Grid.DataRow();
			this.celldataRowTemplate1Formula = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1Density = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1Name = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1LCID = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1TEXTNR = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1Refrigerant = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column1 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1CategoryID = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1NeutralName = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1UserID = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1FULLNAME = new Xceed.Grid.DataCell();
			this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
			this.cellcolumnManagerRow1Formula = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1Density = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1Name = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1LCID = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1TEXTNR = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1Refrigerant = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column1 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1CategoryID = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1NeutralName = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1UserID = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1FULLNAME = new Xceed.Grid.ColumnManagerCell();
			this.validationProvider1 = new Xceed.Validation.ValidationProvider();
			this.dataTypeCriterion3 = new Xceed.Validation.DataTypeCriterion("celldataRowTemplate1Name Criterion", Xceed.Validation.ValidationLevel.Error, Xceed.Validation.ValidationDataType.String, true, false, true, customvalidationmessages7);
			this.dataTypeCriterion4 = new Xceed.Validation.DataTypeCriterion("celldataRowTemplate1NeutralName Criterion", Xceed.Validation.ValidationLevel.Error, Xceed.Validation.ValidationDataType.String, true, false, true, customvalidationmessages8);
			this.dataTypeCriterion7 = new Xceed.Validation.DataTypeCriterion("cellinsertionRow1Name Criterion", Xceed.Validation.ValidationLevel.Error, Xceed.Validation.ValidationDataType.String, false, false, true, customvalidationmessages5);
			this.dataTypeCriterion8 = new Xceed.Validation.DataTypeCriterion("cellinsertionRow1NeutralName Criterion", Xceed.Validation.ValidationLevel.Error, Xceed.Validation.ValidationDataType.String, false, false, true, customvalidationmessages6);
			this.buttonAddNew = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.liquidsDataSet1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.validationProvider1)).BeginInit();
			this.SuspendLayout();
			// 
			// liquidsDataSet1
			// 
			this.liquidsDataSet1.DataSetName = "LiquidsDataSet";
			this.liquidsDataSet1.Locale = new System.Globalization.CultureInfo("en-US");
			this.liquidsDataSet1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// okCancelApplyPanel1
			// 
			this.okCancelApplyPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.okCancelApplyPanel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.okCancelApplyPanel1.Location = new System.Drawing.Point(11, 300);
			this.okCancelApplyPanel1.Name = "okCancelApplyPanel1";
			this.okCancelApplyPanel1.Size = new System.Drawing.Size(730, 46);
			this.okCancelApplyPanel1.TabIndex = 0;
			// 
			// grid
			// 
			this.grid.Columns.Add(this.colFormula);
			this.grid.Columns.Add(this.colDensity);
			this.grid.Columns.Add(this.colName);
			this.grid.Columns.Add(this.colLCID);
			this.grid.Columns.Add(this.colTEXTNR);
			this.grid.Columns.Add(this.colRefrigerant);
			this.grid.Columns.Add(this.column1);
			this.grid.Columns.Add(this.colCategoryID);
			this.grid.Columns.Add(this.colNeutralName);
			this.grid.Columns.Add(this.colUserID);
			this.grid.Columns.Add(this.colFULLNAME);
			this.grid.DataRowTemplate = this.dataRowTemplate1;
			this.grid.DataSource = this.liquidsDataSet1.Liquids;
			this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grid.FixedColumnSplitter.Visible = false;
			this.grid.FixedHeaderRows.Add(this.columnManagerRow1);
			this.grid.Location = new System.Drawing.Point(11, 11);
			this.grid.Name = "grid";
			this.grid.RowSelectorPane.Visible = false;
			this.grid.SelectionMode = System.Windows.Forms.SelectionMode.One;
			this.grid.Size = new System.Drawing.Size(730, 289);
			this.grid.TabIndex = 1;
			this.grid.Resize += new System.EventHandler(this.gridControl1_Resize);
			this.grid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridControl1_KeyDown);
			// 
			// colFormula
			// 
			this.colFormula.CanBeGrouped = false;
			this.colFormula.CanBeSorted = false;
			this.colFormula.SortDirection = Xceed.Grid.SortDirection.None;
			this.colFormula.Title = "Formula";
			this.colFormula.VisibleIndex = 2;
			this.colFormula.Width = 90;
			this.colFormula.Initialize("FORMULA");
			// 
			// colDensity
			// 
			this.colDensity.CanBeGrouped = false;
			this.colDensity.CanBeSorted = false;
			this.colDensity.SortDirection = Xceed.Grid.SortDirection.None;
			this.colDensity.Title = "Density";
			this.colDensity.VisibleIndex = 3;
			this.colDensity.Width = 70;
			this.colDensity.Initialize("RHO");
			// 
			// colName
			// 
			this.colName.CanBeGrouped = false;
			this.colName.SortDirection = Xceed.Grid.SortDirection.None;
			this.colName.Title = "Localised Name";
			this.colName.VisibleIndex = 1;
			this.colName.Width = 150;
			this.colName.Initialize("TEXT");
			// 
			// colLCID
			// 
			this.colLCID.SortDirection = Xceed.Grid.SortDirection.None;
			this.colLCID.Title = "LANGID";
			this.colLCID.Visible = false;
			this.colLCID.VisibleIndex = 6;
			this.colLCID.Initialize("LANGID");
			// 
			// colTEXTNR
			// 
			this.colTEXTNR.SortDirection = Xceed.Grid.SortDirection.None;
			this.colTEXTNR.Title = "TEXTID";
			this.colTEXTNR.Visible = false;
			this.colTEXTNR.VisibleIndex = 7;
			this.colTEXTNR.Initialize("TEXTID");
			// 
			// colRefrigerant
			// 
			this.colRefrigerant.CanBeGrouped = false;
			this.colRefrigerant.CanBeSorted = false;
			this.colRefrigerant.SortDirection = Xceed.Grid.SortDirection.None;
			this.colRefrigerant.Title = "Refrigerant";
			this.colRefrigerant.VisibleIndex = 5;
			this.colRefrigerant.Width = 80;
			this.colRefrigerant.Initialize("IsRefrigerant");
			// 
			// column1
			// 
			this.column1.CanBeGrouped = false;
			this.column1.CanBeSorted = false;
			this.column1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
			this.column1.NullText = "kg/m³";
			this.column1.ReadOnly = true;
			this.column1.SortDirection = Xceed.Grid.SortDirection.None;
			this.column1.Title = "Unit";
			this.column1.VisibleIndex = 4;
			this.column1.Width = 45;
			this.column1.Initialize("column1", typeof(string));
			// 
			// colCategoryID
			// 
			this.colCategoryID.CanBeGrouped = false;
			this.colCategoryID.CanBeSorted = false;
			this.colCategoryID.SortDirection = Xceed.Grid.SortDirection.None;
			this.colCategoryID.Title = "CATEGORY";
			this.colCategoryID.Visible = false;
			this.colCategoryID.VisibleIndex = 8;
			this.colCategoryID.Initialize("CATEGORY");
			// 
			// colNeutralName
			// 
			this.colNeutralName.SortDirection = Xceed.Grid.SortDirection.None;
			this.colNeutralName.Title = "Neutral Name";
			this.colNeutralName.VisibleIndex = 0;
			this.colNeutralName.Width = 150;
			this.colNeutralName.Initialize("NeutralName");
			// 
			// colUserID
			// 
			this.colUserID.Title = "UserID";
			this.colUserID.Visible = false;
			this.colUserID.VisibleIndex = 9;
			this.colUserID.Initialize("UserID");
			// 
			// colFULLNAME
			// 
			this.colFULLNAME.Title = "FULLNAME";
			this.colFULLNAME.Visible = false;
			this.colFULLNAME.VisibleIndex = 10;
			this.colFULLNAME.Initialize("FULLNAME");
			// 
			// dataRowTemplate1
			// 
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1Formula);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1Density);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1Name);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1LCID);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1TEXTNR);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1Refrigerant);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column1);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1CategoryID);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1NeutralName);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1UserID);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1FULLNAME);
			this.dataRowTemplate1.Height = 22;
			this.dataRowTemplate1.BeginningEdit += new System.ComponentModel.CancelEventHandler(this.dataRowTemplate1_BeginningEdit);
			// 
			// celldataRowTemplate1Formula
			// 
			this.celldataRowTemplate1Formula.VerticalAlignment = Xceed.Grid.VerticalAlignment.Bottom;
			this.celldataRowTemplate1Formula.Initialize("FORMULA");
			// 
			// celldataRowTemplate1Density
			// 
			this.celldataRowTemplate1Density.VerticalAlignment = Xceed.Grid.VerticalAlignment.Bottom;
			this.celldataRowTemplate1Density.Initialize("RHO");
			// 
			// celldataRowTemplate1Name
			// 
			this.validationProvider1.SetValidationExpression(this.celldataRowTemplate1Name, this.dataTypeCriterion3);
			this.celldataRowTemplate1Name.VerticalAlignment = Xceed.Grid.VerticalAlignment.Bottom;
			this.celldataRowTemplate1Name.Initialize("TEXT");
			// 
			// celldataRowTemplate1LCID
			// 
			this.celldataRowTemplate1LCID.Initialize("LANGID");
			// 
			// celldataRowTemplate1TEXTNR
			// 
			this.celldataRowTemplate1TEXTNR.Initialize("TEXTID");
			// 
			// celldataRowTemplate1Refrigerant
			// 
			this.celldataRowTemplate1Refrigerant.Initialize("IsRefrigerant");
			// 
			// celldataRowTemplate1column1
			// 
			this.celldataRowTemplate1column1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Bottom;
			this.celldataRowTemplate1column1.Initialize("column1");
			// 
			// celldataRowTemplate1CategoryID
			// 
			this.celldataRowTemplate1CategoryID.Initialize("CATEGORY");
			// 
			// celldataRowTemplate1NeutralName
			// 
			this.validationProvider1.SetValidationExpression(this.celldataRowTemplate1NeutralName, this.dataTypeCriterion4);
			this.celldataRowTemplate1NeutralName.VerticalAlignment = Xceed.Grid.VerticalAlignment.Bottom;
			this.celldataRowTemplate1NeutralName.Initialize("NeutralName");
			// 
			// celldataRowTemplate1UserID
			// 
			this.celldataRowTemplate1UserID.Initialize("UserID");
			// 
			// celldataRowTemplate1FULLNAME
			// 
			this.celldataRowTemplate1FULLNAME.Initialize("FULLNAME");
			// 
			// columnManagerRow1
			// 
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1Formula);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1Density);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1Name);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1LCID);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1TEXTNR);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1Refrigerant);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column1);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1CategoryID);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1NeutralName);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1UserID);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1FULLNAME);
			this.columnManagerRow1.Height = 22;
			this.columnManagerRow1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
			this.columnManagerRow1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Bottom;
			// 
			// cellcolumnManagerRow1Formula
			// 
			this.cellcolumnManagerRow1Formula.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
			this.cellcolumnManagerRow1Formula.Tag = "cellcolumnManagerRow1Formula";
			this.cellcolumnManagerRow1Formula.VerticalAlignment = Xceed.Grid.VerticalAlignment.Bottom;
			this.cellcolumnManagerRow1Formula.Initialize("FORMULA");
			// 
			// cellcolumnManagerRow1Density
			// 
			this.cellcolumnManagerRow1Density.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
			this.cellcolumnManagerRow1Density.Tag = "cellcolumnManagerRow1Density";
			this.cellcolumnManagerRow1Density.VerticalAlignment = Xceed.Grid.VerticalAlignment.Bottom;
			this.cellcolumnManagerRow1Density.Initialize("RHO");
			// 
			// cellcolumnManagerRow1Name
			// 
			this.cellcolumnManagerRow1Name.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
			this.cellcolumnManagerRow1Name.Tag = "cellcolumnManagerRow1Name";
			this.cellcolumnManagerRow1Name.VerticalAlignment = Xceed.Grid.VerticalAlignment.Bottom;
			this.cellcolumnManagerRow1Name.Initialize("TEXT");
			// 
			// cellcolumnManagerRow1LCID
			// 
			this.cellcolumnManagerRow1LCID.Initialize("LANGID");
			// 
			// cellcolumnManagerRow1TEXTNR
			// 
			this.cellcolumnManagerRow1TEXTNR.Initialize("TEXTID");
			// 
			// cellcolumnManagerRow1Refrigerant
			// 
			this.cellcolumnManagerRow1Refrigerant.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
			this.cellcolumnManagerRow1Refrigerant.Tag = "cellcolumnManagerRow1Refrigerant";
			this.cellcolumnManagerRow1Refrigerant.VerticalAlignment = Xceed.Grid.VerticalAlignment.Bottom;
			this.cellcolumnManagerRow1Refrigerant.Initialize("IsRefrigerant");
			// 
			// cellcolumnManagerRow1column1
			// 
			this.cellcolumnManagerRow1column1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
			this.cellcolumnManagerRow1column1.Tag = "cellcolumnManagerRow1column1";
			this.cellcolumnManagerRow1column1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Bottom;
			this.cellcolumnManagerRow1column1.Initialize("column1");
			// 
			// cellcolumnManagerRow1CategoryID
			// 
			this.cellcolumnManagerRow1CategoryID.Initialize("CATEGORY");
			// 
			// cellcolumnManagerRow1NeutralName
			// 
			this.cellcolumnManagerRow1NeutralName.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
			this.cellcolumnManagerRow1NeutralName.Tag = "cellcolumnManagerRow1NeutralName";
			this.cellcolumnManagerRow1NeutralName.VerticalAlignment = Xceed.Grid.VerticalAlignment.Bottom;
			this.cellcolumnManagerRow1NeutralName.Initialize("NeutralName");
			// 
			// cellcolumnManagerRow1UserID
			// 
			this.cellcolumnManagerRow1UserID.Initialize("UserID");
			// 
			// cellcolumnManagerRow1FULLNAME
			// 
			this.cellcolumnManagerRow1FULLNAME.Initialize("FULLNAME");
			// 
			// validationProvider1
			// 
			this.validationProvider1.Icon = ((System.Drawing.Icon)(resources.GetObject("validationProvider1.Icon")));
			this.dataTypeCriterion3.CaseSensitive = false;
			this.dataTypeCriterion3.CriterionName = "celldataRowTemplate1Name Criterion";
			this.dataTypeCriterion3.DataType = Xceed.Validation.ValidationDataType.String;
			this.dataTypeCriterion3.RequiredField = true;
			this.dataTypeCriterion3.Trim = true;
			this.dataTypeCriterion4.CaseSensitive = false;
			this.dataTypeCriterion4.CriterionName = "celldataRowTemplate1NeutralName Criterion";
			this.dataTypeCriterion4.DataType = Xceed.Validation.ValidationDataType.String;
			this.dataTypeCriterion4.RequiredField = true;
			this.dataTypeCriterion4.Trim = true;
			this.dataTypeCriterion7.CaseSensitive = false;
			this.dataTypeCriterion7.CriterionName = "cellinsertionRow1Name Criterion";
			this.dataTypeCriterion7.DataType = Xceed.Validation.ValidationDataType.String;
			this.dataTypeCriterion7.RequiredField = false;
			this.dataTypeCriterion7.Trim = true;
			this.dataTypeCriterion8.CaseSensitive = false;
			this.dataTypeCriterion8.CriterionName = "cellinsertionRow1NeutralName Criterion";
			this.dataTypeCriterion8.DataType = Xceed.Validation.ValidationDataType.String;
			this.dataTypeCriterion8.RequiredField = false;
			this.dataTypeCriterion8.Trim = true;
			// 
			// buttonAddNew
			// 
			this.buttonAddNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.buttonAddNew.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonAddNew.Location = new System.Drawing.Point(11, 309);
			this.buttonAddNew.Name = "buttonAddNew";
			this.buttonAddNew.Size = new System.Drawing.Size(102, 25);
			this.buttonAddNew.TabIndex = 5;
			this.buttonAddNew.Text = "Add new liquid";
			this.buttonAddNew.UseVisualStyleBackColor = true;
			this.buttonAddNew.Click += new System.EventHandler(this.buttonAddNew_Click);
			// 
			// FormEditLiquids
			// 
			this.ClientSize = new System.Drawing.Size(752, 346);
			this.Controls.Add(this.buttonAddNew);
			this.Controls.Add(this.grid);
			this.Controls.Add(this.okCancelApplyPanel1);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FormEditLiquids";
			this.Padding = new System.Windows.Forms.Padding(11, 11, 11, 0);
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Edit liquids";
			this.Load += new System.EventHandler(this.FormEditLiquids_Load);
			this.Activated += new System.EventHandler(this.FormEditLiquids_Activated);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormEditLiquids_FormClosing);
			((System.ComponentModel.ISupportInitialize)(this.liquidsDataSet1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.validationProvider1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region Event Handlers
		/// <summary>
		/// Header text is set only for the visible columns, and the hidden ID columns keep their
		/// designer titles.
		/// </summary>
		private void FormEditLiquids_Load(object sender, EventArgs e)
		{
			this.Text = Utils.GetResourceString("FormEditLiquids");
			this.buttonAddNew.Text = Utils.GetResourceString("ButtonNewLiquid");
			cellcolumnManagerRow1Formula.Value = Utils.GetResourceString("FormEditLiquids.cellcolumnManagerRow1Formula");
			cellcolumnManagerRow1Density.Value = Utils.GetResourceString("FormEditLiquids.cellcolumnManagerRow1Density");
			cellcolumnManagerRow1Name.Value = Utils.GetResourceString("FormEditLiquids.cellcolumnManagerRow1Name");
			cellcolumnManagerRow1Refrigerant.Value = Utils.GetResourceString("FormEditLiquids.cellcolumnManagerRow1Refrigerant");
			cellcolumnManagerRow1column1.Value = Utils.GetResourceString("FormEditLiquids.cellcolumnManagerRow1column1");
			cellcolumnManagerRow1NeutralName.Value = Utils.GetResourceString("FormEditLiquids.cellcolumnManagerRow1NeutralName");

			// Binding is suspended so the grid does not refresh for each row during Clear and
			// Merge.
			BindingManagerBase bm = this.BindingContext[this.liquidsDataSet1.Liquids];
			bm.SuspendBinding();
			this.liquidsDataSet1.Clear();
			// Only entries for the current UI culture's LCID are loaded, so localised names match
			// the interface language.
			this.liquidsDataSet1.Merge(Medium.GetLiquids(CultureInfo.CurrentCulture.LCID));
			bm.ResumeBinding();

			// Restores the normal cursor once the data is loaded.
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// Leaves canClose true after a successful check, even when nothing changed. After a failed
		/// check it leaves canClose false and opens the first visible failing cell, which is what
		/// stops OK from closing the dialog.
		/// </summary>
		private void btnApply_Click(object sender, System.EventArgs e)
		{
			if ( validationProvider1.Validate(grid, true, false) )
			{
				this.canClose = true;
				// Any cell still being edited is committed to the table first, so HasChanges sees
				// it and it gets saved.
				if (BindingContext.Contains(this.liquidsDataSet1.Liquids)) 
					BindingContext[this.liquidsDataSet1.Liquids].EndCurrentEdit();
				if( liquidsDataSet1.HasChanges() && canClose )
				{
					// Both updates read the same Added, Modified and Deleted row states from the
					// dataset.
					Medium.UpdateLiquidsInUserDb(liquidsDataSet1);

					if (Profile.CurrentProfile.Options.Mode == Mode.Professional)
						Medium.UpdateLiquidsInApplicationDb(liquidsDataSet1);

					// AcceptChanges comes only after both updates, because it clears the row
					// states. Called earlier, the application database would receive nothing.
					liquidsDataSet1.AcceptChanges();
				}
			}
			else
			{
				// A false canClose makes FormClosing cancel, so OK leaves the dialog open while
				// errors remain.
				this.canClose = false;
				string errorMessage;
				// Rows and cells are scanned in grid order. With failures in rows 2 and 5, the
				// editor opens in row 2.
				foreach(Xceed.Grid.DataRow row in this.grid.DataRows)
				{
					foreach( Xceed.Grid.DataCell cell in row.Cells )
					{
						errorMessage = this.validationProvider1.GetValidationError(cell);
						// Only the first visible cell with an error is opened for editing. Hidden
						// cells are skipped because the user cannot reach them.
						if ( cell.Visible && errorMessage != string.Empty )
						{
							cell.EnterEdit();
							return;
						}
					}
				}
			}
		}

		/// <summary>
		/// Rows with a TEXTID below 100000 are built-in entries. Outside professional mode they are
		/// read-only here, and the Delete key handler applies the same limit.
		/// </summary>
		private void dataRowTemplate1_BeginningEdit(object sender, System.ComponentModel.CancelEventArgs e)
		{
			//force only custome localisations to allow change
			if( (int)((Xceed.Grid.DataRow)sender).Cells["TEXTID"].Value < 100000 && Profile.CurrentProfile.Options.Mode != Mode.Professional)
				e.Cancel = true;
		}

		/// <summary>
		/// A cell still being edited is committed first so HasChanges can see it. With no pending
		/// changes nothing is asked and canClose stays true.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.canClose = true;
			if (BindingContext.Contains(this.liquidsDataSet1.Liquids)) 
				BindingContext[this.liquidsDataSet1.Liquids].EndCurrentEdit();
			if (this.liquidsDataSet1.HasChanges())
			{
				// Yes saves, and a failed validation keeps the dialog open. No reverts every
				// pending change.
				DialogResult dr = MessageBox.Show(Utils.GetResourceString("DataChanged"), this.Text, MessageBoxButtons.YesNo);
				if( dr == DialogResult.Yes )
				{
					// Unlike Apply, a failure here opens no cell. It only sets canClose false so
					// the dialog stays open.
					if (validationProvider1.Validate(grid, true, false) ) 
					{
						Medium.UpdateLiquidsInUserDb(liquidsDataSet1);

						if (Profile.CurrentProfile.Options.Mode == Mode.Professional)
							Medium.UpdateLiquidsInApplicationDb(liquidsDataSet1);

						liquidsDataSet1.AcceptChanges();
						this.canClose = true;
					}
					else
						this.canClose = false;
				}
				else
				{
					// RejectChanges restores edited and deleted rows and drops rows added with the
					// add button since the last AcceptChanges.
					liquidsDataSet1.RejectChanges();
						this.canClose = true;
				}
			}
		}

		private void gridControl1_Resize(object sender, System.EventArgs e)
		{
			// The two name columns take up whatever width is left over.
			Utils.ResizeGridColumns(grid, colNeutralName.VisibleIndex, colName.VisibleIndex);
		}

		private void FormEditLiquids_Activated(object sender, System.EventArgs e)
		{
			// Unsubscribing means the columns are fitted only on the first activation, once the
			// grid has its final size.
			Activated -= new EventHandler(FormEditLiquids_Activated);
			gridControl1_Resize(sender,e);
		}

		/// <summary>
		/// Delete removes the row at once with no prompt. The removal stays pending until it is
		/// saved or rejected.
		/// </summary>
		private void gridControl1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// The insertion row is excluded because only data rows carry a TEXTID cell to test.
			if ( e.KeyData == Keys.Delete && grid.CurrentRow != null && !(grid.CurrentRow is InsertionRow)) 
			{
				// For example, a row with TEXTID 500 is kept outside professional mode, while a
				// row with TEXTID 100000 or higher is removed.
				if ((int)((Xceed.Grid.DataRow)grid.CurrentRow).Cells["TEXTID"].Value < 100000 && Profile.CurrentProfile.Options.Mode != Mode.Professional)
					return;
				grid.CurrentRow.Remove();
			}
		}

		private void FormEditLiquids_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// Closing is cancelled by any means, the window's close box included, until a later
			// Apply succeeds or Cancel resets the flag.
			e.Cancel = !canClose;
		}

		/// <summary>
		/// OK runs the same save path as Apply and closes only if that validation passed.
		/// </summary>
		private void btnOk_Click(object sender, System.EventArgs e)
		{
			this.btnApply_Click(sender, e);
		}

		/// <summary>
		/// The new row's TEXTID comes from Medium.GetNextTEXTNR, so a second click gives another
		/// row with a different number.
		/// </summary>
		private void buttonAddNew_Click(object sender, System.EventArgs e)
		{
			this.buttonAddNew.Enabled = false;
			// The new row starts with empty names and zero density, so the required-name criteria
			// fail until the user fills them in. The current LCID and a fresh TEXTNR make it a
			// custom entry that stays editable.
			liquidsDataSet1.Liquids.AddLiquidsRow(
				"",
				0,
				"",
				CultureInfo.CurrentCulture.LCID,
				Medium.GetNextTEXTNR(),
				false,
				12,
                string.Empty,
                string.Empty,string.Empty);
			// The new row is added at the end, so the grid scrolls there to show it.
			this.grid.Scroll(ScrollDirection.ToBottom);
			// The button is enabled again once the row exists and the grid has scrolled, so each
			// click adds exactly one row.
			this.buttonAddNew.Enabled = true;
		}

		#endregion

	}
}
