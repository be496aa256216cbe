/*
 * Computes the specific volume v and the isentropic exponent k of superheated steam from a
 * pressure and the parent sizing's service-condition temperature. The data source is chosen by the
 * sizing configuration's KTableSource. Setv and Setk both ignore their temperature argument and
 * read a copy of ParentSizing.ServiceCondition.Temperature instead. When a parent sizing is
 * attached, the pressure and temperature change handlers call the inherited Update before the base
 * handler.
 */
using Pelvirel.Valvestar.Calculations;
using Pelvirel.Valvestar.Core.Common;
using Pelvirel.Valvestar.Core.DAL.Steams;
using Pelvirel.Valvestar.Core.Sizings.AD2000A2;
using Pelvirel.Valvestar.Core.Sizings.ISO4126;
using Pelvirel.Valvestar.Core.Units;
using System;

namespace Pelvirel.Valvestar.Core.Mediums
{
    [Serializable]
    [Pelvirel.Valvestar.StateManagement.PossibleStateItem(typeof(IncorrectSuperheatedSteamTemperatureStateItem), false)]
    public sealed class SuperheatedSteam : Steam
    {
        public SuperheatedSteam()
        {
        }

        /// <summary>
        /// k and v pass straight through to the base storage. Setk and Setv write into these same
        /// objects with SetValueWithoutEvent followed by Update.
        /// </summary>
        public override ItemWithoutUnit k
        {
            get { return base.k; }
            set { base.k = value; }
        }

        public override SpecificVolume v
        {
            get { return base.v; }
            set { base.v = value; }
        }

        /// <summary>
        /// Writes the steam specific volume for the given pressure into v, in v's currently
        /// selected unit. It returns without change when there is no parent sizing or service
        /// condition, or when the temperature copy is not a Temperature.
        /// </summary>
        protected override void Setv(Pressure pressure, Temperature temperatureIgnore)
        {
            if (ParentSizing == null)
            {
                return;
            }

            if (ParentSizing.ServiceCondition == null)
            {
                return;
            }

            // The as-cast yields null if Copy returns some other type, and the guard below then
            // stops the calculation.
            var temp = ParentSizing.ServiceCondition.Temperature.Copy() as Temperature;
            if (null == temp)
            {
                return;
            }

            switch (ParentSizing.Configuration.KTableSource)
            {
                case KTable.IAPWS_IF97:
                    {
                        // Every branch uses the same pair of calls: SetValueWithoutEvent with the
                        // value read in v.SelectedUnit, then one explicit Update, so v keeps its
                        // displayed unit.
                        v.SetValueWithoutEvent(ThermodynamicalPropertiesOfWater.CalculateProperties(temp, pressure).SpecificVolumeSteam[v.SelectedUnit], v.SelectedUnit);
                        v.Update();
                        break;
                    }
                // Manual mode picks the source by exact runtime type. Only an ISO4126Sizing itself
                // uses the ISO 4126 steam table; any other sizing, including a subclass, falls
                // back to IAPWS-IF97.
                case KTable.Manual:
                    if (ParentSizing.GetType() == typeof(ISO4126Sizing))
                    {
                        v.SetValueWithoutEvent(SteamSourceISO4126.Getv(pressure, temp)[v.SelectedUnit], v.SelectedUnit);
                        v.Update();
                        break;
                    }
                    v.SetValueWithoutEvent(ThermodynamicalPropertiesOfWater.CalculateProperties(temp, pressure).SpecificVolumeSteam[v.SelectedUnit], v.SelectedUnit);
                    v.Update();
                    break;

                case KTable.ISO4126:
                    {
                        v.SetValueWithoutEvent(SteamSourceISO4126.Getv(pressure, temp)[v.SelectedUnit], v.SelectedUnit);
                        v.Update();
                        break;
                    }
                default:
                    // A KTable value without a case here throws, so a new table source needs a
                    // case in both Setv and Setk.
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Uses the same guards and source selection as Setv, but stores the dimensionless k with
        /// the unit "free".
        /// </summary>
        protected override void Setk(Pressure pressure, Temperature temperatureIgnore)
        {
            if (ParentSizing == null)
            {
                return;
            }

            if (ParentSizing.ServiceCondition == null)
            {
                return;
            }

            var temp = ParentSizing.ServiceCondition.Temperature.Copy() as Temperature;
            if (null == temp)
            {
                return;
            }

            switch (ParentSizing.Configuration.KTableSource)
            {
                case KTable.IAPWS_IF97:
                    {
                        k.SetValueWithoutEvent(ThermodynamicalPropertiesOfWater.CalculateProperties(temp, pressure).k, "free");
                        k.Update();
                        break;
                    }
                case KTable.Manual:
                    if (ParentSizing.GetType() == typeof(ISO4126Sizing))
                    {
                        k.SetValueWithoutEvent(SteamSourceISO4126.Getk(pressure, temp), "free");
                        k.Update();
                        break;
                    }
                    // In Manual mode an AD2000A2Sizing gets a fixed value instead of a lookup, so
                    // k then does not vary with pressure or temperature.
                    if (ParentSizing.GetType() == typeof(AD2000A2Sizing))
                    {
                        k.SetValueWithoutEvent(1.13d, "free");
                        k.Update();
                        break;
                    }
                    k.SetValueWithoutEvent(ThermodynamicalPropertiesOfWater.CalculateProperties(temp, pressure).k, "free");
                    k.Update();
                    break;

                case KTable.ISO4126:
                    {
                        k.SetValueWithoutEvent(SteamSourceISO4126.Getk(pressure, temp), "free");
                        k.Update();
                        break;
                    }
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// With a parent sizing, the inherited Update runs first and then the base handler. Without
        /// one, only the base handler runs.
        /// </summary>
        protected override void Pressure_Changed(object sender, EventArgs e)
        {
            if (ParentSizing == null)
            {
                base.Pressure_Changed(sender, e);
                return;
            }

            Update();
            base.Pressure_Changed(sender, e);
        }

        protected override void Temperature_Changed(object sender, EventArgs e)
        {
            if (ParentSizing == null)
            {
                base.Temperature_Changed(sender, e);
                return;
            }

            Update();
            base.Temperature_Changed(sender, e);
        }

        public override double C
        {
            get { throw new Exception("The method or operation is not implemented."); }
        }
    }
}
