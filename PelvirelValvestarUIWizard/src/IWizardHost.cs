using System.Collections;
using System.Windows.Forms;

namespace Pelvirel.Valvestar.UI.Wizard
{
  /// <summary>
  /// Интерфейс хоста Мастера
  /// </summary>
  public interface IWizardHost
  {
    #region Declaration

    /// <summary>
    /// Actions
    /// </summary>
    Hashtable Actions { get; }
    /// <summary>
    /// Динамический список страниц Мастера
    /// </summary>
    IWizardPagesList WizardPages { get; set; }
    /// <summary>
    /// Данные Мастера
    /// </summary>
    IWizardData WizardData { get; set; }
    /// <summary>
    /// Текущая страница Мастера
    /// </summary>
    IWizardPage CurrentPage { get; set; }
    /// <summary>
    /// Show modal dialgg and start new route
    /// </summary>
    /// <returns>Modal form <see cref="DialogResult">result</see></returns>
    DialogResult ShowDialog();
    /// <summary>
    /// Show modal dialog with start page that is specified
    /// </summary>
    /// <param name="startPageId">Start page identifier</param>
    /// <returns>Modal form <see cref="DialogResult">result</see></returns>
    DialogResult ShowDialog(string startPageId);
    /// <summary>
    /// Идентификатор предыдущей страницы
    /// </summary>
    string PrevPageId { get; }
    /// <summary>
    /// Доступна ли кнопка Назад
    /// </summary>
    bool ActionBackAvailable { get; set; }
    /// <summary>
    /// Доступна ли кнопка Далее
    /// </summary>
    bool ActionNextAvailable { get; set; }
    /// <summary>
    /// Доступна ли кнопка Выйти из Мастера
    /// </summary>
    bool ActionCancelAvailable { get; set; }
    /// <summary>
    /// Доступна ли кнопка Готово
    /// </summary>
    bool ActionFinishAvailable { get; set; }
    /// <summary>
    /// Доступна ли кнопка Справка
    /// </summary>
    bool ActionHelpAvailable { get; set; }
    /// <summary>
    /// Текст в кнопки Назад
    /// </summary>
    string BackText { get; set; }
    /// <summary>
    /// Текст в кнопки Далее
    /// </summary>
    string NextText { get; set; }
    /// <summary>
    /// Текст в кнопке Отмена
    /// </summary>
    string CancelText { get; set; }
    /// <summary>
    /// Текст в кнопке Готово
    /// </summary>
    string FinishText { get; set; }
    /// <summary>
    /// Текс в кнопке Справка
    /// </summary>
    string HelpText { get; set; }
    #endregion
  }
}
