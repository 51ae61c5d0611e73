using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Zenvitor.Tests")]
