/*
 * Shows and edits the thread standard and DN of the selected valve's outlet connection as two
 * footer rows of a grid. PopulateData keeps the wizard data, fills the prompt cells, binds the
 * value cells to the connection and sizes the grid. UnBindData writes edited cell text back to the
 * connection and releases the bindings. It relies on the wizard data that PopulateData stored.
 */
using System;
using System.Windows.Forms;
using Pelvirel.Valvestar.UI.Components;
using Pelvirel.Valvestar.UI.Wizard;
using Xceed.Grid;
using Pelvirel.Valvestar.Core.Valves.Connections;

namespace Pelvirel.Valvestar.UI.Wiz000Lib
{
    public partial class CtlActualThreadedOutletConnection : CtlWithProcessWizardData
    {
        /// <summary>
        /// Set only by PopulateData. If PopulateData never gets a Wiz000WizardData, this stays null
        /// and UnBindData does nothing.
        /// </summary>
        private Wiz000WizardData _wizardData;

        public CtlActualThreadedOutletConnection()
        {
            Utils.RegisterXceedComponents();
            InitializeComponent();
        }

        private void gridBottom_Resize(object sender, EventArgs e)
        {
            Utils.ResizeGridColumns(gridBottom, columnBottomValue.VisibleIndex);
            Utils.SetActualGridHeight(gridBottom);
            // The lines below are here to prevent the scrollbars from ugly painting
            gridBottom.ScrollBars = GridScrollBars.None;
            gridBottom.ScrollBars = GridScrollBars.Both;
        }

        #region IControlWithProcessWizardData Members

        public override void PopulateData(IWizardData wizardData)
        {
            // Null or any other wizard data type is ignored, and the earlier state is kept.
            if (wizardData != null && wizardData is Wiz000WizardData)
            {
                _wizardData = (Wiz000WizardData)wizardData;

                Utils.GetSymbolDesignationText(Core.DAL.Designations.DesignationNumbers.ThreadStandard, cellBottomThreadStandard_LineNumber, cellBottomThreadStandard_Prompt, null, _wizardData.Sizing);
                Utils.GetSymbolDesignationText(Core.DAL.Designations.DesignationNumbers.DN, cellBottomDn_LineNumber, cellBottomDn_Prompt, null, _wizardData.Sizing);

                if (_wizardData.SelectedValve.OutletConnection != null)
                {
                    // The cast throws InvalidCastException if the outlet connection is not a
                    // ThreadedConnection.
                    ThreadedConnection connection = (ThreadedConnection)_wizardData.SelectedValve.OutletConnection;
                    StringBindingController.Bind(cellBottomThreadStandard_Value, connection.ThreadStandard, "Standard");
                    StringBindingController.Bind(cellBottomDn_Value, connection.DN, "Display");
                    UserControlDNEditor.BindToCell(cellBottomDn_Value, connection.DN);
                }

                // Runs the resize handler directly so the columns and grid height match the newly
                // filled rows.
                gridBottom_Resize(this, new EventArgs());
            }
        }

        public override void UnBindData()
        {
            if (_wizardData != null && _wizardData.SelectedValve != null && _wizardData.SelectedValve.OutletConnection != null)
            {
                ThreadedConnection connection = (ThreadedConnection)_wizardData.SelectedValve.OutletConnection;
                // Cell values are compared as strings. If either value differs, both are copied
                // back to the connection.
                if (cellBottomThreadStandard_Value.Value.ToString() != connection.ThreadStandard.Standard || cellBottomDn_Value.Value.ToString() != connection.DN.Display)
                {
                    connection.ThreadStandard.Standard = cellBottomThreadStandard_Value.Value.ToString();
                    connection.DN.Display = cellBottomDn_Value.Value.ToString();
                }

                StringBindingController.UnBind(cellBottomThreadStandard_Value);
                StringBindingController.UnBind(cellBottomDn_Value);
                UserControlDNEditor.UnBind(cellBottomDn_Value);
            }
        }

        #endregion
    }
}
