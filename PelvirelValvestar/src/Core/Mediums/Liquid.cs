/*
 * Represents a liquid that is either a single substance with its own density and viscosity, or a
 * mix of Liquid components whose density is computed from them. Density and viscosity live in
 * unit-aware items subscribed to the base ItemChanged handler, and the viscosity item is built
 * around the density item. Inserting or removing a component, changing the mix type or changing
 * the percentage recomputes density. OnUpdateState validates density and viscosity with one rule
 * each.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Pelvirel.Valvestar.Core.DAL.Mediums;
using Pelvirel.Valvestar.Core.Units;
using Pelvirel.Valvestar.Rules;
using Pelvirel.Valvestar.StateManagement;

namespace Pelvirel.Valvestar.Core.Mediums
{
	[PossibleStateItem(typeof(IncorrectDensityStateItem), false)]
	[PossibleStateItem(typeof(IncorrectViscosityStateItem), false)]
	[Serializable]
	public class Liquid : CompositeMedium<Liquid>
	{
		#region Constructors

		public Liquid()
		{
			_density1 = new Density();
			// Viscosity starts undefined in m2_s and is given the density item it is created with.
			_viscosity = new Viscosity(Double.NaN, "m2_s", _density1);
			_density1.Changed += ItemChanged;
			_viscosity.Changed += ItemChanged;
		}
		#endregion 

		#region Factory methods

		/// <summary>
		/// Values are written before the Changed subscriptions are attached, so they do not reach
		/// ItemChanged; viscosity stays undefined.
		/// </summary>
		private Liquid(int mediumId, double density, string formula, double percentage) : base(mediumId)
		{
			_density1 = new Density();
			_viscosity = new Viscosity(Double.NaN, "m2_s", _density1);
			Formula = formula;
			_density1["kg_m3"] = density;
			Percentage = percentage;
			_density1.Changed += ItemChanged;
			_viscosity.Changed += ItemChanged;
		}

		public static Liquid Create(LiquidsDataSet.LiquidsRow liquidsRow, double percentage)
		{
			// Builds a leaf liquid from a data row, passing TEXTID as the medium id, RHO as the
			// density in kg/m3 and FORMULA as the formula.
			return new Liquid(liquidsRow.TEXTID, liquidsRow.RHO, liquidsRow.FORMULA, percentage);
		}

		#endregion Factory methods
		#region 'On' event methods

		protected virtual void OnDensityChanged(EventArgs e)
		{
			if (DensityChanged != null) DensityChanged(this, e);
		}

		protected virtual void OnBoilingPointChanged(EventArgs e)
		{
			if (BoilingPointChanged != null) BoilingPointChanged(this, e);
		}

		protected virtual void OnViscosityChanged(EventArgs e)
		{
			if (ViscosityChanged != null) ViscosityChanged(this, e);
		}

		#endregion 'On' event methods

		#region Events

		public event EventHandler DensityChanged = delegate { };

		public event EventHandler BoilingPointChanged = delegate { };

		public event EventHandler ViscosityChanged = delegate { };

		#endregion Events

		#region Fields

		private Density _density1;
		private Viscosity _viscosity;


		#endregion Fields

		#region Properties
		#region Density

		/// <summary>
		/// Gets or sets density. The Density property gives it in 'kg/m3'
		/// for convenient use.
		/// </summary>
		public Density Density1
		{
			get
			{
				return _density1;
			}
			set
			{
				// Copies the incoming value into the existing item rather than replacing it. This
				// keeps both the ItemChanged subscription and the instance that was passed to the
				// Viscosity constructor.
				_density1[value.SelectedUnit] = value[value.SelectedUnit];
				OnDensityChanged(EventArgs.Empty);
			}
		}
		#region Mix evaluation

		/// <summary>
		/// Percentage-weighted sum in kg/m3: 60% at 1000 and 40% at 800 give 600 + 320 = 920. The
		/// result is converted into whatever unit Density1 currently has selected and stored in
		/// that unit. MixType is not read here.
		/// </summary>
		private void CalculateDensity()
		{
			if (Components.Count > 0)
			{
				double tmp = 0;
				foreach (Liquid liquid in Components)
					tmp += liquid.Percentage*liquid.Density1["kg_m3"]/100;
				Density1[Density1.SelectedUnit] = new Density(tmp, DensityUnit.kg_m3)[Density1.SelectedUnit];
			}
		}

		#endregion Mix evaluation
		[XmlIgnore]
		public double Density
		{
			get
			{
				return Density1["kg_m3"];
			}
			set
			{
				Density1["kg_m3"] = value;
				OnDensityChanged(EventArgs.Empty);
			}
		}
		#endregion Density
		#region Viscosity

		/// <summary>
		/// Gets or sets viscosity.
		/// </summary>
		public Viscosity Viscosity
		{
			get
			{
				return _viscosity;
			}
			set
			{
				_viscosity[value.SelectedUnit] = value[value.SelectedUnit];
				OnViscosityChanged(EventArgs.Empty);
			}
		}

		#endregion Viscosity
		#endregion Properties

		#region Event handlers

		/// <summary>
		/// CalculateDensity does not read MixType, so either mix type yields the same density.
		/// </summary>
		protected override void MixTypeChanged()
		{
			CalculateDensity();
			base.MixTypeChanged();
		}

		/// <summary>
		/// With no components left, density and viscosity are reset. Otherwise density is
		/// recomputed, while viscosity is not derived from components.
		/// </summary>
		protected override void ComponentRemoved(int index, object value)
		{
			if (Components.Count > 0)
			{
				CalculateDensity();
			}
			else
			{
				Density1.Reset();
				Density1.Reset();
				Viscosity.Reset();
			}
			base.ComponentRemoved(index, value);
		}

		protected override void ComponentInserted(int index, object value)
		{
			CalculateDensity();
			base.ComponentInserted(index, value);
		}

		protected override void MediumPercentageChanged(object sender, EventArgs e)
		{
			base.MediumPercentageChanged(sender, e);
			// Runs after the base handler has rerun validation.
			CalculateDensity();
		}

		#endregion Event handlers

		#region MediumId conversion from versions < 7.1

		/// <summary>
		/// Wraps a standalone liquid that has a name and a defined density into a mix with one 100%
		/// component carrying that density; viscosity is not passed to the component.
		/// </summary>
		public override void CreateMediumForOneSizing()
		{
			if (Components.Count == 0 && !string.IsNullOrEmpty(Name) && !Density1.IsNaN)
			{
				Liquid l = new Liquid(-1, Density, !string.IsNullOrEmpty(Formula) ? Formula : string.Empty, 100);
				l.Name = Name;
				Components.Add(l);
			}
		}

		#endregion MediumId conversion from versions < 7.1

		#region StateManagement

		protected override void OnUpdateState()
		{
			base.OnUpdateState();
            DensityRule dRule = new DensityRule();
			if (!dRule.Validate(Density1))
			{
				IncorrectDensityStateItem item = new IncorrectDensityStateItem(this);
				item.Message = dRule.ErrorMessage;
                AddStateItem(item);
			}

			// The viscosity rule is built with the current density item.
			ViscosityRule nRule = new ViscosityRule(Density1);

			if (!nRule.Validate(Viscosity))
			{
				IncorrectViscosityStateItem item = new IncorrectViscosityStateItem(this);
				item.Message = nRule.ErrorMessage;
				AddStateItem(item);
			}
		}

		#endregion StateManagement

		#region Deserialization

		/// <summary>
		/// Constructors do not run during deserialization, so the ItemChanged subscriptions are
		/// restored here.
		/// </summary>
		[OnDeserialized]
		private void OnDeserializedMethod(StreamingContext context)
		{
			_density1.Changed += ItemChanged;
			_viscosity.Changed += ItemChanged;
		}

		#endregion Deserialization
	}
}
