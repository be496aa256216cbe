/*
 * Moves the wizard from the valve dimensions page forward to the finish page or back to the part
 * list page. Unlike the other page handlers here, it navigates whatever the data argument holds.
 */
#region Imports


using Pelvirel.Valvestar.Core;

using Pelvirel.Valvestar.UI.Wizard;

#endregion

namespace Pelvirel.Valvestar.UI.Wiz000Lib {
	public class ValveDimensionsPageCommandHandlers {

		private ValveDimensionsPageCommandHandlers() { }

		public static bool IsValidHandler(IWizardHost sender, string sourceId, string commandId, object data) {
			bool isValid = true;

			return isValid;
		}

		public static void CommandHandler(IWizardHost sender, string sourceId, string commandId, object data) {
			// Null means no navigation, which is the outcome for a failed check or for any other
			// command.
			string pageTypeId = null;

			if (BaseWizardPagesList.CommandText_Next == commandId) {
				if (!IsValidHandler(sender, sourceId, commandId, data)) {
					// Do nothing.
				} else {
					pageTypeId = Utils.GetTypeId(typeof(Wiz000FinishPage));
				}
			} else if (BaseWizardPagesList.CommandText_Prev == commandId) {
				pageTypeId = Utils.GetTypeId(typeof(Wiz000ValvePartListPage));
			}

			// Skips the lookup so the current page stays as it is.
			if (pageTypeId != null) {
				sender.CurrentPage = sender.WizardPages.GetPageById(pageTypeId);
			}
		}
	}
}
