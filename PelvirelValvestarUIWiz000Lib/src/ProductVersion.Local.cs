/// <summary>
/// Holds build, version and branding strings as compile-time constants; as `const` fields, their
/// values are copied into referencing assemblies when those are compiled.
/// </summary>
internal static class InternalVersionInfo
{
	public const string BuildNo = "7.3.3.0331";
	public const string Version = "7.3.3";
	public const string BetaSign = "";

	public const string Company = "PELVIREL GmbH & Co. KG";
	public const string Brand = "PELVIREL";
	public const string Product = "VALVESTAR®";
	public const string PublicVersion = "7.3.3";
	public const string AssemblyTitle = "VALVESTAR® 7.3.3";
	public const string ProductTitle = "PELVIREL VALVESTAR® 7.3.3";
	public const string AssemblyTrademark = "VALVESTAR®";
}
