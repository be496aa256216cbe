/*
 * Shows the fittings of one outlet pipe segment in a read-only grid bound through bindingSource1,
 * with a footer holding the segment's effective resistance total. The segment index is fixed at
 * construction, and the sizing arrives through the Sizing property. Update then runs PopulateForm
 * on the UI thread, which reloads captions, binds the segment's Components list, writes the footer
 * value and resizes the parent. As the grid adds each data row, its icon cell gets an image chosen
 * by the fitting's IconIndex, so Sizing must be set and the control placed in a parent before an
 * Update can fill anything.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.Pipes;
using Pelvirel.Valvestar.Core.Sizings;
using Pelvirel.Valvestar.Core.Views;
using Pelvirel.Valvestar.UI.Components;
using Xceed.Grid;

namespace Pelvirel.Valvestar.UI
{
  /// <summary>
  /// Read-only grid of one outlet pipe segment's fittings, with a footer row holding the segment's
  /// effective resistance total.
  /// </summary>
  public class UserControlOutletPipeComponents : UserControl, ISizingView, IBaseView
  {
    /// <summary>
    /// Assigned only in the constructor. PopulateForm uses it both as the index into Pipes and,
    /// plus one, as the number shown in the title.
    /// </summary>
    int  _segmentNo;

    /// <summary>
    /// Null until the Sizing setter runs, and while it is null Update does nothing.
    /// </summary>
    Sizing    _currentSizing;

    private Xceed.Grid.GridControl gridControlInletPipe;
    private Xceed.Grid.DataRow dataRow1;
    private Xceed.Grid.GroupByRow groupByRow1;
    private Xceed.Grid.ValueRow valueRow1;
    private System.Windows.Forms.BindingSource bindingSource1;
    private Xceed.Grid.ColumnManagerRow columnManagerRow1;
    /// <summary>
    /// Unbound column of type string whose cells only ever get a background image from
    /// gridControlInletPipe_AddingDataRow; its header caption stays empty.
    /// </summary>
    private Xceed.Grid.Column columnIcon;
    private Xceed.Grid.DataCell celldataRow1column1;
    private Xceed.Grid.ValueCell cellvalueRow1column1;
    private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column1;
    private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column11;
    private Xceed.Grid.ValueCell cellvalueRow1column11;
    private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column12;
    private Xceed.Grid.ValueCell cellvalueRow1column12;
    private Xceed.Grid.DataBoundColumn colUniqueId;
    private Xceed.Grid.DataBoundColumn colEffZetaTotal;
    private Xceed.Grid.DataBoundColumn colEffZeta;
    private Xceed.Grid.DataBoundColumn colQuantity;
    private Xceed.Grid.DataBoundColumn colZeta;
    private Xceed.Grid.DataBoundColumn colZetaTotal;
    private Xceed.Grid.DataBoundColumn colId;
    private Xceed.Grid.DataBoundColumn colTextId;
    private Xceed.Grid.DataBoundColumn colNominalDiam;
    private Xceed.Grid.DataBoundColumn colComponentType;
    private Xceed.Grid.DataBoundColumn colName;
    private Xceed.Grid.DataBoundColumn colIconIndex;
    private Xceed.Grid.DataBoundColumn colDN;
    private Xceed.Grid.DataCell celldataRow1UniqueId;
    private Xceed.Grid.DataCell celldataRow1EffZetaTotal;
    private Xceed.Grid.DataCell celldataRow1EffZeta;
    private Xceed.Grid.DataCell celldataRow1Quantity;
    private Xceed.Grid.DataCell celldataRow1Zeta;
    private Xceed.Grid.DataCell celldataRow1ZetaTotal;
    private Xceed.Grid.DataCell celldataRow1Id;
    private Xceed.Grid.DataCell celldataRow1TextId;
    private Xceed.Grid.DataCell celldataRow1NominalDiam;
    private Xceed.Grid.DataCell celldataRow1ComponentType;
    private Xceed.Grid.DataCell celldataRow1Name;
    private Xceed.Grid.DataCell celldataRow1IconIndex;
    private Xceed.Grid.DataCell celldataRow1DN;
    private Xceed.Grid.ValueCell cellvalueRow1UniqueId;
    /// <summary>
    /// Footer cell under EffZetaTotal, shown in bold, that receives the segment's effective
    /// resistance total in PopulateForm.
    /// </summary>
    private Xceed.Grid.ValueCell cellEffZetaTotal;
    private Xceed.Grid.ValueCell cellvalueRow1EffZeta;
    private Xceed.Grid.ValueCell cellvalueRow1Quantity;
    private Xceed.Grid.ValueCell cellvalueRow1Zeta;
    private Xceed.Grid.ValueCell cellvalueTotal;
    private Xceed.Grid.ValueCell cellvalueRow1Id;
    private Xceed.Grid.ValueCell cellvalueRow1TextId;
    private Xceed.Grid.ValueCell cellvalueRow1NominalDiam;
    private Xceed.Grid.ValueCell cellvalueRow1ComponentType;
    /// <summary>
    /// Footer cell under Name, shown in bold, that receives the caption for the total.
    /// </summary>
    private Xceed.Grid.ValueCell cellvalueRow1Name;
    private Xceed.Grid.ValueCell cellvalueRow1IconIndex;
    private Xceed.Grid.ValueCell cellvalueRow1DN;
    private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1UniqueId;
    private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1EffZetaTotal;
    private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1EffZeta;
    private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1Quantity;
    private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1Zeta;
    private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1ZetaTotal;
    private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1Id;
    private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1TextId;
    private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1NominalDiam;
    private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1ComponentType;
    private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1Name;
    private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1IconIndex;
    private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1DN;
    private System.ComponentModel.IContainer components;

    XceedGridUnitController unitController1 = new XceedGridUnitController();

    /// <summary>
    /// segmentNo is the zero-based index of this segment in the outlet line's Pipes.
    /// </summary>
    public UserControlOutletPipeComponents(int segmentNo)
    {
      _segmentNo = segmentNo;
      InitializeComponent();
    }

    protected override void Dispose( bool disposing )
    {
      if( disposing )
      {
        if (components != null) 
        {
          // bindingSource1 was created with this container, so disposing it also disposes the
          // binding source.
          components.Dispose();
        }
      }
      base.Dispose( disposing );
    }


    #region Component Designer generated code
    /// <summary>
    /// Visible order is icon, Name, Zeta, EffZeta, Quantity, EffZetaTotal; the other bound columns
    /// are hidden. bindingSource1 starts with a type as its data source, which gives the grid the
    /// list schema before any real list is bound.
    /// </summary>
    private void InitializeComponent() {
      this.components = new System.ComponentModel.Container();
      this.gridControlInletPipe = new Xceed.Grid.GridControl();
      this.columnIcon = new Xceed.Grid.Column();
      this.colUniqueId = new Xceed.Grid.DataBoundColumn();
      this.colEffZetaTotal = new Xceed.Grid.DataBoundColumn();
      this.colEffZeta = new Xceed.Grid.DataBoundColumn();
      this.colQuantity = new Xceed.Grid.DataBoundColumn();
      this.colZeta = new Xceed.Grid.DataBoundColumn();
      this.colZetaTotal = new Xceed.Grid.DataBoundColumn();
      this.colId = new Xceed.Grid.DataBoundColumn();
      this.colTextId = new Xceed.Grid.DataBoundColumn();
      this.colNominalDiam = new Xceed.Grid.DataBoundColumn();
      this.colComponentType = new Xceed.Grid.DataBoundColumn();
      this.colName = new Xceed.Grid.DataBoundColumn();
      this.colIconIndex = new Xceed.Grid.DataBoundColumn();
      this.colDN = new Xceed.Grid.DataBoundColumn();
      this.dataRow1 = new Xceed.Grid.DataRow();
      this.celldataRow1column1 = new Xceed.Grid.DataCell();
      this.celldataRow1UniqueId = new Xceed.Grid.DataCell();
      this.celldataRow1EffZetaTotal = new Xceed.Grid.DataCell();
      this.celldataRow1EffZeta = new Xceed.Grid.DataCell();
      this.celldataRow1Quantity = new Xceed.Grid.DataCell();
      this.celldataRow1Zeta = new Xceed.Grid.DataCell();
      this.celldataRow1ZetaTotal = new Xceed.Grid.DataCell();
      this.celldataRow1Id = new Xceed.Grid.DataCell();
      this.celldataRow1TextId = new Xceed.Grid.DataCell();
      this.celldataRow1NominalDiam = new Xceed.Grid.DataCell();
      this.celldataRow1ComponentType = new Xceed.Grid.DataCell();
      this.celldataRow1Name = new Xceed.Grid.DataCell();
      this.celldataRow1IconIndex = new Xceed.Grid.DataCell();
      this.celldataRow1DN = new Xceed.Grid.DataCell();
      this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
      this.valueRow1 = new Xceed.Grid.ValueRow();
      this.cellvalueRow1column1 = new Xceed.Grid.ValueCell();
      this.cellvalueRow1UniqueId = new Xceed.Grid.ValueCell();
      this.cellEffZetaTotal = new Xceed.Grid.ValueCell();
      this.cellvalueRow1EffZeta = new Xceed.Grid.ValueCell();
      this.cellvalueRow1Quantity = new Xceed.Grid.ValueCell();
      this.cellvalueRow1Zeta = new Xceed.Grid.ValueCell();
      this.cellvalueTotal = new Xceed.Grid.ValueCell();
      this.cellvalueRow1Id = new Xceed.Grid.ValueCell();
      this.cellvalueRow1TextId = new Xceed.Grid.ValueCell();
      this.cellvalueRow1NominalDiam = new Xceed.Grid.ValueCell();
      this.cellvalueRow1ComponentType = new Xceed.Grid.ValueCell();
      this.cellvalueRow1Name = new Xceed.Grid.ValueCell();
      this.cellvalueRow1IconIndex = new Xceed.Grid.ValueCell();
      this.cellvalueRow1DN = new Xceed.Grid.ValueCell();
      this.groupByRow1 = new Xceed.Grid.GroupByRow();
      this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
      this.cellcolumnManagerRow1column1 = new Xceed.Grid.ColumnManagerCell();
      this.cellcolumnManagerRow1UniqueId = new Xceed.Grid.ColumnManagerCell();
      this.cellcolumnManagerRow1EffZetaTotal = new Xceed.Grid.ColumnManagerCell();
      this.cellcolumnManagerRow1EffZeta = new Xceed.Grid.ColumnManagerCell();
      this.cellcolumnManagerRow1Quantity = new Xceed.Grid.ColumnManagerCell();
      this.cellcolumnManagerRow1Zeta = new Xceed.Grid.ColumnManagerCell();
      this.cellcolumnManagerRow1ZetaTotal = new Xceed.Grid.ColumnManagerCell();
      this.cellcolumnManagerRow1Id = new Xceed.Grid.ColumnManagerCell();
      this.cellcolumnManagerRow1TextId = new Xceed.Grid.ColumnManagerCell();
      this.cellcolumnManagerRow1NominalDiam = new Xceed.Grid.ColumnManagerCell();
      this.cellcolumnManagerRow1ComponentType = new Xceed.Grid.ColumnManagerCell();
      this.cellcolumnManagerRow1Name = new Xceed.Grid.ColumnManagerCell();
      this.cellcolumnManagerRow1IconIndex = new Xceed.Grid.ColumnManagerCell();
      this.cellcolumnManagerRow1DN = new Xceed.Grid.ColumnManagerCell();
      this.cellcolumnManagerRow1column11 = new Xceed.Grid.ColumnManagerCell();
      this.cellvalueRow1column11 = new Xceed.Grid.ValueCell();
      this.cellcolumnManagerRow1column12 = new Xceed.Grid.ColumnManagerCell();
      this.cellvalueRow1column12 = new Xceed.Grid.ValueCell();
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
      this.gridControlInletPipe.Columns.Add(this.columnIcon);
      this.gridControlInletPipe.Columns.Add(this.colUniqueId);
      this.gridControlInletPipe.Columns.Add(this.colEffZetaTotal);
      this.gridControlInletPipe.Columns.Add(this.colEffZeta);
      this.gridControlInletPipe.Columns.Add(this.colQuantity);
      this.gridControlInletPipe.Columns.Add(this.colZeta);
      this.gridControlInletPipe.Columns.Add(this.colZetaTotal);
      this.gridControlInletPipe.Columns.Add(this.colId);
      this.gridControlInletPipe.Columns.Add(this.colTextId);
      this.gridControlInletPipe.Columns.Add(this.colNominalDiam);
      this.gridControlInletPipe.Columns.Add(this.colComponentType);
      this.gridControlInletPipe.Columns.Add(this.colName);
      this.gridControlInletPipe.Columns.Add(this.colIconIndex);
      this.gridControlInletPipe.Columns.Add(this.colDN);
      this.gridControlInletPipe.DataRowTemplate = this.dataRow1;
      this.gridControlInletPipe.DataSource = this.bindingSource1;
      this.gridControlInletPipe.Dock = System.Windows.Forms.DockStyle.Fill;
      this.gridControlInletPipe.FixedColumnSplitter.Width = 0;
      this.gridControlInletPipe.FixedFooterRows.Add(this.valueRow1);
      this.gridControlInletPipe.FixedHeaderRows.Add(this.groupByRow1);
      this.gridControlInletPipe.FixedHeaderRows.Add(this.columnManagerRow1);
      this.gridControlInletPipe.Location = new System.Drawing.Point(0, 0);
      this.gridControlInletPipe.Name = "gridControlInletPipe";
      this.gridControlInletPipe.RowSelectorPane.Visible = false;
      this.gridControlInletPipe.ScrollBars = Xceed.Grid.GridScrollBars.Both;
      this.gridControlInletPipe.SelectionMode = System.Windows.Forms.SelectionMode.One;
      this.gridControlInletPipe.ShowTreeLines = false;
      this.gridControlInletPipe.SingleClickEdit = true;
      this.gridControlInletPipe.Size = new System.Drawing.Size(954, 107);
      this.gridControlInletPipe.TabIndex = 78;
      this.gridControlInletPipe.UIStyle = Xceed.UI.UIStyle.Standard;
      this.gridControlInletPipe.Resize += new System.EventHandler(this.gridControlServiceCondition_Resize);
      this.gridControlInletPipe.AddingDataRow += new Xceed.Grid.AddingDataRowEventHandler(this.gridControlInletPipe_AddingDataRow);
      // 
      // columnIcon
      // 
      this.columnIcon.SortDirection = Xceed.Grid.SortDirection.None;
      this.columnIcon.Title = "";
      this.columnIcon.VisibleIndex = 0;
      this.columnIcon.Width = 33;
      this.columnIcon.Initialize("column1", typeof(string));
      // 
      // colUniqueId
      // 
      this.colUniqueId.SortDirection = Xceed.Grid.SortDirection.None;
      this.colUniqueId.Title = "UniqueId";
      this.colUniqueId.Visible = false;
      this.colUniqueId.VisibleIndex = 6;
      this.colUniqueId.Initialize("UniqueId");
      // 
      // colEffZetaTotal
      // 
      this.colEffZetaTotal.SortDirection = Xceed.Grid.SortDirection.None;
      this.colEffZetaTotal.Title = "EffZetaTotal";
      this.colEffZetaTotal.VisibleIndex = 5;
      this.colEffZetaTotal.Initialize("EffZetaTotal");
      // 
      // colEffZeta
      // 
      this.colEffZeta.SortDirection = Xceed.Grid.SortDirection.None;
      this.colEffZeta.Title = "EffZeta";
      this.colEffZeta.VisibleIndex = 3;
      this.colEffZeta.Initialize("EffZeta");
      // 
      // colQuantity
      // 
      this.colQuantity.SortDirection = Xceed.Grid.SortDirection.None;
      this.colQuantity.Title = "Quantity";
      this.colQuantity.VisibleIndex = 4;
      this.colQuantity.Width = 54;
      this.colQuantity.Initialize("Quantity");
      // 
      // colZeta
      // 
      this.colZeta.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Center;
      this.colZeta.SortDirection = Xceed.Grid.SortDirection.None;
      this.colZeta.Title = "Zeta";
      this.colZeta.VisibleIndex = 2;
      this.colZeta.Width = 46;
      this.colZeta.Initialize("Zeta");
      // 
      // colZetaTotal
      // 
      this.colZetaTotal.SortDirection = Xceed.Grid.SortDirection.None;
      this.colZetaTotal.Title = "ZetaTotal";
      this.colZetaTotal.Visible = false;
      this.colZetaTotal.VisibleIndex = 7;
      this.colZetaTotal.Width = 68;
      this.colZetaTotal.Initialize("ZetaTotal");
      // 
      // colId
      // 
      this.colId.SortDirection = Xceed.Grid.SortDirection.None;
      this.colId.Title = "Id";
      this.colId.Visible = false;
      this.colId.VisibleIndex = 8;
      this.colId.Width = 38;
      this.colId.Initialize("Id");
      // 
      // colTextId
      // 
      this.colTextId.SortDirection = Xceed.Grid.SortDirection.None;
      this.colTextId.Title = "TextId";
      this.colTextId.Visible = false;
      this.colTextId.VisibleIndex = 9;
      this.colTextId.Width = 52;
      this.colTextId.Initialize("TextId");
      // 
      // colNominalDiam
      // 
      this.colNominalDiam.SortDirection = Xceed.Grid.SortDirection.None;
      this.colNominalDiam.Title = "NominalDiam";
      this.colNominalDiam.Visible = false;
      this.colNominalDiam.VisibleIndex = 10;
      this.colNominalDiam.Width = 78;
      this.colNominalDiam.Initialize("NominalDiam");
      // 
      // colComponentType
      // 
      this.colComponentType.SortDirection = Xceed.Grid.SortDirection.None;
      this.colComponentType.Title = "ComponentType";
      this.colComponentType.Visible = false;
      this.colComponentType.VisibleIndex = 11;
      this.colComponentType.Width = 59;
      this.colComponentType.Initialize("ComponentType");
      // 
      // colName
      // 
      this.colName.SortDirection = Xceed.Grid.SortDirection.None;
      this.colName.Title = "Name";
      this.colName.VisibleIndex = 1;
      this.colName.Initialize("Name");
      // 
      // colIconIndex
      // 
      this.colIconIndex.SortDirection = Xceed.Grid.SortDirection.None;
      this.colIconIndex.Title = "IconIndex";
      this.colIconIndex.Visible = false;
      this.colIconIndex.VisibleIndex = 12;
      this.colIconIndex.Width = 54;
      this.colIconIndex.Initialize("IconIndex");
      // 
      // colDN
      // 
      this.colDN.SortDirection = Xceed.Grid.SortDirection.None;
      this.colDN.Title = "DN";
      this.colDN.Visible = false;
      this.colDN.VisibleIndex = 13;
      this.colDN.Width = 27;
      this.colDN.Initialize("DN");
      // 
      // dataRow1
      // 
      this.dataRow1.Cells.Add(this.celldataRow1column1);
      this.dataRow1.Cells.Add(this.celldataRow1UniqueId);
      this.dataRow1.Cells.Add(this.celldataRow1EffZetaTotal);
      this.dataRow1.Cells.Add(this.celldataRow1EffZeta);
      this.dataRow1.Cells.Add(this.celldataRow1Quantity);
      this.dataRow1.Cells.Add(this.celldataRow1Zeta);
      this.dataRow1.Cells.Add(this.celldataRow1ZetaTotal);
      this.dataRow1.Cells.Add(this.celldataRow1Id);
      this.dataRow1.Cells.Add(this.celldataRow1TextId);
      this.dataRow1.Cells.Add(this.celldataRow1NominalDiam);
      this.dataRow1.Cells.Add(this.celldataRow1ComponentType);
      this.dataRow1.Cells.Add(this.celldataRow1Name);
      this.dataRow1.Cells.Add(this.celldataRow1IconIndex);
      this.dataRow1.Cells.Add(this.celldataRow1DN);
      this.dataRow1.Height = 22;
      this.dataRow1.ReadOnly = true;
      this.dataRow1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;

      this.celldataRow1column1.Initialize("column1");
      this.celldataRow1UniqueId.Initialize("UniqueId");
      this.celldataRow1EffZetaTotal.Initialize("EffZetaTotal");
      this.celldataRow1EffZeta.Initialize("EffZeta");
      this.celldataRow1Quantity.Initialize("Quantity");
      this.celldataRow1Zeta.Initialize("Zeta");
      this.celldataRow1ZetaTotal.Initialize("ZetaTotal");
      this.celldataRow1Id.Initialize("Id");
      this.celldataRow1TextId.Initialize("TextId");
      this.celldataRow1NominalDiam.Initialize("NominalDiam");
      this.celldataRow1ComponentType.Initialize("ComponentType");
      this.celldataRow1Name.Initialize("Name");
      this.celldataRow1IconIndex.Initialize("IconIndex");
      this.celldataRow1DN.Initialize("DN");
      // 
      // bindingSource1
      // 
      this.bindingSource1.DataSource = typeof(Pelvirel.Valvestar.Core.Pipes.OutletLine.PipeCompsList);
      // 
      // valueRow1
      // 
      this.valueRow1.Cells.Add(this.cellvalueRow1column1);
      this.valueRow1.Cells.Add(this.cellvalueRow1UniqueId);
      this.valueRow1.Cells.Add(this.cellEffZetaTotal);
      this.valueRow1.Cells.Add(this.cellvalueRow1EffZeta);
      this.valueRow1.Cells.Add(this.cellvalueRow1Quantity);
      this.valueRow1.Cells.Add(this.cellvalueRow1Zeta);
      this.valueRow1.Cells.Add(this.cellvalueTotal);
      this.valueRow1.Cells.Add(this.cellvalueRow1Id);
      this.valueRow1.Cells.Add(this.cellvalueRow1TextId);
      this.valueRow1.Cells.Add(this.cellvalueRow1NominalDiam);
      this.valueRow1.Cells.Add(this.cellvalueRow1ComponentType);
      this.valueRow1.Cells.Add(this.cellvalueRow1Name);
      this.valueRow1.Cells.Add(this.cellvalueRow1IconIndex);
      this.valueRow1.Cells.Add(this.cellvalueRow1DN);
      this.valueRow1.Height = 22;
      this.valueRow1.ReadOnly = true;
      this.valueRow1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;

      this.cellvalueRow1column1.ReadOnly = true;
      this.cellvalueRow1column1.Initialize("column1");
      this.cellvalueRow1UniqueId.Initialize("UniqueId");
      this.cellEffZetaTotal.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
      this.cellEffZetaTotal.Initialize("EffZetaTotal");
      this.cellvalueRow1EffZeta.Initialize("EffZeta");
      this.cellvalueRow1Quantity.Initialize("Quantity");
      this.cellvalueRow1Zeta.Initialize("Zeta");
      this.cellvalueTotal.Initialize("ZetaTotal");
      this.cellvalueRow1Id.Initialize("Id");
      this.cellvalueRow1TextId.Initialize("TextId");
      this.cellvalueRow1NominalDiam.Initialize("NominalDiam");
      this.cellvalueRow1ComponentType.Initialize("ComponentType");
      this.cellvalueRow1Name.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
      this.cellvalueRow1Name.Initialize("Name");
      this.cellvalueRow1IconIndex.Initialize("IconIndex");
      this.cellvalueRow1DN.Initialize("DN");
      // 
      // groupByRow1
      // 
      this.groupByRow1.BackColor = System.Drawing.SystemColors.InactiveCaption;
      this.groupByRow1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
      this.groupByRow1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
      this.groupByRow1.Height = 22;
      this.groupByRow1.NoGroupText = "Components of outlet pipe segment #";
      this.groupByRow1.Tag = "groupByRow1";
      // 
      // columnManagerRow1
      // 
      this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column1);
      this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1UniqueId);
      this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1EffZetaTotal);
      this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1EffZeta);
      this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1Quantity);
      this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1Zeta);
      this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1ZetaTotal);
      this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1Id);
      this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1TextId);
      this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1NominalDiam);
      this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1ComponentType);
      this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1Name);
      this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1IconIndex);
      this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1DN);

      this.cellcolumnManagerRow1column1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
      this.cellcolumnManagerRow1column1.Initialize("column1");
      this.cellcolumnManagerRow1UniqueId.Initialize("UniqueId");
      this.cellcolumnManagerRow1EffZetaTotal.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
      this.cellcolumnManagerRow1EffZetaTotal.Initialize("EffZetaTotal");
      this.cellcolumnManagerRow1EffZeta.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
      this.cellcolumnManagerRow1EffZeta.Initialize("EffZeta");
      this.cellcolumnManagerRow1Quantity.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
      this.cellcolumnManagerRow1Quantity.Initialize("Quantity");
      this.cellcolumnManagerRow1Zeta.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
      this.cellcolumnManagerRow1Zeta.Initialize("Zeta");
      this.cellcolumnManagerRow1ZetaTotal.Initialize("ZetaTotal");
      this.cellcolumnManagerRow1Id.Initialize("Id");
      this.cellcolumnManagerRow1TextId.Initialize("TextId");
      this.cellcolumnManagerRow1NominalDiam.Initialize("NominalDiam");
      this.cellcolumnManagerRow1ComponentType.Initialize("ComponentType");
      this.cellcolumnManagerRow1Name.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
      this.cellcolumnManagerRow1Name.Initialize("Name");
      this.cellcolumnManagerRow1IconIndex.Initialize("IconIndex");
      this.cellcolumnManagerRow1DN.Initialize("DN");
      // 
      // UserControlOutletPipeComponents
      // 
      this.Controls.Add(this.gridControlInletPipe);
      this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
      this.Name = "UserControlOutletPipeComponents";
      this.Size = new System.Drawing.Size(954, 107);
      this.Load += new System.EventHandler(this.UserControlOutletPipeComponents_Load);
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
    /// Storing a sizing does not refresh the grid; a later IBaseView.Update does that.
    /// </summary>
    public Sizing Sizing
    {
      get
      {
        return _currentSizing;
      }
      set
      {
        _currentSizing = value;
      }
    }

    /// <summary>
    /// Show does nothing; the grid is filled only by Update.
    /// </summary>
    void IBaseView.Show(Target target)
    {
      return;
    }

    /// <summary>
    /// Safe to call from any thread, because it marshals itself onto the thread that owns the
    /// control.
    /// </summary>
    void IBaseView.Update(Target target)
    {
      if(!InvokeRequired)
      {
        // Without a sizing, the grid keeps whatever it showed before.
        if(_currentSizing != null)
        {
          PopulateForm();
        }
      }
      else
      {
        // Invoke blocks until the UI thread has run Update again, where InvokeRequired is false.
        this.Invoke(new TargetMethodInvoker(((IBaseView)this).Update),new object[] {target});
      }
    }

    private void PopulateForm()
    {
      // Captions are reloaded on every refresh, so they follow the resource strings current at
      // that time.
      this.cellvalueRow1Name.Value = Core.Utils.GetResourceString("TotalCoefficientOfResistance");

      // Only the five visible data columns get captions here; the icon column header stays empty.
      this.cellcolumnManagerRow1EffZetaTotal.Value = Core.Utils.GetResourceString("UserControlPipeComponents.cellcolumnManagerRow1Total");
      this.cellcolumnManagerRow1Zeta.Value = Core.Utils.GetResourceString("UserControlPipeComponents.cellcolumnManagerRow1Zeta");
      this.cellcolumnManagerRow1EffZeta.Value = Core.Utils.GetResourceString("UserControlPipeComponents.cellcolumnManagerRow1EffZeta");
      this.cellcolumnManagerRow1Quantity.Value = Core.Utils.GetResourceString("UserControlPipeComponents.cellcolumnManagerRow1Quantity");
      this.cellcolumnManagerRow1Name.Value = Core.Utils.GetResourceString("UserControlPipeComponents.cellcolumnManagerRow1Name");

      // The title shows the segment number from 1, so index 0 reads as segment 1.
      this.groupByRow1.NoGroupText = Core.Utils.GetResourceString("OutletComponents")+ (_segmentNo+1).ToString();

      // Read once per refresh, and Pipes is indexed with the same _segmentNo for both the list and
      // the total, so the two always describe one segment.
      Pelvirel.Valvestar.Core.Pipes.OutletLine outletLine = _currentSizing.OutletLine;

      // Rebind grid
      this.gridControlInletPipe.DataSource = null;
      // Resetting the grid's source to null first makes the grid bind again even though the same
      // BindingSource instance is assigned.
      this.gridControlInletPipe.DataSource = this.bindingSource1;
      // _segmentNo must be a valid index into Pipes, or this throws.
      this.bindingSource1.DataSource = outletLine.Pipes[_segmentNo].Components;

      // EffResistanceFittings is cast to double and wrapped as a unitless item, and the footer
      // shows the value read back in its free unit rather than the raw field.
      Core.Units.ItemWithoutUnit valEffResistance = new Core.Units.ItemWithoutUnit((double)outletLine.Pipes[this._segmentNo].EffResistanceFittings);
      this.cellEffZetaTotal.Value = valEffResistance[Core.Units.ItemWithoutUnitUnit.free];

      // Sizes the host to two data rows plus the group-by header, column header and footer, plus 2
      // pixels. With the 22-pixel rows that is 2*22+22+22, plus the column header height, plus 2.
      // More fittings scroll instead of growing the panel. Parent must be set, or this throws.
      this.Parent.Height = 2 * this.dataRow1.Height + this.groupByRow1.Height + this.valueRow1.Height + this.columnManagerRow1.Height + 2;
    }

    #endregion
 
    /// <summary>
    /// Hooked only to gridControlInletPipe's Resize, so the type check passes for that grid and
    /// guards any other sender.
    /// </summary>
    private void gridControlServiceCondition_Resize(object sender, EventArgs e)
    {
      if (sender is GridControl)
      {
        // Lets the Name column take up the width left after a resize.
        Utils.ResizeGridColumns(sender as GridControl, colName.Index, true);
      }
    }    

    /// <summary>
    /// Raised for each data row the grid adds from bindingSource1, so icons are assigned again
    /// whenever PopulateForm rebinds the list.
    /// </summary>
    private void gridControlInletPipe_AddingDataRow(object sender, AddingDataRowEventArgs e)
    {
      // The fitting is looked up by grid row index, so grid order must match list order; the
      // columns keep SortDirection None for this. IconIndex must be a valid index into the pipe
      // icon image list.
      PipeComponent pipeComp = this.bindingSource1.List[e.DataRow.Index] as PipeComponent;
      ((VisualGridElement)((CellRow)e.DataRow).Cells[columnIcon.Index]).BackgroundImage = Line.GetPipeIconsImageList().Images[pipeComp.IconIndex];
    }

    /// <summary>
    /// Does nothing, so the grid stays empty after loading until the first Update with a sizing.
    /// </summary>
    private void UserControlOutletPipeComponents_Load(object sender, EventArgs e)
    {

    }
  }
}
