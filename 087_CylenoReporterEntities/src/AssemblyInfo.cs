using System.Reflection;
using System.Resources;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;

[assembly: NeutralResourcesLanguage("en")]

[assembly: AssemblyCompany("Cyleno Software Group GmbH")]
[assembly: AssemblyProduct("Cyleno ONE Reporter")]
[assembly: ComVisible(false)]
[assembly: AssemblyFileVersion("13.0.0.0")]

[assembly: AssemblyVersion("13.0.0.0")]
[assembly: TargetFramework(".NETCoreApp,Version=v8.0", FrameworkDisplayName = ".NET 8.0")]

#if DEBUG
[assembly: AssemblyConfiguration("Debug")]
#else
[assembly: AssemblyConfiguration("Release")]
#endif
