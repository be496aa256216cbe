/*
 * Edits translations of stored texts between two chosen languages in a dialog, with an optional
 * category filter. On load, the captions are localized and both language combos are filled from
 * Utils.GetLanguages. The category combo is then bound, and rows for the chosen pair are fetched
 * into dataSetNames1. That dataset is shared through bindingSourceNames by the editable grid, the
 * save, export and import handlers, and the reload routine. A combo's SelectedIndex is mapped back
 * to a language id by indexing the same GetLanguages array, so the combo items must keep that
 * array's order. Reloading, refiltering, exporting, importing and cancelling first go through
 * ApplyChanges, which asks whether to save pending edits or discard them.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Xceed.Grid;
using Xceed.Grid.Editors;
using Xceed.Grid.Collections;
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.DAL.Translation;
using Pelvirel.Valvestar.Core.Profiles;
namespace Pelvirel.Valvestar.UI
{
	/// <summary>
	/// Summary description for FormNames.
	/// </summary>
	public class FormNames : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel panel7;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Button buttonApply;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.GroupBox groupBoxMediums;
		private Xceed.Grid.DataRow dataRowTemplate1;
		private System.Windows.Forms.Panel panel72;
		private System.Windows.Forms.Panel panel73;
		private System.Windows.Forms.Panel panel74;
		private System.Windows.Forms.Panel panel5;
		private Xceed.Grid.ColumnManagerRow columnManagerRow1;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1CATEGORY;
		/// <summary>
		/// Sits between the dataset's TEXTCONTENT_FOR_EDIT table and the translations grid; its
		/// Filter narrows the rows to one category.
		/// </summary>
		private System.Windows.Forms.BindingSource bindingSourceNames;
		/// <summary>
		/// Holds the fetched text pairs and the category list; every load, save, export and import
		/// reads or writes this one dataset.
		/// </summary>
		private Pelvirel.Valvestar.Core.DAL.Translation.DataSetTranslation dataSetNames1;
		/// <summary>
		/// Header-only grid whose three value rows hold the source language, target language and
		/// category selectors.
		/// </summary>
		private Xceed.Grid.GridControl gridControlTranslationOptions;
		private Xceed.Grid.Column column3;
		private Xceed.Grid.Column colOptionValues;
		private Xceed.Grid.DataRow dataRow1;
		private Xceed.Grid.DataCell celldataRow1Fieldname;
		private Xceed.Grid.DataCell celldataRow1column2;
		private Xceed.Grid.ValueRow valueRow1;
		private Xceed.Grid.ValueCell cellvalueRow1Fieldname;
		/// <summary>
		/// Source-language selector; its combo index picks the source id from the GetLanguages
		/// array.
		/// </summary>
		private Xceed.Grid.ValueCell cellLanguageFrom;
		private Xceed.Grid.ValueRow rowLanguageInto;
		private Xceed.Grid.ValueCell cellvalueRow2Fieldname;
		/// <summary>
		/// Target-language selector; its combo index picks the id used for saving, exporting and
		/// naming export files.
		/// </summary>
		private Xceed.Grid.ValueCell cellLanguageInto;
		private Xceed.Grid.ValueRow valueRow3;
		private Xceed.Grid.ValueCell cellvalueRow3Fieldname;
		/// <summary>
		/// Category selector; its combo's SelectedValue is the category id, and 0 means no filter.
		/// </summary>
		private Xceed.Grid.ValueCell cellCategory;
		private System.Windows.Forms.OpenFileDialog openFileDialogImport;
		private System.Windows.Forms.SaveFileDialog saveFileDialogExport;
		private Xceed.Grid.DataCell celldataRowTemplate1TEXTID1;
		private Xceed.Grid.DataCell celldataRowTemplate1LANGID1;
		private Xceed.Grid.DataCell celldataRowTemplate1TEXT1;
		private Xceed.Grid.DataCell celldataRowTemplate1TEXT_INTO1;
		private Xceed.Grid.DataCell celldataRowTemplate1LANGID_INTO1;
		private Xceed.Grid.DataCell celldataRowTemplate1CATEGORY1;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1TEXTID;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1LANGID;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1TEXT;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1TEXT_INTO;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1LANGID_INTO;
		private Xceed.Grid.DataBoundColumn colTEXTID;
		private Xceed.Grid.DataBoundColumn colLANGID;
		private Xceed.Grid.DataBoundColumn colTEXT;
		private Xceed.Grid.DataBoundColumn colTEXT_INTO;
		private Xceed.Grid.DataBoundColumn colLANGID_INTO;
		private Xceed.Grid.DataBoundColumn colCATEGORY;
		private System.Windows.Forms.Button buttonImport;
		private System.Windows.Forms.Button buttonExport;
		private Xceed.Grid.DataCell celldataRowTemplate1TEXTID;
		private Xceed.Grid.DataCell celldataRowTemplate1LANGID;
		private Xceed.Grid.DataCell celldataRowTemplate1TEXT;
		private Xceed.Grid.DataCell celldataRowTemplate1TEXT_INTO;
		private Xceed.Grid.DataCell celldataRowTemplate1LANGID_INTO;
		private Xceed.Grid.DataCell celldataRowTemplate1CATEGORY;
		private Xceed.Grid.DataCell celldataRowTemplate1CATEGORY2;
		private Xceed.Grid.DataCell celldataRowTemplate1TEXTID2;
		private Xceed.Grid.DataCell celldataRowTemplate1LANGID2;
		private Xceed.Grid.DataCell celldataRowTemplate1TEXT2;
		private Xceed.Grid.DataCell celldataRowTemplate1TEXT_INTO2;
		private Xceed.Grid.DataCell celldataRowTemplate1LANGID_INTO2;
		/// <summary>
		/// Editable grid of source and target texts; only the TEXT_INTO column accepts edits,
		/// because the source text column and cells are read-only.
		/// </summary>
		private Xceed.Grid.GridControl gridControlTranslations;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public FormNames()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormNames));
			this.panel7 = new System.Windows.Forms.Panel();
			this.buttonImport = new System.Windows.Forms.Button();
			this.buttonExport = new System.Windows.Forms.Button();
			this.buttonApply = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonOK = new System.Windows.Forms.Button();
			this.panel4 = new System.Windows.Forms.Panel();
			this.panel3 = new System.Windows.Forms.Panel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.groupBoxMediums = new System.Windows.Forms.GroupBox();
			this.gridControlTranslations = new Xceed.Grid.GridControl();
			this.colTEXTID = new Xceed.Grid.DataBoundColumn();
			this.colLANGID = new Xceed.Grid.DataBoundColumn();
			this.colTEXT = new Xceed.Grid.DataBoundColumn();
			this.colTEXT_INTO = new Xceed.Grid.DataBoundColumn();
			this.colLANGID_INTO = new Xceed.Grid.DataBoundColumn();
			this.colCATEGORY = new Xceed.Grid.DataBoundColumn();
			this.dataRowTemplate1 = new Xceed.Grid.DataRow();
			this.celldataRowTemplate1TEXTID = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1LANGID = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1TEXT = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1TEXT_INTO = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1LANGID_INTO = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1CATEGORY = new Xceed.Grid.DataCell();
			this.bindingSourceNames = new System.Windows.Forms.BindingSource(this.components);
			this.dataSetNames1 = new Pelvirel.Valvestar.Core.DAL.Translation.DataSetTranslation();
			this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
			this.cellcolumnManagerRow1TEXTID = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1LANGID = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1TEXT = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1TEXT_INTO = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1LANGID_INTO = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1CATEGORY = new Xceed.Grid.ColumnManagerCell();
			this.gridControlTranslationOptions = new Xceed.Grid.GridControl();
			this.column3 = new Xceed.Grid.Column();
			this.colOptionValues = new Xceed.Grid.Column();
			this.dataRow1 = new Xceed.Grid.DataRow();
			this.celldataRow1Fieldname = new Xceed.Grid.DataCell();
			this.celldataRow1column2 = new Xceed.Grid.DataCell();
			this.valueRow1 = new Xceed.Grid.ValueRow();
			this.cellvalueRow1Fieldname = new Xceed.Grid.ValueCell();
			this.cellLanguageFrom = new Xceed.Grid.ValueCell();
			this.rowLanguageInto = new Xceed.Grid.ValueRow();
			this.cellvalueRow2Fieldname = new Xceed.Grid.ValueCell();
			this.cellLanguageInto = new Xceed.Grid.ValueCell();
			this.valueRow3 = new Xceed.Grid.ValueRow();
			this.cellvalueRow3Fieldname = new Xceed.Grid.ValueCell();
			this.cellCategory = new Xceed.Grid.ValueCell();
			this.panel72 = new System.Windows.Forms.Panel();
			this.panel73 = new System.Windows.Forms.Panel();
			this.panel74 = new System.Windows.Forms.Panel();
			this.panel5 = new System.Windows.Forms.Panel();
			this.openFileDialogImport = new System.Windows.Forms.OpenFileDialog();
			this.saveFileDialogExport = new System.Windows.Forms.SaveFileDialog();
			this.celldataRowTemplate1TEXTID1 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1LANGID1 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1TEXT1 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1TEXT_INTO1 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1LANGID_INTO1 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1CATEGORY1 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1CATEGORY2 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1TEXTID2 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1LANGID2 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1TEXT2 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1TEXT_INTO2 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1LANGID_INTO2 = new Xceed.Grid.DataCell();
			this.panel7.SuspendLayout();
			this.panel2.SuspendLayout();
			this.groupBoxMediums.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridControlTranslations)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSourceNames)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSetNames1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControlTranslationOptions)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRow1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rowLanguageInto)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow3)).BeginInit();
			this.SuspendLayout();
			// 
			// panel7
			// 
			this.panel7.Controls.Add(this.buttonImport);
			this.panel7.Controls.Add(this.buttonExport);
			this.panel7.Controls.Add(this.buttonApply);
			this.panel7.Controls.Add(this.buttonCancel);
			this.panel7.Controls.Add(this.buttonOK);
			this.panel7.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel7.Location = new System.Drawing.Point(11, 423);
			this.panel7.Name = "panel7";
			this.panel7.Size = new System.Drawing.Size(690, 44);
			this.panel7.TabIndex = 2;
			// 
			// buttonImport
			// 
			this.buttonImport.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonImport.Location = new System.Drawing.Point(101, 11);
			this.buttonImport.Name = "buttonImport";
			this.buttonImport.Size = new System.Drawing.Size(77, 22);
			this.buttonImport.TabIndex = 9;
			this.buttonImport.Text = "Import";
			this.buttonImport.Click += new System.EventHandler(this.buttonImport_Click);
			// 
			// buttonExport
			// 
			this.buttonExport.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonExport.Location = new System.Drawing.Point(13, 11);
			this.buttonExport.Name = "buttonExport";
			this.buttonExport.Size = new System.Drawing.Size(77, 22);
			this.buttonExport.TabIndex = 8;
			this.buttonExport.Text = "Export";
			this.buttonExport.Click += new System.EventHandler(this.buttonExport_Click);
			// 
			// buttonApply
			// 
			this.buttonApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonApply.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonApply.Location = new System.Drawing.Point(599, 11);
			this.buttonApply.Name = "buttonApply";
			this.buttonApply.Size = new System.Drawing.Size(77, 22);
			this.buttonApply.TabIndex = 5;
			this.buttonApply.Text = "Apply";
			this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonCancel.Location = new System.Drawing.Point(511, 11);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(77, 22);
			this.buttonCancel.TabIndex = 4;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// buttonOK
			// 
			this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.buttonOK.Location = new System.Drawing.Point(423, 11);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(77, 22);
			this.buttonOK.TabIndex = 3;
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// panel4
			// 
			this.panel4.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel4.Location = new System.Drawing.Point(0, 11);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(11, 456);
			this.panel4.TabIndex = 33;
			// 
			// panel3
			// 
			this.panel3.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel3.Location = new System.Drawing.Point(701, 11);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(11, 456);
			this.panel3.TabIndex = 32;
			// 
			// panel1
			// 
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(712, 11);
			this.panel1.TabIndex = 31;
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.groupBoxMediums);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(11, 11);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(690, 412);
			this.panel2.TabIndex = 35;
			// 
			// groupBoxMediums
			// 
			this.groupBoxMediums.Controls.Add(this.gridControlTranslations);
			this.groupBoxMediums.Controls.Add(this.gridControlTranslationOptions);
			this.groupBoxMediums.Controls.Add(this.panel72);
			this.groupBoxMediums.Controls.Add(this.panel73);
			this.groupBoxMediums.Controls.Add(this.panel74);
			this.groupBoxMediums.Controls.Add(this.panel5);
			this.groupBoxMediums.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxMediums.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBoxMediums.Location = new System.Drawing.Point(0, 0);
			this.groupBoxMediums.Name = "groupBoxMediums";
			this.groupBoxMediums.Size = new System.Drawing.Size(690, 412);
			this.groupBoxMediums.TabIndex = 39;
			this.groupBoxMediums.TabStop = false;
			// 
			// gridControlTranslations
			// 
			this.gridControlTranslations.Columns.AddRange(new Xceed.Grid.Column[] {
																					  this.colTEXTID,
																					  this.colLANGID,
																					  this.colTEXT,
																					  this.colTEXT_INTO,
																					  this.colLANGID_INTO,
																					  this.colCATEGORY});
			this.gridControlTranslations.DataMember = null;
			this.gridControlTranslations.DataRowTemplate = this.dataRowTemplate1;
			this.gridControlTranslations.DataSource = this.bindingSourceNames;
			this.gridControlTranslations.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridControlTranslations.FixedColumnSplitter.Visible = false;
			this.gridControlTranslations.FixedHeaderRows.AddRange(new Xceed.Grid.Row[] {
																							this.columnManagerRow1});
			this.gridControlTranslations.Location = new System.Drawing.Point(14, 91);
			this.gridControlTranslations.Name = "gridControlTranslations";
			this.gridControlTranslations.ReadOnly = false;
			this.gridControlTranslations.RowSelectorPane.Visible = false;
			this.gridControlTranslations.Size = new System.Drawing.Size(662, 307);
			this.gridControlTranslations.TabIndex = 85;
			// 
			// colTEXTID
			// 
			this.colTEXTID.Title = "TEXTID";
			this.colTEXTID.Visible = false;
			this.colTEXTID.VisibleIndex = 0;
			this.colTEXTID.Initialize("TEXTID");
			// 
			// colLANGID
			// 
			this.colLANGID.Title = "LANGID";
			this.colLANGID.Visible = false;
			this.colLANGID.VisibleIndex = 1;
			this.colLANGID.Initialize("LANGID");
			// 
			// colTEXT
			// 
			this.colTEXT.ReadOnly = true;
			this.colTEXT.Title = "Text (Source)";
			this.colTEXT.VisibleIndex = 2;
			this.colTEXT.Width = 330;
			this.colTEXT.Initialize("TEXT");
			// 
			// colTEXT_INTO
			// 
			this.colTEXT_INTO.Title = "Text (Target)";
			this.colTEXT_INTO.VisibleIndex = 3;
			this.colTEXT_INTO.Initialize("TEXT_INTO");
			// 
			// colLANGID_INTO
			// 
			this.colLANGID_INTO.Title = "LANGID_INTO";
			this.colLANGID_INTO.Visible = false;
			this.colLANGID_INTO.VisibleIndex = 4;
			this.colLANGID_INTO.Initialize("LANGID_INTO");
			// 
			// colCATEGORY
			// 
			this.colCATEGORY.Title = "CATEGORY";
			this.colCATEGORY.Visible = false;
			this.colCATEGORY.VisibleIndex = 5;
			this.colCATEGORY.Initialize("CATEGORY");
			// 
			// dataRowTemplate1
			// 
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1TEXTID);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1LANGID);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1TEXT);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1TEXT_INTO);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1LANGID_INTO);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1CATEGORY);
			this.dataRowTemplate1.Height = 22;
			this.dataRowTemplate1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			// 
			// celldataRowTemplate1TEXTID
			// 
			this.celldataRowTemplate1TEXTID.Initialize("TEXTID");
			// 
			// celldataRowTemplate1LANGID
			// 
			this.celldataRowTemplate1LANGID.Initialize("LANGID");
			// 
			// celldataRowTemplate1TEXT
			// 
			this.celldataRowTemplate1TEXT.CanBeCurrent = false;
			this.celldataRowTemplate1TEXT.ReadOnly = true;
			this.celldataRowTemplate1TEXT.Initialize("TEXT");
			// 
			// celldataRowTemplate1TEXT_INTO
			// 
			this.celldataRowTemplate1TEXT_INTO.Initialize("TEXT_INTO");
			// 
			// celldataRowTemplate1LANGID_INTO
			// 
			this.celldataRowTemplate1LANGID_INTO.Initialize("LANGID_INTO");
			// 
			// celldataRowTemplate1CATEGORY
			// 
			this.celldataRowTemplate1CATEGORY.Initialize("CATEGORY");
			// 
			// bindingSourceNames
			// 
			this.bindingSourceNames.DataMember = "TEXTCONTENT_FOR_EDIT";
			this.bindingSourceNames.DataSource = this.dataSetNames1;
			// 
			// dataSetNames1
			// 
			this.dataSetNames1.DataSetName = "DataSetTranslation";
			this.dataSetNames1.Locale = new System.Globalization.CultureInfo("uk-UA");
			this.dataSetNames1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// columnManagerRow1
			// 
			this.columnManagerRow1.AllowSort = false;
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1TEXTID);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1LANGID);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1TEXT);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1TEXT_INTO);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1LANGID_INTO);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1CATEGORY);
			this.columnManagerRow1.Height = 22;
			this.columnManagerRow1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			// 
			// cellcolumnManagerRow1TEXTID
			// 
			this.cellcolumnManagerRow1TEXTID.Initialize("TEXTID");
			// 
			// cellcolumnManagerRow1LANGID
			// 
			this.cellcolumnManagerRow1LANGID.Initialize("LANGID");
			// 
			// cellcolumnManagerRow1TEXT
			// 
			this.cellcolumnManagerRow1TEXT.Tag = "cellcolumnManagerRow1TEXT";
			this.cellcolumnManagerRow1TEXT.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellcolumnManagerRow1TEXT.Initialize("TEXT");
			// 
			// cellcolumnManagerRow1TEXT_INTO
			// 
			this.cellcolumnManagerRow1TEXT_INTO.Tag = "cellcolumnManagerRow1TEXT_INTO";
			this.cellcolumnManagerRow1TEXT_INTO.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellcolumnManagerRow1TEXT_INTO.Initialize("TEXT_INTO");
			// 
			// cellcolumnManagerRow1LANGID_INTO
			// 
			this.cellcolumnManagerRow1LANGID_INTO.Initialize("LANGID_INTO");
			// 
			// cellcolumnManagerRow1CATEGORY
			// 
			this.cellcolumnManagerRow1CATEGORY.Initialize("CATEGORY");
			// 
			// gridControlTranslationOptions
			// 
			this.gridControlTranslationOptions.Columns.AddRange(new Xceed.Grid.Column[] {
																							this.column3,
																							this.colOptionValues});
			this.gridControlTranslationOptions.DataRowTemplate = this.dataRow1;
			this.gridControlTranslationOptions.Dock = System.Windows.Forms.DockStyle.Top;
			this.gridControlTranslationOptions.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.gridControlTranslationOptions.HeaderRows.AddRange(new Xceed.Grid.Row[] {
																							 this.valueRow1,
																							 this.rowLanguageInto,
																							 this.valueRow3});
			this.gridControlTranslationOptions.Location = new System.Drawing.Point(14, 20);
			this.gridControlTranslationOptions.Name = "gridControlTranslationOptions";
			this.gridControlTranslationOptions.RowSelectorPane.Visible = false;
			this.gridControlTranslationOptions.SelectionMode = System.Windows.Forms.SelectionMode.One;
			this.gridControlTranslationOptions.ShowTreeLines = false;
			this.gridControlTranslationOptions.SingleClickEdit = true;
			this.gridControlTranslationOptions.Size = new System.Drawing.Size(662, 71);
			this.gridControlTranslationOptions.TabIndex = 84;
			this.gridControlTranslationOptions.Title = "";
			this.gridControlTranslationOptions.UIStyle = Xceed.UI.UIStyle.Custom;
			// 
			// column3
			// 
			this.column3.BackColor = System.Drawing.SystemColors.Window;
			this.column3.ForeColor = System.Drawing.SystemColors.WindowText;
			this.column3.ReadOnly = true;
			this.column3.SortDirection = Xceed.Grid.SortDirection.None;
			this.column3.Title = "Gas name";
			this.column3.VisibleIndex = 0;
			this.column3.Width = 153;
			this.column3.Initialize("Field name", typeof(string));
			// 
			// colOptionValues
			// 
			this.colOptionValues.SortDirection = Xceed.Grid.SortDirection.None;
			this.colOptionValues.VisibleIndex = 1;
			this.colOptionValues.Width = 306;
			this.colOptionValues.Initialize("column2", typeof(string));
			// 
			// dataRow1
			// 
			this.dataRow1.AccessibleName = "Data row 1 in data row template";
			this.dataRow1.BackColor = System.Drawing.SystemColors.Window;
			this.dataRow1.Cells.Add(this.celldataRow1Fieldname);
			this.dataRow1.Cells.Add(this.celldataRow1column2);
			this.dataRow1.ForeColor = System.Drawing.SystemColors.WindowText;
			this.dataRow1.Height = 22;
			this.dataRow1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			// 
			// celldataRow1Fieldname
			// 
			this.celldataRow1Fieldname.Initialize("Field name");
			// 
			// celldataRow1column2
			// 
			this.celldataRow1column2.Initialize("column2");
			// 
			// valueRow1
			// 
			this.valueRow1.AccessibleName = "Value row 2 in header";
			this.valueRow1.BackColor = System.Drawing.SystemColors.Window;
			this.valueRow1.Cells.Add(this.cellvalueRow1Fieldname);
			this.valueRow1.Cells.Add(this.cellLanguageFrom);
			this.valueRow1.ForeColor = System.Drawing.SystemColors.WindowText;
			this.valueRow1.Height = 22;
			// 
			// cellvalueRow1Fieldname
			// 
			this.cellvalueRow1Fieldname.CanBeCurrent = false;
			this.cellvalueRow1Fieldname.ReadOnly = true;
			this.cellvalueRow1Fieldname.Tag = "cellvalueRow1Fieldname";
			this.cellvalueRow1Fieldname.Value = "Translate from (Source)";
			this.cellvalueRow1Fieldname.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellvalueRow1Fieldname.Initialize("Field name");
			// 
			// cellLanguageFrom
			// 
			this.cellLanguageFrom.CanBeCurrent = true;
			this.cellLanguageFrom.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
			this.cellLanguageFrom.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			this.cellLanguageFrom.EditLeft += new Xceed.Grid.EditLeftEventHandler(this.cellLanguageFrom_EditLeft);
			this.cellLanguageFrom.Initialize("column2");
			// 
			// rowLanguageInto
			// 
			this.rowLanguageInto.Cells.Add(this.cellvalueRow2Fieldname);
			this.rowLanguageInto.Cells.Add(this.cellLanguageInto);
			this.rowLanguageInto.Height = 22;
			this.rowLanguageInto.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			// 
			// cellvalueRow2Fieldname
			// 
			this.cellvalueRow2Fieldname.CanBeCurrent = false;
			this.cellvalueRow2Fieldname.Tag = "cellvalueRow2Fieldname";
			this.cellvalueRow2Fieldname.Value = "Translate into (Target)";
			this.cellvalueRow2Fieldname.ValidationError += new Xceed.Grid.CellValidationErrorEventHandler(this.cellvalueRow2Fieldname_ValidationError);
			this.cellvalueRow2Fieldname.Initialize("Field name");
			// 
			// cellLanguageInto
			// 
			this.cellLanguageInto.EditLeft += new Xceed.Grid.EditLeftEventHandler(this.cellLanguageFrom_EditLeft);
			this.cellLanguageInto.Initialize("column2");
			// 
			// valueRow3
			// 
			this.valueRow3.Cells.Add(this.cellvalueRow3Fieldname);
			this.valueRow3.Cells.Add(this.cellCategory);
			this.valueRow3.Height = 22;
			this.valueRow3.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
			// 
			// cellvalueRow3Fieldname
			// 
			this.cellvalueRow3Fieldname.CanBeCurrent = false;
			this.cellvalueRow3Fieldname.Tag = "cellvalueRow3Fieldname";
			this.cellvalueRow3Fieldname.Value = "Category";
			this.cellvalueRow3Fieldname.Initialize("Field name");
			// 
			// cellCategory
			// 
			this.cellCategory.Initialize("column2");
			// 
			// panel72
			// 
			this.panel72.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel72.Location = new System.Drawing.Point(14, 398);
			this.panel72.Name = "panel72";
			this.panel72.Size = new System.Drawing.Size(662, 11);
			this.panel72.TabIndex = 71;
			// 
			// panel73
			// 
			this.panel73.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel73.Location = new System.Drawing.Point(3, 20);
			this.panel73.Name = "panel73";
			this.panel73.Size = new System.Drawing.Size(11, 389);
			this.panel73.TabIndex = 70;
			// 
			// panel74
			// 
			this.panel74.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel74.Location = new System.Drawing.Point(676, 20);
			this.panel74.Name = "panel74";
			this.panel74.Size = new System.Drawing.Size(11, 389);
			this.panel74.TabIndex = 69;
			// 
			// panel5
			// 
			this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel5.Location = new System.Drawing.Point(3, 17);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(684, 3);
			this.panel5.TabIndex = 82;
			// 
			// openFileDialogImport
			// 
			this.openFileDialogImport.DefaultExt = "xls";
			this.openFileDialogImport.FileName = "Translations";
			this.openFileDialogImport.Filter = "XML files (*.xml)|*.xml";
			this.openFileDialogImport.Title = "Import translation resources";
			// 
			// saveFileDialogExport
			// 
			this.saveFileDialogExport.DefaultExt = "xls";
			this.saveFileDialogExport.FileName = "Translations";
			this.saveFileDialogExport.Filter = "XML files (*.xml)|*.xml";
			this.saveFileDialogExport.Title = "Export translation resources";
			// 
			// FormNames
			// 
			this.ClientSize = new System.Drawing.Size(712, 467);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel7);
			this.Controls.Add(this.panel4);
			this.Controls.Add(this.panel3);
			this.Controls.Add(this.panel1);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FormNames";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Translation";
			this.Load += new System.EventHandler(this.FormNames_Load);
			this.Activated += new System.EventHandler(this.FormNames_Activated);
			this.Resize += new System.EventHandler(this.FormNames_Resize);
			this.panel7.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.groupBoxMediums.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridControlTranslations)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bindingSourceNames)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSetNames1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControlTranslationOptions)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRow1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rowLanguageInto)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.valueRow3)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void FormNames_Load(object sender, System.EventArgs e)
		{
			// strings
			this.Text = Core.Utils.GetResourceString("FormNames");
			// grid col-man-row headers
			this.cellcolumnManagerRow1TEXT.Value = Core.Utils.GetResourceString("FormNames.cellcolumnManagerRow1TEXT");
			this.cellcolumnManagerRow1TEXT_INTO.Value = Core.Utils.GetResourceString("FormNames.cellcolumnManagerRow1TEXT_INTO");
			this.cellvalueRow1Fieldname.Value = Core.Utils.GetResourceString("FormNames.cellvalueRow1Fieldname");
			this.cellvalueRow2Fieldname.Value = Core.Utils.GetResourceString("FormNames.cellvalueRow2Fieldname");
			this.cellvalueRow3Fieldname.Value = Core.Utils.GetResourceString("FormNames.cellvalueRow3Fieldname");
			//
			// buttons' texts
			//
			this.buttonImport.Text = Core.Utils.GetResourceString("ButtonImport");
			this.buttonExport.Text = Core.Utils.GetResourceString("ButtonExport");
			this.buttonApply.Text = Core.Utils.GetResourceString("ButtonApply");
			this.buttonCancel.Text = Core.Utils.GetResourceString("ButtonCancel");
			this.buttonOK.Text = Core.Utils.GetResourceString("ButtonOk");

			// disable data events
			this.bindingSourceNames.SuspendBinding();
			// Binding is suspended while the combos are built and data is fetched, and it is
			// resumed only after the first fetch.
			this.bindingSourceNames.DataSource = this.dataSetNames1;

			//-----------------------------------------------------------------
			// language cells(from/into)
			GridComboBox gridComboBox = new GridComboBox();
			// (from)
			this.cellLanguageFrom.CellEditor = gridComboBox;
			this.cellLanguageFrom.CellViewer = gridComboBox;
			// The same array is read again in every handler, and combo positions are turned back
			// into ids through it.
			System.Array langids = Utils.GetLanguages();
			foreach (object objlangid_1 in langids)
			{
				Int32 tmplangid_1 = System.Convert.ToInt32(objlangid_1);
				Int32 langid_1 = tmplangid_1;
				// Only the displayed name uses culture 1046; the id kept for this position is
				// still the Portuguese enum value, because handlers map the index and not the
				// name.
				if ((int)Language.Portuguese == tmplangid_1) langid_1 = 1046; // 2070 port. & brazilian not exists...
				int nItem = gridComboBox.Items.Add(new System.Globalization.CultureInfo(langid_1).DisplayName);
				// English becomes the preselected source, and the cell value is set to the same
				// display string so the viewer shows it at once.
				if (tmplangid_1 == System.Convert.ToInt32(Language.English))
				{
					// set GB English as default source language
					gridComboBox.SelectedIndex = nItem;
					this.cellLanguageFrom.Value = gridComboBox.Items[nItem];
				} // if langid...
			} // for each(...)
			// (into)
			gridComboBox = new GridComboBox();
			this.cellLanguageInto.CellEditor = gridComboBox;
			this.cellLanguageInto.CellViewer = gridComboBox;
			foreach (object objlangid_2 in langids)
			{
				Int32 tmplangid_2 = System.Convert.ToInt32(objlangid_2);
				Int32 langid_2 = tmplangid_2;
				if ((int)Language.Portuguese == tmplangid_2) langid_2 = 1046; // 2070 port. & brazilian not exists...
				int nItem = gridComboBox.Items.Add(new System.Globalization.CultureInfo(langid_2).DisplayName);
				// The target defaults to the current culture when its LCID is in the language
				// list. Otherwise English is selected.
				if (tmplangid_2 == System.Globalization.CultureInfo.CurrentCulture.LCID
					|| (gridComboBox.SelectedIndex < 0 && tmplangid_2 == System.Convert.ToInt32(Language.English)))
				{
					// set current culture as default target language
					gridComboBox.SelectedIndex = nItem;
					// Example: for languages [English, German] with German as the current culture,
					// English is selected at index 0, then German replaces it at index 1. If the
					// current culture is not listed, English stays selected. If the current
					// culture comes before English, English is skipped because an item is already
					// selected.
					this.cellLanguageInto.Value = gridComboBox.Items[nItem];
				} // if langid...
			} // for each(...)
			//-----------------------------------------------------------------
			// category cell
			Translation.GetCategories(dataSetNames1);
			// GetCategories must have filled the CATEGORY table first; the combo shows
			// DESIGNATION, takes its value from CATEGORY, and raises CategoryChanged when the
			// selection changes.
			Utils.SetupGridCellComboDataBound(this.cellCategory, 
				dataSetNames1.CATEGORY, "DESIGNATION", "CATEGORY"
				,new System.EventHandler(this.CategoryChanged));
			Utils.SetupGridCellCombo(this.cellCategory, 0);
			//-----------------------------------------------------------------
			// fetch data into grid
			cellLanguageFrom_EditLeft(null, null);

			// enable data events & assign data to grids
			this.bindingSourceNames.ResumeBinding();

			// disable "export/import" buttons in TEMPLATE mode
			if ( Pelvirel.Valvestar.Core.Profiles.Profile.CurrentProfile.Options.Mode == Core.Mode.Standard )
			{
				// In Standard mode both file buttons are hidden, so export and import are
				// reachable only in other modes.
				this.buttonExport.Visible = false;
				this.buttonImport.Visible = false;
			}
		}

		/// <summary>
		/// Pending edits are settled before the filter changes, so rows with unsaved edits are
		/// saved or discarded rather than hidden while still dirty.
		/// </summary>
		private void CategoryChanged(object sender, System.EventArgs e)
		{
			ApplyChanges(sender);

			// The cast depends on the editor having been set up as a GridComboBox during load.
			GridComboBox combo = this.cellCategory.CellEditor as GridComboBox;

			if (combo.SelectedValue.ToString() == "0") // value of DESIGNATION "all" in a combobox
			{
				this.bindingSourceNames.Filter = "";
				return;
			}
			// Example: SelectedValue 3 gives the row filter "CATEGORY = 3"; the value is
			// concatenated unquoted, so it must be numeric.
			this.bindingSourceNames.Filter = 
				"CATEGORY = " + combo.SelectedValue.ToString();
		}

		/// <summary>
		/// Handles EditLeft for both language cells and is also called directly after load and
		/// after an import. It settles pending edits, maps both combo indexes to ids, and refetches
		/// the pair into the dataset.
		/// </summary>
		private void cellLanguageFrom_EditLeft(object sender, Xceed.Grid.EditLeftEventArgs e)
		{
			ApplyChanges(sender);
			System.Array langs = Utils.GetLanguages();
			// A combo with nothing selected gives index -1, and GetValue then throws, so both
			// combos need a selection before this runs.
			Int32 langfrom = System.Convert.ToInt32(langs.GetValue( ( this.cellLanguageFrom.CellEditor as GridComboBox ).SelectedIndex ));
			Int32 langinto = System.Convert.ToInt32(langs.GetValue( ( this.cellLanguageInto.CellEditor as GridComboBox ).SelectedIndex ));
			Translation.GetTranslationItems(dataSetNames1, langfrom, langinto);
			// Freshly fetched rows are marked unchanged, so HasChanges reports only the user's
			// later edits.
			dataSetNames1.AcceptChanges();
		}

		private void FormNames_Activated(object sender, System.EventArgs e)
		{
			// data initialization must be performed only once
			this.Activated -= new System.EventHandler(FormNames_Activated);

			// it seems Xceed grid does not react on cell width calculation
			// during load, so we calculate width on form activation
			FormNames_Resize(sender, e);

			// pretend that category has changed to refresh value grid
			CategoryChanged(sender, e);
		}

		/// <summary>
		/// EndEdit commits the row being edited, so its value is part of what UpdateTranslation
		/// writes for the current target language and category.
		/// </summary>
		private void buttonApply_Click(object sender, System.EventArgs e)
		{
			this.bindingSourceNames.EndEdit();
			System.Array langids = Utils.GetLanguages();
			// INTO
			Int32 langinto = System.Convert.ToInt32(langids.GetValue( ( this.cellLanguageInto.CellEditor as GridComboBox ).SelectedIndex ));
			// The unboxing cast requires SelectedValue to hold an Int32; any other boxed type
			// throws InvalidCastException.
			Int32 categoryId = (Int32)(this.cellCategory.CellEditor as GridComboBox).SelectedValue;
			Translation.UpdateTranslation(dataSetNames1, langinto, categoryId);
		}

		/// <summary>
		/// The shared guard before data is reloaded, refiltered, exported, imported or the dialog
		/// is cancelled. Choosing Yes saves through the same call as Apply, and choosing No
		/// discards every pending edit in the dataset.
		/// </summary>
		private void ApplyChanges(object sender)
		{
			// Commits the current row so HasChanges sees it and it is included in the save or
			// the reject.
			this.bindingSourceNames.EndEdit();
			// if anything changed - propose to save it
			if (dataSetNames1.HasChanges())
			{
				DialogResult dlgres = MessageBox.Show(Core.Utils.GetResourceString("DataChanged"),
					this.Text, MessageBoxButtons.YesNo);

				if (dlgres == DialogResult.Yes)
				{
					System.Array langids = Utils.GetLanguages();
					// INTO
					Int32 langinto = System.Convert.ToInt32(langids.GetValue( ( this.cellLanguageInto.CellEditor as GridComboBox ).SelectedIndex ));
					Int32 categoryId = (Int32)(this.cellCategory.CellEditor as GridComboBox).SelectedValue;
					Translation.UpdateTranslation(dataSetNames1, langinto, categoryId);
				}
				else
				{
					// Discarding restores the rows to their last accepted state, which is the
					// state after the most recent fetch.
					dataSetNames1.RejectChanges();
				}
			}
		}

		/// <summary>
		/// Builds the suggested file name from the target language and category. Example: lcid
		/// 1031, catId 0 gives "Names.All.de-DE.xml"; catId 5 with text "A/B" gives
		/// "Names.A_B.de-DE.xml".
		/// </summary>
		private string ComposeExportedFileName(Int32 lcid, Int32 catId, string catText)
		{
			string lcName;
			try
			{
				// An LCID with no known culture throws an ArgumentException-derived exception, and
				// the name then falls back to "Language".
				lcName = System.Globalization.CultureInfo.GetCultureInfo(lcid).Name;
			}
			catch (System.ArgumentException)
			{
				lcName = "Language";
			}

			string strCategory;
			if (catId == 0)
				strCategory = "All";
			else if (catText != null)
				strCategory = System.Text.RegularExpressions.Regex.Replace(catText, "[\\*\\!\\>\\<\\\\\\/\\=\\?]", "_");
			else
				strCategory = "Category";
			return string.Format("Names.{0}.{1}.xml", strCategory, lcName);
		}

		/// <summary>
		/// Unsaved edits are settled before the dialog opens, so the export is not silently missing
		/// rows that were just typed.
		/// </summary>
		private void buttonExport_Click(object sender, System.EventArgs e)
		{
			// if anything changed - propose to save it
			this.ApplyChanges(sender);

			this.saveFileDialogExport.InitialDirectory = Core.Utils.GetSafeFolderPath(Profile.CurrentProfile.Options.Paths.ProjectsPath);
			System.Array langids = Utils.GetLanguages();
			this.saveFileDialogExport.FileName = Core.Utils.GetSafeFilePath(
				ComposeExportedFileName(
				System.Convert.ToInt32(langids.GetValue(( this.cellLanguageInto.CellEditor as GridComboBox ).SelectedIndex)),
				(Int32)(this.cellCategory.CellEditor as GridComboBox).SelectedValue,
				(this.cellCategory.CellEditor as GridComboBox).Text
				) );

			if (this.saveFileDialogExport.ShowDialog() == DialogResult.OK)
			{
				// The ids are read again after the dialog closes, so they match the selection at
				// the moment of export.
				Int32 categoryId = (Int32)(this.cellCategory.CellEditor as GridComboBox).SelectedValue;
				Int32 langinto = System.Convert.ToInt32(
					langids.GetValue(( this.cellLanguageInto.CellEditor as GridComboBox ).SelectedIndex)
					);
				Translation.ExportXMLFile(dataSetNames1,
					this.saveFileDialogExport.FileName,
					langinto, categoryId);
			}
		}

		/// <summary>
		/// The default import file name is the one an export would produce for the same target
		/// language and category.
		/// </summary>
		private void buttonImport_Click(object sender, System.EventArgs e)
		{
			this.openFileDialogImport.InitialDirectory = Core.Utils.GetSafeFolderPath(Profile.CurrentProfile.Options.Paths.ProjectsPath);
			System.Array langids = Utils.GetLanguages();
			this.openFileDialogImport.FileName = Core.Utils.GetSafeFilePath(
				ComposeExportedFileName(
				System.Convert.ToInt32(langids.GetValue(( this.cellLanguageInto.CellEditor as GridComboBox ).SelectedIndex)),
				(Int32)(this.cellCategory.CellEditor as GridComboBox).SelectedValue,
				(this.cellCategory.CellEditor as GridComboBox).Text
				) );
			if (this.openFileDialogImport.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				// Unsaved grid edits are offered for saving before the import runs, so they cannot
				// be written over the imported texts afterwards.
				this.ApplyChanges(sender);
				// The finally block restores the default cursor even when the import or the reload
				// throws.
				try
				{
					System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

					Translation.ImportXMLFile(dataSetNames1,
						this.openFileDialogImport.FileName);

					// refresh displayed grid contents
					cellLanguageFrom_EditLeft(sender, null);
				}
				finally
				{
					System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
				}
			}
		}

		/// <summary>
		/// Because the button's DialogResult is Cancel, the form closes after this handler, so the
		/// user gets one last chance to save or discard.
		/// </summary>
		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			this.ApplyChanges(sender);
		}

		/// <summary>
		/// Because the button's DialogResult is OK, the form closes after the save; unlike
		/// ApplyChanges, the save happens without a prompt.
		/// </summary>
		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			buttonApply_Click(sender, e);
		}

		/// <summary>
		/// Widens the value column of the options grid and the target-text column of the
		/// translations grid to fill the space, on every resize and once on first activation.
		/// </summary>
		private void FormNames_Resize(object sender, System.EventArgs e)
		{
			// resize & autosize colunNames grid
			Utils.ResizeGridColumns(gridControlTranslationOptions, colOptionValues.Index);
			// resize & autosize grid
			// (DataBoundColumn.Index returns -1 when column is not visible)
			Utils.ResizeGridColumns(gridControlTranslations, this.colTEXT_INTO.VisibleIndex);
		}

		private void cellvalueRow2Fieldname_ValidationError(object sender, Xceed.Grid.CellValidationErrorEventArgs e)
		{
		}
	}
}
