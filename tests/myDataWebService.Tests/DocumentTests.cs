/*
 * Builds a DocumentService as the web service wires it: over a ServiceInstance whose database
 * holds the shipped Documents table plus inserted rows, and over a folder laid out as
 * Shared/Documents/category/asset. One test checks that a restricted row is left out of the list
 * and faults when it is fetched. The other inserts a CategoryConfig row directly in the database
 * and reloads the metadata cache, expecting the new category to be named while the document list
 * stays the same.
 */
using System;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.ServiceModel;
using MyData.Tests.Shared;
using myDataWebService.Data.FaultContracts;
using myDataWebService.Engine;
using myDataWebService.Services.DocumentService;
using Xunit;

namespace myDataWebService.Tests
{
    public class DocumentTests
    {
        /// <summary>
        /// The document service as the web service builds it, over the instance's database: a
        /// restricted document is left out of the asset's list and refused when asked for.
        /// </summary>
        [Fact]
        public void ARestrictedDocumentIsNotListedAndIsRefused()
        {
            // The two rows differ only in id, file, title, folder and their last value; the audit
            // row, with 1 there, is the one the test expects to be hidden and refused.
            var service = new ServiceInstance(
                ShippedSchema.Table("Documents") + "; " +
                "INSERT INTO Documents VALUES (1, 'Bridges', 7, 'plan.pdf', 'Plan', 'Drawings', NULL, NULL, 0); " +
                "INSERT INTO Documents VALUES (2, 'Bridges', 7, 'audit.pdf', 'Audit', 'Reports', NULL, NULL, 1)");
            string folder = service.Folder;
            // Each file's content is its own name, so reading the returned bytes shows which file
            // was actually served.
            foreach (string file in new[] { "plan.pdf", "audit.pdf" })
                File.WriteAllText(Path.Combine(Directory.CreateDirectory(Path.Combine(folder, "Shared", "Documents", "Bridges", "BR-7")).FullName, file), file);
            // as MyDataService makes it
            var documents = new DocumentService(service.Metadata, service.Database, new DocumentHelper(Path.Combine(folder, "Shared") + Path.DirectorySeparatorChar + "Documents"), new DatabaseWriter(service.Metadata, service.Database));

            // Only plan.pdf is listed, although audit.pdf exists on disk in the same folder.
            Assert.Equal(new[] { "plan.pdf" }, documents.GetDocumentsMetadata("Bridges", "BR-7").Select(d => d.Filename));
            Assert.Throws<FaultException<DocumentRestrictedFault>>(() => documents.GetDocument("Bridges", "BR-7", "audit.pdf"));
            Assert.Equal("plan.pdf", new StreamReader(new MemoryStream(documents.GetDocument("Bridges", "BR-7", "plan.pdf").Data)).ReadToEnd());
        }

        /// <summary>
        /// The web service's schema reload (ReloadSchema) over the same instance: an asset's documents are
        /// listed after it as before it, and a category enabled for the web service meanwhile is named.
        /// </summary>
        [Fact]
        public void AnAssetsDocumentsAreListedAndANewlyEnabledCategoryIsNamedAfterASchemaReload()
        {
            // Only one unrestricted document is seeded, so any change in the list after the reload
            // would show up directly.
            var service = new ServiceInstance(
                ShippedSchema.Table("Documents") + "; " +
                "INSERT INTO Documents VALUES (1, 'Bridges', 7, 'plan.pdf', 'Plan', 'Drawings', NULL, NULL, 0)");
            File.WriteAllText(Path.Combine(Directory.CreateDirectory(Path.Combine(service.Folder, "Shared", "Documents", "Bridges", "BR-7")).FullName, "plan.pdf"), "plan");
            var documents = new DocumentService(service.Metadata, service.Database, new DocumentHelper(Path.Combine(service.Folder, "Shared") + Path.DirectorySeparatorChar + "Documents"), new DatabaseWriter(service.Metadata, service.Database));

            using (DbConnection connection = service.Database.CreateConnection())
            using (DbCommand command = connection.CreateCommand())
            {
                connection.Open();
                // Written straight to the database after the service was built, so the metadata
                // can only see the category once the cache is reloaded.
                command.CommandText = "INSERT INTO CategoryConfig (CategoryIdentifier, ClientWebserviceMode) VALUES ('Fleet', 1)";
                command.ExecuteNonQuery();
            }

            // The reload reads again from the application's base directory and from the instance's
            // database.
            service.Metadata.ReloadCache(AppDomain.CurrentDomain.BaseDirectory, service.Database);

            Assert.Equal(new[] { "plan.pdf" }, documents.GetDocumentsMetadata("Bridges", "BR-7").Select(d => d.Filename));
            // Fleet can only come from the row inserted above; the keys are sorted so that their
            // order does not matter.
            Assert.Equal(new[] { "Bridges", "Fleet" }, service.Metadata.CategoryNames().Keys.OrderBy(name => name));
        }
    }
}
