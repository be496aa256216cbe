/*
 * Models a pipe bend whose local resistance coefficient comes from its inner diameter, bend
 * radius, angle and the roughness held by the base component. Each geometry setter moves the
 * Changed subscription from the old item to the new one, so later edits recompute the free zeta
 * through ItemChanged. CalculateZetaFree picks a formula by the radius-to-diameter ratio, clamps
 * it, scales it by angle and rounds it, and the Create overloads build instances with a fresh
 * GUID.
 */
using System;
using Pelvirel.Valvestar.Calculations;
using Pelvirel.Valvestar.Core.DAL.Pipes;
using Pelvirel.Valvestar.Core.Pipes;
using System.Xml.Serialization;

namespace Pelvirel.Valvestar.Core.Pipes
{
    [Serializable]
    public sealed class BendOld : PipeComponentOld
    {
        private Units.Diameter _innerDiameter;
        private Units.Diameter _radius;
        private Units.Angle _angle;

        // inner diameter of the bend
        public Units.Diameter InnerDiameter
        {
            get { return _innerDiameter; }
            // Unsubscribing from the previous item first keeps a replaced diameter from still
            // recalculating this bend; the new value is subscribed unconditionally, so it must not
            // be null.
            set { if (_innerDiameter != null) { _innerDiameter.Changed -= ItemChanged; } _innerDiameter = value; _innerDiameter.Changed += ItemChanged; }
        }

        // bend radius
        public Units.Diameter Radius
        {
            get { return _radius; }
            set { if (_radius != null) { _radius.Changed -= ItemChanged; } _radius = value; _radius.Changed += ItemChanged; }
        }

        // bend angle
        public Units.Angle Angle
        {
            get { return _angle; }
            set { if (_angle != null) { _angle.Changed -= ItemChanged; } _angle = value; _angle.Changed += ItemChanged; }
        }

        #region overriden methods
        public override double CalculateZetaFree(double currentValue)
        {
            double zeta = double.NaN;

            // calculate local resistance coeeficient
            if ((_innerDiameter == null) || (_innerDiameter.IsNaN) || (_innerDiameter["mm"] <= 0) || (_radius == null) || (_radius.IsNaN) || (_angle == null) || (_angle.IsNaN) ||
                (Roughness == null) || (Roughness.IsNaN))
            {
                // Any missing or NaN input, or a non-positive diameter, yields NaN rather than a
                // partial result.
                return zeta;
            }

            double resistance = double.NaN;

            // the following code is copied from CompLodz.BAS file of the DOS program "S300", its is not the same as in K.Idelchik [3rd edition] approximation is used 
            // local resistance coefficient of a bend by Idelchik (3rd edition)
            double lambda = PipeCalc.GetLambda(_innerDiameter["mm"], Roughness["free"]);
            // rs is radius over diameter and selects the formula below, while sr is its
            // reciprocal; a ratio under 1 matches no branch, so resistance stays NaN and the
            // method returns NaN.
            double rs = _radius["mm"] / _innerDiameter["mm"];
            double sr = _innerDiameter["mm"] / _radius["mm"];
            // initial value will be corrected by angle after the if statement
            if (rs >= 8)
            {
                resistance = lambda * Math.Sqrt(rs) * 1.6;
            }
            else if (rs >= 2)
            {
                // Example: d = 50 mm and R = 100 mm give rs = 2 and sr = 0.5, so with lambda =
                // 0.02 the result is 0.02 × 12.8 × 0.707 ≈ 0.181.
                resistance = lambda * 12.8 * Math.Sqrt(sr);
            }
            else if (rs >= 1)
            {
                resistance = lambda * 12.8 * Math.Sqrt(sr) * Math.Pow(2 * sr, 0.25);
            }

            if (!double.IsNaN(resistance) && resistance < 0.1)
            {
                resistance = 0.1;
            }

            // correction by angle
            if (!double.IsNaN(resistance))
            {
                // Angles within 0.1 degree of 90 keep the base value, and others scale it by the
                // square root of angle/90, so the 0.181 above at 45 degrees becomes 0.128 after
                // rounding to three decimals.
                if (Math.Abs(_angle["degree"] - 90) > 0.1)
                {
                    zeta = resistance * Math.Sqrt(_angle["degree"] / 90);
                }
                else
                {
                    zeta = resistance;
                }
                zeta = Math.Round(zeta, 3, MidpointRounding.AwayFromZero);
            }
            return zeta;
        }

        private void ItemChanged(object sender, EventArgs e)
        {
            // Runs when diameter, radius or angle raise Changed; it recomputes the free zeta,
            // stores it back into the Zeta item and then calls Update on that item.
            this.Zeta[Units.ItemWithoutUnitUnit.free] = CalculateZetaFree(this.Zeta[Units.ItemWithoutUnitUnit.free]);
            this.Zeta.Update();
        }

        #endregion

        // creates a bend with a new unique id
        public static BendOld Create(int id, int textId, int iconIndex, Units.Diameter d, Units.Diameter ra, Units.Angle angle, double k)
        {
            return new BendOld
            {
                Id = id,
                UniqueId = Guid.NewGuid().ToString(),
                TextId = textId,
                IconIndex = iconIndex,
                InnerDiameter = d,
                Radius = ra,
                Angle = angle,
                Roughness = new Units.ItemWithoutUnit(k)
            };
        }

        // creates a 90 degree bend from a database row
        public static BendOld Create(PipesDataSet.BendsRow row, double k)
        {
            // Database rows carry diameter and radius in millimetres and no angle, so this
            // overload always builds a 90 degree bend.
            return Create(row.ID, row.TEXTID, row.IconIndex,
                new Units.Diameter(row.DIAMETER, Units.LengthUnit.mm),
                new Units.Diameter(row.RADIAMETER, Units.LengthUnit.mm),
                new Units.Angle(90, Units.AngleUnit.degree), k);
        }

        /// <summary>
        /// Leaves all geometry null, so CalculateZetaFree returns NaN until the properties are set.
        /// </summary>
        public BendOld()
        {
        }
    }
}
