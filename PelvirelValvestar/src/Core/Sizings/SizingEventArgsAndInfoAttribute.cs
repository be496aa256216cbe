using System;
using System.Resources;
using System.Xml.Serialization;
using Pelvirel.Valvestar.Core.Mediums;
using Pelvirel.Valvestar.Core.Profiles;
using Pelvirel.Valvestar.Core.Sizings.History;
using Pelvirel.Valvestar.StateManagement;
using System.Windows.Forms;
using System.Deployment.Application;
using Microsoft.Win32;

namespace Pelvirel.Valvestar.Core.Sizings
{
	/// <summary>
	/// Denotes the sizing event arguments.
	/// </summary>
	[Serializable]
	public class SizingEventArgs : EventArgs
	{
		/// <summary>
		/// Carries the sizing that an action applies to.
		/// </summary>
		private Sizing _sizing;
		private Action _action;

		/// <summary>
		/// Initializes a new instance of <see cref="SizingEventArgs"/>.
		/// </summary>
		public SizingEventArgs(Sizing sizing, Action action)
		{
			_sizing = sizing;
			_action = action;
		}

		/// <summary>
		/// Gets the action.
		/// </summary>
		public Action Action
		{
			get { return _action; }
		}

		/// <summary>
		/// Gets the sizing.
		/// </summary>
		public Sizing Sizing
		{
			get { return _sizing; }
		}
	}

	/// <summary>
	/// Dieses Attribut wird auf alle Klassen angewendet, die Sizings sind. Das Attribut stellt grundlegende Informationen über
	///das Sizing zur Verfügung.
	/// </summary>
	[Serializable]
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class SizingInfoAttribute : Attribute
	{
		private string _resourceKey;
        private MediumType _mediumType;
		private Standard _standard;
		private bool _isAPI;
		private bool _MVIPossible;

		/// <summary>
		/// Initializes a new instance of <see cref="SizingInfoAttribute"/>.
		/// </summary>
		public SizingInfoAttribute(Standard standard, bool isAPI, MediumType type, bool MVIPossible, string resourceKey)
		{
			_resourceKey = resourceKey;
			_mediumType = type;
			_standard = standard;
			_isAPI = isAPI;
			_MVIPossible = MVIPossible;
		}

		/// <summary>
		/// Gets the full name.
		/// </summary>
		public string FullName
		{
			get { return Utils.GetResourceString(_resourceKey); }
		}

        /// <summary>
        /// Gets the medium type.
        /// </summary>
        public MediumType MediumType
		{
			get { return _mediumType; }
		}

		/// <summary>
		/// Gets the standard.
		/// </summary>
		public Standard Standard
		{
			get { return _standard; }
		}

		/// <summary>
		/// Gets the IsAPISizing.
		/// </summary>
		public bool IsAPI
		{
			get { return _isAPI; }
		}
		
		/// <summary>
		/// Gets the MVIPossible.
		/// </summary>
		public bool MVIPossible
		{
			get { return _MVIPossible; }
		}
	}
}
