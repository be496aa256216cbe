namespace Pelvirel.Valvestar.Core.Sizings
{
	/// <summary>
	/// Zeigt an, wenn der Massenstrom der Auslegung ungültig ist.
	/// </summary>
	[System.Serializable]
	public class IncorrectMassFlowStateItem : StateManagement.StateItem
	{
		#region Constructor

		/// <summary>
		/// Each state item type here is always an Error, so any one of them marks its object as
		/// invalid.
		/// </summary>
		public IncorrectMassFlowStateItem(StateManagement.StatefulObject associatedObject)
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

	/// <summary>
	/// Zeigt an, wenn der Einstelldruck der Auslegung ungültig ist.
	/// </summary>
	[System.Serializable]
	public class IncorrectSetPressureStateItem : StateManagement.StateItem
	{
		#region Constructor

		/// <summary>
		/// Raised when SetPressureRule rejects the set pressure.
		/// </summary>
		public IncorrectSetPressureStateItem(StateManagement.StatefulObject associatedObject)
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

	/// <summary>
	/// Zeigt an, wenn der Standardvolumenstrom der Auslegung ungültig ist.
	/// </summary>
	[System.Serializable]
	public class IncorrectStandardVolumeFlowStateItem : StateManagement.StateItem
	{
		#region Constructor

		/// <summary>
		/// Raised for gas conditions when StandardVolumeFlowRule fails.
		/// </summary>
		public IncorrectStandardVolumeFlowStateItem(StateManagement.StatefulObject associatedObject)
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

	/// <summary>
	/// Zeigt an, wenn die Temperatur der Auslegung ungültig ist.
	/// </summary>
	[System.Serializable]
	public class IncorrectTemperatureStateItem : StateManagement.StateItem
	{
		#region Constructor

		/// <summary>
		/// Raised when GeneralTemperatureRule rejects the temperature.
		/// </summary>
		public IncorrectTemperatureStateItem(StateManagement.StatefulObject associatedObject)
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

	/// <summary>
	/// Zeigt an, wenn der Volumenstrom der Auslegung ungültig ist.
	/// </summary>
	[System.Serializable]
	public class IncorrectVolumeFlowStateItem : StateManagement.StateItem
	{
		#region Constructor

		public IncorrectVolumeFlowStateItem(StateManagement.StatefulObject associatedObject)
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

	/// <summary>
	/// Zeigt an, wenn der Überdruck der Auslegung ungültig ist
	/// </summary>
	[System.Serializable]
	public class IncorrectOverpressureStateItem : StateManagement.StateItem
	{
		#region Constructor

		/// <summary>
		/// Reported as an error against the given object.
		/// </summary>
		public IncorrectOverpressureStateItem(StateManagement.StatefulObject associatedObject)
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

	/// <summary>
	/// Zeigt an, wenn der maximale Arbeitsdruck des Druckbehälters ungültig ist
	/// </summary>
	[System.Serializable]
	public class IncorrectMAWPStateItem : StateManagement.StateItem
	{
		#region Constructor

		/// <summary>
		/// Reported as an error against the given object.
		/// </summary>
		public IncorrectMAWPStateItem(StateManagement.StatefulObject associatedObject)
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

	/// <summary>
	/// Zeigt an, wenn der Gegendruck der Auslegung ungültig ist.
	/// </summary>
	[System.Serializable]
	public class IncorrectBackPressureStateItem : StateManagement.StateItem
	{
		#region Constructor

		public IncorrectBackPressureStateItem(StateManagement.StatefulObject associatedObject)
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

	/// <summary>
	/// Zeigt an, wenn der konstante Gegendruck der Auslegung ungültig ist.
	/// </summary>
	[System.Serializable]
	public class IncorrectConstantBackPressureStateItem : StateManagement.StateItem
	{
		#region Constructor

		public IncorrectConstantBackPressureStateItem(StateManagement.StatefulObject associatedObject)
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

	/// <summary>
	/// Zeigt an, wenn der Atmosphärendruck ungültig ist.
	/// </summary>
	[System.Serializable]
	public class IncorrectEnvironmentalPressureStateItem : StateManagement.StateItem
	{
		#region Constructor

		public IncorrectEnvironmentalPressureStateItem(StateManagement.StatefulObject associatedObject)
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
