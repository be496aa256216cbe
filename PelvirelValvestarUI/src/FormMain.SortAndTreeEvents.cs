/*
 * Handles the main form's sort-menu and project-tree events. Clicking the first-valve sort item
 * toggles the current profile's sort mode and then calls HandleSortModeChange. Selecting the sort
 * menu localizes it. Key-up in the tree and activation of an MDI child both repaint the form, but
 * only when the OS is Vista or higher.
 */
using System.Windows.Forms;
using Pelvirel.Valvestar.Core.Common;
using Pelvirel.Valvestar.Core.Profiles;
using System;
using Pelvirel.Valvestar.UI.Components;
using TD.SandBar;
using Pelvirel.Valvestar.Core.Controllers;
using Form = System.Windows.Forms.Form;
using Screen = System.Windows.Forms.Screen;
using Xceed.SmartUI;
using Pelvirel.Valvestar.Core;
using DevExpress.XtraReports.UI;
using Xceed.Grid;
using Xceed.Grid.Editors;

namespace Pelvirel.Valvestar.UI
{
    public partial class FormMain : Form
    {
        #region Sortby Events
        private void miSortByFirstValve_Activate(object sender, EventArgs e)
        {
            switch (Profile.CurrentProfile.Configuration.SortMode)
            {
                case SortMode.FirstValveAsc: Profile.CurrentProfile.Configuration.SortMode = SortMode.FirstValveDesc; break;
                case SortMode.FirstValveDesc: Profile.CurrentProfile.Configuration.SortMode = SortMode.FirstValveAsc; break;
                // Any other mode, including sorting by a different field, switches to
                // FirstValveAsc, so the first click always sorts ascending.
                default: Profile.CurrentProfile.Configuration.SortMode = SortMode.FirstValveAsc; break;
            }

            HandleSortModeChange();
        }
        #endregion
        #region MenuItem Events

        private void miSort_Activate(object sender, EventArgs e)
        {
        }

        private void miSort_Select(object sender, EventArgs e)
        {
            var menu = sender as MenuItemBase;
            // Senders that are not a MenuItemBase are ignored.
            if (menu == null) return;
            MenuController.LocalizeSortMenu(menu);
        }
        #endregion

        private static bool DetermineIsOSVistaOrHigher()
        {
            // Version 5 covers Windows 2000 and XP, and Vista is 6, so this is true from Vista
            // onward.
            return (Environment.OSVersion.Version.Major > 5);
        }
        private void treeViewProjects_KeyUp(object sender, KeyEventArgs e)
        {
            if (_isOSVistaOrHigher)
            {
                this.Refresh();
            }
        }

        private void FormMain_MdiChildActivate(object sender, EventArgs e)
        {
            // The key-up handler never reads its event arguments, so passing null reuses its
            // conditional repaint.
            treeViewProjects_KeyUp(sender, null);
        }
    }
}
