/*
 * Stores a viscosity as kinematic viscosity in m²/s and uses an attached Density to accept and
 * report dynamic units. Dynamic inputs are divided by the density in kg/m³ on the way in and
 * multiplied by it on the way out. A change to the density raises this object's own Changed event,
 * since every dynamic reading depends on it. XML serialization writes and restores the density
 * alongside the viscosity, and the density is restored first.
 */
using System;
using System.Xml;
using System.Globalization;

namespace Pelvirel.Valvestar.Core.Units
{
	/// <summary>
	/// Summary description for Viscosity.
	/// </summary>
	[Serializable]
	public sealed class Viscosity : PhysicalEntity
	{
		#region Unit Conversion Constants

		private const double cPToPas	= 1e-3d;
		private const double PToPas		= 1e-1d;
		private const double cStTom2_s	= 1e-6d;
		private const double StTom2_s	= 1e-4d;

		#endregion
		#region Private Fields

		/// <summary>
		/// Shared with whoever supplied it; its current kg/m³ value is read on every dynamic
		/// conversion, so changing it changes Pas, cP and P readings while St and cSt stay fixed.
		/// </summary>
		private Density _density;

		#endregion

		public Viscosity()
		{
			_density = new Density();
			_density.Changed += new EventHandler(_density_Changed);
		}
		/// <summary>
		/// The density is assigned before the value is set because setting a dynamic unit divides
		/// by it. It must not be null, since the subscription dereferences it.
		/// </summary>
		public Viscosity(double value, ViscosityUnit unit, Density density)
		{
			_density = density;
			_density.Changed += new EventHandler(_density_Changed);
			this[Enum.GetName(UnitType, unit)] = value;
		}
		public Viscosity(double value, string unit, Density density)
		{
			_density = density;
			_density.Changed += new EventHandler(_density_Changed);
			this[unit] = value;
		}

		#region implementation of abstract members from PhysicalEntity

		public override Type UnitType => typeof(ViscosityUnit);

		protected override void ConvertFrom(string viscosityUnit, double value)
		{
			switch((ViscosityUnit)Enum.Parse(typeof(ViscosityUnit), viscosityUnit))
			{
				// Dynamic to kinematic: 1 cP with a density of 1000 kg/m³ stores 1e-3 / 1000 =
				// 1e-6 m²/s, which reads as 1 cSt.
				case ViscosityUnit.Pas:
					Value = value / _density[DensityUnit.kg_m3];
					break;

				case ViscosityUnit.cP:
					Value = (value*cPToPas) / _density[DensityUnit.kg_m3];
					break;

				case ViscosityUnit.P:
					Value = (value*PToPas) / _density[DensityUnit.kg_m3];
					break;

				// Kinematic units ignore density and scale straight into m²/s.
				case ViscosityUnit.cSt:
					Value = value * cStTom2_s;
					break;

				case ViscosityUnit.St:
					Value = value * StTom2_s;
					break;

				default:
					throw new ArgumentOutOfRangeException("unit", Utils.GetResourceString("Unit.ArgumentOutOfRange"));
			}
		}
		/// <summary>
		/// Uses the density as it is now, not as it was when the value was set: 1 cSt read in cP is
		/// 1 at 1000 kg/m³ and 0.8 at 800 kg/m³.
		/// </summary>
		protected override double ConvertTo(string viscosityUnit)
		{
			switch((ViscosityUnit)Enum.Parse(typeof(ViscosityUnit), viscosityUnit))
			{
				case ViscosityUnit.Pas:
					return Value * _density[DensityUnit.kg_m3];

				case ViscosityUnit.cP:
					return (Value * _density[DensityUnit.kg_m3]) / cPToPas;

				case ViscosityUnit.P:
					return (Value * _density[DensityUnit.kg_m3]) / PToPas;

				case ViscosityUnit.cSt:
					return Value / cStTom2_s;

				case ViscosityUnit.St:
					return Value / StTom2_s;
				
				default:
					throw new ArgumentOutOfRangeException("unit", Utils.GetResourceString("Unit.ArgumentOutOfRange"));
			}
		}

		#endregion
		#region IXmlSerializable Members

		/// <summary>
		/// Serializes the viscosity value including density.
		/// </summary>
		/// <param name="writer">xml writer</param>
		public override void WriteXml(XmlWriter writer)
		{
			// Numbers are written with invariant formatting so a decimal point, not a locale
			// comma, is stored; the unit attribute lets ReadXml restore the same selected unit.
			writer.WriteAttributeString("value", this[SelectedUnit].ToString(NumberFormatInfo.InvariantInfo));
			writer.WriteAttributeString("unit", SelectedUnit);
			if(PreventChanging) writer.WriteAttributeString("prevent", "Y");

			// serialize density
			writer.WriteAttributeString("density-value", _density[_density.SelectedUnit].ToString(NumberFormatInfo.InvariantInfo));
			writer.WriteAttributeString("density-unit",  _density.SelectedUnit);
		}

		/// <summary>
		/// Deserializes the viscosity value including density.
		/// </summary>
		/// <param name="reader">xml reader</param>
		public override void ReadXml(XmlReader reader)
		{
			double	viscValue	= double.NaN;
			string	viscUnit	= null;
			bool	preventChanging = false;

			double	densValue	= double.NaN;
			string	densUnit	= null;

			// Unknown attribute names are ignored. A missing value attribute leaves NaN and a
			// missing unit leaves null for the assignments below.
			if(reader.HasAttributes)
			{
				while(reader.MoveToNextAttribute())
				{
					switch(reader.Name)
					{
						case "value":
							viscValue = Convert.ToDouble(reader.Value, NumberFormatInfo.InvariantInfo);
							break;

						case "unit":
							viscUnit = reader.Value;
							break;

						case "prevent":
							if(reader.Value != null && reader.Value.Length > 0) 
								preventChanging = string.Compare(reader.Value, "Y", true) == 0;
							break;

						case "density-value":
							densValue = Convert.ToDouble(reader.Value, NumberFormatInfo.InvariantInfo);
							break;

						case "density-unit":
							densUnit = reader.Value;
							break;
					}
				}
			}

			// The density is unlocked and loaded first, so that setting the viscosity in a dynamic
			// unit divides by the restored density and not the old one.
			_density.PreventChanging = false;
			_density.SelectedUnit	= densUnit;
			_density[densUnit]		= densValue;
			PreventChanging			= preventChanging;
			SelectedUnit			= viscUnit;
			this[viscUnit]			= viscValue;
		}

		#endregion
		#region Event Handler

		/// <summary>
		/// Forwards a density change as a change of this viscosity, since its dynamic readings
		/// shift with the density.
		/// </summary>
		private void _density_Changed(object sender, EventArgs e)
		{
			OnChanged();
		}

		#endregion
	}
}
