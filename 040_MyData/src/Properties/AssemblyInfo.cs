using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("MyData.Tests")]
