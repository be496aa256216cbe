/*
 * Shows the accessories of one valve in a read-only grid fed through a BindingSource. The host
 * sets the valve through IValveView.Valve and then calls IBaseView.Update. Update hides the parent
 * container when the accessory list is empty; otherwise it shows the container and binds the list
 * to the source. The grid's Code, Text and Selected columns and template cells find their values
 * in the list items by those field names.
 */
using System;
using System.Windows.Forms;
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.Valves;
using Pelvirel.Valvestar.Core.Views;
using Xceed.Grid;


namespace Pelvirel.Valvestar.UI
{
    /// <summary>
    /// Read-only list of the valve's accessories in the valve data sheet; they are chosen in the
    /// valve construction wizard.
    /// </summary>
    public class UserControlAccessories : System.Windows.Forms.UserControl, IValveView, IBaseView
    {
        /// <summary>
        /// Set only through IValveView.Valve and read by Update, which expects it to be non-null.
        /// </summary>
        private Valve _currentValve;
        private System.ComponentModel.IContainer components;
        public System.Windows.Forms.BindingSource bindingSourceAccessories;
        private Xceed.Grid.DataRow rowDataTemplate;
        private Xceed.Grid.GroupByRow groupByRow1;
        private Xceed.Grid.DataBoundColumn colCode;
        private Xceed.Grid.DataBoundColumn colText;
        private Xceed.Grid.DataBoundColumn colSelected;
        private Xceed.Grid.DataCell cellrowDataTemplateCode;
        private Xceed.Grid.DataCell cellrowDataTemplateText;
        private Xceed.Grid.DataCell cellrowDataTemplateSelected;
        public Xceed.Grid.GridControl gridAccessories;

        public UserControlAccessories()
        {
            InitializeComponent();
        }

        private void gridAccessories_Resize(object sender, System.EventArgs e)
        {
            if (sender is Xceed.Grid.GridControl)
            {
                // Passes the Text column's visible index (2, after Selected at 0 and Code at 1) to
                // the shared column sizing helper.
                Utils.ResizeGridColumns((Xceed.Grid.GridControl)sender, colText.VisibleIndex);
            }
        }

        #region IValveView Members

        Valve IValveView.Valve
        {
            get { return _currentValve; }
            set
            {
                // A null valve hides only this control; the parent's visibility stays as Update
                // last set it.
                if (value == null && this.Visible)
                {
                    this.Hide();
                }
                _currentValve = value;
            }
        }

        #endregion

        #region IBaseView Members

        void IBaseView.Update(Target target)
        {
            // The containing panel is hidden when the valve has no accessories.
            if (_currentValve.Components.Accessories.Count == 0)
            {
                // Hiding the parent rather than this control removes the whole containing panel,
                // and the binding source keeps whatever list it had before.
                this.Parent.Visible = false;
                return;
            }
            this.Parent.Visible = true;
            bindingSourceAccessories.DataSource = _currentValve.Components.Accessories;
        }

        void IBaseView.Show(Target target)
        {
        }

        #endregion

        private void UserControlAccessories_Load(object sender, EventArgs e)
        {
            // Runs at Load, after InitializeComponent, so the resource text replaces the fixed
            // Accessories caption set in the designer code.
            groupByRow1.NoGroupText = Pelvirel.Valvestar.Core.Utils.GetResourceString("UserControlAccessories.groupByRow1");
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Designer-built layout: the binding source first gets the AccessoryList type, and Update
        /// later replaces it with the valve's real list.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.bindingSourceAccessories = new System.Windows.Forms.BindingSource(this.components);
            this.gridAccessories = new Xceed.Grid.GridControl();
            this.colCode = new Xceed.Grid.DataBoundColumn();
            this.colText = new Xceed.Grid.DataBoundColumn();
            this.colSelected = new Xceed.Grid.DataBoundColumn();
            this.rowDataTemplate = new Xceed.Grid.DataRow();
            this.cellrowDataTemplateCode = new Xceed.Grid.DataCell();
            this.cellrowDataTemplateText = new Xceed.Grid.DataCell();
            this.cellrowDataTemplateSelected = new Xceed.Grid.DataCell();
            this.groupByRow1 = new Xceed.Grid.GroupByRow();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceAccessories)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridAccessories)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowDataTemplate)).BeginInit();
            this.SuspendLayout();
            // 
            // bindingSourceAccessories
            // 
            this.bindingSourceAccessories.DataSource = typeof(Pelvirel.Valvestar.Core.Valves.Components.AccessoryList);
            // 
            // gridAccessories
            // 
            this.gridAccessories.BackColor = System.Drawing.SystemColors.Control;
            this.gridAccessories.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridAccessories.Columns.Add(this.colCode);
            this.gridAccessories.Columns.Add(this.colText);
            this.gridAccessories.Columns.Add(this.colSelected);
            this.gridAccessories.DataRowTemplate = this.rowDataTemplate;
            this.gridAccessories.DataSource = this.bindingSourceAccessories;
            this.gridAccessories.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridAccessories.FixedHeaderRows.Add(this.groupByRow1);
            this.gridAccessories.Location = new System.Drawing.Point(0, 0);
            this.gridAccessories.Margin = new System.Windows.Forms.Padding(0);
            this.gridAccessories.Name = "gridAccessories";
            this.gridAccessories.ReadOnly = true;
            this.gridAccessories.RowSelectorPane.Width = 0;
            this.gridAccessories.ScrollBars = Xceed.Grid.GridScrollBars.Vertical;
            this.gridAccessories.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.gridAccessories.Size = new System.Drawing.Size(594, 64);
            this.gridAccessories.TabIndex = 2;
            this.gridAccessories.Resize += new System.EventHandler(this.gridAccessories_Resize);
            // 
            // colCode
            // 
            this.colCode.Initialize("Code");
            this.colCode.Title = "Code";
            this.colCode.VisibleIndex = 1;
            this.colCode.Width = 50;
            // 
            // colText
            // 
            this.colText.Initialize("Text");
            this.colText.Title = "Text";
            this.colText.VisibleIndex = 2;
            this.colText.Width = 480;
            // 
            // colSelected
            // 
            this.colSelected.Initialize("Selected");
            this.colSelected.Title = "Selected";
            this.colSelected.VisibleIndex = 0;
            this.colSelected.Width = 40;
            // 
            // rowDataTemplate
            // 
            this.rowDataTemplate.BackColor = System.Drawing.SystemColors.Window;
            this.rowDataTemplate.Cells.Add(this.cellrowDataTemplateCode);
            this.rowDataTemplate.Cells.Add(this.cellrowDataTemplateText);
            this.rowDataTemplate.Cells.Add(this.cellrowDataTemplateSelected);
            this.rowDataTemplate.Height = 21;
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
            // groupByRow1
            // 
            this.groupByRow1.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.groupByRow1.CellBackColor = System.Drawing.SystemColors.Control;
            this.groupByRow1.CellForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.groupByRow1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupByRow1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.groupByRow1.Height = 22;
            this.groupByRow1.NoGroupText = "Accessories";
            this.groupByRow1.Tag = "groupByRow1";
            // 
            // UserControlAccessories
            // 
            this.Controls.Add(this.gridAccessories);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "UserControlAccessories";
            this.Size = new System.Drawing.Size(594, 64);
            this.Load += new System.EventHandler(this.UserControlAccessories_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceAccessories)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridAccessories)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowDataTemplate)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
