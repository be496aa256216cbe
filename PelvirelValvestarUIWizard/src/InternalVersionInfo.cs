/*
 * Keeps build, version and branding text as internal compile-time constants, so code in this
 * assembly reads them from one place.
 */
#region Using directives

using System;

#endregion

        internal static class InternalVersionInfo
        {
            public const string BuildNo = "7.3.3.0331";
            public const string Version = "7.3.3";
            public const string BetaSign = "";
            public const string Company = "PELVIREL GmbH & Co. KG";
            public const string Brand = "PELVIREL";
            public const string Product = "VALVESTAR®";
            /// <summary>
            /// PublicVersion and both titles below repeat the Version text literally, so all of
            /// them must be edited together.
            /// </summary>
            public const string PublicVersion = "7.3.3";
            public const string AssemblyTitle = "VALVESTAR® 7.3.3";
            public const string ProductTitle = "PELVIREL VALVESTAR® 7.3.3";
            public const string AssemblyTrademark = "VALVESTAR®";
        }
