using Pelvirel.Valvestar.UI.Wizard;

namespace Pelvirel.Valvestar.UI.Wizard
{
  /// <summary>
  /// Интерфейс страницы приветствия Мастера
  /// </summary>
  public interface IWizardWelcomePage : IWizardPage
  {
  }
}
