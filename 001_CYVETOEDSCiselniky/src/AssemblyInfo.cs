using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

// General Information about an assembly is controlled through the following 
// set of attributes. Change these attribute values to modify the information
// associated with an assembly.
[assembly: AssemblyTitle("baEDSCiselniky")]
[assembly: AssemblyDescription("Všechny číselníky, které využívá ve své práci Automatický Úpisník.")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCompany("CYVETO")]
[assembly: AssemblyProduct("Isprofin")]
[assembly: AssemblyCopyright("Copyright © CYVETO 2012")]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyCulture("")]
[assembly: ComVisible(false)]

[assembly: AssemblyVersion("5.0.1.145")]
[assembly: AssemblyFileVersion("5.0.0.0")]
