/*
 * Shows the results of one valve sizing as a read-only grid of labelled rows, each with a comment
 * mark, designation, symbol, value and unit. A caller assigns Sizing and then calls Update, which
 * moves onto the UI thread and runs PopulateForm. PopulateForm binds each result to its value and
 * unit cells through the unit controller, replaces the designer texts with designations, symbols
 * and comments, and shows the steam correction row only for API steam sizings. It then sets the
 * parent's height to fit the visible rows, and the grid's Resize handler recomputes the column
 * widths.
 */
using System;
using System.Windows.Forms;
using Xceed.Grid;
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.Controllers;
using Pelvirel.Valvestar.Core.Views;
using Pelvirel.Valvestar.UI.Components;
using Pelvirel.Valvestar.Core.Sizings;
using Pelvirel.Valvestar.Core.Units;
using Pelvirel.Valvestar.Rules;
using Pelvirel.Valvestar.Core.DAL.Designations;

namespace Pelvirel.Valvestar.UI
{
    /// <summary>
    /// Summary description for UserControlSizingSizing.
    /// </summary>
    public class UserControlSizingSizing : UserControl, ISizingView
    {
        /// <summary>
        /// InitializeComponent never assigns this container, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Keeps value cells and unit cells in step for unit conversion of the displayed results.
        /// </summary>
        private XceedGridUnitController unitController1 = new XceedGridUnitController();
        /// <summary>
        /// Attaches the per-row comments to the column2 cells.
        /// </summary>
        private CommentsController commentsController1 = new CommentsController();
        /// <summary>
        /// Only the empty grid layout is built here. No values appear until Sizing is assigned and
        /// Update runs.
        /// </summary>
        public UserControlSizingSizing()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed members are released only on an explicit Dispose call, when disposing is
            // true, and not from the finalizer path.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // The base disposal runs in both cases, after the container has been handled.
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.gridControlCalculation = new Xceed.Grid.GridControl();
            this.column6 = new Xceed.Grid.Column();
            this.column7 = new Xceed.Grid.Column();
            this.column8 = new Xceed.Grid.Column();
            this.column1 = new Xceed.Grid.Column();
            this.column2 = new Xceed.Grid.Column();
            this.dataRow2 = new Xceed.Grid.DataRow();
            this.dataCell1 = new Xceed.Grid.DataCell();
            this.dataCell2 = new Xceed.Grid.DataCell();
            this.dataCell3 = new Xceed.Grid.DataCell();
            this.celldataRow2column1 = new Xceed.Grid.DataCell();
            this.celldataRow2column2 = new Xceed.Grid.DataCell();
            this.groupByRow1 = new Xceed.Grid.GroupByRow();
            this.valueRow10 = new Xceed.Grid.ValueRow();
            this.valueCell4 = new Xceed.Grid.ValueCell();
            this.cellValueCertMassflow = new Xceed.Grid.ValueCell();
            this.cellUnitCertMassflow = new Xceed.Grid.ValueCell();
            this.cellvalueRow10column1 = new Xceed.Grid.ValueCell();
            this.cellvalueRow10column2 = new Xceed.Grid.ValueCell();
            this.valueRow11 = new Xceed.Grid.ValueRow();
            this.valueCell7 = new Xceed.Grid.ValueCell();
            this.cellValueCertVolumeflowWork = new Xceed.Grid.ValueCell();
            this.cellUnitCertVolumeflowWork = new Xceed.Grid.ValueCell();
            this.cellvalueRow11column1 = new Xceed.Grid.ValueCell();
            this.cellvalueRow11column2 = new Xceed.Grid.ValueCell();
            this.valueRow15 = new Xceed.Grid.ValueRow();
            this.cellvalueRow15Fieldname = new Xceed.Grid.ValueCell();
            this.cellValueCertVolumeflowStd = new Xceed.Grid.ValueCell();
            this.cellUnitCertVolumeflowStd = new Xceed.Grid.ValueCell();
            this.cellvalueRow15column1 = new Xceed.Grid.ValueCell();
            this.cellvalueRow15column2 = new Xceed.Grid.ValueCell();
            this.valueRow1 = new Xceed.Grid.ValueRow();
            this.cellvalueRow1Fieldname = new Xceed.Grid.ValueCell();
            this.cellValueMassFlowMax = new Xceed.Grid.ValueCell();
            this.cellUnitMassFlowMax = new Xceed.Grid.ValueCell();
            this.cellvalueRow1column1 = new Xceed.Grid.ValueCell();
            this.cellvalueRow1column2 = new Xceed.Grid.ValueCell();
            this.valueRow2 = new Xceed.Grid.ValueRow();
            this.cellvalueRow2Fieldname = new Xceed.Grid.ValueCell();
            this.cellValueVolumeflowMaxWork = new Xceed.Grid.ValueCell();
            this.cellUnitVolumeflowMaxWork = new Xceed.Grid.ValueCell();
            this.cellvalueRow2column1 = new Xceed.Grid.ValueCell();
            this.cellvalueRow2column2 = new Xceed.Grid.ValueCell();
            this.valueRow3 = new Xceed.Grid.ValueRow();
            this.cellvalueRow3Fieldname = new Xceed.Grid.ValueCell();
            this.cellValueVolumeflowMaxStd = new Xceed.Grid.ValueCell();
            this.cellUnitVolumeflowMaxStd = new Xceed.Grid.ValueCell();
            this.cellvalueRow3column1 = new Xceed.Grid.ValueCell();
            this.cellvalueRow3column2 = new Xceed.Grid.ValueCell();
            this.valueRow12 = new Xceed.Grid.ValueRow();
            this.cellvalueRow12Fieldname = new Xceed.Grid.ValueCell();
            this.cellValueCapacity = new Xceed.Grid.ValueCell();
            this.cellUnitCapacity = new Xceed.Grid.ValueCell();
            this.cellvalueRow12column1 = new Xceed.Grid.ValueCell();
            this.cellvalueRow12column2 = new Xceed.Grid.ValueCell();
            this.rowKsh = new Xceed.Grid.ValueRow();
            this.cellvalueRow4Fieldname = new Xceed.Grid.ValueCell();
            this.cellValueKsh = new Xceed.Grid.ValueCell();
            this.cellUnitKsh = new Xceed.Grid.ValueCell();
            this.cellvalueRow4column1 = new Xceed.Grid.ValueCell();
            this.cellvalueRow4column2 = new Xceed.Grid.ValueCell();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlCalculation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRow2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowKsh)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControlCalculation
            // 
            this.gridControlCalculation.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridControlCalculation.Columns.Add(this.column6);
            this.gridControlCalculation.Columns.Add(this.column7);
            this.gridControlCalculation.Columns.Add(this.column8);
            this.gridControlCalculation.Columns.Add(this.column1);
            this.gridControlCalculation.Columns.Add(this.column2);
            this.gridControlCalculation.DataRowTemplate = this.dataRow2;
            this.gridControlCalculation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlCalculation.FixedHeaderRows.Add(this.groupByRow1);
            this.gridControlCalculation.HeaderRows.Add(this.valueRow10);
            this.gridControlCalculation.HeaderRows.Add(this.valueRow11);
            this.gridControlCalculation.HeaderRows.Add(this.valueRow15);
            this.gridControlCalculation.HeaderRows.Add(this.valueRow1);
            this.gridControlCalculation.HeaderRows.Add(this.valueRow2);
            this.gridControlCalculation.HeaderRows.Add(this.valueRow3);
            this.gridControlCalculation.HeaderRows.Add(this.valueRow12);
            this.gridControlCalculation.HeaderRows.Add(this.rowKsh);
            this.gridControlCalculation.Location = new System.Drawing.Point(0, 0);
            this.gridControlCalculation.Name = "gridControlCalculation";
            this.gridControlCalculation.RowSelectorPane.Visible = false;
            this.gridControlCalculation.ScrollBars = Xceed.Grid.GridScrollBars.ForcedVertical;
            this.gridControlCalculation.SelectionMode = System.Windows.Forms.SelectionMode.One;
            this.gridControlCalculation.ShowTreeLines = false;
            this.gridControlCalculation.Size = new System.Drawing.Size(576, 198);
            this.gridControlCalculation.TabIndex = 78;
            this.gridControlCalculation.UIStyle = Xceed.UI.UIStyle.Standard;
            this.gridControlCalculation.Resize += new System.EventHandler(this.gridControlCalculation_Resize);
            // 
            // column6
            // 
            this.column6.BackColor = System.Drawing.SystemColors.Window;
            this.column6.ForeColor = System.Drawing.SystemColors.WindowText;
            this.column6.ReadOnly = true;
            this.column6.SortDirection = Xceed.Grid.SortDirection.Ascending;
            this.column6.Title = "Designation";
            this.column6.VisibleIndex = 1;
            this.column6.Width = 252;
            this.column6.Initialize("Field name", typeof(System.String));
            // 
            // column7
            // 
            this.column7.BackColor = System.Drawing.SystemColors.Window;
            this.column7.ForeColor = System.Drawing.SystemColors.WindowText;
            this.column7.SortDirection = Xceed.Grid.SortDirection.Ascending;
            this.column7.Title = "Real";
            this.column7.VisibleIndex = 3;
            this.column7.Width = 90;
            this.column7.Initialize("Field value", typeof(System.String));
            // 
            // column8
            // 
            this.column8.SortDirection = Xceed.Grid.SortDirection.Ascending;
            this.column8.Title = "Units";
            this.column8.VisibleIndex = 4;
            this.column8.Width = 90;
            this.column8.Initialize("column5", typeof(System.String));
            // 
            // column1
            // 
            this.column1.Title = "Letter";
            this.column1.VisibleIndex = 2;
            this.column1.Width = 50;
            this.column1.Initialize("column1", typeof(System.String));
            // 
            // column2
            // 
            this.column2.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.column2.VisibleIndex = 0;
            this.column2.Width = 40;
            this.column2.Initialize("column2", typeof(System.String));
            // 
            // dataRow2
            // 
            this.dataRow2.Cells.Add(this.dataCell1);
            this.dataRow2.Cells.Add(this.dataCell2);
            this.dataRow2.Cells.Add(this.dataCell3);
            this.dataRow2.Cells.Add(this.celldataRow2column1);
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
            // dataCell3
            // 
            this.dataCell3.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.dataCell3.Initialize("column5");
            // 
            // celldataRow2column1
            // 
            this.celldataRow2column1.Initialize("column1");
            // 
            // celldataRow2column2
            // 
            this.celldataRow2column2.Initialize("column2");
            // 
            // groupByRow1
            // 
            this.groupByRow1.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.groupByRow1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.groupByRow1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.groupByRow1.Height = 22;
            this.groupByRow1.NoGroupText = "Sizing";
            this.groupByRow1.Tag = "groupByRow1";
            // 
            // valueRow10
            // 
            this.valueRow10.BackColor = System.Drawing.SystemColors.Window;
            this.valueRow10.Cells.Add(this.valueCell4);
            this.valueRow10.Cells.Add(this.cellValueCertMassflow);
            this.valueRow10.Cells.Add(this.cellUnitCertMassflow);
            this.valueRow10.Cells.Add(this.cellvalueRow10column1);
            this.valueRow10.Cells.Add(this.cellvalueRow10column2);
            this.valueRow10.ForeColor = System.Drawing.SystemColors.WindowText;
            this.valueRow10.Height = 22;
            this.valueRow10.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            // 
            // valueCell4
            // 
            this.valueCell4.CanBeCurrent = false;
            this.valueCell4.ReadOnly = true;
            this.valueCell4.Value = "Certified massflow";
            this.valueCell4.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.valueCell4.Initialize("Field name");
            // 
            // cellValueCertMassflow
            // 
            this.cellValueCertMassflow.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
            this.cellValueCertMassflow.ReadOnly = true;
            this.cellValueCertMassflow.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellValueCertMassflow.Initialize("Field value");
            // 
            // cellUnitCertMassflow
            // 
            this.cellUnitCertMassflow.ReadOnly = false;
            this.cellUnitCertMassflow.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellUnitCertMassflow.Initialize("column5");
            // 
            // cellvalueRow10column1
            // 
            this.cellvalueRow10column1.CanBeCurrent = false;
            this.cellvalueRow10column1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
            this.cellvalueRow10column1.Value = "qm,zu";
            this.cellvalueRow10column1.Initialize("column1");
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
            this.valueRow11.Cells.Add(this.cellValueCertVolumeflowWork);
            this.valueRow11.Cells.Add(this.cellUnitCertVolumeflowWork);
            this.valueRow11.Cells.Add(this.cellvalueRow11column1);
            this.valueRow11.Cells.Add(this.cellvalueRow11column2);
            this.valueRow11.ForeColor = System.Drawing.SystemColors.WindowText;
            this.valueRow11.Height = 22;
            this.valueRow11.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            // 
            // valueCell7
            // 
            this.valueCell7.CanBeCurrent = false;
            this.valueCell7.ReadOnly = true;
            this.valueCell7.Value = "Certified volumeflow (working condition)";
            this.valueCell7.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.valueCell7.Initialize("Field name");
            // 
            // cellValueCertVolumeflowWork
            // 
            this.cellValueCertVolumeflowWork.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
            this.cellValueCertVolumeflowWork.ReadOnly = true;
            this.cellValueCertVolumeflowWork.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellValueCertVolumeflowWork.Initialize("Field value");
            // 
            // cellUnitCertVolumeflowWork
            // 
            this.cellUnitCertVolumeflowWork.ReadOnly = false;
            this.cellUnitCertVolumeflowWork.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellUnitCertVolumeflowWork.Initialize("column5");
            // 
            // cellvalueRow11column1
            // 
            this.cellvalueRow11column1.CanBeCurrent = false;
            this.cellvalueRow11column1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
            this.cellvalueRow11column1.Value = "qvb,zu";
            this.cellvalueRow11column1.Initialize("column1");
            // 
            // cellvalueRow11column2
            // 
            this.cellvalueRow11column2.CanBeCurrent = false;
            this.cellvalueRow11column2.Initialize("column2");
            // 
            // valueRow15
            // 
            this.valueRow15.Cells.Add(this.cellvalueRow15Fieldname);
            this.valueRow15.Cells.Add(this.cellValueCertVolumeflowStd);
            this.valueRow15.Cells.Add(this.cellUnitCertVolumeflowStd);
            this.valueRow15.Cells.Add(this.cellvalueRow15column1);
            this.valueRow15.Cells.Add(this.cellvalueRow15column2);
            this.valueRow15.Height = 22;
            this.valueRow15.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            // 
            // cellvalueRow15Fieldname
            // 
            this.cellvalueRow15Fieldname.CanBeCurrent = false;
            this.cellvalueRow15Fieldname.ReadOnly = true;
            this.cellvalueRow15Fieldname.Value = "Certified volumeflow (standard condition)";
            this.cellvalueRow15Fieldname.Initialize("Field name");
            // 
            // cellValueCertVolumeflowStd
            // 
            this.cellValueCertVolumeflowStd.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
            this.cellValueCertVolumeflowStd.ReadOnly = true;
            this.cellValueCertVolumeflowStd.Initialize("Field value");
            // 
            // cellUnitCertVolumeflowStd
            // 
            this.cellUnitCertVolumeflowStd.ReadOnly = false;
            this.cellUnitCertVolumeflowStd.Initialize("column5");
            // 
            // cellvalueRow15column1
            // 
            this.cellvalueRow15column1.CanBeCurrent = false;
            this.cellvalueRow15column1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
            this.cellvalueRow15column1.Value = "qvn,zu";
            this.cellvalueRow15column1.Initialize("column1");
            // 
            // cellvalueRow15column2
            // 
            this.cellvalueRow15column2.CanBeCurrent = false;
            this.cellvalueRow15column2.Initialize("column2");
            // 
            // valueRow1
            // 
            this.valueRow1.BackColor = System.Drawing.SystemColors.Window;
            this.valueRow1.Cells.Add(this.cellvalueRow1Fieldname);
            this.valueRow1.Cells.Add(this.cellValueMassFlowMax);
            this.valueRow1.Cells.Add(this.cellUnitMassFlowMax);
            this.valueRow1.Cells.Add(this.cellvalueRow1column1);
            this.valueRow1.Cells.Add(this.cellvalueRow1column2);
            this.valueRow1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.valueRow1.Height = 22;
            this.valueRow1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            // 
            // cellvalueRow1Fieldname
            // 
            this.cellvalueRow1Fieldname.CanBeCurrent = false;
            this.cellvalueRow1Fieldname.ReadOnly = true;
            this.cellvalueRow1Fieldname.Value = "Maximum mass flow";
            this.cellvalueRow1Fieldname.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellvalueRow1Fieldname.Initialize("Field name");
            // 
            // cellValueMassFlowMax
            // 
            this.cellValueMassFlowMax.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
            this.cellValueMassFlowMax.ReadOnly = true;
            this.cellValueMassFlowMax.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellValueMassFlowMax.Initialize("Field value");
            // 
            // cellUnitMassFlowMax
            // 
            this.cellUnitMassFlowMax.ReadOnly = false;
            this.cellUnitMassFlowMax.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellUnitMassFlowMax.Initialize("column5");
            // 
            // cellvalueRow1column1
            // 
            this.cellvalueRow1column1.CanBeCurrent = false;
            this.cellvalueRow1column1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
            this.cellvalueRow1column1.Value = "qm,max";
            this.cellvalueRow1column1.Initialize("column1");
            // 
            // cellvalueRow1column2
            // 
            this.cellvalueRow1column2.CanBeCurrent = false;
            this.cellvalueRow1column2.Initialize("column2");
            // 
            // valueRow2
            // 
            this.valueRow2.BackColor = System.Drawing.SystemColors.Window;
            this.valueRow2.Cells.Add(this.cellvalueRow2Fieldname);
            this.valueRow2.Cells.Add(this.cellValueVolumeflowMaxWork);
            this.valueRow2.Cells.Add(this.cellUnitVolumeflowMaxWork);
            this.valueRow2.Cells.Add(this.cellvalueRow2column1);
            this.valueRow2.Cells.Add(this.cellvalueRow2column2);
            this.valueRow2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.valueRow2.Height = 22;
            this.valueRow2.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            // 
            // cellvalueRow2Fieldname
            // 
            this.cellvalueRow2Fieldname.CanBeCurrent = false;
            this.cellvalueRow2Fieldname.ReadOnly = true;
            this.cellvalueRow2Fieldname.Value = "Maximum volume flow (working condition)";
            this.cellvalueRow2Fieldname.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellvalueRow2Fieldname.Initialize("Field name");
            // 
            // cellValueVolumeflowMaxWork
            // 
            this.cellValueVolumeflowMaxWork.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
            this.cellValueVolumeflowMaxWork.ReadOnly = true;
            this.cellValueVolumeflowMaxWork.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellValueVolumeflowMaxWork.Initialize("Field value");
            // 
            // cellUnitVolumeflowMaxWork
            // 
            this.cellUnitVolumeflowMaxWork.ReadOnly = false;
            this.cellUnitVolumeflowMaxWork.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellUnitVolumeflowMaxWork.Initialize("column5");
            // 
            // cellvalueRow2column1
            // 
            this.cellvalueRow2column1.CanBeCurrent = false;
            this.cellvalueRow2column1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
            this.cellvalueRow2column1.Value = "qvb,max";
            this.cellvalueRow2column1.Initialize("column1");
            // 
            // cellvalueRow2column2
            // 
            this.cellvalueRow2column2.CanBeCurrent = false;
            this.cellvalueRow2column2.Initialize("column2");
            // 
            // valueRow3
            // 
            this.valueRow3.BackColor = System.Drawing.SystemColors.Window;
            this.valueRow3.Cells.Add(this.cellvalueRow3Fieldname);
            this.valueRow3.Cells.Add(this.cellValueVolumeflowMaxStd);
            this.valueRow3.Cells.Add(this.cellUnitVolumeflowMaxStd);
            this.valueRow3.Cells.Add(this.cellvalueRow3column1);
            this.valueRow3.Cells.Add(this.cellvalueRow3column2);
            this.valueRow3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.valueRow3.Height = 22;
            this.valueRow3.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            // 
            // cellvalueRow3Fieldname
            // 
            this.cellvalueRow3Fieldname.CanBeCurrent = false;
            this.cellvalueRow3Fieldname.ReadOnly = true;
            this.cellvalueRow3Fieldname.Value = "Maximum volume flow (standard condition)";
            this.cellvalueRow3Fieldname.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellvalueRow3Fieldname.Initialize("Field name");
            // 
            // cellValueVolumeflowMaxStd
            // 
            this.cellValueVolumeflowMaxStd.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
            this.cellValueVolumeflowMaxStd.ReadOnly = true;
            this.cellValueVolumeflowMaxStd.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellValueVolumeflowMaxStd.Initialize("Field value");
            // 
            // cellUnitVolumeflowMaxStd
            // 
            this.cellUnitVolumeflowMaxStd.ReadOnly = false;
            this.cellUnitVolumeflowMaxStd.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellUnitVolumeflowMaxStd.Initialize("column5");
            // 
            // cellvalueRow3column1
            // 
            this.cellvalueRow3column1.CanBeCurrent = false;
            this.cellvalueRow3column1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
            this.cellvalueRow3column1.Value = "qvn,max";
            this.cellvalueRow3column1.Initialize("column1");
            // 
            // cellvalueRow3column2
            // 
            this.cellvalueRow3column2.CanBeCurrent = false;
            this.cellvalueRow3column2.Initialize("column2");
            // 
            // valueRow12
            // 
            this.valueRow12.BackColor = System.Drawing.SystemColors.Window;
            this.valueRow12.Cells.Add(this.cellvalueRow12Fieldname);
            this.valueRow12.Cells.Add(this.cellValueCapacity);
            this.valueRow12.Cells.Add(this.cellUnitCapacity);
            this.valueRow12.Cells.Add(this.cellvalueRow12column1);
            this.valueRow12.Cells.Add(this.cellvalueRow12column2);
            this.valueRow12.ForeColor = System.Drawing.SystemColors.WindowText;
            this.valueRow12.Height = 22;
            this.valueRow12.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            // 
            // cellvalueRow12Fieldname
            // 
            this.cellvalueRow12Fieldname.CanBeCurrent = false;
            this.cellvalueRow12Fieldname.ReadOnly = true;
            this.cellvalueRow12Fieldname.Value = "Capacity exceed";
            this.cellvalueRow12Fieldname.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellvalueRow12Fieldname.Initialize("Field name");
            // 
            // cellValueCapacity
            // 
            this.cellValueCapacity.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
            this.cellValueCapacity.ReadOnly = true;
            this.cellValueCapacity.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellValueCapacity.Initialize("Field value");
            // 
            // cellUnitCapacity
            // 
            this.cellUnitCapacity.CanBeCurrent = false;
            this.cellUnitCapacity.ReadOnly = false;
            this.cellUnitCapacity.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellUnitCapacity.Initialize("column5");
            // 
            // cellvalueRow12column1
            // 
            this.cellvalueRow12column1.CanBeCurrent = false;
            this.cellvalueRow12column1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
            this.cellvalueRow12column1.Initialize("column1");
            // 
            // cellvalueRow12column2
            // 
            this.cellvalueRow12column2.CanBeCurrent = false;
            this.cellvalueRow12column2.Initialize("column2");
            // 
            // rowKsh
            // 
            this.rowKsh.Cells.Add(this.cellvalueRow4Fieldname);
            this.rowKsh.Cells.Add(this.cellValueKsh);
            this.rowKsh.Cells.Add(this.cellUnitKsh);
            this.rowKsh.Cells.Add(this.cellvalueRow4column1);
            this.rowKsh.Cells.Add(this.cellvalueRow4column2);
            this.rowKsh.Height = 22;
            this.rowKsh.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            // 
            // cellvalueRow4Fieldname
            // 
            this.cellvalueRow4Fieldname.CanBeCurrent = false;
            this.cellvalueRow4Fieldname.Value = "Superheated steam correction factor";
            this.cellvalueRow4Fieldname.Initialize("Field name");
            // 
            // cellValueKsh
            // 
            this.cellValueKsh.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
            this.cellValueKsh.ReadOnly = true;
            this.cellValueKsh.Initialize("Field value");
            // 
            // cellUnitKsh
            // 
            this.cellUnitKsh.CanBeCurrent = false;
            this.cellUnitKsh.Initialize("column5");
            // 
            // cellvalueRow4column1
            // 
            this.cellvalueRow4column1.CanBeCurrent = false;
            this.cellvalueRow4column1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
            this.cellvalueRow4column1.Value = "Ksh";
            this.cellvalueRow4column1.Initialize("column1");
            // 
            // cellvalueRow4column2
            // 
            this.cellvalueRow4column2.CanBeCurrent = false;
            this.cellvalueRow4column2.Initialize("column2");
            // 
            // UserControlSizingSizing
            // 
            this.Controls.Add(this.gridControlCalculation);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.Name = "UserControlSizingSizing";
            this.Size = new System.Drawing.Size(576, 198);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlCalculation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRow2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowKsh)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        /// <summary>
        /// The grid is docked to fill the control. All result rows are header rows, so no data
        /// source is involved.
        /// </summary>
        private Xceed.Grid.GridControl gridControlCalculation;
        /// <summary>
        /// Columns are added in the order 6, 7, 8, 1, 2, but VisibleIndex sets the displayed order:
        /// column2 (comment), column6 (designation), column1 (symbol), column7 (value), column8
        /// (unit).
        /// </summary>
        private Xceed.Grid.Column column6;
        private Xceed.Grid.Column column7;
        /// <summary>
        /// Cells attach to a column through the name passed to Initialize, not through the field
        /// name. For example, every unit cell calls Initialize("column5"), which binds it to
        /// column8.
        /// </summary>
        private Xceed.Grid.Column column8;
        /// <summary>
        /// This is the data row template. Its five cells mirror the column set, but the shown code
        /// adds no data rows.
        /// </summary>
        private Xceed.Grid.DataRow dataRow2;
        private Xceed.Grid.DataCell dataCell1;
        private Xceed.Grid.DataCell dataCell2;
        private Xceed.Grid.DataCell dataCell3;
        /// <summary>
        /// HeaderRows holds the rows in this order: certified massflow, certified volumeflow at
        /// working and then at standard condition, maximum mass flow, maximum volume flow at
        /// working and then at standard condition, capacity exceed, and Ksh. That order, not the
        /// order of the Register calls, fixes the display.
        /// </summary>
        private Xceed.Grid.ValueRow valueRow10;
        private Xceed.Grid.ValueCell valueCell4;
        private Xceed.Grid.ValueRow valueRow11;
        private Xceed.Grid.ValueCell valueCell7;
        private Xceed.Grid.ValueRow valueRow15;
        private Xceed.Grid.ValueCell cellvalueRow15Fieldname;
        private Xceed.Grid.ValueRow valueRow12;
        private Xceed.Grid.ValueCell cellvalueRow12Fieldname;
        private Xceed.Grid.ValueCell cellValueCapacity;
        /// <summary>
        /// This is the only flow-result unit cell with CanBeCurrent set to false, so the grid never
        /// makes it the current cell, unlike the other result unit cells.
        /// </summary>
        private Xceed.Grid.ValueCell cellUnitCapacity;
        private Xceed.Grid.Column column1;
        /// <summary>
        /// The designer gives this symbol cell no Value. Its text comes only from
        /// GetSymbolDesignationText in PopulateForm.
        /// </summary>
        private Xceed.Grid.ValueCell cellvalueRow12column1;
        private Xceed.Grid.ValueCell cellvalueRow15column1;
        private Xceed.Grid.ValueCell cellvalueRow11column1;
        private Xceed.Grid.ValueCell cellvalueRow10column1;
        private Xceed.Grid.DataCell celldataRow2column1;
        private Xceed.Grid.ValueRow valueRow1;
        private Xceed.Grid.ValueCell cellvalueRow1Fieldname;
        private Xceed.Grid.ValueCell cellvalueRow1column1;
        private Xceed.Grid.ValueRow valueRow2;
        private Xceed.Grid.ValueCell cellvalueRow2Fieldname;
        private Xceed.Grid.ValueCell cellvalueRow2column1;
        private Xceed.Grid.ValueRow valueRow3;
        private Xceed.Grid.ValueCell cellvalueRow3Fieldname;
        private Xceed.Grid.ValueCell cellvalueRow3column1;
        private Xceed.Grid.ValueCell cellValueCertMassflow;
        private Xceed.Grid.ValueCell cellUnitCertMassflow;
        private Xceed.Grid.ValueCell cellValueCertVolumeflowWork;
        private Xceed.Grid.ValueCell cellUnitCertVolumeflowWork;
        private Xceed.Grid.ValueCell cellValueCertVolumeflowStd;
        private Xceed.Grid.ValueCell cellUnitCertVolumeflowStd;
        private Xceed.Grid.ValueCell cellValueMassFlowMax;
        private Xceed.Grid.ValueCell cellUnitMassFlowMax;
        private Xceed.Grid.ValueCell cellValueVolumeflowMaxWork;
        private Xceed.Grid.ValueCell cellUnitVolumeflowMaxWork;
        private Xceed.Grid.ValueCell cellValueVolumeflowMaxStd;
        private Xceed.Grid.ValueCell cellUnitVolumeflowMaxStd;
        private Xceed.Grid.Column column2;
        private Xceed.Grid.DataCell celldataRow2column2;
        private Xceed.Grid.ValueCell cellvalueRow10column2;
        private Xceed.Grid.ValueCell cellvalueRow11column2;
        private Xceed.Grid.ValueCell cellvalueRow15column2;
        private Xceed.Grid.ValueCell cellvalueRow1column2;
        private Xceed.Grid.ValueCell cellvalueRow2column2;
        private Xceed.Grid.ValueCell cellvalueRow3column2;
        private Xceed.Grid.ValueCell cellvalueRow12column2;
        /// <summary>
        /// This fixed header row carries the group caption. Its height is added once to the parent
        /// height, apart from the per-row height.
        /// </summary>
        private Xceed.Grid.GroupByRow groupByRow1;
        /// <summary>
        /// This is the only row that PopulateForm can hide. Its Height is used as the height of
        /// every header row in the parent-height formula, so all header rows must keep the same 22
        /// px height or the parent will be sized wrongly.
        /// </summary>
        private Xceed.Grid.ValueRow rowKsh;
        private Xceed.Grid.ValueCell cellvalueRow4Fieldname;
        private Xceed.Grid.ValueCell cellValueKsh;
        private Xceed.Grid.ValueCell cellUnitKsh;
        private Xceed.Grid.ValueCell cellvalueRow4column1;
        private Xceed.Grid.ValueCell cellvalueRow4column2;

        /// <summary>
        /// Null until a sizing is assigned. Update does nothing while it is null.
        /// </summary>
        private Sizing _currentSizing = null;
        /// <summary>
        /// The setter only stores the reference. Nothing is redrawn until the next Update call.
        /// </summary>
        public Sizing Sizing
        {
            get { return _currentSizing; }
            set { _currentSizing = value; }
        }

        /// <summary>
        /// This view draws nothing on Show. All drawing happens in Update.
        /// </summary>
        void IBaseView.Show(Target target)
        {
        }
        /// <summary>
        /// The target argument is passed on through Invoke but is not otherwise read here. Invoke
        /// blocks the calling thread until the UI thread has run the update.
        /// </summary>
        void IBaseView.Update(Target target)
        {
            // Update can be called from a non-UI thread. In that case it re-enters itself through
            // Invoke so the grid is only touched on the thread that created the control.
            if(InvokeRequired==false)
            {
                // Nothing is drawn until a Sizing has been assigned. PopulateForm reads
                // _currentSizing without checking it for null.
                if(_currentSizing != null)
                    PopulateForm();
            }
            else
                Invoke(new TargetMethodInvoker(((IBaseView)this).Update),new object[] {target});
        }
        
        /// <summary>
        /// Fills every result row from the current sizing's CalculationResult. It binds values to
        /// unit cells, sets designations and symbols, and registers the comment cells. Finally it
        /// sizes the parent to fit the visible rows. It is called on every Update, so the same
        /// cells are registered again each time.
        /// </summary>
        private void PopulateForm ()
        {
            // The "Sizing" caption set by the designer is replaced with the resource string, so
            // the header follows the current language.
            groupByRow1.NoGroupText = Pelvirel.Valvestar.Core.Utils.GetResourceString("UserControlSizingSizing.groupByRow1");
            // The result is read once, so every row in this pass comes from the same result
            // object.
            CalculationResult calculationResult = _currentSizing.CalculationResult;
            // Each value cell is paired with the unit cell in the same row. Editing a unit cell
            // (those are the non-read-only ones) changes how the paired value is displayed.
            unitController1.Register(cellValueCertMassflow, cellUnitCertMassflow,calculationResult.CertifiedMassFlow,null);
            // The standard-condition row is registered before the working-condition row. This has
            // no effect on layout, because display order comes from HeaderRows.
            unitController1.Register(cellValueCertVolumeflowStd, cellUnitCertVolumeflowStd,calculationResult.CertifiedStandardVolumeFlow,null);
            unitController1.Register(cellValueCertVolumeflowWork, cellUnitCertVolumeflowWork,calculationResult.CertifiedVolumeFlow,null);
            // Capacity exceed is bound like the flow values. Its unit cell, however, cannot become
            // current, per the designer setting.
            unitController1.Register(cellValueCapacity, cellUnitCapacity,calculationResult.CapacityExceed,null);
            unitController1.Register(cellValueMassFlowMax, cellUnitMassFlowMax,calculationResult.MaximumMassFlow,null);
            unitController1.Register(cellValueVolumeflowMaxStd, cellUnitVolumeflowMaxStd,calculationResult.MaximumStandardVolumeFlow,null);
            unitController1.Register(cellValueVolumeflowMaxWork, cellUnitVolumeflowMaxWork,calculationResult.MaximumVolumeFlow,null);

            // Arguments are the comment cell (column2), the designation cell and the symbol cell
            // of one row. They overwrite the fixed texts set in InitializeComponent.
            Utils.GetSymbolDesignationText(DesignationNumbers.CertifiedMassflow, cellvalueRow10column2, valueCell4, cellvalueRow10column1);
            Utils.GetSymbolDesignationText(DesignationNumbers.CertifiedVolumeflowWork, cellvalueRow11column2, valueCell7, cellvalueRow11column1);
            // The row-15 cells are named by row number rather than by meaning. The designation
            // number passed here decides which texts they receive.
            Utils.GetSymbolDesignationText(DesignationNumbers.CertifiedVolumeflowStd, cellvalueRow15column2, cellvalueRow15Fieldname, cellvalueRow15column1);
            Utils.GetSymbolDesignationText(DesignationNumbers.MaxMassflow, cellvalueRow1column2, cellvalueRow1Fieldname, cellvalueRow1column1);
            Utils.GetSymbolDesignationText(DesignationNumbers.MaxVolumeflowWork, cellvalueRow2column2, cellvalueRow2Fieldname, cellvalueRow2column1);
            Utils.GetSymbolDesignationText(DesignationNumbers.MaxVolumeflowStd, cellvalueRow3column2, cellvalueRow3Fieldname, cellvalueRow3column1);
            // The capacity row's symbol cell starts empty, so this call is the only source of its
            // symbol.
            Utils.GetSymbolDesignationText(DesignationNumbers.CapacityExceed, cellvalueRow12column2,cellvalueRow12Fieldname, cellvalueRow12column1);
            
            // Comments are keyed by designation number and shown in the row's column2 cell. Each
            // key must match the one used for the same row in GetSymbolDesignationText.
            commentsController1.Register(DesignationNumbers.CertifiedMassflow,cellvalueRow10column2);
            // Rows are registered in the same sequence as the GetSymbolDesignationText calls
            // above. Keeping them aligned makes a missing row easy to spot.
            commentsController1.Register(DesignationNumbers.CertifiedVolumeflowWork,cellvalueRow11column2);
            commentsController1.Register(DesignationNumbers.CertifiedVolumeflowStd,cellvalueRow15column2);
            commentsController1.Register(DesignationNumbers.MaxMassflow,cellvalueRow1column2);
            commentsController1.Register(DesignationNumbers.MaxVolumeflowWork,cellvalueRow2column2);
            commentsController1.Register(DesignationNumbers.MaxVolumeflowStd,cellvalueRow3column2);
            commentsController1.Register(DesignationNumbers.CapacityExceed,cellvalueRow12column2);

            // Counts the header rows hidden from the height calculation. It starts at 1 for the
            // Ksh row and drops to 0 when that row is shown. A new optional row would need its own
            // adjustment here.
            int rowsCount = 1;
            // The steam correction factor row is shown only for API sizings of steam media. In
            // every other case it stays hidden and is left out of the height.
            if(_currentSizing.IsAPI == true && (Core.Utils.SteamMediumType & _currentSizing.MediumType) != 0)
            {
                // Ksh has no unit cell, so null is passed in place of a unit selector.
                unitController1.Register (cellValueKsh,null,calculationResult.Ksh,null);
                // The Ksh row uses the same three-cell pattern as the other rows: comment cell,
                // designation cell and symbol cell.
                Utils.GetSymbolDesignationText(DesignationNumbers.Ksh,cellvalueRow4column2,cellvalueRow4Fieldname,cellvalueRow4column1);
                commentsController1.Register(DesignationNumbers.Ksh,cellvalueRow4column2);
                // The row is made visible only after its cells have been bound, so it never
                // appears with the designer placeholder value empty.
                rowKsh.Visible = true;
                // This step takes rowsCount from 1 to 0, so all eight header rows count toward the
                // parent height.
                rowsCount--;
            }
            else
                rowKsh.Visible = false;
            // Runs after all comment cells are registered, including the Ksh cell when it is
            // visible, so every registered comment gets the current sizing.
            commentsController1.UpdateSizing(_currentSizing, ReportSectionsEnumeration.SizingCalculation);
            // Eight header rows of 22 px each. With the Ksh row hidden, rowsCount is 1, so 7 × 22
            // + 22 = 176 px. With it shown, rowsCount is 0, so 8 × 22 + 22 = 198 px, which matches
            // the designer size. Parent must be non-null here, so the control has to be hosted
            // before Update runs.
            Parent.Height = (gridControlCalculation.HeaderRows.Count - rowsCount) * rowKsh.Height + groupByRow1.Height;
        }

        /// <summary>
        /// This handler is attached to the grid's Resize event in InitializeComponent. The type
        /// check makes it do nothing if another sender is ever wired to it.
        /// </summary>
        private void gridControlCalculation_Resize(object sender, System.EventArgs e)
        {
            // Column widths are recomputed whenever the grid resizes, because the grid is docked
            // to fill the control.
            if(sender is GridControl)
                Utils.ResizeGridColumns((sender as GridControl),0,false);
        }
    }
}
