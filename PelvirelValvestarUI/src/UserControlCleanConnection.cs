/*
 * Shows one clean-service inlet or outlet connection of a valve in a grid of six fixed rows: pipe
 * standard, designation, DN, code, PN and information. The host sets Valve and then calls
 * IBaseView.Update, which moves to the UI thread and passes the target to PopulateForm.
 * PopulateForm uses isInlet to choose inlet or outlet designation numbers, labels the rows and
 * registers them with the comments controller. It then binds the value cells to the connection and
 * sets their read-only state for the target.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.DAL;
using Pelvirel.Valvestar.Core.DAL.Designations;
using Pelvirel.Valvestar.Core.Valves;
using Pelvirel.Valvestar.Core.Valves.Connections;
using Pelvirel.Valvestar.Core.Views;
using Pelvirel.Valvestar.UI.Components;
using Xceed.Grid;
using Xceed.Editors;

namespace Pelvirel.Valvestar.UI
{
    public partial class UserControlCleanConnection : UserControl, IValveView, IConnectionView
    {
        /// <summary>
        /// Set through the Valve property; Update returns without touching the grid while this is
        /// null.
        /// </summary>
        private Valve _currentValve = null;

        private XceedGridUnitController unitController1 = new XceedGridUnitController();
        private CommentsController commentsController1 = new CommentsController();

        /// <summary>
        /// Decides which designation numbers, caption, connection and report section PopulateForm
        /// uses; it defaults to the inlet side.
        /// </summary>
        private bool _isInlet = true;

        #region Constructor
        /// <summary>
        /// The side is stored before InitializeComponent, so isInlet already holds the
        /// constructor's value at the first PopulateForm.
        /// </summary>
        public UserControlCleanConnection(int DefaultItemIndex, bool IsInlet)
        {
            isInlet=IsInlet;
            InitializeComponent();
        }
        #endregion

        #region Clean Dispose method to prevent memory leaks
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                    components.Dispose();
            }
            base.Dispose( disposing );
        }
        #endregion

        #region IConnectionView Members
        public Valve Valve
        {
            set { _currentValve = value; }
            get { return _currentValve;  }
        }

        /// <summary>
        /// Nothing is prepared on show; all filling happens in Update.
        /// </summary>
        void IBaseView.Show(Target target)
        {
        }

        void IBaseView.Update(Target target)
        {
            // Grid cells are changed only on the control's own thread. From any other thread,
            // Invoke re-runs Update with the same target on the UI thread and blocks until it
            // returns.
            if (!this.InvokeRequired)
            {
                if (_currentValve == null)
                {
                    return;
                }

                PopulateForm(target);
            }
            else
            {
                this.Invoke(new TargetMethodInvoker(((IBaseView)this).Update), new object[] { target });
            }
        }
        #endregion

        private void PopulateForm(Target target)
        {
            // Stays null when the chosen side's connection is missing or is not a
            // CleanServiceConnection. In that case only labels, comments and the caption are
            // refreshed, and no value cell is bound.
            CleanServiceConnection c = null;
            if (isInlet==true)
            {
                #region buildcleanconnectioninlet
                // Each row's designation number is passed with that row's column1 cell and
                // field-name cell. The inlet and outlet branches therefore fill the same six rows
                // and differ only in the numbers.
                Utils.GetSymbolDesignationText(DesignationNumbers.CleanConnectionInletPipeStandard, cellvalueRow43column1, valueCell25);
                Utils.GetSymbolDesignationText(DesignationNumbers.CleanConnectionInletDesignation, cellvalueRow3column1, cellvalueRow3Fieldname);
                Utils.GetSymbolDesignationText(DesignationNumbers.CleanConnectionInletDN, cellvalueRow44column1, valueCell124);
                Utils.GetSymbolDesignationText(DesignationNumbers.CleanConnectionInletCode, cellvalueRow2column1, cellvalueRow2Fieldname);
                Utils.GetSymbolDesignationText(DesignationNumbers.CleanConnectionInletPN, cellvalueRow45column1, valueCell127);
                // Information
                Utils.GetSymbolDesignationText(DesignationNumbers.CleanConnectionInletInformation, cellvalueRow1column1, cellvalueRow1Fieldname);
                
                // Registers the same column1 cells under this side's designation numbers.
                // UpdateSizing then gets the sizing with the report section that matches the side.
                commentsController1.Register(DesignationNumbers.CleanConnectionInletPipeStandard, cellvalueRow43column1);
                commentsController1.Register(DesignationNumbers.CleanConnectionInletDesignation, cellvalueRow3column1);
                commentsController1.Register(DesignationNumbers.CleanConnectionInletDN, cellvalueRow44column1);
                commentsController1.Register(DesignationNumbers.CleanConnectionInletCode, cellvalueRow2column1);
                commentsController1.Register(DesignationNumbers.CleanConnectionInletPN, cellvalueRow45column1);
                commentsController1.Register(DesignationNumbers.CleanConnectionInletInformation, cellvalueRow1column1);

                // The caption text comes from resources and replaces the designer's "Inlet
                // connection" default.
                captionRow.NoGroupText = Pelvirel.Valvestar.Core.Utils.GetResourceString("InletConnection");
                c = _currentValve.InletConnection as CleanServiceConnection;

                commentsController1.UpdateSizing(_currentValve.ParentSizing, ReportSectionsEnumeration.Inletconnection); 
                #endregion
            }
            else
            {
                #region buildcleanconnectionoutlet
                Utils.GetSymbolDesignationText(DesignationNumbers.CleanConnectionOutletPipeStandard, cellvalueRow43column1, valueCell25);
                Utils.GetSymbolDesignationText(DesignationNumbers.CleanConnectionOutletDesignation, cellvalueRow3column1, cellvalueRow3Fieldname);
                Utils.GetSymbolDesignationText(DesignationNumbers.CleanConnectionOutletDN, cellvalueRow44column1, valueCell124);
                Utils.GetSymbolDesignationText(DesignationNumbers.CleanConnectionOutletCode, cellvalueRow2column1, cellvalueRow2Fieldname);
                Utils.GetSymbolDesignationText(DesignationNumbers.CleanConnectionOutletPN, cellvalueRow45column1, valueCell127);
                // Information
                Utils.GetSymbolDesignationText(DesignationNumbers.CleanConnectionOutletInformation, cellvalueRow1column1, cellvalueRow1Fieldname);

                commentsController1.Register(DesignationNumbers.CleanConnectionOutletPipeStandard, cellvalueRow43column1);
                commentsController1.Register(DesignationNumbers.CleanConnectionOutletDesignation, cellvalueRow3column1);
                commentsController1.Register(DesignationNumbers.CleanConnectionOutletDN, cellvalueRow44column1);
                commentsController1.Register(DesignationNumbers.CleanConnectionOutletCode, cellvalueRow2column1);
                commentsController1.Register(DesignationNumbers.CleanConnectionOutletPN, cellvalueRow45column1);
                commentsController1.Register(DesignationNumbers.CleanConnectionOutletInformation, cellvalueRow1column1);
                
                captionRow.NoGroupText = Pelvirel.Valvestar.Core.Utils.GetResourceString("OutletConnection");
                c = _currentValve.OutletConnection as CleanServiceConnection;
                
                commentsController1.UpdateSizing(_currentValve.ParentSizing, ReportSectionsEnumeration.Outletconnection); 
                #endregion
            }

            // Each value cell is bound to a named property on the connection itself or on one of
            // its parts: PipeStandard, DN or PN.
            if (c != null)
            {
                StringBindingController.Bind(cellCleanStandard, c.PipeStandard, "Text");
                StringBindingController.Bind(cellCleanDesignation, c, "Designation");
                StringBindingController.Bind(cellCleanDN, c.DN, "Display");
                StringBindingController.Bind(cellCleanCode, c, "Code");
                StringBindingController.Bind(cellCleanPN, c.PN, "Value");
                StringBindingController.Bind(cellCleanInformation, c, "Information");

                // Only the valve form gets the DN editor on the DN cell and lets Utils set the
                // values column's read-only state by application mode. Every other target forces
                // five value cells read-only; the information cell is left as it is.
                if (target == Target.ValveForm)
                {
                    UserControlDNEditor.BindToCell(cellCleanDN, c.DN);
                    Utils.SetColumnReadonlyDependOnAppMode(columnValues);
                }
                else
                {
                    cellCleanStandard.ReadOnly = true;
                    cellCleanDesignation.ReadOnly = true;
                    cellCleanDN.ReadOnly = true;
                    cellCleanCode.ReadOnly = true;
                    cellCleanPN.ReadOnly = true;
                }
            }
        }

        public bool isInlet
        {
            get { return _isInlet; }
            set { _isInlet = value; }
        }

        /// <summary>
        /// Wired to both the grid's and the control's Resize in InitializeComponent, so column
        /// widths are recomputed whenever either one changes size.
        /// </summary>
        private void UserControlCleanConnection_Resize(object sender, EventArgs e)
        {
            Utils.ResizeGridColumns(this.gridControlCleanConnection, 0, false);
        }
    }
}
