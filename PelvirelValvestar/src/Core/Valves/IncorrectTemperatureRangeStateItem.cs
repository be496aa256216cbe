using System;
using Pelvirel.Valvestar.StateManagement;
using Pelvirel.Valvestar.Core.Profiles;

namespace Pelvirel.Valvestar.Core.Valves
{
	/// <summary>
	/// Represents an information item regarding the incorrect approved pressure range of regarding a specified temperature of a valve
	/// </summary>
	[Serializable]
	public class IncorrectTemperatureRangeStateItem : StateItem
	{
		#region Constructors
		public IncorrectTemperatureRangeStateItem(StatefulObject associatedObject)
			: base(associatedObject)
		{
		}
		#endregion
		#region Public Members
		/// <summary>
		/// Gets the state criticality - Error in normal mode and Warning otherwise
		/// </summary>
		public override StateCriticality Criticality
		{
			get
			{
				// The mode is read on every get, so the severity follows the current profile and
				// can change after this item is created.
				if(Profile.CurrentProfile.Options.Mode == Mode.Standard)
					return StateCriticality.Error;
				else
					return StateCriticality.Warning;
			}
		}
		#endregion
	}
}
