namespace Pelvirel.Valvestar.UI.Wiz000Lib
{
    partial class CtlValvePartListGrid
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gridInternal = new Xceed.Grid.GridControl();
            this.colShortPL = new Xceed.Grid.DataBoundColumn();
            this.colMaterialEU = new Xceed.Grid.DataBoundColumn();
            this.colRegNo = new Xceed.Grid.DataBoundColumn();
            this.colPosition = new Xceed.Grid.DataBoundColumn();
            this.colMaterialUS = new Xceed.Grid.DataBoundColumn();
            this.colText = new Xceed.Grid.DataBoundColumn();
            this.colQuantity = new Xceed.Grid.DataBoundColumn();
            this.colHasCertificate = new Xceed.Grid.DataBoundColumn();
            this.colCertificateSelected = new Xceed.Grid.DataBoundColumn();
            this.colPoprvID = new Xceed.Grid.DataBoundColumn();
            this.columnPopRvText = new Xceed.Grid.Column();
            this.colPoprvIDForViewsInFormsAndReports = new Xceed.Grid.DataBoundColumn();
            this.rowDataTemplate = new Xceed.Grid.DataRow();
            this.celldataRowTemplateShortPL = new Xceed.Grid.DataCell();
            this.celldataRowTemplateMaterialEU = new Xceed.Grid.DataCell();
            this.celldataRowTemplateRegNo = new Xceed.Grid.DataCell();
            this.celldataRowTemplatePosition = new Xceed.Grid.DataCell();
            this.celldataRowTemplateMaterialUS = new Xceed.Grid.DataCell();
            this.celldataRowTemplateText = new Xceed.Grid.DataCell();
            this.celldataRowTemplateQuantity = new Xceed.Grid.DataCell();
            this.celldataRowTemplateHasCertificate = new Xceed.Grid.DataCell();
            this.celldataRowTemplateCertificateSelected = new Xceed.Grid.DataCell();
            this.cellrowDataTemplatePoprvID = new Xceed.Grid.DataCell();
            this.cellrowDataTemplatecolumn1 = new Xceed.Grid.DataCell();
            this.cellrowDataTemplatePoprvIDForViewsInFormsAndReports = new Xceed.Grid.DataCell();
            this.bsPartList = new System.Windows.Forms.BindingSource(this.components);
            this.rowColumnManager = new Xceed.Grid.ColumnManagerRow();
            this.cellrowColumnManagerShortPL = new Xceed.Grid.ColumnManagerCell();
            this.cellrowColumnManagerMaterialEU = new Xceed.Grid.ColumnManagerCell();
            this.cellrowColumnManagerRegNo = new Xceed.Grid.ColumnManagerCell();
            this.cellrowColumnManagerPosition = new Xceed.Grid.ColumnManagerCell();
            this.cellrowColumnManagerMaterialUS = new Xceed.Grid.ColumnManagerCell();
            this.cellrowColumnManagerText = new Xceed.Grid.ColumnManagerCell();
            this.cellrowColumnManagerQuantity = new Xceed.Grid.ColumnManagerCell();
            this.cellrowColumnManagerHasCertificate = new Xceed.Grid.ColumnManagerCell();
            this.cellrowColumnManagerCertificateSelected = new Xceed.Grid.ColumnManagerCell();
            this.cellrowColumnManagerPoprvID = new Xceed.Grid.ColumnManagerCell();
            this.cellrowColumnManagercolumn1 = new Xceed.Grid.ColumnManagerCell();
            this.cellrowColumnManagerPoprvIDForViewsInFormsAndReports = new Xceed.Grid.ColumnManagerCell();
            this.group1 = new Xceed.Grid.Group();
            this.groupManagerRow1 = new Xceed.Grid.GroupManagerRow();
            this.group2 = new Xceed.Grid.Group();
            this.groupManagerRowPopRv = new Xceed.Grid.GroupManagerRow();
            this.groupByRow1 = new Xceed.Grid.GroupByRow();
            ((System.ComponentModel.ISupportInitialize)(this.gridInternal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowDataTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsPartList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowColumnManager)).BeginInit();
            this.SuspendLayout();
            // 
            // gridInternal
            // 
            this.gridInternal.AllowCellNavigation = true;
            this.gridInternal.BackColor = System.Drawing.SystemColors.Control;
            this.gridInternal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.gridInternal.Columns.Add(this.colShortPL);
            this.gridInternal.Columns.Add(this.colMaterialEU);
            this.gridInternal.Columns.Add(this.colRegNo);
            this.gridInternal.Columns.Add(this.colPosition);
            this.gridInternal.Columns.Add(this.colMaterialUS);
            this.gridInternal.Columns.Add(this.colText);
            this.gridInternal.Columns.Add(this.colQuantity);
            this.gridInternal.Columns.Add(this.colHasCertificate);
            this.gridInternal.Columns.Add(this.colCertificateSelected);
            this.gridInternal.Columns.Add(this.colPoprvID);
            this.gridInternal.Columns.Add(this.columnPopRvText);
            this.gridInternal.Columns.Add(this.colPoprvIDForViewsInFormsAndReports);
            this.gridInternal.DataRowTemplate = this.rowDataTemplate;
            this.gridInternal.DataSource = this.bsPartList;
            this.gridInternal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridInternal.FixedColumnSplitter.Visible = false;
            this.gridInternal.FixedHeaderRows.Add(this.rowColumnManager);
            this.gridInternal.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.gridInternal.GroupTemplates.Add(this.group1);
            this.gridInternal.GroupTemplates.Add(this.group2);
            this.gridInternal.HeaderRows.Add(this.groupByRow1);
            this.gridInternal.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
            this.gridInternal.Location = new System.Drawing.Point(0, 0);
            this.gridInternal.Margin = new System.Windows.Forms.Padding(0);
            this.gridInternal.Name = "gridInternal";
            this.gridInternal.ReadOnly = false;
            this.gridInternal.RowSelectorPane.Visible = false;
            this.gridInternal.SelectionMode = System.Windows.Forms.SelectionMode.One;
            this.gridInternal.SingleClickEdit = true;
            this.gridInternal.Size = new System.Drawing.Size(459, 173);
            this.gridInternal.SortedColumns.AddRange(new Xceed.Grid.Column[] {
            this.colPoprvIDForViewsInFormsAndReports});
            this.gridInternal.TabIndex = 0;
            this.gridInternal.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.gridInternal.AddingDataRow += new Xceed.Grid.AddingDataRowEventHandler(this.gridInternal_AddingDataRow);
            this.gridInternal.Resize += new System.EventHandler(this.gridInternal_Resize);
            this.gridInternal.ClientSizeChanged += new System.EventHandler(this.gridInternal_Resize);
            // 
            // colShortPL
            // 
            this.colShortPL.ReadOnly = true;
            this.colShortPL.SortDirection = Xceed.Grid.SortDirection.None;
            this.colShortPL.Title = "ShortPL";
            this.colShortPL.VisibleIndex = 0;
            this.colShortPL.Initialize("ShortPL");
            // 
            // colMaterialEU
            // 
            this.colMaterialEU.ReadOnly = true;
            this.colMaterialEU.SortDirection = Xceed.Grid.SortDirection.None;
            this.colMaterialEU.Title = "MaterialEU";
            this.colMaterialEU.VisibleIndex = 3;
            this.colMaterialEU.Initialize("MaterialEU");
            // 
            // colRegNo
            // 
            this.colRegNo.ReadOnly = true;
            this.colRegNo.SortDirection = Xceed.Grid.SortDirection.None;
            this.colRegNo.Title = "RegNo";
            this.colRegNo.VisibleIndex = 4;
            this.colRegNo.Initialize("RegNo");
            // 
            // colPosition
            // 
            this.colPosition.ReadOnly = true;
            this.colPosition.SortDirection = Xceed.Grid.SortDirection.None;
            this.colPosition.Title = "Position";
            this.colPosition.VisibleIndex = 5;
            this.colPosition.Initialize("Position");
            // 
            // colMaterialUS
            // 
            this.colMaterialUS.ReadOnly = true;
            this.colMaterialUS.SortDirection = Xceed.Grid.SortDirection.None;
            this.colMaterialUS.Title = "MaterialUS";
            this.colMaterialUS.VisibleIndex = 6;
            this.colMaterialUS.Initialize("MaterialUS");
            // 
            // colText
            // 
            this.colText.ReadOnly = true;
            this.colText.SortDirection = Xceed.Grid.SortDirection.None;
            this.colText.Title = "Text";
            this.colText.VisibleIndex = 7;
            this.colText.Initialize("Text");
            // 
            // colQuantity
            // 
            this.colQuantity.ReadOnly = true;
            this.colQuantity.SortDirection = Xceed.Grid.SortDirection.None;
            this.colQuantity.Title = "Quantity";
            this.colQuantity.VisibleIndex = 8;
            this.colQuantity.Initialize("Quantity");
            // 
            // colHasCertificate
            // 
            this.colHasCertificate.SortDirection = Xceed.Grid.SortDirection.None;
            this.colHasCertificate.Title = "HasCertificate";
            this.colHasCertificate.VisibleIndex = 9;
            this.colHasCertificate.Initialize("HasCertificate");
            // 
            // colCertificateSelected
            // 
            this.colCertificateSelected.ReadOnly = true;
            this.colCertificateSelected.SortDirection = Xceed.Grid.SortDirection.None;
            this.colCertificateSelected.Title = "CertificateSelected";
            this.colCertificateSelected.VisibleIndex = 10;
            this.colCertificateSelected.Width = 83;
            this.colCertificateSelected.Initialize("CertificateSelected");
            // 
            // colPoprvID
            // 
            this.colPoprvID.SortDirection = Xceed.Grid.SortDirection.None;
            this.colPoprvID.Title = "PoprvID";
            this.colPoprvID.VisibleIndex = 1;
            this.colPoprvID.Initialize("PoprvID");
            // 
            // columnPopRvText
            // 
            this.columnPopRvText.SortDirection = Xceed.Grid.SortDirection.None;
            this.columnPopRvText.VisibleIndex = 2;
            this.columnPopRvText.Initialize("PopRvText", typeof(string));
            // 
            // colPoprvIDForViewsInFormsAndReports
            // 
            this.colPoprvIDForViewsInFormsAndReports.SortDirection = Xceed.Grid.SortDirection.Ascending;
            this.colPoprvIDForViewsInFormsAndReports.Title = "PoprvIDForViewsInFormsAndReports";
            this.colPoprvIDForViewsInFormsAndReports.Visible = false;
            this.colPoprvIDForViewsInFormsAndReports.VisibleIndex = 11;
            this.colPoprvIDForViewsInFormsAndReports.Initialize("PoprvIDForViewsInFormsAndReports");
            // 
            // rowDataTemplate
            // 
            this.rowDataTemplate.AllowCellNavigation = true;
            this.rowDataTemplate.BackColor = System.Drawing.SystemColors.Window;
            this.rowDataTemplate.CanBeSelected = true;
            this.rowDataTemplate.Cells.Add(this.celldataRowTemplateShortPL);
            this.rowDataTemplate.Cells.Add(this.celldataRowTemplateMaterialEU);
            this.rowDataTemplate.Cells.Add(this.celldataRowTemplateRegNo);
            this.rowDataTemplate.Cells.Add(this.celldataRowTemplatePosition);
            this.rowDataTemplate.Cells.Add(this.celldataRowTemplateMaterialUS);
            this.rowDataTemplate.Cells.Add(this.celldataRowTemplateText);
            this.rowDataTemplate.Cells.Add(this.celldataRowTemplateQuantity);
            this.rowDataTemplate.Cells.Add(this.celldataRowTemplateHasCertificate);
            this.rowDataTemplate.Cells.Add(this.celldataRowTemplateCertificateSelected);
            this.rowDataTemplate.Cells.Add(this.cellrowDataTemplatePoprvID);
            this.rowDataTemplate.Cells.Add(this.cellrowDataTemplatecolumn1);
            this.rowDataTemplate.Cells.Add(this.cellrowDataTemplatePoprvIDForViewsInFormsAndReports);
            this.rowDataTemplate.MinHeight = 21;
            this.rowDataTemplate.DoubleClick += new System.EventHandler(this.dataRowTemplate_DoubleClick);
            this.celldataRowTemplateShortPL.CanBeCurrent = false;
            this.celldataRowTemplateShortPL.Initialize("ShortPL");
            this.celldataRowTemplateMaterialEU.CanBeCurrent = false;
            this.celldataRowTemplateMaterialEU.Initialize("MaterialEU");
            this.celldataRowTemplateRegNo.CanBeCurrent = false;
            this.celldataRowTemplateRegNo.Initialize("RegNo");
            this.celldataRowTemplatePosition.CanBeCurrent = false;
            this.celldataRowTemplatePosition.Initialize("Position");
            this.celldataRowTemplateMaterialUS.CanBeCurrent = false;
            this.celldataRowTemplateMaterialUS.Initialize("MaterialUS");
            this.celldataRowTemplateText.CanBeCurrent = false;
            this.celldataRowTemplateText.Initialize("Text");
            this.celldataRowTemplateQuantity.CanBeCurrent = false;
            this.celldataRowTemplateQuantity.Initialize("Quantity");
            this.celldataRowTemplateHasCertificate.Initialize("HasCertificate");
            this.celldataRowTemplateCertificateSelected.Initialize("CertificateSelected");
            this.cellrowDataTemplatePoprvID.Initialize("PoprvID");
            this.cellrowDataTemplatecolumn1.Initialize("PopRvText");
            this.cellrowDataTemplatePoprvIDForViewsInFormsAndReports.Initialize("PoprvIDForViewsInFormsAndReports");
            // 
            // bsPartList
            // 
            this.bsPartList.DataSource = typeof(Pelvirel.Valvestar.Core.Valves.Components.PartList);
            // 
            // rowColumnManager
            // 
            this.rowColumnManager.AllowCellNavigation = false;
            this.rowColumnManager.AutoHeightMode = Xceed.Grid.AutoHeightMode.AllContent;
            this.rowColumnManager.Cells.Add(this.cellrowColumnManagerShortPL);
            this.rowColumnManager.Cells.Add(this.cellrowColumnManagerMaterialEU);
            this.rowColumnManager.Cells.Add(this.cellrowColumnManagerRegNo);
            this.rowColumnManager.Cells.Add(this.cellrowColumnManagerPosition);
            this.rowColumnManager.Cells.Add(this.cellrowColumnManagerMaterialUS);
            this.rowColumnManager.Cells.Add(this.cellrowColumnManagerText);
            this.rowColumnManager.Cells.Add(this.cellrowColumnManagerQuantity);
            this.rowColumnManager.Cells.Add(this.cellrowColumnManagerHasCertificate);
            this.rowColumnManager.Cells.Add(this.cellrowColumnManagerCertificateSelected);
            this.rowColumnManager.Cells.Add(this.cellrowColumnManagerPoprvID);
            this.rowColumnManager.Cells.Add(this.cellrowColumnManagercolumn1);
            this.rowColumnManager.Cells.Add(this.cellrowColumnManagerPoprvIDForViewsInFormsAndReports);
            this.rowColumnManager.ClipPartialLine = false;
            this.rowColumnManager.Indented = true;
            this.rowColumnManager.MinHeight = 21;
            this.rowColumnManager.ReadOnly = true;
            this.rowColumnManager.Trimming = System.Drawing.StringTrimming.EllipsisCharacter;
            this.cellrowColumnManagerShortPL.Initialize("ShortPL");
            this.cellrowColumnManagerMaterialEU.Initialize("MaterialEU");
            this.cellrowColumnManagerRegNo.Initialize("RegNo");
            this.cellrowColumnManagerPosition.Initialize("Position");
            this.cellrowColumnManagerMaterialUS.Initialize("MaterialUS");
            this.cellrowColumnManagerText.Initialize("Text");
            this.cellrowColumnManagerQuantity.Initialize("Quantity");
            this.cellrowColumnManagerHasCertificate.Initialize("HasCertificate");
            this.cellrowColumnManagerCertificateSelected.Initialize("CertificateSelected");
            this.cellrowColumnManagerPoprvID.Initialize("PoprvID");
            this.cellrowColumnManagercolumn1.Initialize("PopRvText");
            this.cellrowColumnManagerPoprvIDForViewsInFormsAndReports.Initialize("PoprvIDForViewsInFormsAndReports");
            // 
            // group1
            // 
            this.group1.GroupBy = "PoprvIDForViewsInFormsAndReports";
            this.group1.HeaderRows.Add(this.groupManagerRow1);
            this.group1.SideMargin.Width = 0;
            this.group1.Visible = true;
            // 
            // groupManagerRow1
            // 
            this.groupManagerRow1.Visible = false;
            // 
            // group2
            // 
            this.group2.GroupBy = "PopRvText";
            this.group2.HeaderRows.Add(this.groupManagerRowPopRv);
            this.group2.SideMargin.Width = 0;
            this.group2.Visible = true;
            // 
            // groupManagerRowPopRv
            // 
            this.groupManagerRowPopRv.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupManagerRowPopRv.Height = 21;
            this.groupManagerRowPopRv.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            this.groupManagerRowPopRv.TitleFormat = "%GroupTitle%";
            // 
            // groupByRow1
            // 
            this.groupByRow1.AllowGroupingModification = false;
            this.groupByRow1.CellLayout = Xceed.Grid.GroupByCellLayout.Staircase;
            this.groupByRow1.ShowTreeLine = false;
            this.groupByRow1.Visible = false;
            // 
            // CtlValvePartListGrid
            // 
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Controls.Add(this.gridInternal);
            this.Name = "CtlValvePartListGrid";
            this.Size = new System.Drawing.Size(459, 173);
            ((System.ComponentModel.ISupportInitialize)(this.gridInternal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowDataTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsPartList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowColumnManager)).EndInit();
            this.ResumeLayout(false);
        }

        private Xceed.Grid.ColumnManagerRow rowColumnManager;
        private Xceed.Grid.DataRow rowDataTemplate;
        private Xceed.Grid.GridControl gridInternal;
        private System.Windows.Forms.BindingSource bsPartList;
        private Xceed.Grid.ColumnManagerCell cellrowColumnManagerShortPL;
        private Xceed.Grid.ColumnManagerCell cellrowColumnManagerMaterialEU;
        private Xceed.Grid.ColumnManagerCell cellrowColumnManagerRegNo;
        private Xceed.Grid.ColumnManagerCell cellrowColumnManagerPosition;
        private Xceed.Grid.ColumnManagerCell cellrowColumnManagerMaterialUS;
        private Xceed.Grid.ColumnManagerCell cellrowColumnManagerText;
        private Xceed.Grid.ColumnManagerCell cellrowColumnManagerQuantity;
        private Xceed.Grid.ColumnManagerCell cellrowColumnManagerHasCertificate;
        private Xceed.Grid.ColumnManagerCell cellrowColumnManagerCertificateSelected;
        private Xceed.Grid.DataBoundColumn colShortPL;
        private Xceed.Grid.DataBoundColumn colMaterialEU;
        private Xceed.Grid.DataBoundColumn colRegNo;
        private Xceed.Grid.DataBoundColumn colPosition;
        private Xceed.Grid.DataBoundColumn colMaterialUS;
        private Xceed.Grid.DataBoundColumn colText;
        private Xceed.Grid.DataBoundColumn colQuantity;
        private Xceed.Grid.DataBoundColumn colHasCertificate;
        private Xceed.Grid.DataBoundColumn colCertificateSelected;
        private Xceed.Grid.DataCell celldataRowTemplateShortPL;
        private Xceed.Grid.DataCell celldataRowTemplateMaterialEU;
        private Xceed.Grid.DataCell celldataRowTemplateRegNo;
        private Xceed.Grid.DataCell celldataRowTemplatePosition;
        private Xceed.Grid.DataCell celldataRowTemplateMaterialUS;
        private Xceed.Grid.DataCell celldataRowTemplateText;
        private Xceed.Grid.DataCell celldataRowTemplateQuantity;
        private Xceed.Grid.DataCell celldataRowTemplateHasCertificate;
        private Xceed.Grid.DataCell celldataRowTemplateCertificateSelected;
        private Xceed.Grid.DataBoundColumn colPoprvID;
        private Xceed.Grid.DataCell cellrowDataTemplatePoprvID;
        private Xceed.Grid.ColumnManagerCell cellrowColumnManagerPoprvID;
        private Xceed.Grid.Column columnPopRvText;
        private Xceed.Grid.DataCell cellrowDataTemplatecolumn1;
        private Xceed.Grid.ColumnManagerCell cellrowColumnManagercolumn1;
        private Xceed.Grid.GroupByRow groupByRow1;
        private Xceed.Grid.Group group1;
        private Xceed.Grid.GroupManagerRow groupManagerRow1;
        private Xceed.Grid.Group group2;
        private Xceed.Grid.GroupManagerRow groupManagerRowPopRv;
        private Xceed.Grid.DataBoundColumn colPoprvIDForViewsInFormsAndReports;
        private Xceed.Grid.DataCell cellrowDataTemplatePoprvIDForViewsInFormsAndReports;
        private Xceed.Grid.ColumnManagerCell cellrowColumnManagerPoprvIDForViewsInFormsAndReports;
    }
}
