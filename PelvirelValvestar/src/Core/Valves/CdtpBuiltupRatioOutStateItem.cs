using System;
using Pelvirel.Valvestar.StateManagement;

namespace Pelvirel.Valvestar.Core.Valves
{
	/// <summary>
	/// Warning message that the built-up ratio is out of range for a CDTP valve
	/// </summary>
	[Serializable]
	public class CdtpBuiltupRatioOutStateItem : StateItem
	{
		/// <summary>
		/// The message is inherited from StateItem, because this class overrides only the
		/// criticality.
		/// </summary>
		public CdtpBuiltupRatioOutStateItem(StatefulObject associatedObject) : base(associatedObject)
		{
		}

		public override StateCriticality Criticality
		{
			get { return StateCriticality.Warning; }
		}
	}
}
