/*
 * Shows a valve's threaded inlet or outlet connection as two grid rows, thread standard and DN,
 * with the side fixed at construction. The Valve property must be set before Update is called, or
 * nothing is filled in. Update moves to the UI thread and then calls PopulateForm, which labels
 * the rows for the chosen side, registers their comment cells, and binds the connection's values.
 * Resizing the control or the grid refits the columns.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Xceed.Grid;
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.DAL.Designations;
using Pelvirel.Valvestar.Core.Views;
using Pelvirel.Valvestar.Core.Valves;
using Pelvirel.Valvestar.UI;
using Pelvirel.Valvestar.UI.Components;
using Pelvirel.Valvestar.Core.Valves.Connections;
using Cell = Xceed.Grid.Cell;
using Pelvirel.Valvestar.Core.DAL.Connections;

namespace Pelvirel.Valvestar.UI
{
        public partial class UserControlThreadedConnection : UserControl, IValveView, IConnectionView
        {
                public UserControlThreadedConnection(int DefaultItemIndex, bool IsInlet)
		{
			// The side is stored before InitializeComponent runs, and PopulateForm reads it on
			// every update.
			isInlet = IsInlet;
			InitializeComponent();
		}

                private Xceed.Grid.Column column1;
                XceedGridUnitController unitController1 = new XceedGridUnitController();
                CommentsController commentsController1 = new CommentsController();
                /// <summary> 
                /// Required designer variable.
                /// </summary>
                private System.ComponentModel.Container components = null;
                private Xceed.Grid.DataCell celldataRow9column1;
                private Xceed.Grid.ValueCell cellvalueRow43column1;
                private Xceed.Grid.ValueCell cellvalueRow44column1;
                private DataSetConnections dataSetConnections1;
				private Valve _currentValve = null;
				private bool _isInlet = true;
				private GroupByRow captionRow;

		#region IConnectionView Members
		public Valve Valve
		{
			get { return _currentValve; }
			set { _currentValve = value; }
		}
		
		void IBaseView.Show(Target target)
				{
				}

				void IBaseView.Update(Target target)
				{
					if (InvokeRequired)
					{
						// Re-enters Update on the UI thread with the same target; the return keeps
						// the worker thread from touching the grid as well.
						Invoke(new TargetMethodInvoker(((IBaseView)this).Update), new object[] { target });
						return;
					}
					
					// With no valve assigned, Update leaves the grid as it is.
					if (_currentValve != null)
					{
						PopulateForm(target);
					}
				}


				private void PopulateForm(Target target)
				{
					ThreadedConnection conn = null;
					// Both branches fill the same cells and differ only in designation numbers,
					// caption resource, connection and report section.
					if (isInlet)
					{
						Utils.GetSymbolDesignationText(DesignationNumbers.InletConnectionTypeThreadStandard, cellvalueRow43column1, valueCell25, null);
						Utils.GetSymbolDesignationText(DesignationNumbers.InletConnectionTypeThreadDN, cellvalueRow44column1, valueCell124, null);
						commentsController1.Register(DesignationNumbers.InletConnectionTypeThreadStandard, cellvalueRow43column1);
						commentsController1.Register(DesignationNumbers.InletConnectionTypeThreadDN, cellvalueRow44column1);
                        captionRow.NoGroupText = Core.Utils.GetResourceString("InletConnection");
						// The as cast gives null when the inlet is not a ThreadedConnection, which
						// leaves the value cells unbound.
						conn = _currentValve.InletConnection as ThreadedConnection;
						commentsController1.UpdateSizing(_currentValve.ParentSizing, ReportSectionsEnumeration.Inletconnection);
					}
					else
					{
						Utils.GetSymbolDesignationText(DesignationNumbers.OutletConnectionTypeThreadStandard, cellvalueRow43column1, valueCell25, null);
						Utils.GetSymbolDesignationText(DesignationNumbers.OutletConnectionTypeThreadDN, cellvalueRow44column1, valueCell124, null);
						commentsController1.Register(DesignationNumbers.OutletConnectionTypeThreadStandard, cellvalueRow43column1);
						commentsController1.Register(DesignationNumbers.OutletConnectionTypeThreadDN, cellvalueRow44column1);
						captionRow.NoGroupText = Core.Utils.GetResourceString("OutletConnection");
						conn = _currentValve.OutletConnection as ThreadedConnection;
						commentsController1.UpdateSizing(_currentValve.ParentSizing, ReportSectionsEnumeration.Outletconnection);
						
					}
					if (conn != null)
					{
						StringBindingController.Bind(cellThreadedStandard, conn.ThreadStandard, "Standard");
						StringBindingController.Bind(cellThreadedDN, conn.DN, "Display");
						// On the valve form, the DN cell gets an editor and the value column's
						// read-only state follows the application mode. Every other target locks
						// both value cells.
						if (target == Target.ValveForm)
						{
							UserControlDNEditor.BindToCell(cellThreadedDN, conn.DN);
							Utils.SetColumnReadonlyDependOnAppMode(columnValues);
						}
						else
						{
							cellThreadedStandard.ReadOnly = true;
							cellThreadedDN.ReadOnly = true;
						}
					}
				}
                public bool isInlet
                {
                    get { return _isInlet; }
                    set { _isInlet = value; }
                }
		#endregion

                /// <summary>
                /// Both the grid's and the control's Resize events are wired here, so this runs
                /// when either one changes size.
                /// </summary>
                private void UserControlThreadedConnection_Resize(object sender, EventArgs e)
                {
                    Utils.ResizeGridColumns(gridControlThreadedConnection, 0, false);
                }
	}
}
