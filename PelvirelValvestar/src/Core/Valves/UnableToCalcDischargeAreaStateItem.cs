/*
 * Defines a warning-level state item attached to a stateful object. Its message is the localized
 * resource text saying the valve discharge area could not be determined.
 */
using System;
using Pelvirel.Valvestar.StateManagement;

namespace Pelvirel.Valvestar.Core.Valves
{
	/// <summary>
	/// Warning message that valve discharge area is unknown
	/// </summary>
	[Serializable]
	public class UnableToCalcDischargeAreaStateItem : StateItem
	{
		public UnableToCalcDischargeAreaStateItem(StatefulObject associatedObject) : base(associatedObject)
		{
		}

		public override StateCriticality Criticality
		{
			get { return StateCriticality.Warning; }
		}

		public override string Message
		{
			// The text is looked up in resources on each read of the property.
			get { return Utils.GetResourceString("UnableToCalcDischargeAreaStateItem"); }
			set { base.Message = value; }
		}
	}
}
