/*
 * Declares access to category names, per-category metadata and web schemas, and reloading that
 * data from a base path and a database service.
 */
using System.Collections.Generic;
using Cysalix.Data.Database;
using myDataWebService.Data;
using myDataWebService.Engine.SelviLia.Metadata;

namespace myDataWebService.Engine.SelviLia
{
    public interface IMetadataService
    {
        Dictionary<string, string> CategoryNames();

        void ReloadCache(string basePath, IDatabaseService databaseService);

        IXmlBasedMetadata GetWrapper(string categoryName);

        IWebSchema GetWebSchema(string categoryName);
    }
}
