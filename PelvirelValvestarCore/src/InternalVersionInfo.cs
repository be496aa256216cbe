/*
 * Holds build and branding strings as constants; the two titles are joined at compile time from
 * brand, product and public version, with the beta sign appended directly after the version
 * without a separator.
 */
using System;
using System.Reflection;
using System.Resources;

internal static class InternalVersionInfo
{
    public const string BuildNo = "7.3.3.0331";
    public const string Version = "7.3.3";
    public const string BetaSign = "";
    public const string Company = "PELVIREL GmbH & Co. KG";
    public const string Brand = "PELVIREL";
    public const string Product = "VALVESTAR®";
    public const string PublicVersion = "7.3.3";

    public const string AssemblyTitle = Product + " " + PublicVersion + BetaSign;
    public const string ProductTitle = Brand + " " + Product + " " + PublicVersion + BetaSign;
    public const string AssemblyTrademark = Product;
}
