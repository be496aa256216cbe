/*
 * Shows and edits one pipe: an enable checkbox, a DN combo box, a grid of diameter, roughness,
 * length and max-length rows with unit cells, an edit button, a read-only resistance line and a
 * pipe picture. A caller pushes values in through the IPipeView properties. For the four grid
 * values the control keeps private copies that XceedGridUnitController binds to their value and
 * unit cells. Edits made in those cells raise events on the copies, and the control re-raises them
 * as its own events. The enabled state drives the picture and decides which inputs accept input.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Pelvirel.Valvestar.UI.Components;
using Pelvirel.Valvestar.Core.Units;

namespace Pelvirel.Valvestar.UI.Pipeline
{
    /// <summary>
    /// Every public event is raised with this control as sender and EventArgs.Empty. Handlers
    /// therefore learn only that something changed and must read the matching property to get the
    /// new value.
    /// </summary>
    public class PipeControl : UserControl, IPipeView
    {
        /// <summary>
        /// This field backs the PipeKind getter. Before the first set it holds the enum's default
        /// value, while the designer gives the picture PipeKindEnum.Pipe2, so the two can differ
        /// until PipeKind is assigned.
        /// </summary>
        private PipeKindEnum _pipeKind;

        /// <summary>
        /// One controller is shared by all four value/unit cell pairs. A pair is registered when
        /// its property first gets a non-null value, and it is unregistered by its value cell when
        /// that property is set to null.
        /// </summary>
        private XceedGridUnitController unitController = new XceedGridUnitController();


        public PipeControl()
        {
            // This must run before InitializeComponent, which creates the grids.
            Utils.RegisterXceedComponents();
            
            InitializeComponent();
            // SetupControls touches the checkbox and the button, so it has to follow
            // InitializeComponent, which creates them.
            SetupControls();
            // Columns can only be fitted once InitializeComponent has created the grids.
            ResizeGridColumns();
        }

        /// <summary>
        /// This clears only outside subscribers. The internal handlers on the checkbox and the unit
        /// items stay attached.
        /// </summary>
        public void DropSubscribers()
        {
            // Checkbox clicks still update the picture and enable or disable the inputs after
            // this; only the notifications stop.
            PipeEnabledChanged = null;
            DnSelectedChanged = null;
            DiameterChanged = null;
            DiameterSelectedUnitChanged = null;
            RoughnessChanged = null;
            LengthChanged = null;
            LengthSelectedUnitChanged = null;
            EditPipe = null;
        }

        private void SetupControls()
        {
            // The checkbox handler is attached only after this line, so this first set disables
            // the inputs without going through SelectedCheck_Changed. No outside subscribers exist
            // yet, so no one else hears it.
            PipeEnabled = false;
            checkPipeEnabled.CheckedChanged += SelectedCheck_Changed;

            // The resource text replaces the designer's placeholder text on the button.
            buttonEditPipe.Text = Pelvirel.Valvestar.Core.Utils.GetResourceString("Outlet.Pipe.EditPipe");
        }

        /// <summary>
        /// The grid height is fitted before the columns, since the column fit depends on the final
        /// size.
        /// </summary>
        private void ResizeGridColumns()
        {
            Utils.SetActualGridHeight(gridLayout);
            Utils.ResizeGridColumns(gridLayout, columnValue.VisibleIndex);
        }

        /// <summary>
        /// This does the same fit as ResizeGridColumns, but for the bottom grid, keyed on its only
        /// column, the resistance column.
        /// </summary>
        private void ResizeBottomGridColumns()
        {
            Utils.SetActualGridHeight(gridBottom);
            Utils.ResizeGridColumns(gridBottom, columnPipeResistance.VisibleIndex);
        }

        #region IPipeView Members

        public PipeKindEnum PipeKind
        {
            get { return _pipeKind; }
            // The value is stored even when the picture control is absent, so the getter still
            // returns it.
            set
            {
                _pipeKind = value;
                if (pipeImageControl != null)
                    pipeImageControl.PipeKind = _pipeKind;
            }
        }

        /// <summary>
        /// The checkbox has UseMnemonic off, so an ampersand in the designation shows literally.
        /// </summary>
        public string PipeDesignation { set { checkPipeEnabled.Text = value; } }
        
        public bool PipeEnabled
        {
            // No field backs this property, so the checkbox state is the single source and the
            // getter sees user clicks at once.
            get { return checkPipeEnabled.Checked; }
            set
            {
                // The setter always raises PipeEnabledChanged, even when the value is unchanged.
                // Setting Checked can also trigger SelectedCheck_Changed, which runs this setter
                // again.
                checkPipeEnabled.Checked = value;
                OnPipeEnabledChanged();
            }
        }

        public event EventHandler PipeEnabledChanged;

        public string PipeResistance
        {
            // This is preformatted text shown as given. The property is write-only.
            set { cellPipeResistanse_Value.Value = value; }
        }

        public string[] DnList
        {
            set
            {
                _dnList = value;
                // Both pairs hold redraw and layout until the list is rebuilt. EndUpdate and
                // ResumeLayout below must stay paired with them if the code in between changes.
                comboDn.SuspendLayout();
                comboDn.BeginUpdate();
                // The typed or selected DN text is saved and restored around the refill so
                // replacing the list does not wipe it. Restoring it bypasses DnSelected, so no
                // DnSelectedChanged is raised.
                string prev = comboDn.Text;
                comboDn.SelectedIndex = -1;
                comboDn.Items.Clear();
                // A null list leaves one empty item rather than an empty drop-down.
                comboDn.Items.AddRange(value ?? new string[] { String.Empty });
                // The combo box keeps its default editable style. If prev matches an item,
                // WinForms selects that item; otherwise prev stays as free text.
                comboDn.Text = prev;
                comboDn.EndUpdate();
                comboDn.ResumeLayout(false);
            }
        }

        /// <summary>
        /// gridLayout is refitted on both Resize and ClientSizeChanged, since the client area can
        /// change, for example when scrollbars appear, without the control itself being resized.
        /// </summary>
        private void gridLayout_ClientSizeChanged(object sender, EventArgs e)
        {
            ResizeGridColumns();
        }

        /// <summary>
        /// For a user click, CheckedChanged lands here, the setter writes the same Checked value
        /// with no new event, and PipeEnabledChanged is raised once. When code changes the value,
        /// for example from false to true, this nested run raises once, and the outer setter then
        /// raises again, so subscribers hear it twice.
        /// </summary>
        private void SelectedCheck_Changed(object sender, EventArgs e)
        {
            PipeEnabled = checkPipeEnabled.Checked;
        }

        private void gridLayout_Resize(object sender, EventArgs e)
        {
            ResizeGridColumns();
        }

        private void rowGridLayout_HeightChanged(object sender, EventArgs e)
        {
            // The length row auto-sizes to its content between 21 and 100 pixels, and any change
            // in its height changes the grid height.
            ResizeGridColumns();
        }

        private void gridBottom_Resize(object sender, EventArgs e)
        {
            ResizeBottomGridColumns();
        }

        private void gridBottom_ClientSizeChanged(object sender, EventArgs e)
        {
            ResizeBottomGridColumns();
        }

        string[] _dnList;

        private string _dnSelected = String.Empty;

        public string DnSelected
        {
            get { return _dnSelected; }
            set
            {
                // The event fires only on an actual change, compared as ordinal strings. This
                // stops repeated Leave or commit events from re-notifying.
                if (_dnSelected != value)
                {
                    _dnSelected = value;
                    // When the change comes from the combo box itself, this writes back the same
                    // text. When it comes from a caller, it puts the new text in the box.
                    comboDn.Text = _dnSelected;
                    OnDnSelectedChanged();
                }
            }
        }

        public event EventHandler DnSelectedChanged;


        private Diameter _diameter;

        public Diameter Diameter
        {
            get { return _diameter; }
            set
            {
                if (value != null)
                {
                    // The first non-null value creates a private copy and registers it with
                    // unitController. The caller's object is never kept, and the getter returns
                    // the copy.
                    if (_diameter == null)
                    {
                        // value[value.SelectedUnit] reads the caller's number in the caller's
                        // selected unit. The copy therefore starts with the same number and the
                        // same unit as the caller's object.
                        _diameter = new Diameter(value[value.SelectedUnit], value.SelectedUnit);
                        unitController.Register(cellDiameter_Value, cellDiameter_Unit, _diameter, null);
                        _diameter.SelectedUnitChanged += Diameter_SelectedUnitChanged;
                        _diameter.Changed += Diameter_Changed;
                    }
                    else
                    {
                        // Later values are written into the same instance rather than replacing
                        // it. This keeps the unitController registration and both handlers
                        // attached.
                        _diameter.SetValueWithoutEvent(value[value.SelectedUnit], value.SelectedUnit);
                        _diameter.Update();
                    }
                }
                else if (_diameter != null)
                {
                    // Handlers are detached and the cell pair unregistered before the copy is
                    // dropped, so a later non-null set starts over with a fresh copy and a fresh
                    // registration. Setting null while nothing is held does nothing.
                    _diameter.Changed -= Diameter_Changed;
                    _diameter.SelectedUnitChanged -= Diameter_SelectedUnitChanged;
                    unitController.UnRegisterByValueCell(cellDiameter_Value);
                    _diameter = null;
                }
            }
        }

        private void Diameter_Changed(object sender, EventArgs e)
        {
            OnDiameterChanged();
        }

        public event EventHandler DiameterChanged;

        private void Diameter_SelectedUnitChanged(object sender, EventArgs e)
        {
            OnDiameterSelectedUnitChanged();
        }

        public event EventHandler DiameterSelectedUnitChanged;


        private ItemWithoutUnit _roughness;

        public ItemWithoutUnit Roughness
        {
            get { return _roughness; }
            set
            {
                if (value != null)
                {
                    if (_roughness == null)
                    {
                        // ItemWithoutUnit is built from the number alone. Only Changed is hooked
                        // because the roughness unit cell is read-only in the designer.
                        _roughness = new ItemWithoutUnit(value[value.SelectedUnit]);
                        unitController.Register(cellRoughness_Value, cellRoughness_Unit, _roughness, null);
                        _roughness.Changed += Roughness_Changed;
                    }
                    else
                    {
                        // Updates still pass the caller's SelectedUnit, although the copy was
                        // first built from the number alone.
                        _roughness.SetValueWithoutEvent(value[value.SelectedUnit], value.SelectedUnit);
                        _roughness.Update();
                    }
                }
                else if (_roughness != null)
                {
                    // Only Changed was hooked for roughness, so only Changed is detached.
                    _roughness.Changed -= Roughness_Changed;
                    unitController.UnRegisterByValueCell(cellRoughness_Value);
                    _roughness = null;
                }
            }
        }

        private void Roughness_Changed(object sender, EventArgs e)
        {
            OnRoughnessChanged();
        }

        public event EventHandler RoughnessChanged;



        /// <summary>
        /// Length follows the same copy-and-register pattern as Diameter. Its unit changes also
        /// move the max-length row to the same unit.
        /// </summary>
        private Length _length;

        public Length Length
        {
            get { return _length; }
            set
            {
                if (value != null)
                {
                    if (_length == null)
                    {
                        _length = new Length(value[value.SelectedUnit], value.SelectedUnit);
                        unitController.Register(cellLength_Value, cellLength_Unit, _length, null);
                        _length.SelectedUnitChanged += Length_SelectedUnitChanged;
                        _length.Changed += Length_Changed;
                    }
                    else
                    {
                        _length.SetValueWithoutEvent(value[value.SelectedUnit], value.SelectedUnit);
                        _length.Update();
                    }
                }
                else if (_length != null)
                {
                    _length.Changed -= Length_Changed;
                    _length.SelectedUnitChanged -= Length_SelectedUnitChanged;
                    unitController.UnRegisterByValueCell(cellLength_Value);
                    _length = null;
                }
            }
        }

        private void Length_Changed(object sender, EventArgs e)
        {
            OnLengthChanged();
        }

        public event EventHandler LengthChanged;

        private void Length_SelectedUnitChanged(object sender, EventArgs e)
        {
            // Max length is moved to the length's unit before outside subscribers hear of the unit
            // change. Subscribers therefore see both rows in the same unit.
            UpdateMaxLengthUnit();
            OnLengthSelectedUnitChanged();
        }

        public event EventHandler LengthSelectedUnitChanged;

        /// <summary>
        /// This value is registered with unitController like the others, but no handlers are
        /// attached, so nothing in the max-length row reaches outside subscribers.
        /// </summary>
        private Length _maxLength;

        /// <summary>
        /// This property is write-only and raises no events. Its row is read-only in the designer.
        /// </summary>
        public Length MaxLength
        {
            set
            {
                if (value != null)
                {
                    if (_maxLength == null)
                    {
                        // The copy is built in the caller's unit first; UpdateMaxLengthUnit below
                        // then switches it to the length's unit if a length exists. For example,
                        // with the length in unit A and a max length passed in unit B, the copy is
                        // made in B and then set to A.
                        _maxLength = new Length(value[value.SelectedUnit], value.SelectedUnit);
                        unitController.Register(cellMaxLength_Value, cellMaxLength_Unit, _maxLength, null);
                    }
                    else
                    {
                        _maxLength.SetValueWithoutEvent(value[value.SelectedUnit], value.SelectedUnit);
                        _maxLength.Update();
                    }
                    // A max length shown next to a length always uses the length's unit, whatever
                    // unit the caller passed.
                    UpdateMaxLengthUnit();
                }
                else if ( _maxLength != null)
                {
                    // No handlers were attached to this copy, so unregistering the cell pair is
                    // all that remains before dropping it.
                    unitController.UnRegisterByValueCell(cellMaxLength_Value);
                    _maxLength = null;
                }
            }
        }

        private void UpdateMaxLengthUnit()
        {
            // This does nothing until both values exist. If MaxLength arrives before Length, it
            // keeps its own unit until the length unit changes or MaxLength is set again.
            if (_length != null && _maxLength != null)
            {
                _maxLength.SelectedUnit = _length.SelectedUnit;
                _maxLength.Update();
            }
        }

        /// <summary>
        /// This disables every input except the checkbox.
        /// </summary>
        private void DisableControl()
        {
            comboDn.Enabled = false;
            gridLayout.Enabled = false;
            buttonEditPipe.Enabled = false;
            gridBottom.Enabled = false;
        }


        /// <summary>
        /// This mirrors DisableControl. Any input added to one list has to be added to the other,
        /// or it stays stuck in one state.
        /// </summary>
        private void EnableControl()
        {
            comboDn.Enabled = true;
            gridLayout.Enabled = true;
            buttonEditPipe.Enabled = true;
            gridBottom.Enabled = true;
        }


        private void comboDn_Leave(object sender, EventArgs e)
        {
            // This covers free-typed text, which SelectionChangeCommitted never reports.
            DnSelected = comboDn.Text;
        }

        /// <summary>
        /// The control does no editing itself; it only tells subscribers that the button was
        /// clicked.
        /// </summary>
        private void buttonEditPipe_Click(object sender, EventArgs e)
        {
            OnEditPipe();
        }

        public event EventHandler EditPipe;

        protected void OnPipeEnabledChanged()
        {
            // The picture and the enabled state of the inputs are updated before subscribers are
            // told. The checkbox itself is never disabled, so the pipe can always be switched back
            // on.
            pipeImageControl.PipeEnabled = PipeEnabled;
            // This reads PipeEnabled, which is the checkbox state, so the branch follows whatever
            // the checkbox shows at this moment.
            if (PipeEnabled)
                EnableControl();
            else
                DisableControl();
            if (PipeEnabledChanged != null)
                PipeEnabledChanged(this, EventArgs.Empty);
        }

        protected void OnDnSelectedChanged()
        {
            if (DnSelectedChanged != null)
                DnSelectedChanged(this, EventArgs.Empty);
        }

        protected void OnDiameterChanged()
        {
            if (DiameterChanged != null)
                DiameterChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Unlike OnDiameterChanged, this method is private, so a derived class cannot raise
        /// DiameterSelectedUnitChanged itself. The same holds for the roughness and length-unit
        /// raisers.
        /// </summary>
        private void OnDiameterSelectedUnitChanged()
        {
            if (DiameterSelectedUnitChanged != null)
                DiameterSelectedUnitChanged(this, EventArgs.Empty);
        }

        private void OnRoughnessChanged()
        {
            if (RoughnessChanged != null)
                RoughnessChanged(this, EventArgs.Empty);
        }

        protected void OnLengthChanged()
        {
            if (LengthChanged != null)
                LengthChanged(this, EventArgs.Empty);
        }

        private void OnLengthSelectedUnitChanged()
        {
            if (LengthSelectedUnitChanged != null)
                LengthSelectedUnitChanged(this, EventArgs.Empty);
        }

        protected void OnEditPipe()
        {
            if (EditPipe != null)
                EditPipe(this, EventArgs.Empty);
        }
        #endregion

        private void comboDn_TextChanged(object sender, EventArgs e)
        {
           
        }

        /// <summary>
        /// Items come only from DnList, which holds strings, so the cast matches. With no item
        /// selected, SelectedItem is null and null is passed on to DnSelected.
        /// </summary>
        private void comboDn_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // This covers picks from the list, where Text may not be updated yet when the commit
            // event fires.
            DnSelected = (string)comboDn.SelectedItem;
        }

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;
        private Xceed.Grid.GridControl gridLayout;
        private Xceed.Grid.DataRow dataRowTemplate1;
        private Xceed.Grid.ColumnManagerRow columnManagerRow1;
        private Xceed.Grid.ValueRow rowLength;
        private Xceed.Grid.Column columnValue;
        private Xceed.Grid.DataCell celldataRowTemplate1column2;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column2;
        private Xceed.Grid.ValueCell cellLength_Value;
        private Xceed.Grid.Column columnUnit;
        private Xceed.Grid.DataCell celldataRowTemplate1column3;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column3;
        private Xceed.Grid.ValueCell cellLength_Unit;
        private System.Windows.Forms.Panel panelGridContainer;
        private PipeImageControl pipeImageControl;
        private Xceed.Grid.ValueRow rowMaxLength;
        private Xceed.Grid.ValueCell cellMaxLength_Value;
        private Xceed.Grid.ValueCell cellMaxLength_Unit;
        private System.Windows.Forms.Panel panelButton;
        private System.Windows.Forms.Button buttonEditPipe;
        private System.Windows.Forms.Panel panelBottomGrid;
        private Xceed.Grid.GridControl gridBottom;
        private Xceed.Grid.DataRow dataRowTemplate2;
        private Xceed.Grid.ColumnManagerRow columnManagerRow2;
        private Xceed.Grid.ValueRow rowPipeResistance;
        private Xceed.Grid.Column columnPipeResistance;
        private Xceed.Grid.DataCell celldataRowTemplate2column1;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow2column1;
        private Xceed.Grid.ValueCell cellPipeResistanse_Value;
        private System.Windows.Forms.Label labelBottomLeftLine;
        private System.Windows.Forms.Label labelTopLeftLine;
        private System.Windows.Forms.Panel panelTopContainer;
        private System.Windows.Forms.CheckBox checkPipeEnabled;
        private System.Windows.Forms.Panel panelLeftGap;
        private System.Windows.Forms.ComboBox comboDn;
        private System.Windows.Forms.Panel panelRightGap;
        private Xceed.Grid.ValueRow rowDiameter;
        private Xceed.Grid.ValueCell cellDiameter_Value;
        private Xceed.Grid.ValueCell cellDiameter_Unit;
        private Xceed.Grid.ValueRow rowRoughness;
        private Xceed.Grid.ValueCell cellRoughness_Value;
        private Xceed.Grid.ValueCell cellRoughness_Unit;

        /// <summary>
        /// Child controls added to Controls are disposed by the base class. The components
        /// container matters only for non-control components placed on it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both grids show their values in footer rows: diameter, roughness, length and max length
        /// in gridLayout, and resistance in gridBottom. Their column-manager header rows are
        /// hidden, and cells are tied to columns by the names passed to Initialize. WinForms docks
        /// from the last-added control back to the first. So panelTopContainer takes the top,
        /// panelBottomGrid takes the bottom, and pipeImageControl fills what remains.
        /// </summary>
        private void InitializeComponent()
        {
            this.gridLayout = new Xceed.Grid.GridControl();
            this.columnValue = new Xceed.Grid.Column();
            this.columnUnit = new Xceed.Grid.Column();
            this.dataRowTemplate1 = new Xceed.Grid.DataRow();
            this.celldataRowTemplate1column2 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column3 = new Xceed.Grid.DataCell();
            this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
            this.cellcolumnManagerRow1column2 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column3 = new Xceed.Grid.ColumnManagerCell();
            this.rowDiameter = new Xceed.Grid.ValueRow();
            this.cellDiameter_Value = new Xceed.Grid.ValueCell();
            this.cellDiameter_Unit = new Xceed.Grid.ValueCell();
            this.rowRoughness = new Xceed.Grid.ValueRow();
            this.cellRoughness_Value = new Xceed.Grid.ValueCell();
            this.cellRoughness_Unit = new Xceed.Grid.ValueCell();
            this.rowLength = new Xceed.Grid.ValueRow();
            this.cellLength_Value = new Xceed.Grid.ValueCell();
            this.cellLength_Unit = new Xceed.Grid.ValueCell();
            this.rowMaxLength = new Xceed.Grid.ValueRow();
            this.cellMaxLength_Value = new Xceed.Grid.ValueCell();
            this.cellMaxLength_Unit = new Xceed.Grid.ValueCell();
            this.panelGridContainer = new System.Windows.Forms.Panel();
            this.panelButton = new System.Windows.Forms.Panel();
            this.buttonEditPipe = new System.Windows.Forms.Button();
            this.panelBottomGrid = new System.Windows.Forms.Panel();
            this.gridBottom = new Xceed.Grid.GridControl();
            this.columnPipeResistance = new Xceed.Grid.Column();
            this.dataRowTemplate2 = new Xceed.Grid.DataRow();
            this.celldataRowTemplate2column1 = new Xceed.Grid.DataCell();
            this.columnManagerRow2 = new Xceed.Grid.ColumnManagerRow();
            this.cellcolumnManagerRow2column1 = new Xceed.Grid.ColumnManagerCell();
            this.rowPipeResistance = new Xceed.Grid.ValueRow();
            this.cellPipeResistanse_Value = new Xceed.Grid.ValueCell();
            this.labelBottomLeftLine = new System.Windows.Forms.Label();
            this.labelTopLeftLine = new System.Windows.Forms.Label();
            this.panelTopContainer = new System.Windows.Forms.Panel();
            this.comboDn = new System.Windows.Forms.ComboBox();
            this.checkPipeEnabled = new System.Windows.Forms.CheckBox();
            this.panelLeftGap = new System.Windows.Forms.Panel();
            this.panelRightGap = new System.Windows.Forms.Panel();
            this.pipeImageControl = new PipeImageControl();
            ((System.ComponentModel.ISupportInitialize)(this.gridLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowDiameter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowRoughness)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowMaxLength)).BeginInit();
            this.panelGridContainer.SuspendLayout();
            this.panelButton.SuspendLayout();
            this.panelBottomGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridBottom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowPipeResistance)).BeginInit();
            this.panelTopContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridLayout
            // 
            this.gridLayout.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.gridLayout.Columns.Add(this.columnValue);
            this.gridLayout.Columns.Add(this.columnUnit);
            this.gridLayout.DataRowTemplate = this.dataRowTemplate1;
            this.gridLayout.Dock = System.Windows.Forms.DockStyle.Top;
            this.gridLayout.FixedHeaderRows.Add(this.columnManagerRow1);
            this.gridLayout.FooterRows.Add(this.rowDiameter);
            this.gridLayout.FooterRows.Add(this.rowRoughness);
            this.gridLayout.FooterRows.Add(this.rowLength);
            this.gridLayout.FooterRows.Add(this.rowMaxLength);
            this.gridLayout.GridLineBackColor = System.Drawing.SystemColors.Window;
            this.gridLayout.Location = new System.Drawing.Point(0, 0);
            this.gridLayout.Margin = new System.Windows.Forms.Padding(0);
            this.gridLayout.MinimumSize = new System.Drawing.Size(0, 60);
            this.gridLayout.Name = "gridLayout";
            this.gridLayout.RowSelectorPane.Visible = false;
            this.gridLayout.SingleClickEdit = true;
            this.gridLayout.Size = new System.Drawing.Size(376, 80);
            this.gridLayout.TabIndex = 0;
            this.gridLayout.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
            this.gridLayout.Resize += new System.EventHandler(this.gridLayout_Resize);
            this.gridLayout.ClientSizeChanged += new System.EventHandler(this.gridLayout_ClientSizeChanged);
            // 
            // columnValue
            // 
            this.columnValue.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
            this.columnValue.VisibleIndex = 0;
            this.columnValue.Width = 75;
            this.columnValue.Initialize("column2", typeof(string));
            // 
            // columnUnit
            // 
            this.columnUnit.VisibleIndex = 1;
            this.columnUnit.Width = 55;
            this.columnUnit.Initialize("column3", typeof(string));
            // 
            // dataRowTemplate1
            // 
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column2);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column3);
            this.dataRowTemplate1.MaxHeight = 0;
            this.celldataRowTemplate1column2.Initialize("column2");
            this.celldataRowTemplate1column3.Initialize("column3");
            // 
            // columnManagerRow1
            // 
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column2);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column3);
            this.columnManagerRow1.Visible = false;
            this.cellcolumnManagerRow1column2.Initialize("column2");
            this.cellcolumnManagerRow1column3.Initialize("column3");
            // 
            // rowDiameter
            // 
            this.rowDiameter.BackColor = System.Drawing.SystemColors.Window;
            this.rowDiameter.Cells.Add(this.cellDiameter_Value);
            this.rowDiameter.Cells.Add(this.cellDiameter_Unit);
            this.rowDiameter.Height = 21;
            this.cellDiameter_Value.Initialize("column2");
            this.cellDiameter_Unit.Initialize("column3");
            // 
            // rowRoughness
            // 
            this.rowRoughness.Cells.Add(this.cellRoughness_Value);
            this.rowRoughness.Cells.Add(this.cellRoughness_Unit);
            this.rowRoughness.MinHeight = 21;
            this.cellRoughness_Value.Initialize("column2");
            this.cellRoughness_Unit.CanBeCurrent = false;
            this.cellRoughness_Unit.ReadOnly = true;
            this.cellRoughness_Unit.Initialize("column3");
            // 
            // rowLength
            // 
            this.rowLength.AutoHeightMode = Xceed.Grid.AutoHeightMode.AllContent;
            this.rowLength.BackColor = System.Drawing.SystemColors.Window;
            this.rowLength.Cells.Add(this.cellLength_Value);
            this.rowLength.Cells.Add(this.cellLength_Unit);
            this.rowLength.MaxHeight = 100;
            this.rowLength.MinHeight = 21;
            this.rowLength.HeightChanged += new System.EventHandler(this.rowGridLayout_HeightChanged);
            this.cellLength_Value.Initialize("column2");
            this.cellLength_Unit.Initialize("column3");
            // 
            // rowMaxLength
            // 
            this.rowMaxLength.BackColor = System.Drawing.SystemColors.Window;
            this.rowMaxLength.CanBeCurrent = false;
            this.rowMaxLength.Cells.Add(this.cellMaxLength_Value);
            this.rowMaxLength.Cells.Add(this.cellMaxLength_Unit);
            this.rowMaxLength.MaxHeight = 100;
            this.rowMaxLength.MinHeight = 21;
            this.rowMaxLength.ReadOnly = true;
            this.cellMaxLength_Value.Initialize("column2");
            this.cellMaxLength_Unit.Initialize("column3");
            // 
            // panelGridContainer
            // 
            this.panelGridContainer.AutoSize = true;
            this.panelGridContainer.Controls.Add(this.gridLayout);
            this.panelGridContainer.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelGridContainer.Location = new System.Drawing.Point(9, 42);
            this.panelGridContainer.Margin = new System.Windows.Forms.Padding(0);
            this.panelGridContainer.Name = "panelGridContainer";
            this.panelGridContainer.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.panelGridContainer.Size = new System.Drawing.Size(377, 80);
            this.panelGridContainer.TabIndex = 1;
            // 
            // panelButton
            // 
            this.panelButton.Controls.Add(this.buttonEditPipe);
            this.panelButton.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelButton.Location = new System.Drawing.Point(9, 122);
            this.panelButton.Margin = new System.Windows.Forms.Padding(0);
            this.panelButton.Name = "panelButton";
            this.panelButton.Size = new System.Drawing.Size(377, 45);
            this.panelButton.TabIndex = 4;
            // 
            // buttonEditPipe
            // 
            this.buttonEditPipe.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.buttonEditPipe.BackColor = System.Drawing.SystemColors.Control;
            this.buttonEditPipe.Location = new System.Drawing.Point(138, 10);
            this.buttonEditPipe.Margin = new System.Windows.Forms.Padding(0);
            this.buttonEditPipe.Name = "buttonEditPipe";
            this.buttonEditPipe.Size = new System.Drawing.Size(100, 23);
            this.buttonEditPipe.TabIndex = 0;
            this.buttonEditPipe.Text = "Edit pipe...";
            this.buttonEditPipe.UseVisualStyleBackColor = false;
            this.buttonEditPipe.Click += new System.EventHandler(this.buttonEditPipe_Click);
            // 
            // panelBottomGrid
            // 
            this.panelBottomGrid.AutoSize = true;
            this.panelBottomGrid.Controls.Add(this.gridBottom);
            this.panelBottomGrid.Controls.Add(this.labelBottomLeftLine);
            this.panelBottomGrid.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBottomGrid.Location = new System.Drawing.Point(0, 370);
            this.panelBottomGrid.Margin = new System.Windows.Forms.Padding(0);
            this.panelBottomGrid.Name = "panelBottomGrid";
            this.panelBottomGrid.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.panelBottomGrid.Size = new System.Drawing.Size(393, 26);
            this.panelBottomGrid.TabIndex = 5;
            // 
            // gridBottom
            // 
            this.gridBottom.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridBottom.CanSelect = false;
            this.gridBottom.Columns.Add(this.columnPipeResistance);
            this.gridBottom.DataRowTemplate = this.dataRowTemplate2;
            this.gridBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gridBottom.FixedHeaderRows.Add(this.columnManagerRow2);
            this.gridBottom.FooterRows.Add(this.rowPipeResistance);
            this.gridBottom.GridLineBackColor = System.Drawing.SystemColors.Window;
            this.gridBottom.GridLineColor = System.Drawing.SystemColors.Window;
            this.gridBottom.Location = new System.Drawing.Point(2, 5);
            this.gridBottom.Margin = new System.Windows.Forms.Padding(0);
            this.gridBottom.MinimumSize = new System.Drawing.Size(0, 21);
            this.gridBottom.Name = "gridBottom";
            this.gridBottom.ReadOnly = true;
            this.gridBottom.RowSelectorPane.Visible = false;
            this.gridBottom.ScrollBars = Xceed.Grid.GridScrollBars.ForcedBoth;
            this.gridBottom.ShowFocusRectangle = false;
            this.gridBottom.ShowTreeLines = false;
            this.gridBottom.SideMargin.Visible = false;
            this.gridBottom.Size = new System.Drawing.Size(391, 21);
            this.gridBottom.TabIndex = 0;
            this.gridBottom.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
            this.gridBottom.Resize += new System.EventHandler(this.gridBottom_Resize);
            this.gridBottom.ClientSizeChanged += new System.EventHandler(this.gridBottom_ClientSizeChanged);
            // 
            // columnPipeResistance
            // 
            this.columnPipeResistance.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            this.columnPipeResistance.VisibleIndex = 0;
            this.columnPipeResistance.Width = 154;
            this.columnPipeResistance.Initialize("column1", typeof(string));
            // 
            // dataRowTemplate2
            // 
            this.dataRowTemplate2.Cells.Add(this.celldataRowTemplate2column1);
            this.dataRowTemplate2.MaxHeight = 0;
            this.celldataRowTemplate2column1.Initialize("column1");
            // 
            // columnManagerRow2
            // 
            this.columnManagerRow2.Cells.Add(this.cellcolumnManagerRow2column1);
            this.columnManagerRow2.MaxHeight = 10;
            this.columnManagerRow2.Visible = false;
            this.cellcolumnManagerRow2column1.Initialize("column1");
            // 
            // rowPipeResistance
            // 
            this.rowPipeResistance.BackColor = System.Drawing.SystemColors.Window;
            this.rowPipeResistance.Cells.Add(this.cellPipeResistanse_Value);
            this.rowPipeResistance.MinHeight = 42;
            this.cellPipeResistanse_Value.Initialize("column1");
            // 
            // labelBottomLeftLine
            // 
            this.labelBottomLeftLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelBottomLeftLine.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelBottomLeftLine.Location = new System.Drawing.Point(0, 5);
            this.labelBottomLeftLine.Margin = new System.Windows.Forms.Padding(0);
            this.labelBottomLeftLine.MaximumSize = new System.Drawing.Size(2, 41);
            this.labelBottomLeftLine.Name = "labelBottomLeftLine";
            this.labelBottomLeftLine.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.labelBottomLeftLine.Size = new System.Drawing.Size(2, 21);
            this.labelBottomLeftLine.TabIndex = 1;
            // 
            // labelTopLeftLine
            // 
            this.labelTopLeftLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelTopLeftLine.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelTopLeftLine.Location = new System.Drawing.Point(0, 0);
            this.labelTopLeftLine.Margin = new System.Windows.Forms.Padding(0);
            this.labelTopLeftLine.MaximumSize = new System.Drawing.Size(2, 170);
            this.labelTopLeftLine.MinimumSize = new System.Drawing.Size(0, 100);
            this.labelTopLeftLine.Name = "labelTopLeftLine";
            this.labelTopLeftLine.Size = new System.Drawing.Size(2, 167);
            this.labelTopLeftLine.TabIndex = 6;
            // 
            // panelTopContainer
            // 
            this.panelTopContainer.AutoSize = true;
            this.panelTopContainer.Controls.Add(this.panelButton);
            this.panelTopContainer.Controls.Add(this.panelGridContainer);
            this.panelTopContainer.Controls.Add(this.comboDn);
            this.panelTopContainer.Controls.Add(this.checkPipeEnabled);
            this.panelTopContainer.Controls.Add(this.panelLeftGap);
            this.panelTopContainer.Controls.Add(this.labelTopLeftLine);
            this.panelTopContainer.Controls.Add(this.panelRightGap);
            this.panelTopContainer.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTopContainer.Location = new System.Drawing.Point(0, 0);
            this.panelTopContainer.Margin = new System.Windows.Forms.Padding(0);
            this.panelTopContainer.MinimumSize = new System.Drawing.Size(0, 124);
            this.panelTopContainer.Name = "panelTopContainer";
            this.panelTopContainer.Size = new System.Drawing.Size(393, 167);
            this.panelTopContainer.TabIndex = 7;
            // 
            // comboDn
            // 
            this.comboDn.Dock = System.Windows.Forms.DockStyle.Top;
            this.comboDn.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.comboDn.FormattingEnabled = true;
            this.comboDn.Location = new System.Drawing.Point(9, 21);
            this.comboDn.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.comboDn.MaxDropDownItems = 10;
            this.comboDn.Name = "comboDn";
            this.comboDn.Size = new System.Drawing.Size(377, 21);
            this.comboDn.TabIndex = 9;
            this.comboDn.Leave += new System.EventHandler(this.comboDn_Leave);
            this.comboDn.SelectionChangeCommitted += new System.EventHandler(this.comboDn_SelectionChangeCommitted);
            this.comboDn.TextChanged += new System.EventHandler(this.comboDn_TextChanged);
            // 
            // checkPipeEnabled
            // 
            this.checkPipeEnabled.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkPipeEnabled.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.checkPipeEnabled.Location = new System.Drawing.Point(9, 0);
            this.checkPipeEnabled.Margin = new System.Windows.Forms.Padding(0);
            this.checkPipeEnabled.Name = "checkPipeEnabled";
            this.checkPipeEnabled.Size = new System.Drawing.Size(377, 21);
            this.checkPipeEnabled.TabIndex = 7;
            this.checkPipeEnabled.Text = "Selected";
            this.checkPipeEnabled.UseMnemonic = false;
            this.checkPipeEnabled.UseVisualStyleBackColor = true;
            // 
            // panelLeftGap
            // 
            this.panelLeftGap.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelLeftGap.Location = new System.Drawing.Point(2, 0);
            this.panelLeftGap.Margin = new System.Windows.Forms.Padding(0);
            this.panelLeftGap.Name = "panelLeftGap";
            this.panelLeftGap.Size = new System.Drawing.Size(7, 167);
            this.panelLeftGap.TabIndex = 8;
            // 
            // panelRightGap
            // 
            this.panelRightGap.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelRightGap.Location = new System.Drawing.Point(386, 0);
            this.panelRightGap.Margin = new System.Windows.Forms.Padding(0);
            this.panelRightGap.Name = "panelRightGap";
            this.panelRightGap.Size = new System.Drawing.Size(7, 167);
            this.panelRightGap.TabIndex = 10;
            // 
            // pipeImageControl
            // 
            this.pipeImageControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pipeImageControl.Location = new System.Drawing.Point(0, 167);
            this.pipeImageControl.Margin = new System.Windows.Forms.Padding(0);
            this.pipeImageControl.Name = "pipeImageControl";
            this.pipeImageControl.PipeEnabled = false;
            this.pipeImageControl.PipeKind = PipeKindEnum.Pipe2;
            this.pipeImageControl.Size = new System.Drawing.Size(393, 203);
            this.pipeImageControl.TabIndex = 2;
            // 
            // PipeControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.pipeImageControl);
            this.Controls.Add(this.panelBottomGrid);
            this.Controls.Add(this.panelTopContainer);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "PipeControl";
            this.Size = new System.Drawing.Size(393, 396);
            ((System.ComponentModel.ISupportInitialize)(this.gridLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowDiameter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowRoughness)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowLength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowMaxLength)).EndInit();
            this.panelGridContainer.ResumeLayout(false);
            this.panelButton.ResumeLayout(false);
            this.panelBottomGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridBottom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowPipeResistance)).EndInit();
            this.panelTopContainer.ResumeLayout(false);
            this.panelTopContainer.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

    }
}
