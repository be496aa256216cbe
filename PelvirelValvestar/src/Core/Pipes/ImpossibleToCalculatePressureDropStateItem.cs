/*
 * An error-level state item whose message is always the "ImpossibleToCalculatePressureDrop"
 * resource string; the setter passes values to the base, but the getter never reads them back.
 */
using System;

using Pelvirel.Valvestar.StateManagement;

namespace Pelvirel.Valvestar.Core.Pipes
{
	[Serializable]
	public class ImpossibleToCalculatePressureDropStateItem : StateItem
	{
		public ImpossibleToCalculatePressureDropStateItem(StatefulObject associatedObject)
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
				return Utils.GetResourceString("ImpossibleToCalculatePressureDrop");
			}
			set { base.Message = value; }
		}
	}
}
