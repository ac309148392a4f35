using System.Runtime.CompilerServices;

// the tests read the report helpers' data as the report forms do
[assembly: InternalsVisibleTo("MyData.FleetAndPlantManagement.Tests")]
