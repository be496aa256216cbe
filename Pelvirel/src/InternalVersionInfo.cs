/// <summary>
/// Holds compile-time constant strings for build, version and branding; the title and trademark
/// strings are joined from the version, brand and product constants, so editing those updates them.
/// </summary>
static class InternalVersionInfo
{
    public const string BuildNo = "7.3.3.0331";
    public const string Version = "7.3.3";

    public const string BetaSign = "";

    public const string Company = "PELVIREL GmbH & Co. KG";
    public const string Brand = "PELVIREL";
    public const string Product = "VALVESTAR®";

    public const string PublicVersion = Version;

    public const string AssemblyTitle = Product + " " + Version;
    public const string ProductTitle = Brand + " " + Product + " " + Version;
    public const string AssemblyTrademark = Product;
}
