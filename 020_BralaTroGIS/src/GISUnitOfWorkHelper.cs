/*
 * Builds the XPO unit of work for GIS configuration. A static constructor fixes the shared
 * directory and the connection method, and the method is set to XML there. GetGisUnitOfWork
 * returns null when the shared directory does not exist. Otherwise it picks a connection string by
 * method, connects, and returns the unit of work even if connecting failed, after logging the
 * error. The caller owns the result and must dispose it.
 */
using System;
using System.IO;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using log4net;
using log4net.Core;
using MyData.Util;

namespace MyData.GIS
{
	public static class GisUnitOfWorkHelper
	{
		private static readonly ILog logger = LogManager.GetLogger(typeof(GisUnitOfWorkHelper));

		private static string _sharedDirectoryPath;
		public static string SharedDirectoryPath
		{
			get { return _sharedDirectoryPath; }
			set { _sharedDirectoryPath = value; }
		}


		private static Cysalix.Data.Database.ConnectionMethod _connectionMethod;

		static GisUnitOfWorkHelper()
		{
			_sharedDirectoryPath = MDUtilities.MDPSharedDirPath;

			// Fixed to XML here, so only that switch branch runs unless this field changes.
			_connectionMethod = Cysalix.Data.Database.ConnectionMethod.XML;
		}

		public static UnitOfWork GetGisUnitOfWork()
		{
			string connectionString = null;
			UnitOfWork uow = null;

			// Checked even for XML, where the connection string comes from the config file rather
			// than from this directory.
			if (Directory.Exists(_sharedDirectoryPath))
			{
				switch (_connectionMethod)
				{
					case Cysalix.Data.Database.ConnectionMethod.MsAccess:
						connectionString = AccessConnectionProvider.GetConnectionString(_sharedDirectoryPath + "\\XPOConfiguration.mdb");
						break;
					case Cysalix.Data.Database.ConnectionMethod.XML:
						PreferenceGIS preference = new PreferenceGIS(MDUtilities.MDPConfigFilePath);
						// Reads the connection string from the Database section of the application
						// config file.
						connectionString = preference.ConnectionString;
						break;
					case Cysalix.Data.Database.ConnectionMethod.SqlLight:
						connectionString = SQLiteConnectionProvider.GetConnectionString(_sharedDirectoryPath + "\\GISConfiguration.db3");
						break;
					default:
						throw new ArgumentOutOfRangeException();
				}

				uow = new UnitOfWork();
				if (connectionString != null)
				{
					uow.ConnectionString = connectionString;
				}

				try
				{
					uow.Connect();

				}
				catch (Exception ex)
				{
					logger.Error("GIS Unit of Work failed to initialize: " + ex.Message);
				}


				// A unit of work whose Connect failed is still returned, so callers' later calls
				// on it can fail.
				return uow;
			}
			return uow;
		}
	}
}
