/*
 * Lets the user tick which inspections and material certificates apply to the valve currently
 * selected in the project controller. On load it translates the captions, binds the two grids to
 * that valve's own inspection and certificate lists, and stores the codes that were selected at
 * that moment. Edits go straight into the bound lists, so OK needs no extra handling. Cancel puts
 * the stored codes back with ApplySelection. Closing then refreshes the inspection and part list
 * grids of the valve info form, so they show whichever selection remains.
 */
#region Using Directives
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.Controllers;
using Pelvirel.Valvestar.Core.Valves;
#endregion

namespace Pelvirel.Valvestar.UI {
    /// <summary>
    /// Inspections and certificates dialog
    /// </summary>
    public class FormInspection : Form {
        /// <summary>
        /// Set in FormInspection_Load from ProjectController.Instance.SelectedItem. The load code
        /// requires that item to be a Valve with Components.
        /// </summary>
        private Valve _currentValve;
        /// <summary>
        /// Codes that were selected when the dialog opened. button2_Click passes this snapshot, and
        /// _certificateCodes, back to ApplySelection to undo the user's edits.
        /// </summary>
        private string[] _inspectionCodes;
        private string[] _certificateCodes;

        private Panel panel7;
        private Button button2;
        private Button button1;
        private Panel panel4;
        private Panel panel3;
        private Panel panel1;
        private Panel panel2;
        private GroupBox groupBoxInspection;
        private Panel panel5;
        private Panel panel6;
        private Panel panel8;
        private Panel panel9;
        private Panel panel10;
        private Xceed.Grid.GridControl gridInspections;
        private Xceed.Grid.DataRow rowDataTemplate;
        private Xceed.Grid.GroupByRow groupByRow1;
        private Xceed.Grid.ColumnManagerRow rowColumnManager;
        private BindingSource bindingSourceInspections;
        private Xceed.Grid.GridControl gridControlCertificates;
        private Xceed.Grid.DataRow dataRow1;
        private Xceed.Grid.GroupByRow groupByRow2;
        private Xceed.Grid.ColumnManagerRow columnManagerRow1;
        private BindingSource bindingSourceCertificates;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column1;
        private Xceed.Grid.ColumnManagerCell cellrowColumnManagercolumn11;

        private Panel panel11;
        private Xceed.Grid.DataBoundColumn colCode;
        private Xceed.Grid.DataBoundColumn colText;
        private Xceed.Grid.DataBoundColumn colSelected;
        private Xceed.Grid.DataCell cellrowDataTemplateCode;
        private Xceed.Grid.DataCell cellrowDataTemplateText;
        private Xceed.Grid.DataCell cellrowDataTemplateSelected;
        private Xceed.Grid.ColumnManagerCell cellrowColumnManagerCode;
        private Xceed.Grid.ColumnManagerCell cellrowColumnManagerText;
        private Xceed.Grid.ColumnManagerCell cellrowColumnManagerSelected;
        private Xceed.Grid.DataBoundColumn colCodeCert;
        private Xceed.Grid.DataBoundColumn colTextCert;
        private Xceed.Grid.DataBoundColumn colSelectedCert;
        private Xceed.Grid.DataCell celldataRow1Code;
        private Xceed.Grid.DataCell celldataRow1Text;
        private Xceed.Grid.DataCell celldataRow1Selected;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1Code;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1Text;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1Selected;
        private Xceed.Grid.DataBoundColumn colCustom;
        private Xceed.Grid.DataCell cellrowDataTemplateCustom;
        private Xceed.Grid.ColumnManagerCell cellrowColumnManagerCustom;
        private System.ComponentModel.IContainer components;
        #region Constructor
        public FormInspection() {
            InitializeComponent();
        }
        #endregion
        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormInspection));
            this.panel7 = new System.Windows.Forms.Panel();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.groupBoxInspection = new System.Windows.Forms.GroupBox();
            this.panel10 = new System.Windows.Forms.Panel();
            this.gridControlCertificates = new Xceed.Grid.GridControl();
            this.colCodeCert = new Xceed.Grid.DataBoundColumn();
            this.colTextCert = new Xceed.Grid.DataBoundColumn();
            this.colSelectedCert = new Xceed.Grid.DataBoundColumn();
            this.dataRow1 = new Xceed.Grid.DataRow();
            this.celldataRow1Code = new Xceed.Grid.DataCell();
            this.celldataRow1Text = new Xceed.Grid.DataCell();
            this.celldataRow1Selected = new Xceed.Grid.DataCell();
            this.bindingSourceCertificates = new System.Windows.Forms.BindingSource(this.components);
            this.groupByRow2 = new Xceed.Grid.GroupByRow();
            this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
            this.cellcolumnManagerRow1Code = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1Text = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1Selected = new Xceed.Grid.ColumnManagerCell();
            this.panel11 = new System.Windows.Forms.Panel();
            this.gridInspections = new Xceed.Grid.GridControl();
            this.colCode = new Xceed.Grid.DataBoundColumn();
            this.colText = new Xceed.Grid.DataBoundColumn();
            this.colSelected = new Xceed.Grid.DataBoundColumn();
            this.colCustom = new Xceed.Grid.DataBoundColumn();
            this.rowDataTemplate = new Xceed.Grid.DataRow();
            this.cellrowDataTemplateCode = new Xceed.Grid.DataCell();
            this.cellrowDataTemplateText = new Xceed.Grid.DataCell();
            this.cellrowDataTemplateSelected = new Xceed.Grid.DataCell();
            this.cellrowDataTemplateCustom = new Xceed.Grid.DataCell();
            this.bindingSourceInspections = new System.Windows.Forms.BindingSource(this.components);
            this.groupByRow1 = new Xceed.Grid.GroupByRow();
            this.rowColumnManager = new Xceed.Grid.ColumnManagerRow();
            this.cellrowColumnManagerCode = new Xceed.Grid.ColumnManagerCell();
            this.cellrowColumnManagerText = new Xceed.Grid.ColumnManagerCell();
            this.cellrowColumnManagerSelected = new Xceed.Grid.ColumnManagerCell();
            this.cellrowColumnManagerCustom = new Xceed.Grid.ColumnManagerCell();
            this.panel9 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.cellcolumnManagerRow1column1 = new Xceed.Grid.ColumnManagerCell();
            this.cellrowColumnManagercolumn11 = new Xceed.Grid.ColumnManagerCell();
            this.panel7.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBoxInspection.SuspendLayout();
            this.panel10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlCertificates)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRow1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceCertificates)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridInspections)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowDataTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceInspections)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowColumnManager)).BeginInit();
            this.SuspendLayout();
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.button2);
            this.panel7.Controls.Add(this.button1);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel7.Location = new System.Drawing.Point(11, 400);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(616, 44);
            this.panel7.TabIndex = 30;
            // 
            // button2
            // 
            this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button2.Location = new System.Drawing.Point(528, 11);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(77, 22);
            this.button2.TabIndex = 3;
            this.button2.Text = "Cancel";
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button1
            // 
            this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button1.Location = new System.Drawing.Point(440, 11);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(77, 22);
            this.button1.TabIndex = 2;
            this.button1.Text = "OK";
            // 
            // panel4
            // 
            this.panel4.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel4.Location = new System.Drawing.Point(0, 11);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(11, 433);
            this.panel4.TabIndex = 29;
            // 
            // panel3
            // 
            this.panel3.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel3.Location = new System.Drawing.Point(627, 11);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(11, 433);
            this.panel3.TabIndex = 28;
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(638, 11);
            this.panel1.TabIndex = 27;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.groupBoxInspection);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(11, 11);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(616, 389);
            this.panel2.TabIndex = 31;
            // 
            // groupBoxInspection
            // 
            this.groupBoxInspection.Controls.Add(this.panel10);
            this.groupBoxInspection.Controls.Add(this.panel9);
            this.groupBoxInspection.Controls.Add(this.panel5);
            this.groupBoxInspection.Controls.Add(this.panel6);
            this.groupBoxInspection.Controls.Add(this.panel8);
            this.groupBoxInspection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxInspection.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBoxInspection.Location = new System.Drawing.Point(0, 0);
            this.groupBoxInspection.Name = "groupBoxInspection";
            this.groupBoxInspection.Size = new System.Drawing.Size(616, 389);
            this.groupBoxInspection.TabIndex = 0;
            this.groupBoxInspection.TabStop = false;
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.gridControlCertificates);
            this.panel10.Controls.Add(this.panel11);
            this.panel10.Controls.Add(this.gridInspections);
            this.panel10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel10.Location = new System.Drawing.Point(14, 20);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(588, 355);
            this.panel10.TabIndex = 34;
            // 
            // gridControlCertificates
            // 
            this.gridControlCertificates.BackColor = System.Drawing.SystemColors.Control;
            this.gridControlCertificates.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridControlCertificates.Columns.Add(this.colCodeCert);
            this.gridControlCertificates.Columns.Add(this.colTextCert);
            this.gridControlCertificates.Columns.Add(this.colSelectedCert);
            this.gridControlCertificates.DataRowTemplate = this.dataRow1;
            this.gridControlCertificates.DataSource = this.bindingSourceCertificates;
            this.gridControlCertificates.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlCertificates.FixedColumnSplitter.Visible = false;
            this.gridControlCertificates.FixedHeaderRows.Add(this.groupByRow2);
            this.gridControlCertificates.FixedHeaderRows.Add(this.columnManagerRow1);
            this.gridControlCertificates.Location = new System.Drawing.Point(0, 118);
            this.gridControlCertificates.Margin = new System.Windows.Forms.Padding(0);
            this.gridControlCertificates.Name = "gridControlCertificates";
            this.gridControlCertificates.ReadOnly = false;
            this.gridControlCertificates.RowSelectorPane.Width = 0;
            this.gridControlCertificates.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.gridControlCertificates.SingleClickEdit = true;
            this.gridControlCertificates.Size = new System.Drawing.Size(588, 237);
            this.gridControlCertificates.TabIndex = 2;
            this.gridControlCertificates.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
            this.gridControlCertificates.Resize += new System.EventHandler(this.gridControlCertificates_Resize);
            // 
            // colCodeCert
            // 
            this.colCodeCert.Title = "Code";
            this.colCodeCert.VisibleIndex = 1;
            this.colCodeCert.Width = 50;
            this.colCodeCert.Initialize("Code");
            // 
            // colTextCert
            // 
            this.colTextCert.Title = "Text";
            this.colTextCert.VisibleIndex = 2;
            this.colTextCert.Width = 496;
            this.colTextCert.Initialize("Text");
            // 
            // colSelectedCert
            // 
            this.colSelectedCert.Title = "Selected";
            this.colSelectedCert.VisibleIndex = 0;
            this.colSelectedCert.Width = 40;
            this.colSelectedCert.Initialize("Selected");
            // 
            // dataRow1
            // 
            this.dataRow1.BackColor = System.Drawing.SystemColors.Window;
            this.dataRow1.Cells.Add(this.celldataRow1Code);
            this.dataRow1.Cells.Add(this.celldataRow1Text);
            this.dataRow1.Cells.Add(this.celldataRow1Selected);
            this.dataRow1.Height = 21;
            this.dataRow1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
            // 
            // celldataRow1Code
            // 
            this.celldataRow1Code.Initialize("Code");
            // 
            // celldataRow1Text
            // 
            this.celldataRow1Text.Initialize("Text");
            // 
            // celldataRow1Selected
            // 
            this.celldataRow1Selected.Initialize("Selected");
            // 
            // bindingSourceCertificates
            // 
            this.bindingSourceCertificates.DataSource = typeof(Pelvirel.Valvestar.Core.Valves.Components.CertificateList);
            // 
            // groupByRow2
            // 
            this.groupByRow2.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.groupByRow2.CellBackColor = System.Drawing.SystemColors.Control;
            this.groupByRow2.CellForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.groupByRow2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupByRow2.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.groupByRow2.Height = 22;
            this.groupByRow2.NoGroupText = "Material certificates";
            this.groupByRow2.Tag = "groupByRow2";
            // 
            // columnManagerRow1
            // 
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1Code);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1Text);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1Selected);
            this.columnManagerRow1.Height = 17;
            this.columnManagerRow1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
            this.columnManagerRow1.Visible = false;
            // 
            // cellcolumnManagerRow1Code
            // 
            this.cellcolumnManagerRow1Code.Initialize("Code");
            // 
            // cellcolumnManagerRow1Text
            // 
            this.cellcolumnManagerRow1Text.Initialize("Text");
            // 
            // cellcolumnManagerRow1Selected
            // 
            this.cellcolumnManagerRow1Selected.Initialize("Selected");
            // 
            // panel11
            // 
            this.panel11.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel11.Location = new System.Drawing.Point(0, 107);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(588, 11);
            this.panel11.TabIndex = 29;
            // 
            // gridInspections
            // 
            this.gridInspections.BackColor = System.Drawing.SystemColors.Control;
            this.gridInspections.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridInspections.CellEditorDisplayConditions = Xceed.Grid.CellEditorDisplayConditions.CellIsCurrent;
            this.gridInspections.Columns.Add(this.colCode);
            this.gridInspections.Columns.Add(this.colText);
            this.gridInspections.Columns.Add(this.colSelected);
            this.gridInspections.Columns.Add(this.colCustom);
            this.gridInspections.DataRowTemplate = this.rowDataTemplate;
            this.gridInspections.DataSource = this.bindingSourceInspections;
            this.gridInspections.Dock = System.Windows.Forms.DockStyle.Top;
            this.gridInspections.FixedColumnSplitter.Visible = false;
            this.gridInspections.FixedHeaderRows.Add(this.groupByRow1);
            this.gridInspections.FixedHeaderRows.Add(this.rowColumnManager);
            this.gridInspections.Location = new System.Drawing.Point(0, 0);
            this.gridInspections.Margin = new System.Windows.Forms.Padding(0);
            this.gridInspections.Name = "gridInspections";
            this.gridInspections.ReadOnly = false;
            this.gridInspections.RowSelectorPane.Width = 0;
            this.gridInspections.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.gridInspections.SingleClickEdit = true;
            this.gridInspections.Size = new System.Drawing.Size(588, 107);
            this.gridInspections.TabIndex = 1;
            this.gridInspections.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
            this.gridInspections.AddingDataRow += new Xceed.Grid.AddingDataRowEventHandler(this.gridInspections_AddingDataRow);
            this.gridInspections.Resize += new System.EventHandler(this.gridInspections_Resize);
            // 
            // colCode
            // 
            this.colCode.Title = "Code";
            this.colCode.VisibleIndex = 1;
            this.colCode.Width = 50;
            this.colCode.Initialize("Code");
            // 
            // colText
            // 
            this.colText.Title = "Text";
            this.colText.VisibleIndex = 2;
            this.colText.Width = 495;
            this.colText.Initialize("Text");
            // 
            // colSelected
            // 
            this.colSelected.Title = "Selected";
            this.colSelected.VisibleIndex = 0;
            this.colSelected.Width = 40;
            this.colSelected.Initialize("Selected");
            // 
            // colCustom
            // 
            this.colCustom.Title = "Custom";
            this.colCustom.Visible = false;
            this.colCustom.VisibleIndex = 3;
            this.colCustom.Initialize("Custom");
            // 
            // rowDataTemplate
            // 
            this.rowDataTemplate.BackColor = System.Drawing.SystemColors.Window;
            this.rowDataTemplate.Cells.Add(this.cellrowDataTemplateCode);
            this.rowDataTemplate.Cells.Add(this.cellrowDataTemplateText);
            this.rowDataTemplate.Cells.Add(this.cellrowDataTemplateSelected);
            this.rowDataTemplate.Cells.Add(this.cellrowDataTemplateCustom);
            this.rowDataTemplate.Height = 21;
            this.rowDataTemplate.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
            // 
            // cellrowDataTemplateCode
            // 
            this.cellrowDataTemplateCode.Initialize("Code");
            // 
            // cellrowDataTemplateText
            // 
            this.cellrowDataTemplateText.Initialize("Text");
            // 
            // cellrowDataTemplateSelected
            // 
            this.cellrowDataTemplateSelected.Initialize("Selected");
            // 
            // cellrowDataTemplateCustom
            // 
            this.cellrowDataTemplateCustom.Initialize("Custom");
            // 
            // bindingSourceInspections
            // 
            this.bindingSourceInspections.DataSource = typeof(Pelvirel.Valvestar.Core.Valves.Components.InspectionList);
            // 
            // groupByRow1
            // 
            this.groupByRow1.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.groupByRow1.CellBackColor = System.Drawing.SystemColors.Control;
            this.groupByRow1.CellForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.groupByRow1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupByRow1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.groupByRow1.Height = 22;
            this.groupByRow1.NoGroupText = "Inspections";
            this.groupByRow1.Tag = "groupByRow1";
            // 
            // rowColumnManager
            // 
            this.rowColumnManager.Cells.Add(this.cellrowColumnManagerCode);
            this.rowColumnManager.Cells.Add(this.cellrowColumnManagerText);
            this.rowColumnManager.Cells.Add(this.cellrowColumnManagerSelected);
            this.rowColumnManager.Cells.Add(this.cellrowColumnManagerCustom);
            this.rowColumnManager.Height = 17;
            this.rowColumnManager.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
            this.rowColumnManager.Visible = false;
            // 
            // cellrowColumnManagerCode
            // 
            this.cellrowColumnManagerCode.Initialize("Code");
            // 
            // cellrowColumnManagerText
            // 
            this.cellrowColumnManagerText.Initialize("Text");
            // 
            // cellrowColumnManagerSelected
            // 
            this.cellrowColumnManagerSelected.Initialize("Selected");
            // 
            // cellrowColumnManagerCustom
            // 
            this.cellrowColumnManagerCustom.Initialize("Custom");
            // 
            // panel9
            // 
            this.panel9.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel9.Location = new System.Drawing.Point(14, 375);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(588, 11);
            this.panel9.TabIndex = 33;
            // 
            // panel5
            // 
            this.panel5.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel5.Location = new System.Drawing.Point(3, 20);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(11, 366);
            this.panel5.TabIndex = 32;
            // 
            // panel6
            // 
            this.panel6.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel6.Location = new System.Drawing.Point(602, 20);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(11, 366);
            this.panel6.TabIndex = 31;
            // 
            // panel8
            // 
            this.panel8.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel8.Location = new System.Drawing.Point(3, 17);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(610, 3);
            this.panel8.TabIndex = 30;
            // 
            // FormInspection
            // 
            this.ClientSize = new System.Drawing.Size(638, 444);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel7);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormInspection";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Inspections";
            this.Load += new System.EventHandler(this.FormInspection_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormInspection_FormClosing);
            this.panel7.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.groupBoxInspection.ResumeLayout(false);
            this.panel10.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlCertificates)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRow1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceCertificates)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridInspections)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowDataTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceInspections)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowColumnManager)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #region Event Processing Functions
        /// <summary>
        /// Layout is left to the shared Utils helper, which gets the grid and the Text column's
        /// visible index (2).
        /// </summary>
        private void gridInspections_Resize(object sender, EventArgs e) {
            Utils.ResizeGridColumns(gridInspections, colText.VisibleIndex);
        }
        private void FormInspection_Load(object sender, EventArgs e) {
            // Translations
            this.Text = Pelvirel.Valvestar.Core.Utils.GetResourceString("FormInspection");
            groupByRow2.NoGroupText = Pelvirel.Valvestar.Core.Utils.GetResourceString("FormInspection.groupByRow2");
            groupByRow1.NoGroupText = Pelvirel.Valvestar.Core.Utils.GetResourceString("FormInspection.groupByRow1");
            button2.Text = Pelvirel.Valvestar.Core.Utils.GetResourceString("ButtonCancel");
            button1.Text = Pelvirel.Valvestar.Core.Utils.GetResourceString("ButtonOk");

            // Inspections
            _currentValve = ProjectController.Instance.SelectedItem as Valve;
            // Replaces the design-time InspectionList type with the valve's live list, so checkbox
            // edits change the valve itself rather than a copy held by the dialog.
            bindingSourceInspections.DataSource = _currentValve.Components.Inspections;
            // Called directly after binding so the columns are sized for the loaded rows, without
            // waiting for a Resize event.
            gridInspections_Resize(sender, e);

            // Certificates
            bindingSourceCertificates.DataSource = _currentValve.Components.Certificates;
            gridControlCertificates_Resize(sender, e);

            // Whether the Selected checkbox columns of the two grids can be edited depends on the
            // application mode, as decided by the Utils helper.
            Utils.SetColumnReadonlyDependOnAppMode(colSelected);
            Utils.SetColumnReadonlyDependOnAppMode(colSelectedCert);

            // Taken after binding but before the user can edit anything. Cancel later restores
            // exactly these codes.
            _inspectionCodes = _currentValve.Components.Inspections.GetSelectedCodes();
            _certificateCodes = _currentValve.Components.Certificates.GetSelectedCodes();
        }
        private void gridControlCertificates_Resize(object sender, EventArgs e) {
            Utils.ResizeGridColumns(gridControlCertificates, colTextCert.VisibleIndex);
        }
        private void gridInspections_AddingDataRow(object sender,
                                                   Xceed.Grid.AddingDataRowEventArgs e) {
            // Each data row added to the inspections grid gets its Selected cell turned into a
            // checkbox. The checkbox starts from the bound bool value and reports changes to
            // inspection_Checked.
            Xceed.Grid.Cell cellSelected = e.DataRow.Cells[colSelected.Index];
            Utils.SetupCheckBoxCell(cellSelected, (bool)cellSelected.Value,
                                   new EventHandler(inspection_Checked));
        }
        /// <summary>
        /// Works from the grid's current row and the binding context's current item rather than
        /// from the sender. It relies on the clicked checkbox's row being the current record.
        /// </summary>
        private void inspection_Checked(object sender, EventArgs e) {
            Xceed.Grid.Row row = gridInspections.CurrentRow;

            // Fixed header rows, such as the group-by and column manager rows, are not DataRow and
            // are ignored.
            if (row != null) {
                if (row is Xceed.Grid.DataRow) {
                    Xceed.Grid.Cell cell = ((Xceed.Grid.DataRow)row).Cells[colSelected.Index];
                    Pelvirel.Valvestar.Core.Valves.Components.Inspection item =
                        (Pelvirel.Valvestar.Core.Valves.Components.Inspection)
                        gridInspections
                            .BindingContext[gridInspections.DataSource, gridInspections.DataMember]
                            .Current;

                    // Copies the editor's checked state into the bound Inspection, then writes it
                    // back to the cell so the display and the model agree. A cell without an
                    // editor leaves the item unchanged.
                    if ((item != null) && (cell.CellEditor != null)) {
                        item.Selected = (cell.CellEditor as Xceed.Grid.Editors.GridCheckBox).Checked;
                        cell.Value = item.Selected;
                    }
                }
            }
        }

        /// <summary>
        /// Runs however the dialog closes. Closing with the title-bar button skips button2_Click,
        /// so edits are kept as they are with OK.
        /// </summary>
        private void FormInspection_FormClosing(object sender, FormClosingEventArgs e) {
            if (ProjectController.Instance.ValveInfoForm != null) {
                // Only the first control of each panel is used. An empty panel is skipped, since
                // nothing is loaded there to refresh.
                if ((ProjectController.Instance.ValveInfoForm as FormValveInfo).panelInspections.Controls.Count > 0) {
                    UserControlInspections panel =
                        (ProjectController.Instance.ValveInfoForm as FormValveInfo)
                            .panelInspections.Controls[0] as UserControlInspections;

                    panel.gridInspections.Refresh();
                }

                if ((ProjectController.Instance.ValveInfoForm as FormValveInfo).panelPartList.Controls.Count > 0) {
                    UserControlPartList panel =
                        (ProjectController.Instance.ValveInfoForm as FormValveInfo)
                            .panelPartList.Controls[0] as UserControlPartList;

                    panel.gridPartList.Refresh();
                }
            }
        }

        #endregion

        /// <summary>
        /// Cancel's Click runs before the form closes. The lists are therefore already restored to
        /// the load-time snapshot when FormInspection_FormClosing refreshes the other grids.
        /// </summary>
        private void button2_Click(object sender, EventArgs e) {
            _currentValve.Components.Inspections.ApplySelection(_inspectionCodes);
            _currentValve.Components.Certificates.ApplySelection(_certificateCodes);
        }
    }
}
