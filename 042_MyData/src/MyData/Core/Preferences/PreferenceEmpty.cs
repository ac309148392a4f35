/*
 * Supplies a Preference with mode None that keeps values only in memory. Load and Save do nothing,
 * and the other overridden properties are plain auto-properties that return whatever was last
 * assigned, or their type's default if never set. SharedDirectoryPath alone has a backing field,
 * so that assigning it can also raise the change notification.
 */
using System;
using MyData.Components.Preferences;
using MyData.Util;
using MyData.Data;
using Cysalix.Data.Database;

namespace MyData.Core.Preferences
{
	internal class PreferenceEmpty : Preference
	{
		/// <summary>
		/// Backs SharedDirectoryPath; it stays null until a value is assigned.
		/// </summary>
		private String sharedDirectoryPath;
		#region Preference Members

		public override PreferenceMode PreferenceMode
		{
			get { return PreferenceMode.None; }
		}

		/// <summary>
		/// There is no source to read, so every value stays as assigned or at its default.
		/// </summary>
		public override void Load()
		{
		}

		public override void Save()
		{
		}

		public override String GlobalConfigPath
		{
			get;
			set;
		}
		public override String SharedDirectoryPath
		{
			get
			{
				return sharedDirectoryPath;
			}
			set
			{
				sharedDirectoryPath = value;
				// The field is stored first, so a read of SharedDirectoryPath during the
				// notification returns the new value. The call is made on every assignment, even
				// when the value is unchanged.
				OnSharedDirectoryPathChanged(value);
			}
		}

		public override String DefaultSharedDirectoryPath
		{
			get;
			set;
		}
		public override ConnectionMethod ConnectionMethod
		{
			get;
			set;
		}

		public override String ConnectionString
		{
			get;
			set;
		}

		public override String CouncilName
		{
			get;
			set;
		}

		public override String CouncilAddress
		{
			get;
			set;
		}

		public override String CouncilLogoPath
		{
			get;
			set;
		}

		public override String CouncilTelephone
		{
			get;
			set;
		}

		public override String CouncilFacsimile
		{
			get;
			set;
		}

		public override String CouncilEMail
		{
			get;
			set;
		}

		public override String CouncilWebsite
		{
			get;
			set;
		}

		public override String SupportEMail
		{
			get;
			set;
		}

	   
		public override bool IsSSASEnabled
	    {
            get; set;
	    }

	    public override ConnectionMethod SSASConnectionMethod
	    {
            get; set;
	    }

	    public override string SSASServerName
	    {
            get; set;
	    }

	    public override string SSASCatalog
	    {
            get; set;
	    }

        public override ConnectionMethod OLAP_DS_ConnectionMethod
        {
            get; set;
        }

        public override string OLAP_DS_ServerName
        {
            get; set;
        }

        public override string OLAP_DS_Catalog
        {
            get; set;
        }

        public override bool OLAP_DS_Security
        {
            get; set;
        }

        public override string OLAP_DS_UserName
        {
            get; set;
        }

        public override string OLAP_DS_UserPassword
        {
            get; set;
        }

        #endregion

    }
}
