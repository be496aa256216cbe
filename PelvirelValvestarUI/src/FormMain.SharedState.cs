using DevExpress.XtraReports.UserDesigner;
using Pelvirel.Valvestar.Core;
using Pelvirel.Valvestar.Core.Controllers;
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Pelvirel.Valvestar.UI.Components;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls.ButtonBar;
using System.Collections.Generic;
using System.Globalization;
using Xceed.SmartUI.Controls.ShellBar;
using Xceed.Wizard;
using Xceed.Wizard.Routing;
using Xceed.Wizard.Routing.Buttons;
using Xceed.Wizard.Routing.Pages;
using Pelvirel.Valvestar.Core.Projects;
using Pelvirel.Valvestar.UI.Wiz000Lib;

namespace Pelvirel.Valvestar.UI
{
  /// <summary>
  /// Equivalent of a "MDI Parent" window. Child windows are dialogs from Valvestar.Core
  /// which are inserted in the TabbedMDI control.
  /// </summary>
  public partial class FormMain : Form
  {
    /// <summary>
    /// Invariant culture keeps formatted and parsed text the same on every regional setting.
    /// </summary>
    private static readonly CultureInfo Ic = CultureInfo.InvariantCulture;
    /// <summary>
    /// Static, so it holds background work from every form instance; each entry pairs a handler
    /// with a DateTime.
    /// </summary>
    private static readonly List<Pair<DateTime, BackWorkerHandler>> PendingWork = new List<Pair<DateTime, BackWorkerHandler>>();
    /// <summary>
    /// Static list of projects that are not yet saved, shared by every form instance.
    /// </summary>
    private static readonly List<Project> NotSavedProjects = new List<Project>();
    /// <summary>
    /// Locking object for serializing error handler forms.
    /// </summary>
    // ReSharper disable once InconsistentNaming
    private static readonly object ErrorHandlerFormSync = new object();
  }
}
