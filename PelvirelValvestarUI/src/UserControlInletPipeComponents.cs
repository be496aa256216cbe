/*
 * Shows the pipe components of a sizing's inlet line in a read-only grid, with a footer row that
 * holds their total resistance coefficient. Assigning Sizing only stores it. A later
 * IBaseView.Update moves the call onto the UI thread and then runs PopulateForm, which sets
 * localized captions and binds the inlet line's PipeComponents to bindingSource1. Binding makes
 * the grid raise AddingDataRow once for each row, and that handler copies the matching icon into
 * the row's unbound icon cell. Each resize of the grid recalculates its column widths.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

using Xceed.Grid;
using Xceed.Validation;
using Xceed.Grid.Editors;
using Xceed.Grid.DataSources;
using Xceed.Editors;


using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.Sizings;
using Pelvirel.Valvestar.Core.Units;
using Pelvirel.Valvestar.Core.Views;
using Pelvirel.Valvestar.Core.Pipes;
using Pelvirel.Valvestar.UI.Components;
 

namespace Pelvirel.Valvestar.UI
{
    /// <summary>
    /// Shows the pipe components of the inlet line.
    /// </summary>
    public class UserControlInletPipeComponents : System.Windows.Forms.UserControl, 
                                            ISizingView, IBaseView
    {
        /// <summary>
        /// Stays null until Sizing is assigned, and Update skips populating while it is null.
        /// </summary>
        private Sizing _currentSizing;

        /// <summary>
        /// Only five columns are visible, in this order: the unbound icon column, then Name, Zeta,
        /// Quantity and Total. IconIndex, Names, Id, TextId, Roughness and UniqueId are bound but
        /// hidden.
        /// </summary>
        private Xceed.Grid.GridControl gridControlInletPipe;
        /// <summary>
        /// Template that the grid copies for every data row. It is read-only, so components can be
        /// viewed but not edited here.
        /// </summary>
        private Xceed.Grid.DataRow dataRow1;
        private Xceed.Grid.GroupByRow groupByRow1;
        /// <summary>
        /// Fixed footer row. Its Name cell shows the total caption and its Total cell shows the
        /// line's summed resistance.
        /// </summary>
        private Xceed.Grid.ValueRow valueRow1;
        /// <summary>
        /// Designer-time source typed as PipeComponentOld, which lets the columns bind before any
        /// data exists. PopulateForm replaces it with the real list.
        /// </summary>
        private System.Windows.Forms.BindingSource bindingSource1;
        /// <summary>
        /// Header row. PopulateForm overwrites its Name, Zeta, Quantity and Total captions with
        /// resource strings.
        /// </summary>
        private Xceed.Grid.ColumnManagerRow columnManagerRow1;
        private Xceed.Grid.ValueCell cellvalueRow1IconIndex;
        private Xceed.Grid.ValueCell cellvalueRow1Names;
        private Xceed.Grid.ValueCell cellvalueRow1Zeta;
        private Xceed.Grid.ValueCell cellvalueRow1Id;
        private Xceed.Grid.ValueCell cellvalueRow1Name;
        private Xceed.Grid.ValueCell cellvalueRow1TextId;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1IconIndex;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1Names;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1Zeta;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1Id;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1Name;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1TextId;
        private Xceed.Grid.ValueCell cellValueTotal;
        private Xceed.Grid.ValueCell cellvalueRow1Quantity;
        private Xceed.Grid.ValueCell cellvalueRow1Roughness;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1Total;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1Quantity;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1Roughness;
        private Xceed.Grid.DataBoundColumn colIconIndex;
        private Xceed.Grid.DataBoundColumn colTotal;
        private Xceed.Grid.DataBoundColumn colNames;
        private Xceed.Grid.DataBoundColumn colZeta;
        private Xceed.Grid.DataBoundColumn colId;
        private Xceed.Grid.DataBoundColumn colQuantity;
        private Xceed.Grid.DataBoundColumn colName;
        private Xceed.Grid.DataBoundColumn colTextId;
        private Xceed.Grid.DataBoundColumn colRoughness;
        private Xceed.Grid.DataCell celldataRow1IconIndex;
        private Xceed.Grid.DataCell celldataRow1Total;
        private Xceed.Grid.DataCell celldataRow1Names;
        private Xceed.Grid.DataCell celldataRow1Zeta;
        private Xceed.Grid.DataCell celldataRow1Id;
        private Xceed.Grid.DataCell celldataRow1Quantity;
        private Xceed.Grid.DataCell celldataRow1Name;
        private Xceed.Grid.DataCell celldataRow1TextId;
        private Xceed.Grid.DataCell celldataRow1Roughness;
        /// <summary>
        /// This column is not data-bound, so its cells stay empty until AddingDataRow gives each
        /// one a background image.
        /// </summary>
        private Xceed.Grid.Column columnIcon;
        private Xceed.Grid.DataCell celldataRow1column1;
        private Xceed.Grid.ValueCell cellvalueRow1column1;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column1;
        private Xceed.Grid.DataBoundColumn colUniqueId;
        private Xceed.Grid.DataCell celldataRow1UniqueId;
        private Xceed.Grid.ValueCell cellvalueRow1UniqueId;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1UniqueId;
        private System.ComponentModel.IContainer components;
        private XceedGridUnitController unitController1 = new XceedGridUnitController();

        /// <summary>
        /// The grid's Resize and AddingDataRow handlers are attached inside InitializeComponent, so
        /// no extra wiring is needed after construction.
        /// </summary>
        public UserControlInletPipeComponents()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit Dispose, not during
			// finalization. components owns bindingSource1.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.gridControlInletPipe = new Xceed.Grid.GridControl();
            this.colIconIndex = new Xceed.Grid.DataBoundColumn();
            this.colTotal = new Xceed.Grid.DataBoundColumn();
            this.colNames = new Xceed.Grid.DataBoundColumn();
            this.colZeta = new Xceed.Grid.DataBoundColumn();
            this.colId = new Xceed.Grid.DataBoundColumn();
            this.colQuantity = new Xceed.Grid.DataBoundColumn();
            this.colName = new Xceed.Grid.DataBoundColumn();
            this.colTextId = new Xceed.Grid.DataBoundColumn();
            this.colRoughness = new Xceed.Grid.DataBoundColumn();
            this.columnIcon = new Xceed.Grid.Column();
            this.colUniqueId = new Xceed.Grid.DataBoundColumn();
            this.dataRow1 = new Xceed.Grid.DataRow();
            this.celldataRow1IconIndex = new Xceed.Grid.DataCell();
            this.celldataRow1Total = new Xceed.Grid.DataCell();
            this.celldataRow1Names = new Xceed.Grid.DataCell();
            this.celldataRow1Zeta = new Xceed.Grid.DataCell();
            this.celldataRow1Id = new Xceed.Grid.DataCell();
            this.celldataRow1Quantity = new Xceed.Grid.DataCell();
            this.celldataRow1Name = new Xceed.Grid.DataCell();
            this.celldataRow1TextId = new Xceed.Grid.DataCell();
            this.celldataRow1Roughness = new Xceed.Grid.DataCell();
            this.celldataRow1column1 = new Xceed.Grid.DataCell();
            this.celldataRow1UniqueId = new Xceed.Grid.DataCell();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.valueRow1 = new Xceed.Grid.ValueRow();
            this.cellvalueRow1IconIndex = new Xceed.Grid.ValueCell();
            this.cellValueTotal = new Xceed.Grid.ValueCell();
            this.cellvalueRow1Names = new Xceed.Grid.ValueCell();
            this.cellvalueRow1Zeta = new Xceed.Grid.ValueCell();
            this.cellvalueRow1Id = new Xceed.Grid.ValueCell();
            this.cellvalueRow1Quantity = new Xceed.Grid.ValueCell();
            this.cellvalueRow1Name = new Xceed.Grid.ValueCell();
            this.cellvalueRow1TextId = new Xceed.Grid.ValueCell();
            this.cellvalueRow1Roughness = new Xceed.Grid.ValueCell();
            this.cellvalueRow1column1 = new Xceed.Grid.ValueCell();
            this.cellvalueRow1UniqueId = new Xceed.Grid.ValueCell();
            this.groupByRow1 = new Xceed.Grid.GroupByRow();
            this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
            this.cellcolumnManagerRow1IconIndex = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1Total = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1Names = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1Zeta = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1Id = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1Quantity = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1Name = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1TextId = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1Roughness = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column1 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1UniqueId = new Xceed.Grid.ColumnManagerCell();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlInletPipe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRow1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControlInletPipe
            // 
            this.gridControlInletPipe.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridControlInletPipe.Columns.Add(this.colIconIndex);
            this.gridControlInletPipe.Columns.Add(this.colTotal);
            this.gridControlInletPipe.Columns.Add(this.colNames);
            this.gridControlInletPipe.Columns.Add(this.colZeta);
            this.gridControlInletPipe.Columns.Add(this.colId);
            this.gridControlInletPipe.Columns.Add(this.colQuantity);
            this.gridControlInletPipe.Columns.Add(this.colName);
            this.gridControlInletPipe.Columns.Add(this.colTextId);
            this.gridControlInletPipe.Columns.Add(this.colRoughness);
            this.gridControlInletPipe.Columns.Add(this.columnIcon);
            this.gridControlInletPipe.Columns.Add(this.colUniqueId);
            this.gridControlInletPipe.DataRowTemplate = this.dataRow1;
            this.gridControlInletPipe.DataSource = this.bindingSource1;
            this.gridControlInletPipe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlInletPipe.FixedFooterRows.Add(this.valueRow1);
            this.gridControlInletPipe.FixedHeaderRows.Add(this.groupByRow1);
            this.gridControlInletPipe.FixedHeaderRows.Add(this.columnManagerRow1);
            this.gridControlInletPipe.Location = new System.Drawing.Point(0, 0);
            this.gridControlInletPipe.Name = "gridControlInletPipe";
            this.gridControlInletPipe.RowSelectorPane.Visible = false;
            this.gridControlInletPipe.ScrollBars = Xceed.Grid.GridScrollBars.Vertical;
            this.gridControlInletPipe.SelectionMode = System.Windows.Forms.SelectionMode.One;
            this.gridControlInletPipe.ShowTreeLines = false;
            this.gridControlInletPipe.SingleClickEdit = true;
            this.gridControlInletPipe.Size = new System.Drawing.Size(654, 151);
            this.gridControlInletPipe.TabIndex = 78;
            this.gridControlInletPipe.UIStyle = Xceed.UI.UIStyle.UltraFlat;
            this.gridControlInletPipe.Resize += new System.EventHandler(this.gridControlServiceCondition_Resize);
            this.gridControlInletPipe.AddingDataRow += new Xceed.Grid.AddingDataRowEventHandler(this.gridControlInletPipe_AddingDataRow);
            // 
            // colIconIndex
            // 
            this.colIconIndex.Title = "IconIndex";
            this.colIconIndex.Visible = false;
            this.colIconIndex.VisibleIndex = 5;
            this.colIconIndex.Initialize("IconIndex");
            // 
            // colTotal
            // 
            this.colTotal.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
            this.colTotal.Title = "Total";
            this.colTotal.VisibleIndex = 4;
            this.colTotal.Width = 53;
            this.colTotal.Initialize("Total");
            // 
            // colNames
            // 
            this.colNames.Title = "Names";
            this.colNames.Visible = false;
            this.colNames.VisibleIndex = 6;
            this.colNames.Initialize("Names");
            // 
            // colZeta
            // 
            this.colZeta.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
            this.colZeta.Title = "Zeta";
            this.colZeta.VisibleIndex = 2;
            this.colZeta.Width = 39;
            this.colZeta.Initialize("Zeta");
            // 
            // colId
            // 
            this.colId.Title = "Id";
            this.colId.Visible = false;
            this.colId.VisibleIndex = 7;
            this.colId.Initialize("Id");
            // 
            // colQuantity
            // 
            this.colQuantity.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
            this.colQuantity.Title = "Quantity";
            this.colQuantity.VisibleIndex = 3;
            this.colQuantity.Width = 59;
            this.colQuantity.Initialize("Quantity");
            // 
            // colName
            // 
            this.colName.Title = "Name";
            this.colName.VisibleIndex = 1;
            this.colName.Width = 244;
            this.colName.Initialize("Name");
            // 
            // colTextId
            // 
            this.colTextId.Title = "TextId";
            this.colTextId.Visible = false;
            this.colTextId.VisibleIndex = 8;
            this.colTextId.Initialize("TextId");
            // 
            // colRoughness
            // 
            this.colRoughness.Title = "Roughness";
            this.colRoughness.Visible = false;
            this.colRoughness.VisibleIndex = 9;
            this.colRoughness.Initialize("Roughness");
            // 
            // columnIcon
            // 
            this.columnIcon.Title = "";
            this.columnIcon.VisibleIndex = 0;
            this.columnIcon.Width = 33;
            this.columnIcon.Initialize("column1", typeof(string));
            // 
            // colUniqueId
            // 
            this.colUniqueId.Title = "UniqueId";
            this.colUniqueId.Visible = false;
            this.colUniqueId.VisibleIndex = 10;
            this.colUniqueId.Initialize("UniqueId");
            // 
            // dataRow1
            // 
            this.dataRow1.Cells.Add(this.celldataRow1IconIndex);
            this.dataRow1.Cells.Add(this.celldataRow1Total);
            this.dataRow1.Cells.Add(this.celldataRow1Names);
            this.dataRow1.Cells.Add(this.celldataRow1Zeta);
            this.dataRow1.Cells.Add(this.celldataRow1Id);
            this.dataRow1.Cells.Add(this.celldataRow1Quantity);
            this.dataRow1.Cells.Add(this.celldataRow1Name);
            this.dataRow1.Cells.Add(this.celldataRow1TextId);
            this.dataRow1.Cells.Add(this.celldataRow1Roughness);
            this.dataRow1.Cells.Add(this.celldataRow1column1);
            this.dataRow1.Cells.Add(this.celldataRow1UniqueId);
            this.dataRow1.Height = 22;
            this.dataRow1.ReadOnly = true;
            this.dataRow1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            // 
            // celldataRow1IconIndex
            // 
            this.celldataRow1IconIndex.ReadOnly = true;
            this.celldataRow1IconIndex.Initialize("IconIndex");
            // 
            // celldataRow1Total
            // 
            this.celldataRow1Total.ReadOnly = true;
            this.celldataRow1Total.Initialize("Total");
            // 
            // celldataRow1Names
            // 
            this.celldataRow1Names.ReadOnly = true;
            this.celldataRow1Names.Initialize("Names");
            // 
            // celldataRow1Zeta
            // 
            this.celldataRow1Zeta.ReadOnly = true;
            this.celldataRow1Zeta.Initialize("Zeta");
            // 
            // celldataRow1Id
            // 
            this.celldataRow1Id.ReadOnly = true;
            this.celldataRow1Id.Initialize("Id");
            // 
            // celldataRow1Quantity
            // 
            this.celldataRow1Quantity.ReadOnly = true;
            this.celldataRow1Quantity.Initialize("Quantity");
            // 
            // celldataRow1Name
            // 
            this.celldataRow1Name.ReadOnly = true;
            this.celldataRow1Name.Initialize("Name");
            // 
            // celldataRow1TextId
            // 
            this.celldataRow1TextId.Initialize("TextId");
            // 
            // celldataRow1Roughness
            // 
            this.celldataRow1Roughness.Initialize("Roughness");
            // 
            // celldataRow1column1
            // 
            this.celldataRow1column1.Initialize("column1");
            // 
            // celldataRow1UniqueId
            // 
            this.celldataRow1UniqueId.Initialize("UniqueId");
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Pelvirel.Valvestar.Core.Pipes.PipeComponentOld);
            // 
            // valueRow1
            // 
            this.valueRow1.Cells.Add(this.cellvalueRow1IconIndex);
            this.valueRow1.Cells.Add(this.cellValueTotal);
            this.valueRow1.Cells.Add(this.cellvalueRow1Names);
            this.valueRow1.Cells.Add(this.cellvalueRow1Zeta);
            this.valueRow1.Cells.Add(this.cellvalueRow1Id);
            this.valueRow1.Cells.Add(this.cellvalueRow1Quantity);
            this.valueRow1.Cells.Add(this.cellvalueRow1Name);
            this.valueRow1.Cells.Add(this.cellvalueRow1TextId);
            this.valueRow1.Cells.Add(this.cellvalueRow1Roughness);
            this.valueRow1.Cells.Add(this.cellvalueRow1column1);
            this.valueRow1.Cells.Add(this.cellvalueRow1UniqueId);
            this.valueRow1.Height = 22;
            this.valueRow1.ReadOnly = true;
            this.valueRow1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            // 
            // cellvalueRow1IconIndex
            // 
            this.cellvalueRow1IconIndex.Initialize("IconIndex");
            // 
            // cellValueTotal
            // 
            this.cellValueTotal.ReadOnly = true;
            this.cellValueTotal.Initialize("Total");
            // 
            // cellvalueRow1Names
            // 
            this.cellvalueRow1Names.Initialize("Names");
            // 
            // cellvalueRow1Zeta
            // 
            this.cellvalueRow1Zeta.ReadOnly = true;
            this.cellvalueRow1Zeta.Initialize("Zeta");
            // 
            // cellvalueRow1Id
            // 
            this.cellvalueRow1Id.Initialize("Id");
            // 
            // cellvalueRow1Quantity
            // 
            this.cellvalueRow1Quantity.ReadOnly = true;
            this.cellvalueRow1Quantity.Initialize("Quantity");
            // 
            // cellvalueRow1Name
            // 
            this.cellvalueRow1Name.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cellvalueRow1Name.ReadOnly = true;
            this.cellvalueRow1Name.Tag = "cellvalueRow1Name";
            this.cellvalueRow1Name.Value = "Total coefficient of resistance";
            this.cellvalueRow1Name.Initialize("Name");
            // 
            // cellvalueRow1TextId
            // 
            this.cellvalueRow1TextId.Initialize("TextId");
            // 
            // cellvalueRow1Roughness
            // 
            this.cellvalueRow1Roughness.Initialize("Roughness");
            // 
            // cellvalueRow1column1
            // 
            this.cellvalueRow1column1.ReadOnly = true;
            this.cellvalueRow1column1.Initialize("column1");
            // 
            // cellvalueRow1UniqueId
            // 
            this.cellvalueRow1UniqueId.Initialize("UniqueId");
            // 
            // groupByRow1
            // 
            this.groupByRow1.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.groupByRow1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupByRow1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.groupByRow1.Height = 22;
            this.groupByRow1.NoGroupText = "Pipe components";
            this.groupByRow1.Tag = "groupByRow1";
            // 
            // columnManagerRow1
            // 
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1IconIndex);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1Total);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1Names);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1Zeta);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1Id);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1Quantity);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1Name);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1TextId);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1Roughness);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column1);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1UniqueId);
            // 
            // cellcolumnManagerRow1IconIndex
            // 
            this.cellcolumnManagerRow1IconIndex.Initialize("IconIndex");
            // 
            // cellcolumnManagerRow1Total
            // 
            this.cellcolumnManagerRow1Total.Tag = "cellcolumnManagerRow1Total";
            this.cellcolumnManagerRow1Total.Initialize("Total");
            // 
            // cellcolumnManagerRow1Names
            // 
            this.cellcolumnManagerRow1Names.Initialize("Names");
            // 
            // cellcolumnManagerRow1Zeta
            // 
            this.cellcolumnManagerRow1Zeta.Tag = "cellcolumnManagerRow1Zeta";
            this.cellcolumnManagerRow1Zeta.Initialize("Zeta");
            // 
            // cellcolumnManagerRow1Id
            // 
            this.cellcolumnManagerRow1Id.Initialize("Id");
            // 
            // cellcolumnManagerRow1Quantity
            // 
            this.cellcolumnManagerRow1Quantity.Tag = "cellcolumnManagerRow1Quantity";
            this.cellcolumnManagerRow1Quantity.Initialize("Quantity");
            // 
            // cellcolumnManagerRow1Name
            // 
            this.cellcolumnManagerRow1Name.Tag = "cellcolumnManagerRow1Name";
            this.cellcolumnManagerRow1Name.Initialize("Name");
            // 
            // cellcolumnManagerRow1TextId
            // 
            this.cellcolumnManagerRow1TextId.Initialize("TextId");
            // 
            // cellcolumnManagerRow1Roughness
            // 
            this.cellcolumnManagerRow1Roughness.Initialize("Roughness");
            // 
            // cellcolumnManagerRow1column1
            // 
            this.cellcolumnManagerRow1column1.Initialize("column1");
            // 
            // cellcolumnManagerRow1UniqueId
            // 
            this.cellcolumnManagerRow1UniqueId.Initialize("UniqueId");
            // 
            // UserControlInletPipeComponents
            // 
            this.Controls.Add(this.gridControlInletPipe);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Name = "UserControlPipeComponents";
            this.Size = new System.Drawing.Size(654, 151);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlInletPipe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRow1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion

        #region ISizingView Members

        /// <summary>
        /// Setting the sizing only stores it. The grid is not refreshed until Update is called.
        /// </summary>
        public Sizing Sizing
        {
            get
            {
                return this._currentSizing;
            }

            set
            {
                this._currentSizing = value;
            }
        }

        #endregion

        #region IBaseView Members

        /// <summary>
        /// Nothing is needed here because all content is filled in by Update.
        /// </summary>
        void IBaseView.Show(Target target)
        {
        }

        /// <summary>
        /// target is only forwarded through Invoke. The populate path itself never reads it.
        /// </summary>
        void IBaseView.Update(Target target)
        {
            if (this.InvokeRequired == true)
            {
                // Invoke is synchronous, so a worker thread waits here until the grid has been
                // refreshed on the UI thread, which re-enters this method.
                this.Invoke(new TargetMethodInvoker(((IBaseView)this).Update),
                    target);
            }
            else
            {
                // While no sizing is assigned the call does nothing, and the grid keeps whatever
                // it last showed.
                if (this._currentSizing != null)
                {
                    this.PopulateForm();
                }
            }
        }

        #endregion

        /// <summary>
        /// Runs on the UI thread and requires _currentSizing to be non-null, which Update checks
        /// before calling. Every caption, the rows and the footer total are rebuilt on each call.
        /// </summary>
        private void PopulateForm()
        {
            // Captions are read again on every update so that a change of language appears at the
            // next refresh.
            cellvalueRow1Name.Value = Pelvirel.Valvestar.Core.Utils.GetResourceString("TotalCoefficientOfResistance");

            cellcolumnManagerRow1Total.Value = Pelvirel.Valvestar.Core.Utils.GetResourceString("UserControlInletPipeComponents.cellcolumnManagerRow1Total");
            cellcolumnManagerRow1Zeta.Value = Pelvirel.Valvestar.Core.Utils.GetResourceString("UserControlPipeComponents.cellcolumnManagerRow1Zeta");
            cellcolumnManagerRow1Quantity.Value = Pelvirel.Valvestar.Core.Utils.GetResourceString("UserControlPipeComponents.cellcolumnManagerRow1Quantity");
            cellcolumnManagerRow1Name.Value = Pelvirel.Valvestar.Core.Utils.GetResourceString("UserControlPipeComponents.cellcolumnManagerRow1Name");

            // groupByRow1 has no grouping columns, so this text serves as the grid's visible title
            // bar.
            this.groupByRow1.NoGroupText = Pelvirel.Valvestar.Core.Utils.GetResourceString("InletComponents");

            // InletLine is dereferenced without a check, so any sizing that reaches this point
            // needs an inlet line.
            Line line = this._currentSizing.InletLine;

            // Rebinding rebuilds the rows and raises AddingDataRow for each one, which is where
            // the icons get assigned.
            this.bindingSource1.DataSource = line.PipeComponents;
            // The resistance coefficient has no unit, so it is read with
            // ItemWithoutUnitUnit.Undefined.
            this.cellValueTotal.Value = line.ResistanceOfPipeComponents[ItemWithoutUnitUnit.free];
        }

        /// <summary>
        /// Attached to gridControlInletPipe's Resize event despite the method's name.
        /// </summary>
        private void gridControlServiceCondition_Resize(object sender, EventArgs e)
        {
            // The width recalculation only runs when the event comes from a grid control, so other
            // senders are ignored.
            if (sender is Xceed.Grid.GridControl)
            {
                // Column widths are recalculated on every resize, using the Name column's index.
                Utils.ResizeGridColumns(sender as Xceed.Grid.GridControl, colName.Index, true);
            }
        }

        /// <summary>
        /// The image is taken from the shared pipe icon list at the component's IconIndex. For
        /// example, grid row 2 reads bindingSource1.List[2], and if its IconIndex is 3 the icon
        /// cell shows image 3 of that list.
        /// </summary>
        private void gridControlInletPipe_AddingDataRow(object sender, Xceed.Grid.AddingDataRowEventArgs e)
        {
            // The grid row index is used directly as the position in bindingSource1.List, so rows
            // must keep the list's order. Every item must be a PipeComponentOld, otherwise the
            // cast yields null and the icon lookup throws.
            PipeComponentOld pipeComponent = this.bindingSource1.List[e.DataRow.Index] as PipeComponentOld;
            ((VisualGridElement)e.DataRow.Cells[this.columnIcon.Index]).BackgroundImage
                = Line.GetPipeIconsImageList().Images[pipeComponent.IconIndex];
        }
    }
}
