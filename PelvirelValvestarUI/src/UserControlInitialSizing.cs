/*
 * Shows the initial-sizing results of an API 520 sizing in a docked Xceed grid with five header
 * rows, whose cells cannot become current. InitializeComponent builds the grid once with
 * design-time description texts. A sizing is then assigned through the Sizing property. Each
 * IBaseView.Update call is moved onto the interface thread and runs PopulateForm, which writes the
 * first valve's data and the orifice results into column2, refreshes the symbol and description
 * cells from designations, and registers the symbol cells with the comments controller. Resizing
 * the grid refits its columns through a shared utility.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.DAL.Designations;
using Pelvirel.Valvestar.Core.Sizings;
using Pelvirel.Valvestar.Core.Sizings.API520;
using Pelvirel.Valvestar.Core.Views;
using Pelvirel.Valvestar.UI.Components;
using Xceed.Grid;
using Xceed.UI;
using SelectionMode=System.Windows.Forms.SelectionMode;

namespace Pelvirel.Valvestar.UI
{
    /// <summary>
    /// Fixed five-row header grid. Column1 holds the symbol, column3 the description and column2
    /// the value, and VisibleIndex orders them on screen as 1, 3, 2.
    /// </summary>
    public class UserControlInitialSizing : UserControl, ISizingView
    {
        #region Private fields

        /// <summary>
        /// Typed as API520Sizing so that PopulateForm can read API520Valves and the API 520 result
        /// without a further cast. It stays null until the Sizing setter runs, and Update does
        /// nothing while it is null.
        /// </summary>
        private API520Sizing _currentSizing;
        private GridControl gridControlInitialSizing;
        private DataRow dataRow5;
        private ValueRow valueRow1;
        private Column column3;
        private DataCell celldataRow5column3;
        private ValueCell cellvalueRow1column3;
        private GroupByRow groupByRow1;
        private ValueRow valueRow2;
        private ValueCell cellvalueRow2column3;
        private ValueRow valueRow3;
        private ValueCell cellvalueRow3column3;
        private Column column1;
        private DataCell celldataRow5column1;
        private ValueCell cellvalueRow2column1;
        private ValueCell cellvalueRow1column1;
        private ValueCell cellvalueRow3column1;
        private Column column2;
        private DataCell celldataRow5column2;
        /// <summary>
        /// The column2 cells that carry the sizing values have their own names. The other cells are
        /// named by row and column and hold symbols (column1) or descriptions (column3).
        /// </summary>
        private ValueCell cellNPS;
        private ValueCell cellPR;
        private ValueCell cellMaterial;
        private ValueRow valueRow4;
        private ValueCell cellvalueRow4column3;
        private ValueCell cellvalueRow4column1;
        private ValueCell cellRequiredOrifice;
        private ValueRow valueRow5;
        private ValueCell cellvalueRow5column3;
        private ValueCell cellvalueRow5column1;
        private ValueCell cellSelectedOrifice;
        private System.ComponentModel.Container components;
        private readonly XceedGridUnitController unitController1 = new XceedGridUnitController();
        /// <summary>
        /// Lives as long as the control and receives the symbol-cell registrations on every
        /// PopulateForm call, followed by the sizing for the initial-sizing report section.
        /// </summary>
        private readonly CommentsController commentsController1 = new CommentsController();

        #endregion

        public UserControlInitialSizing()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The grid is a child in Controls, so base.Dispose releases it along with the other child
        /// controls; the container check covers only designer components.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Applies all settings between BeginInit/EndInit and SuspendLayout/ResumeLayout so the
        /// grid and rows process them together. The order of the HeaderRows.Add calls sets the
        /// on-screen order: NPS, PR, material, required orifice, then selected orifice. Each cell
        /// is bound to its column by name through Initialize, and the column2 cells are the value
        /// cells that PopulateForm overwrites.
        /// </summary>
        private void InitializeComponent()
        {
            gridControlInitialSizing = new GridControl();
            column3 = new Column();
            column1 = new Column();
            column2 = new Column();
            dataRow5 = new DataRow();
            celldataRow5column3 = new DataCell();
            celldataRow5column1 = new DataCell();
            celldataRow5column2 = new DataCell();
            groupByRow1 = new GroupByRow();
            valueRow2 = new ValueRow();
            cellvalueRow2column3 = new ValueCell();
            cellvalueRow2column1 = new ValueCell();
            cellNPS = new ValueCell();
            valueRow1 = new ValueRow();
            cellvalueRow1column3 = new ValueCell();
            cellvalueRow1column1 = new ValueCell();
            cellPR = new ValueCell();
            valueRow3 = new ValueRow();
            cellvalueRow3column3 = new ValueCell();
            cellvalueRow3column1 = new ValueCell();
            cellMaterial = new ValueCell();
            valueRow4 = new ValueRow();
            cellvalueRow4column3 = new ValueCell();
            cellvalueRow4column1 = new ValueCell();
            cellRequiredOrifice = new ValueCell();
            valueRow5 = new ValueRow();
            cellvalueRow5column3 = new ValueCell();
            cellvalueRow5column1 = new ValueCell();
            cellSelectedOrifice = new ValueCell();
            ((System.ComponentModel.ISupportInitialize)(gridControlInitialSizing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dataRow5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(valueRow2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(valueRow1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(valueRow3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(valueRow4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(valueRow5)).BeginInit();
            SuspendLayout();
            // 
            // gridControlInitialSizing
            // 
            gridControlInitialSizing.BorderStyle = BorderStyle.None;
            gridControlInitialSizing.Columns.Add(column3);
            gridControlInitialSizing.Columns.Add(column1);
            gridControlInitialSizing.Columns.Add(column2);
            gridControlInitialSizing.DataRowTemplate = dataRow5;
            gridControlInitialSizing.Dock = DockStyle.Fill;
            gridControlInitialSizing.FixedHeaderRows.Add(groupByRow1);
            gridControlInitialSizing.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            gridControlInitialSizing.HeaderRows.Add(valueRow2);
            gridControlInitialSizing.HeaderRows.Add(valueRow1);
            gridControlInitialSizing.HeaderRows.Add(valueRow3);
            gridControlInitialSizing.HeaderRows.Add(valueRow4);
            gridControlInitialSizing.HeaderRows.Add(valueRow5);
            gridControlInitialSizing.Location = new Point(0, 0);
            gridControlInitialSizing.Name = "gridControlInitialSizing";
            gridControlInitialSizing.RowSelectorPane.Visible = false;
            gridControlInitialSizing.ScrollBars = GridScrollBars.ForcedVertical;
            gridControlInitialSizing.SelectionMode = SelectionMode.One;
            gridControlInitialSizing.ShowTreeLines = false;
            gridControlInitialSizing.SideMargin.Visible = false;
            gridControlInitialSizing.SingleClickEdit = true;
            gridControlInitialSizing.Size = new Size(606, 132);
            gridControlInitialSizing.TabIndex = 78;
            gridControlInitialSizing.Title = "";
            gridControlInitialSizing.UIStyle = UIStyle.WindowsClassic;
            gridControlInitialSizing.Resize += new EventHandler(gridControlGas_Resize_1);
            // 
            // column3
            // 
            column3.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            column3.VisibleIndex = 1;
            column3.Width = 250;
            column3.Initialize("column3", typeof(string));
            // 
            // column1
            // 
            column1.VisibleIndex = 0;
            column1.Width = 40;
            column1.Initialize("column1", typeof(string));
            // 
            // column2
            // 
            column2.VisibleIndex = 2;
            column2.Width = 230;
            column2.Initialize("column2", typeof(string));
            // 
            // dataRow5
            // 
            dataRow5.AccessibleName = "Data row 1 in data row template";
            dataRow5.BackColor = SystemColors.Window;
            dataRow5.Cells.Add(celldataRow5column3);
            dataRow5.Cells.Add(celldataRow5column1);
            dataRow5.Cells.Add(celldataRow5column2);
            dataRow5.ForeColor = SystemColors.WindowText;
            dataRow5.Height = 22;
            celldataRow5column3.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            celldataRow5column3.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            celldataRow5column3.Initialize("column3");
            celldataRow5column1.Initialize("column1");
            celldataRow5column2.Initialize("column2");
            // 
            // groupByRow1
            // 
            groupByRow1.BackColor = SystemColors.InactiveCaption;
            groupByRow1.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            groupByRow1.ForeColor = SystemColors.ActiveCaptionText;
            groupByRow1.Height = 22;
            groupByRow1.NoGroupText = "Initial sizing";
            groupByRow1.Tag = "groupByRow1";
            // 
            // valueRow2
            // 
            valueRow2.Cells.Add(cellvalueRow2column3);
            valueRow2.Cells.Add(cellvalueRow2column1);
            valueRow2.Cells.Add(cellNPS);
            valueRow2.Height = 22;
            cellvalueRow2column3.CanBeCurrent = false;
            cellvalueRow2column3.Value = "NPS inlet Orifice  NPS outlet";
            cellvalueRow2column3.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            cellvalueRow2column3.Initialize("column3");
            cellvalueRow2column1.CanBeCurrent = false;
            cellvalueRow2column1.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            cellvalueRow2column1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            cellvalueRow2column1.Initialize("column1");
            cellNPS.CanBeCurrent = false;
            cellNPS.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            cellNPS.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            cellNPS.Initialize("column2");
            // 
            // valueRow1
            // 
            valueRow1.AccessibleName = "Value row 2 in header";
            valueRow1.BackColor = SystemColors.Window;
            valueRow1.CanBeCurrent = true;
            valueRow1.Cells.Add(cellvalueRow1column3);
            valueRow1.Cells.Add(cellvalueRow1column1);
            valueRow1.Cells.Add(cellPR);
            valueRow1.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            valueRow1.ForeColor = SystemColors.WindowText;
            valueRow1.Height = 22;
            cellvalueRow1column3.CanBeCurrent = false;
            cellvalueRow1column3.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            cellvalueRow1column3.Value = "PR inlet x PR oultet";
            cellvalueRow1column3.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            cellvalueRow1column3.Initialize("column3");
            cellvalueRow1column1.CanBeCurrent = false;
            cellvalueRow1column1.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            cellvalueRow1column1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            cellvalueRow1column1.Initialize("column1");
            cellPR.CanBeCurrent = false;
            cellPR.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            cellPR.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            cellPR.Initialize("column2");
            // 
            // valueRow3
            // 
            valueRow3.Cells.Add(cellvalueRow3column3);
            valueRow3.Cells.Add(cellvalueRow3column1);
            valueRow3.Cells.Add(cellMaterial);
            valueRow3.Height = 22;
            cellvalueRow3column3.CanBeCurrent = false;
            cellvalueRow3column3.Value = "Material";
            cellvalueRow3column3.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            cellvalueRow3column3.Initialize("column3");
            cellvalueRow3column1.CanBeCurrent = false;
            cellvalueRow3column1.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            cellvalueRow3column1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            cellvalueRow3column1.Initialize("column1");
            cellMaterial.CanBeCurrent = false;
            cellMaterial.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            cellMaterial.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            cellMaterial.Initialize("column2");
            // 
            // valueRow4
            // 
            valueRow4.CanBeCurrent = true;
            valueRow4.Cells.Add(cellvalueRow4column3);
            valueRow4.Cells.Add(cellvalueRow4column1);
            valueRow4.Cells.Add(cellRequiredOrifice);
            valueRow4.Height = 22;
            valueRow4.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            cellvalueRow4column3.CanBeCurrent = false;
            cellvalueRow4column3.Value = "Required orifice";
            cellvalueRow4column3.Initialize("column3");
            cellvalueRow4column1.CanBeCurrent = false;
            cellvalueRow4column1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            cellvalueRow4column1.Initialize("column1");
            cellRequiredOrifice.CanBeCurrent = false;
            cellRequiredOrifice.Initialize("column2");
            // 
            // valueRow5
            // 
            valueRow5.Cells.Add(cellvalueRow5column3);
            valueRow5.Cells.Add(cellvalueRow5column1);
            valueRow5.Cells.Add(cellSelectedOrifice);
            valueRow5.Height = 22;
            valueRow5.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            cellvalueRow5column3.CanBeCurrent = false;
            cellvalueRow5column3.Value = "Selected orifice";
            cellvalueRow5column3.Initialize("column3");
            cellvalueRow5column1.CanBeCurrent = false;
            cellvalueRow5column1.Initialize("column1");
            cellSelectedOrifice.CanBeCurrent = false;
            cellSelectedOrifice.Initialize("column2");
            // 
            // UserControlInitialSizing
            // 
            Controls.Add(gridControlInitialSizing);
            Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            Name = "UserControlInitialSizing";
            Size = new Size(606, 132);
            ((System.ComponentModel.ISupportInitialize)(gridControlInitialSizing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dataRow5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(valueRow2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(valueRow1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(valueRow3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(valueRow4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(valueRow5)).EndInit();
            ResumeLayout(false);
        }

        #endregion

        #region Custom code

        private void gridControlGas_Resize(object sender, EventArgs e)
        {
            // Only a GridControl sender is refitted; any other sender, including null, is ignored
            // without error.
            if (sender is GridControl)
            {
                Utils.ResizeGridColumns(sender as GridControl, 0);
            }
        }

        #region ISizingView Implementation

        public Sizing Sizing
        {
            get { return _currentSizing; }
            // The cast throws InvalidCastException for any Sizing that is not an API520Sizing, so
            // this view accepts only API 520 sizings. A null value is stored as null.
            set { _currentSizing = (API520Sizing)value; }
        }

        /// <summary>
        /// Left empty, so showing the view neither fills nor clears the grid; the content changes
        /// only through Update.
        /// </summary>
        void IBaseView.Show(Core.Target target)
        {
        }

        /// <summary>
        /// Runs only on the interface thread. A call from another thread re-enters this method
        /// through Invoke, which blocks the caller until the grid has been refreshed.
        /// </summary>
        void IBaseView.Update(Core.Target target)
        {
            if (InvokeRequired == false)
            {
                // Before a sizing is assigned the grid keeps the texts set in InitializeComponent,
                // and an update is silently ignored.
                if (_currentSizing != null)
                {
                    PopulateForm();
                }
            }
            else
            {
                // Invoke passes the same target back in, so the second pass takes the
                // InvokeRequired == false branch and does the actual refresh.
                Invoke(new TargetMethodInvoker(((IBaseView)this).Update), new object[] { target });
            }
        }

        #endregion


        /// <summary>
        /// Reached only from Update on the interface thread with a non-null sizing. It writes the
        /// values first, then the symbol and description texts, and then the comment registrations.
        /// Every call overwrites the same cells, so repeated updates show only the latest sizing.
        /// </summary>
        private void PopulateForm()
        {
            // Replaces the design-time caption with the localized one on every refresh.
            groupByRow1.NoGroupText = Core.Utils.GetResourceString("Reports.InitialSizing.Tag");
            // Only the first valve is shown. The sizing must hold at least one valve, or indexing
            // throws.
            cellNPS.Value = _currentSizing.API520Valves[0].ConnectionDisplay;
            // String concatenation turns both ratings into text, so an inlet that renders as 300
            // and an outlet that renders as 150 give "300 x 150".
            cellPR.Value = _currentSizing.API520Valves[0].PRInlet + " x " + _currentSizing.API520Valves[0].PROutlet;
            // BodyId is read as an API520Material item, and the item's name, not the raw id, is
            // shown.
            cellMaterial.Value = Core.Utils.GetEnumItemName<API520Material>(_currentSizing.API520Valves[0].BodyId);

            // Requires CalculationResult to be an API520CalculationResult carrying an initial
            // sizing result. With any other result type the "as" cast gives null and the member
            // access throws.
            cellRequiredOrifice.Value = (_currentSizing.CalculationResult as API520CalculationResult).InitialSizingCalculationResult.RequiredOrifice;
            // Repeats the cast from the line above. The selected orifice is converted to text with
            // ToString, while the required orifice is stored as returned.
            cellSelectedOrifice.Value = (_currentSizing.CalculationResult as API520CalculationResult).InitialSizingCalculationResult.SelectedOrifice.ToString();

            // Each call fills the symbol cell (column1) and the description cell (column3) of one
            // row. The designation order here follows the header row order, which puts valueRow2
            // before valueRow1.
            Utils.GetSymbolDesignationText(DesignationNumbers.ApiPressureRelievingDevicesSizingInitial_NpsInletOrificeNpsOutlet, cellvalueRow2column1, cellvalueRow2column3, null);
            Utils.GetSymbolDesignationText(DesignationNumbers.ApiPressureRelievingDevicesSizingInitial_PrInletXPrOutlet, cellvalueRow1column1, cellvalueRow1column3, null);
            Utils.GetSymbolDesignationText(DesignationNumbers.ApiPressureRelievingDevicesSizingInitial_Material, cellvalueRow3column1, cellvalueRow3column3, null);
            Utils.GetSymbolDesignationText(DesignationNumbers.ApiPressureRelievingDevicesSizingInitial_RequiredOrifice, cellvalueRow4column1, cellvalueRow4column3, null);
            Utils.GetSymbolDesignationText(DesignationNumbers.ApiPressureRelievingDevicesSizingInitial_SelectedOrifice, cellvalueRow5column1, cellvalueRow5column3, null);
            // The comment registrations use the same designation and symbol cell pairs as the
            // calls above. A row added to one list must be added to the other.
            commentsController1.Register(DesignationNumbers.ApiPressureRelievingDevicesSizingInitial_NpsInletOrificeNpsOutlet, cellvalueRow2column1);
            commentsController1.Register(DesignationNumbers.ApiPressureRelievingDevicesSizingInitial_PrInletXPrOutlet, cellvalueRow1column1);
            commentsController1.Register(DesignationNumbers.ApiPressureRelievingDevicesSizingInitial_Material, cellvalueRow3column1);
            commentsController1.Register(DesignationNumbers.ApiPressureRelievingDevicesSizingInitial_RequiredOrifice, cellvalueRow4column1);
            commentsController1.Register(DesignationNumbers.ApiPressureRelievingDevicesSizingInitial_SelectedOrifice, cellvalueRow5column1);
            // Runs after all cells are registered so that the comments for this report section
            // refer to the current sizing.
            commentsController1.UpdateSizing(_currentSizing, ReportSectionsEnumeration.Initialsizing);
        }

        /// <summary>
        /// Unlike gridControlGas_Resize, this handler ignores sender, always refits
        /// gridControlInitialSizing, and passes false as the third argument to ResizeGridColumns.
        /// </summary>
        private void gridControlGas_Resize_1(object sender, EventArgs e)
        {
            // Bound to the grid's Resize event in InitializeComponent, so the columns refit
            // whenever the docked grid changes size.
            Utils.ResizeGridColumns(gridControlInitialSizing, 0, false);
        }

        #endregion
    }
}
