using System.Reflection;
using System.Resources;

// Review the values of the assembly attributes

[assembly: AssemblyVersion("2.6.0.0")]
