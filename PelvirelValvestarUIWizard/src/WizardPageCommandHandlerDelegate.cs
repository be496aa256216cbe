namespace Pelvirel.Valvestar.UI.Wizard
{
/// <summary>
/// Обработчик команд, подписанный на событие BasePageCommandHandlers.
/// </summary>
    public delegate void WizardPageCommandHandlerDelegate(IWizardHost sender, string sourceId,
        string commandId, object data);
 }
