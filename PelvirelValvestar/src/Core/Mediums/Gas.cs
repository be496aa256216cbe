/*
 * Represents a gas that is either a single substance with its own isentropic exponent, molar mass
 * and compressibility factor, or a mix of Gas components from which those three values are
 * computed. Each value lives in a unit-aware item whose Changed event feeds the base ItemChanged
 * handler. The double properties k, Molarmass and Z read and write these items in fixed units.
 * Inserting or removing a component, changing the mix type or changing this gas's percentage
 * reruns the three calculations. OnUpdateState then validates the results with one rule per value.
 */
using System;
using System.Runtime.Serialization;
using System.Windows.Forms;
using System.Xml.Serialization;
using Pelvirel.Valvestar.Core.DAL.Mediums;
using Pelvirel.Valvestar.Core.Units;
using Pelvirel.Valvestar.Rules;
using Pelvirel.Valvestar.StateManagement;

namespace Pelvirel.Valvestar.Core.Mediums
{
	[PossibleStateItem(typeof(IncorrectIsentropicExponentStateItem), false)]
	[PossibleStateItem(typeof(IncorrectMolarMassStateItem), false)]
    [PossibleStateItem(typeof(IncorrectCompesibilityFactorStateItem), false)]
	[Serializable]
	public class Gas : CompositeMedium<Gas>
	{
		#region Constructors

		public Gas()
		{
			_k1 = new ItemWithoutUnit();
			_molarmass1 = new MolarMass();
			_z1 = new ItemWithoutUnit();
			_k1.Changed += ItemChanged;
			_molarmass1.Changed += ItemChanged;
			_z1.Changed += ItemChanged;
		}
		#endregion

		#region Factory methods

		/// <summary>
		/// Values are written before the Changed subscriptions are attached, so these initial
		/// assignments do not reach ItemChanged. The Percentage assignment does raise
		/// PercentageChanged, which validates the new gas.
		/// </summary>
		private Gas(int mediumId, double k, double molarmass, double z, string formula, double percentage) : base(mediumId)
		{
			_k1 = new ItemWithoutUnit();
			_molarmass1 = new MolarMass();
			_z1 = new ItemWithoutUnit();
			Formula = formula;
			_k1["free"] = k;
			_z1["free"] = z;
			_molarmass1["kg_kmol"] = molarmass;
			Percentage = percentage;
			_k1.Changed += ItemChanged;
			_molarmass1.Changed += ItemChanged;
			_z1.Changed += ItemChanged;
		}

		public static Gas Create(GasesDataSet.GasesRow gasesRow, double percentage)
		{
			// Builds a leaf gas from a data row, passing TEXTID as the medium id and K, M, Z and
			// FORMULA as its values.
			return new Gas(gasesRow.TEXTID, gasesRow.K, gasesRow.M, gasesRow.Z, gasesRow.FORMULA, percentage);
		}

		#endregion Factory methods
		#region 'On' event methods

		protected virtual void OnkChanged(EventArgs e)
		{
			if (kChanged != null) kChanged(this, e);
		}

		protected virtual void OnMolarmassChanged(EventArgs e)
		{
			if (MolarmassChanged != null) MolarmassChanged(this, e);
		}

		protected virtual void OnZChanged(EventArgs e)
		{
			if (ZChanged != null) ZChanged(this, e);
		}

		#endregion 'On' event methods

		#region Constants

		public static double R = 8314.3;

		#endregion Constants

		#region Fields

		private ItemWithoutUnit _k1;
		private MolarMass _molarmass1;
		private ItemWithoutUnit _z1;
		#endregion Fields

		#region Events

		public event EventHandler kChanged = delegate { };
		public event EventHandler MolarmassChanged = delegate { };
		public event EventHandler ZChanged = delegate { };

		#endregion Events

		#region Properties

		#region Isentropic Exponent
		
        /// <summary>
		/// Gets or sets isentropic exponent. Isentropic exponent unit is always '-'.
		/// Thus the k property is created for convenient use.
		/// </summary>
		public ItemWithoutUnit k1
		{
			get
			{
				return _k1;
			}
			set
			{
				// Copies the incoming value into the existing item, in the incoming item's
				// selected unit, instead of replacing the object, so the ItemChanged subscription
				// on _k1 stays in place.
				_k1[value.SelectedUnit] = value[value.SelectedUnit];
				OnkChanged(EventArgs.Empty);
			}
		}

		#region Mix evaluation
			
		/// <summary>
		/// Plain average over the components that ignores their percentages: 1.40 and 1.30 give
		/// 1.35 whether the split is 50/50 or 90/10. Without components the stored value is left
		/// unchanged.
		/// </summary>
		private void Calculatek()
		{
			if (Components.Count > 0)
			{
				double k = 0;

				foreach (Gas gas in Components)
				{
					k += gas.k1;
				}

				_k1["free"] = k/Components.Count;
			}
		}

		#endregion Mix evaluation

		[XmlIgnore]
		public double k
		{
			get
			{
				// Relies on the item's conversion to double.
				return k1;
			}
			set
			{
				k1["free"] = value;
				OnkChanged(EventArgs.Empty);
			}
		}
		#endregion Isentropic Exponent

		#region Molarmass

		/// <summary>
		/// Gets or sets molarmass. The Molarmass property gives it in 'kg/kmol'
		/// for convenient use.
		/// </summary>
		public MolarMass Molarmass1
		{
			get
			{
				return _molarmass1;
			}
			set
			{
				// Same copy-in approach as k1, which keeps the subscribed instance.
				_molarmass1[value.SelectedUnit] = value[value.SelectedUnit];
				OnMolarmassChanged(EventArgs.Empty);
			}
		}

		#region Mix evaluation

		/// <summary>
		/// A volume mix weights each molar mass by its percentage: 79% at 28 and 21% at 32 kg/kmol
		/// give 22.12 + 6.72 = 28.84.
		/// </summary>
		private void CalculateMolarmass()
		{
			if (Components.Count > 0)
			{
				switch (MixType)
				{
					case MixType.VolumeMixType:
						double tmp = 0;
						foreach (Gas gas in Components)
							tmp += gas.Percentage*gas.Molarmass1["kg_kmol"]/100;
						_molarmass1["kg_kmol"] = tmp;
						break;
					case MixType.MassMixType:
						// A mass mix takes a percentage-weighted harmonic mean scaled by this
						// gas's own Percentage. For 50% at 2 and 50% at 32, tmp1 = 250 + 15.625 =
						// 265.625, and 100*10/265.625 ≈ 3.765. All-zero percentages give 0/0,
						// which is NaN rather than an exception.
						double tmp1 = 0;
						foreach (Gas gas in Components)
							tmp1 += 10*gas.Percentage/gas.Molarmass1["kg_kmol"];
						_molarmass1["kg_kmol"] = (Percentage*10)/tmp1;
						break;
					default:
						// Any MixType other than the two handled values stops the calculation with
						// an exception.
						throw new ArgumentOutOfRangeException();
				}
			}
		}

		#endregion Mix evaluation

		[XmlIgnore]
		public double Molarmass
		{
			get
			{
				return Molarmass1["kg_kmol"];
			}
			set
			{
				Molarmass1["kg_kmol"] = value;
				OnMolarmassChanged(EventArgs.Empty);
			}
		}
		#endregion Molarmass

        #region Z

        /// <summary>
        /// Gets or sets compresibility factor. 
        /// </summary>
        public ItemWithoutUnit Z1
        {
            get
            {
                return _z1;
            }
            set
            {
                _z1[value.SelectedUnit] = value[value.SelectedUnit];
                OnZChanged(EventArgs.Empty);
            }
        }

		#region Mix evaluation

		/// <summary>
		/// Unweighted average like Calculatek; without components the stored value is left
		/// unchanged.
		/// </summary>
		private void CalculateZ()
		{
			if (Components.Count > 0)
			{
				double z = 0;

				foreach (Gas gas in Components)
				{
					z += gas.Z1;
				}

				_z1["free"] = z/Components.Count;
			}
		}

		#endregion Mix evaluation

		[XmlIgnore]
		public double Z
		{
			get
			{
				return Z1;
			}
			set
			{
				Z1["free"] = value;
				OnZChanged(EventArgs.Empty);
			}
		}
        #endregion Z
		#endregion Properties

		#region Event handlers

		protected override void MixTypeChanged()
		{
			Calculatek();
			CalculateMolarmass();
			CalculateZ();
			base.MixTypeChanged();
		}

		/// <summary>
		/// Recomputes before the base call. The base then updates Percentage, whose
		/// PercentageChanged event reaches MediumPercentageChanged and runs the three calculations
		/// again with the new total.
		/// </summary>
		protected override void ComponentInserted(int index, object value)
		{
			Calculatek();
			CalculateMolarmass();
			CalculateZ();
			base.ComponentInserted(index, value);
		}

		/// <summary>
		/// When the last component leaves, the three values are reset rather than left at their
		/// last computed mix values.
		/// </summary>
		protected override void ComponentRemoved(int index, object value)
		{
			if (Components.Count > 0)
			{
				Calculatek();
				CalculateMolarmass();
				CalculateZ();
			}
			else
			{
				k1.Reset();
				Molarmass1.Reset();
				Z1.Reset();
			}
			base.ComponentRemoved(index, value);
		}

		/// <summary>
		/// Validation runs first through the base handler, then the values are recomputed.
		/// </summary>
		protected override void MediumPercentageChanged(object sender, EventArgs e)
		{
			base.MediumPercentageChanged(sender, e);
			Calculatek();
			CalculateMolarmass();
			CalculateZ();
		}
		#endregion Event handlers

		#region MediumId conversion from versions < 7.1

		/// <summary>
		/// Turns a standalone gas that has a name and all three values into a mix holding one 100%
		/// component. That component carries the same values, MediumId -1, and an empty formula
		/// when none is set. Adding it goes through ComponentInserted, so the mix values are
		/// recomputed from it. Does nothing if components already exist or any value is undefined.
		/// </summary>
		public override void CreateMediumForOneSizing()
		{
			if (Components.Count == 0 && !string.IsNullOrEmpty(Name) && !k1.IsNaN && !Molarmass1.IsNaN && !Z1.IsNaN)
			{
				Gas g = new Gas(-1, k, Molarmass, Z, !string.IsNullOrEmpty(Formula) ? Formula : string.Empty, 100);
				g.Name = Name;
				Components.Add(g);
			}
		}

		#endregion MediumId conversion from versions < 7.1

		#region StateManagement

		protected override void OnUpdateState()
		{
			base.OnUpdateState();
			// Each failing rule adds its own state item carrying that rule's error message, so up
			// to three items can be added here on top of those from the base.
			IsentropicExponentRule kRule = new IsentropicExponentRule();

			if (!kRule.Validate(k1))
			{
				IncorrectIsentropicExponentStateItem item1 = new IncorrectIsentropicExponentStateItem(this);
				item1.Message = kRule.ErrorMessage;
				AddStateItem(item1);
			}

			MolarMassRule mRule = new MolarMassRule();

			if (!mRule.Validate(Molarmass1))
			{
				IncorrectMolarMassStateItem item2 = new IncorrectMolarMassStateItem(this);
				item2.Message = mRule.ErrorMessage;
				AddStateItem(item2);
			}

			CompresibilityRule zRule = new CompresibilityRule();

			if (!zRule.Validate(Z1))
			{
                IncorrectCompesibilityFactorStateItem item3 = new IncorrectCompesibilityFactorStateItem(this);
                item3.Message = zRule.ErrorMessage;
                AddStateItem(item3);
			}

		}

		#endregion StateManagement

		#region Deserialization

		/// <summary>
		/// Constructors do not run during deserialization, so the ItemChanged subscriptions they
		/// make are attached again here.
		/// </summary>
		[OnDeserialized]
		private void OnDeserializedMethod(StreamingContext context)
		{
			_k1.Changed += ItemChanged;
			_molarmass1.Changed += ItemChanged;
			_z1.Changed += ItemChanged;
		}

		#endregion Deserialization
	}
}
