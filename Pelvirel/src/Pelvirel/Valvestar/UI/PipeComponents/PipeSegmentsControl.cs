/*
 * Lets the user build the list of components on one pipe of an outlet line. Initialize fills an
 * icon combo with the pipe's available component monikers and binds the lower grid to the pipe's
 * Components list. Committing a combo choice creates a new component and docks a bend or fitting
 * editor for it. Select sets the count on that object and appends it to the pipe, and Remove
 * deletes the grid's current item. After each change the grid is rebuilt, the Remove button state
 * is refreshed and the summed ZetaTotal is shown. Initialize must run before any handler, because
 * they all read _line, _pipe and the editors it creates.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.Pipes;
using Xceed.Grid;
using Xceed.Grid.Editors;
using HorizontalAlignment = Xceed.Grid.HorizontalAlignment;

namespace Pelvirel.Valvestar.UI.PipeComponents
{
    public class PipeSegmentsControl : UserControl
    {
        /// <summary>
        /// Both editors are created once per Initialize and then reused, each one re-initialised
        /// with whichever component the combo produces.
        /// </summary>
        private BendSegmentControl _bendSegment;
        private FittingSegmentControl _fittingSegment;
        private OutletLine _line;
        private OutletLine.Pipe _pipe;
        /// <summary>
        /// Built from the combo's moniker whenever a selection is committed. Select adds this same
        /// instance, and a new one is created only on the next committed selection.
        /// </summary>
        private PipeComponent _selectedInComboSegment;
        private IContainer components;
        private Label labelAvailable;
        private GridComboBox comboPipeComponents;
        private Label labelProperties;
        private Panel panelPipeProperties;
        private Panel panelButtonSelect;
        private Label labelCount;
        private NumericUpDown txtUpDownCount;
        private Panel pnlCountGap02;
        private Button buttonSelect;
        private Label labelSelected;
        private GridControl gridSelectedPipeComponents;
        private Column columnImage;
        private DataRow rowSelectedDataTemplate;
        private DataCell cellrowSelectedDataTemplatecolumn1;
        private ColumnManagerRow rowSelectedColumnManager;
        private ColumnManagerCell cellrowSelectedColumnManagercolumn1;
        private Panel panelButtonRemove;
        private Label labelTotal;
        private Button buttonRemove;
        private Label labelTotalValue;
        private BindingSource segmentsBindingSource;

        public PipeSegmentsControl()
        {
            // Runs before InitializeComponent, which constructs the Xceed combo and grid.
            Utils.RegisterXceedComponents();
            InitializeComponent();
        }

        /// <summary>
        /// Expects a non-null line and pipe. The line's ParentSizing.SelectedUnits is read whenever
        /// a component is created from the combo.
        /// </summary>
        public void Initialize(OutletLine line, OutletLine.Pipe pipe)
        {
            _line = line;
            _pipe = pipe;

            _bendSegment = new BendSegmentControl(line);
            _fittingSegment = new FittingSegmentControl(line);

            comboPipeComponents.SuspendLayout();

            // Updates stay suspended while the data source, display member, image list and image
            // maps are set, and until the first selection has been processed further down.
            comboPipeComponents.BeginUpdate();
            comboPipeComponents.DataSource = _pipe.GetAvailableComponents();
            comboPipeComponents.DisplayMember = "Name";
            comboPipeComponents.ImageList = Pelvirel.Valvestar.Core.Pipes.Line.GetPipeIconsImageList();
            // Each moniker is paired with its IconIndex so the owner-drawn combo shows an icon
            // beside it. Items that are not monikers get no image map.
            foreach (var item in comboPipeComponents.Items)
            {
                if (item != null && item is PipeComponentMoniker)
                {
                    comboPipeComponents.ImageMaps.Add(new ImageMap(item, ((PipeComponentMoniker)item).IconIndex));
                }
            }
            // Preselects the first entry so the direct handler call below has something to build.
            // An empty list leaves nothing selected.
            if (comboPipeComponents.Items.Count > 0)
            {
                comboPipeComponents.SelectedIndex = 0;
            }

            segmentsBindingSource.DataSource = _pipe.Components;

            UpdateGridSelectedPipeComponents();

            // Setting SelectedIndex from code does not raise SelectionChangeCommitted, so the
            // handler is called directly to create the first component and show its editor.
            comboPipeComponents_SelectionChangeCommitted(this, EventArgs.Empty);

            comboPipeComponents.EndUpdate();

            comboPipeComponents.ResumeLayout();

            // The resource strings replace the placeholder texts set by the designer.
            labelTotal.Text = Pelvirel.Valvestar.Core.Utils.GetResourceString("InletOutlet.Total");

            buttonRemove.Text = Pelvirel.Valvestar.Core.Utils.GetResourceString("ButtonRemove");
            buttonSelect.Text = Pelvirel.Valvestar.Core.Utils.GetResourceString("ButtonSelect");

            labelSelected.Text = Pelvirel.Valvestar.Core.Utils.GetResourceString("InletOutlet.SelectedComponents");
            labelAvailable.Text = Pelvirel.Valvestar.Core.Utils.GetResourceString("InletOutlet.AvailablePipeComponents");
            labelCount.Text = Pelvirel.Valvestar.Core.Utils.GetResourceString("InletOutlet.CountComponents");



            UpdateButtonRemoveEnable();
            UpdateButtonSelectEnable();

            ResizeGridColumns();
            ResizeGridColumns();
        }

        /// <summary>
        /// With an empty combo only the Select button state is refreshed. Otherwise a fresh
        /// component is created in the line's selected units. A type other than Bend or Fitting
        /// throws ArgumentOutOfRangeException before the panel is touched.
        /// </summary>
        private void comboPipeComponents_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (comboPipeComponents.Items.Count != 0)
            {
                _selectedInComboSegment = Utils.GetSelectedItemFromCombo<PipeComponentMoniker>(comboPipeComponents).CreateObject(_line.ParentSizing.SelectedUnits);

                Control uc;
                switch (_selectedInComboSegment.ComponentType)
                {
                    case PipeComponentType.Bend:
                        _bendSegment.Initialize((Bend)_selectedInComboSegment);
                        uc = _bendSegment;
                        break;

                    case PipeComponentType.Fitting:
                        _fittingSegment.Initialize((Fitting)_selectedInComboSegment);
                        uc = _fittingSegment;
                        break;

                    default:
                        throw new ArgumentOutOfRangeException("componentType",
                            _selectedInComboSegment.ComponentType, "value not supported");
                }

                // The previous editor is removed before the new one is docked. The panel
                // auto-sizes with GrowAndShrink, so its height follows the editor.
                panelPipeProperties.SuspendLayout();
                panelPipeProperties.Controls.Clear();
                uc.Dock = DockStyle.Top;
                panelPipeProperties.Controls.Add(uc);
                panelPipeProperties.ResumeLayout();
            }

            UpdateButtonSelectEnable();
        }

        /// <summary>
        /// Does nothing to the pipe when no combo item or component exists, but still refreshes the
        /// grid, button and total.
        /// </summary>
        private void buttonSelect_Click(object sender, EventArgs e)
        {
            if (comboPipeComponents.SelectedItem != null && _selectedInComboSegment != null)
            {
                // The check keeps the range the spinner is designed with, 1 to 99. A value outside
                // it is reset to 1 rather than clamped, so 150 would become 1, not 99.
                if (txtUpDownCount.Value < 1M || 99M < txtUpDownCount.Value)
                    txtUpDownCount.Value = 1M;

                // Convert.ToInt32 on a decimal rounds to the nearest integer. With the spinner's
                // default of zero decimal places the value is already whole.
                _selectedInComboSegment.Quantity = Convert.ToInt32(txtUpDownCount.Value);
                _pipe.Components.Add(_selectedInComboSegment);
            }

            UpdateGridSelectedPipeComponents();
            UpdateButtonRemoveEnable();
            UpdateTotalLabel();
        }

        /// <summary>
        /// Acts only while the button is enabled, which UpdateButtonRemoveEnable ties to the grid
        /// having rows.
        /// </summary>
        private void buttonRemove_Click(object sender, EventArgs e)
        {
            if (buttonRemove.Enabled == true)
            {
                RemoveCurrentSelectedPipeComponent();
                UpdateGridSelectedPipeComponents();
                UpdateButtonRemoveEnable();
                UpdateTotalLabel();
            }
        }

        /// <summary>
        /// Removes the item at the binding source's current position from the pipe's list. Nothing
        /// happens when the grid is empty or no current item exists.
        /// </summary>
        private void RemoveCurrentSelectedPipeComponent()
        {
            if (gridSelectedPipeComponents.DataRows.Count > 0)
            {
                PipeComponent segment = GetCurrentSelectedPipeComponent();
                if (segment != null)
                {
                    _pipe.Components.Remove(segment);
                }
            }
        }

        /// <summary>
        /// Returns null when the grid has no rows. Otherwise it returns the binding source's
        /// Current item, which is the item the bound grid has made current.
        /// </summary>
        private PipeComponent GetCurrentSelectedPipeComponent()
        {
            PipeComponent segment = null;
            if (gridSelectedPipeComponents.DataRows.Count > 0)
            {
                segment = (PipeComponent)segmentsBindingSource.Current;
            }
            return segment;
        }

        private void UpdateButtonRemoveEnable()
        {
            buttonRemove.Enabled = gridSelectedPipeComponents.DataRows.Count > 0;
        }

        private void UpdateButtonSelectEnable()
        {
            buttonSelect.Enabled = comboPipeComponents.Items.Count > 0
                                   && comboPipeComponents.SelectedItem != null;
        }

        /// <summary>
        /// Adds up ZetaTotal over every pipe component, counting NaN and infinity as 0. For example
        /// 0.5, NaN and 1.25 give 1.75. With the "#,##0.###" format, 1234.5678 is shown as
        /// "1,234.568". Both total labels are hidden while the grid has no rows.
        /// </summary>
        private void UpdateTotalLabel()
        {
            if (gridSelectedPipeComponents.DataRows.Count > 0)
            {
                double totalValue = 0;
                foreach (PipeComponent item in _pipe.Components)
                {
                    totalValue += ((double.IsInfinity(item.ZetaTotal) || double.IsNaN(item.ZetaTotal)) ? 0 : item.ZetaTotal);
                }
                labelTotalValue.Text = totalValue.ToString("#,##0.###");
                labelTotal.Visible = true;
                labelTotalValue.Visible = true;
            }
            else
            {
                labelTotal.Visible = false;
                labelTotalValue.Visible = false;
            }
        }

        /// <summary>
        /// Rebuilds and rebinds the grid first, so the row count read by the two updates below
        /// reflects the pipe's current list.
        /// </summary>
        private void UpdateGridSelectedPipeComponents()
        {
            PrepareGridSelectedPipeComponents();

            UpdateButtonRemoveEnable();
            UpdateTotalLabel();
        }

        /// <summary>
        /// Rebuilds the grid from scratch on each call. It hides the grid, detaches the binding
        /// source, regenerates the columns and then rebinds to the pipe's list.
        /// </summary>
        private void PrepareGridSelectedPipeComponents()
        {
            var currentGrid = gridSelectedPipeComponents;

            // Sizes the columns relative to the Name column's visible index. It is attached to the
            // width and size events below and is also called once at the end.
            EventHandler updateWidths = (e, a) =>
                {
                    if (currentGrid != null)
                    {
                        var nameColumn = currentGrid.Columns["Name"];
                        if (nameColumn != null)
                        {
                            Utils.ResizeGridColumns(currentGrid, nameColumn.VisibleIndex);
                        }
                    }
                };

            currentGrid.Visible = false;
            currentGrid.SuspendLayout();

            segmentsBindingSource.DataSource = null;
            segmentsBindingSource.DataMember = String.Empty;

            int columnIndex = 0;

            ColumnManagerRow gridRow = null;
            // Finds the first column manager row among the fixed header rows, which the designer
            // fills with rowSelectedColumnManager. If none is found, the block below is skipped,
            // so the columns stay hidden and the grid is neither rebound nor shown again.
            foreach (Row row in currentGrid.FixedHeaderRows)
            {
                if (row is ColumnManagerRow)
                {
                    gridRow = row as ColumnManagerRow;
                    break;
                }
            }

            // The image column is re-added first. GenerateFromType then adds one column per
            // PipeComponent property, including IconIndex, which the AddingDataRow handler reads.
            currentGrid.Columns.Clear();
            currentGrid.Columns.Add(columnImage);
            currentGrid.Columns.GenerateFromType(typeof(PipeComponent));

            foreach (Column column in currentGrid.Columns)
            {
                column.Visible = false;
            }

            // Only the image, Name, Quantity, Zeta and Total columns are made visible, at visible
            // indexes 0 to 4 in that order. If one of the named columns is missing, the ones after
            // it move down one place.
            if (gridRow != null)
            {
                foreach (Column column in currentGrid.Columns)
                {
                    column.Visible = false;
                }

                {
                    var column = columnImage;
                    if (column != null)
                    {
                        column.Visible = true;
                        column.VisibleIndex = columnIndex++;
                        column.ReadOnly = true;
                        column.Width = 23;
                        column.VerticalAlignment = VerticalAlignment.Center;
                        column.HorizontalAlignment = HorizontalAlignment.Left;
                        column.CanBeGrouped = false;
                        column.CanBeSorted = false;
                        column.ReadOnly = true;
                        column.SortDirection = SortDirection.None;

                        // The header cell is looked up by the column's Index in the column manager
                        // row. The image and Name headers are left blank.
                        var columnManager = gridRow.Cells[column.Index];
                        columnManager.Value = String.Empty;
                        columnManager.VerticalAlignment = VerticalAlignment.Center;
                        columnManager.HorizontalAlignment = HorizontalAlignment.Center;
                    }
                }
                {
                    var column = currentGrid.Columns["Name"];
                    if (column != null)
                    {
                        column.Visible = true;
                        column.VisibleIndex = columnIndex++;
                        column.ReadOnly = true;
                        column.Width = 70;
                        column.VerticalAlignment = VerticalAlignment.Center;
                        column.HorizontalAlignment = HorizontalAlignment.Left;
                        var columnManager = gridRow.Cells[column.Index];
                        columnManager.Value = String.Empty;
                        columnManager.VerticalAlignment = VerticalAlignment.Center;
                        columnManager.HorizontalAlignment = HorizontalAlignment.Center;

                        column.WidthChanged -= updateWidths;
                        column.WidthChanged += updateWidths;
                    }
                }
                {
                    var column = currentGrid.Columns["Quantity"];
                    if (column != null)
                    {
                        column.Visible = true;
                        column.VisibleIndex = columnIndex++;
                        column.ReadOnly = true;
                        column.Width = 60;
                        column.FormatSpecifier = "#,##0.";
                        column.VerticalAlignment = VerticalAlignment.Center;
                        column.HorizontalAlignment = HorizontalAlignment.Center;
                        var columnManager = gridRow.Cells[column.Index];
                        columnManager.Value = Pelvirel.Valvestar.Core.Utils.GetResourceString("InletOutlet.Quantity_Header");
                        columnManager.VerticalAlignment = VerticalAlignment.Center;
                        columnManager.HorizontalAlignment = HorizontalAlignment.Center;

                        column.WidthChanged -= updateWidths;
                        column.WidthChanged += updateWidths;
                    }
                }
                {
                    var column = currentGrid.Columns["Zeta"];
                    if (column != null)
                    {
                        column.Visible = true;
                        column.VisibleIndex = columnIndex++;
                        column.ReadOnly = true;
                        column.Width = 60;
                        // Shows up to three decimals with digit grouping, so 0.12345 appears as
                        // "0.123".
                        column.FormatSpecifier = "#,##0.###";
                        column.VerticalAlignment = VerticalAlignment.Center;
                        column.HorizontalAlignment = HorizontalAlignment.Center;
                        var columnManager = gridRow.Cells[column.Index];
                        columnManager.Value = Pelvirel.Valvestar.Core.Utils.GetResourceString("InletOutlet.Zeta_Header");
                        columnManager.VerticalAlignment = VerticalAlignment.Center;
                        columnManager.HorizontalAlignment = HorizontalAlignment.Center;

                        column.WidthChanged -= updateWidths;
                        column.WidthChanged += updateWidths;
                    }
                }
                {
                    var column = currentGrid.Columns["Total"];
                    if (column != null)
                    {
                        column.Visible = true;
                        // Total takes the last visible index without incrementing, since no column
                        // follows it.
                        column.VisibleIndex = columnIndex;
                        column.ReadOnly = true;
                        column.Width = 60;
                        column.FormatSpecifier = "#,##0.###";
                        column.VerticalAlignment = VerticalAlignment.Center;
                        column.HorizontalAlignment = HorizontalAlignment.Center;
                        var columnManager = gridRow.Cells[column.Index];
                        columnManager.Value = Pelvirel.Valvestar.Core.Utils.GetResourceString("InletOutlet.Total_Header");
                        columnManager.VerticalAlignment = VerticalAlignment.Center;
                        columnManager.HorizontalAlignment = HorizontalAlignment.Center;

                        column.WidthChanged -= updateWidths;
                        column.WidthChanged += updateWidths;
                    }
                }
                // Grid size changes also resize the columns, as do the Resize and
                // ClientSizeChanged handlers wired up in InitializeComponent.
                currentGrid.ClientSizeChanged -= updateWidths;
                currentGrid.Resize -= updateWidths;
                currentGrid.ClientSizeChanged += updateWidths;
                currentGrid.Resize += updateWidths;

                segmentsBindingSource.DataMember = String.Empty;
                // The binding source is reattached to the pipe's list only after the columns
                // exist. The grid's DataSource is cleared first so that assigning the same binding
                // source again counts as a change.
                segmentsBindingSource.DataSource = _pipe.Components;

                currentGrid.DataSource = null;
                currentGrid.DataSource = segmentsBindingSource;
                currentGrid.ResumeLayout();
                currentGrid.Visible = true;

                // Sizes the columns once now that the grid is bound and visible.
                updateWidths(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Each new row takes its picture from the combo's image list, using the row's IconIndex
        /// cell. This relies on Initialize having set that ImageList and on IconIndex being an int
        /// within the list's range. The cell's value is cleared so only the image shows.
        /// </summary>
        private void gridSelectedPipeComponents_AddingDataRow(object sender, AddingDataRowEventArgs e)
        {
            if (e.DataRow != null)
            {
                int imageIndex = (int)e.DataRow.Cells["IconIndex"].Value;
                var cell = e.DataRow.Cells[columnImage.Index];
                cell.BackgroundImage = this.comboPipeComponents.ImageList.Images[imageIndex];
                cell.BackgroundImageAlignment = ContentAlignment.MiddleCenter;
                cell.Value = string.Empty;
            }
        }

        /// <summary>
        /// Passes the grid and the Name column's visible index to Utils.ResizeGridColumns, and does
        /// nothing when the Name column is absent.
        /// </summary>
        private void ResizeGridColumns()
        {
            var nameColumn = gridSelectedPipeComponents.Columns["Name"];
            if (nameColumn != null)
            {
                Utils.ResizeGridColumns(gridSelectedPipeComponents, nameColumn.VisibleIndex);
            }
        }

        private void gridSelectedPipeComponents_Resize(object sender, EventArgs e)
        {
            ResizeGridColumns();
        }

        private void gridSelectedPipeComponents_ClientSizeChanged(object sender, EventArgs e)
        {
            ResizeGridColumns();
        }

        /// <summary>
        /// Disposes the designer container, which owns segmentsBindingSource, before the base class
        /// disposes the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Top-docked controls stack in reverse order of Controls.Add, so
        /// labelAvailable, added last, sits at the top, panelButtonRemove docks at the bottom and
        /// the grid fills what remains. The labels' designer texts are replaced by resource strings
        /// in Initialize.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.labelAvailable = new System.Windows.Forms.Label();
            this.comboPipeComponents = new Xceed.Grid.Editors.GridComboBox();
            this.labelProperties = new System.Windows.Forms.Label();
            this.panelPipeProperties = new System.Windows.Forms.Panel();
            this.panelButtonSelect = new System.Windows.Forms.Panel();
            this.labelCount = new System.Windows.Forms.Label();
            this.txtUpDownCount = new System.Windows.Forms.NumericUpDown();
            this.pnlCountGap02 = new System.Windows.Forms.Panel();
            this.buttonSelect = new System.Windows.Forms.Button();
            this.labelSelected = new System.Windows.Forms.Label();
            this.gridSelectedPipeComponents = new Xceed.Grid.GridControl();
            this.columnImage = new Xceed.Grid.Column();
            this.rowSelectedDataTemplate = new Xceed.Grid.DataRow();
            this.cellrowSelectedDataTemplatecolumn1 = new Xceed.Grid.DataCell();
            this.rowSelectedColumnManager = new Xceed.Grid.ColumnManagerRow();
            this.cellrowSelectedColumnManagercolumn1 = new Xceed.Grid.ColumnManagerCell();
            this.panelButtonRemove = new System.Windows.Forms.Panel();
            this.labelTotal = new System.Windows.Forms.Label();
            this.labelTotalValue = new System.Windows.Forms.Label();
            this.buttonRemove = new System.Windows.Forms.Button();
            this.segmentsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.panelButtonSelect.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtUpDownCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridSelectedPipeComponents)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowSelectedDataTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowSelectedColumnManager)).BeginInit();
            this.panelButtonRemove.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.segmentsBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // labelAvailable
            // 
            this.labelAvailable.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelAvailable.Location = new System.Drawing.Point(0, 0);
            this.labelAvailable.Margin = new System.Windows.Forms.Padding(0);
            this.labelAvailable.Name = "labelAvailable";
            this.labelAvailable.Padding = new System.Windows.Forms.Padding(7, 0, 0, 7);
            this.labelAvailable.Size = new System.Drawing.Size(510, 25);
            this.labelAvailable.TabIndex = 0;
            this.labelAvailable.Text = "Available pipe components";
            this.labelAvailable.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // comboPipeComponents
            // 
            this.comboPipeComponents.Dock = System.Windows.Forms.DockStyle.Top;
            this.comboPipeComponents.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.comboPipeComponents.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPipeComponents.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.comboPipeComponents.FormattingEnabled = true;
            this.comboPipeComponents.IntegralHeight = false;
            this.comboPipeComponents.ItemHeight = 18;
            this.comboPipeComponents.Location = new System.Drawing.Point(0, 25);
            this.comboPipeComponents.Margin = new System.Windows.Forms.Padding(0);
            this.comboPipeComponents.MaxDropDownItems = 10;
            this.comboPipeComponents.Name = "comboPipeComponents";
            this.comboPipeComponents.Size = new System.Drawing.Size(510, 24);
            this.comboPipeComponents.TabIndex = 1;
            this.comboPipeComponents.SelectionChangeCommitted += new System.EventHandler(this.comboPipeComponents_SelectionChangeCommitted);
            // 
            // labelProperties
            // 
            this.labelProperties.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelProperties.Location = new System.Drawing.Point(0, 49);
            this.labelProperties.Margin = new System.Windows.Forms.Padding(0);
            this.labelProperties.Name = "labelProperties";
            this.labelProperties.Padding = new System.Windows.Forms.Padding(7, 0, 0, 7);
            this.labelProperties.Size = new System.Drawing.Size(510, 0);
            this.labelProperties.TabIndex = 3;
            this.labelProperties.Text = "Properties";
            this.labelProperties.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // panelPipeProperties
            // 
            this.panelPipeProperties.AutoSize = true;
            this.panelPipeProperties.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelPipeProperties.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelPipeProperties.Location = new System.Drawing.Point(0, 49);
            this.panelPipeProperties.Margin = new System.Windows.Forms.Padding(0);
            this.panelPipeProperties.MinimumSize = new System.Drawing.Size(0, 21);
            this.panelPipeProperties.Name = "panelPipeProperties";
            this.panelPipeProperties.Padding = new System.Windows.Forms.Padding(0, 7, 0, 5);
            this.panelPipeProperties.Size = new System.Drawing.Size(510, 21);
            this.panelPipeProperties.TabIndex = 4;
            // 
            // panelButtonSelect
            // 
            this.panelButtonSelect.Controls.Add(this.labelCount);
            this.panelButtonSelect.Controls.Add(this.txtUpDownCount);
            this.panelButtonSelect.Controls.Add(this.pnlCountGap02);
            this.panelButtonSelect.Controls.Add(this.buttonSelect);
            this.panelButtonSelect.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelButtonSelect.Location = new System.Drawing.Point(0, 70);
            this.panelButtonSelect.Margin = new System.Windows.Forms.Padding(0);
            this.panelButtonSelect.Name = "panelButtonSelect";
            this.panelButtonSelect.Size = new System.Drawing.Size(510, 21);
            this.panelButtonSelect.TabIndex = 15;
            // 
            // labelCount
            // 
            this.labelCount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelCount.Location = new System.Drawing.Point(0, 0);
            this.labelCount.Margin = new System.Windows.Forms.Padding(0);
            this.labelCount.Name = "labelCount";
            this.labelCount.Padding = new System.Windows.Forms.Padding(0, 0, 11, 0);
            this.labelCount.Size = new System.Drawing.Size(335, 21);
            this.labelCount.TabIndex = 0;
            this.labelCount.Text = "Count";
            this.labelCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtUpDownCount
            // 
            this.txtUpDownCount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtUpDownCount.Dock = System.Windows.Forms.DockStyle.Right;
            this.txtUpDownCount.Location = new System.Drawing.Point(335, 0);
            this.txtUpDownCount.Margin = new System.Windows.Forms.Padding(0);
            this.txtUpDownCount.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.txtUpDownCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtUpDownCount.Name = "txtUpDownCount";
            this.txtUpDownCount.Size = new System.Drawing.Size(50, 21);
            this.txtUpDownCount.TabIndex = 2;
            this.txtUpDownCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtUpDownCount.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // pnlCountGap02
            // 
            this.pnlCountGap02.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlCountGap02.Location = new System.Drawing.Point(385, 0);
            this.pnlCountGap02.Margin = new System.Windows.Forms.Padding(0);
            this.pnlCountGap02.Name = "pnlCountGap02";
            this.pnlCountGap02.Size = new System.Drawing.Size(8, 21);
            this.pnlCountGap02.TabIndex = 3;
            // 
            // buttonSelect
            // 
            this.buttonSelect.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonSelect.Location = new System.Drawing.Point(393, 0);
            this.buttonSelect.Name = "buttonSelect";
            this.buttonSelect.Size = new System.Drawing.Size(117, 21);
            this.buttonSelect.TabIndex = 4;
            this.buttonSelect.Text = "Select";
            this.buttonSelect.Click += new System.EventHandler(this.buttonSelect_Click);
            // 
            // labelSelected
            // 
            this.labelSelected.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelSelected.Location = new System.Drawing.Point(0, 91);
            this.labelSelected.Margin = new System.Windows.Forms.Padding(0);
            this.labelSelected.Name = "labelSelected";
            this.labelSelected.Padding = new System.Windows.Forms.Padding(7, 0, 0, 7);
            this.labelSelected.Size = new System.Drawing.Size(510, 20);
            this.labelSelected.TabIndex = 16;
            this.labelSelected.Text = "Selected components";
            // 
            // gridSelectedPipeComponents
            // 
            this.gridSelectedPipeComponents.AllowCellNavigation = false;
            this.gridSelectedPipeComponents.BackColor = System.Drawing.SystemColors.Control;
            this.gridSelectedPipeComponents.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.gridSelectedPipeComponents.Columns.Add(this.columnImage);
            this.gridSelectedPipeComponents.DataRowTemplate = this.rowSelectedDataTemplate;
            this.gridSelectedPipeComponents.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridSelectedPipeComponents.FixedHeaderRows.Add(this.rowSelectedColumnManager);
            this.gridSelectedPipeComponents.Location = new System.Drawing.Point(0, 111);
            this.gridSelectedPipeComponents.Margin = new System.Windows.Forms.Padding(0);
            this.gridSelectedPipeComponents.Name = "gridSelectedPipeComponents";
            this.gridSelectedPipeComponents.ReadOnly = true;
            this.gridSelectedPipeComponents.RowSelectorPane.Visible = false;
            this.gridSelectedPipeComponents.ScrollBars = Xceed.Grid.GridScrollBars.Vertical;
            this.gridSelectedPipeComponents.SelectionMode = System.Windows.Forms.SelectionMode.One;
            this.gridSelectedPipeComponents.Size = new System.Drawing.Size(510, 181);
            this.gridSelectedPipeComponents.TabIndex = 17;
            this.gridSelectedPipeComponents.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.gridSelectedPipeComponents.Resize += new System.EventHandler(this.gridSelectedPipeComponents_Resize);
            this.gridSelectedPipeComponents.AddingDataRow += new Xceed.Grid.AddingDataRowEventHandler(this.gridSelectedPipeComponents_AddingDataRow);
            this.gridSelectedPipeComponents.ClientSizeChanged += new System.EventHandler(this.gridSelectedPipeComponents_ClientSizeChanged);
            // 
            // columnImage
            // 
            this.columnImage.MaxWidth = 23;
            this.columnImage.MinWidth = 23;
            this.columnImage.Title = "";
            this.columnImage.VisibleIndex = 0;
            this.columnImage.Width = 23;
            this.columnImage.Initialize("column1", typeof(string));
            // 
            // rowSelectedDataTemplate
            // 
            this.rowSelectedDataTemplate.AutoHeightMode = Xceed.Grid.AutoHeightMode.ValueOnly;
            this.rowSelectedDataTemplate.BackColor = System.Drawing.SystemColors.Window;
            this.rowSelectedDataTemplate.Cells.Add(this.cellrowSelectedDataTemplatecolumn1);
            this.rowSelectedDataTemplate.MinHeight = 21;
            this.rowSelectedDataTemplate.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;
            this.cellrowSelectedDataTemplatecolumn1.Initialize("column1");
            // 
            // rowSelectedColumnManager
            // 
            this.rowSelectedColumnManager.AutoHeightMode = Xceed.Grid.AutoHeightMode.ValueOnly;
            this.rowSelectedColumnManager.Cells.Add(this.cellrowSelectedColumnManagercolumn1);
            this.rowSelectedColumnManager.MinHeight = 22;
            this.cellrowSelectedColumnManagercolumn1.Initialize("column1");
            // 
            // panelButtonRemove
            // 
            this.panelButtonRemove.Controls.Add(this.labelTotal);
            this.panelButtonRemove.Controls.Add(this.labelTotalValue);
            this.panelButtonRemove.Controls.Add(this.buttonRemove);
            this.panelButtonRemove.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtonRemove.Location = new System.Drawing.Point(0, 292);
            this.panelButtonRemove.Margin = new System.Windows.Forms.Padding(0);
            this.panelButtonRemove.Name = "panelButtonRemove";
            this.panelButtonRemove.Padding = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.panelButtonRemove.Size = new System.Drawing.Size(510, 29);
            this.panelButtonRemove.TabIndex = 18;
            // 
            // labelTotal
            // 
            this.labelTotal.AutoSize = true;
            this.labelTotal.Dock = System.Windows.Forms.DockStyle.Right;
            this.labelTotal.Location = new System.Drawing.Point(331, 4);
            this.labelTotal.Margin = new System.Windows.Forms.Padding(0);
            this.labelTotal.Name = "labelTotal";
            this.labelTotal.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.labelTotal.Size = new System.Drawing.Size(36, 13);
            this.labelTotal.TabIndex = 5;
            this.labelTotal.Text = "Total";
            this.labelTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labelTotalValue
            // 
            this.labelTotalValue.AutoSize = true;
            this.labelTotalValue.Dock = System.Windows.Forms.DockStyle.Right;
            this.labelTotalValue.Location = new System.Drawing.Point(367, 4);
            this.labelTotalValue.Margin = new System.Windows.Forms.Padding(0);
            this.labelTotalValue.Name = "labelTotalValue";
            this.labelTotalValue.Padding = new System.Windows.Forms.Padding(0, 0, 15, 0);
            this.labelTotalValue.Size = new System.Drawing.Size(26, 13);
            this.labelTotalValue.TabIndex = 6;
            this.labelTotalValue.Text = "-";
            this.labelTotalValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // buttonRemove
            // 
            this.buttonRemove.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonRemove.Location = new System.Drawing.Point(393, 4);
            this.buttonRemove.Name = "buttonRemove";
            this.buttonRemove.Size = new System.Drawing.Size(117, 21);
            this.buttonRemove.TabIndex = 4;
            this.buttonRemove.Text = "Remove";
            this.buttonRemove.Click += new System.EventHandler(this.buttonRemove_Click);
            // 
            // segmentsBindingSource
            // 
            this.segmentsBindingSource.DataSource = typeof(Pelvirel.Valvestar.Core.Pipes.PipeComponent);
            // 
            // PipeSegmentsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridSelectedPipeComponents);
            this.Controls.Add(this.panelButtonRemove);
            this.Controls.Add(this.labelSelected);
            this.Controls.Add(this.panelButtonSelect);
            this.Controls.Add(this.panelPipeProperties);
            this.Controls.Add(this.labelProperties);
            this.Controls.Add(this.comboPipeComponents);
            this.Controls.Add(this.labelAvailable);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "PipeSegmentsControl";
            this.Size = new System.Drawing.Size(510, 321);
            this.panelButtonSelect.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtUpDownCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridSelectedPipeComponents)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowSelectedDataTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowSelectedColumnManager)).EndInit();
            this.panelButtonRemove.ResumeLayout(false);
            this.panelButtonRemove.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.segmentsBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
