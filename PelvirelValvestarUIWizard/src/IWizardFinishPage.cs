using Pelvirel.Valvestar.UI.Wizard;

namespace Pelvirel.Valvestar.UI.Wizard
{
  /// <summary>
  /// Интерфейс завершающей страницы Мастера
  /// </summary>
  public interface IWizardFinishPage : IWizardPage
  {
  }
}
