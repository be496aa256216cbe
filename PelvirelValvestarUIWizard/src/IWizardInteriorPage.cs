using Pelvirel.Valvestar.UI.Wizard;

namespace Pelvirel.Valvestar.UI.Wizard
{
  /// <summary>
  /// Интерфейс внутренней страницы Мастера
  /// </summary>
  public interface IWizardInteriorPage : IWizardPage
  {
  }
}
