namespace Pelvirel.Valvestar.UI.Wiz000Lib {
    partial class Wiz000InitialSizingSelectionPage {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.gridReq = new Xceed.Grid.GridControl();
            this.columnReqPrompt = new Xceed.Grid.Column();
            this.columnReqLabel = new Xceed.Grid.Column();
            this.columnReqValue = new Xceed.Grid.Column();
            this.columnReqUnit = new Xceed.Grid.Column();
            this.columnReqOrificePrompt = new Xceed.Grid.Column();
            this.columnReqOrificeValue = new Xceed.Grid.Column();
            this.rowDataTemplateParams = new Xceed.Grid.DataRow();
            this.cellrowDataTemplateParamscolumn1 = new Xceed.Grid.DataCell();
            this.cellrowDataTemplateParamscolumn2 = new Xceed.Grid.DataCell();
            this.cellrowDataTemplateParamscolumn3 = new Xceed.Grid.DataCell();
            this.cellrowDataTemplateParamscolumn4 = new Xceed.Grid.DataCell();
            this.cellrowDataTemplateParamscolumn11 = new Xceed.Grid.DataCell();
            this.cellrowDataTemplateParamscolumn12 = new Xceed.Grid.DataCell();
            this.rowColumnManagerParams = new Xceed.Grid.ColumnManagerRow();
            this.cellrowColumnManagerParamscolumn1 = new Xceed.Grid.ColumnManagerCell();
            this.cellrowColumnManagerParamscolumn2 = new Xceed.Grid.ColumnManagerCell();
            this.cellrowColumnManagerParamscolumn3 = new Xceed.Grid.ColumnManagerCell();
            this.cellrowColumnManagerParamscolumn4 = new Xceed.Grid.ColumnManagerCell();
            this.cellrowColumnManagerParamscolumn11 = new Xceed.Grid.ColumnManagerCell();
            this.cellrowColumnManagerParamscolumn12 = new Xceed.Grid.ColumnManagerCell();
            this.rowParams01 = new Xceed.Grid.ValueRow();
            this.cellReqA0_Prompt = new Xceed.Grid.ValueCell();
            this.cellReqA0_Label = new Xceed.Grid.ValueCell();
            this.cellReqA0_Value = new Xceed.Grid.ValueCell();
            this.cellReqA0_Unit = new Xceed.Grid.ValueCell();
            this.cellReqOrifice_Prompt = new Xceed.Grid.ValueCell();
            this.cellReqOrifice_Value = new Xceed.Grid.ValueCell();
            this.panelGap01 = new System.Windows.Forms.Panel();
            this.gridAvailable = new Xceed.Grid.GridControl();
            this.rowDataTemplateAvailable = new Xceed.Grid.DataRow();
            this.rowColumnManagerAvailable = new Xceed.Grid.ColumnManagerRow();
            this.panelButtonSelect = new System.Windows.Forms.Panel();
            this.buttonSelectionChart = new System.Windows.Forms.Button();
            this.buttonSelect = new System.Windows.Forms.Button();
            this.gridSelected = new Xceed.Grid.GridControl();
            this.colConnectionDisplay2 = new Xceed.Grid.DataBoundColumn();
            this.colBodyId2 = new Xceed.Grid.DataBoundColumn();
            this.colCapacityExceed4 = new Xceed.Grid.DataBoundColumn();
            this.colPRInlet4 = new Xceed.Grid.DataBoundColumn();
            this.colD02 = new Xceed.Grid.DataBoundColumn();
            this.colArticleNumber2 = new Xceed.Grid.DataBoundColumn();
            this.colA04 = new Xceed.Grid.DataBoundColumn();
            this.colParentSizing2 = new Xceed.Grid.DataBoundColumn();
            this.colPROutlet4 = new Xceed.Grid.DataBoundColumn();
            this.colOrifice4 = new Xceed.Grid.DataBoundColumn();
            this.colCalculationResult2 = new Xceed.Grid.DataBoundColumn();
            this.colCertifiedMassflow4 = new Xceed.Grid.DataBoundColumn();
            this.colLiftingDeviceId2 = new Xceed.Grid.DataBoundColumn();
            this.colCertifiedVolumeflow = new Xceed.Grid.DataBoundColumn();
            this.dataRow1 = new Xceed.Grid.DataRow();
            this.celldataRow1ConnectionDisplay2 = new Xceed.Grid.DataCell();
            this.celldataRow1BodyId2 = new Xceed.Grid.DataCell();
            this.celldataRow1CapacityExceed2 = new Xceed.Grid.DataCell();
            this.celldataRow1PRInlet2 = new Xceed.Grid.DataCell();
            this.celldataRow1D02 = new Xceed.Grid.DataCell();
            this.celldataRow1ArticleNumber2 = new Xceed.Grid.DataCell();
            this.celldataRow1A02 = new Xceed.Grid.DataCell();
            this.celldataRow1ParentSizing2 = new Xceed.Grid.DataCell();
            this.celldataRow1PROutlet2 = new Xceed.Grid.DataCell();
            this.celldataRow1Orifice2 = new Xceed.Grid.DataCell();
            this.celldataRow1CalculationResult2 = new Xceed.Grid.DataCell();
            this.celldataRow1CertifiedMassflow2 = new Xceed.Grid.DataCell();
            this.celldataRow1LiftingDeviceId2 = new Xceed.Grid.DataCell();
            this.celldataRow1CertifiedVolumeflow = new Xceed.Grid.DataCell();
            this.bindingSelectedValveSource = new System.Windows.Forms.BindingSource(this.components);
            this.rowColumnManagerSelected = new Xceed.Grid.ColumnManagerRow();
            this.cellrowColumnManagerSelectedConnectionDisplay = new Xceed.Grid.ColumnManagerCell();
            this.cellrowColumnManagerSelectedBodyId = new Xceed.Grid.ColumnManagerCell();
            this.cellrowColumnManagerSelectedCapacityExceed = new Xceed.Grid.ColumnManagerCell();
            this.cellrowColumnManagerSelectedPRInlet = new Xceed.Grid.ColumnManagerCell();
            this.cellrowColumnManagerSelectedD0 = new Xceed.Grid.ColumnManagerCell();
            this.cellrowColumnManagerSelectedArticleNumber = new Xceed.Grid.ColumnManagerCell();
            this.cellrowColumnManagerSelectedA0 = new Xceed.Grid.ColumnManagerCell();
            this.cellrowColumnManagerSelectedParentSizing = new Xceed.Grid.ColumnManagerCell();
            this.cellrowColumnManagerSelectedPROutlet = new Xceed.Grid.ColumnManagerCell();
            this.cellrowColumnManagerSelectedOrifice = new Xceed.Grid.ColumnManagerCell();
            this.cellrowColumnManagerSelectedCalculationResult = new Xceed.Grid.ColumnManagerCell();
            this.cellrowColumnManagerSelectedCertifiedMassflow = new Xceed.Grid.ColumnManagerCell();
            this.cellrowColumnManagerSelectedLiftingDeviceId = new Xceed.Grid.ColumnManagerCell();
            this.cellrowColumnManagerSelectedCertifiedVolumeflow = new Xceed.Grid.ColumnManagerCell();
            this.panelButtonRemove = new System.Windows.Forms.Panel();
            this.buttonRemove = new System.Windows.Forms.Button();
            this.panelGap02 = new System.Windows.Forms.Panel();
            this.gridSel = new Xceed.Grid.GridControl();
            this.columnSelBodyPrompt = new Xceed.Grid.Column();
            this.columnSelBodyValue = new Xceed.Grid.Column();
            this.columnSelLiftPrompt = new Xceed.Grid.Column();
            this.columnSelLiftValue = new Xceed.Grid.Column();
            this.columnSelOrificePrompt = new Xceed.Grid.Column();
            this.columnSelOrificeValue = new Xceed.Grid.Column();
            this.dataRow2 = new Xceed.Grid.DataRow();
            this.celldataRow2column11 = new Xceed.Grid.DataCell();
            this.celldataRow2column12 = new Xceed.Grid.DataCell();
            this.celldataRow2column13 = new Xceed.Grid.DataCell();
            this.celldataRow2column14 = new Xceed.Grid.DataCell();
            this.celldataRow2column15 = new Xceed.Grid.DataCell();
            this.celldataRow2column16 = new Xceed.Grid.DataCell();
            this.columnManagerRow2 = new Xceed.Grid.ColumnManagerRow();
            this.cellcolumnManagerRow2column11 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow2column12 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow2column13 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow2column14 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow2column15 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow2column16 = new Xceed.Grid.ColumnManagerCell();
            this.rowSel = new Xceed.Grid.ValueRow();
            this.cellSelBody_Prompt = new Xceed.Grid.ValueCell();
            this.cellSelBody_Value = new Xceed.Grid.ValueCell();
            this.cellSelLift_Prompt = new Xceed.Grid.ValueCell();
            this.cellSelLift_Value = new Xceed.Grid.ValueCell();
            this.cellSelOrifice_Prompt = new Xceed.Grid.ValueCell();
            this.cellSelOrifice_Value = new Xceed.Grid.ValueCell();
            this.colORIFICE = new Xceed.Grid.DataBoundColumn();
            this.colDesignation = new Xceed.Grid.DataBoundColumn();
            this.colA0 = new Xceed.Grid.DataBoundColumn();
            this.colINLET = new Xceed.Grid.DataBoundColumn();
            this.colOUTLET = new Xceed.Grid.DataBoundColumn();
            this.colPRINLET = new Xceed.Grid.DataBoundColumn();
            this.colPROUTLET = new Xceed.Grid.DataBoundColumn();
            this.colBODYMAT = new Xceed.Grid.DataBoundColumn();
            this.colARTICLE = new Xceed.Grid.DataBoundColumn();
            this.colTYPEID = new Xceed.Grid.DataBoundColumn();
            this.colLIFTDEVID = new Xceed.Grid.DataBoundColumn();
            this.colConnection = new Xceed.Grid.DataBoundColumn();
            this.colASME = new Xceed.Grid.DataBoundColumn();
            this.colCertifiedMassFlow = new Xceed.Grid.DataBoundColumn();
            this.colCapacityExceed = new Xceed.Grid.DataBoundColumn();
            this.cellrowDataTemplateAvailableORIFICE = new Xceed.Grid.DataCell();
            this.cellrowDataTemplateAvailableDesignation = new Xceed.Grid.DataCell();
            this.cellrowDataTemplateAvailableA0 = new Xceed.Grid.DataCell();
            this.cellrowDataTemplateAvailableINLET = new Xceed.Grid.DataCell();
            this.cellrowDataTemplateAvailableOUTLET = new Xceed.Grid.DataCell();
            this.cellrowDataTemplateAvailablePRINLET = new Xceed.Grid.DataCell();
            this.cellrowDataTemplateAvailablePROUTLET = new Xceed.Grid.DataCell();
            this.cellrowDataTemplateAvailableBODYMAT = new Xceed.Grid.DataCell();
            this.cellrowDataTemplateAvailableARTICLE = new Xceed.Grid.DataCell();
            this.cellrowDataTemplateAvailableTYPEID = new Xceed.Grid.DataCell();
            this.cellrowDataTemplateAvailableLIFTDEVID = new Xceed.Grid.DataCell();
            this.cellrowDataTemplateAvailableConnection = new Xceed.Grid.DataCell();
            this.cellrowDataTemplateAvailableASME = new Xceed.Grid.DataCell();
            this.cellrowDataTemplateAvailableCertifiedMassFlow = new Xceed.Grid.DataCell();
            this.cellrowDataTemplateAvailableCapacityExceed = new Xceed.Grid.DataCell();
            this.dataCell5 = new Xceed.Grid.DataCell();
            this.columnManagerCell5 = new Xceed.Grid.ColumnManagerCell();
            this.dataCell4 = new Xceed.Grid.DataCell();
            this.columnManagerCell4 = new Xceed.Grid.ColumnManagerCell();
            this.dataCell3 = new Xceed.Grid.DataCell();
            this.columnManagerCell3 = new Xceed.Grid.ColumnManagerCell();
            this.dataCell2 = new Xceed.Grid.DataCell();
            this.columnManagerCell2 = new Xceed.Grid.ColumnManagerCell();
            this.dataCell1 = new Xceed.Grid.DataCell();
            this.columnManagerCell1 = new Xceed.Grid.ColumnManagerCell();
            this.colORIFICE1 = new Xceed.Grid.DataBoundColumn();
            this.cellrowDataTemplateAvailableORIFICE1 = new Xceed.Grid.DataCell();
            this.colDesignation1 = new Xceed.Grid.DataBoundColumn();
            this.cellrowDataTemplateAvailableDesignation1 = new Xceed.Grid.DataCell();
            this.colA01 = new Xceed.Grid.DataBoundColumn();
            this.cellrowDataTemplateAvailableA01 = new Xceed.Grid.DataCell();
            this.colINLET1 = new Xceed.Grid.DataBoundColumn();
            this.cellrowDataTemplateAvailableINLET1 = new Xceed.Grid.DataCell();
            this.colOUTLET1 = new Xceed.Grid.DataBoundColumn();
            this.cellrowDataTemplateAvailableOUTLET1 = new Xceed.Grid.DataCell();
            this.colPRINLET1 = new Xceed.Grid.DataBoundColumn();
            this.cellrowDataTemplateAvailablePRINLET1 = new Xceed.Grid.DataCell();
            this.colPROUTLET1 = new Xceed.Grid.DataBoundColumn();
            this.cellrowDataTemplateAvailablePROUTLET1 = new Xceed.Grid.DataCell();
            this.colBODYMAT1 = new Xceed.Grid.DataBoundColumn();
            this.cellrowDataTemplateAvailableBODYMAT1 = new Xceed.Grid.DataCell();
            this.colARTICLE1 = new Xceed.Grid.DataBoundColumn();
            this.cellrowDataTemplateAvailableARTICLE1 = new Xceed.Grid.DataCell();
            this.colTYPEID1 = new Xceed.Grid.DataBoundColumn();
            this.cellrowDataTemplateAvailableTYPEID1 = new Xceed.Grid.DataCell();
            this.colLIFTDEVID1 = new Xceed.Grid.DataBoundColumn();
            this.cellrowDataTemplateAvailableLIFTDEVID1 = new Xceed.Grid.DataCell();
            this.colConnection1 = new Xceed.Grid.DataBoundColumn();
            this.cellrowDataTemplateAvailableConnection1 = new Xceed.Grid.DataCell();
            this.colASME1 = new Xceed.Grid.DataBoundColumn();
            this.cellrowDataTemplateAvailableASME1 = new Xceed.Grid.DataCell();
            this.colCertifiedMassFlow1 = new Xceed.Grid.DataBoundColumn();
            this.cellrowDataTemplateAvailableCertifiedMassFlow1 = new Xceed.Grid.DataCell();
            this.colCapacityExceed1 = new Xceed.Grid.DataBoundColumn();
            this.cellrowDataTemplateAvailableCapacityExceed1 = new Xceed.Grid.DataCell();
            this.colConnectionDisplay = new Xceed.Grid.DataBoundColumn();
            this.colBodyId = new Xceed.Grid.DataBoundColumn();
            this.colCapacityExceed3 = new Xceed.Grid.DataBoundColumn();
            this.colPRInlet3 = new Xceed.Grid.DataBoundColumn();
            this.colD0 = new Xceed.Grid.DataBoundColumn();
            this.colArticleNumber = new Xceed.Grid.DataBoundColumn();
            this.colA03 = new Xceed.Grid.DataBoundColumn();
            this.colParentSizing = new Xceed.Grid.DataBoundColumn();
            this.colPROutlet3 = new Xceed.Grid.DataBoundColumn();
            this.colOrifice3 = new Xceed.Grid.DataBoundColumn();
            this.colCalculationResult = new Xceed.Grid.DataBoundColumn();
            this.colCertifiedMassflow3 = new Xceed.Grid.DataBoundColumn();
            this.colLiftingDeviceId = new Xceed.Grid.DataBoundColumn();
            this.celldataRow1ConnectionDisplay = new Xceed.Grid.DataCell();
            this.celldataRow1BodyId = new Xceed.Grid.DataCell();
            this.celldataRow1CapacityExceed = new Xceed.Grid.DataCell();
            this.celldataRow1PRInlet = new Xceed.Grid.DataCell();
            this.celldataRow1D0 = new Xceed.Grid.DataCell();
            this.celldataRow1ArticleNumber = new Xceed.Grid.DataCell();
            this.celldataRow1A0 = new Xceed.Grid.DataCell();
            this.celldataRow1ParentSizing = new Xceed.Grid.DataCell();
            this.celldataRow1PROutlet = new Xceed.Grid.DataCell();
            this.celldataRow1Orifice = new Xceed.Grid.DataCell();
            this.celldataRow1CalculationResult = new Xceed.Grid.DataCell();
            this.celldataRow1CertifiedMassflow = new Xceed.Grid.DataCell();
            this.celldataRow1LiftingDeviceId = new Xceed.Grid.DataCell();
            this.colConnectionDisplay1 = new Xceed.Grid.DataBoundColumn();
            this.colBodyId1 = new Xceed.Grid.DataBoundColumn();
            this.colCapacityExceed2 = new Xceed.Grid.DataBoundColumn();
            this.colPRInlet2 = new Xceed.Grid.DataBoundColumn();
            this.colD01 = new Xceed.Grid.DataBoundColumn();
            this.colArticleNumber1 = new Xceed.Grid.DataBoundColumn();
            this.colA02 = new Xceed.Grid.DataBoundColumn();
            this.colParentSizing1 = new Xceed.Grid.DataBoundColumn();
            this.colPROutlet2 = new Xceed.Grid.DataBoundColumn();
            this.colOrifice2 = new Xceed.Grid.DataBoundColumn();
            this.colCalculationResult1 = new Xceed.Grid.DataBoundColumn();
            this.colCertifiedMassflow2 = new Xceed.Grid.DataBoundColumn();
            this.colLiftingDeviceId1 = new Xceed.Grid.DataBoundColumn();
            this.celldataRow1ConnectionDisplay1 = new Xceed.Grid.DataCell();
            this.celldataRow1BodyId1 = new Xceed.Grid.DataCell();
            this.celldataRow1CapacityExceed1 = new Xceed.Grid.DataCell();
            this.celldataRow1PRInlet1 = new Xceed.Grid.DataCell();
            this.celldataRow1D01 = new Xceed.Grid.DataCell();
            this.celldataRow1ArticleNumber1 = new Xceed.Grid.DataCell();
            this.celldataRow1A01 = new Xceed.Grid.DataCell();
            this.celldataRow1ParentSizing1 = new Xceed.Grid.DataCell();
            this.celldataRow1PROutlet1 = new Xceed.Grid.DataCell();
            this.celldataRow1Orifice1 = new Xceed.Grid.DataCell();
            this.celldataRow1CalculationResult1 = new Xceed.Grid.DataCell();
            this.celldataRow1CertifiedMassflow1 = new Xceed.Grid.DataCell();
            this.celldataRow1LiftingDeviceId1 = new Xceed.Grid.DataCell();
            this.dataView = new System.Data.DataView();
            this.apI520DataSet = new Pelvirel.Valvestar.Core.DAL.API520.API520DataSet();
            this.pnlHeader.SuspendLayout();
            this.ControlsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridReq)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowDataTemplateParams)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowColumnManagerParams)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowParams01)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridAvailable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowDataTemplateAvailable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowColumnManagerAvailable)).BeginInit();
            this.panelButtonSelect.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridSelected)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRow1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSelectedValveSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowColumnManagerSelected)).BeginInit();
            this.panelButtonRemove.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridSel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRow2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowSel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.apI520DataSet)).BeginInit();
            this.SuspendLayout();
            // 
            // ControlsPanel
            // 
            this.ControlsPanel.Controls.Add(this.gridAvailable);
            this.ControlsPanel.Controls.Add(this.panelGap02);
            this.ControlsPanel.Controls.Add(this.gridSel);
            this.ControlsPanel.Controls.Add(this.panelButtonSelect);
            this.ControlsPanel.Controls.Add(this.panelGap01);
            this.ControlsPanel.Controls.Add(this.gridReq);
            this.ControlsPanel.Controls.Add(this.gridSelected);
            this.ControlsPanel.Controls.Add(this.panelButtonRemove);
            // 
            // PageHeaderLabel
            // 
            this.PageHeaderLabel.Text = "Initial Sizing";
            // 
            // PageSubHeaderLabel
            // 
            this.PageSubHeaderLabel.Text = "initial sizing parameters.";
            // 
            // gridReq
            // 
            this.gridReq.BackColor = System.Drawing.SystemColors.Control;
            this.gridReq.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.gridReq.Columns.Add(this.columnReqPrompt);
            this.gridReq.Columns.Add(this.columnReqLabel);
            this.gridReq.Columns.Add(this.columnReqValue);
            this.gridReq.Columns.Add(this.columnReqUnit);
            this.gridReq.Columns.Add(this.columnReqOrificePrompt);
            this.gridReq.Columns.Add(this.columnReqOrificeValue);
            this.gridReq.DataRowTemplate = this.rowDataTemplateParams;
            this.gridReq.Dock = System.Windows.Forms.DockStyle.Top;
            this.gridReq.FixedHeaderRows.Add(this.rowColumnManagerParams);
            this.gridReq.FooterRows.Add(this.rowParams01);
            this.gridReq.Location = new System.Drawing.Point(0, 0);
            this.gridReq.Margin = new System.Windows.Forms.Padding(0);
            this.gridReq.Name = "gridReq";
            this.gridReq.RowSelectorPane.Visible = false;
            this.gridReq.RowSelectorPane.Width = 0;
            this.gridReq.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.gridReq.SingleClickEdit = true;
            this.gridReq.Size = new System.Drawing.Size(711, 24);
            this.gridReq.TabIndex = 0;
            this.gridReq.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.gridReq.Resize += new System.EventHandler(this.gridReq_Resize);
            this.gridReq.ClientSizeChanged += new System.EventHandler(this.gridReq_Resize);
            // 
            // columnReqPrompt
            // 
            this.columnReqPrompt.CanBeGrouped = false;
            this.columnReqPrompt.CanBeSorted = false;
            this.columnReqPrompt.ClipPartialLine = false;
            this.columnReqPrompt.ReadOnly = true;
            this.columnReqPrompt.SortDirection = Xceed.Grid.SortDirection.None;
            this.columnReqPrompt.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.columnReqPrompt.VisibleIndex = 0;
            this.columnReqPrompt.Width = 250;
            this.columnReqPrompt.Initialize("column1", typeof(string));
            // 
            // columnReqLabel
            // 
            this.columnReqLabel.CanBeGrouped = false;
            this.columnReqLabel.CanBeSorted = false;
            this.columnReqLabel.ClipPartialLine = false;
            this.columnReqLabel.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
            this.columnReqLabel.ReadOnly = true;
            this.columnReqLabel.SortDirection = Xceed.Grid.SortDirection.None;
            this.columnReqLabel.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.columnReqLabel.VisibleIndex = 1;
            this.columnReqLabel.Width = 50;
            this.columnReqLabel.Initialize("column2", typeof(string));
            // 
            // columnReqValue
            // 
            this.columnReqValue.CanBeGrouped = false;
            this.columnReqValue.CanBeSorted = false;
            this.columnReqValue.ClipPartialLine = false;
            this.columnReqValue.ReadOnly = false;
            this.columnReqValue.SortDirection = Xceed.Grid.SortDirection.None;
            this.columnReqValue.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.columnReqValue.VisibleIndex = 2;
            this.columnReqValue.Width = 60;
            this.columnReqValue.Initialize("column3", typeof(string));
            // 
            // columnReqUnit
            // 
            this.columnReqUnit.CanBeGrouped = false;
            this.columnReqUnit.CanBeSorted = false;
            this.columnReqUnit.ClipPartialLine = false;
            this.columnReqUnit.ReadOnly = false;
            this.columnReqUnit.SortDirection = Xceed.Grid.SortDirection.None;
            this.columnReqUnit.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.columnReqUnit.VisibleIndex = 3;
            this.columnReqUnit.Width = 65;
            this.columnReqUnit.Initialize("column4", typeof(string));
            // 
            // columnReqOrificePrompt
            // 
            this.columnReqOrificePrompt.VisibleIndex = 4;
            this.columnReqOrificePrompt.Initialize("column11", typeof(string));
            // 
            // columnReqOrificeValue
            // 
            this.columnReqOrificeValue.VisibleIndex = 5;
            this.columnReqOrificeValue.Width = 65;
            this.columnReqOrificeValue.Initialize("column12", typeof(string));
            // 
            // rowDataTemplateParams
            // 
            this.rowDataTemplateParams.Cells.Add(this.cellrowDataTemplateParamscolumn1);
            this.rowDataTemplateParams.Cells.Add(this.cellrowDataTemplateParamscolumn2);
            this.rowDataTemplateParams.Cells.Add(this.cellrowDataTemplateParamscolumn3);
            this.rowDataTemplateParams.Cells.Add(this.cellrowDataTemplateParamscolumn4);
            this.rowDataTemplateParams.Cells.Add(this.cellrowDataTemplateParamscolumn11);
            this.rowDataTemplateParams.Cells.Add(this.cellrowDataTemplateParamscolumn12);
            this.rowDataTemplateParams.Height = 0;
            // 
            // cellrowDataTemplateParamscolumn1
            // 
            this.cellrowDataTemplateParamscolumn1.Initialize("column1");
            // 
            // cellrowDataTemplateParamscolumn2
            // 
            this.cellrowDataTemplateParamscolumn2.Initialize("column2");
            // 
            // cellrowDataTemplateParamscolumn3
            // 
            this.cellrowDataTemplateParamscolumn3.Initialize("column3");
            // 
            // cellrowDataTemplateParamscolumn4
            // 
            this.cellrowDataTemplateParamscolumn4.Initialize("column4");
            // 
            // cellrowDataTemplateParamscolumn11
            // 
            this.cellrowDataTemplateParamscolumn11.Initialize("column11");
            // 
            // cellrowDataTemplateParamscolumn12
            // 
            this.cellrowDataTemplateParamscolumn12.Initialize("column12");
            // 
            // rowColumnManagerParams
            // 
            this.rowColumnManagerParams.Cells.Add(this.cellrowColumnManagerParamscolumn1);
            this.rowColumnManagerParams.Cells.Add(this.cellrowColumnManagerParamscolumn2);
            this.rowColumnManagerParams.Cells.Add(this.cellrowColumnManagerParamscolumn3);
            this.rowColumnManagerParams.Cells.Add(this.cellrowColumnManagerParamscolumn4);
            this.rowColumnManagerParams.Cells.Add(this.cellrowColumnManagerParamscolumn11);
            this.rowColumnManagerParams.Cells.Add(this.cellrowColumnManagerParamscolumn12);
            this.rowColumnManagerParams.Height = 0;
            // 
            // cellrowColumnManagerParamscolumn1
            // 
            this.cellrowColumnManagerParamscolumn1.Initialize("column1");
            // 
            // cellrowColumnManagerParamscolumn2
            // 
            this.cellrowColumnManagerParamscolumn2.Initialize("column2");
            // 
            // cellrowColumnManagerParamscolumn3
            // 
            this.cellrowColumnManagerParamscolumn3.Initialize("column3");
            // 
            // cellrowColumnManagerParamscolumn4
            // 
            this.cellrowColumnManagerParamscolumn4.Initialize("column4");
            // 
            // cellrowColumnManagerParamscolumn11
            // 
            this.cellrowColumnManagerParamscolumn11.Initialize("column11");
            // 
            // cellrowColumnManagerParamscolumn12
            // 
            this.cellrowColumnManagerParamscolumn12.Initialize("column12");
            // 
            // rowParams01
            // 
            this.rowParams01.BackColor = System.Drawing.SystemColors.Window;
            this.rowParams01.Cells.Add(this.cellReqA0_Prompt);
            this.rowParams01.Cells.Add(this.cellReqA0_Label);
            this.rowParams01.Cells.Add(this.cellReqA0_Value);
            this.rowParams01.Cells.Add(this.cellReqA0_Unit);
            this.rowParams01.Cells.Add(this.cellReqOrifice_Prompt);
            this.rowParams01.Cells.Add(this.cellReqOrifice_Value);
            this.rowParams01.Height = 21;
            // 
            // cellReqA0_Prompt
            // 
            this.cellReqA0_Prompt.CanBeCurrent = false;
            this.cellReqA0_Prompt.ReadOnly = true;
            this.cellReqA0_Prompt.Value = "Required discharge area";
            this.cellReqA0_Prompt.Initialize("column1");
            // 
            // cellReqA0_Label
            // 
            this.cellReqA0_Label.CanBeCurrent = false;
            this.cellReqA0_Label.ReadOnly = true;
            this.cellReqA0_Label.Value = "Ao, req";
            this.cellReqA0_Label.Initialize("column2");
            // 
            // cellReqA0_Value
            // 
            this.cellReqA0_Value.CanBeCurrent = false;
            this.cellReqA0_Value.ReadOnly = true;
            this.cellReqA0_Value.Initialize("column3");
            // 
            // cellReqA0_Unit
            // 
            this.cellReqA0_Unit.Initialize("column4");
            // 
            // cellReqOrifice_Prompt
            // 
            this.cellReqOrifice_Prompt.CanBeCurrent = false;
            this.cellReqOrifice_Prompt.ReadOnly = true;
            this.cellReqOrifice_Prompt.Value = "Required orifice";
            this.cellReqOrifice_Prompt.Initialize("column11");
            // 
            // cellReqOrifice_Value
            // 
            this.cellReqOrifice_Value.CanBeCurrent = false;
            this.cellReqOrifice_Value.ReadOnly = true;
            this.cellReqOrifice_Value.Initialize("column12");
            // 
            // panelGap01
            // 
            this.panelGap01.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelGap01.Location = new System.Drawing.Point(0, 24);
            this.panelGap01.Margin = new System.Windows.Forms.Padding(0);
            this.panelGap01.Name = "panelGap01";
            this.panelGap01.Size = new System.Drawing.Size(711, 11);
            this.panelGap01.TabIndex = 1;
            // 
            // gridAvailable
            // 
            this.gridAvailable.AllowCellNavigation = false;
            this.gridAvailable.BackColor = System.Drawing.SystemColors.Control;
            this.gridAvailable.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.gridAvailable.DataRowTemplate = this.rowDataTemplateAvailable;
            this.gridAvailable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridAvailable.FixedColumnSplitter.Visible = false;
            this.gridAvailable.FixedHeaderRows.Add(this.rowColumnManagerAvailable);
            this.gridAvailable.Location = new System.Drawing.Point(0, 70);
            this.gridAvailable.Margin = new System.Windows.Forms.Padding(0);
            this.gridAvailable.Name = "gridAvailable";
            this.gridAvailable.ReadOnly = true;
            this.gridAvailable.RowSelectorPane.Visible = false;
            this.gridAvailable.RowSelectorPane.Width = 0;
            this.gridAvailable.SelectionMode = System.Windows.Forms.SelectionMode.One;
            this.gridAvailable.ShowFocusRectangle = false;
            this.gridAvailable.SingleClickEdit = true;
            this.gridAvailable.Size = new System.Drawing.Size(711, 180);
            this.gridAvailable.TabIndex = 2;
            this.gridAvailable.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.gridAvailable.AddingDataRow += new Xceed.Grid.AddingDataRowEventHandler(this.gridAvailable_AddingDataRow);
            this.gridAvailable.Resize += new System.EventHandler(this.gridAvailable_Resize);
            this.gridAvailable.ClientSizeChanged += new System.EventHandler(this.gridAvailable_Resize);
            this.gridAvailable.DoubleClick += new System.EventHandler(this.gridAvailable_DoubleClick);
            // 
            // rowDataTemplateAvailable
            // 
            this.rowDataTemplateAvailable.BackColor = System.Drawing.SystemColors.Window;
            this.rowDataTemplateAvailable.Height = 21;
            this.rowDataTemplateAvailable.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.rowDataTemplateAvailable.DoubleClick += new System.EventHandler(this.gridAvailable_DoubleClick);
            // 
            // rowColumnManagerAvailable
            // 
            this.rowColumnManagerAvailable.Height = 21;
            this.rowColumnManagerAvailable.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
            this.rowColumnManagerAvailable.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            // 
            // panelButtonSelect
            // 
            this.panelButtonSelect.Controls.Add(this.buttonSelectionChart);
            this.panelButtonSelect.Controls.Add(this.buttonSelect);
            this.panelButtonSelect.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtonSelect.Location = new System.Drawing.Point(0, 250);
            this.panelButtonSelect.Margin = new System.Windows.Forms.Padding(0);
            this.panelButtonSelect.Name = "panelButtonSelect";
            this.panelButtonSelect.Size = new System.Drawing.Size(711, 30);
            this.panelButtonSelect.TabIndex = 3;
            // 
            // buttonSelectionChart
            // 
            this.buttonSelectionChart.Location = new System.Drawing.Point(0, 3);
            this.buttonSelectionChart.Name = "buttonSelectionChart";
            this.buttonSelectionChart.Size = new System.Drawing.Size(150, 23);
            this.buttonSelectionChart.TabIndex = 1;
            this.buttonSelectionChart.Text = "Selection chart...";
            this.buttonSelectionChart.UseVisualStyleBackColor = true;
            this.buttonSelectionChart.Click += new System.EventHandler(this.buttonSelectionChart_Click);
            // 
            // buttonSelect
            // 
            this.buttonSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSelect.Location = new System.Drawing.Point(636, 3);
            this.buttonSelect.Name = "buttonSelect";
            this.buttonSelect.Size = new System.Drawing.Size(75, 23);
            this.buttonSelect.TabIndex = 0;
            this.buttonSelect.Text = "Select";
            this.buttonSelect.UseVisualStyleBackColor = true;
            this.buttonSelect.Click += new System.EventHandler(this.buttonSelect_Click);
            // 
            // gridSelected
            // 
            this.gridSelected.BackColor = System.Drawing.SystemColors.Control;
            this.gridSelected.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.gridSelected.Columns.Add(this.colConnectionDisplay2);
            this.gridSelected.Columns.Add(this.colBodyId2);
            this.gridSelected.Columns.Add(this.colCapacityExceed4);
            this.gridSelected.Columns.Add(this.colPRInlet4);
            this.gridSelected.Columns.Add(this.colD02);
            this.gridSelected.Columns.Add(this.colArticleNumber2);
            this.gridSelected.Columns.Add(this.colA04);
            this.gridSelected.Columns.Add(this.colParentSizing2);
            this.gridSelected.Columns.Add(this.colPROutlet4);
            this.gridSelected.Columns.Add(this.colOrifice4);
            this.gridSelected.Columns.Add(this.colCalculationResult2);
            this.gridSelected.Columns.Add(this.colCertifiedMassflow4);
            this.gridSelected.Columns.Add(this.colLiftingDeviceId2);
            this.gridSelected.Columns.Add(this.colCertifiedVolumeflow);
            this.gridSelected.DataRowTemplate = this.dataRow1;
            this.gridSelected.DataSource = this.bindingSelectedValveSource;
            this.gridSelected.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gridSelected.FixedColumnSplitter.Visible = false;
            this.gridSelected.FixedHeaderRows.Add(this.rowColumnManagerSelected);
            this.gridSelected.Location = new System.Drawing.Point(0, 280);
            this.gridSelected.Margin = new System.Windows.Forms.Padding(0);
            this.gridSelected.Name = "gridSelected";
            this.gridSelected.RowSelectorPane.Visible = false;
            this.gridSelected.Size = new System.Drawing.Size(711, 84);
            this.gridSelected.TabIndex = 4;
            this.gridSelected.Resize += new System.EventHandler(this.gridSelected_Resize);
            this.gridSelected.ClientSizeChanged += new System.EventHandler(this.gridSelected_Resize);
            // 
            // colConnectionDisplay2
            // 
            this.colConnectionDisplay2.Title = "ConnectionDisplay";
            this.colConnectionDisplay2.VisibleIndex = 0;
            this.colConnectionDisplay2.Initialize("ConnectionDisplay");
            // 
            // colBodyId2
            // 
            this.colBodyId2.Title = "BodyId";
            this.colBodyId2.VisibleIndex = 1;
            this.colBodyId2.Initialize("BodyId");
            // 
            // colCapacityExceed4
            // 
            this.colCapacityExceed4.Title = "CapacityExceed";
            this.colCapacityExceed4.VisibleIndex = 2;
            this.colCapacityExceed4.Initialize("CapacityExceed");
            // 
            // colPRInlet4
            // 
            this.colPRInlet4.Title = "PRInlet";
            this.colPRInlet4.VisibleIndex = 3;
            this.colPRInlet4.Initialize("PRInlet");
            // 
            // colD02
            // 
            this.colD02.Title = "D0";
            this.colD02.VisibleIndex = 4;
            this.colD02.Initialize("D0");
            // 
            // colArticleNumber2
            // 
            this.colArticleNumber2.Title = "ArticleNumber";
            this.colArticleNumber2.VisibleIndex = 5;
            this.colArticleNumber2.Initialize("ArticleNumber");
            // 
            // colA04
            // 
            this.colA04.Title = "A0";
            this.colA04.VisibleIndex = 6;
            this.colA04.Initialize("A0");
            // 
            // colParentSizing2
            // 
            this.colParentSizing2.Title = "ParentSizing";
            this.colParentSizing2.VisibleIndex = 7;
            this.colParentSizing2.Initialize("ParentSizing");
            // 
            // colPROutlet4
            // 
            this.colPROutlet4.Title = "PROutlet";
            this.colPROutlet4.VisibleIndex = 8;
            this.colPROutlet4.Initialize("PROutlet");
            // 
            // colOrifice4
            // 
            this.colOrifice4.Title = "Orifice";
            this.colOrifice4.VisibleIndex = 9;
            this.colOrifice4.Initialize("Orifice");
            // 
            // colCalculationResult2
            // 
            this.colCalculationResult2.Title = "CalculationResult";
            this.colCalculationResult2.VisibleIndex = 10;
            this.colCalculationResult2.Initialize("CalculationResult");
            // 
            // colCertifiedMassflow4
            // 
            this.colCertifiedMassflow4.Title = "CertifiedMassflow";
            this.colCertifiedMassflow4.VisibleIndex = 11;
            this.colCertifiedMassflow4.Initialize("CertifiedMassflow");
            // 
            // colLiftingDeviceId2
            // 
            this.colLiftingDeviceId2.Title = "LiftingDeviceId";
            this.colLiftingDeviceId2.VisibleIndex = 12;
            this.colLiftingDeviceId2.Initialize("LiftingDeviceId");
            // 
            // colCertifiedVolumeflow
            // 
            this.colCertifiedVolumeflow.Title = "CertifiedVolumeflow";
            this.colCertifiedVolumeflow.VisibleIndex = 13;
            this.colCertifiedVolumeflow.Initialize("CertifiedVolumeflow");
            // 
            // dataRow1
            // 
            this.dataRow1.BackColor = System.Drawing.SystemColors.Window;
            this.dataRow1.Cells.Add(this.celldataRow1ConnectionDisplay2);
            this.dataRow1.Cells.Add(this.celldataRow1BodyId2);
            this.dataRow1.Cells.Add(this.celldataRow1CapacityExceed2);
            this.dataRow1.Cells.Add(this.celldataRow1PRInlet2);
            this.dataRow1.Cells.Add(this.celldataRow1D02);
            this.dataRow1.Cells.Add(this.celldataRow1ArticleNumber2);
            this.dataRow1.Cells.Add(this.celldataRow1A02);
            this.dataRow1.Cells.Add(this.celldataRow1ParentSizing2);
            this.dataRow1.Cells.Add(this.celldataRow1PROutlet2);
            this.dataRow1.Cells.Add(this.celldataRow1Orifice2);
            this.dataRow1.Cells.Add(this.celldataRow1CalculationResult2);
            this.dataRow1.Cells.Add(this.celldataRow1CertifiedMassflow2);
            this.dataRow1.Cells.Add(this.celldataRow1LiftingDeviceId2);
            this.dataRow1.Cells.Add(this.celldataRow1CertifiedVolumeflow);
            this.dataRow1.Height = 21;
            this.dataRow1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            // 
            // celldataRow1ConnectionDisplay2
            // 
            this.celldataRow1ConnectionDisplay2.Initialize("ConnectionDisplay");
            // 
            // celldataRow1BodyId2
            // 
            this.celldataRow1BodyId2.Initialize("BodyId");
            // 
            // celldataRow1CapacityExceed2
            // 
            this.celldataRow1CapacityExceed2.Initialize("CapacityExceed");
            // 
            // celldataRow1PRInlet2
            // 
            this.celldataRow1PRInlet2.Initialize("PRInlet");
            // 
            // celldataRow1D02
            // 
            this.celldataRow1D02.Initialize("D0");
            // 
            // celldataRow1ArticleNumber2
            // 
            this.celldataRow1ArticleNumber2.Initialize("ArticleNumber");
            // 
            // celldataRow1A02
            // 
            this.celldataRow1A02.Initialize("A0");
            // 
            // celldataRow1ParentSizing2
            // 
            this.celldataRow1ParentSizing2.Initialize("ParentSizing");
            // 
            // celldataRow1PROutlet2
            // 
            this.celldataRow1PROutlet2.Initialize("PROutlet");
            // 
            // celldataRow1Orifice2
            // 
            this.celldataRow1Orifice2.Initialize("Orifice");
            // 
            // celldataRow1CalculationResult2
            // 
            this.celldataRow1CalculationResult2.Initialize("CalculationResult");
            // 
            // celldataRow1CertifiedMassflow2
            // 
            this.celldataRow1CertifiedMassflow2.Initialize("CertifiedMassflow");
            // 
            // celldataRow1LiftingDeviceId2
            // 
            this.celldataRow1LiftingDeviceId2.Initialize("LiftingDeviceId");
            // 
            // celldataRow1CertifiedVolumeflow
            // 
            this.celldataRow1CertifiedVolumeflow.Initialize("CertifiedVolumeflow");
            // 
            // bindingSelectedValveSource
            // 
            this.bindingSelectedValveSource.DataSource = typeof(Pelvirel.Valvestar.Core.Valves.API520Valve);
            // 
            // rowColumnManagerSelected
            // 
            this.rowColumnManagerSelected.Cells.Add(this.cellrowColumnManagerSelectedConnectionDisplay);
            this.rowColumnManagerSelected.Cells.Add(this.cellrowColumnManagerSelectedBodyId);
            this.rowColumnManagerSelected.Cells.Add(this.cellrowColumnManagerSelectedCapacityExceed);
            this.rowColumnManagerSelected.Cells.Add(this.cellrowColumnManagerSelectedPRInlet);
            this.rowColumnManagerSelected.Cells.Add(this.cellrowColumnManagerSelectedD0);
            this.rowColumnManagerSelected.Cells.Add(this.cellrowColumnManagerSelectedArticleNumber);
            this.rowColumnManagerSelected.Cells.Add(this.cellrowColumnManagerSelectedA0);
            this.rowColumnManagerSelected.Cells.Add(this.cellrowColumnManagerSelectedParentSizing);
            this.rowColumnManagerSelected.Cells.Add(this.cellrowColumnManagerSelectedPROutlet);
            this.rowColumnManagerSelected.Cells.Add(this.cellrowColumnManagerSelectedOrifice);
            this.rowColumnManagerSelected.Cells.Add(this.cellrowColumnManagerSelectedCalculationResult);
            this.rowColumnManagerSelected.Cells.Add(this.cellrowColumnManagerSelectedCertifiedMassflow);
            this.rowColumnManagerSelected.Cells.Add(this.cellrowColumnManagerSelectedLiftingDeviceId);
            this.rowColumnManagerSelected.Cells.Add(this.cellrowColumnManagerSelectedCertifiedVolumeflow);
            this.rowColumnManagerSelected.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
            // 
            // cellrowColumnManagerSelectedConnectionDisplay
            // 
            this.cellrowColumnManagerSelectedConnectionDisplay.Initialize("ConnectionDisplay");
            // 
            // cellrowColumnManagerSelectedBodyId
            // 
            this.cellrowColumnManagerSelectedBodyId.Initialize("BodyId");
            // 
            // cellrowColumnManagerSelectedCapacityExceed
            // 
            this.cellrowColumnManagerSelectedCapacityExceed.Initialize("CapacityExceed");
            // 
            // cellrowColumnManagerSelectedPRInlet
            // 
            this.cellrowColumnManagerSelectedPRInlet.Initialize("PRInlet");
            // 
            // cellrowColumnManagerSelectedD0
            // 
            this.cellrowColumnManagerSelectedD0.Initialize("D0");
            // 
            // cellrowColumnManagerSelectedArticleNumber
            // 
            this.cellrowColumnManagerSelectedArticleNumber.Initialize("ArticleNumber");
            // 
            // cellrowColumnManagerSelectedA0
            // 
            this.cellrowColumnManagerSelectedA0.Initialize("A0");
            // 
            // cellrowColumnManagerSelectedParentSizing
            // 
            this.cellrowColumnManagerSelectedParentSizing.Initialize("ParentSizing");
            // 
            // cellrowColumnManagerSelectedPROutlet
            // 
            this.cellrowColumnManagerSelectedPROutlet.Initialize("PROutlet");
            // 
            // cellrowColumnManagerSelectedOrifice
            // 
            this.cellrowColumnManagerSelectedOrifice.Initialize("Orifice");
            // 
            // cellrowColumnManagerSelectedCalculationResult
            // 
            this.cellrowColumnManagerSelectedCalculationResult.Initialize("CalculationResult");
            // 
            // cellrowColumnManagerSelectedCertifiedMassflow
            // 
            this.cellrowColumnManagerSelectedCertifiedMassflow.Initialize("CertifiedMassflow");
            // 
            // cellrowColumnManagerSelectedLiftingDeviceId
            // 
            this.cellrowColumnManagerSelectedLiftingDeviceId.Initialize("LiftingDeviceId");
            // 
            // cellrowColumnManagerSelectedCertifiedVolumeflow
            // 
            this.cellrowColumnManagerSelectedCertifiedVolumeflow.Initialize("CertifiedVolumeflow");
            // 
            // panelButtonRemove
            // 
            this.panelButtonRemove.Controls.Add(this.buttonRemove);
            this.panelButtonRemove.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtonRemove.Location = new System.Drawing.Point(0, 364);
            this.panelButtonRemove.Margin = new System.Windows.Forms.Padding(0);
            this.panelButtonRemove.Name = "panelButtonRemove";
            this.panelButtonRemove.Size = new System.Drawing.Size(711, 30);
            this.panelButtonRemove.TabIndex = 5;
            // 
            // buttonRemove
            // 
            this.buttonRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonRemove.Location = new System.Drawing.Point(636, 3);
            this.buttonRemove.Name = "buttonRemove";
            this.buttonRemove.Size = new System.Drawing.Size(75, 23);
            this.buttonRemove.TabIndex = 0;
            this.buttonRemove.Text = "Remove";
            this.buttonRemove.UseVisualStyleBackColor = true;
            this.buttonRemove.Click += new System.EventHandler(this.buttonRemove_Click);
            // 
            // panelGap02
            // 
            this.panelGap02.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelGap02.Location = new System.Drawing.Point(0, 59);
            this.panelGap02.Margin = new System.Windows.Forms.Padding(0);
            this.panelGap02.Name = "panelGap02";
            this.panelGap02.Size = new System.Drawing.Size(711, 11);
            this.panelGap02.TabIndex = 7;
            // 
            // gridSel
            // 
            this.gridSel.BackColor = System.Drawing.SystemColors.Control;
            this.gridSel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.gridSel.Columns.Add(this.columnSelBodyPrompt);
            this.gridSel.Columns.Add(this.columnSelBodyValue);
            this.gridSel.Columns.Add(this.columnSelLiftPrompt);
            this.gridSel.Columns.Add(this.columnSelLiftValue);
            this.gridSel.Columns.Add(this.columnSelOrificePrompt);
            this.gridSel.Columns.Add(this.columnSelOrificeValue);
            this.gridSel.DataRowTemplate = this.dataRow2;
            this.gridSel.Dock = System.Windows.Forms.DockStyle.Top;
            this.gridSel.FixedHeaderRows.Add(this.columnManagerRow2);
            this.gridSel.FooterRows.Add(this.rowSel);
            this.gridSel.Location = new System.Drawing.Point(0, 35);
            this.gridSel.Margin = new System.Windows.Forms.Padding(0);
            this.gridSel.Name = "gridSel";
            this.gridSel.RowSelectorPane.Visible = false;
            this.gridSel.RowSelectorPane.Width = 0;
            this.gridSel.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.gridSel.SingleClickEdit = true;
            this.gridSel.Size = new System.Drawing.Size(711, 24);
            this.gridSel.TabIndex = 6;
            this.gridSel.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.gridSel.Resize += new System.EventHandler(this.gridSel_Resize);
            this.gridSel.ClientSizeChanged += new System.EventHandler(this.gridSel_ClientSizeChanged);
            // 
            // columnSelBodyPrompt
            // 
            this.columnSelBodyPrompt.VisibleIndex = 0;
            this.columnSelBodyPrompt.Width = 130;
            this.columnSelBodyPrompt.Initialize("column11", typeof(string));
            // 
            // columnSelBodyValue
            // 
            this.columnSelBodyValue.VisibleIndex = 1;
            this.columnSelBodyValue.Width = 70;
            this.columnSelBodyValue.Initialize("column12", typeof(string));
            // 
            // columnSelLiftPrompt
            // 
            this.columnSelLiftPrompt.VisibleIndex = 2;
            this.columnSelLiftPrompt.Width = 120;
            this.columnSelLiftPrompt.Initialize("column13", typeof(string));
            // 
            // columnSelLiftValue
            // 
            this.columnSelLiftValue.VisibleIndex = 3;
            this.columnSelLiftValue.Width = 180;
            this.columnSelLiftValue.Initialize("column14", typeof(string));
            // 
            // columnSelOrificePrompt
            // 
            this.columnSelOrificePrompt.VisibleIndex = 4;
            this.columnSelOrificePrompt.Width = 65;
            this.columnSelOrificePrompt.Initialize("column15", typeof(string));
            // 
            // columnSelOrificeValue
            // 
            this.columnSelOrificeValue.VisibleIndex = 5;
            this.columnSelOrificeValue.Width = 65;
            this.columnSelOrificeValue.Initialize("column16", typeof(string));
            // 
            // dataRow2
            // 
            this.dataRow2.Cells.Add(this.celldataRow2column11);
            this.dataRow2.Cells.Add(this.celldataRow2column12);
            this.dataRow2.Cells.Add(this.celldataRow2column13);
            this.dataRow2.Cells.Add(this.celldataRow2column14);
            this.dataRow2.Cells.Add(this.celldataRow2column15);
            this.dataRow2.Cells.Add(this.celldataRow2column16);
            this.dataRow2.Height = 0;
            // 
            // celldataRow2column11
            // 
            this.celldataRow2column11.Initialize("column11");
            // 
            // celldataRow2column12
            // 
            this.celldataRow2column12.Initialize("column12");
            // 
            // celldataRow2column13
            // 
            this.celldataRow2column13.Initialize("column13");
            // 
            // celldataRow2column14
            // 
            this.celldataRow2column14.Initialize("column14");
            // 
            // celldataRow2column15
            // 
            this.celldataRow2column15.Initialize("column15");
            // 
            // celldataRow2column16
            // 
            this.celldataRow2column16.Initialize("column16");
            // 
            // columnManagerRow2
            // 
            this.columnManagerRow2.Cells.Add(this.cellcolumnManagerRow2column11);
            this.columnManagerRow2.Cells.Add(this.cellcolumnManagerRow2column12);
            this.columnManagerRow2.Cells.Add(this.cellcolumnManagerRow2column13);
            this.columnManagerRow2.Cells.Add(this.cellcolumnManagerRow2column14);
            this.columnManagerRow2.Cells.Add(this.cellcolumnManagerRow2column15);
            this.columnManagerRow2.Cells.Add(this.cellcolumnManagerRow2column16);
            this.columnManagerRow2.Height = 0;
            // 
            // cellcolumnManagerRow2column11
            // 
            this.cellcolumnManagerRow2column11.Initialize("column11");
            // 
            // cellcolumnManagerRow2column12
            // 
            this.cellcolumnManagerRow2column12.Initialize("column12");
            // 
            // cellcolumnManagerRow2column13
            // 
            this.cellcolumnManagerRow2column13.Initialize("column13");
            // 
            // cellcolumnManagerRow2column14
            // 
            this.cellcolumnManagerRow2column14.Initialize("column14");
            // 
            // cellcolumnManagerRow2column15
            // 
            this.cellcolumnManagerRow2column15.Initialize("column15");
            // 
            // cellcolumnManagerRow2column16
            // 
            this.cellcolumnManagerRow2column16.Initialize("column16");
            // 
            // rowSel
            // 
            this.rowSel.BackColor = System.Drawing.SystemColors.Window;
            this.rowSel.Cells.Add(this.cellSelBody_Prompt);
            this.rowSel.Cells.Add(this.cellSelBody_Value);
            this.rowSel.Cells.Add(this.cellSelLift_Prompt);
            this.rowSel.Cells.Add(this.cellSelLift_Value);
            this.rowSel.Cells.Add(this.cellSelOrifice_Prompt);
            this.rowSel.Cells.Add(this.cellSelOrifice_Value);
            this.rowSel.Height = 21;
            // 
            // cellSelBody_Prompt
            // 
            this.cellSelBody_Prompt.CanBeCurrent = false;
            this.cellSelBody_Prompt.ReadOnly = true;
            this.cellSelBody_Prompt.Value = "Selected body material";
            this.cellSelBody_Prompt.Initialize("column11");
            // 
            // cellSelBody_Value
            // 
            this.cellSelBody_Value.Initialize("column12");
            // 
            // cellSelLift_Prompt
            // 
            this.cellSelLift_Prompt.CanBeCurrent = false;
            this.cellSelLift_Prompt.ReadOnly = true;
            this.cellSelLift_Prompt.Value = "Lifting device";
            this.cellSelLift_Prompt.Initialize("column13");
            // 
            // cellSelLift_Value
            // 
            this.cellSelLift_Value.Initialize("column14");
            // 
            // cellSelOrifice_Prompt
            // 
            this.cellSelOrifice_Prompt.CanBeCurrent = false;
            this.cellSelOrifice_Prompt.ReadOnly = true;
            this.cellSelOrifice_Prompt.Value = "Orifice";
            this.cellSelOrifice_Prompt.Initialize("column15");
            // 
            // cellSelOrifice_Value
            // 
            this.cellSelOrifice_Value.Initialize("column16");
            // 
            // colORIFICE
            // 
            this.colORIFICE.Title = "ORIFICE";
            this.colORIFICE.VisibleIndex = 1;
            this.colORIFICE.Initialize("ORIFICE");
            // 
            // colDesignation
            // 
            this.colDesignation.Title = "Designation";
            this.colDesignation.VisibleIndex = 2;
            this.colDesignation.Initialize("Designation");
            // 
            // colA0
            // 
            this.colA0.Title = "A0";
            this.colA0.VisibleIndex = 3;
            this.colA0.Initialize("A0");
            // 
            // colINLET
            // 
            this.colINLET.Title = "INLET";
            this.colINLET.VisibleIndex = 4;
            this.colINLET.Initialize("INLET");
            // 
            // colOUTLET
            // 
            this.colOUTLET.Title = "OUTLET";
            this.colOUTLET.VisibleIndex = 5;
            this.colOUTLET.Initialize("OUTLET");
            // 
            // colPRINLET
            // 
            this.colPRINLET.Title = "PRINLET";
            this.colPRINLET.VisibleIndex = 6;
            this.colPRINLET.Initialize("PRINLET");
            // 
            // colPROUTLET
            // 
            this.colPROUTLET.Title = "PROUTLET";
            this.colPROUTLET.VisibleIndex = 7;
            this.colPROUTLET.Initialize("PROUTLET");
            // 
            // colBODYMAT
            // 
            this.colBODYMAT.Title = "BODYMAT";
            this.colBODYMAT.VisibleIndex = 8;
            this.colBODYMAT.Initialize("BODYMAT");
            // 
            // colARTICLE
            // 
            this.colARTICLE.Title = "ARTICLE";
            this.colARTICLE.VisibleIndex = 9;
            this.colARTICLE.Initialize("ARTICLE");
            // 
            // colTYPEID
            // 
            this.colTYPEID.Title = "TYPEID";
            this.colTYPEID.VisibleIndex = 10;
            this.colTYPEID.Initialize("TYPEID");
            // 
            // colLIFTDEVID
            // 
            this.colLIFTDEVID.Title = "LIFTDEVID";
            this.colLIFTDEVID.VisibleIndex = 11;
            this.colLIFTDEVID.Initialize("LIFTDEVID");
            // 
            // colConnection
            // 
            this.colConnection.Title = "Connection";
            this.colConnection.VisibleIndex = 12;
            this.colConnection.Initialize("Connection");
            // 
            // colASME
            // 
            this.colASME.Title = "ASME";
            this.colASME.VisibleIndex = 13;
            this.colASME.Initialize("ASME");
            // 
            // colCertifiedMassFlow
            // 
            this.colCertifiedMassFlow.Title = "CertifiedMassFlow";
            this.colCertifiedMassFlow.VisibleIndex = 14;
            this.colCertifiedMassFlow.Initialize("CertifiedMassFlow");
            // 
            // colCapacityExceed
            // 
            this.colCapacityExceed.Title = "CapacityExceed";
            this.colCapacityExceed.VisibleIndex = 0;
            this.colCapacityExceed.Initialize("CapacityExceed");
            // 
            // columnManagerCell5
            // 
            this.columnManagerCell5.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            // 
            // columnManagerCell4
            // 
            this.columnManagerCell4.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            // 
            // columnManagerCell3
            // 
            this.columnManagerCell3.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            // 
            // columnManagerCell2
            // 
            this.columnManagerCell2.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            // 
            // columnManagerCell1
            // 
            this.columnManagerCell1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            // 
            // colORIFICE1
            // 
            this.colORIFICE1.Title = "ORIFICE";
            this.colORIFICE1.VisibleIndex = 0;
            this.colORIFICE1.Initialize("ORIFICE");
            // 
            // colDesignation1
            // 
            this.colDesignation1.Title = "Designation";
            this.colDesignation1.VisibleIndex = 1;
            this.colDesignation1.Initialize("Designation");
            // 
            // colA01
            // 
            this.colA01.Title = "A0";
            this.colA01.VisibleIndex = 2;
            this.colA01.Initialize("A0");
            // 
            // colINLET1
            // 
            this.colINLET1.Title = "INLET";
            this.colINLET1.VisibleIndex = 3;
            this.colINLET1.Initialize("INLET");
            // 
            // colOUTLET1
            // 
            this.colOUTLET1.Title = "OUTLET";
            this.colOUTLET1.VisibleIndex = 4;
            this.colOUTLET1.Initialize("OUTLET");
            // 
            // colPRINLET1
            // 
            this.colPRINLET1.Title = "PRINLET";
            this.colPRINLET1.VisibleIndex = 5;
            this.colPRINLET1.Initialize("PRINLET");
            // 
            // colPROUTLET1
            // 
            this.colPROUTLET1.Title = "PROUTLET";
            this.colPROUTLET1.VisibleIndex = 6;
            this.colPROUTLET1.Initialize("PROUTLET");
            // 
            // colBODYMAT1
            // 
            this.colBODYMAT1.Title = "BODYMAT";
            this.colBODYMAT1.VisibleIndex = 7;
            this.colBODYMAT1.Initialize("BODYMAT");
            // 
            // colARTICLE1
            // 
            this.colARTICLE1.Title = "ARTICLE";
            this.colARTICLE1.VisibleIndex = 8;
            this.colARTICLE1.Initialize("ARTICLE");
            // 
            // colTYPEID1
            // 
            this.colTYPEID1.Title = "TYPEID";
            this.colTYPEID1.VisibleIndex = 9;
            this.colTYPEID1.Initialize("TYPEID");
            // 
            // colLIFTDEVID1
            // 
            this.colLIFTDEVID1.Title = "LIFTDEVID";
            this.colLIFTDEVID1.VisibleIndex = 10;
            this.colLIFTDEVID1.Initialize("LIFTDEVID");
            // 
            // colConnection1
            // 
            this.colConnection1.Title = "Connection";
            this.colConnection1.VisibleIndex = 11;
            this.colConnection1.Initialize("Connection");
            // 
            // colASME1
            // 
            this.colASME1.Title = "ASME";
            this.colASME1.VisibleIndex = 12;
            this.colASME1.Initialize("ASME");
            // 
            // colCertifiedMassFlow1
            // 
            this.colCertifiedMassFlow1.Title = "CertifiedMassFlow";
            this.colCertifiedMassFlow1.VisibleIndex = 13;
            this.colCertifiedMassFlow1.Initialize("CertifiedMassFlow");
            // 
            // colCapacityExceed1
            // 
            this.colCapacityExceed1.Title = "CapacityExceed";
            this.colCapacityExceed1.VisibleIndex = 14;
            this.colCapacityExceed1.Initialize("CapacityExceed");
            // 
            // colConnectionDisplay
            // 
            this.colConnectionDisplay.Title = "ConnectionDisplay";
            this.colConnectionDisplay.VisibleIndex = 0;
            this.colConnectionDisplay.Initialize("ConnectionDisplay");
            // 
            // colBodyId
            // 
            this.colBodyId.Title = "BodyId";
            this.colBodyId.VisibleIndex = 1;
            this.colBodyId.Initialize("BodyId");
            // 
            // colCapacityExceed3
            // 
            this.colCapacityExceed3.Title = "CapacityExceed";
            this.colCapacityExceed3.VisibleIndex = 2;
            this.colCapacityExceed3.Initialize("CapacityExceed");
            // 
            // colPRInlet3
            // 
            this.colPRInlet3.Title = "PRInlet";
            this.colPRInlet3.VisibleIndex = 3;
            this.colPRInlet3.Initialize("PRInlet");
            // 
            // colD0
            // 
            this.colD0.Title = "D0";
            this.colD0.VisibleIndex = 4;
            this.colD0.Initialize("D0");
            // 
            // colArticleNumber
            // 
            this.colArticleNumber.Title = "ArticleNumber";
            this.colArticleNumber.VisibleIndex = 5;
            this.colArticleNumber.Initialize("ArticleNumber");
            // 
            // colA03
            // 
            this.colA03.Title = "A0";
            this.colA03.VisibleIndex = 6;
            this.colA03.Initialize("A0");
            // 
            // colParentSizing
            // 
            this.colParentSizing.Title = "ParentSizing";
            this.colParentSizing.VisibleIndex = 7;
            this.colParentSizing.Initialize("ParentSizing");
            // 
            // colPROutlet3
            // 
            this.colPROutlet3.Title = "PROutlet";
            this.colPROutlet3.VisibleIndex = 8;
            this.colPROutlet3.Initialize("PROutlet");
            // 
            // colOrifice3
            // 
            this.colOrifice3.Title = "Orifice";
            this.colOrifice3.VisibleIndex = 9;
            this.colOrifice3.Initialize("Orifice");
            // 
            // colCalculationResult
            // 
            this.colCalculationResult.Title = "CalculationResult";
            this.colCalculationResult.VisibleIndex = 10;
            this.colCalculationResult.Initialize("CalculationResult");
            // 
            // colCertifiedMassflow3
            // 
            this.colCertifiedMassflow3.Title = "CertifiedMassflow";
            this.colCertifiedMassflow3.VisibleIndex = 11;
            this.colCertifiedMassflow3.Initialize("CertifiedMassflow");
            // 
            // colLiftingDeviceId
            // 
            this.colLiftingDeviceId.Title = "LiftingDeviceId";
            this.colLiftingDeviceId.VisibleIndex = 12;
            this.colLiftingDeviceId.Initialize("LiftingDeviceId");
            // 
            // colConnectionDisplay1
            // 
            this.colConnectionDisplay1.Title = "ConnectionDisplay";
            this.colConnectionDisplay1.VisibleIndex = 0;
            this.colConnectionDisplay1.Initialize("ConnectionDisplay");
            // 
            // colBodyId1
            // 
            this.colBodyId1.Title = "BodyId";
            this.colBodyId1.VisibleIndex = 1;
            this.colBodyId1.Initialize("BodyId");
            // 
            // colCapacityExceed2
            // 
            this.colCapacityExceed2.Title = "CapacityExceed";
            this.colCapacityExceed2.VisibleIndex = 2;
            this.colCapacityExceed2.Initialize("CapacityExceed");
            // 
            // colPRInlet2
            // 
            this.colPRInlet2.Title = "PRInlet";
            this.colPRInlet2.VisibleIndex = 3;
            this.colPRInlet2.Initialize("PRInlet");
            // 
            // colD01
            // 
            this.colD01.Title = "D0";
            this.colD01.VisibleIndex = 4;
            this.colD01.Initialize("D0");
            // 
            // colArticleNumber1
            // 
            this.colArticleNumber1.Title = "ArticleNumber";
            this.colArticleNumber1.VisibleIndex = 5;
            this.colArticleNumber1.Initialize("ArticleNumber");
            // 
            // colA02
            // 
            this.colA02.Title = "A0";
            this.colA02.VisibleIndex = 6;
            this.colA02.Initialize("A0");
            // 
            // colParentSizing1
            // 
            this.colParentSizing1.Title = "ParentSizing";
            this.colParentSizing1.VisibleIndex = 7;
            this.colParentSizing1.Initialize("ParentSizing");
            // 
            // colPROutlet2
            // 
            this.colPROutlet2.Title = "PROutlet";
            this.colPROutlet2.VisibleIndex = 8;
            this.colPROutlet2.Initialize("PROutlet");
            // 
            // colOrifice2
            // 
            this.colOrifice2.Title = "Orifice";
            this.colOrifice2.VisibleIndex = 9;
            this.colOrifice2.Initialize("Orifice");
            // 
            // colCalculationResult1
            // 
            this.colCalculationResult1.Title = "CalculationResult";
            this.colCalculationResult1.VisibleIndex = 10;
            this.colCalculationResult1.Initialize("CalculationResult");
            // 
            // colCertifiedMassflow2
            // 
            this.colCertifiedMassflow2.Title = "CertifiedMassflow";
            this.colCertifiedMassflow2.VisibleIndex = 11;
            this.colCertifiedMassflow2.Initialize("CertifiedMassflow");
            // 
            // colLiftingDeviceId1
            // 
            this.colLiftingDeviceId1.Title = "LiftingDeviceId";
            this.colLiftingDeviceId1.VisibleIndex = 12;
            this.colLiftingDeviceId1.Initialize("LiftingDeviceId");
            // 
            // dataView
            // 
            this.dataView.AllowDelete = false;
            this.dataView.AllowEdit = false;
            this.dataView.AllowNew = false;
            this.dataView.Table = this.apI520DataSet.API520;
            // 
            // apI520DataSet
            // 
            this.apI520DataSet.DataSetName = "API520DataSet";
            this.apI520DataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // Wiz000InitialSizingSelectionPage
            // 
            this.Name = "Wiz000InitialSizingSelectionPage";
            this.PageHeader = "Initial Sizing";
            this.PageSubHeader = "initial sizing parameters.";
            this.pnlHeader.ResumeLayout(false);
            this.ControlsPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridReq)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowDataTemplateParams)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowColumnManagerParams)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowParams01)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridAvailable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowDataTemplateAvailable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowColumnManagerAvailable)).EndInit();
            this.panelButtonSelect.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridSelected)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRow1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSelectedValveSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowColumnManagerSelected)).EndInit();
            this.panelButtonRemove.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridSel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRow2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowSel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.apI520DataSet)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Xceed.Grid.GridControl gridReq;
        private Xceed.Grid.DataRow rowDataTemplateParams;
        private Xceed.Grid.ColumnManagerRow rowColumnManagerParams;
        private Xceed.Grid.ValueRow rowParams01;
        private Xceed.Grid.Column columnReqPrompt;
        private Xceed.Grid.Column columnReqLabel;
        private Xceed.Grid.Column columnReqValue;
        private Xceed.Grid.Column columnReqUnit;
        private Xceed.Grid.DataCell cellrowDataTemplateParamscolumn1;
        private Xceed.Grid.DataCell cellrowDataTemplateParamscolumn2;
        private Xceed.Grid.DataCell cellrowDataTemplateParamscolumn3;
        private Xceed.Grid.DataCell cellrowDataTemplateParamscolumn4;
        private Xceed.Grid.ColumnManagerCell cellrowColumnManagerParamscolumn1;
        private Xceed.Grid.ColumnManagerCell cellrowColumnManagerParamscolumn2;
        private Xceed.Grid.ColumnManagerCell cellrowColumnManagerParamscolumn3;
        private Xceed.Grid.ColumnManagerCell cellrowColumnManagerParamscolumn4;
        private Xceed.Grid.ValueCell cellReqA0_Prompt;
        private Xceed.Grid.ValueCell cellReqA0_Label;
        private Xceed.Grid.ValueCell cellReqA0_Value;
        private Xceed.Grid.ValueCell cellReqA0_Unit;
        private System.Windows.Forms.Panel panelGap01;
        private Xceed.Grid.GridControl gridAvailable;
        private Xceed.Grid.DataRow rowDataTemplateAvailable;
        private Xceed.Grid.ColumnManagerRow rowColumnManagerAvailable;
        private Xceed.Grid.ColumnManagerRow rowColumnManagerSelected;
        private System.Windows.Forms.Panel panelButtonSelect;
        private System.Windows.Forms.Button buttonSelect;
        private Xceed.Grid.GridControl gridSelected;
        private Xceed.Grid.DataRow dataRow1;
        private System.Windows.Forms.Panel panelButtonRemove;
        private System.Windows.Forms.Button buttonRemove;
        private Xceed.Grid.Column columnReqOrificePrompt;
        private Xceed.Grid.Column columnReqOrificeValue;
        private Xceed.Grid.DataCell cellrowDataTemplateParamscolumn11;
        private Xceed.Grid.DataCell cellrowDataTemplateParamscolumn12;
        private Xceed.Grid.ColumnManagerCell cellrowColumnManagerParamscolumn11;
        private Xceed.Grid.ColumnManagerCell cellrowColumnManagerParamscolumn12;
        private Xceed.Grid.ValueCell cellReqOrifice_Prompt;
        private Xceed.Grid.ValueCell cellReqOrifice_Value;
        private System.Windows.Forms.Panel panelGap02;
        private Xceed.Grid.GridControl gridSel;
        private Xceed.Grid.DataRow dataRow2;
        private Xceed.Grid.ColumnManagerRow columnManagerRow2;
        private Xceed.Grid.ValueRow rowSel;
        private Xceed.Grid.Column columnSelBodyPrompt;
        private Xceed.Grid.DataCell celldataRow2column11;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow2column11;
        private Xceed.Grid.ValueCell cellSelBody_Prompt;
        private Xceed.Grid.Column columnSelBodyValue;
        private Xceed.Grid.DataCell celldataRow2column12;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow2column12;
        private Xceed.Grid.ValueCell cellSelBody_Value;
        private Xceed.Grid.Column columnSelLiftPrompt;
        private Xceed.Grid.Column columnSelLiftValue;
        private Xceed.Grid.Column columnSelOrificePrompt;
        private Xceed.Grid.Column columnSelOrificeValue;
        private Xceed.Grid.DataCell celldataRow2column13;
        private Xceed.Grid.DataCell celldataRow2column14;
        private Xceed.Grid.DataCell celldataRow2column15;
        private Xceed.Grid.DataCell celldataRow2column16;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow2column13;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow2column14;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow2column15;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow2column16;
        private Xceed.Grid.ValueCell cellSelLift_Prompt;
        private Xceed.Grid.ValueCell cellSelLift_Value;
        private Xceed.Grid.ValueCell cellSelOrifice_Prompt;
        private Xceed.Grid.ValueCell cellSelOrifice_Value;
        private Core.DAL.API520.API520DataSet apI520DataSet;
        private System.Data.DataView dataView;
        private Xceed.Grid.DataBoundColumn colORIFICE;
        private Xceed.Grid.DataBoundColumn colDesignation;
        private Xceed.Grid.DataBoundColumn colA0;
        private Xceed.Grid.DataBoundColumn colINLET;
        private Xceed.Grid.DataBoundColumn colOUTLET;
        private Xceed.Grid.DataBoundColumn colPRINLET;
        private Xceed.Grid.DataBoundColumn colPROUTLET;
        private Xceed.Grid.DataBoundColumn colBODYMAT;
        private Xceed.Grid.DataBoundColumn colARTICLE;
        private Xceed.Grid.DataBoundColumn colTYPEID;
        private Xceed.Grid.DataBoundColumn colLIFTDEVID;
        private Xceed.Grid.DataBoundColumn colConnection;
        private Xceed.Grid.DataBoundColumn colASME;
        private Xceed.Grid.DataBoundColumn colCertifiedMassFlow;
        private Xceed.Grid.DataBoundColumn colCapacityExceed;
        private Xceed.Grid.DataCell cellrowDataTemplateAvailableORIFICE;
        private Xceed.Grid.DataCell cellrowDataTemplateAvailableDesignation;
        private Xceed.Grid.DataCell cellrowDataTemplateAvailableA0;
        private Xceed.Grid.DataCell cellrowDataTemplateAvailableINLET;
        private Xceed.Grid.DataCell cellrowDataTemplateAvailableOUTLET;
        private Xceed.Grid.DataCell cellrowDataTemplateAvailablePRINLET;
        private Xceed.Grid.DataCell cellrowDataTemplateAvailablePROUTLET;
        private Xceed.Grid.DataCell cellrowDataTemplateAvailableBODYMAT;
        private Xceed.Grid.DataCell cellrowDataTemplateAvailableARTICLE;
        private Xceed.Grid.DataCell cellrowDataTemplateAvailableTYPEID;
        private Xceed.Grid.DataCell cellrowDataTemplateAvailableLIFTDEVID;
        private Xceed.Grid.DataCell cellrowDataTemplateAvailableConnection;
        private Xceed.Grid.DataCell cellrowDataTemplateAvailableASME;
        private Xceed.Grid.DataCell cellrowDataTemplateAvailableCertifiedMassFlow;
        private Xceed.Grid.DataCell cellrowDataTemplateAvailableCapacityExceed;
        private Xceed.Grid.DataCell dataCell5;
        private Xceed.Grid.ColumnManagerCell columnManagerCell5;
        private Xceed.Grid.DataCell dataCell4;
        private Xceed.Grid.ColumnManagerCell columnManagerCell4;
        private Xceed.Grid.DataCell dataCell3;
        private Xceed.Grid.ColumnManagerCell columnManagerCell3;
        private Xceed.Grid.DataCell dataCell2;
        private Xceed.Grid.ColumnManagerCell columnManagerCell2;
        private Xceed.Grid.DataCell dataCell1;
        private Xceed.Grid.ColumnManagerCell columnManagerCell1;
        private Xceed.Grid.DataBoundColumn colORIFICE1;
        private Xceed.Grid.DataCell cellrowDataTemplateAvailableORIFICE1;
        private Xceed.Grid.DataBoundColumn colDesignation1;
        private Xceed.Grid.DataCell cellrowDataTemplateAvailableDesignation1;
        private Xceed.Grid.DataBoundColumn colA01;
        private Xceed.Grid.DataCell cellrowDataTemplateAvailableA01;
        private Xceed.Grid.DataBoundColumn colINLET1;
        private Xceed.Grid.DataCell cellrowDataTemplateAvailableINLET1;
        private Xceed.Grid.DataBoundColumn colOUTLET1;
        private Xceed.Grid.DataCell cellrowDataTemplateAvailableOUTLET1;
        private Xceed.Grid.DataBoundColumn colPRINLET1;
        private Xceed.Grid.DataCell cellrowDataTemplateAvailablePRINLET1;
        private Xceed.Grid.DataBoundColumn colPROUTLET1;
        private Xceed.Grid.DataCell cellrowDataTemplateAvailablePROUTLET1;
        private Xceed.Grid.DataBoundColumn colBODYMAT1;
        private Xceed.Grid.DataCell cellrowDataTemplateAvailableBODYMAT1;
        private Xceed.Grid.DataBoundColumn colARTICLE1;
        private Xceed.Grid.DataCell cellrowDataTemplateAvailableARTICLE1;
        private Xceed.Grid.DataBoundColumn colTYPEID1;
        private Xceed.Grid.DataCell cellrowDataTemplateAvailableTYPEID1;
        private Xceed.Grid.DataBoundColumn colLIFTDEVID1;
        private Xceed.Grid.DataCell cellrowDataTemplateAvailableLIFTDEVID1;
        private Xceed.Grid.DataBoundColumn colConnection1;
        private Xceed.Grid.DataCell cellrowDataTemplateAvailableConnection1;
        private Xceed.Grid.DataBoundColumn colASME1;
        private Xceed.Grid.DataCell cellrowDataTemplateAvailableASME1;
        private Xceed.Grid.DataBoundColumn colCertifiedMassFlow1;
        private Xceed.Grid.DataCell cellrowDataTemplateAvailableCertifiedMassFlow1;
        private Xceed.Grid.DataBoundColumn colCapacityExceed1;
        private Xceed.Grid.DataCell cellrowDataTemplateAvailableCapacityExceed1;
        private System.Windows.Forms.BindingSource bindingSelectedValveSource;
        private Xceed.Grid.DataBoundColumn colConnectionDisplay;
        private Xceed.Grid.DataBoundColumn colBodyId;
        private Xceed.Grid.DataBoundColumn colCapacityExceed3;
        private Xceed.Grid.DataBoundColumn colPRInlet3;
        private Xceed.Grid.DataBoundColumn colD0;
        private Xceed.Grid.DataBoundColumn colArticleNumber;
        private Xceed.Grid.DataBoundColumn colA03;
        private Xceed.Grid.DataBoundColumn colParentSizing;
        private Xceed.Grid.DataBoundColumn colPROutlet3;
        private Xceed.Grid.DataBoundColumn colOrifice3;
        private Xceed.Grid.DataBoundColumn colCalculationResult;
        private Xceed.Grid.DataBoundColumn colCertifiedMassflow3;
        private Xceed.Grid.DataBoundColumn colLiftingDeviceId;
        private Xceed.Grid.DataCell celldataRow1ConnectionDisplay;
        private Xceed.Grid.DataCell celldataRow1BodyId;
        private Xceed.Grid.DataCell celldataRow1CapacityExceed;
        private Xceed.Grid.DataCell celldataRow1PRInlet;
        private Xceed.Grid.DataCell celldataRow1D0;
        private Xceed.Grid.DataCell celldataRow1ArticleNumber;
        private Xceed.Grid.DataCell celldataRow1A0;
        private Xceed.Grid.DataCell celldataRow1ParentSizing;
        private Xceed.Grid.DataCell celldataRow1PROutlet;
        private Xceed.Grid.DataCell celldataRow1Orifice;
        private Xceed.Grid.DataCell celldataRow1CalculationResult;
        private Xceed.Grid.DataCell celldataRow1CertifiedMassflow;
        private Xceed.Grid.DataCell celldataRow1LiftingDeviceId;
        private System.Windows.Forms.Button buttonSelectionChart;
        private Xceed.Grid.DataBoundColumn colConnectionDisplay1;
        private Xceed.Grid.DataBoundColumn colBodyId1;
        private Xceed.Grid.DataBoundColumn colCapacityExceed2;
        private Xceed.Grid.DataBoundColumn colPRInlet2;
        private Xceed.Grid.DataBoundColumn colD01;
        private Xceed.Grid.DataBoundColumn colArticleNumber1;
        private Xceed.Grid.DataBoundColumn colA02;
        private Xceed.Grid.DataBoundColumn colParentSizing1;
        private Xceed.Grid.DataBoundColumn colPROutlet2;
        private Xceed.Grid.DataBoundColumn colOrifice2;
        private Xceed.Grid.DataBoundColumn colCalculationResult1;
        private Xceed.Grid.DataBoundColumn colCertifiedMassflow2;
        private Xceed.Grid.DataBoundColumn colLiftingDeviceId1;
        private Xceed.Grid.DataCell celldataRow1ConnectionDisplay1;
        private Xceed.Grid.DataCell celldataRow1BodyId1;
        private Xceed.Grid.DataCell celldataRow1CapacityExceed1;
        private Xceed.Grid.DataCell celldataRow1PRInlet1;
        private Xceed.Grid.DataCell celldataRow1D01;
        private Xceed.Grid.DataCell celldataRow1ArticleNumber1;
        private Xceed.Grid.DataCell celldataRow1A01;
        private Xceed.Grid.DataCell celldataRow1ParentSizing1;
        private Xceed.Grid.DataCell celldataRow1PROutlet1;
        private Xceed.Grid.DataCell celldataRow1Orifice1;
        private Xceed.Grid.DataCell celldataRow1CalculationResult1;
        private Xceed.Grid.DataCell celldataRow1CertifiedMassflow1;
        private Xceed.Grid.DataCell celldataRow1LiftingDeviceId1;
        private Xceed.Grid.ColumnManagerCell cellrowColumnManagerSelectedConnectionDisplay;
        private Xceed.Grid.ColumnManagerCell cellrowColumnManagerSelectedBodyId;
        private Xceed.Grid.ColumnManagerCell cellrowColumnManagerSelectedCapacityExceed;
        private Xceed.Grid.ColumnManagerCell cellrowColumnManagerSelectedPRInlet;
        private Xceed.Grid.ColumnManagerCell cellrowColumnManagerSelectedD0;
        private Xceed.Grid.ColumnManagerCell cellrowColumnManagerSelectedArticleNumber;
        private Xceed.Grid.ColumnManagerCell cellrowColumnManagerSelectedA0;
        private Xceed.Grid.ColumnManagerCell cellrowColumnManagerSelectedParentSizing;
        private Xceed.Grid.ColumnManagerCell cellrowColumnManagerSelectedPROutlet;
        private Xceed.Grid.ColumnManagerCell cellrowColumnManagerSelectedOrifice;
        private Xceed.Grid.ColumnManagerCell cellrowColumnManagerSelectedCalculationResult;
        private Xceed.Grid.ColumnManagerCell cellrowColumnManagerSelectedCertifiedMassflow;
        private Xceed.Grid.ColumnManagerCell cellrowColumnManagerSelectedLiftingDeviceId;
        private Xceed.Grid.DataBoundColumn colConnectionDisplay2;
        private Xceed.Grid.DataBoundColumn colBodyId2;
        private Xceed.Grid.DataBoundColumn colCapacityExceed4;
        private Xceed.Grid.DataBoundColumn colPRInlet4;
        private Xceed.Grid.DataBoundColumn colD02;
        private Xceed.Grid.DataBoundColumn colArticleNumber2;
        private Xceed.Grid.DataBoundColumn colA04;
        private Xceed.Grid.DataBoundColumn colParentSizing2;
        private Xceed.Grid.DataBoundColumn colPROutlet4;
        private Xceed.Grid.DataBoundColumn colOrifice4;
        private Xceed.Grid.DataBoundColumn colCalculationResult2;
        private Xceed.Grid.DataBoundColumn colCertifiedMassflow4;
        private Xceed.Grid.DataBoundColumn colLiftingDeviceId2;
        private Xceed.Grid.DataCell celldataRow1ConnectionDisplay2;
        private Xceed.Grid.DataCell celldataRow1BodyId2;
        private Xceed.Grid.DataCell celldataRow1CapacityExceed2;
        private Xceed.Grid.DataCell celldataRow1PRInlet2;
        private Xceed.Grid.DataCell celldataRow1D02;
        private Xceed.Grid.DataCell celldataRow1ArticleNumber2;
        private Xceed.Grid.DataCell celldataRow1A02;
        private Xceed.Grid.DataCell celldataRow1ParentSizing2;
        private Xceed.Grid.DataCell celldataRow1PROutlet2;
        private Xceed.Grid.DataCell celldataRow1Orifice2;
        private Xceed.Grid.DataCell celldataRow1CalculationResult2;
        private Xceed.Grid.DataCell celldataRow1CertifiedMassflow2;
        private Xceed.Grid.DataCell celldataRow1LiftingDeviceId2;
        private Xceed.Grid.DataBoundColumn colCertifiedVolumeflow;
        private Xceed.Grid.DataCell celldataRow1CertifiedVolumeflow;
        private Xceed.Grid.ColumnManagerCell cellrowColumnManagerSelectedCertifiedVolumeflow;
    }
}
