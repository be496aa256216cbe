/*
 * State item of Error criticality that CompositeMedium.OnUpdateState attaches when a medium's
 * Percentage is more than 0.01 away from 100. Its message is always read from a resource string.
 */
using System;
using Pelvirel.Valvestar.StateManagement;

namespace Pelvirel.Valvestar.Core.Mediums
{
	[Serializable]
	public class IncorrectMediumComponentsPercentageStateItem : StateItem
	{
		#region Constructors
		public IncorrectMediumComponentsPercentageStateItem(StatefulObject associatedObject) : base(associatedObject)
		{
		}
		#endregion

		#region Overrides

		public override StateCriticality Criticality
		{
			get
			{
				return StateCriticality.Error;
			}
		}

		public override string Message
		{
			get
			{
				return Utils.GetResourceString("IncorrectMediumComponentsPercentageStateItem.Message");
			}
		}

		#endregion
	}
}
