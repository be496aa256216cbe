namespace Pelvirel.Valvestar.Core.Sizings
{
	/// <summary>
	/// Zeigt an, wenn der variable Gegendruck der Auslegung ungültig ist.
	/// </summary>
	[System.Serializable]
	public class IncorrectVariableBackPressureStateItem : StateManagement.StateItem
	{
		#region Constructor

		/// <summary>
		/// Reported as an error against the given object.
		/// </summary>
		public IncorrectVariableBackPressureStateItem(StateManagement.StatefulObject associatedObject)
			: base(associatedObject)
		{
		}

		#endregion Constructor

		#region Overrides

		public override StateManagement.StateCriticality Criticality
		{
			get { return StateManagement.StateCriticality.Error; }
		}

		#endregion Overrides
	}
}
