using System.Reflection;
using System.Runtime.InteropServices;

[assembly: AssemblyTitle("BridaLin.BidMaker.UI")]
[assembly: AssemblyDescription("")]
[assembly: AssemblyCompany("BridaLin")]
[assembly: AssemblyProduct("投标工具")]
[assembly: AssemblyCopyright("Copyright ©  BridaLin")]
[assembly: ComVisible(false)]
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]
