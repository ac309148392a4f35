/*
 * Registers a variable key under a group, sets it, and reads it back through a second service over
 * the same database, so the value must come from storage rather than from the first service's
 * cache; a key never registered can neither be set nor read.
 */
using System.Collections.Generic;
using MyData.Components.Services;
using MyData.Tests.Shared;
using Xunit;

namespace MyData.Components.Tests
{
    public class VariableManagerTests
    {
        [Fact]
        public void ARegisteredVariableIsSavedAndReadBackAndAnUnknownOneIsNotSaved()
        {
            var database = AccessControlTests.Database(ShippedSchema.Table("VariableManager"));
            var variables = new VariableManagerService(database);
            variables.RefreshCache();
            variables.RegisterKeys(new Dictionary<string, string> { { "GIS.MapAddress", "The address of the map" } }, "GIS");

            // A key that has just been registered reads as an empty string, not as null.
            Assert.Equal(string.Empty, variables.GetValue("GIS.MapAddress"));
            Assert.True(variables.UpdatePlugin("GIS.MapAddress", "http://127.0.0.1/map"));
            Assert.False(variables.UpdatePlugin("GIS.Unknown", "x"));

            var reread = new VariableManagerService(database);
            reread.RefreshCache();
            Assert.Equal("http://127.0.0.1/map", reread.GetValue("GIS.MapAddress"));
            Assert.Null(reread.GetValue("GIS.Unknown"));
        }
    }
}
