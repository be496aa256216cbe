using Pelvirel.Valvestar.Core;

namespace Pelvirel.Valvestar.UI.Wiz000Lib
{
    /// <summary>
    /// Sizing standard editions named by the initial sizing page.
    /// </summary>
    public static class StandardList
    {
        /// <summary>
        /// API 520 Part I, 8th edition: the API 520 sizing.
        /// </summary>
        public const Standard API520_8th = Standard.API520;
    }
}
