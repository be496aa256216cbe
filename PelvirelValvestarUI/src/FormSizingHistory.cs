/*
 * Shows the current sizing's change history in a grid dialog with a Close button.
 * InitializeComponent builds a grid whose five columns bind by property name to
 * History.HistoryItem through historyBindingSource. On Load, the title, four header captions and
 * the button text are replaced with resource strings, and the binding source is pointed at
 * Sizing.CurrentSizing.History. Column widths are re-fitted through Utils.ResizeGridColumns on
 * each grid resize, once on Load and once on first activation.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.Sizings;

namespace Pelvirel.Valvestar.UI {
    public class FormSizingHistory : Form {
		private Button button2;
        private Xceed.Grid.DataRow dataRow5;
        private Xceed.Grid.ColumnManagerRow columnManagerRow2;
        private Xceed.Grid.GridControl gridControlHistory;
        /// <summary>
        /// Starts bound only to the HistoryItem type; FormSizingHistory_Load assigns the real
        /// history list.
        /// </summary>
        private BindingSource historyBindingSource;
        private Xceed.Grid.DataBoundColumn colUserName;
        private Xceed.Grid.DataBoundColumn colComment;
        private Xceed.Grid.DataBoundColumn colDate;
        private Xceed.Grid.DataBoundColumn colVersion;
        private Xceed.Grid.DataCell celldataRow5UserName;
        private Xceed.Grid.DataCell celldataRow5Comment;
        private Xceed.Grid.DataCell celldataRow5Date;
        private Xceed.Grid.DataCell celldataRow5Version;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow2UserName;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow2Comment;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow2Date;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow2Version;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Xceed.Grid.DataBoundColumn colShortDate;
        private Xceed.Grid.DataCell celldataRow5ShortDate;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow2ShortDate;
        private IContainer components;

        public FormSizingHistory() {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Called only from the constructor; the BeginInit/EndInit and SuspendLayout/ResumeLayout
        /// pairs batch the grid and layout setup.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSizingHistory));
            this.button2 = new System.Windows.Forms.Button();
            this.gridControlHistory = new Xceed.Grid.GridControl();
            this.colUserName = new Xceed.Grid.DataBoundColumn();
            this.colComment = new Xceed.Grid.DataBoundColumn();
            this.colDate = new Xceed.Grid.DataBoundColumn();
            this.colVersion = new Xceed.Grid.DataBoundColumn();
            this.dataRow5 = new Xceed.Grid.DataRow();
            this.celldataRow5UserName = new Xceed.Grid.DataCell();
            this.celldataRow5Comment = new Xceed.Grid.DataCell();
            this.celldataRow5Date = new Xceed.Grid.DataCell();
            this.celldataRow5Version = new Xceed.Grid.DataCell();
            this.historyBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.columnManagerRow2 = new Xceed.Grid.ColumnManagerRow();
            this.cellcolumnManagerRow2UserName = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow2Comment = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow2Date = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow2Version = new Xceed.Grid.ColumnManagerCell();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.colShortDate = new Xceed.Grid.DataBoundColumn();
            this.cellcolumnManagerRow2ShortDate = new Xceed.Grid.ColumnManagerCell();
            this.celldataRow5ShortDate = new Xceed.Grid.DataCell();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlHistory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRow5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.historyBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow2)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // button2
            // 
            this.button2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button2.Location = new System.Drawing.Point(306, 222);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(77, 22);
            this.button2.TabIndex = 3;
            this.button2.Text = "Close";
            // 
            // gridControlHistory
            // 
            this.gridControlHistory.Columns.Add(this.colUserName);
            this.gridControlHistory.Columns.Add(this.colComment);
            this.gridControlHistory.Columns.Add(this.colDate);
            this.gridControlHistory.Columns.Add(this.colVersion);
            this.gridControlHistory.Columns.Add(this.colShortDate);
            this.gridControlHistory.DataRowTemplate = this.dataRow5;
            this.gridControlHistory.DataSource = this.historyBindingSource;
            this.gridControlHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlHistory.FixedColumnSplitter.Visible = false;
            this.gridControlHistory.FixedHeaderRows.Add(this.columnManagerRow2);
            this.gridControlHistory.Location = new System.Drawing.Point(3, 3);
            this.gridControlHistory.Name = "gridControlHistory";
            this.gridControlHistory.RowSelectorPane.Visible = false;
            this.gridControlHistory.SelectionMode = System.Windows.Forms.SelectionMode.One;
            this.gridControlHistory.ShowTreeLines = false;
            this.gridControlHistory.SingleClickEdit = true;
            this.gridControlHistory.Size = new System.Drawing.Size(684, 207);
            this.gridControlHistory.TabIndex = 1;
            this.gridControlHistory.Title = "";
            this.gridControlHistory.UIStyle = Xceed.UI.UIStyle.WindowsClassic;
            this.gridControlHistory.Resize += new System.EventHandler(this.gridControlHistory_Resize);
            // 
            // colUserName
            // 
            this.colUserName.ReadOnly = true;
            this.colUserName.Title = "User name";
            this.colUserName.VisibleIndex = 2;
            this.colUserName.Width = 135;
            this.colUserName.Initialize("UserName");
            // 
            // colComment
            // 
            this.colComment.ReadOnly = true;
            this.colComment.Title = "Comment";
            this.colComment.VisibleIndex = 3;
            this.colComment.Initialize("Comment");
            // 
            // colDate
            // 
            this.colDate.ReadOnly = true;
            this.colDate.Title = "Date";
            this.colDate.VisibleIndex = 1;
            this.colDate.Width = 131;
            this.colDate.Initialize("Date");
            // 
            // colVersion
            // 
            this.colVersion.ReadOnly = true;
            this.colVersion.Title = "Version";
            this.colVersion.VisibleIndex = 0;
            this.colVersion.Initialize("Version");
            // 
            // dataRow5
            // 
            this.dataRow5.Cells.Add(this.celldataRow5UserName);
            this.dataRow5.Cells.Add(this.celldataRow5Comment);
            this.dataRow5.Cells.Add(this.celldataRow5Date);
            this.dataRow5.Cells.Add(this.celldataRow5Version);
            this.dataRow5.Cells.Add(this.celldataRow5ShortDate);
            this.dataRow5.Height = 22;
            this.dataRow5.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            // 
            // celldataRow5UserName
            // 
            this.celldataRow5UserName.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            this.celldataRow5UserName.Initialize("UserName");
            // 
            // celldataRow5Comment
            // 
            this.celldataRow5Comment.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            this.celldataRow5Comment.ReadOnly = false;
            this.celldataRow5Comment.Initialize("Comment");
            // 
            // celldataRow5Date
            // 
            this.celldataRow5Date.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            this.celldataRow5Date.Initialize("Date");
            // 
            // celldataRow5Version
            // 
            this.celldataRow5Version.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            this.celldataRow5Version.Initialize("Version");
            // 
            // historyBindingSource
            // 
            this.historyBindingSource.DataSource = typeof(Pelvirel.Valvestar.Core.Sizings.History.HistoryItem);
            // 
            // columnManagerRow2
            // 
            this.columnManagerRow2.Cells.Add(this.cellcolumnManagerRow2UserName);
            this.columnManagerRow2.Cells.Add(this.cellcolumnManagerRow2Comment);
            this.columnManagerRow2.Cells.Add(this.cellcolumnManagerRow2Date);
            this.columnManagerRow2.Cells.Add(this.cellcolumnManagerRow2Version);
            this.columnManagerRow2.Cells.Add(this.cellcolumnManagerRow2ShortDate);
            this.columnManagerRow2.FitHeightToEditors = false;
            this.columnManagerRow2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.columnManagerRow2.Height = 22;
            // 
            // cellcolumnManagerRow2UserName
            // 
            this.cellcolumnManagerRow2UserName.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            this.cellcolumnManagerRow2UserName.Tag = "cellcolumnManagerRow2UserName";
            this.cellcolumnManagerRow2UserName.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellcolumnManagerRow2UserName.Initialize("UserName");
            // 
            // cellcolumnManagerRow2Comment
            // 
            this.cellcolumnManagerRow2Comment.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            this.cellcolumnManagerRow2Comment.Tag = "cellcolumnManagerRow2Comment";
            this.cellcolumnManagerRow2Comment.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellcolumnManagerRow2Comment.Initialize("Comment");
            // 
            // cellcolumnManagerRow2Date
            // 
            this.cellcolumnManagerRow2Date.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            this.cellcolumnManagerRow2Date.Tag = "cellcolumnManagerRow2Date";
            this.cellcolumnManagerRow2Date.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellcolumnManagerRow2Date.Initialize("Date");
            // 
            // cellcolumnManagerRow2Version
            // 
            this.cellcolumnManagerRow2Version.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            this.cellcolumnManagerRow2Version.Tag = "cellcolumnManagerRow2Version";
            this.cellcolumnManagerRow2Version.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellcolumnManagerRow2Version.Initialize("Version");
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.gridControlHistory, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.button2, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(11, 11);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(690, 253);
            this.tableLayoutPanel1.TabIndex = 4;
            // 
            // colShortDate
            // 
            this.colShortDate.Title = "ShortDate";
            this.colShortDate.VisibleIndex = 4;
            this.colShortDate.Initialize("ShortDate");
            // 
            // cellcolumnManagerRow2ShortDate
            // 
            this.cellcolumnManagerRow2ShortDate.Initialize("ShortDate");
            // 
            // celldataRow5ShortDate
            // 
            this.celldataRow5ShortDate.Initialize("ShortDate");
            // 
            // FormSizingHistory
            // 
            this.ClientSize = new System.Drawing.Size(712, 275);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSizingHistory";
            this.Padding = new System.Windows.Forms.Padding(11);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Sizing changes history";
            this.Load += new System.EventHandler(this.FormSizingHistory_Load);
            this.Activated += new System.EventHandler(this.FormSizingHistory_Activated);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlHistory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRow5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.historyBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow2)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private void gridControlHistory_Resize(object sender, EventArgs e) {
            // Reads colComment's visible index at call time, which is 3 as set in
            // InitializeComponent.
            Utils.ResizeGridColumns(gridControlHistory, colComment.VisibleIndex);
        }

        private void FormSizingHistory_Load(object sender, EventArgs e) {
            this.Text = Pelvirel.Valvestar.Core.Utils.GetResourceString("FormSizingHistory");
            cellcolumnManagerRow2UserName.Value = Pelvirel.Valvestar.Core.Utils.GetResourceString("FormSizingHistory.cellcolumnManagerRow2UserName");
            cellcolumnManagerRow2Comment.Value = Pelvirel.Valvestar.Core.Utils.GetResourceString("FormSizingHistory.cellcolumnManagerRow2Comment");
            cellcolumnManagerRow2Date.Value = Pelvirel.Valvestar.Core.Utils.GetResourceString("FormSizingHistory.cellcolumnManagerRow2Date");
            cellcolumnManagerRow2Version.Value = Pelvirel.Valvestar.Core.Utils.GetResourceString("FormSizingHistory.cellcolumnManagerRow2Version");
            button2.Text = Pelvirel.Valvestar.Core.Utils.GetResourceString("ButtonClose");
            // Read once at load, so the grid shows the history of whichever sizing is current at
            // that moment.
            historyBindingSource.DataSource = Sizing.CurrentSizing.History;
            // Fits the columns once the data is bound.
            gridControlHistory_Resize(sender, e);
        }

        private void FormSizingHistory_Activated(object sender, EventArgs e) {
            // Unsubscribes itself, so the columns are re-fitted on the first activation only, not
            // each time the dialog regains focus.
            this.Activated -= new System.EventHandler(this.FormSizingHistory_Activated);
            gridControlHistory_Resize(sender, e);
        }

    }
}
