/*
 * A warning-level state item whose message is always the "BackPressureCausedByCriticalFlow"
 * resource string; the setter passes values to the base, but the getter never reads them back.
 */
using System;

using Pelvirel.Valvestar.StateManagement;

namespace Pelvirel.Valvestar.Core.Pipes
{
	[Serializable]
	public class BackPressureCausedByCriticalFlowStateItem : StateItem
	{
		public BackPressureCausedByCriticalFlowStateItem(StatefulObject associatedObject)
			: base(associatedObject)
		{
		}

		public override StateCriticality Criticality
		{
			get { return StateCriticality.Warning; }
		}

		public override string Message
		{
			get
			{
				return Utils.GetResourceString("BackPressureCausedByCriticalFlow");
			}
			set { base.Message = value; }
		}
	}
}
