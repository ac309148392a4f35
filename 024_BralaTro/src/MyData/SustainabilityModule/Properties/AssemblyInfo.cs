using System.Runtime.CompilerServices;

// The tests reach the module's entities and screens as the module itself does.
[assembly: InternalsVisibleTo("MyData.SustainabilityModule.Tests")]
