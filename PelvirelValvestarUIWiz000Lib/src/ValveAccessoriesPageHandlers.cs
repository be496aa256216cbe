#region Imports


using Pelvirel.Valvestar.Core;

using Pelvirel.Valvestar.UI.Wizard;

#endregion

namespace Pelvirel.Valvestar.UI.Wiz000Lib {
	/// <summary>
	/// Routes Next and Prev commands from the valve accessories page to the part list and
	/// construction pages of the wizard host. Data that isn't a Wiz000WizardData is ignored.
	/// Commands other than Next and Prev leave the current page as it is.
	/// </summary>
	public class ValveAccessoriesPageHandlers {

		private ValveAccessoriesPageHandlers() { }

		/// <summary>
		/// Returns true for every input, so the check in CommandHandler never blocks Next.
		/// </summary>
		public static bool IsValidHandler(IWizardHost sender, string sourceId, string commandId, object data) {
			bool isValid = true;

			return isValid;
		}

		public static void CommandHandler(IWizardHost sender, string sourceId, string commandId, object data) {
			if (data != null && data is Wiz000WizardData) {
				Wiz000WizardData wizardData = (Wiz000WizardData)data;
				string pageTypeId;

				if (BaseWizardPagesList.CommandText_Next == commandId) {
					// The page changes only when this check passes.
					if (IsValidHandler(sender, sourceId, commandId, data)) {
						pageTypeId = Utils.GetTypeId(typeof(Wiz000ValvePartListPage));
						sender.CurrentPage = sender.WizardPages.GetPageById(pageTypeId);
					}
				} else if (BaseWizardPagesList.CommandText_Prev == commandId) {

					// Prev goes back to the valve construction page.
					pageTypeId = Utils.GetTypeId(typeof(Wiz000ValveConstructionPage));
					sender.CurrentPage = sender.WizardPages.GetPageById(pageTypeId);

				}
			}
		}
	}
}
