using System.Runtime.CompilerServices;

// The project file's InternalsVisibleTo item is written only when the SDK generates the assembly
// info, which this project turns off.
[assembly: InternalsVisibleTo("VFP.Tests")]
