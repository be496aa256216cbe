using System;
using Pelvirel.Valvestar.StateManagement;
using Pelvirel.Valvestar.Core.Profiles;

namespace Pelvirel.Valvestar.Core.Valves
{
	/// <summary>
	/// Represents an information item regarding the incorrect outlet flange of a valve
	/// </summary>
	[Serializable]
	public class IncorrectOutletFlangeStateItem : StateItem
	{
		#region Constructors
		public IncorrectOutletFlangeStateItem(StatefulObject associatedObject)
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
				// The mode is read on every get, so the severity follows the current profile, not
				// the mode at creation.
				if(Profile.CurrentProfile.Options.Mode == Mode.Standard)
					return StateCriticality.Error;
				else
					return StateCriticality.Warning;
			}
		}
		/// <summary>
		/// Gets the message to be displayed for this information item
		/// </summary>
		public override string Message
		{
			// Looked up on each read, so the text follows the currently loaded resources.
			get { return Utils.GetResourceString("IncorrectOutletFlange"); }
			set { base.Message = value; }
		}
		#endregion
	}
}
