/*
 * Shows the gases table in an editable grid, loads it for the current culture in Load, and saves
 * it through Medium when the user presses Apply, OK or Cancel. The K, Z and molar mass cells are
 * checked by rule criteria set in the constructor, and the Name and NeutralName cells by
 * required-string criteria. Apply validates, commits the pending edit and writes the changes. OK
 * just calls Apply, and Cancel asks whether to save or discard. The canClose field is what links
 * these buttons to closing: each handler sets it, and the Closing handler reads it. Rows whose
 * TEXTID is below 100000 can only be edited or deleted in Superuser mode.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;

using Pelvirel.Valvestar.Rules;
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.DAL.Mediums;
using Pelvirel.Valvestar.Core.Profiles;
using Xceed.Validation;

namespace Pelvirel.Valvestar.UI
{
	public class FormEditGases : System.Windows.Forms.Form
	{
		/// <summary>
		/// In-memory gases table used as the grid's DataSource. Load refills it, and Apply and
		/// Cancel write it back or reject its changes.
		/// </summary>
		private Pelvirel.Valvestar.Core.DAL.Mediums.GasesDataSet gasesDataSet1;
		private Pelvirel.Valvestar.UI.OkCancelApplyPanel okCancelApplyPanel1;
		private Xceed.Grid.GridControl grid;
		/// <summary>
		/// Starts true, so closing is not blocked until a failed validation sets it false. It then
		/// stays false until a later Apply or Cancel sets it true again.
		/// </summary>
		private bool canClose = true;
		private Xceed.Grid.ColumnManagerRow columnManagerRow1;
		private Xceed.Grid.DataRow dataRowTemplate1;
		private Xceed.Grid.DataBoundColumn colFormula;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1Formula;
		private Xceed.Grid.DataCell celldataRowTemplate1Formula;
		private Xceed.Grid.DataBoundColumn colMolarmass;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1Molarmass;
		private Xceed.Grid.DataCell celldataRowTemplate1Molarmass;
		private Xceed.Grid.DataBoundColumn colK;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1K;
		private Xceed.Grid.DataCell celldataRowTemplate1K;
		private Xceed.Grid.DataBoundColumn colZ;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1Z;
		private Xceed.Grid.DataCell celldataRowTemplate1Z;
		private Xceed.Grid.DataBoundColumn colName;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1Name;
		private Xceed.Grid.DataCell celldataRowTemplate1Name;
		private Xceed.Grid.DataBoundColumn colLCID;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1LCID;
		private Xceed.Grid.DataCell celldataRowTemplate1LCID;
		private Xceed.Grid.DataBoundColumn colTEXTNR;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1TEXTNR;
		private Xceed.Grid.DataCell celldataRowTemplate1TEXTNR;
		private Xceed.Grid.DataBoundColumn colRefrigerant;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1Refrigerant;
		private Xceed.Grid.DataCell celldataRowTemplate1Refrigerant;
		private Xceed.Grid.DataBoundColumn colCategoryID;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1CategoryID;
		private Xceed.Grid.DataCell celldataRowTemplate1CategoryID;
		private Xceed.Grid.DataBoundColumn colNeutralName;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1NeutralName;
		private Xceed.Grid.DataCell celldataRowTemplate1NeutralName;
		private Xceed.Grid.DataBoundColumn colUserID;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1UserID;
		private Xceed.Grid.DataCell celldataRowTemplate1UserID;
		private Xceed.Grid.DataBoundColumn colFULLNAME;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1FULLNAME;
		private Xceed.Grid.DataCell celldataRowTemplate1FULLNAME;
		/// <summary>
		/// Unbound, read-only "Unit" column. Its cells hold no value unless one is set, so they
		/// show the NullText given in InitializeComponent.
		/// </summary>
		private Xceed.Grid.Column column1;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column1;
		private Xceed.Grid.DataCell celldataRowTemplate1column1;
		private Xceed.Validation.ConstantValueCriterion constantValueCriterion1;
		/// <summary>
		/// Holds the criteria attached to the row template cells. Apply and Cancel call Validate on
		/// the whole grid, and Apply then calls GetValidationError cell by cell to find the first
		/// failure.
		/// </summary>
		private Xceed.Validation.ValidationProvider validationProvider1;
		private Xceed.Validation.DataTypeCriterion dataTypeCriterion5;
		private Xceed.Validation.DataTypeCriterion dataTypeCriterion6;
		private System.Windows.Forms.Button buttonAddNew;
		private Xceed.Validation.DataTypeCriterion dataTypeCriterion1;
		private Xceed.Validation.DataTypeCriterion dataTypeCriterion2;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Builds the controls, then sets the molar mass display format from the current profile's
		/// AD2000A2 units. It also attaches rule criteria to the template's K, Z and molar mass
		/// cells, the same way InitializeComponent attaches the Name and NeutralName criteria.
		/// </summary>
		public FormEditGases()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Enter triggers OK and Escape triggers Cancel, so both keys go through the same save
			// and prompt paths.
			this.AcceptButton=this.okCancelApplyPanel1.btnOk;
			this.CancelButton=this.okCancelApplyPanel1.btnCancel;

			//Subscribe to events exposed by OkCancelApplyPanel1
			this.okCancelApplyPanel1.btnApply.Click+=new System.EventHandler(this.btnApply_Click);
			this.okCancelApplyPanel1.btnOk.Click+=new System.EventHandler(this.btnOk_Click);
			this.okCancelApplyPanel1.btnCancel.Click+=new System.EventHandler(this.btnCancel_Click);

			//Formats
			this.colMolarmass.FormatSpecifier=Profile.CurrentProfile.Options.UnitsInfo[UnitsByStandard.AD2000A2].MolarMass.Format;
	
			//Validations
			//"K" column must be >1
			this.validationProvider1.SetValidationExpression((object)this.celldataRowTemplate1K,
				new InputValueCriterionWithRule(new IsentropicExponentRule(),this.celldataRowTemplate1K.CellEditorManager.TemplateControl,true,ValidationLevel.Errors | ValidationLevel.Warnings,"free")
				);
		
		//Z value
			this.validationProvider1.SetValidationExpression((object)this.celldataRowTemplate1Z,
				new InputValueCriterionWithRule(new CompresibilityRule(),this.celldataRowTemplate1Z.CellEditorManager.TemplateControl,true,ValidationLevel.Errors | ValidationLevel.Warnings,"free")
				);

			//"Molar mass" column must be >0
			this.validationProvider1.SetValidationExpression((object)this.celldataRowTemplate1Molarmass,
				new InputValueCriterionWithRule(new MolarMassRule(),this.celldataRowTemplate1Molarmass.CellEditorManager.TemplateControl,true,ValidationLevel.Errors | ValidationLevel.Warnings,"kg_kmol")
				);
		

		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			Xceed.Validation.CustomValidationMessages customValidationMessages1 = new Xceed.Validation.CustomValidationMessages();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormEditGases));
			Xceed.Validation.CustomValidationMessages customValidationMessages2 = new Xceed.Validation.CustomValidationMessages();
			Xceed.Validation.CustomValidationMessages customValidationMessages4 = new Xceed.Validation.CustomValidationMessages();
			Xceed.Validation.CustomValidationMessages customValidationMessages6 = new Xceed.Validation.CustomValidationMessages();
			Xceed.Validation.CustomValidationMessages customValidationMessages7 = new Xceed.Validation.CustomValidationMessages();
			this.gasesDataSet1 = new Pelvirel.Valvestar.Core.DAL.Mediums.GasesDataSet();
			this.okCancelApplyPanel1 = new Pelvirel.Valvestar.UI.OkCancelApplyPanel();
			this.grid = new Xceed.Grid.GridControl();
			this.colFormula = new Xceed.Grid.DataBoundColumn();
			this.colMolarmass = new Xceed.Grid.DataBoundColumn();
			this.colK = new Xceed.Grid.DataBoundColumn();
			this.colZ = new Xceed.Grid.DataBoundColumn();
			this.colName = new Xceed.Grid.DataBoundColumn();
			this.colLCID = new Xceed.Grid.DataBoundColumn();
			this.colTEXTNR = new Xceed.Grid.DataBoundColumn();
			this.colRefrigerant = new Xceed.Grid.DataBoundColumn();
			this.colCategoryID = new Xceed.Grid.DataBoundColumn();
			this.colNeutralName = new Xceed.Grid.DataBoundColumn();
			this.colUserID = new Xceed.Grid.DataBoundColumn();
			this.colFULLNAME = new Xceed.Grid.DataBoundColumn();
			this.column1 = new Xceed.Grid.Column();
			this.dataRowTemplate1 = new Xceed.Grid.DataRow();
			this.celldataRowTemplate1Formula = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1Molarmass = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1K = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1Z = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1Name = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1LCID = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1TEXTNR = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1Refrigerant = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1CategoryID = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1NeutralName = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1UserID = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1FULLNAME = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column1 = new Xceed.Grid.DataCell();
			this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
			this.cellcolumnManagerRow1Formula = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1Molarmass = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1K = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1Z = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1Name = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1LCID = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1TEXTNR = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1Refrigerant = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1CategoryID = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1NeutralName = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1UserID = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1FULLNAME = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column1 = new Xceed.Grid.ColumnManagerCell();
			this.constantValueCriterion1 = new Xceed.Validation.ConstantValueCriterion("celldataRowTemplate1K Criterion", Xceed.Validation.ValidationLevel.Errors, Xceed.Validation.CompareValueOperator.GreaterThanOrEqual, 1, Xceed.Validation.ValidationDataType.Double, true, false, true, customValidationMessages1);
			this.validationProvider1 = new Xceed.Validation.ValidationProvider();
			this.dataTypeCriterion1 = new Xceed.Validation.DataTypeCriterion("celldataRowTemplate1Name Criterion", Xceed.Validation.ValidationLevel.Errors | Xceed.Validation.ValidationLevel.Warnings, Xceed.Validation.ValidationDataType.String, true, false, true, customValidationMessages2);
			this.dataTypeCriterion2 = new Xceed.Validation.DataTypeCriterion("celldataRowTemplate1NeutralName Criterion", Xceed.Validation.ValidationLevel.Errors | Xceed.Validation.ValidationLevel.Warnings, Xceed.Validation.ValidationDataType.String, true, false, true, customValidationMessages4);
			this.dataTypeCriterion5 = new Xceed.Validation.DataTypeCriterion("cellinsertionRow1Name Criterion", Xceed.Validation.ValidationLevel.Warnings, Xceed.Validation.ValidationDataType.String, true, false, true, customValidationMessages6);
			this.dataTypeCriterion6 = new Xceed.Validation.DataTypeCriterion("cellinsertionRow1NeutralName Criterion", Xceed.Validation.ValidationLevel.Warnings, Xceed.Validation.ValidationDataType.String, true, false, true, customValidationMessages7);
			this.buttonAddNew = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.gasesDataSet1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.validationProvider1)).BeginInit();
			this.SuspendLayout();
			// 
			// gasesDataSet1
			// 
			this.gasesDataSet1.DataSetName = "GasesDataSet";
			this.gasesDataSet1.Locale = new System.Globalization.CultureInfo("en-US");
			this.gasesDataSet1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// okCancelApplyPanel1
			// 
			this.okCancelApplyPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.okCancelApplyPanel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.okCancelApplyPanel1.Location = new System.Drawing.Point(11, 300);
			this.okCancelApplyPanel1.Name = "okCancelApplyPanel1";
			this.okCancelApplyPanel1.Size = new System.Drawing.Size(730, 46);
			this.okCancelApplyPanel1.TabIndex = 2;
			// 
			// grid
			// 
			this.grid.Columns.Add(this.colFormula);
			this.grid.Columns.Add(this.colMolarmass);
			this.grid.Columns.Add(this.colK);
			this.grid.Columns.Add(this.colZ);
			this.grid.Columns.Add(this.colName);
			this.grid.Columns.Add(this.colLCID);
			this.grid.Columns.Add(this.colTEXTNR);
			this.grid.Columns.Add(this.colRefrigerant);
			this.grid.Columns.Add(this.colCategoryID);
			this.grid.Columns.Add(this.colNeutralName);
			this.grid.Columns.Add(this.colUserID);
			this.grid.Columns.Add(this.colFULLNAME);
			this.grid.Columns.Add(this.column1);
			this.grid.DataRowTemplate = this.dataRowTemplate1;
			this.grid.DataSource = this.gasesDataSet1.Gases;
			this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grid.FixedColumnSplitter.Visible = false;
			this.grid.FixedHeaderRows.Add(this.columnManagerRow1);
			this.grid.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
			this.grid.Location = new System.Drawing.Point(11, 11);
			this.grid.Name = "grid";
			this.grid.RowSelectorPane.Visible = false;
			this.grid.SelectionMode = System.Windows.Forms.SelectionMode.One;
			this.grid.Size = new System.Drawing.Size(730, 289);
			this.grid.TabIndex = 3;
			this.grid.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
			this.grid.Resize += new System.EventHandler(this.gridControl1_Resize);
			this.grid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridControl1_KeyDown);
			// 
			// colFormula
			// 
			this.colFormula.CanBeGrouped = false;
			this.colFormula.CanBeSorted = false;
			this.colFormula.SortDirection = Xceed.Grid.SortDirection.Neutral;
			this.colFormula.Title = "Formula";
			this.colFormula.VisibleIndex = 2;
			this.colFormula.Width = 90;
			this.colFormula.Initialize("FORMULA");
			// 
			// colMolarmass
			// 
			this.colMolarmass.CanBeGrouped = false;
			this.colMolarmass.CanBeSorted = false;
			this.colMolarmass.SortDirection = Xceed.Grid.SortDirection.Neutral;
			this.colMolarmass.Title = "Molar mass";
			this.colMolarmass.VisibleIndex = 3;
			this.colMolarmass.Width = 70;
			this.colMolarmass.Initialize("M");
			// 
			// colK
			// 
			this.colK.CanBeGrouped = false;
			this.colK.CanBeSorted = false;
			this.colK.FormatSpecifier = "0.00";
			this.colK.SortDirection = Xceed.Grid.SortDirection.Neutral;
			this.colK.Title = "K";
			this.colK.VisibleIndex = 5;
			this.colK.Width = 50;
			this.colK.Initialize("K");
			// 
			// colZ
			// 
			this.colZ.CanBeGrouped = false;
			this.colZ.CanBeSorted = false;
			this.colZ.FormatSpecifier = "0.##";
			this.colZ.SortDirection = Xceed.Grid.SortDirection.Neutral;
			this.colZ.Title = "Z";
			this.colZ.VisibleIndex = 6;
			this.colZ.Width = 50;
			this.colZ.Initialize("Z");
			// 
			// colName
			// 
			this.colName.CanBeGrouped = false;
			this.colName.SortDirection = Xceed.Grid.SortDirection.Neutral;
			this.colName.Title = "Localised Name";
			this.colName.VisibleIndex = 1;
			this.colName.Width = 150;
			this.colName.Initialize("TEXT");
			// 
			// colLCID
			// 
			this.colLCID.SortDirection = Xceed.Grid.SortDirection.Neutral;
			this.colLCID.Title = "LANGID";
			this.colLCID.Visible = false;
			this.colLCID.VisibleIndex = 8;
			this.colLCID.Initialize("LANGID");
			// 
			// colTEXTNR
			// 
			this.colTEXTNR.SortDirection = Xceed.Grid.SortDirection.Neutral;
			this.colTEXTNR.Title = "TEXTID";
			this.colTEXTNR.Visible = false;
			this.colTEXTNR.VisibleIndex = 9;
			this.colTEXTNR.Initialize("TEXTID");
			// 
			// colRefrigerant
			// 
			this.colRefrigerant.CanBeGrouped = false;
			this.colRefrigerant.CanBeSorted = false;
			this.colRefrigerant.NullText = "";
			this.colRefrigerant.SortDirection = Xceed.Grid.SortDirection.Neutral;
			this.colRefrigerant.Title = "Refrigerant";
			this.colRefrigerant.VisibleIndex = 7;
			this.colRefrigerant.Width = 80;
			this.colRefrigerant.Initialize("IsRefrigerant");
			// 
			// colCategoryID
			// 
			this.colCategoryID.SortDirection = Xceed.Grid.SortDirection.Neutral;
			this.colCategoryID.Title = "CATEGORY";
			this.colCategoryID.Visible = false;
			this.colCategoryID.VisibleIndex = 10;
			this.colCategoryID.Initialize("CATEGORY");
			// 
			// colNeutralName
			// 
			this.colNeutralName.Title = "Neutral Name";
			this.colNeutralName.VisibleIndex = 0;
			this.colNeutralName.Width = 150;
			this.colNeutralName.Initialize("NeutralName");
			// 
			// colUserID
			// 
			this.colUserID.Title = "UserID";
			this.colUserID.Visible = false;
			this.colUserID.VisibleIndex = 11;
			this.colUserID.Initialize("UserID");
			// 
			// colFULLNAME
			// 
			this.colFULLNAME.Title = "FULLNAME";
			this.colFULLNAME.Visible = false;
			this.colFULLNAME.VisibleIndex = 12;
			this.colFULLNAME.Initialize("FULLNAME");
			// 
			// column1
			// 
			this.column1.CanBeGrouped = false;
			this.column1.CanBeSorted = false;
			this.column1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.column1.NullText = "kg/kmol";
			this.column1.ReadOnly = true;
			this.column1.Title = "Unit";
			this.column1.VisibleIndex = 4;
			this.column1.Width = 55;
			this.column1.Initialize("column1", typeof(System.String));
			// 
			// dataRowTemplate1
			// 
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1Formula);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1Molarmass);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1K);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1Z);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1Name);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1LCID);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1TEXTNR);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1Refrigerant);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1CategoryID);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1NeutralName);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1UserID);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1FULLNAME);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column1);
			this.dataRowTemplate1.Height = 22;
			this.dataRowTemplate1.BeginningEdit += new System.ComponentModel.CancelEventHandler(this.dataRowTemplate1_BeginningEdit);
			// 
			// celldataRowTemplate1Formula
			// 
			this.celldataRowTemplate1Formula.Initialize("FORMULA");
			// 
			// celldataRowTemplate1Molarmass
			// 
			this.celldataRowTemplate1Molarmass.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.celldataRowTemplate1Molarmass.Initialize("M");
			// 
			// celldataRowTemplate1K
			// 
			this.celldataRowTemplate1K.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.celldataRowTemplate1K.Initialize("K");
			// 
			// celldataRowTemplate1Z
			// 
			this.celldataRowTemplate1Z.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
			this.celldataRowTemplate1Z.Initialize("Z");
			// 
			// celldataRowTemplate1Name
			// 
			this.validationProvider1.SetValidationExpression(this.celldataRowTemplate1Name, this.dataTypeCriterion1);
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
			this.celldataRowTemplate1Refrigerant.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
			this.celldataRowTemplate1Refrigerant.Initialize("IsRefrigerant");
			// 
			// celldataRowTemplate1CategoryID
			// 
			this.celldataRowTemplate1CategoryID.Initialize("CATEGORY");
			// 
			// celldataRowTemplate1NeutralName
			// 
			this.validationProvider1.SetValidationExpression(this.celldataRowTemplate1NeutralName, this.dataTypeCriterion2);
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
			// celldataRowTemplate1column1
			// 
			this.celldataRowTemplate1column1.Initialize("column1");
			// 
			// columnManagerRow1
			// 
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1Formula);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1Molarmass);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1K);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1Z);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1Name);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1LCID);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1TEXTNR);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1Refrigerant);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1CategoryID);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1NeutralName);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1UserID);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1FULLNAME);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column1);
			this.columnManagerRow1.Height = 22;
			// 
			// cellcolumnManagerRow1Formula
			// 
			this.cellcolumnManagerRow1Formula.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
			this.cellcolumnManagerRow1Formula.Tag = "cellcolumnManagerRow1Formula";
			this.cellcolumnManagerRow1Formula.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
			this.cellcolumnManagerRow1Formula.Initialize("FORMULA");
			// 
			// cellcolumnManagerRow1Molarmass
			// 
			this.cellcolumnManagerRow1Molarmass.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
			this.cellcolumnManagerRow1Molarmass.Tag = "cellcolumnManagerRow1Molarmass";
			this.cellcolumnManagerRow1Molarmass.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
			this.cellcolumnManagerRow1Molarmass.Initialize("M");
			// 
			// cellcolumnManagerRow1K
			// 
			this.cellcolumnManagerRow1K.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
			this.cellcolumnManagerRow1K.Tag = "cellcolumnManagerRow1K";
			this.cellcolumnManagerRow1K.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
			this.cellcolumnManagerRow1K.Initialize("K");
			// 
			// cellcolumnManagerRow1Z
			// 
			this.cellcolumnManagerRow1Z.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
			this.cellcolumnManagerRow1Z.Tag = "cellcolumnManagerRow1Z";
			this.cellcolumnManagerRow1Z.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
			this.cellcolumnManagerRow1Z.Initialize("Z");
			// 
			// cellcolumnManagerRow1Name
			// 
			this.cellcolumnManagerRow1Name.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
			this.cellcolumnManagerRow1Name.Tag = "cellcolumnManagerRow1Name";
			this.cellcolumnManagerRow1Name.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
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
			this.cellcolumnManagerRow1Refrigerant.Tag = "cellcolumnManagerRow1Refrigerant";
			this.cellcolumnManagerRow1Refrigerant.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
			this.cellcolumnManagerRow1Refrigerant.Initialize("IsRefrigerant");
			// 
			// cellcolumnManagerRow1CategoryID
			// 
			this.cellcolumnManagerRow1CategoryID.Initialize("CATEGORY");
			// 
			// cellcolumnManagerRow1NeutralName
			// 
			this.cellcolumnManagerRow1NeutralName.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
			this.cellcolumnManagerRow1NeutralName.Tag = "cellcolumnManagerRow1NeutralName";
			this.cellcolumnManagerRow1NeutralName.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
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
			// cellcolumnManagerRow1column1
			// 
			this.cellcolumnManagerRow1column1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
			this.cellcolumnManagerRow1column1.Tag = "cellcolumnManagerRow1column1";
			this.cellcolumnManagerRow1column1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
			this.cellcolumnManagerRow1column1.Initialize("column1");
			// 
			// constantValueCriterion1
			// 
			this.constantValueCriterion1.CaseSensitive = false;
			this.constantValueCriterion1.Constant = 1;
			this.constantValueCriterion1.CriterionName = "celldataRowTemplate1K Criterion";
			this.constantValueCriterion1.DataType = Xceed.Validation.ValidationDataType.Double;
			this.constantValueCriterion1.Operator = Xceed.Validation.CompareValueOperator.GreaterThanOrEqual;
			this.constantValueCriterion1.RequiredField = true;
			this.constantValueCriterion1.Trim = true;
			this.constantValueCriterion1.ValidationLevel = Xceed.Validation.ValidationLevel.Errors;
			// 
			// validationProvider1
			// 
			this.validationProvider1.Icon = ((System.Drawing.Icon)(resources.GetObject("validationProvider1.Icon")));
			// 
			// dataTypeCriterion1
			// 
			this.dataTypeCriterion1.CaseSensitive = false;
			this.dataTypeCriterion1.CriterionName = "celldataRowTemplate1Name Criterion";
			this.dataTypeCriterion1.DataType = Xceed.Validation.ValidationDataType.String;
			this.dataTypeCriterion1.RequiredField = true;
			this.dataTypeCriterion1.Trim = true;
			// 
			// dataTypeCriterion2
			// 
			this.dataTypeCriterion2.CaseSensitive = false;
			this.dataTypeCriterion2.CriterionName = "celldataRowTemplate1NeutralName Criterion";
			this.dataTypeCriterion2.DataType = Xceed.Validation.ValidationDataType.String;
			this.dataTypeCriterion2.RequiredField = true;
			this.dataTypeCriterion2.Trim = true;
			// 
			// dataTypeCriterion5
			// 
			this.dataTypeCriterion5.CaseSensitive = false;
			this.dataTypeCriterion5.CriterionName = "cellinsertionRow1Name Criterion";
			this.dataTypeCriterion5.DataType = Xceed.Validation.ValidationDataType.String;
			this.dataTypeCriterion5.RequiredField = true;
			this.dataTypeCriterion5.Trim = true;
			this.dataTypeCriterion5.ValidationLevel = Xceed.Validation.ValidationLevel.Warnings;
			// 
			// dataTypeCriterion6
			// 
			this.dataTypeCriterion6.CaseSensitive = false;
			this.dataTypeCriterion6.CriterionName = "cellinsertionRow1NeutralName Criterion";
			this.dataTypeCriterion6.DataType = Xceed.Validation.ValidationDataType.String;
			this.dataTypeCriterion6.RequiredField = true;
			this.dataTypeCriterion6.Trim = true;
			this.dataTypeCriterion6.ValidationLevel = Xceed.Validation.ValidationLevel.Warnings;
			// 
			// buttonAddNew
			// 
			this.buttonAddNew.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.buttonAddNew.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonAddNew.Location = new System.Drawing.Point(11, 310);
			this.buttonAddNew.Name = "buttonAddNew";
			this.buttonAddNew.Size = new System.Drawing.Size(102, 25);
			this.buttonAddNew.TabIndex = 4;
			this.buttonAddNew.Text = "Add new gas";
			this.buttonAddNew.UseVisualStyleBackColor = true;
			this.buttonAddNew.Click += new System.EventHandler(this.buttonAddNew_Click);
			// 
			// FormEditGases
			// 
			this.ClientSize = new System.Drawing.Size(752, 346);
			this.Controls.Add(this.buttonAddNew);
			this.Controls.Add(this.grid);
			this.Controls.Add(this.okCancelApplyPanel1);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FormEditGases";
			this.Padding = new System.Windows.Forms.Padding(11, 11, 11, 0);
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Edit gases";
			this.Load += new System.EventHandler(this.FormEditGases_Load);
			this.Activated += new System.EventHandler(this.FormEditGases_Activated);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FormEditGases_Closing);
			((System.ComponentModel.ISupportInitialize)(this.gasesDataSet1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.validationProvider1)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		private void FormEditGases_Load(object sender, System.EventArgs e)
		{
			//Resource Strings
			this.Text=Core.Utils.GetResourceString("FormEditGases");
			this.buttonAddNew.Text=Core.Utils.GetResourceString("ButtonNewGas");
			
			//Grid
			this.cellcolumnManagerRow1Formula.Value = Core.Utils.GetResourceString("FormEditGases.cellcolumnManagerRow1Formula");
			// As with Formula above, only the visible columns get localised headers; the hidden
			// LANGID, TEXTID, CATEGORY, UserID and FULLNAME columns keep their designer titles.
			this.cellcolumnManagerRow1Molarmass.Value = Core.Utils.GetResourceString("FormEditGases.cellcolumnManagerRow1Molarmass");
			this.cellcolumnManagerRow1K.Value = Core.Utils.GetResourceString("FormEditGases.cellcolumnManagerRow1K");
			this.cellcolumnManagerRow1Z.Value = Core.Utils.GetResourceString("FormEditGases.cellcolumnManagerRow1Z");
			this.cellcolumnManagerRow1Name.Value = Core.Utils.GetResourceString("FormEditGases.cellcolumnManagerRow1Name");
			this.cellcolumnManagerRow1Refrigerant.Value = Core.Utils.GetResourceString("FormEditGases.cellcolumnManagerRow1Refrigerant");
			this.cellcolumnManagerRow1NeutralName.Value = Core.Utils.GetResourceString("FormEditGases.cellcolumnManagerRow1NeutralName");
			this.cellcolumnManagerRow1column1.Value = Core.Utils.GetResourceString("FormEditGases.cellcolumnManagerRow1column1");
			
			//Load components
			BindingManagerBase bm = this.BindingContext[this.gasesDataSet1.Gases];
			// Binding is suspended while the table is cleared and refilled, so the grid does not
			// react to each row removal and merge. Gases are loaded for the current culture's
			// LCID.
			bm.SuspendBinding();
			// Merge copies the fetched rows in, and the Clear before it means the table then holds
			// only what GetGases returned for this LCID.
			this.gasesDataSet1.Clear();
			this.gasesDataSet1.Merge(Medium.GetGases(CultureInfo.CurrentCulture.LCID));
			
			bm.ResumeBinding();

			// Restores the default cursor once loading has finished.
			Cursor.Current = Cursors.Default;

		}

		/// <summary>
		/// Validates every grid cell before anything is written, so a grid with any failing cell
		/// reaches neither database.
		/// </summary>
		private void btnApply_Click(object sender, System.EventArgs e)
		{
			if (this.validationProvider1.Validate(this.grid,true,false))
			{
				this.canClose = true;
				// This commits a pending edit on the current row to the DataTable. Otherwise
				// HasChanges would miss the value still being typed.
				if (this.BindingContext.Contains(this.gasesDataSet1.Gases)) {this.BindingContext[this.gasesDataSet1.Gases].EndCurrentEdit();}
				// When nothing was edited, HasChanges is false and nothing is written, but
				// canClose is still true, so OK closes the dialog.
				if ((this.gasesDataSet1.HasChanges()) && (this.canClose))
				{
					// The user database is always updated, and the application database only for
					// administrators.
					Medium.UpdateGasesInUserDb(this.gasesDataSet1);
					//Only if mode is admin
					if (Profile.CurrentProfile.Options.Mode==Mode.Superuser)
					{
						Medium.UpdateGasesInApplicationDb(this.gasesDataSet1);
					}
					// AcceptChanges runs after both updates so saved rows are no longer marked as
					// changed. A later Apply or Cancel then won't write them again.
					this.gasesDataSet1.AcceptChanges();
				}
			}
			else
			{
				// Setting canClose to false makes the Closing handler cancel, so OK leaves the
				// dialog open. The loop below puts the first visible cell that has an error into
				// edit mode, then stops.
				this.canClose = false;
				//Find which is the error to show it
				foreach (Xceed.Grid.DataRow row in this.grid.DataRows)
				{
					foreach (Xceed.Grid.DataCell cell in row.Cells)
					{
						string err=this.validationProvider1.GetValidationError(cell);
						if ((cell.Visible) && (err!=""))
						{
							// EnterEdit opens the failing cell for the user, and the return ends
							// both loops, so only the first failure in row order is opened. Hidden
							// cells are passed over, because the visibility check comes before it.
							cell.EnterEdit();
							return;
						}
					}
				}

			}
		}

		/// <summary>
		/// Rows with a TEXTID below 100000 are treated as gases from the application database.
		/// Non-administrators may view them but not edit them; rows at or above that value stay
		/// editable by everyone.
		/// </summary>
		private void dataRowTemplate1_BeginningEdit(object sender, System.ComponentModel.CancelEventArgs e)
		{
			//Only if mode is admin you can edit fixed aplication DB's gases
			if (((int)((Xceed.Grid.DataRow)sender).Cells["TEXTID"].Value<100000)&&
				(Profile.CurrentProfile.Options.Mode!=Mode.Superuser))
			{
				// Cancelling here stops the editor from opening, so the cell keeps its stored
				// value.
				e.Cancel=true;
			}
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// Resetting first means a failure left by an earlier Apply does not block closing when
			// the table has no changes.
			this.canClose=true;
			// Committing the current edit first makes a half-typed value count as a change for the
			// prompt below.
			if (this.BindingContext.Contains(this.gasesDataSet1.Gases)) {this.BindingContext[this.gasesDataSet1.Gases].EndCurrentEdit();}
			// Cancel only asks the user when the table holds changes. With no changes it closes
			// without saving.
			if (this.gasesDataSet1.HasChanges())
			{
				// The prompt offers only Yes or No, so it has no way back to editing; the form
				// stays open only if a Yes save fails validation.
				DialogResult res=MessageBox.Show(Core.Utils.GetResourceString("DataChanged"),this.Text,MessageBoxButtons.YesNo);
				if (res==DialogResult.Yes)
				{
					// Yes saves the same way Apply does. If validation fails, the form stays open
					// through canClose, but no cell is focused.
					if (this.validationProvider1.Validate(this.grid,true,false))
					{
						Medium.UpdateGasesInUserDb(this.gasesDataSet1);
						//Only if mode is admin
						if (Profile.CurrentProfile.Options.Mode==Mode.Superuser)
						{
							Medium.UpdateGasesInApplicationDb(this.gasesDataSet1);
						}
						this.gasesDataSet1.AcceptChanges();
						this.canClose = true;
					}
					else
					{
						this.canClose = false;
					}
				}
				else
				{
					// No discards every unsaved edit, addition and deletion before closing.
					this.gasesDataSet1.RejectChanges();
					this.canClose = true;
				}
			}
		}

		/// <summary>
		/// Runs on every grid resize and once on the first activation. It passes the visible
		/// indexes of the NeutralName and Localised Name columns to Utils.ResizeGridColumns.
		/// </summary>
		private void gridControl1_Resize(object sender, System.EventArgs e)
		{
			Utils.ResizeGridColumns(this.grid,this.colNeutralName.VisibleIndex,this.colName.VisibleIndex);
		}


		/// <summary>
		/// FORM SIZES, the form does not have the same size after painting, so 
		/// I listen for the first activate event to resize the fields and then
		/// delegate de event 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void FormEditGases_Activated(object sender, System.EventArgs e)
		{
			// Unsubscribing before the resize makes this handler run on the first activation only;
			// later activations leave the column widths alone.
			this.Activated-=new EventHandler(this.FormEditGases_Activated);
			this.gridControl1_Resize(sender,e);
		}

		private void gridControl1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// KeyData includes modifier keys, so only a plain Delete matches; Shift+Delete or
			// Ctrl+Delete do not.
			if (e.KeyData==Keys.Delete)
			{
				// The delete key applies the same TEXTID limit as editing. Without an
				// administrator profile, a fixed gas is left in place and nothing is shown.
				if (this.grid.CurrentRow!=null)
				{
					//Only if mode is admin you can delete fixed aplication DB's gases
					if (((int)((Xceed.Grid.DataRow)this.grid.CurrentRow).Cells["TEXTID"].Value<100000)&&
						(Profile.CurrentProfile.Options.Mode!=Mode.Superuser))
					{
						return;
					}
					else
					{
						// The removed row belongs to the bound table, so Apply saves the removal
						// and Cancel with No undoes it, like any other change.
						this.grid.CurrentRow.Remove();
					}

				}
			}
		}

		/// <summary>
		/// Closing by the window's close box also passes through here, so it too is blocked while
		/// canClose is false.
		/// </summary>
		private void FormEditGases_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// This is the only point where failed validation in OK or Cancel stops the dialog from
			// closing.
			e.Cancel=!(this.canClose);
		}

		private void btnOk_Click(object sender, System.EventArgs e)
		{
			// OK simply runs Apply. Whether the form closes depends on the canClose value that
			// Apply leaves behind.
			this.btnApply_Click(sender,e);
		}

		/// <summary>
		/// K starts at 1.1, Z at 1 and molar mass at 0; the K, Z and molar mass rules check these
		/// values on Apply. If GetNextTEXTNR returns a value below 100000, BeginningEdit locks the
		/// new row for non-administrators just like a fixed gas.
		/// </summary>
		private void buttonAddNew_Click(object sender, System.EventArgs e)
		{
			// The new row starts with an empty formula and empty names. The Name and NeutralName
			// cells have required-field criteria, so Apply fails until the user fills them in. The
			// TEXTID comes from Medium.GetNextTEXTNR, and the name text uses the current culture's
			// LCID.
			this.gasesDataSet1.Gases.AddGasesRow("",
				0, 					//Molar mass
				1.1, 				//K, must be >1
				1, 					//Z
				"", 				//TEXT
				CultureInfo.CurrentCulture.LCID,
				Medium.GetNextTEXTNR(), //TEXTID
				false, 				//Refrigerant
				8,					//CATEGORY
				"",  //NeutralName
				"",  //USERID
				"");  //FULLNAME
			// The new row is appended at the end, so the grid scrolls there to make it visible and
			// editable.
			this.grid.Scroll(Xceed.Grid.ScrollDirection.Last);
		
		}

	
	}
}
