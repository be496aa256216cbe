using System.Reflection;

// Assembly attributes from the build and branding constants (Sizing.FullName reads the trademark).
[assembly: AssemblyTitle(InternalVersionInfo.AssemblyTitle)]
[assembly: AssemblyCompany(InternalVersionInfo.Company)]
[assembly: AssemblyProduct(InternalVersionInfo.Product)]
[assembly: AssemblyTrademark(InternalVersionInfo.AssemblyTrademark)]
[assembly: AssemblyVersion(InternalVersionInfo.Version)]
[assembly: AssemblyFileVersion(InternalVersionInfo.BuildNo)]
