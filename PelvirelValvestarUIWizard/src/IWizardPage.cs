using System;
using System.Windows.Forms;

namespace Pelvirel.Valvestar.UI.Wizard
{
  /// <summary>
  /// Interface for wizard step.
  /// </summary>
  public interface IWizardPage : IPopulateWizardData, IDisposable
  {
    /// <summary>
    /// Wizard step identifier
    /// </summary>
    string PageId { get; }
    /// <summary>
    /// Wizard page host.
    /// </summary>
    IWizardHost WizardHoster { get; set;}
    /// <summary>
    /// Wizard page host change event.
    /// </summary>
    event EventHandler WizardHosterChanged;
    /// <summary>
    /// Page title, not displayed on the wizard page
    /// </summary>
    string PageTitle { get; set;}
    /// <summary>
    /// Page header.
    /// </summary>
    string PageHeader { get; set; }
    /// <summary>
    /// Page subheader.
    /// </summary>
    string PageSubHeader { get; set; }
    /// <summary>
    /// Count of the warnings.
    /// </summary>
    int WarningsCount { get; }
    /// <summary>
    /// Warning count change event.
    /// </summary>
    event EventHandler WarningsCountChanged;
  } // public interface IWizardPage : IPopulateWizardData
} // namespace Pelvirel.Valvestar.UI.Wizard
