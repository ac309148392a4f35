using System.Runtime.CompilerServices;

// The tests reach the services' read operations as the service classes call them.
[assembly: InternalsVisibleTo("myDataWebService.Tests")]
