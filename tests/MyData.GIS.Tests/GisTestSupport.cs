using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using DevExpress.Xpo;
using log4net;
using log4net.Appender;
using log4net.Core;
using log4net.Repository.Hierarchy;
using MyData.Core;
using MyData.GIS;
using MyData.Util;

namespace MyData.Tests
{
    /// <summary>
    /// The GIS database of the test run: a shared directory and a global configuration whose
    /// Database section (MyData.Core's, as the program writes it) names the database the plug-in
    /// settings live in (SQLite, where SQL Server would be). GisUnitOfWorkHelper reads the shared directory once, so every test opens
    /// its units of work through here first.
    /// </summary>
    internal static class GisDatabase
    {
        public const string ServerUrl = "http://localhost:8080";

        static GisDatabase()
        {
            string directory = Path.Combine(Path.GetTempPath(), "MyDataGisTests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(directory);
            MDUtilities.MDPSharedDirPath = directory;
            string configPath = Path.Combine(directory, "MyData.config");
            File.WriteAllText(configPath, "<?xml version=\"1.0\" encoding=\"utf-8\"?><configuration />");
            Configuration config = ConfigurationManager.OpenMappedExeConfiguration(new ExeConfigurationFileMap { ExeConfigFilename = configPath }, ConfigurationUserLevel.None);
            config.Sections.Add("Database", new DatabaseConfigSection { ConnectionString = DevExpress.Xpo.DB.SQLiteConnectionProvider.GetConnectionString(Path.Combine(directory, "myData.db")) });
            config.Save();
            MDUtilities.MDPConfigFilePath = configPath;
        }

        public static string SharedDirectory
        {
            get { return MDUtilities.MDPSharedDirPath; }
        }

        public static UnitOfWork Open()
        {
            return GisUnitOfWorkHelper.GetGisUnitOfWork();
        }

        /// <summary>
        /// Stores an instance made by the plug-in and returns the provider the plug-in builds for it.
        /// </summary>
        public static TProvider Provider<TProvider, TInstance>(IGisPlugin plugin, Action<TInstance, UnitOfWork> fill)
            where TProvider : IGISProvider
        {
            using (UnitOfWork uow = Open())
            {
                var instance = (TInstance)plugin.CreateProductInstance(uow);
                ((IProductInstance)instance).DisplayName = "Test " + Guid.NewGuid().ToString("N");
                fill(instance, uow);
                uow.CommitChanges();
                return (TProvider)plugin.GetGISProviders(uow).Single(p => p.DisplayName == ((IProductInstance)instance).DisplayName);
            }
        }
    }

    /// <summary>
    /// The configuration wizard's nested unit of work, over the GIS database.
    /// </summary>
    internal class GisNestedUnitOfWork : NestedUnitOfWork
    {
        public GisNestedUnitOfWork(UnitOfWork parent)
        {
            ConnectionString = parent.ConnectionString;
        }
    }

    /// <summary>
    /// The asset register as the plug-ins see it: each asset's fields by category and ID.
    /// </summary>
    internal class AssetRegister : IAssetRegisterGisFacade
    {
        public readonly Dictionary<string, Dictionary<string, string>> Assets = new Dictionary<string, Dictionary<string, string>>();

        public void Add(string category, string assetId, params string[] fieldsAndValues)
        {
            var fields = new Dictionary<string, string> { { "assetID", assetId } };
            for (int i = 0; i < fieldsAndValues.Length; i += 2)
            {
                fields[fieldsAndValues[i]] = fieldsAndValues[i + 1];
            }
            Assets[category + "/" + assetId] = fields;
        }

        public string GetAssetCategoryLabel(string assetCategoryName)
        {
            return assetCategoryName;
        }

        public Dictionary<string, string> FindAsset(string assetCategoryName, string assetvalue)
        {
            Dictionary<string, string> fields;
            return Assets.TryGetValue(assetCategoryName + "/" + assetvalue, out fields) ? fields : new Dictionary<string, string>();
        }

        public DataTable GetAssetData(string assetCategoryName, string assetvalue)
        {
            var table = new DataTable(assetCategoryName);
            Dictionary<string, string> fields = FindAsset(assetCategoryName, assetvalue);
            foreach (string field in fields.Keys)
            {
                table.Columns.Add(field);
            }
            if (fields.Count > 0)
            {
                table.Rows.Add(fields.Values.Cast<object>().ToArray());
            }
            return table;
        }
    }

    /// <summary>
    /// The program's log while a test runs: what the plug-ins write of the addresses they open.
    /// </summary>
    internal sealed class LogCapture : IDisposable
    {
        private readonly MemoryAppender appender = new MemoryAppender();
        private readonly Hierarchy hierarchy = (Hierarchy)LogManager.GetRepository(typeof(GisUnitOfWorkHelper).Assembly);

        public LogCapture()
        {
            hierarchy.Root.AddAppender(appender);
            hierarchy.Root.Level = Level.All;
            hierarchy.Configured = true;
        }

        public List<string> Messages
        {
            get { return appender.GetEvents().Select(e => e.RenderedMessage).ToList(); }
        }

        public void Dispose()
        {
            hierarchy.Root.RemoveAppender(appender);
        }
    }
}
