namespace Pelvirel.Valvestar.UI.Wizard
{
  /// <summary>
  /// Interface for objects that bind to wizard data.
  /// </summary>
  public interface IPopulateWizardData
  {
    /// <summary>
    /// true if the object is ready to receive data.
    /// </summary>
    bool IsReadyForData { get; }
    /// <summary>
    /// Populate the object with wizard data.
    /// </summary>
    /// <param name="wizardData">Wizard data</param>
    void PopulateData(IWizardData wizardData);
    /// <summary>
    /// Release the data binding.
    /// </summary>
    void UnBindData();
  }
}
