using Pelvirel.Valvestar.Core;

namespace Pelvirel.Valvestar.UI.Wiz000Lib
{
    /// <summary>
    /// Sizing standards grouped as the valve accessories page uses them: the lift restriction is
    /// offered for the European standards (AD 2000-A2, ISO 4126), not for the US ones (API 520,
    /// ASME VIII).
    /// </summary>
    public static class ValveSizingConstants
    {
        public static class ApiStandard
        {
            public const Standard Spring = Standard.AD2000A2;
            public const Standard Liquid = Standard.ENISO4126;
            public const Standard Gas = Standard.API520;
            public const Standard Steam = Standard.ASMEVIII;
        }
    }
}
