/*
 * An error-level state item whose message is always the "ImpossibleToCalculateBackPressure"
 * resource string; the setter passes values to the base, but the getter never reads them back.
 */
using System;

using Pelvirel.Valvestar.StateManagement;

namespace Pelvirel.Valvestar.Core.Pipes
{
	[Serializable]
	public class ImpossibleToCalculateBackPressureStateItem : StateItem
	{
		public ImpossibleToCalculateBackPressureStateItem(StatefulObject associatedObject)
			: base(associatedObject)
		{
		}

		public override StateCriticality Criticality
		{
			get { return StateCriticality.Error; }
		}

		public override string Message
		{
			get
			{
				return Utils.GetResourceString("ImpossibleToCalculateBackPressure");
			}
			set { base.Message = value; }
		}
	}
}
