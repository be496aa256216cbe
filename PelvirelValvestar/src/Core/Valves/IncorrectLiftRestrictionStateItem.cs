using System;
using Pelvirel.Valvestar.StateManagement;
using Pelvirel.Valvestar.Core.Units;

namespace Pelvirel.Valvestar.Core.Valves
{
	/// <summary>
	/// Represents an information item regarding an incorrect selected lift restriction value
	/// </summary>
	[Serializable]
	public class IncorrectLiftRestrictionStateItem : StateItem
	{
		#region Class Variables
		/// <summary>
		/// Built once in the constructor; later unit changes do not alter it.
		/// </summary>
		private String _message = String.Empty; // Full formatted message
		#endregion
		#region Constructors
		/// <summary>
		/// The template gets four arguments: {0} lift, {1} unit, {2} standard lift, {3} unit.
		/// </summary>
		public IncorrectLiftRestrictionStateItem(StatefulObject associatedObject, String template, Diameter lift, Diameter stdLift)
			: base(associatedObject)
		{
			// Produce text
			StringComparison comparer = StringComparison.OrdinalIgnoreCase;
			// Both lifts are read in the lift's selected unit, so the two numbers share one unit.
			String unitType = lift.SelectedUnit;
			// Metric units pass the raw values so the template's own format decides; other units
			// are cut to at most five decimals, e.g. 0.1234567 becomes "0.12346".
			if("mm".Equals(unitType, comparer) || "cm".Equals(unitType, comparer) || "m".Equals(unitType, comparer))
				_message = String.Format(template, lift[unitType], unitType, stdLift[unitType], unitType);
			else
				_message = String.Format(template, String.Format("{0:0.#####}", lift[unitType]), unitType, String.Format("{0:0.#####}", stdLift[unitType]), unitType);
		}
		#endregion
		#region Public Members
		/// <summary>
		/// Gets the state criticality - Error
		/// </summary>
		public override StateCriticality Criticality
		{
			get { return StateCriticality.Error; }
		}
		/// <summary>
		/// Gets the message to be displayed for this information item
		/// </summary>
		public override string Message
		{
			get { return _message; }
			set { base.Message = value; }
		}
		#endregion
	}
}
