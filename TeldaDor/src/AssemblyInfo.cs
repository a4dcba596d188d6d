using System.Reflection;

// The utility's version, as FdBinData writes it into the stored data; About shows it.
[assembly: AssemblyVersion("2.0.0.0")]
[assembly: AssemblyFileVersion("2.0.0.0")]
