using System.Windows.Forms;

namespace Pelvirel.Valvestar.UI.Wizard
{
  /// <summary>
  /// Wizard pages list interface
  /// </summary>
  public interface IWizardPagesList
  {
    #region Declaration

    /// <summary>
    /// Get first page. Denend on current wizard data
    /// </summary>
    /// <param name="currentWizardData">Wizard data to be applied for result page route
    /// evaluation</param>
    /// <returns>Wizard steps chain first page</returns>
    IWizardPage GetFirstPage(IWizardData currentWizardData);
    /// <summary>
    /// Get wizard last page. Depends on wizard current data state
    /// </summary>
    /// <param name="wizardData">Wizard data to be applied for result page route
    /// evaluation</param>
    /// <returns>Last step</returns>
    IWizardPage GetFinishPage(IWizardData wizardData);
    /// <summary>
    /// Динамический обработчик команд 
    /// сценарий команды которые относятся к шагу мастера
    /// </summary>
    /// <param name="sender">Сайт ответственный за передачу контрола</param>
    /// <param name="sourceId">Идентификатор страницы создавшей комманду</param>
    /// <param name="commandId">Идентификатор комманды</param>
    /// <param name="data">данные коммады</param>
    void DoCommand(IWizardHost sender, string sourceId, string commandId, object data);
    /// <summary>Find page by id</summary>
    /// <param name="pageId">Page id to be found</param>
    /// <returns>Wizard page with respected id oterwize null</returns>
    IWizardPage GetPageById(string pageId);
    /// <summary>
    /// Get wizard data with no uncorrect data conflicts
    /// </summary>
    /// <returns>Get wizard data object instance</returns>
    IWizardData GetDefaultWizardData();
    #endregion Declaration

    #region Properties

    /// <summary>
    /// Transition container
    /// </summary>
    IWizardTransition Transition { get; }
    /// <summary>
    /// Коллекция команд.
    /// </summary>
    BaseWizardPageCommandHandlers PageCommandHandlers { get; }
    /// <summary>Get wizard page by id</summary>
    /// <param name="pageId">Page id to be found</param>
    /// <returns>Wizard page with respected id</returns>
    IWizardPage this[string pageId] { get;}
    /// <summary>
    /// Apply actions to the wizard depending on the current page
    /// </summary>
    /// <param name="hoster">Wizard host being tuned</param>
    /// <param name="currentPage">Current wizard page station</param>
    void TuneWizardActions(IWizardHost hoster, IWizardPage currentPage);
    #endregion Properties
  }
}
