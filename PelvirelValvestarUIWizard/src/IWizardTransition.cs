namespace Pelvirel.Valvestar.UI.Wizard
{
  /// <summary>
  /// IWizardTransition interface definition.
  /// </summary>
  public interface IWizardTransition
  {
		#region public methods...

		/// <summary>
		/// Reading an unregistered step and command pair yields null, never an exception.
		/// </summary>
		string this [string srcStepId, string commandId] { get; set; }

    #endregion
  }
}
