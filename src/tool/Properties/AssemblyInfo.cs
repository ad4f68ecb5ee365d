using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("tool.Tests")]
