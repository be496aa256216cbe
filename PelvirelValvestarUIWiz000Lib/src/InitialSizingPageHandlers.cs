/*
 * Handles wizard commands for the initial sizing page by choosing the next page from the wizard
 * data and setting it as the host's current page. Next always goes to the valve filter page. Prev
 * leads back to one of the two Omega Method pages for API 520 two-phase flow, or otherwise to the
 * service condition selection page.
 */
#region Imports


using Pelvirel.Valvestar.Core;

using Pelvirel.Valvestar.UI.Wizard;

#endregion

namespace Pelvirel.Valvestar.UI.Wiz000Lib {
	public class InitialSizingPageHandlers {

		private InitialSizingPageHandlers() { }

		/// <summary>
		/// Returns true for every input.
		/// </summary>
		public static bool IsValidHandler(IWizardHost sender, string sourceId, string commandId, object data) {
			bool isValid = true;

			return isValid;
		}

		public static void CommandHandler(IWizardHost sender, string sourceId, string commandId, object data) {
			// Any other data type leaves the host's page unchanged.
			if (data != null && data is Wiz000WizardData) {
				Wiz000WizardData wizardData = (Wiz000WizardData)data;
				// Stays empty if the command is neither Next nor Prev, and the lookup below still
				// runs with it.
				string pageTypeId = "";

				if (BaseWizardPagesList.CommandText_Next == commandId) {
					pageTypeId = Utils.GetTypeId(typeof(Wiz000ValveFilterPage));
				} else if (BaseWizardPagesList.CommandText_Prev == commandId) {
					// The sizing standard is compared by integer value with the API520 substandard
					// code D.
					if ((int)Pelvirel.Valvestar.Core.Sizings.API520.API520SubstandardCode.D == (int)wizardData.Sizing.Standard
						&& Pelvirel.Valvestar.Core.MediumType.TwoPhaseFlow == wizardData.Sizing.MediumType) {

						// Under these conditions the service condition must be the two-phase
						// API520 type, or this cast throws.
						Pelvirel.Valvestar.Core.Sizings.API520.ServiceConditionTwoPhaseFlowAPI520 serviceCondition = (Pelvirel.Valvestar.Core.Sizings.API520.ServiceConditionTwoPhaseFlowAPI520)wizardData.Sizing.ServiceCondition;

						// --> priority to determine a Omega Method D22 page seems to be:
						//			Low Subcooling -> Omega Method D22 (Determine Flow) - when process data IsLowSubcoolingRegion == true
						//			Isenthalpic    -> Omega Method D1 (ProcessData)
						if (
							((Pelvirel.Valvestar.Core.Sizings.API520.ServiceConditionCases.IsosentropicTwoPhaseFlow
							| Pelvirel.Valvestar.Core.Sizings.API520.ServiceConditionCases.IsenthalpicTwoPhaseFlow)
							& serviceCondition.Case) != 0
							&& ((Pelvirel.Valvestar.Core.Sizings.API520.ProcessDataD22)serviceCondition.ProcessData).IsLowSubcoolingRegion
						) {
							// Reached when Case has either the isentropic or isenthalpic bit set
							// and the process data, read as ProcessDataD22, is in the low
							// subcooling region.
							pageTypeId = Utils.GetTypeId(typeof(Wiz000API520OmegaMethodDetermineFlowPage));
						} else {
							pageTypeId = Utils.GetTypeId(typeof(Wiz000API520OmegaMethodProcessDataPage));
						}
					} else {
						pageTypeId = Utils.GetTypeId(typeof(Wiz000ServiceConditionSelectionPage));
					}
				}

				sender.CurrentPage = sender.WizardPages.GetPageById(pageTypeId);
			}
		}

	}
}
