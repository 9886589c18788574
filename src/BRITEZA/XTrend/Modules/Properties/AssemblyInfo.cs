using System.Reflection;

// Review the values of the assembly attributes.

[assembly: AssemblyTitle("Modules")]
[assembly: AssemblyDescription("")]
[assembly: AssemblyConfiguration("")]
[assembly: AssemblyCompany("BRITEZA")]
[assembly: AssemblyProduct("Modules")]
[assembly: AssemblyCopyright("版权所有（C）  2007")]
[assembly: AssemblyTrademark("")]
[assembly: AssemblyCulture("")]		
// The assembly version has following format :
// 
// Major.Minor.Build.Revision
// 
// You can specify all the values or you can use the default the Revision and 
// Build Numbers by using the '*' as shown below:
[assembly: AssemblyVersion("1.0.0.0")]
