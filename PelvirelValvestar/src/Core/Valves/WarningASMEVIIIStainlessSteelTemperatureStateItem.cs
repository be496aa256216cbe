/*
 * Defines a warning-level state item bound to a stateful object. It reports a stainless-steel
 * temperature outside the ASME VIII range, using localized text from resources.
 */
using System;
using Pelvirel.Valvestar.StateManagement;

namespace Pelvirel.Valvestar.Core.Valves
{
	/// <summary>
	/// Warning message that temperature is beyond ASME range
	/// </summary>
	[Serializable]
	public class WarningASMEVIIIStainlessSteelTemperatureStateItem : StateItem
	{
		public WarningASMEVIIIStainlessSteelTemperatureStateItem(StatefulObject associatedObject) :
			base(associatedObject)
		{
		}

		public override StateCriticality Criticality
		{
			get { return StateCriticality.Warning; }
		}

		public override string Message
		{
			// The resource is read on every access, and no setter is overridden here.
			get { return Utils.GetResourceString("WarningASMEVIIIStainlessSteelTemperature"); }
		}
	}
}
