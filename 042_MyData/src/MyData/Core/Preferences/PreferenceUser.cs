/*
 * Exposes application preferences in user mode, read from a configuration file at a path given to
 * the constructor. The constructor stores the path and calls Load, which fills five section fields
 * (database, OLAP data source, SSAS cube, council and admin). Every property getter then reads
 * through those fields. If the file is absent, freshly constructed sections are used instead, so
 * getters return those sections' defaults. Every setter and Save do nothing, so values assigned to
 * this object are discarded and nothing is written back.
 */
using System;
using System.Configuration;
using System.IO;
using Cysalix.Data.Database;
using MyData.Components.Preferences;
using MyData.Data;
using MyData.Util;

namespace MyData.Core.Preferences
{
	public class PreferenceUser : Preference
	{
		private System.Configuration.Configuration globalConfig;
		private DatabaseConfigSection databaseConfigSection;
        private CouncilConfigSection councilConfigSection;
        private AdminConfigSection adminConfigSection;
        private SSASConfigSection _ssasConfigSection;
        private OLAP_DS_ConfigSection _olapDsConfigSection;
	    /// <summary>
	    /// Fixed at construction. The GlobalConfigPath setter ignores assignments, so the source
	    /// file cannot change after Load.
	    /// </summary>
	    private readonly String globalConfigPath;
		private String sharedDirectoryPath;

		public PreferenceUser(String path)
		{
			globalConfigPath = path;
			// Load must run here because getters dereference the section fields, which stay null
			// until Load assigns them.
			Load();
		}
        
        #region Preference Members

		/// <summary>
		/// Sealed, so a derived class cannot replace the method that the constructor calls. Calling
		/// Load again re-reads the file and replaces all five section objects.
		/// </summary>
		public sealed override void Load()
		{
		    if (File.Exists(GlobalConfigPath))
			{
				ExeConfigurationFileMap fileMap = new ExeConfigurationFileMap();
				fileMap.ExeConfigFilename = globalConfigPath;
				globalConfig = ConfigurationManager.OpenMappedExeConfiguration(fileMap, ConfigurationUserLevel.None);
				// The direct cast throws InvalidCastException if a section named Database exists
				// with another type. A missing section yields null and is created below with
				// default values, as are the four sections that follow.
				databaseConfigSection = (DatabaseConfigSection)(globalConfig.Sections["Database"]);
				if (databaseConfigSection == null)
				{
					databaseConfigSection = new DatabaseConfigSection();
					// Adding the section changes only the in-memory configuration. Since Save
					// writes nothing, the file on disk is left as it was.
					globalConfig.Sections.Add("Database", databaseConfigSection);
				}

                _olapDsConfigSection = (OLAP_DS_ConfigSection)globalConfig.Sections["OLAPDSDatabase"];
                if (_olapDsConfigSection == null)
                {
                    _olapDsConfigSection = new OLAP_DS_ConfigSection();
                    globalConfig.Sections.Add("OLAPDSDatabase", _olapDsConfigSection);
                }

                _ssasConfigSection = (SSASConfigSection)globalConfig.Sections["OLAPCubeConfiguration"];
                if (_ssasConfigSection == null)
                {
                    _ssasConfigSection = new SSASConfigSection();
                    globalConfig.Sections.Add("OLAPCubeConfiguration", _ssasConfigSection);
                }
                
                councilConfigSection = (CouncilConfigSection)(globalConfig.Sections["Council"]);
				if (councilConfigSection==null)
				{
					councilConfigSection = new CouncilConfigSection();
					globalConfig.Sections.Add("Council", councilConfigSection);
				}

				adminConfigSection = (AdminConfigSection)(globalConfig.Sections["Admin"]);
				if (adminConfigSection==null)
				{
					adminConfigSection = new AdminConfigSection();
					globalConfig.Sections.Add("Admin", adminConfigSection);
				}
			}
		    else
		    {
		        // Without a file, these sections belong to no configuration, so every getter
		        // reports the section types' default values.
		        databaseConfigSection = new DatabaseConfigSection();
		        _ssasConfigSection = new SSASConfigSection();
		        _olapDsConfigSection = new OLAP_DS_ConfigSection();
		        councilConfigSection = new CouncilConfigSection();
                adminConfigSection = new AdminConfigSection();
            }
        }

		public override void Save()
		{
		}

		public override PreferenceMode PreferenceMode
		{
			get { return PreferenceMode.USER_MODE; }
		}

		public override String GlobalConfigPath
		{
			get { return globalConfigPath; }
			set { }
		}
		public override String SharedDirectoryPath
		{
			get
			{
				// Caches the admin default the first time it is non-empty. For example, with the
				// field null and the default "D:\Data", the getter returns and keeps "D:\Data",
				// and later Load calls do not refresh it. While the default is null or empty, it
				// is re-read on every get.
				if (String.IsNullOrEmpty(sharedDirectoryPath))
				{
					sharedDirectoryPath = adminConfigSection.DefaultSharedDirectoryPath;
				}
				return sharedDirectoryPath;
			}
			// Assignments are dropped, so the value comes only from the admin section.
			set
			{
				
			}
		}

		public override String DefaultSharedDirectoryPath
		{
			get{return adminConfigSection.DefaultSharedDirectoryPath;}
			set{}
		}
		public override ConnectionMethod ConnectionMethod
		{
			get { return databaseConfigSection.ConnectionMethod; }
			set { }
		}

		public override String ConnectionString
		{
			get { return databaseConfigSection.ConnectionString; }
			set { }
		}

		public override String CouncilName
		{
			get { return councilConfigSection.Name; }
			set { }
		}

		public override String CouncilAddress
		{
			get { return councilConfigSection.Address; }
			set { }
		}

		public override String CouncilLogoPath
		{
			get { return councilConfigSection.LogoPath; }
			set { }
		}

		public override String CouncilTelephone
		{
			get { return councilConfigSection.Telephone; }
			set { }
		}

		public override String CouncilFacsimile
		{
			get { return councilConfigSection.Facsimile; }
			set { }
		}

		public override String CouncilEMail
		{
			get { return councilConfigSection.EMail; }
			set { }
		}

		public override String SupportEMail
		{
			get { return councilConfigSection.SupportEMail; }
			set { }
		}

		public override String CouncilWebsite
		{
			get { return councilConfigSection.WebSite; }
			set { }
		}

		
		public override bool IsSSASEnabled
		{
            // True only when both the cube section and the data source section enable SSAS
            // reporting. For example, a cube flag of true and a data source flag of false gives
            // false.
            get { return _ssasConfigSection.UseSSASReporting && _olapDsConfigSection.UseSSASReporting; }
            set { }
		}

		public override ConnectionMethod SSASConnectionMethod
		{
            get { return _ssasConfigSection.SSASConnectionMethod; }
            set { }
		}

		public override string SSASServerName
		{
            get { return _ssasConfigSection.SSASServerName; }
            set { }
		}

		public override string SSASCatalog
		{
            get { return _ssasConfigSection.SSASCatalog; }
            set { }
		}

        public override ConnectionMethod OLAP_DS_ConnectionMethod
        {
            get { return _olapDsConfigSection.OLAP_DS_ConnectionMethod; }
            set { }
        }

        public override string OLAP_DS_ServerName
        {
            get { return _olapDsConfigSection.OLAP_DS_ServerName; }
            set { }
        }

        public override string OLAP_DS_Catalog
        {
            get { return _olapDsConfigSection.OLAP_DS_Catalog; }
            set { }
        }

        public override bool OLAP_DS_Security
        {
            get { return _olapDsConfigSection.OLAP_DS_IntegratedSecurity; }
            set { }
        }

        public override string OLAP_DS_UserName
        {
            get { return _olapDsConfigSection.OLAP_DS_UserName; }
            set { }
        }

        public override string OLAP_DS_UserPassword
        {
            get { return _olapDsConfigSection.OLAP_DS_UserPassword; }
            set { }
        }
	    #endregion
	}
}
