using System;

namespace Pelvirel.Valvestar.Calculations
{
    internal static class VesselCalc
    {
        /// <summary>
        /// Berechnet die wetted surface einer vollkommen gefüllten Kugel.
        /// </summary>
        /// <param name="D">Durchmesser</param>
        /// <param name="Es">Füllhöhe</param>
        /// <returns></returns>
        internal static Double CalculateSphereSurface(Double D, Double Es)
        {
            const Double pi = Math.PI;

            // π·Es·D equals the area of a spherical zone of height Es on a sphere of diameter D.
            return pi * Es * D;
        }


        /// <summary>
        /// Berechnet die wetted surface eines liegenden Zylinders mit flachen Boden.
        /// </summary>
        /// <param name="D">Durchmesser</param>
        /// <param name="E">Füllhöhe</param>
        /// <param name="L">Länge des Zylinders</param>
        /// <returns></returns>
        internal static Double CalculateHorzCylFlatSurface(Double D, Double E, Double L)
        {
            // Half-angle of the wetted arc. E must lie between 0 and D, otherwise Acos gets an
            // argument outside ±1 and returns NaN.
            Double theta = Math.Acos(1.0 - 2.0 * E / D);
            Double flatArea = D * theta * (L + D / 2.0) - D * (D / 2.0 - E) * Math.Sin(theta);
            return flatArea;
        }


        /// <summary>
        /// Berechnet die wetted surface eines liegenden Zylinders mit kugelförmigen Boden.
        /// </summary>
        /// <param name="D">Durchmesser</param>
        /// <param name="E">Füllhöhe</param>
        /// <param name="L">Länge des Zylinders</param>
        /// <returns></returns>
        internal static Double CalculateHorzCylSphericalSurface(Double D, Double E, Double L)
        {
            const Double pi = Math.PI;

            // The same angle in degrees, so that theta/180 is the wetted fraction of the
            // circumference. A full vessel gives 180, which is 1.
            Double theta = 180.0 * Math.Acos(1.0 - 2.0 * E / D) / pi;
            Double sphericalArea = pi * D * (E + (L - D) * theta / 180.0);

            return sphericalArea;
        }


        /// <summary>
        /// Berechnet die wetted surface eines stehenden Zylinders mit flachen Boden.
        /// </summary>
        /// <param name="D">Durchmesser</param>
        /// <param name="E">Füllhöhe</param>
        /// <param name="L">Länge des Zylinders</param>
        /// <returns></returns>
        internal static Double CalculateVertCylFlatSurface(Double D, Double E, Double L)
        {
            const Double pi = Math.PI;

            Double wetSurface;
            // Below the top only the bottom head, D/4 per π·D, counts. Once full, the top head
            // adds D/4 more.
            if (E < L)
            {
                wetSurface = pi * D * (D / 4 + E);
            }
            else
            {
                wetSurface = pi * D * (D / 2 + E);
            }

            return wetSurface;
        }


        /// <summary>
        /// Berechnet die wetted surface eines stehenden Zylinders mit kugelförmigen Boden.
        /// </summary>
        /// <param name="D">Durchmesser</param>
        /// <param name="E">Füllhöhe</param>
        /// <returns></returns>
        internal static Double CalculateVertCylSphericalSurface(Double D, Double E)
        {
            const Double pi = Math.PI;
            Double wetSurface = pi * E * D;

            return wetSurface;
        }


        /// <summary>
        /// Berechnet die effektive Füllhöhe (in Feet).
        /// </summary>
        /// <param name="H">Höhe des Behälters (in Feet)</param>
        /// <param name="F">Liquid Level oberhalb der Behälterkante (in Feet)</param>
        /// <param name="D">Behälterdurchmesser (in Feet)</param>
        /// <returns></returns>
        internal static Double CalculateEffectiveLiquidLevelInFeet(Double H, Double F, Double D)
        {
            Double tempVal = H + F;
            // Height above grade is capped at 25 ft, and only the part of the liquid below that
            // counts.
            Double E1 = (tempVal < 25.0) ? tempVal : 25.0;
            Double level = E1 - H;
            // The level is clipped to between 0 and the vessel diameter. Example: H 20, F 8 and D
            // 6 give 25 − 20 = 5.
            level = (level > 0.0) ? level : 0;
            if (level > D)
                level = D;
            return level;
        }
    }
}
