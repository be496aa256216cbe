/*
 * A WinForms panel shows one sizing's "General" section in an Xceed grid with a heading row and
 * two value rows, each with a name cell, an editable value cell and a third-column comment cell.
 * The Sizing property stores the sizing in a field and nothing else; the grid is filled only when
 * IBaseView.Update runs. Update first moves itself onto the UI thread, then calls PopulateForm,
 * which sets the heading and row labels, binds the two value cells to the sizing and loads its
 * comments. Callers must set Sizing before calling Update, or Update leaves the grid unchanged.
 */
using System.Windows.Forms;

using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.Sizings;
using Pelvirel.Valvestar.Core.Views;
using Pelvirel.Valvestar.UI.Components;

namespace Pelvirel.Valvestar.UI
{
    /// <summary>
    /// Panel implementing ISizingView for the "General" section of a sizing, with two editable
    /// rows: tag number and case for blow-off.
    /// </summary>
    public class UserControlSizingGeneral : UserControl, Pelvirel.Valvestar.Core.Views.ISizingView, IBaseView
    {
        #region Private Fields

        /// <summary>
        /// Created with the control and kept for its lifetime, so each PopulateForm call reuses the
        /// same controller.
        /// </summary>
        private Pelvirel.Valvestar.UI.Components.CommentsController commentsController1 = new Pelvirel.Valvestar.UI.Components.CommentsController();

        #endregion

        #region Constructors

        public UserControlSizingGeneral()
        {
            InitializeComponent();
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Setting this does not refresh the grid; the cells change only on the next
        /// IBaseView.Update.
        /// </summary>
        public Sizing Sizing
        {
            get { return _currentSizing; }
            set { _currentSizing = value; }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Does nothing, so showing the view never refreshes the grid; only Update fills it.
        /// </summary>
        void IBaseView.Show(Target target)
        {

        }

        /// <summary>
        /// May be called from a worker thread. Invoke marshals the same call onto the UI thread and
        /// blocks until it returns, so PopulateForm only touches grid cells on the thread that owns
        /// them.
        /// </summary>
        void IBaseView.Update(Target target)
        {
            if (InvokeRequired)
            {
                // The marshalled delegate calls this same method again with the same target, and
                // on the UI thread InvokeRequired is false, so the call takes the else branch.
                this.Invoke(new TargetMethodInvoker(((IBaseView)this).Update), new object[] { target });
            }
            else
            {
                // With no sizing assigned, the grid keeps whatever it last showed.
                if (_currentSizing != null)
                {
                    PopulateForm();
                }
            }
        }

        #endregion

        #region Private Methods

        private void PopulateForm()
        {
            // Replaces the designer's "General" heading with the resource text.
            groupByRow1.NoGroupText = Core.Utils.GetResourceString("UserControlSizingGeneral.groupByRow1");

            // Each call pairs a designation number with that row's third-column cell and its
            // read-only name cell.
            Utils.GetSymbolDesignationText(
                Core.DAL.Designations.DesignationNumbers.TagNoForPump,
                cellvalueRow10column2,
                valueCell4,
                null);
            Utils.GetSymbolDesignationText(
                Core.DAL.Designations.DesignationNumbers.CaseForBlowOff,
                cellvalueRow11column2,
                valueCell7,
                null);

            // Binds the editable value cells to properties of the current sizing, named by string.
            StringBindingController.Bind(
                cellValueTagNo,
                _currentSizing,
                "TagNo");
            // The property is named by string, so renaming it on Sizing is not caught at compile
            // time.
            StringBindingController.Bind(
                cellValueCaseForBlowOff,
                _currentSizing,
                "CaseForBlowOf");

            // Attaches comments to the third-column cell of each row, then loads them from the
            // sizing's General section.
            commentsController1.Register(Core.DAL.Designations.DesignationNumbers.TagNoForPump, cellvalueRow10column2);
            // These Register calls run again on every Update, with the same designation and cell
            // pairs each time.
            commentsController1.Register(Core.DAL.Designations.DesignationNumbers.CaseForBlowOff, cellvalueRow11column2);
            // Runs after both registrations, so comments load for the two cells registered above.
            commentsController1.UpdateSizing(_currentSizing, Core.DAL.Designations.ReportSectionsEnumeration.SizingGeneral);
        }

        private void gridControlGeneral_Resize(object sender, System.EventArgs e)
        {
            // Ignores senders that are not grids.
            if (sender is Xceed.Grid.GridControl)
            {
                // The grid is docked to fill the control, so resizing the control also resizes the
                // grid and causes its columns to be refitted here.
                Utils.ResizeGridColumns(sender as Xceed.Grid.GridControl, 0, false);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so without this check Dispose would
            // throw.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.gridControlGeneral = new Xceed.Grid.GridControl();
            this.column6 = new Xceed.Grid.Column();
            this.column7 = new Xceed.Grid.Column();
            this.column2 = new Xceed.Grid.Column();
            this.dataRow2 = new Xceed.Grid.DataRow();
            this.dataCell1 = new Xceed.Grid.DataCell();
            this.dataCell2 = new Xceed.Grid.DataCell();
            this.celldataRow2column2 = new Xceed.Grid.DataCell();
            this.groupByRow1 = new Xceed.Grid.GroupByRow();
            this.valueRow10 = new Xceed.Grid.ValueRow();
            this.valueCell4 = new Xceed.Grid.ValueCell();
            this.cellValueTagNo = new Xceed.Grid.ValueCell();
            this.cellvalueRow10column2 = new Xceed.Grid.ValueCell();
            this.valueRow11 = new Xceed.Grid.ValueRow();
            this.valueCell7 = new Xceed.Grid.ValueCell();
            this.cellValueCaseForBlowOff = new Xceed.Grid.ValueCell();
            this.cellvalueRow11column2 = new Xceed.Grid.ValueCell();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlGeneral)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRow2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow11)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControlGeneral
            // 
            this.gridControlGeneral.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridControlGeneral.Columns.Add(this.column6);
            this.gridControlGeneral.Columns.Add(this.column7);
            this.gridControlGeneral.Columns.Add(this.column2);
            this.gridControlGeneral.DataRowTemplate = this.dataRow2;
            this.gridControlGeneral.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlGeneral.FixedHeaderRows.Add(this.groupByRow1);
            this.gridControlGeneral.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gridControlGeneral.HeaderRows.Add(this.valueRow10);
            this.gridControlGeneral.HeaderRows.Add(this.valueRow11);
            this.gridControlGeneral.Location = new System.Drawing.Point(0, 0);
            this.gridControlGeneral.Name = "gridControlGeneral";
            this.gridControlGeneral.RowSelectorPane.Visible = false;
            this.gridControlGeneral.RowSelectorPane.Width = 0;
            this.gridControlGeneral.ScrollBars = ((Xceed.Grid.GridScrollBars)((Xceed.Grid.GridScrollBars.Vertical | Xceed.Grid.GridScrollBars.Automatic)));
            this.gridControlGeneral.SelectionMode = System.Windows.Forms.SelectionMode.One;
            this.gridControlGeneral.ShowTreeLines = false;
            this.gridControlGeneral.SingleClickEdit = true;
            this.gridControlGeneral.Size = new System.Drawing.Size(595, 66);
            this.gridControlGeneral.TabIndex = 79;
            this.gridControlGeneral.UIStyle = Xceed.UI.UIStyle.VisualStudioNet;
            this.gridControlGeneral.Resize += new System.EventHandler(this.gridControlGeneral_Resize);
            // 
            // column6
            // 
            this.column6.BackColor = System.Drawing.SystemColors.Window;
            this.column6.ForeColor = System.Drawing.SystemColors.WindowText;
            this.column6.ReadOnly = true;
            this.column6.SortDirection = Xceed.Grid.SortDirection.None;
            this.column6.Title = "Designation";
            this.column6.VisibleIndex = 1;
            this.column6.Width = 252;
            this.column6.Initialize("Field name", typeof(string));
            // 
            // column7
            // 
            this.column7.BackColor = System.Drawing.SystemColors.Window;
            this.column7.ForeColor = System.Drawing.SystemColors.WindowText;
            this.column7.SortDirection = Xceed.Grid.SortDirection.None;
            this.column7.Title = "Real";
            this.column7.VisibleIndex = 2;
            this.column7.Width = 230;
            this.column7.Initialize("Field value", typeof(string));
            // 
            // column2
            // 
            this.column2.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.column2.VisibleIndex = 0;
            this.column2.Width = 40;
            this.column2.Initialize("column2", typeof(string));
            // 
            // dataRow2
            // 
            this.dataRow2.Cells.Add(this.dataCell1);
            this.dataRow2.Cells.Add(this.dataCell2);
            this.dataRow2.Cells.Add(this.celldataRow2column2);
            // 
            // dataCell1
            // 
            this.dataCell1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.dataCell1.Initialize("Field name");
            // 
            // dataCell2
            // 
            this.dataCell2.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
            this.dataCell2.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.dataCell2.Initialize("Field value");
            // 
            // celldataRow2column2
            // 
            this.celldataRow2column2.Initialize("column2");
            // 
            // groupByRow1
            // 
            this.groupByRow1.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.groupByRow1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupByRow1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.groupByRow1.Height = 22;
            this.groupByRow1.NoGroupText = "General";
            this.groupByRow1.Tag = "groupByRow1";
            // 
            // valueRow10
            // 
            this.valueRow10.BackColor = System.Drawing.SystemColors.Window;
            this.valueRow10.Cells.Add(this.valueCell4);
            this.valueRow10.Cells.Add(this.cellValueTagNo);
            this.valueRow10.Cells.Add(this.cellvalueRow10column2);
            this.valueRow10.ForeColor = System.Drawing.SystemColors.WindowText;
            this.valueRow10.Height = 22;
            this.valueRow10.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            // 
            // valueCell4
            // 
            this.valueCell4.CanBeCurrent = false;
            this.valueCell4.ReadOnly = true;
            this.valueCell4.Value = "Tag ¹";
            this.valueCell4.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.valueCell4.Initialize("Field name");
            // 
            // cellValueTagNo
            // 
            this.cellValueTagNo.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            this.cellValueTagNo.ReadOnly = false;
            this.cellValueTagNo.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellValueTagNo.Initialize("Field value");
            // 
            // cellvalueRow10column2
            // 
            this.cellvalueRow10column2.CanBeCurrent = false;
            this.cellvalueRow10column2.Initialize("column2");
            // 
            // valueRow11
            // 
            this.valueRow11.BackColor = System.Drawing.SystemColors.Window;
            this.valueRow11.Cells.Add(this.valueCell7);
            this.valueRow11.Cells.Add(this.cellValueCaseForBlowOff);
            this.valueRow11.Cells.Add(this.cellvalueRow11column2);
            this.valueRow11.ForeColor = System.Drawing.SystemColors.WindowText;
            this.valueRow11.Height = 22;
            this.valueRow11.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            // 
            // valueCell7
            // 
            this.valueCell7.CanBeCurrent = false;
            this.valueCell7.ReadOnly = true;
            this.valueCell7.Value = "Case for blow off";
            this.valueCell7.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.valueCell7.Initialize("Field name");
            // 
            // cellValueCaseForBlowOff
            // 
            this.cellValueCaseForBlowOff.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            this.cellValueCaseForBlowOff.ReadOnly = false;
            this.cellValueCaseForBlowOff.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellValueCaseForBlowOff.Initialize("Field value");
            // 
            // cellvalueRow11column2
            // 
            this.cellvalueRow11column2.CanBeCurrent = false;
            this.cellvalueRow11column2.Initialize("column2");
            // 
            // UserControlSizingGeneral
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControlGeneral);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UserControlSizingGeneral";
            this.Size = new System.Drawing.Size(595, 66);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlGeneral)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRow2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow11)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #endregion

        #region Private Fields

        /// <summary>
        /// Stays null until Sizing is set, and while null, Update skips PopulateForm.
        /// </summary>
        private Sizing _currentSizing;
        private System.ComponentModel.IContainer components;
        private Xceed.Grid.GridControl gridControlGeneral;
        private Xceed.Grid.Column column6;
        private Xceed.Grid.Column column7;
        private Xceed.Grid.Column column2;
        private Xceed.Grid.DataRow dataRow2;
        private Xceed.Grid.DataCell dataCell1;
        private Xceed.Grid.DataCell dataCell2;
        private Xceed.Grid.DataCell celldataRow2column2;
        private Xceed.Grid.GroupByRow groupByRow1;
        private Xceed.Grid.ValueRow valueRow10;
        private Xceed.Grid.ValueCell valueCell4;
        /// <summary>
        /// Editable, and bound by PopulateForm to the sizing's tag property.
        /// </summary>
        private Xceed.Grid.ValueCell cellValueTagNo;
        /// <summary>
        /// Cannot become current; PopulateForm registers it for comments on the tag row.
        /// </summary>
        private Xceed.Grid.ValueCell cellvalueRow10column2;
        private Xceed.Grid.ValueRow valueRow11;
        private Xceed.Grid.ValueCell valueCell7;
        /// <summary>
        /// Editable, and bound by PopulateForm to the sizing by the string passed there.
        /// </summary>
        private Xceed.Grid.ValueCell cellValueCaseForBlowOff;
        /// <summary>
        /// Cannot become current; PopulateForm registers it for comments on the blow-off row.
        /// </summary>
        private Xceed.Grid.ValueCell cellvalueRow11column2;

        #endregion
    }
}
