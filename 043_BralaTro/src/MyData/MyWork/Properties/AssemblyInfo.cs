using System.Runtime.CompilerServices;

// The tests reach the work-management screens and entities as the module itself does.
[assembly: InternalsVisibleTo("MyData.MyWork.Tests")]
