/*
 * Shows the process data of a two-phase API 520 sizing whose process data is a ProcessDataD22, as
 * a fixed set of grid header rows with an untitled leading column followed by designation, letter,
 * value and unit columns. A caller assigns Sizing and then calls Update through IBaseView. Update
 * moves itself onto the control's thread and, when a sizing is set, runs PopulateForm.
 * PopulateForm binds each value/unit cell pair to a process value through the unit controller,
 * fills the text cells for each designation, and registers the leading cells before refreshing
 * comments for the process data section. It then resets row visibility, applies the equation
 * picture and hidden rows for the case, fits the picture row, and sets the parent's height from
 * the grid.
 */
#region using directives
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Pelvirel.Valvestar.Rules;
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.Controllers;
using Pelvirel.Valvestar.Core.DAL;
using Pelvirel.Valvestar.Core.DAL.Designations;
using Pelvirel.Valvestar.Core.Sizings;
using Pelvirel.Valvestar.Core.Sizings.API520;
using Pelvirel.Valvestar.Core.Units;
using Pelvirel.Valvestar.Core.Views;
using Pelvirel.Valvestar.UI.Components;
using Xceed.Grid;
using Xceed.Editors;
using Xceed.UI;
#endregion using directives

namespace Pelvirel.Valvestar.UI
{
    /// <summary>
    /// Grid panel showing the process data of a two-phase D22 sizing case. It picks the equation
    /// picture and the visible rows from the case of the current sizing.
    /// </summary>
    public class UserControlSizingProcessDataD22 : UserControl, ISizingView
    {
        #region getter/setter

        /// <summary>
        /// Setting this does not refresh the grid. The view fills only when Update is called with a
        /// sizing present.
        /// </summary>
        public Sizing Sizing
        {
            set 
            {
                // Assigning null makes later Update calls do nothing, so the grid keeps whatever
                // it last showed.
                _currentSizing = value; 
            }
            get
            {
                return _currentSizing;
            }
        }

        #endregion getter/setter

        #region IBaseView Members

        /// <summary>
        /// Showing does not fill anything. Only Update reads the sizing and builds the grid
        /// content.
        /// </summary>
        void IBaseView.Show(Target target)
        {
        }

        void IBaseView.Update(Target target)
        {
            // InvokeRequired is false on the thread that created the control's handle, which is
            // the only branch that touches the grid.
            if (!InvokeRequired)
            {
                // With no sizing the grid is neither cleared nor refilled.
                if (_currentSizing != null)
                {
                    PopulateForm();
                }
            }
            else
            {
                // Re-enters Update on the control's thread, where InvokeRequired is false, so the
                // grid is only touched on that thread.
                Invoke(new TargetMethodInvoker(((IBaseView)this).Update), new object[] { target });
            }
        }

        #endregion IBaseView Members

        #region method

        /// <summary>
        /// Iterate sizing data and fill form.
        /// </summary>
        private void PopulateForm()
        {
            // This replaces the designer default header text with the resource string on every
            // populate.
            groupByRow1.NoGroupText = Pelvirel.Valvestar.Core.Utils.GetResourceString("UserControlSizingProcessData.groupByRow1");

            // Precondition: the sizing's service condition must be a
            // ServiceConditionTwoPhaseFlowAPI520 whose ProcessData is a ProcessDataD22. Both casts
            // use "as", and their results are used without a null check.
            ServiceConditionTwoPhaseFlowAPI520 SC2PhaseAPI520 = _currentSizing.ServiceCondition as ServiceConditionTwoPhaseFlowAPI520;

            ProcessDataD22 API520PD22 = SC2PhaseAPI520.ProcessData as ProcessDataD22;

            // Each value cell is paired with its unit cell, so a unit change in one updates the
            // value shown in the other.
            unitController1.Register(cellValueOmega, cellUnitOmega, API520PD22.omega, null);
            // The omega value cell is read-only in the designer, so omega is only displayed, while
            // rhol0 and the six values registered after it sit in editable value cells.
            unitController1.Register(cellValuerhol0, cellUnitrhol0, API520PD22.rhol0, null);
            unitController1.Register(cellValuePs, cellUnitPs, API520PD22.Ps, null);
            unitController1.Register(cellValuerho9, cellUnitrho9, API520PD22.rho9, null);
            unitController1.Register(cellValuevvls, cellUnitvvls, API520PD22.vvls, null);
            unitController1.Register(cellValuehvls, cellUnithvls, API520PD22.hvls, null);
            unitController1.Register(cellValueCp, cellUnitCp, API520PD22.Cp, null);
            unitController1.Register(cellValuenc, cellUnitnc, API520PD22.nc, null);

            // The cell names do not follow the rows they sit in. cellLabelP0 is in rowCp and
            // cellLabelOverpressure is in rowHvls, so these calls fill the Cp and hvls rows. The
            // omega row gets no symbol, designation or comment.
            Utils.GetSymbolDesignationText(DesignationNumbers.ProcessExorrhol0, cellvalueRow9column2, cellvalueRow9Fieldname, cellvalueRow9column1);
            Utils.GetSymbolDesignationText(DesignationNumbers.ProcessExorP0, cellvalueRow6column2, cellLabelP0, cellvalueRow6column1);
            // The arguments are the leading cell, the designation cell and the letter cell of one
            // row. The same leading cell is registered with commentsController1 below.
            Utils.GetSymbolDesignationText(DesignationNumbers.ProcessExorPs, cellvalueRow13column2, cellvalueRow13Fieldname, cellvalueRow13column1);
            Utils.GetSymbolDesignationText(DesignationNumbers.ProcessExorvvls, cellvalueRow1column2, cellvalueRow1Fieldname, cellvalueRow1column1);
            Utils.GetSymbolDesignationText(DesignationNumbers.ProcessExorhvls, cellvalueRow7column2, cellLabelOverpressure, cellvalueRow7column1);
            Utils.GetSymbolDesignationText(DesignationNumbers.ProcessExorrho9, cellvalueRow2column2, cellvalueRow2Fieldname, cellvalueRow2column1);
            Utils.GetSymbolDesignationText(DesignationNumbers.ProcessExornc, cellvalueRow3column2, cellvalueRow3Fieldname, cellvalueRow3column1);

            // Every designation must be registered before UpdateSizing, or its comment cell is not
            // filled.
            commentsController1.Register(DesignationNumbers.ProcessExorrhol0, cellvalueRow9column2);
            commentsController1.Register(DesignationNumbers.ProcessExorP0, cellvalueRow6column2);
            commentsController1.Register(DesignationNumbers.ProcessExorPs, cellvalueRow13column2);
            commentsController1.Register(DesignationNumbers.ProcessExorvvls, cellvalueRow1column2);
            commentsController1.Register(DesignationNumbers.ProcessExorhvls, cellvalueRow7column2);
            commentsController1.Register(DesignationNumbers.ProcessExorrho9, cellvalueRow2column2);
            commentsController1.Register(DesignationNumbers.ProcessExornc, cellvalueRow3column2);
            // The section argument limits the comment refresh to the process data part of the
            // sizing.
            commentsController1.UpdateSizing(_currentSizing, ReportSectionsEnumeration.Processdata);

            // Show all optional rows again first. Otherwise a row hidden for one case would stay
            // hidden after the sizing switches to another case.
            rowRho9.Visible = true;
            rowVvls.Visible = true;
            rowHvls.Visible = true;
            rowCp.Visible = true;

            // Cases not listed leave the picture as it was before and keep all rows visible.
            switch(SC2PhaseAPI520.Case)
            {
                // Example: after a D9 sizing the vvls, hvls and Cp rows are hidden. When a D8
                // sizing follows, the reset above makes them visible, and this case hides only the
                // rho9 row.
                case Case.CaseD8:
                    // The image is an embedded resource looked up by its full resource name. It
                    // stays on the cell until another case sets a different one.
                    cellPicture.BackgroundImage = Pelvirel.Valvestar.Core.Utils.GetImageFromResources("Pelvirel.Valvestar.Core.Images.omega_equation_D8.emf");
                    rowRho9.Visible = false;
                    break;
                case Case.CaseD9:
                    cellPicture.BackgroundImage = Pelvirel.Valvestar.Core.Utils.GetImageFromResources("Pelvirel.Valvestar.Core.Images.omega_equation_D9.emf");
                    rowVvls.Visible = false;
                    rowHvls.Visible = false;
                    rowCp.Visible = false;
                    break;
            }
            
            // Without a picture the row keeps its height. The row grows to fit the picture
            // plus a 2 px margin. For example, a 43 px image gives a 45 px row, the designer
            // default.
            if (cellPicture.BackgroundImage != null)
            {
                rowPicture.Height = cellPicture.BackgroundImage.Height + 2;
            }

            // This must run after the visibility changes so the computed grid height counts only
            // visible rows. The panel needs a parent at this point.
            Parent.Height = Utils.SetActualGridHeight(gridControlProcessData);
        }

        #endregion method

        #region event handling

        /// <summary>
        /// Refits the column widths whenever the grid is resized.
        /// </summary>
        private void gridControlServiceCondition_Resize(object sender, EventArgs e)
        {
            // The handler is attached to gridControlProcessData's Resize event in
            // InitializeComponent. After the type test, the cast below cannot yield null.
            if (sender is GridControl)
            {
                Utils.ResizeGridColumns(sender as GridControl, 0, false);
            }
        }

        #endregion event handling

        #region constructor

        public UserControlSizingProcessDataD22()
        {
            // The unit and comments controllers already exist here, because field initializers run
            // before the constructor body.
            InitializeComponent();
        }

        #endregion constructor

        #region clean up
        
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Components are released only on an explicit Dispose. The finalizer path passes false
            // and skips them.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }

            // The base class disposes the child controls, including the grid.
            base.Dispose( disposing );
        }

        #endregion clean up

        #region gui designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.gridControlProcessData = new Xceed.Grid.GridControl();
            this.column3 = new Xceed.Grid.Column();
            this.column4 = new Xceed.Grid.Column();
            this.column5 = new Xceed.Grid.Column();
            this.column1 = new Xceed.Grid.Column();
            this.column2 = new Xceed.Grid.Column();
            this.dataRow1 = new Xceed.Grid.DataRow();
            this.celldataRow1Fieldname = new Xceed.Grid.DataCell();
            this.celldataRow1Fieldvalue = new Xceed.Grid.DataCell();
            this.celldataRow1column5 = new Xceed.Grid.DataCell();
            this.celldataRow1column1 = new Xceed.Grid.DataCell();
            this.celldataRow1column2 = new Xceed.Grid.DataCell();
            this.groupByRow1 = new Xceed.Grid.GroupByRow();
            this.rowPicture = new Xceed.Grid.ValueRow();
            this.cellPicture = new Xceed.Grid.ValueCell();
            this.cellValueOmega = new Xceed.Grid.ValueCell();
            this.cellUnitOmega = new Xceed.Grid.ValueCell();
            this.cellvalueRow4column1 = new Xceed.Grid.ValueCell();
            this.cellvalueRow4column2 = new Xceed.Grid.ValueCell();
            this.valueRow9 = new Xceed.Grid.ValueRow();
            this.cellvalueRow9Fieldname = new Xceed.Grid.ValueCell();
            this.cellValuerhol0 = new Xceed.Grid.ValueCell();
            this.cellUnitrhol0 = new Xceed.Grid.ValueCell();
            this.cellvalueRow9column1 = new Xceed.Grid.ValueCell();
            this.cellvalueRow9column2 = new Xceed.Grid.ValueCell();
            this.rowCp = new Xceed.Grid.ValueRow();
            this.cellLabelP0 = new Xceed.Grid.ValueCell();
            this.cellValueCp = new Xceed.Grid.ValueCell();
            this.cellUnitCp = new Xceed.Grid.ValueCell();
            this.cellvalueRow6column1 = new Xceed.Grid.ValueCell();
            this.cellvalueRow6column2 = new Xceed.Grid.ValueCell();
            this.valueRow13 = new Xceed.Grid.ValueRow();
            this.cellvalueRow13Fieldname = new Xceed.Grid.ValueCell();
            this.cellValuePs = new Xceed.Grid.ValueCell();
            this.cellUnitPs = new Xceed.Grid.ValueCell();
            this.cellvalueRow13column1 = new Xceed.Grid.ValueCell();
            this.cellvalueRow13column2 = new Xceed.Grid.ValueCell();
            this.rowVvls = new Xceed.Grid.ValueRow();
            this.cellvalueRow1Fieldname = new Xceed.Grid.ValueCell();
            this.cellValuevvls = new Xceed.Grid.ValueCell();
            this.cellUnitvvls = new Xceed.Grid.ValueCell();
            this.cellvalueRow1column1 = new Xceed.Grid.ValueCell();
            this.cellvalueRow1column2 = new Xceed.Grid.ValueCell();
            this.rowHvls = new Xceed.Grid.ValueRow();
            this.cellLabelOverpressure = new Xceed.Grid.ValueCell();
            this.cellValuehvls = new Xceed.Grid.ValueCell();
            this.cellUnithvls = new Xceed.Grid.ValueCell();
            this.cellvalueRow7column1 = new Xceed.Grid.ValueCell();
            this.cellvalueRow7column2 = new Xceed.Grid.ValueCell();
            this.rowRho9 = new Xceed.Grid.ValueRow();
            this.cellvalueRow2Fieldname = new Xceed.Grid.ValueCell();
            this.cellValuerho9 = new Xceed.Grid.ValueCell();
            this.cellUnitrho9 = new Xceed.Grid.ValueCell();
            this.cellvalueRow2column1 = new Xceed.Grid.ValueCell();
            this.cellvalueRow2column2 = new Xceed.Grid.ValueCell();
            this.valueRow3 = new Xceed.Grid.ValueRow();
            this.cellvalueRow3Fieldname = new Xceed.Grid.ValueCell();
            this.cellValuenc = new Xceed.Grid.ValueCell();
            this.cellUnitnc = new Xceed.Grid.ValueCell();
            this.cellvalueRow3column1 = new Xceed.Grid.ValueCell();
            this.cellvalueRow3column2 = new Xceed.Grid.ValueCell();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlProcessData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRow1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowPicture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowCp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowVvls)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowHvls)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowRho9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow3)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControlProcessData
            // 
            this.gridControlProcessData.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridControlProcessData.Columns.Add(this.column3);
            this.gridControlProcessData.Columns.Add(this.column4);
            this.gridControlProcessData.Columns.Add(this.column5);
            this.gridControlProcessData.Columns.Add(this.column1);
            this.gridControlProcessData.Columns.Add(this.column2);
            this.gridControlProcessData.DataRowTemplate = this.dataRow1;
            this.gridControlProcessData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlProcessData.FixedHeaderRows.Add(this.groupByRow1);
            this.gridControlProcessData.HeaderRows.Add(this.rowPicture);
            this.gridControlProcessData.HeaderRows.Add(this.valueRow9);
            this.gridControlProcessData.HeaderRows.Add(this.rowCp);
            this.gridControlProcessData.HeaderRows.Add(this.valueRow13);
            this.gridControlProcessData.HeaderRows.Add(this.rowVvls);
            this.gridControlProcessData.HeaderRows.Add(this.rowHvls);
            this.gridControlProcessData.HeaderRows.Add(this.rowRho9);
            this.gridControlProcessData.HeaderRows.Add(this.valueRow3);
            this.gridControlProcessData.Location = new System.Drawing.Point(0, 0);
            this.gridControlProcessData.Name = "gridControlProcessData";
            this.gridControlProcessData.RowSelectorPane.Visible = false;
            this.gridControlProcessData.ScrollBars = Xceed.Grid.GridScrollBars.Both;
            this.gridControlProcessData.SelectionMode = System.Windows.Forms.SelectionMode.One;
            this.gridControlProcessData.ShowTreeLines = false;
            this.gridControlProcessData.Size = new System.Drawing.Size(616, 221);
            this.gridControlProcessData.TabIndex = 78;
            this.gridControlProcessData.UIStyle = Xceed.UI.UIStyle.Explorer;
            this.gridControlProcessData.Resize += new System.EventHandler(this.gridControlServiceCondition_Resize);
            // 
            // column3
            // 
            this.column3.BackColor = System.Drawing.SystemColors.Window;
            this.column3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.column3.ReadOnly = true;
            this.column3.SortDirection = Xceed.Grid.SortDirection.None;
            this.column3.Title = "Designation";
            this.column3.VisibleIndex = 1;
            this.column3.Width = 282;
            this.column3.Initialize(@"Field name", typeof(string));
            // 
            // column4
            // 
            this.column4.BackColor = System.Drawing.SystemColors.Window;
            this.column4.ForeColor = System.Drawing.SystemColors.WindowText;
            this.column4.SortDirection = Xceed.Grid.SortDirection.None;
            this.column4.Title = "Value";
            this.column4.VisibleIndex = 3;
            this.column4.Width = 90;
            this.column4.Initialize(@"Field value", typeof(string));
            // 
            // column5
            // 
            this.column5.SortDirection = Xceed.Grid.SortDirection.None;
            this.column5.Title = "Units";
            this.column5.VisibleIndex = 4;
            this.column5.Width = 90;
            this.column5.Initialize(@"column5", typeof(string));
            // 
            // column1
            // 
            this.column1.SortDirection = Xceed.Grid.SortDirection.None;
            this.column1.Title = "Letter";
            this.column1.VisibleIndex = 2;
            this.column1.Width = 50;
            this.column1.Initialize(@"column1", typeof(string));
            // 
            // column2
            // 
            this.column2.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
            this.column2.VisibleIndex = 0;
            this.column2.Width = 40;
            this.column2.Initialize(@"column2", typeof(string));
            // 
            // dataRow1
            // 
            this.dataRow1.Cells.Add(this.celldataRow1Fieldname);
            this.dataRow1.Cells.Add(this.celldataRow1Fieldvalue);
            this.dataRow1.Cells.Add(this.celldataRow1column5);
            this.dataRow1.Cells.Add(this.celldataRow1column1);
            this.dataRow1.Cells.Add(this.celldataRow1column2);
            // 
            // celldataRow1Fieldname
            // 
            this.celldataRow1Fieldname.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
            this.celldataRow1Fieldname.Initialize(@"Field name");
            // 
            // celldataRow1Fieldvalue
            // 
            this.celldataRow1Fieldvalue.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
            this.celldataRow1Fieldvalue.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
            this.celldataRow1Fieldvalue.Initialize(@"Field value");
            // 
            // celldataRow1column5
            // 
            this.celldataRow1column5.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
            this.celldataRow1column5.Initialize(@"column5");
            // 
            // celldataRow1column1
            // 
            this.celldataRow1column1.Initialize(@"column1");
            // 
            // celldataRow1column2
            // 
            this.celldataRow1column2.Initialize(@"column2");
            // 
            // groupByRow1
            // 
            this.groupByRow1.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.groupByRow1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.groupByRow1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.groupByRow1.Height = 22;
            this.groupByRow1.NoGroupText = "Process data";
            this.groupByRow1.Tag = "groupByRow1";
            // 
            // rowPicture
            // 
            this.rowPicture.Cells.Add(this.cellPicture);
            this.rowPicture.Cells.Add(this.cellValueOmega);
            this.rowPicture.Cells.Add(this.cellUnitOmega);
            this.rowPicture.Cells.Add(this.cellvalueRow4column1);
            this.rowPicture.Cells.Add(this.cellvalueRow4column2);
            this.rowPicture.Height = 45;
            // 
            // cellPicture
            // 
            this.cellPicture.BackgroundImageAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.cellPicture.CanBeCurrent = false;
            this.cellPicture.Initialize(@"Field name");
            // 
            // cellValueOmega
            // 
            this.cellValueOmega.CanBeCurrent = true;
            this.cellValueOmega.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
            this.cellValueOmega.ReadOnly = true;
            this.cellValueOmega.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
            this.cellValueOmega.Initialize(@"Field value");
            // 
            // cellUnitOmega
            // 
            this.cellUnitOmega.CanBeCurrent = false;
            this.cellUnitOmega.Initialize(@"column5");
            // 
            // cellvalueRow4column1
            // 
            this.cellvalueRow4column1.CanBeCurrent = false;
            this.cellvalueRow4column1.Initialize(@"column1");
            // 
            // cellvalueRow4column2
            // 
            this.cellvalueRow4column2.CanBeCurrent = false;
            this.cellvalueRow4column2.Initialize(@"column2");
            // 
            // valueRow9
            // 
            this.valueRow9.Cells.Add(this.cellvalueRow9Fieldname);
            this.valueRow9.Cells.Add(this.cellValuerhol0);
            this.valueRow9.Cells.Add(this.cellUnitrhol0);
            this.valueRow9.Cells.Add(this.cellvalueRow9column1);
            this.valueRow9.Cells.Add(this.cellvalueRow9column2);
            this.valueRow9.Height = 22;
            this.valueRow9.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
            // 
            // cellvalueRow9Fieldname
            // 
            this.cellvalueRow9Fieldname.CanBeCurrent = false;
            this.cellvalueRow9Fieldname.Initialize(@"Field name");
            // 
            // cellValuerhol0
            // 
            this.cellValuerhol0.CanBeCurrent = true;
            this.cellValuerhol0.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
            this.cellValuerhol0.ReadOnly = false;
            this.cellValuerhol0.Initialize(@"Field value");
            // 
            // cellUnitrhol0
            // 
            this.cellUnitrhol0.CanBeCurrent = true;
            this.cellUnitrhol0.Initialize(@"column5");
            // 
            // cellvalueRow9column1
            // 
            this.cellvalueRow9column1.CanBeCurrent = false;
            this.cellvalueRow9column1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            this.cellvalueRow9column1.Value = "rhol0";
            this.cellvalueRow9column1.Initialize(@"column1");
            // 
            // cellvalueRow9column2
            // 
            this.cellvalueRow9column2.CanBeCurrent = false;
            this.cellvalueRow9column2.Initialize(@"column2");
            // 
            // rowCp
            // 
            this.rowCp.BackColor = System.Drawing.SystemColors.Window;
            this.rowCp.Cells.Add(this.cellLabelP0);
            this.rowCp.Cells.Add(this.cellValueCp);
            this.rowCp.Cells.Add(this.cellUnitCp);
            this.rowCp.Cells.Add(this.cellvalueRow6column1);
            this.rowCp.Cells.Add(this.cellvalueRow6column2);
            this.rowCp.ForeColor = System.Drawing.SystemColors.WindowText;
            this.rowCp.Height = 22;
            // 
            // cellLabelP0
            // 
            this.cellLabelP0.CanBeCurrent = false;
            this.cellLabelP0.ReadOnly = true;
            this.cellLabelP0.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
            this.cellLabelP0.Initialize(@"Field name");
            // 
            // cellValueCp
            // 
            this.cellValueCp.CanBeCurrent = true;
            this.cellValueCp.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
            this.cellValueCp.ReadOnly = false;
            this.cellValueCp.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
            this.cellValueCp.Initialize(@"Field value");
            // 
            // cellUnitCp
            // 
            this.cellUnitCp.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
            this.cellUnitCp.Initialize(@"column5");
            // 
            // cellvalueRow6column1
            // 
            this.cellvalueRow6column1.CanBeCurrent = false;
            this.cellvalueRow6column1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            this.cellvalueRow6column1.Value = "Cp";
            this.cellvalueRow6column1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
            this.cellvalueRow6column1.Initialize(@"column1");
            // 
            // cellvalueRow6column2
            // 
            this.cellvalueRow6column2.CanBeCurrent = false;
            this.cellvalueRow6column2.Initialize(@"column2");
            // 
            // valueRow13
            // 
            this.valueRow13.Cells.Add(this.cellvalueRow13Fieldname);
            this.valueRow13.Cells.Add(this.cellValuePs);
            this.valueRow13.Cells.Add(this.cellUnitPs);
            this.valueRow13.Cells.Add(this.cellvalueRow13column1);
            this.valueRow13.Cells.Add(this.cellvalueRow13column2);
            this.valueRow13.Height = 22;
            // 
            // cellvalueRow13Fieldname
            // 
            this.cellvalueRow13Fieldname.CanBeCurrent = false;
            this.cellvalueRow13Fieldname.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
            this.cellvalueRow13Fieldname.Initialize(@"Field name");
            // 
            // cellValuePs
            // 
            this.cellValuePs.CanBeCurrent = true;
            this.cellValuePs.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
            this.cellValuePs.ReadOnly = false;
            this.cellValuePs.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
            this.cellValuePs.Initialize(@"Field value");
            // 
            // cellUnitPs
            // 
            this.cellUnitPs.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
            this.cellUnitPs.Initialize(@"column5");
            // 
            // cellvalueRow13column1
            // 
            this.cellvalueRow13column1.CanBeCurrent = false;
            this.cellvalueRow13column1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            this.cellvalueRow13column1.Value = "Ps";
            this.cellvalueRow13column1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
            this.cellvalueRow13column1.Initialize(@"column1");
            // 
            // cellvalueRow13column2
            // 
            this.cellvalueRow13column2.CanBeCurrent = false;
            this.cellvalueRow13column2.Initialize(@"column2");
            // 
            // rowVvls
            // 
            this.rowVvls.Cells.Add(this.cellvalueRow1Fieldname);
            this.rowVvls.Cells.Add(this.cellValuevvls);
            this.rowVvls.Cells.Add(this.cellUnitvvls);
            this.rowVvls.Cells.Add(this.cellvalueRow1column1);
            this.rowVvls.Cells.Add(this.cellvalueRow1column2);
            this.rowVvls.Height = 22;
            // 
            // cellvalueRow1Fieldname
            // 
            this.cellvalueRow1Fieldname.CanBeCurrent = false;
            this.cellvalueRow1Fieldname.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
            this.cellvalueRow1Fieldname.Initialize(@"Field name");
            // 
            // cellValuevvls
            // 
            this.cellValuevvls.CanBeCurrent = true;
            this.cellValuevvls.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
            this.cellValuevvls.ReadOnly = false;
            this.cellValuevvls.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
            this.cellValuevvls.Initialize(@"Field value");
            // 
            // cellUnitvvls
            // 
            this.cellUnitvvls.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
            this.cellUnitvvls.Initialize(@"column5");
            // 
            // cellvalueRow1column1
            // 
            this.cellvalueRow1column1.CanBeCurrent = false;
            this.cellvalueRow1column1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            this.cellvalueRow1column1.Value = "vvls";
            this.cellvalueRow1column1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
            this.cellvalueRow1column1.Initialize(@"column1");
            // 
            // cellvalueRow1column2
            // 
            this.cellvalueRow1column2.CanBeCurrent = false;
            this.cellvalueRow1column2.Initialize(@"column2");
            // 
            // rowHvls
            // 
            this.rowHvls.BackColor = System.Drawing.SystemColors.Window;
            this.rowHvls.Cells.Add(this.cellLabelOverpressure);
            this.rowHvls.Cells.Add(this.cellValuehvls);
            this.rowHvls.Cells.Add(this.cellUnithvls);
            this.rowHvls.Cells.Add(this.cellvalueRow7column1);
            this.rowHvls.Cells.Add(this.cellvalueRow7column2);
            this.rowHvls.ForeColor = System.Drawing.SystemColors.WindowText;
            this.rowHvls.Height = 22;
            // 
            // cellLabelOverpressure
            // 
            this.cellLabelOverpressure.CanBeCurrent = false;
            this.cellLabelOverpressure.ReadOnly = true;
            this.cellLabelOverpressure.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
            this.cellLabelOverpressure.Initialize(@"Field name");
            // 
            // cellValuehvls
            // 
            this.cellValuehvls.CanBeCurrent = true;
            this.cellValuehvls.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
            this.cellValuehvls.ReadOnly = false;
            this.cellValuehvls.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
            this.cellValuehvls.Initialize(@"Field value");
            // 
            // cellUnithvls
            // 
            this.cellUnithvls.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
            this.cellUnithvls.Initialize(@"column5");
            // 
            // cellvalueRow7column1
            // 
            this.cellvalueRow7column1.CanBeCurrent = false;
            this.cellvalueRow7column1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            this.cellvalueRow7column1.Value = "hvls";
            this.cellvalueRow7column1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
            this.cellvalueRow7column1.Initialize(@"column1");
            // 
            // cellvalueRow7column2
            // 
            this.cellvalueRow7column2.CanBeCurrent = false;
            this.cellvalueRow7column2.Initialize(@"column2");
            // 
            // rowRho9
            // 
            this.rowRho9.BackColor = System.Drawing.SystemColors.Window;
            this.rowRho9.Cells.Add(this.cellvalueRow2Fieldname);
            this.rowRho9.Cells.Add(this.cellValuerho9);
            this.rowRho9.Cells.Add(this.cellUnitrho9);
            this.rowRho9.Cells.Add(this.cellvalueRow2column1);
            this.rowRho9.Cells.Add(this.cellvalueRow2column2);
            this.rowRho9.ForeColor = System.Drawing.SystemColors.WindowText;
            this.rowRho9.Height = 22;
            // 
            // cellvalueRow2Fieldname
            // 
            this.cellvalueRow2Fieldname.CanBeCurrent = false;
            this.cellvalueRow2Fieldname.ReadOnly = true;
            this.cellvalueRow2Fieldname.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
            this.cellvalueRow2Fieldname.Initialize(@"Field name");
            // 
            // cellValuerho9
            // 
            this.cellValuerho9.CanBeCurrent = true;
            this.cellValuerho9.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
            this.cellValuerho9.ReadOnly = false;
            this.cellValuerho9.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
            this.cellValuerho9.Initialize(@"Field value");
            // 
            // cellUnitrho9
            // 
            this.cellUnitrho9.CanBeCurrent = true;
            this.cellUnitrho9.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
            this.cellUnitrho9.Initialize(@"column5");
            // 
            // cellvalueRow2column1
            // 
            this.cellvalueRow2column1.CanBeCurrent = false;
            this.cellvalueRow2column1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            this.cellvalueRow2column1.Value = "rho9";
            this.cellvalueRow2column1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
            this.cellvalueRow2column1.Initialize(@"column1");
            // 
            // cellvalueRow2column2
            // 
            this.cellvalueRow2column2.CanBeCurrent = false;
            this.cellvalueRow2column2.Initialize(@"column2");
            // 
            // valueRow3
            // 
            this.valueRow3.BackColor = System.Drawing.SystemColors.Window;
            this.valueRow3.Cells.Add(this.cellvalueRow3Fieldname);
            this.valueRow3.Cells.Add(this.cellValuenc);
            this.valueRow3.Cells.Add(this.cellUnitnc);
            this.valueRow3.Cells.Add(this.cellvalueRow3column1);
            this.valueRow3.Cells.Add(this.cellvalueRow3column2);
            this.valueRow3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.valueRow3.Height = 22;
            // 
            // cellvalueRow3Fieldname
            // 
            this.cellvalueRow3Fieldname.CanBeCurrent = false;
            this.cellvalueRow3Fieldname.ReadOnly = false;
            this.cellvalueRow3Fieldname.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
            this.cellvalueRow3Fieldname.Initialize(@"Field name");
            // 
            // cellValuenc
            // 
            this.cellValuenc.CanBeCurrent = true;
            this.cellValuenc.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Right;
            this.cellValuenc.ReadOnly = false;
            this.cellValuenc.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
            this.cellValuenc.Initialize(@"Field value");
            // 
            // cellUnitnc
            // 
            this.cellUnitnc.CanBeCurrent = false;
            this.cellUnitnc.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
            this.cellUnitnc.Initialize(@"column5");
            // 
            // cellvalueRow3column1
            // 
            this.cellvalueRow3column1.CanBeCurrent = false;
            this.cellvalueRow3column1.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            this.cellvalueRow3column1.Value = "nc";
            this.cellvalueRow3column1.VerticalAlignment = Xceed.Grid.VerticalAlignment.Top;
            this.cellvalueRow3column1.Initialize(@"column1");
            // 
            // cellvalueRow3column2
            // 
            this.cellvalueRow3column2.CanBeCurrent = false;
            this.cellvalueRow3column2.Initialize(@"column2");
            // 
            // UserControlSizingProcessDataD22
            // 
            this.Controls.Add(this.gridControlProcessData);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.Name = "UserControlSizingProcessDataD22";
            this.Size = new System.Drawing.Size(616, 221);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlProcessData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRow1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowPicture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowCp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowVvls)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowHvls)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowRho9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valueRow3)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion gui designer generated code

        #region members

        /// <summary>
        /// This is the only state shared between the Sizing property and PopulateForm, which reads
        /// it on each Update.
        /// </summary>
        private Sizing _currentSizing;

        /// <summary>
        /// The order in which rows are added to HeaderRows fixes the display order: picture/omega,
        /// rhol0, Cp, Ps, vvls, hvls, rho9, nc.
        /// </summary>
        private GridControl gridControlProcessData;

        /// <summary>
        /// VisibleIndex, not declaration order, places the columns: column2 (40 px), column3 (282
        /// px), column1 (50 px), column4 (90 px), then column5 (90 px). Together they are 552 px in
        /// a 616 px grid before the resize handler refits them.
        /// </summary>
        private Column column3;
        private Column column4;
        private Column column5;
        private Column column1;

        /// <summary>
        /// This class sets no data source, so all visible content lives in the value rows added as
        /// header rows, and this data row template stays unused here.
        /// </summary>
        private DataRow dataRow1;
        private DataCell celldataRow1Fieldname;
        private DataCell celldataRow1Fieldvalue;
        private DataCell celldataRow1column5;
        private DataCell celldataRow1column1;

        /// <summary>
        /// This row is one of the four optional rows that PopulateForm makes visible again and
        /// hides by case, along with rowVvls, rowHvls and rowRho9.
        /// </summary>
        private ValueRow rowCp;

        private ValueCell cellUnitCp;
        private ValueCell cellvalueRow6column1;

        private ValueRow valueRow13;
        private ValueCell cellvalueRow13Fieldname;
        private ValueCell cellValuePs;
        private ValueCell cellUnitPs;
        private ValueCell cellvalueRow13column1;
        private ValueRow rowVvls;
        private ValueCell cellvalueRow1Fieldname;
        private ValueCell cellValuevvls;
        private ValueCell cellUnitvvls;
        private ValueCell cellvalueRow1column1;
        private ValueRow rowHvls;
        private ValueCell cellLabelOverpressure;
        private ValueCell cellValuehvls;
        private ValueCell cellUnithvls;
        private ValueCell cellvalueRow7column1;
        private ValueRow rowRho9;
        private ValueCell cellvalueRow2Fieldname;
        private ValueCell cellValuerho9;
        private ValueCell cellUnitrho9;
        private ValueCell cellvalueRow2column1;
        private ValueRow valueRow3;
        private ValueCell cellvalueRow3Fieldname;
        private ValueCell cellValuenc;
        private ValueCell cellUnitnc;
        private ValueCell cellvalueRow3column1;
        /// <summary>
        /// The rhol0 row and the Ps and nc rows are never hidden by PopulateForm.
        /// </summary>
        private ValueRow valueRow9;
        private ValueCell cellvalueRow9Fieldname;
        private ValueCell cellValuerhol0;
        private ValueCell cellUnitrhol0;
        private ValueCell cellvalueRow9column1;
        private Column column2;
        private DataCell celldataRow1column2;
        private ValueCell cellvalueRow9column2;
        private ValueCell cellLabelP0;
        private ValueCell cellValueCp;
        private ValueCell cellvalueRow6column2;
        private ValueCell cellvalueRow13column2;
        private ValueCell cellvalueRow1column2;
        private ValueCell cellvalueRow7column2;
        private ValueCell cellvalueRow2column2;
        private ValueCell cellvalueRow3column2;
        private GroupByRow groupByRow1;

        /// <summary>
        /// One controller instance lives as long as the control, and every populate registers the
        /// same eight cell pairs on it.
        /// </summary>
        private XceedGridUnitController unitController1 = new XceedGridUnitController();
        /// <summary>
        /// The picture row is the first header row. Its designation cell holds the equation image,
        /// and the omega value and unit cells sit beside it.
        /// </summary>
        private ValueRow rowPicture;
        private ValueCell cellPicture;
        private ValueCell cellValueOmega;
        private ValueCell cellUnitOmega;
        private ValueCell cellvalueRow4column1;
        private ValueCell cellvalueRow4column2;
        private System.ComponentModel.Container components;
        /// <summary>
        /// One instance lives as long as the control, and every populate registers the same seven
        /// designation cells on it before UpdateSizing.
        /// </summary>
        private CommentsController commentsController1 = new CommentsController();

        #endregion members
    }
}
