/*
 * Models a medium that is either a leaf with its own values or a mix of components of the same
 * concrete type T. A mix without its own values takes its name, formula and percentage from those
 * components. The lazily created Components collection calls ComponentInserted and
 * ComponentRemoved. These wire each component's Changed and PercentageChanged events to this mix
 * and recompute Percentage as the sum of the component percentages. Every Percentage change raises
 * PercentageChanged, which this instance also listens to so that state validation reruns and flags
 * a total more than 0.01 away from 100. PatchMediumNames clears stored names that only repeat what
 * the Name getter would derive.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Text.RegularExpressions;
using Pelvirel.Valvestar.Core.Collections;
using System.Xml.Serialization;
using Pelvirel.Valvestar.Core.DAL.Mediums;
using Pelvirel.Valvestar.Core.DAL.Names;
using Pelvirel.Valvestar.Core.Units;
using Pelvirel.Valvestar.Rules;
using Pelvirel.Valvestar.StateManagement;

namespace Pelvirel.Valvestar.Core.Mediums
{
	[PossibleStateItem(typeof(IncorrectMediumComponentsPercentageStateItem), false)]
	[Serializable]
	public abstract class CompositeMedium<T> : Medium where T : CompositeMedium<T>
	{
		#region Constructors

		protected CompositeMedium()
		{
			// Subscribing to its own event makes every Percentage assignment, including the one
			// UpdatePercentage makes, rerun UpdateState through MediumPercentageChanged;
			// subclasses override that handler to recompute their mix properties.
			PercentageChanged += MediumPercentageChanged;
		}

		protected CompositeMedium(int mediumId) : this()
		{
			_mediumId = mediumId;
		}

		#endregion

	    #region Properties

		public int MediumId
		{
            get { return _mediumId; }
            set { _mediumId = value; }
        }

	    [CLSCompliant(false)]
	    public SerializableDictionary<int, string> NamesLocal
	    {
            get { return _namesLocal ?? (_namesLocal = new SerializableDictionary<int, string>()); }
            set { _namesLocal = value; }
	    }

        public void UpdateNamesLocal()
        {
        }
		#endregion


		#region Names

		public override string Name
		{
			get
			{
				// Resolution order: an explicitly stored name wins, then a single component's
				// name, then a generated composite name, then localized text looked up by
				// MediumId, and finally an empty string.
				if (base.Name != null)
				{
					return base.Name;
				}

				if (Components.Count == 1)
				{
					T component = Components[0];
					return component.Name;
				}

				if (Components.Count > 1)
				{
					return GetCompositeName(Components);
				}

			    if (MediumId > 0)
			    {
                    // Components is empty on this branch, so Names returns the cached data set
                    // loaded for _mediumId rather than a fresh empty one.
                    return Names.TEXTCONTENT.GetLocalizedText(CultureInfo.CurrentCulture.LCID, _mediumId);
			    }

				return string.Empty;
			}

			set
			{
				base.Name = value;
			}
		}

		/// <summary>
		/// Builds names like "60% N2 / 40% O2" from each component's Percentage and Name. The 0.##
		/// format keeps at most two decimals and drops trailing zeros, so 33.333 becomes 33.33. The
		/// decimal separator follows the current culture.
		/// </summary>
		private static string GetCompositeName(GenericCollection<T> components)
		{
			List<string> names = new List<string>(components.Count);

			foreach (T component in components)
			{
				names.Add(string.Format("{0:0.##}% {1}", component.Percentage, component.Name));
			}

			return string.Join(" / ", names.ToArray());
		}

		public virtual NamesDataSet Names
		{
			get
			{
				// A mix has no names table of its own, so it gets an empty data set; only a medium
				// without components loads and caches the names for its MediumId.
				if (Components.Count > 0) 
					return new NamesDataSet();

			    return _namesDataSet ?? (_namesDataSet = Pelvirel.Valvestar.Core.DAL.Names.Name.GetNames(_mediumId));
			}
		    set
			{
				_namesDataSet = value;
			}
		}

		#endregion Names

		#region Percentage

		/// <summary>
		/// Gets or sets of the medium, that is percentage of the medium in mix.
		/// </summary>
		public virtual double Percentage
		{
			get
			{
				return _percentage;
			}

			set
			{
				_percentage = value;
				// Raised on every assignment, even when the value has not changed.
				OnPercentageChanged(EventArgs.Empty);
			}
		}

		/// <summary>
		/// Sums the component percentages and assigns the total through the setter, so
		/// PercentageChanged fires; with no components the total is 0.
		/// </summary>
		protected void UpdatePercentage()
		{
			double percentage = 0;

			foreach (T gas in Components)
			    percentage += gas.Percentage;

		    Percentage = percentage;
		}

		#endregion Percentage

		#region Components

		/// <summary>
		/// Gets the collection of medium components.
		/// </summary>
		public virtual GenericCollection<T> Components
		{
			get
			{
				// Handlers are attached only when the collection is first created, so each
				// insertion or removal reaches ComponentInserted or ComponentRemoved once.
				if (_components == null)
				{
					_components = new GenericCollection<T>();
					_components.Inserted += ComponentInserted;
					_components.Removed += ComponentRemoved;
				}

				return _components;
			}
		}

		#endregion

		#region Formula

		public override string Formula
		{
			get
			{
				// A stored formula wins. Otherwise only a single component lends its formula, and
				// a mix of several components returns the stored value, which may be null.
				if (Components.Count == 1 && base.Formula == null) 
				{
					T component = Components[0];
					return component.Formula;
				}

				return base.Formula;
			}

			set
			{
				base.Formula = value;
			}
		}

		#endregion Formula

		#region Component collection members

		/// <summary>
		/// Removes only the first component whose Id equals id and does nothing when none matches;
		/// the removal reaches ComponentRemoved through the collection event.
		/// </summary>
		public virtual void RemoveComponent(string id)
		{
			for (int i = 0; i < Components.Count; i++)
			{
				T item = Components[i];
				if (item.Id.Equals(id))
				{
					Components.RemoveAt(i);
					return;
				}
			}
		}

	    public virtual T GetComponent(string id)
	    {
            for (int i = 0; i < Components.Count; i++)
            {
                T item = Components[i];
                if (item.Id.Equals(id)) 
					return item;
            }

            // No component has a matching Id.
            return null;
	    }
        #endregion Component collection members

        #region StateManagement

		protected override void OnUpdateState()
		{
			base.OnUpdateState();
			double percentage = Percentage;

			// An undefined percentage counts as 0 and is therefore flagged.
			if (double.IsNaN(percentage))
				percentage = 0;

			double sum = 100 - percentage;	
						
			// Components at 60 and 39.995 sum to 99.995, a gap of 0.005, and pass; 60 and 39 sum
			// to 99 and add the state item. Only this instance's own Percentage is checked.
			if (Math.Abs(sum) > 0.01)
				AddStateItem(new IncorrectMediumComponentsPercentageStateItem(this));
		}

		#endregion StateManagement

		#region Event handlers

		/// <summary>
		/// Subscribes the mix to the new component so later edits to its percentage re-sum the
		/// total, then recomputes Percentage and raises Changed.
		/// </summary>
		protected virtual void ComponentInserted(int index, object value)
		{
			((T)value).Changed += MediumChanged;
			((T) value).PercentageChanged += CompositeMedium_PercentageChanged;
		    UpdatePercentage();
			OnChanged();
		}

		protected virtual void ComponentRemoved(int index, object value)
		{

            ((T)value).Changed -= MediumChanged;
            ((T)value).PercentageChanged -= CompositeMedium_PercentageChanged;
			// With the last component gone, the derived name and formula no longer apply, so both
			// are reset.
			if (Components.Count <= 0)
			{
                ResetName();
			    ResetFormula();
			}

			// An empty collection sums to 0.
			UpdatePercentage();
			OnChanged();
		}

		#endregion

		#region Evaluation methods

		public virtual MixType MixType
		{
			get { return _mixType; }

			set
			{
				_mixType = value;
				// Subclasses override MixTypeChanged to recompute mix-dependent values before
				// Changed is raised.
				MixTypeChanged();
			}
		}
		#region Events

		public event EventHandler PercentageChanged = delegate {};

		#endregion Events

		#region 'On' event methods

		protected virtual void OnPercentageChanged(EventArgs e)
		{
			EventHandler handler = PercentageChanged;
			if (handler != null) handler(this, e);
		}
		#endregion

		protected virtual void MixTypeChanged()
		{
			OnChanged();
		}

		/// <summary>
		/// Handler for this instance's own PercentageChanged, attached in the constructor.
		/// </summary>
		protected virtual void MediumPercentageChanged(object sender, EventArgs e)
		{
			UpdateState();
		}

		/// <summary>
		/// Runs when a component's percentage changes. It re-sums the total through the Percentage
		/// setter, which raises PercentageChanged, and then raises the event once more.
		/// </summary>
		protected void CompositeMedium_PercentageChanged(object sender, EventArgs e)
		{
		    UpdatePercentage();
            OnPercentageChanged(EventArgs.Empty);
		}

		#endregion Evaluation methods

		#region Fields

		private const RegexOptions RxOptions = RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.CultureInvariant;
		/// <summary>
		/// Matches any non-word character; IsNameSame uses it to even out separators and symbols
		/// before comparing names.
		/// </summary>
		private static readonly Regex Rx = new Regex(@"[^\w]", RxOptions);
		private GenericCollection<T> _components;
		private double _percentage;
		private MixType _mixType;
	    private int _mediumId;
		private NamesDataSet _namesDataSet;
	    private SerializableDictionary<int, string> _namesLocal;

	    #endregion Fields

	    #region PatchMediumNames

		/// <summary>
		/// Clears stored names that merely repeat what the Name getter would derive, so later
		/// component changes show through. With one component, this mix's name is cleared when it
		/// equals the component's name exactly. The component's own name is cleared when it matches
		/// any text row of its names table.
		/// </summary>
		public void PatchMediumNames()
		{
			if (Components.Count == 1)
			{
				T component = Components[0];
				if (base.Name == component.Name) 
					base.Name = null;

				foreach (NamesDataSet.TEXTCONTENTRow nameRow in component.Names.TEXTCONTENT.Rows)
					if (component.Name == nameRow.TEXT)
						component.Name = null;
			}
			else if (Components.Count > 0)
			{
				// With several components the comparison is looser, through IsNameSame, so a
				// stored composite name that differs from the generated one only in punctuation or
				// case still counts as equal.
				string compositeMediumName = GetCompositeName(Components);
				if (base.Name != null && IsNameSame(base.Name, compositeMediumName))
					base.Name = null;

				foreach (T medium in Components)
					foreach (NamesDataSet.TEXTCONTENTRow nameRow in medium.Names.TEXTCONTENT.Rows)
						if (medium.Name == nameRow.TEXT)
							medium.Name = null;
			}
		}

		/// <summary>
		/// Replaces each non-word character with '-' and compares case-insensitively. "60% N2 / 40%
		/// O2" and "60% n2 - 40% o2" both become "60--N2---40--O2" up to case, so they count as the
		/// same.
		/// </summary>
		private static bool IsNameSame(string baseName, string name)
		{
			string str1 = Rx.Replace(baseName, "-");
			string str2 = Rx.Replace(name, "-");
			return 0 == string.Compare(str1, str2, StringComparison.InvariantCultureIgnoreCase);
		}

		#endregion PatchMediumNames
	}
}
