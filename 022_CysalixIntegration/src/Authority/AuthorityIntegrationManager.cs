/*
 * Reads and writes a small XML settings file under a shared directory, and uses those settings to
 * pull ledger and plant figures from an external accounting database into DataTables. A single
 * instance is created once from the shared directory path. The constructor builds the file path,
 * loads the file into an AuthorityConfigurationInfo, and bakes the optional road-number range into
 * a SQL fragment that several queries append. Each Retrieve method first checks that the file
 * exists and that the source type suits its query, then opens its own ODBC or SqlClient
 * connection, fills a table, logs any failure and rethrows it. Callers change settings through
 * ConfigurationInfo and persist them with SaveAuthorityConfiguration.
 */
using System;
using System.Data;
using System.Data.Odbc;
using System.Data.SqlClient;
using System.IO;
using System.Text;
using System.Xml;
using Cysalix.Common.Xml;
using log4net;

namespace Cysalix.Integration.Authority
{
    /// <summary>
    /// Holds the settings loaded at construction and builds every connection string and query from
    /// them, so all database access for these reports goes through one shared instance.
    /// </summary>
    public class AuthorityIntegrationManager
    {
        /// <summary>
        /// File name joined onto the shared directory and ConstStrFolderName to form the settings
        /// path in the constructor.
        /// </summary>
        private const string ConstStrNameFileConf = "CivicaAuthorityIntegrationConf.xml";
        private const string ConstStrFolderName = "Civica";

        private static readonly ILog Logger = LogManager.GetLogger(typeof(AuthorityIntegrationManager));

        /// <summary>
        /// The single instance handed out by GetInstance. Once it is set, it is never replaced.
        /// </summary>
        private static AuthorityIntegrationManager _instance;

        /// <summary>
        /// Replaced wholesale by LoadAuthorityConfiguration. After that it is only changed through
        /// the object that ConfigurationInfo returns.
        /// </summary>
        private AuthorityConfigurationInfo _configurationInfo;
        private readonly StringBuilder _pathString;
        /// <summary>
        /// Returns the live settings object rather than a copy, so a caller can change its
        /// properties and then call SaveAuthorityConfiguration to write them out. Connection
        /// strings are built from it on each call, but the road-number filter is not rebuilt.
        /// </summary>
        public AuthorityConfigurationInfo ConfigurationInfo
        {
            get
            {
                return _configurationInfo;
            }
        }
        
        /// <summary>
        /// Extra WHERE text appended to three of the ledger queries. It is fixed when the instance
        /// is built and stays empty unless the range filter is enabled at that moment.
        /// </summary>
        private readonly String _filterString = string.Empty;
       

        /// <summary>
        /// Only the first call's path is used. Every later call returns that same instance and
        /// ignores its argument, so the settings file location cannot change for the life of the
        /// process.
        /// </summary>
        public static AuthorityIntegrationManager GetInstance(string path)
        {
            return _instance ?? (_instance = new AuthorityIntegrationManager(path));
        }

        /// <summary>
        /// Steps must run in this order: the path is needed by LoadAuthorityConfiguration, and the
        /// filter below reads values that the load has just set.
        /// </summary>
        private AuthorityIntegrationManager(string sharedDirPath)
        {
            _pathString = new StringBuilder(sharedDirPath);
            // For sharedDirPath "D:\Shared" this yields "D:\Shared\" + ConstStrFolderName + "\" +
            // ConstStrNameFileConf. The separator is hard-coded as a backslash.
            _pathString.Append("\\").Append(ConstStrFolderName).Append("\\").Append(ConstStrNameFileConf);

            LoadAuthorityConfiguration();

            // With start 100 and end 200 the fragment becomes "AND auglmast.gen_num >= 100 AND
            // auglmast.gen_num <= 200". Both ends are inclusive. Later edits to the range in
            // ConfigurationInfo do not reach this string.
            if (_configurationInfo.RoadNumberRangeFilterEnabled)
            {
                _filterString = String.Format("AND auglmast.gen_num >= {0} AND auglmast.gen_num <= {1}", _configurationInfo.RoadNumberRangeStart, _configurationInfo.RoadNumberRangeEnd);
            }
        }

        /// <summary>
        /// Checks the disk on every call, so deleting the file after construction makes the
        /// Retrieve methods return null even though the settings are still held in memory.
        /// </summary>
        public bool IsConfigurationSet
        {
            get
            {
                return File.Exists(_pathString.ToString());
            }
        }

        /// <summary>
        /// Starts from a fresh default settings object and overrides only the values that the file
        /// supplies. An empty or missing node keeps the default set by AuthorityConfigurationInfo.
        /// </summary>
        private void LoadAuthorityConfiguration()
        {
            _configurationInfo = new AuthorityConfigurationInfo();

            // With no file present the defaults stand. The file is first created by
            // SaveAuthorityConfiguration.
            if (!IsConfigurationSet)
                return;

            var doc = XmlHelper.GetXmlDocument(_pathString.ToString());
            var root = doc.DocumentElement;

            // The text must match an ODBCSourceType member name, case included. Any other text
            // makes Enum.Parse throw ArgumentException, and the exception escapes the constructor.
            var sourceType = (ODBCSourceType) Enum.Parse(typeof (ODBCSourceType), XmlHelper.ReadSingleNodeValue(root, "dataSource", "None"));
            var dsnName = XmlHelper.ReadSingleNodeValue(root, "dsnName", string.Empty);
            var serverName = XmlHelper.ReadSingleNodeValue(root, "serverName", string.Empty);
            var databaseName = XmlHelper.ReadSingleNodeValue(root, "dataBaseName", string.Empty);
            var windowsAuth = XmlHelper.ReadSingleNodeValue(root, "windowsAuth", "True");
            var sqlUserName = XmlHelper.ReadSingleNodeValue(root, "sqlUserName", string.Empty);
            var sqlPassword = XmlHelper.ReadSingleNodeValue(root, "sqlPassword", string.Empty);

            var roadNumberRangeFilterEnabled = XmlHelper.ReadSingleNodeValue(root, "roadNumberRangeFilterEnabled", "False");
            var roadNumberRangeStart = XmlHelper.ReadSingleNodeValue(root, "roadNumberRangeStart", "0");
            var roadNumberRangeEnd = XmlHelper.ReadSingleNodeValue(root, "roadNumberRangeEnd", "0");


            // Reading "None" leaves the default source type in place instead of writing None over
            // it.
            if (sourceType != ODBCSourceType.None)
                _configurationInfo.SourceType = sourceType;

            if (!String.IsNullOrEmpty(dsnName))
                _configurationInfo.DSNName = dsnName;

            if (!String.IsNullOrEmpty(serverName))
                _configurationInfo.ServerName = serverName;

            if (!String.IsNullOrEmpty(databaseName))
                _configurationInfo.DataBaseName = databaseName;

            // Only the exact text "True" turns Windows authentication on; "true" or "1" turns it
            // off. When the node is absent, the read defaults to "True". The SQL credentials are
            // read back as saved, whichever authentication is chosen.
            if (!string.IsNullOrEmpty(windowsAuth))
                _configurationInfo.WindowsAuth = windowsAuth == "True" ? true : false;
            else
            {
                _configurationInfo.WindowsAuth = false;
            }

            if (!String.IsNullOrEmpty(sqlUserName))
                _configurationInfo.SQLUserName = sqlUserName;

            if (!String.IsNullOrEmpty(sqlPassword))
                _configurationInfo.SQLPassword = sqlPassword;

            // Uses the same exact-text rule as windowsAuth, but the fallback is "False", so a
            // missing node leaves the range filter off.
            if (!string.IsNullOrEmpty(roadNumberRangeFilterEnabled))
                _configurationInfo.RoadNumberRangeFilterEnabled = roadNumberRangeFilterEnabled == "True" ? true : false;
            else
            {
                _configurationInfo.RoadNumberRangeFilterEnabled = false;
            }
                               
            // Convert.ToInt32 throws FormatException for non-numeric text such as "12a", and that
            // exception also escapes the constructor.
            if (!String.IsNullOrEmpty(roadNumberRangeStart))
                _configurationInfo.RoadNumberRangeStart = Convert.ToInt32(roadNumberRangeStart);
                        
            if (!String.IsNullOrEmpty(roadNumberRangeEnd))
                _configurationInfo.RoadNumberRangeEnd = Convert.ToInt32(roadNumberRangeEnd);
            
        }

        /// <summary>
        /// Rebuilds the whole file from the current settings object, overwriting any existing file.
        /// Every element is written, including empty ones, so the next load sees empty text and
        /// keeps its defaults.
        /// </summary>
        public void SaveAuthorityConfiguration()
        {
            var xmlDoc = new XmlDocument();
            var dec = xmlDoc.CreateXmlDeclaration("1.0", "utf-8", null);
            xmlDoc.AppendChild(dec);

            var rootNode = xmlDoc.CreateElement("authorityIntegration");
            xmlDoc.AppendChild(rootNode);

            // Written for the file's readers. LoadAuthorityConfiguration never reads it back.
            XmlNode connectMethodNode = xmlDoc.CreateElement("connectionMethod");
            connectMethodNode.InnerText = "ODBC";
            rootNode.AppendChild(connectMethodNode);

            XmlNode sourceNode = xmlDoc.CreateElement("dataSource");
            sourceNode.InnerText = Enum.GetName(typeof(ODBCSourceType), _configurationInfo.SourceType);
            rootNode.AppendChild(sourceNode);

            XmlNode dnsNode = xmlDoc.CreateElement("dsnName");
            dnsNode.InnerText = _configurationInfo.DSNName;
            rootNode.AppendChild(dnsNode);

            XmlNode serverNode = xmlDoc.CreateElement("serverName");
            serverNode.InnerText = _configurationInfo.ServerName;
            rootNode.AppendChild(serverNode);

            XmlNode databaseNode = xmlDoc.CreateElement("dataBaseName");
            databaseNode.InnerText = _configurationInfo.DataBaseName;
            rootNode.AppendChild(databaseNode);

            XmlNode windowsAuthNode = xmlDoc.CreateElement("windowsAuth");
            // Writes exactly "True" or "False", the only spellings the loader maps back to the
            // same boolean.
            windowsAuthNode.InnerText = _configurationInfo.WindowsAuth ? "True" : "False";
            rootNode.AppendChild(windowsAuthNode);

            XmlNode userNameNode = xmlDoc.CreateElement("sqlUserName");
            userNameNode.InnerText = _configurationInfo.SQLUserName;
            rootNode.AppendChild(userNameNode);

            XmlNode passwordNode = xmlDoc.CreateElement("sqlPassword");
            passwordNode.InnerText = _configurationInfo.SQLPassword;
            rootNode.AppendChild(passwordNode);

            XmlNode roadNumberRangeFilterEnabledNode = xmlDoc.CreateElement("roadNumberRangeFilterEnabled");
            roadNumberRangeFilterEnabledNode.InnerText = _configurationInfo.RoadNumberRangeFilterEnabled ? "True" : "False";
            rootNode.AppendChild(roadNumberRangeFilterEnabledNode);

            XmlNode roadNumberRangeStartNode = xmlDoc.CreateElement("roadNumberRangeStart");
            roadNumberRangeStartNode.InnerText = _configurationInfo.RoadNumberRangeStart.ToString();
            rootNode.AppendChild(roadNumberRangeStartNode);

            XmlNode roadNumberRangeEndNode = xmlDoc.CreateElement("roadNumberRangeEnd");
            roadNumberRangeEndNode.InnerText = _configurationInfo.RoadNumberRangeEnd.ToString();
            rootNode.AppendChild(roadNumberRangeEndNode);

            // Path.GetDirectoryName returns null for a root path, so the directory step is skipped
            // in that case.
            var directoryPath = Path.GetDirectoryName(_pathString.ToString());

            if (directoryPath != null && !Directory.Exists(directoryPath))
                Directory.CreateDirectory(directoryPath);

            xmlDoc.Save(_pathString.ToString());
        }


        /// <summary>
        /// Gets one row per ledger sub-account in the fixed account tree with its year-to-date cost
        /// for the given period. Returns null when the settings file is absent or the source type
        /// is not SQLServer. The connection still goes through the ODBC DSN, not SqlClient.
        /// </summary>
        public DataTable RetrieveWorkActitiyAccountData(Object postingYear, Object postingPeriod)
        {
            if (!IsConfigurationSet)
                return null;

            if (_configurationInfo.SourceType != ODBCSourceType.SQLServer)
                return null;


            using (var conn = new OdbcConnection(GenerateDSNConnectionString()))
            {
                try
                {
                    var cmd = new OdbcCommand(GenearteWorkActitiyAccountDataQuery(), conn);

                    // ODBC binds "?" placeholders by position, not by name. The period is added
                    // first because its placeholder comes before the year placeholder in the query
                    // text. Swapping these two Add calls would bind the year to the period.
                    cmd.Parameters.Add("@PostingPeriod", OdbcType.Int);
                    cmd.Parameters["@PostingPeriod"].Value = postingPeriod;

                    cmd.Parameters.Add("@PostingYear", OdbcType.SmallInt);
                    cmd.Parameters["@PostingYear"].Value = postingYear;


                    conn.Open();

                    var da = new OdbcDataAdapter();
                    da.SelectCommand = cmd;

                    var dataTable = new DataTable("Sub account details");

                    da.Fill(dataTable);
                    return dataTable;
                }
                catch (Exception ex)
                {
                    // The braced tag identifies this call site in the log. The bare throw rethrows
                    // with the original stack trace.
                    Logger.Warn("{B1A2882E-F2BB-4aaf-AF37-E069BBCCAA4D}: " + ex.Message);
                    throw;
                }
                finally
                {
                    conn.Close();
                }
            }
        }

        /// <summary>
        /// Ledger sub-accounts under the General Fund / Infrastructure &amp; Operations / DRALADEX
        /// Maintenance / Operating Expenditure tree, each with its year-to-date total (actual plus
        /// on-cost) for one period. Period 0 reads the same columns as period 12. Any period
        /// outside 0 to 12 gives a null total.
        /// </summary>
        private string GenearteWorkActitiyAccountDataQuery()
        {
            // Balances are summed in the t1 subquery per gen_num, fnd_num and sub_num, then
            // left-joined back, so a sub-account with no balance rows for the year still appears
            // with a null actualcostytd. The WHERE tests on auglllnk drop every row whose account
            // has no matching auglllnk link.
            var query = string.Format(@"Select auglllnk.dsc_n03 l3desc, 
                auglllnk.dsc_n04 as l4desc, 
                auglllnk.dsc_n05 as l5desc, 
                auglllnk.dsc_n07 as l7desc, 
                auglsuba.sub_num as accno, 
                auglsuba.acc_dsc as accdesc, 
                auglmast.lgr_acc as aroupno,
                auglmast.acc_dsc as groupdesc,
                case auglsuba.acc_typ 
                    when 'I' then 'Income'
                    when 'E' then 'Expense'
                    when 'A' then 'Asset'
                    when 'L' then 'Liability'
                    when 'S' then 'Suspense'
                    when 'T' then 'Trust'
                    when 'B' then 'Balance Sheet'
                    else 'Other'
                end as acctype,
                t1.actualcostytd
                From auglsuba
                Left Join auglmast 
                On (auglsuba.gen_num = auglmast.gen_num and auglsuba.fnd_num = auglmast.fnd_num)
                Left Join auglllnk 
                On auglmast.tot_key = auglllnk.key_acc 
                Left Join 
                (Select Sum(case @PostingPeriod 
                    When 0 then auglbals.act_p12 + auglbals.onc_p12 
                    When 1 then auglbals.act_p01 + auglbals.onc_p01
                    WHEN 2 then auglbals.act_p02 + auglbals.onc_p02
                    WHEN 3 then auglbals.act_p03 + auglbals.onc_p03
                    WHEN 4 then auglbals.act_p04 + auglbals.onc_p04
                    WHEN 5 then auglbals.act_p05 + auglbals.onc_p05
                    WHEN 6 then auglbals.act_p06 + auglbals.onc_p06
                    WHEN 7 then auglbals.act_p07 + auglbals.onc_p07
                    WHEN 8 then auglbals.act_p08 + auglbals.onc_p08
                    WHEN 9 then auglbals.act_p09 + auglbals.onc_p09
                    WHEN 10 then auglbals.act_p10+ auglbals.onc_p10
                    WHEN 11 then auglbals.act_p11+ auglbals.onc_p11
                    WHEN 12 then auglbals.act_p12+ auglbals.onc_p12
                end) as actualcostytd, auglacta.gen_num, auglacta.fnd_num, auglacta.sub_num
                From auglacta 
                Left Join auglbals On (auglbals.lgr_acc = auglacta.lgr_acc)
                WHERE auglbals.pst_yer = @PostingYear
                Group By auglacta.gen_num, auglacta.fnd_num,auglacta.sub_num)
                As t1 
                On (auglsuba.gen_num = t1.gen_num 
                AND auglsuba.fnd_num = t1.fnd_num AND 
                auglsuba.sub_num = t1.sub_num)
                WHERE 
                (auglllnk.alt_key is null OR auglllnk.alt_key = 1) 
                AND auglllnk.lvl_n02 = '1'
                AND auglllnk.dsc_n03 = 'General Fund'
                AND auglllnk.dsc_n04 = 'Infrastructure & Operations'
                AND auglllnk.dsc_n05 = 'DRALADEX Maintenance'
                AND auglllnk.dsc_n07 = 'Operating Expenditure'
                {0}", _filterString);
            
            // Swaps the named markers for positional ODBC placeholders. Each marker appears
            // exactly once, in the order the caller adds parameters.
            query = query.Replace("@PostingPeriod", "?");
            query = query.Replace("@PostingYear", "?");
            return query;
        }

        /// <summary>
        /// Has the same filtering and parameter order as RetrieveWorkActitiyAccountData but checks
        /// only that the settings file exists, not the source type. It returns one summed row per
        /// sub-account instead of one per fund.
        /// </summary>
        public DataTable RetrieveWorkActivitySubAccountData(Object postingYear, Object postingPeriod)
        {
            if (IsConfigurationSet)
            {
                using (var conn = new OdbcConnection(GenerateDSNConnectionString()))
                {
                    try
                    {
                        var cmd = new OdbcCommand(GenerateWorkActivitySubAccountQuery(),conn);

                        cmd.Parameters.Add("@PostingPeriod", OdbcType.Int);
                        cmd.Parameters["@PostingPeriod"].Value = postingPeriod;

                        cmd.Parameters.Add("@PostingYear", OdbcType.SmallInt);
                        cmd.Parameters["@PostingYear"].Value = postingYear;

                        conn.Open();

                        var da = new OdbcDataAdapter();
                        da.SelectCommand = cmd;

                        var dataTable = new DataTable("Sub account aggregation");

                        da.Fill(dataTable);
                        return dataTable;
                    }
                    catch (Exception ex)
                    {
                        Logger.Warn("{0FEDAE8E-19E2-4943-AD22-745D47AF177C}: " + ex.Message);
                        throw;
                    }
                    finally
                    {
                        conn.Close();
                    }
                }
            }
            else
                return null;
        }

        /// <summary>
        /// Runs the same joins and filters as GenearteWorkActitiyAccountDataQuery, but groups by
        /// sub-account number, description and type only. For example, sub-account 5010 held under
        /// two gen_num/fnd_num pairs with totals 300 and 200 gives one row with actualcosttotalytd
        /// 500.
        /// </summary>
        private string GenerateWorkActivitySubAccountQuery()
        {
            var query = string.Format(@"Select
            auglsuba.sub_num as accno, 
            auglsuba.acc_dsc as accdesc,
            case auglsuba.acc_typ 
	            when 'I' then 'Income'
	            when 'E' then 'Expense'
	            when 'A' then 'Asset'
	            when 'L' then 'Liability'
	            when 'S' then 'Suspense'
	            when 'T' then 'Trust'
	            when 'B' then 'Balance Sheet'
	            else 'Other'
            end as acctype, 
            Sum(t1.actualcostytd) as actualcosttotalytd
            From auglsuba
            Left Join auglmast 
            On (auglsuba.gen_num = auglmast.gen_num and auglsuba.fnd_num = auglmast.fnd_num)
            Left Join auglllnk 
            On auglmast.tot_key = auglllnk.key_acc 
            Left Join 
            (Select Sum(case @PostingPeriod 
	            When 0 then auglbals.act_p12 + auglbals.onc_p12 
                When 1 then auglbals.act_p01 + auglbals.onc_p01
	            WHEN 2 then auglbals.act_p02 + auglbals.onc_p02
	            WHEN 3 then auglbals.act_p03 + auglbals.onc_p03
	            WHEN 4 then auglbals.act_p04 + auglbals.onc_p04
	            WHEN 5 then auglbals.act_p05 + auglbals.onc_p05
	            WHEN 6 then auglbals.act_p06 + auglbals.onc_p06
	            WHEN 7 then auglbals.act_p07 + auglbals.onc_p07
	            WHEN 8 then auglbals.act_p08 + auglbals.onc_p08
	            WHEN 9 then auglbals.act_p09 + auglbals.onc_p09
	            WHEN 10 then auglbals.act_p10+ auglbals.onc_p10
	            WHEN 11 then auglbals.act_p11+ auglbals.onc_p11
	            WHEN 12 then auglbals.act_p12+ auglbals.onc_p12
            end) as actualcostytd, auglacta.gen_num, auglacta.fnd_num, auglacta.sub_num
            From auglacta 
            Left Join auglbals On (auglbals.lgr_acc = auglacta.lgr_acc)
            WHERE auglbals.pst_yer = @PostingYear
            Group By auglacta.gen_num, auglacta.fnd_num,auglacta.sub_num)
            As t1 
            On (auglsuba.gen_num = t1.gen_num 
            AND auglsuba.fnd_num = t1.fnd_num AND 
            auglsuba.sub_num = t1.sub_num)
            WHERE 
            (auglllnk.alt_key is null OR auglllnk.alt_key = 1) 
            AND auglllnk.lvl_n02 = '1'
            AND auglllnk.dsc_n03 = 'General Fund'
            AND auglllnk.dsc_n04 = 'Infrastructure & Operations'
            AND auglllnk.dsc_n05 = 'DRALADEX Maintenance'
            AND auglllnk.dsc_n07 = 'Operating Expenditure'
            {0}
            Group By auglsuba.sub_num, auglsuba.acc_dsc, auglsuba.acc_typ", _filterString);
            
            // Keep this replacement order in step with the order in which
            // RetrieveWorkActivitySubAccountData adds its parameters.
            query = query.Replace("@PostingPeriod", "?");
            query = query.Replace("@PostingYear", "?");
            return query;
        }

        public DataTable RetrieveWorkActivitySubAccountQuarterlyData(Object postingYear, string query = null)
        {
            DataTable dataTable = null;
            if (IsConfigurationSet)
            {
                // The year is converted before the source type is checked, so a value outside the
                // short range throws OverflowException even on the SQLServer branch, which does
                // not use the short.
                var postingYearShort = Convert.ToInt16(postingYear);
                
                if (_configurationInfo.SourceType == ODBCSourceType.Informix)
                {
                    using (var conn = new OdbcConnection(GenerateDSNConnectionString()))
                    {
                        try
                        {
                            // The year and the road-number filter are written into the SQL text
                            // itself, so no ODBC parameters are bound here.
                            var query1 = GenerateWorkActivitySubAccountQuarterlyQueryInformix(postingYearShort);

                            conn.Open();

                            var cmd = new OdbcCommand(query1, conn);

                            var da = new OdbcDataAdapter();
                            da.SelectCommand = cmd;

                            dataTable = new DataTable("Sub account quarterly expeniture");

                            da.Fill(dataTable);
                        }
                        catch (Exception ex)
                        {
                            Logger.Warn("{5C13EA14-6D7D-4d77-8BE8-6BB76C746C5B}: " + ex.Message);
                            throw;
                        }
                        finally
                        {
                            conn.Close();
                        }
                    }
                }
                else if (_configurationInfo.SourceType == ODBCSourceType.SQLServer)
                {
                    
                    // Uses a SqlClient connection built from server, database and authentication
                    // settings. The DSN is not used here.
                    using (var sqlConn = new SqlConnection(GenerateSQLConnectionString()))
                    {
                        try
                        {
                            sqlConn.Open();

                            // SqlClient binds parameters by name, so the caller's text may use
                            // @PostingYear any number of times and in any place.
                            var cmd = new SqlCommand(query, sqlConn);
                            cmd.Parameters.Add("@PostingYear", SqlDbType.Int);
                            cmd.Parameters["@PostingYear"].Value = postingYear;

                            var da = new SqlDataAdapter();
                            da.SelectCommand = cmd;

                            dataTable = new DataTable("Sub account quarterly expeniture");

                            da.Fill(dataTable);
                        }
                        catch (Exception ex)
                        {
                            Logger.Warn("{5C13EA14-6D7D-4d77-8BE8-6BB76C746C5B}: " + ex.Message);
                            throw;
                        }
                        finally
                        {
                            sqlConn.Close();
                        }
                    }
                }
            }
            else
            {
                // Logs at debug level and returns null; the branches above can also leave
                // dataTable null.
                Logger.DebugFormat("Authority configuration is not set");
                return null;
            }
            return dataTable;
        }

        /// <summary>
        /// Quarter figures come from subtracting period-end values: q1 is period 3, q2 is period 6
        /// minus period 3, q3 is period 9 minus period 6, q4 is period 12 minus period 9, and total
        /// is period 12, each as actual plus on-cost. For example, with period 3 at 100 and period
        /// 6 at 250, q2total is 150.
        /// </summary>
        private string GenerateWorkActivitySubAccountQuarterlyQueryInformix(short postingYear)
        {
            // Filters only on the level-3 and level-5 descriptions, so sub-accounts under any
            // level-4 or level-7 branch beneath them are included. That is why those two
            // descriptions are also selected and grouped. Rows are ordered by sub-account and then
            // total.
            var query = string.Format(@"Select
            auglllnk.dsc_n03 as l3desc,
            auglllnk.dsc_n04 as l4desc,
            auglllnk.dsc_n05 as l5desc,
            auglllnk.dsc_n07 as l7desc,
            auglsuba.sub_num as accno, 
            auglsuba.acc_dsc as accdesc,
            case auglsuba.acc_typ 
	            when 'I' then 'Income'
	            when 'E' then 'Expense'
	            when 'A' then 'Asset'
	            when 'L' then 'Liability'
	            when 'S' then 'Suspense'
	            when 'T' then 'Trust'
	            when 'B' then 'Balance Sheet'
	            else 'Other'
            end as acctype, 
            Sum(t1.q1subtotal) as q1total,Sum(t1.q2subtotal) as q2total,Sum(t1.q3subtotal)as q3total,Sum(t1.q4subtotal) as q4total,
			Sum(t1.subtotal) as total
            From auglsuba
            Left Join auglmast 
            On (auglsuba.gen_num = auglmast.gen_num and auglsuba.fnd_num = auglmast.fnd_num)
            Left Join auglllnk 
            On auglmast.tot_key = auglllnk.key_acc 
            Left Join 
            (Select Sum(auglbals.act_p03 + auglbals.onc_p03) as q1subtotal,
                    Sum(auglbals.act_p06 + auglbals.onc_p06 - auglbals.act_p03 - auglbals.onc_p03) as q2subtotal,
                    Sum(auglbals.act_p09 + auglbals.onc_p09 - auglbals.act_p06 - auglbals.onc_p06) as q3subtotal,
                    Sum(auglbals.act_p12 + auglbals.onc_p12 - auglbals.act_p09 - auglbals.onc_p09) as q4subtotal,
                    Sum(auglbals.act_p12 + auglbals.onc_p12) as subtotal,
                    auglacta.gen_num, auglacta.fnd_num, auglacta.sub_num
                    From auglacta Left Join auglbals On (auglbals.lgr_acc = auglacta.lgr_acc)
                    WHERE auglbals.pst_yer = {0} 
                    Group By auglacta.gen_num, auglacta.fnd_num,auglacta.sub_num ) as t1
            On (auglsuba.gen_num = t1.gen_num AND auglsuba.fnd_num = t1.fnd_num AND auglsuba.sub_num = t1.sub_num)
            WHERE 
            (auglllnk.alt_key is null OR auglllnk.alt_key = 1) 
            AND auglllnk.lvl_n02 = '1'
            AND auglllnk.dsc_n03 = 'General Fund'
            AND auglllnk.dsc_n05 = 'DRALADEX Maintenance'
            {1}
            Group By auglsuba.sub_num, auglsuba.acc_dsc, auglsuba.acc_typ,auglllnk.dsc_n03,
            auglllnk.dsc_n04,auglllnk.dsc_n05,auglllnk.dsc_n07
            Order By auglsuba.sub_num, total", postingYear, _filterString);

            return query;
        }

        /// <summary>
        /// Builds a per-plant report of service cost, maintenance cost and income for a year. It
        /// needs the Informix source type and returns null otherwise. It creates three temporary
        /// tables, reads from them and then drops them, all on one connection, because the
        /// temporary tables exist only within that connection's session.
        /// </summary>
        public DataTable RetrievePlantExpenseAndIncomeReportDataTable(short postingYear)
        {
            if (!IsConfigurationSet)
                return null;

            if (_configurationInfo.SourceType != ODBCSourceType.Informix)
                return null;

            using (var conn = new OdbcConnection(GenerateDSNConnectionString()))
            {
                try
                {
                    // Cost codes from 0 to 30 count as service cost and codes above 30 as
                    // maintenance cost, each summed from period-12 actuals. Only plants with
                    // stu_cde equal to 1 are reported. totalexpense is the sum of two left-joined
                    // values, so a plant with service cost 500 and no maintenance rows gets
                    // servicecost 500 and a null totalexpense.
                    var queries = new string[]
                         {
                             string.Format(@"Select auplexps.pla_num, Sum(auplexps.act_p12) as servicecost From auplexps 
                                            Where auplexps.pla_cst >= 0 AND auplexps.pla_cst <= 30 AND auplexps.pst_yer = {0}
                                            Group By auplexps.pla_num
                                            INTO TEMP servicecosttable WITH NO LOG;", postingYear),

                             string.Format(@"Select auplexps.pla_num, Sum(auplexps.act_p12) as maintenancecost From auplexps 
                                            WHERE auplexps.pla_cst > 30 AND auplexps.pst_yer = {0}            
                                            Group By auplexps.pla_num 
                                            INTO TEMP maintenancecosttable WITH NO LOG;", postingYear),

                             string.Format(@"Select auplincs.pla_num, Sum(auplincs.act_p12) as totalincome From auplincs 
                                            WHERE auplincs.pst_yer = {0}            
                                            Group By auplincs.pla_num 
                                            INTO TEMP totalincometable WITH NO LOG;", postingYear),

                             string.Format(@"Select auplmast.pla_num, servicecosttable.servicecost + maintenancecosttable.maintenancecost as totalexpense,
                                            servicecosttable.servicecost, maintenancecosttable.maintenancecost,
                                            totalincometable.totalincome
                                            From auplmast
                                            Left Join totalincometable On totalincometable.pla_num = auplmast.pla_num
                                            Left Join servicecosttable On servicecosttable.pla_num = auplmast.pla_num
                                            Left Join maintenancecosttable On maintenancecosttable.pla_num = auplmast.pla_num
                                            Where auplmast.stu_cde = 1;"),

                             string.Format(@"drop table servicecosttable"),
                             string.Format(@"drop table maintenancecosttable"),
                             string.Format(@"drop table totalincometable"),
                         };


                    // The three INTO TEMP statements must run before queries[3], which joins the
                    // tables they create.
                    conn.Open();

                    var cmd1 = new OdbcCommand(queries[0], conn);
                    cmd1.ExecuteNonQuery();

                    var cmd2 = new OdbcCommand(queries[1], conn);
                    cmd2.ExecuteNonQuery();

                    var cmd3 = new OdbcCommand(queries[2], conn);
                    cmd3.ExecuteNonQuery();


                    var cmd = new OdbcCommand(queries[3], conn);

                    var da = new OdbcDataAdapter();
                    da.SelectCommand = cmd;

                    var dataTable = new DataTable("Costing Expense");
                    da.Fill(dataTable);


                    // The drops run after the fill has read all rows. Running them earlier would
                    // make the select fail.
                    var cmd4 = new OdbcCommand(queries[4], conn);
                    cmd4.ExecuteNonQuery();

                    var cmd5 = new OdbcCommand(queries[5], conn);
                    cmd5.ExecuteNonQuery();

                    var cmd6 = new OdbcCommand(queries[6], conn);
                    cmd6.ExecuteNonQuery();

                    return dataTable;
                }
                catch (Exception ex)
                {
                    Logger.Warn("{7D3D9B9C-B851-47bf-BBC4-541CED0A2F3C}: " + ex.Message);
                    throw;
                }
                finally
                {
                    conn.Close();
                }
            }
        }

        /// <summary>
        /// Lists a single plant's period-12 expense per cost code for one year, with each code's
        /// description. ServiceCost limits codes to 0 to 30 and MaintenanceCost to above 30; any
        /// other ExpenseCostType keeps every code from 0 upward. Returns null unless the settings
        /// file exists and the source type is Informix.
        /// </summary>
        public DataTable RetrievePlantExpenseAndIncomeDetailReportDataTable(
            short assetID, short postingYear, ExpenseCostType expenseCostType)
        {
            if (IsConfigurationSet)
            {
                if (_configurationInfo.SourceType != ODBCSourceType.Informix)
                    return null;

                // ref_typ is tested in the join condition, so a cost code with no matching
                // reference row is still listed, with a null description.
                var queryStrBuilder = new StringBuilder(@"Select auplexps.pla_num, auplexps.pla_cst, aualrefn.dsc_no1,Sum(auplexps.act_p12) as totalexpense
                        From auplexps Left Join aualrefn On 
                        (auplexps.pla_cst = aualrefn.ref_val AND aualrefn.ref_typ = 'pla_cst')
                        Where auplexps.pla_cst >= 0");

                if (expenseCostType == ExpenseCostType.ServiceCost)
                    queryStrBuilder.Append(" AND auplexps.pla_cst <= 30 ");
                else if (expenseCostType == ExpenseCostType.MaintenanceCost)
                    queryStrBuilder.Append(" AND auplexps.pla_cst > 30 ");

                // assetID and postingYear are formatted into the text as numbers. The leading
                // space keeps this clause apart from whatever was appended before it.
                queryStrBuilder.AppendFormat(@" AND auplexps.pla_num = {0} AND auplexps.pst_yer = {1}
                        Group By auplexps.pla_num, auplexps.pla_cst, aualrefn.dsc_no1", assetID, postingYear);

                using (var conn = new OdbcConnection(GenerateDSNConnectionString()))
                {
                    try
                    {
                        conn.Open();

                        var cmd = new OdbcCommand(queryStrBuilder.ToString(), conn);
                        cmd.ExecuteNonQuery();

                        var da = new OdbcDataAdapter();
                        da.SelectCommand = cmd;

                        var dataTable = new DataTable("Costing Expense");
                        da.Fill(dataTable);

                        return dataTable;
                    }
                    catch (Exception ex)
                    {
                        Logger.Warn("{1881C6FA-6769-41ea-B476-DBD0544429EE}: " + ex.Message);
                        throw;
                    }
                    finally
                    {
                        conn.Close();
                    }
                }

            }
            else
                return null;
        }


        /// <summary>
        /// Returns one unsummed row per plant expense record for the year, with its cost code
        /// description. Requires the settings file and the Informix source type, and returns null
        /// otherwise.
        /// </summary>
        public DataTable RetrieveActivityBasedCostingDataTable(short postingYear)
        {
            if (IsConfigurationSet)
            {
                if (_configurationInfo.SourceType != ODBCSourceType.Informix)
                    return null;

                var queryStrBuilder = new StringBuilder(@"Select auplexps.pla_num as assetid, auplexps.pla_cst as accountid, aualrefn.dsc_no1 as description,auplexps.act_p12 as expense
                        From auplexps Left Join aualrefn On auplexps.pla_cst = aualrefn.ref_val ");

                // Here ref_typ is tested in WHERE, unlike the detail report, so expense rows whose
                // cost code has no matching reference row are dropped entirely.
                queryStrBuilder.AppendFormat(@"Where auplexps.pst_yer = {0} AND aualrefn.ref_typ = 'pla_cst'", postingYear);

                using (var conn = new OdbcConnection(GenerateDSNConnectionString()))
                {
                    try
                    {
                        conn.Open();

                        var cmd = new OdbcCommand(queryStrBuilder.ToString(), conn);
                        cmd.ExecuteNonQuery();

                        var da = new OdbcDataAdapter();
                        da.SelectCommand = cmd;

                        var dataTable = new DataTable("Activity Based Costing");
                        da.Fill(dataTable);

                        return dataTable;
                    }
                    catch (Exception ex)
                    {
                        Logger.Warn(ex.Message);
                        throw;
                    }
                    finally
                    {
                        conn.Close();
                    }
                }

            }
            else
                return null;
        }

        /// <summary>
        /// Reports charged hours per plant for one year. Hours are summed from transactions whose
        /// source module is 'PL' and whose source and destination accounts are the same, keyed by
        /// source account. They are then matched to plants on fmt_acc, keeping plants with stu_cde
        /// equal to 1. Plants with no such transactions get null hours. Requires the Informix
        /// source type.
        /// </summary>
        public DataTable RetrievePlantHiredHourReportDataTable(short postingYear)
        {
            if (!IsConfigurationSet)
                return null;

            if (_configurationInfo.SourceType != ODBCSourceType.Informix)
                return null;

            using (var conn = new OdbcConnection(GenerateDSNConnectionString()))
            {
                try
                {
                    var queries = new string[]
                         {
                             string.Format(@"Select aualtran.src_acc, Sum(aualtran.act_hrs) as totalchargedhrs
                                                    From aualtran 
                                                    Where aualtran.pst_yer = {0} AND aualtran.src_mdu = 'PL'
                                                    AND aualtran.src_acc = aualtran.des_acc
                                                    Group By aualtran.src_acc
                                                    INTO TEMP chargedhrstable WITH NO LOG;", postingYear),
                             string.Format(@"Select auplmast.pla_num, chargedhrstable.totalchargedhrs   
                                                    From auplmast Left Join chargedhrstable
                                                    on auplmast.fmt_acc = chargedhrstable.src_acc 
                                                    Where auplmast.stu_cde = 1;"),
                             string.Format(@"drop table chargedhrstable;"),
                         };

                    conn.Open();

                    // Creates the temporary table that queries[1] joins. It must run on this same
                    // connection and before the fill.
                    var cmd1 = new OdbcCommand(queries[0], conn);
                    cmd1.ExecuteNonQuery();


                    var cmd = new OdbcCommand(queries[1], conn);

                    var da = new OdbcDataAdapter();
                    da.SelectCommand = cmd;

                    var dataTable = new DataTable("Hired Hour");
                    da.Fill(dataTable);


                    // Drops the temporary table once its rows are in dataTable.
                    var cmd3 = new OdbcCommand(queries[2], conn);
                    cmd3.ExecuteNonQuery();

                    return dataTable;
                }
                catch (Exception ex)
                {
                    Logger.Warn("{35D0931B-EC44-462c-BA2A-0B660E0B2B5A}: " + ex.Message);
                    throw;
                }
                finally
                {
                    conn.Close();
                }
            }
        }

        /// <summary>
        /// Used by every ODBC path, including the SQLServer-only RetrieveWorkActitiyAccountData, so
        /// the DSN must point at the right database for whichever source type is chosen.
        /// </summary>
        private string GenerateDSNConnectionString()
        {
            var builder = new OdbcConnectionStringBuilder();
            builder.Dsn = _configurationInfo.DSNName;

            //if it needs login and password
            if (_configurationInfo.LoginInputed && !String.IsNullOrEmpty(_configurationInfo.UserName))
            {
                // Uid and Pwd are added only when LoginInputed is true and UserName is non-empty.
                // Otherwise the string holds just the DSN and any login comes from the DSN's own
                // setup.
                builder.Add("Uid", _configurationInfo.UserName);
                builder.Add("Pwd", _configurationInfo.Password);
            }

            return builder.ConnectionString;
        }

        /// <summary>
        /// Windows authentication takes priority and skips the SQL credentials entirely. Without
        /// it, a user name adds both user and password. With no user name, the string has only
        /// server and database, so the login falls back to the provider's default.
        /// </summary>
        private string GenerateSQLConnectionString()
        {
            var builder = new SqlConnectionStringBuilder();
            builder.DataSource = _configurationInfo.ServerName;
            builder.InitialCatalog = _configurationInfo.DataBaseName;

            if (_configurationInfo.WindowsAuth)
            {
                builder.Add("Integrated Security", "SSPI");

                return builder.ConnectionString;
            }
            
            if (!string.IsNullOrEmpty(_configurationInfo.SQLUserName))
            {
                builder.UserID = _configurationInfo.SQLUserName;
                builder.Password = _configurationInfo.SQLPassword;
                return builder.ConnectionString;
            }

            return builder.ConnectionString;
        }

        /// <summary>
        /// Opens and immediately disposes one connection to prove the settings work. It returns
        /// normally on success and logs then rethrows on failure. Every source type other than
        /// Informix, None included, is tried through SqlClient.
        /// </summary>
        public void TestConnection()
        {
            // The string is built before the try block, so a failure while building it is neither
            // caught nor logged here.
            var connectString = _configurationInfo.SourceType == ODBCSourceType.Informix
                                    ? GenerateDSNConnectionString()
                                    : GenerateSQLConnectionString();

            try
            {
                if (_configurationInfo.SourceType == ODBCSourceType.Informix)
                {
                    using (var conn = new OdbcConnection(connectString))
                        conn.Open();
                }
                else        //sqlserver
                {
                    using (var sqlConn = new SqlConnection(connectString))
                        sqlConn.Open();
                }
            }
            catch (Exception ex)
            {
                Logger.Warn("{E9D19B8D-48A5-4724-A11F-B46B4EF1A9FF}: " + ex.Message);
                throw;
            }
        }
    }
}
