/*
 * Reads the work-management terms through the variable manager and the static terminology
 * provider. Each variable manager gets its own database with the shipped VariableManager table.
 * Tests that replace the provider's static source save the old one and restore it in finally, so
 * other tests keep seeing the same terms.
 */
using MyData.Components.Services;
using MyData.MyWork.Terminology;
using MyData.Tests.Shared;
using Xunit;

namespace MyData.MyWork.Tests
{
    /// <summary>
    /// The work-management terms as the program sets them up: the keys registered with the
    /// variable manager, an alias stored for a term, the terminology source read from it.
    /// </summary>
    public class TerminologyTests
    {
        /// <summary>
        /// Registering the source type adds its keys to the table. The second refresh loads those
        /// keys into the cache so that stored aliases are read back.
        /// </summary>
        private static VariableManagerService VariableManager()
        {
            var database = TestDatabase.Create(ShippedSchema.Table("VariableManager"));
            var variableManager = new VariableManagerService(database);
            // The cache is shared between instances: read this database's (empty) table.
            variableManager.RefreshCache();
            variableManager.RegisterKeyFromType(typeof(VariableManagerSMPTerminologySource));
            variableManager.RefreshCache();
            return variableManager;
        }

        [Fact]
        public void AnAliasStoredForATermIsTheTermEverywhere()
        {
            var variableManager = VariableManager();
            // UpdatePlugin returns true when the alias is stored under the work ticket key.
            Assert.True(variableManager.UpdatePlugin("Terminology.SMP.WorkTicket", "Job Card"));

            var previous = SMPTerminologyProvider.TerminologySource;
            try
            {
                SMPTerminologyProvider.TerminologySource = new VariableManagerSMPTerminologySource(variableManager);

                Assert.Equal("Job Card", SMPTerminologyProvider.TerminologySource.WorkTicket);
                // Terms with no stored alias keep their default names.
                Assert.Equal("Work Item", SMPTerminologyProvider.TerminologySource.WorkItem);
                Assert.Equal("Customer Request", SMPTerminologyProvider.TerminologySource.CustomerRequest);
            }
            finally
            {
                SMPTerminologyProvider.TerminologySource = previous;
            }
        }

        [Fact]
        public void AnEmptyAliasKeepsTheDefaultTerm()
        {
            var variableManager = VariableManager();
            // An empty string is stored as the alias.
            variableManager.UpdatePlugin("Terminology.SMP.Inspection", string.Empty);

            var source = new VariableManagerSMPTerminologySource(variableManager);

            Assert.Equal("Inspection", source.Inspection);
            // The empty alias does not change the inspection item term either.
            Assert.Equal("Inspection Item", source.InspectionItem);
        }

        [Fact]
        public void WithoutASourceTheDefaultTermsStand()
        {
            var previous = SMPTerminologyProvider.TerminologySource;
            try
            {
                // With the source set to null, reading it back still gives a source with the
                // default terms, so callers never see null.
                SMPTerminologyProvider.TerminologySource = null;

                Assert.Equal("Strategic Maintenance Planning", SMPTerminologyProvider.TerminologySource.StrategicMaintenancePlanning);
                Assert.Equal("Work Ticket", SMPTerminologyProvider.TerminologySource.WorkTicket);
            }
            finally
            {
                SMPTerminologyProvider.TerminologySource = previous;
            }
        }
    }
}
