using System.Runtime.CompilerServices;

// The bulk asset ID change's data container (internal) is checked by the tests.
[assembly: InternalsVisibleTo("MyData.Core.Tests")]
