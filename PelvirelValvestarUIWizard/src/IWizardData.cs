namespace Pelvirel.Valvestar.UI.Wizard
{
  /// <summary>
  /// IWizardData interface definition.
  /// </summary>
  public interface IWizardData
  {
#region Declaration

    /// <summary>
    /// Wizard title string.
    /// </summary>
    string WizardTitle { get; set; }
    /// <summary>
    /// true if WelcomePage enabled else false.
    /// </summary>
    bool WelcomePageAllow { get; set; }
#endregion
  }
}
