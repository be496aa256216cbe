namespace Pelvirel.Valvestar.UI.Wizard
{
  /// <summary>
  /// Interface for controls that set focus in their own way.
  /// </summary>
  public interface ICustomFocus
  {
    /// <summary>
    /// Set the focus.
    /// </summary>
    void CustomFocus();
  }
}
