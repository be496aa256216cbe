using System.Collections.Generic;
using Pelvirel.Valvestar.Core.Sizings.API520;

namespace Pelvirel.Valvestar.UI.Wiz000Lib
{
    /// <summary>
    /// Orifice letters for the initial sizing page's orifice choice.
    /// </summary>
    public static class OrificeExtensions
    {
        /// <summary>
        /// The standard effective orifice letters of API 526, D to T; the "Plus" sizes are not
        /// among them.
        /// </summary>
        public static List<Orifice> ApiItems
        {
            get
            {
                return new List<Orifice>(new Orifice[] { Orifice.D, Orifice.E, Orifice.F, Orifice.G, Orifice.H,
                    Orifice.J, Orifice.K, Orifice.L, Orifice.M, Orifice.N, Orifice.P, Orifice.Q, Orifice.R, Orifice.T });
            }
        }
    }
}
