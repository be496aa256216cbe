using System;

namespace Pelvirel.Valvestar.StateManagement
{
	/// <summary>
	/// Attribut, das einen State-Item-Typ angibt, der für die markierte Klasse auftreten kann.
	/// </summary>
	[Serializable]
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class PossibleStateItemAttribute : Attribute
    {
		private Type _stateItemType;
		private bool _allowMultiple;

		/// <summary>
		/// Initializes a new instance of <see cref="PossibleStateItemAttribute"/>.
		/// </summary>
		public PossibleStateItemAttribute(Type stateItemType, bool allowMultiple = false)
		{
			StateItemType = stateItemType;
			AllowMultiple = allowMultiple;
		}

		/// <summary>
		/// Gets the state item type.
		/// </summary>
		public Type StateItemType
		{
			get { return _stateItemType; }

			private set { _stateItemType = value; }
		}

		/// <summary>
		/// Gets a value indicating whether multiple state items are allowed.
		/// </summary>
		public bool AllowMultiple
		{
			get { return _allowMultiple; }

			private set { _allowMultiple = value; }
		}
    }
}
