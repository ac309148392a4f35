/*
 * Collects CCTV pipe inspection records from every .mdb and .accdb file under a folder and writes
 * them, with a per-section condition summary, to an Excel workbook. Run drives the whole path. The
 * folder search builds the file list. OpenDB and ReadData fill the shared Connection and Reader
 * properties for one file at a time. ToDataTable appends that file's rows to one CCTV table, and
 * ToConditionDataTable then groups those rows by source file and S_Counter into condition rows.
 * ErrorMessages carries the failures: Run clears it at the start, most helpers add to it instead
 * of throwing, and Run stops at the first check that finds it non-empty.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Cysalix.ExcelToolkit;
using MyData.Components.Services;
using Cysalix.Common.Util;

namespace MyData.MyWork.DataIntegration.WinCan
{
    public class WinCanIntegrationPresenter
    {
        public IAssetRegisterService AssetRegisterService { get; set; }
        /// <summary>
        /// Rebuilt by each Run and read by the view afterwards. It holds both short user-facing
        /// messages and full exception texts, one entry per failure.
        /// </summary>
        public List<string> ErrorMessages { get; private set; }
        
        /// <summary>
        /// Set by OpenDB or OpenDB97 for the current file and used by ReadData. Each open attempt
        /// replaces it, and Run closes it once the file's rows are copied.
        /// </summary>
        public OleDbConnection Connection { get; set; }
        /// <summary>
        /// Set by ReadData to the reader of the query that ran last. Run passes it to ToDataTable
        /// and closes it before the connection.
        /// </summary>
        public OleDbDataReader Reader { get; set; }

        public WinCanIntegrationPresenter(IAssetRegisterService assetRegisterService)
        {
            AssetRegisterService = assetRegisterService;
            ErrorMessages = new List<string>();
        }

        /// <summary>
        /// Returns the display names of the categories with identifiers "Drains" and "Sewerage", in
        /// that order. Run later stores the chosen name in every row's Parent Asset Category.
        /// </summary>
        public IEnumerable<string> GetCctvAssetCategoryNames()
        {
            List<string> assetCategoryNames = new List<string> { 
                AssetRegisterService.GetAssetCategoryByIdentifier("Drains").UIMetadata.DisplayName,
                AssetRegisterService.GetAssetCategoryByIdentifier("Sewerage").UIMetadata.DisplayName };
            return assetCategoryNames;
        }

        /// <summary>
        /// Takes the display name to stamp on every row, the folder to search recursively and the
        /// workbook path to write. The workbook is written only after every file and the condition
        /// table are done, so a run that returns early writes nothing.
        /// </summary>
        public void Run(string cctvAssetCategoryName, string inputFolderPath, string outputExcelFullPath)
        {
            try
            {
                #region Init data
                // Cleared before the search so that messages the search adds are not mixed with an
                // earlier run's.
                ErrorMessages = new List<string>();
                var MDBFile = InitiateDirSearchAccess(inputFolderPath);

                // An empty list with no messages means no database files exist. With messages
                // present, the search itself failed.
                if (MDBFile.Count == 0)
                {
                    ErrorMessages.Add(ErrorMessages.IsEmpty() ? "No CCTV files found to process" : "Error encountered searching for CCTV files to process"); 
                    return;
                }
                // One data set carries the CCTV table and, later, the Condition table, and the
                // writer receives both together.
                var cctvDataSet = new DataSet();
                var cctvDataTable = new DataTable("CCTV");
                cctvDataSet.Tables.Add(cctvDataTable);
                #endregion

                #region Read data from CCTV files

                // sResult holds the outcome of the open and then of the first query; null means
                // success in both cases.
                string sResult;
                string sResult2;

                foreach (string mdbfilepath in MDBFile)
                {
                    // OpenDB returns null both when the connection opened and when it recorded a
                    // fatal message in ErrorMessages, so the error list is checked straight after.
                    // Any other text is the reason the file could not be opened, and stops the run.
                    if ((sResult = OpenDB(mdbfilepath)) == null)
                    {
                        // This also ends the run when the folder search recorded an error for some
                        // subfolder, even though other files were found.
                        if (ErrorMessages.Count > 0) return;

                        #region Read RedHawk Format
                        // First query shape: the derived table SO_T_1 turns each SO_T observation
                        // into one row per grade. An observation with both a structural and a
                        // service grade appears twice, once per Defect Group, and one with neither
                        // appears once as N/A with a null Score. Parent Asset Id takes
                        // s_assetnumber when present, else the section name. Rows come ordered by
                        // S_Counter, then SO_Counter.
                        sResult = ReadData(@"SELECT S_T.S_Counter, SO_T.SO_Counter,switch(S_T.s_assetnumber is not null, S_T.s_assetnumber,S_T.s_sectionname is not null,S_T.s_sectionname) as [Parent Asset Id],S_T.S_StartNode, S_T.S_EndNode, S_T.S_StartStreet, S_T.S_EndStreet,S_T.S_Sectionlength, P_T.P_Date as [Inspection Date],P_T.P_Date as [Assessment Date], SO_T.SO_Position as [Length from US (m)],SO_T.SO_Text as [General Comments], SO_T.SO_OpCode as [Defect Code],SO_T.SO_ClockPosition1 as [Clock1],SO_T.SO_ClockPosition2 as [Clock2], SO_T.SO_Value1, SO_T.SO_Unit1, SO_T.SO_Value2,SO_T.SO_Unit2, S_T.S_PipeDia,S_T.S_PipeMaterial, SI_T.SI_InspDate, SI_T.SI_InspectionStartTime,SI_T.SI_InspectionDir as [Observation Direction], S_T.S_Sectionname,P_T.P_Number as [Inspection/Job Number], SI_T.SI_Operator as [CCTV Camera Operator], SI_T.SI_Weather as [Weather],SO_T.SO_PhotoFilename1 as [Photo Link], SO_T.SO_PhotoFilename2 as [Photo2],SO_T.SO_ClipFileName1 as [Video1],S_T.S_PipeFlowLevelProt AS [Flow Depth (mm)], SO_T.SO_PhotoFlag1 as [Photograph of Defect Available], SO_T.SO_Quant1 as Q1, SO_T.SO_Quant1Unit,SO_T.SO_Quant2 as Q2, SO_T.SO_Quant2Unit, SO_T.SO_StructGrade as [Score Struct], SO_MaintGrade as [Score Maint],SO_T.SO_ObservCode, SO_T_1.Score,SO_T_1.DefectType as [Defect Group],SO_T.SO_ContinousDefect as [ContinuousDefect] FROM (SELECT so_id,SO_T.SO_StructGrade AS [Score],'Structural' as DefectType FROM SO_T where SO_T.SO_StructGrade  is not null union SELECT so_id,SO_T.SO_MaintGrade, 'Service' as DefectType FROM SO_T where SO_T.SO_MaintGrade is not null union SELECT so_id,NULL, 'N/A' as DefectType FROM SO_T where SO_T.SO_MaintGrade is null and SO_T.SO_StructGrade  is null) AS SO_T_1 INNER JOIN ((P_T INNER JOIN (S_T INNER JOIN SI_T ON S_T.S_ID = SI_T.SI_Section_ID) ON P_T.P_ID = S_T.S_Project_ID) INNER JOIN SO_T ON SI_T.SI_ID = SO_T.SO_Inspecs_ID) ON SO_T_1.SO_ID = SO_T.SO_ID ORDER BY S_T.S_Counter, SO_T.SO_Counter");

                        // A non-null result means the first query failed, so the O_T-based query
                        // is tried on the same connection.
                        if (sResult != null)
                        {
                            #region Read Observation Format
                            // Second query shape: it fills the columns it lacks with empty
                            // strings, giving 43 fields in the same order as the first query,
                            // because ToDataTable copies fields by position. Its Defect Group is
                            // empty, so these rows never reach the WSA scoring, and their sections
                            // come out with zero peaks and means and grade 1.
                            sResult2 = ReadData(@"SELECT S_T.S_Counter, O_T.O_Counter as [SO_Counter], S_T.S_AssetNumber  as [Parent Asset Id],S_T.S_StartManhole, S_T.S_EndManhole,S_T.S_StartManholeStreetName, S_T.S_EndManholeStreetName,S_T.S_Sectionlength, P_T.P_Date as [Inspection Date], P_T.P_Date as [Assessment Date], O_T.O_Position as [Length from US (m)], O_T.O_Text as [General Comments], O_T.O_OpCode  as [Defect Code],O_T.O_ClockPosition1 as [Clock1], O_T.O_ClockPosition2 as [Clock2], O_T.O_Value1, O_T.O_Unit1, O_T.O_Value2,O_T.O_Unit2, S_T.S_PipeDia, S_T.S_PipeMaterial, S_T.S_SurveyDate, S_T.S_SurveyTime,"""" as [Observation Direction], S_T.S_Sectionname,S_T.S_JobNumber as [Inspection/Job Number], S_T.S_Operator as [CCTV Camera Operator], S_T.S_Weather as [Weather],O_T.O_PhotoFilename1 as [Photo Link], O_T.O_PhotoFilename2  as [Photo2], O_T.O_ClipFileName1 as [Video1], """" AS [Flow Depth (mm)], O_T.O_PhotoFlag1 as [Photograph of Defect Available], """" as [Q1],"""" as Quant1Unit,"""" as [Q2], """" as Quant2Unit, """"  as [Score Struct], """"  as [Score Maint], """"  as [ObservCode], """"  as Score, """"  as [Defect Group],O_T.O_ContinousDefect as [ContinuousDefect] FROM P_T, S_T INNER JOIN O_T ON S_T.S_ID = O_T.S_ID ORDER BY S_T.S_Counter, O_T.O_Counter;");

                            // Both queries failed, so both error texts are recorded under the file
                            // path.
                            if (sResult2 != null)
                            {
                                ErrorMessages.Add(mdbfilepath + Environment.NewLine + sResult + Environment.NewLine + sResult2);
                            }
                            #endregion
                        }
                        // Rows from each file are appended to the same table. Its columns are
                        // created only on the first call, from that file's reader.
                        cctvDataTable = ToDataTable(Reader, cctvDataTable, mdbfilepath, cctvAssetCategoryName);
                        // The reader is closed before its connection, and both are closed before
                        // the next file's OpenDB replaces Connection.
                        Reader.Close();
                        Connection.Close();
                        // ToDataTable returns null only after adding a message, so this check also
                        // covers a failed column setup.
                        if (ErrorMessages.Any()) return;
                        #endregion
                    }
                    else
                    {
                        // Any text from OpenDB means this file could not be opened. The run ends
                        // without reading later files.
                        ErrorMessages.Add(mdbfilepath + Environment.NewLine + sResult);
                        return;
                    }
                }

                #endregion  

                #region Generate WSA Condition Rating

                // Condition rows are built from all files' rows at once, after every file has been
                // read.
                DataTable conditionDataTable = ToConditionDataTable(cctvDataTable);

                // The Condition table is added only when it has rows; otherwise the data set holds
                // just the CCTV table.
                if (conditionDataTable != null && conditionDataTable.Rows.Count > 0)
                {
                    cctvDataSet.Tables.Add(conditionDataTable);
                }
                #endregion

                ExcelDataSetWriter.CreateWorkbook(cctvDataSet, outputExcelFullPath);
            }
            catch (Exception ex)
            {
                // Any exception, including one from the workbook write, becomes a message instead
                // of reaching the view.
                ErrorMessages.Add(ex.ToString());
            }
        }

        /// <summary>
        /// Lists the .mdb files and then the .accdb files directly in the folder, followed by those
        /// DirSearchAccess finds under its subfolders. Returns null, with a message added, if the
        /// top folder itself can't be listed.
        /// </summary>
        public List<string> InitiateDirSearchAccess(string cFolderPath)
        {
            var lReturn = new List<string>();
            try
            {
                lReturn.AddRange(Directory.GetFiles(cFolderPath, "*.mdb"));
                lReturn.AddRange(Directory.GetFiles(cFolderPath, "*.accdb"));

                // A null here means a message was already recorded, and the top-level files are
                // still returned.
                List<string> sAno = DirSearchAccess(cFolderPath);
                if (sAno != null && sAno.Count > 0)
                {
                    lReturn.AddRange(sAno);
                }
            }
            catch (Exception ex)
            {
                ErrorMessages.Add(ex.ToString());
                return null;
            }

            return lReturn;
        }

        /// <summary>
        /// Depth-first search of every subfolder for .mdb and .accdb files, with each folder's own
        /// files ahead of its subfolders' files. A failure at one level returns null for that whole
        /// call, dropping what it had collected. The caller one level up ignores that null and
        /// keeps its other branches.
        /// </summary>
        public List<string> DirSearchAccess(string cFolderPath)
        {
            var lReturn = new List<string>();

            try
            {
                string[] sDir = Directory.GetDirectories(cFolderPath);

                foreach (string cDir in sDir)
                {
                    lReturn.AddRange(Directory.GetFiles(cDir, "*.mdb"));
                    lReturn.AddRange(Directory.GetFiles(cDir, "*.accdb"));

                    List<string> sAno = DirSearchAccess(cDir);
                    if (sAno != null && sAno.Count > 0)
                    {
                        lReturn.AddRange(sAno);
                    }
                }

            }
            catch (PathTooLongException ex)
            {
                // Path-too-long gets its own wording. Both handlers name the folder being
                // processed.
                ErrorMessages.Add("Folder path length is too long. Processing folder: " + cFolderPath + Environment.NewLine + ex.ToString());
                return null;
            }
            catch (Exception ex)
            {
                ErrorMessages.Add("Processing folder: " + cFolderPath + Environment.NewLine + ex.ToString());
                return null;
            }

            return lReturn;


        }

        /// <summary>
        /// Opens cDBFile into Connection. Returns null on success, and also after recording the
        /// missing-provider message in ErrorMessages. Otherwise it returns the error text for Run
        /// to report.
        /// </summary>
        public string OpenDB(string cDBFile)
        {
            if (cDBFile == null || cDBFile.Trim() == "")
            {
                return "Missing database filename";
            }

            string cProvider;

            // The provider follows the OS bitness, not the process bitness: Jet 4.0 on a 32-bit
            // OS, ACE 12.0 on a 64-bit one.
            if (!Environment.Is64BitOperatingSystem)
            {
                cProvider = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + cDBFile;
            }
            else
            {
                cProvider = @"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + cDBFile;
            }

            try
            {
                Connection = new OleDbConnection(cProvider);
                Connection.Open();
            }
            catch (Exception ex1)
            {
                // Matched on message text. Only the not-registered error for ACE 12.0 is fatal for
                // the whole run; Run sees the message and stops.
                if (ex1.Message.Contains(@"Microsoft.ACE.OLEDB.12.0' provider is not registered on the local machine."))
                {
                    ErrorMessages.Add("This application requires Microsoft Access Database Engine (X64)." + Environment.NewLine + " Please install it using https://www.microsoft.com/en-us/download/details.aspx?id=13255  then run the application again.");
                    return null;
                }
                else
                {
                    // Any other failure retries through OpenDB97. If that succeeds, Connection
                    // holds the retry's connection and null is returned.
                    var sAno = OpenDB97(cDBFile);
                    if (sAno != null)
                    {
                        // The details of both attempts are returned together.
                        return "Trying connection: " + cProvider + Environment.NewLine + ex1.ToString() + Environment.NewLine + sAno;
                    }
                }
            }     

            return null;
        }


        /// <summary>
        /// Single fallback attempt using the ACE 8.0 provider string. Returns null when Connection
        /// opened, else the error text.
        /// </summary>
        public string OpenDB97(string cDBFile)
        {
            if (cDBFile == null || cDBFile.Trim() == "")
            {
                return "Missing database filename";
            }

            var cProvider = @"Provider=Microsoft.ACE.OLEDB.8.0;Data Source=" + cDBFile;

            try
            {
                Connection = new OleDbConnection(cProvider);
                Connection.Open();
            }
            catch (Exception ex1)
            {
                return "Trying connection: " + cProvider + Environment.NewLine + ex1.ToString();
            }
            return null;
        }

        /// <summary>
        /// Runs cSQL on the current Connection and leaves the open reader in Reader. Returns null
        /// on success, the exception text if the command throws, or a fixed message if the reader
        /// came back closed.
        /// </summary>
        public string ReadData(string cSQL)
        {
            try
            {
                OleDbCommand ADOCommand = new OleDbCommand(cSQL, Connection);
                Reader = ADOCommand.ExecuteReader();
            }
            catch (Exception ex1)
            {
                return ex1.ToString();
            }

            if (Reader.IsClosed)
            {
                return "Data Reader error";
            }
            return null;
        }

        /// <summary>
        /// Appends one row per reader record to toDataTable and returns the same table, or null
        /// with a message if the columns could not be set up. The first eight columns are fixed,
        /// and of these only Extract ID, Parent Asset Category and SourceFile are set here. Reader
        /// field i lands in column i + 8, so every reader passed in must list its fields in the
        /// same order as the one that created the columns.
        /// </summary>
        public DataTable ToDataTable(IDataReader dataReader, DataTable toDataTable, string accessDatabaseFullPath, string cctvAssetCategoryIdentifier)
        {
            int i = 0;

            if (toDataTable.Columns.Count == 0)
            {
                toDataTable.Columns.Add("Assessment ID");
                toDataTable.Columns.Add("Extract ID");
                toDataTable.Columns.Add("Parent Asset Category");
                toDataTable.Columns.Add("SourceFile");
                toDataTable.Columns.Add("Defect");
                toDataTable.Columns.Add("CCTV Data Rater");
                toDataTable.Columns.Add("Ch1");
                toDataTable.Columns.Add("Ch2");

                try
                {
                    for (i = 0; i < dataReader.FieldCount; i++)
                    {
                        if (dataReader.GetName(i) != null)
                        {
                            // The two counters are typed int so the later sort on them is numeric,
                            // putting 2 before 10 instead of after it as text would.
                            if (dataReader.GetName(i) == "S_Counter" || dataReader.GetName(i) == "SO_Counter")
                            {
                                toDataTable.Columns.Add(dataReader.GetName(i), typeof(int));
                            }
                            else
                            {
                                toDataTable.Columns.Add(dataReader.GetName(i));
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    ErrorMessages.Add(ex.ToString());
                    return null;
                }
            }

            while (dataReader.Read())
            {
                var dataRow = toDataTable.NewRow();
                dataRow["Parent Asset Category"] = cctvAssetCategoryIdentifier;
                dataRow["SourceFile"] = accessDatabaseFullPath;
                // Extract ID is the row count before this row is added, so it is a 0-based index
                // that runs on across files. For example, the first row of a second file after 120
                // earlier rows gets 120.
                dataRow["Extract ID"] = toDataTable.Rows.Count;

                for (i = 0; i < dataReader.FieldCount; i++)
                {
                    // Null fields are skipped, leaving DBNull in the cell; every other value is
                    // stored as its string form.
                    if (!dataReader.IsDBNull(i))
                    {
                        dataRow[i + 8] = dataReader.GetValue(i).ToString();
                    }
                }

                // The query's own flag value is overwritten: the column is "No" unless one of the
                // two photo columns below names a file.
                dataRow["Photograph of Defect Available"] = "No";

                // The bare file name becomes a path: FindDocPath looks for it starting from the
                // database's folder. If that search yields null, the stored value is the separator
                // followed by the file name.
                if (dataRow["Photo Link"] != DBNull.Value && dataRow["Photo Link"].ToString().Trim() != "")
                {
                    var photo1DirectoryPath = Path.GetDirectoryName(accessDatabaseFullPath);
                    photo1DirectoryPath = FindDocPath(photo1DirectoryPath, dataRow["Photo Link"].ToString(), false);
                    dataRow["Photo Link"] = photo1DirectoryPath + Path.DirectorySeparatorChar + dataRow["Photo Link"].ToString();

                    dataRow["Photograph of Defect Available"] = "Yes";
                }

                // Same lookup for the second photo; either photo on its own sets the flag to Yes.
                if (dataRow["Photo2"] != DBNull.Value && dataRow["Photo2"].ToString().Trim() != "")
                {
                    var photo2DirectoryPath = Path.GetDirectoryName(accessDatabaseFullPath);
                    photo2DirectoryPath = FindDocPath(photo2DirectoryPath, dataRow["Photo2"].ToString(), false);
                    dataRow["Photo2"] = photo2DirectoryPath + Path.DirectorySeparatorChar + dataRow["Photo2"].ToString();

                    dataRow["Photograph of Defect Available"] = "Yes";
                }

                toDataTable.Rows.Add(dataRow);
            }
            return toDataTable;
        }

        /// <summary>
        /// Builds one Condition row per pipe section, meaning each run of sorted rows that share
        /// SourceFile and S_Counter. Per defect group it keeps a running sum of Score and a peak
        /// taken from GetScoreSumInRange with a range of 1. The mean is the sum divided by
        /// S_Sectionlength, rounded to 2 places, and peak and mean both feed GetServiceGrading.
        /// Returns null when the input has no columns.
        /// </summary>
        public DataTable ToConditionDataTable(DataTable cctvDataTable)
        {
            Decimal dWSARunningStructSclPeak = 0;
            Decimal dWSARunningServiceSclPeak = 0;
            Decimal dWSARunningStructSum = 0;
            Decimal dWSARunningServiceSum = 0;
            Decimal dPipeLength = 0;
            Decimal dWSAPipeServiceSclMean = 0;
            Decimal dWSAPipeStructSclMean = 0;
            Decimal dTemp = 0;

            if (cctvDataTable.Columns.Count == 0)
            {
                return null;
            }

            var conditionDataTable = new DataTable("Condition");

            // Sorting by file and then by the int counters puts each section's observations
            // together and in counter order. The grouping below and the backward scans in
            // GetScoreSumInRange rely on that order.
            var dataView = cctvDataTable.DefaultView;
            dataView.Sort = "SourceFile,S_Counter,SO_Counter";

            DataTable sortedDataTable = dataView.ToTable();

            conditionDataTable.Columns.Add("Parent Asset Category");
            conditionDataTable.Columns.Add("Parent Asset ID");
            conditionDataTable.Columns.Add("SourceFile");
            conditionDataTable.Columns.Add("S_Counter");
            conditionDataTable.Columns.Add("S_Sectionlength");
            conditionDataTable.Columns.Add("WSA Structural Peak");
            conditionDataTable.Columns.Add("WSA Structural Mean");
            conditionDataTable.Columns.Add("WSA Service Peak");
            conditionDataTable.Columns.Add("WSA Service Mean");
            conditionDataTable.Columns.Add("Maintenance Condition");
            conditionDataTable.Columns.Add("Structural Condition");

            // Row 0 opens the first group, and its Score seeds its group's peak and sum directly,
            // without the range search.
            var conditionDataRow = conditionDataTable.NewRow();
            conditionDataRow["Parent Asset Category"] = sortedDataTable.Rows[0]["Parent Asset Category"];
            // "Parent Asset ID" resolves to the "Parent Asset Id" column because DataTable column
            // lookup by name falls back to a case-insensitive match.
            conditionDataRow["Parent Asset ID"] = sortedDataTable.Rows[0]["Parent Asset ID"];
            conditionDataRow["SourceFile"] = sortedDataTable.Rows[0]["SourceFile"];
            conditionDataRow["S_Counter"] = sortedDataTable.Rows[0]["S_Counter"];
            conditionDataRow["S_Sectionlength"] = sortedDataTable.Rows[0]["S_Sectionlength"];

            // A pipe whose S_Sectionlength is null has length 0, so its means are 0.
            if (conditionDataRow["S_Sectionlength"] != DBNull.Value)
                dPipeLength = Convert.ToDecimal(conditionDataRow["S_Sectionlength"].ToString());

            if (sortedDataTable.Rows[0]["Score"] != DBNull.Value)
            {
                if (sortedDataTable.Rows[0]["Defect Group"].ToString() == "Service")
                {
                    dWSARunningServiceSclPeak = Convert.ToDecimal(sortedDataTable.Rows[0]["Score"].ToString());
                    dWSARunningServiceSum = Convert.ToDecimal(sortedDataTable.Rows[0]["Score"].ToString());
                }
                else if (sortedDataTable.Rows[0]["Defect Group"].ToString() == "Structural")
                {
                    dWSARunningStructSclPeak = Convert.ToDecimal(sortedDataTable.Rows[0]["Score"].ToString());
                    dWSARunningStructSum = Convert.ToDecimal(sortedDataTable.Rows[0]["Score"].ToString());
                }
            }

            // The loop starts at 1 because row 0 was handled above, and runs to the last row.
            for (int i = 1; i < sortedDataTable.Rows.Count; i++)
            {
                // A change of source file or of trimmed S_Counter closes the current group. Its
                // peaks, means and gradings are written and the row is added, then a fresh row is
                // started from row i with all four running totals reset to 0.
                if (sortedDataTable.Rows[i]["SourceFile"] != conditionDataRow["SourceFile"] || sortedDataTable.Rows[i]["S_Counter"].ToString().Trim() != conditionDataRow["S_Counter"].ToString().Trim())
                {
                    conditionDataRow["WSA Structural Peak"] = dWSARunningStructSclPeak;
                    conditionDataRow["WSA Service Peak"] = dWSARunningServiceSclPeak;

                    // Example: a structural sum of 12 over an 8 m section gives a mean of 1.5. A
                    // section with a null or zero length gets means of 0.
                    if (dPipeLength > 0)
                    {
                        dWSAPipeStructSclMean = Math.Round(dWSARunningStructSum / dPipeLength, 2);
                        dWSAPipeServiceSclMean = Math.Round(dWSARunningServiceSum / dPipeLength, 2);
                    }
                    else
                    {
                        dWSAPipeStructSclMean = 0;
                        dWSAPipeServiceSclMean = 0;
                    }

                    conditionDataRow["WSA Structural Mean"] = dWSAPipeStructSclMean;
                    conditionDataRow["WSA Service Mean"] = dWSAPipeServiceSclMean;

                    // The same grading applies to both groups: the structural peak and mean give
                    // Structural Condition, and the service ones give Maintenance Condition.
                    conditionDataRow["Structural Condition"] = GetServiceGrading(dWSARunningStructSclPeak, dWSAPipeStructSclMean);
                    conditionDataRow["Maintenance Condition"] = GetServiceGrading(dWSARunningServiceSclPeak, dWSAPipeServiceSclMean);

                    conditionDataTable.Rows.Add(conditionDataRow);

                    conditionDataRow = conditionDataTable.NewRow();

                    conditionDataRow["Parent Asset Category"] = sortedDataTable.Rows[i]["Parent Asset Category"];
                    conditionDataRow["Parent Asset ID"] = sortedDataTable.Rows[i]["Parent Asset ID"];
                    conditionDataRow["SourceFile"] = sortedDataTable.Rows[i]["SourceFile"];
                    conditionDataRow["S_Counter"] = sortedDataTable.Rows[i]["S_Counter"];
                    conditionDataRow["S_Sectionlength"] = sortedDataTable.Rows[i]["S_Sectionlength"];

                    dPipeLength = conditionDataRow["S_Sectionlength"] != DBNull.Value ? Convert.ToDecimal(conditionDataRow["S_Sectionlength"].ToString()) : 0;

                    dWSARunningServiceSum = new decimal(0);
                    dWSARunningServiceSclPeak = new decimal(0);
                    dWSARunningStructSum = new decimal(0);
                    dWSARunningStructSclPeak = new decimal(0);
                }

                // Rows whose Defect Group is N/A or empty are skipped. The peak is the largest
                // windowed sum seen in the section, while the sum adds each row's own Score once.
                if (sortedDataTable.Rows[i]["Defect Group"].ToString() == "Service")
                {
                    dTemp = this.GetScoreSumInRange(i, new decimal(1), sortedDataTable);
                    if (dTemp > dWSARunningServiceSclPeak)
                    {
                        dWSARunningServiceSclPeak = dTemp;
                    }
                    dWSARunningServiceSum += Convert.ToDecimal(sortedDataTable.Rows[i]["Score"].ToString());

                }
                else if (sortedDataTable.Rows[i]["Defect Group"].ToString() == "Structural")
                {
                    dTemp = this.GetScoreSumInRange(i, new decimal(1), sortedDataTable);
                    if (dTemp > dWSARunningStructSclPeak)
                    {
                        dWSARunningStructSclPeak = dTemp;
                    }
                    dWSARunningStructSum += Convert.ToDecimal(sortedDataTable.Rows[i]["Score"].ToString());
                }
            }

            // The last group never meets a change of key inside the loop, so it is closed here
            // with the same steps.
            conditionDataRow["WSA Structural Peak"] = dWSARunningStructSclPeak;
            conditionDataRow["WSA Service Peak"] = dWSARunningServiceSclPeak;

            if (dPipeLength > 0)
            {
                dWSAPipeStructSclMean = Math.Round(dWSARunningStructSum / dPipeLength, 2);
                dWSAPipeServiceSclMean = Math.Round(dWSARunningServiceSum / dPipeLength, 2);
            }
            else
            {
                dWSAPipeStructSclMean = new decimal(0);
                dWSAPipeServiceSclMean = new decimal(0);
            }

            conditionDataRow["WSA Structural Mean"] = dWSAPipeStructSclMean;
            conditionDataRow["WSA Service Mean"] = dWSAPipeServiceSclMean;

            conditionDataRow["Structural Condition"] = GetServiceGrading(dWSARunningStructSclPeak, dWSAPipeStructSclMean);
            conditionDataRow["Maintenance Condition"] = GetServiceGrading(dWSARunningServiceSclPeak, dWSAPipeServiceSclMean);

            conditionDataTable.Rows.Add(conditionDataRow);

            return conditionDataTable;

        }

        /// <summary>
        /// Returns the folder holding cFileName, searching from cStartPath. A start folder named DB
        /// in any letter case is swapped once for its parent, with the flag set so that parent is
        /// not swapped again. Otherwise DirSearchDocs searches the subfolders. A start path that
        /// does not exist is returned unchanged, and a failed subfolder search gives null.
        /// </summary>
        public string FindDocPath(string cStartPath, string cFileName, bool isDatabaseDirectorySkipped)
        {
            if (Directory.Exists(cStartPath))
            {
                if (File.Exists(Path.Combine(cStartPath, cFileName)))
                {
                    return cStartPath;
                }
                else if (Path.GetFileName(cStartPath.ToUpper()) == "DB" && !isDatabaseDirectorySkipped)
                {
                    //Weird.  Wincan often has CCTV  pictures in a folder aside MDBs folder. This bit of code looks in both the DB folder for pictures and the parent folder of the DB folder..
                    cStartPath = FindDocPath(Directory.GetParent(cStartPath).ToString(), cFileName, true);
                }
                else
                {
                    cStartPath = DirSearchDocs(cStartPath, cFileName);
                }
            }
            return cStartPath;

        }

        /// <summary>
        /// Maps a peak and a mean to a grade from 1 to 5, keeping the worse of the two bands. The
        /// peak is first rounded to a whole number using decimal's round-to-even, so 4.5 becomes 4
        /// and 5.5 becomes 6. Peak bands are below 5 for 1, 5 to 9 for 2, 10 to 39 for 3, 40 to 59
        /// for 4, and 60 or more for 5. The mean can only raise the grade: above 1 up to 3 gives 2,
        /// above 3 up to 5 gives 3, above 5 up to 7 gives 4, and above 7 gives 5. Example: peak 12
        /// with mean 5.5 gets 3 from the peak, raised to 4.
        /// </summary>
        private int GetServiceGrading(decimal dPeak, decimal dMean)
        {

            dPeak = Math.Round(dPeak, 0);
            int iGrading = 0;

            if (dPeak < 5)
            {
                iGrading = 1;
            }

            if (dPeak >= 5 && dPeak < 10)
            {
                iGrading = 2;
            }

            if (dPeak >= 10 && dPeak < 40)
            {
                iGrading = 3;
            }

            if (dPeak >= 40 && dPeak < 60)
            {
                iGrading = 4;
            }

            if (dPeak >= 60)
            {
                iGrading = 5;
            }

            if (dMean > 1 && dMean <= 3 && iGrading < 2)
            {
                iGrading = 2;
            }

            if (dMean > 3 && dMean <= 5 && iGrading < 3)
            {
                iGrading = 3;
            }

            if (dMean > 5 && dMean <= 7 && iGrading < 4)
            {
                iGrading = 4;
            }

            if (dMean > 7 && iGrading < 5)
            {
                iGrading = 5;
            }

            return iGrading;
        }

        /// <summary>
        /// Windowed score at row iCurrentPos: its own Score plus the Scores of earlier rows in the
        /// same section and defect group whose Length from US (m) is greater than its own minus
        /// dRange. The scan does not stop at the first out-of-range row, so every earlier row of
        /// the section is checked. Example with dRange 1: a row at 10.0 m scoring 5, with earlier
        /// rows at 9.5 m scoring 2 and 8.8 m scoring 3, gives 5 + 2 = 7.
        /// </summary>
        public decimal GetScoreSumInRange(int iCurrentPos, decimal dRange, DataTable dtCCTV)
        {
            decimal dPos = Convert.ToDecimal(dtCCTV.Rows[iCurrentPos]["Length from US (m)"].ToString());
            // Callers reach here only for Service or Structural rows, and the first query gives
            // those rows a non-null Score.
            decimal dSum = Convert.ToDecimal(dtCCTV.Rows[iCurrentPos]["Score"].ToString());
            string cDefectGroup = dtCCTV.Rows[iCurrentPos]["Defect Group"].ToString();
            string cContinuousDefect = dtCCTV.Rows[iCurrentPos]["ContinuousDefect"].ToString();
            string cSCounter = dtCCTV.Rows[iCurrentPos]["S_Counter"].ToString();
            string cSourceFile = dtCCTV.Rows[iCurrentPos]["SourceFile"].ToString();

            // A ContinuousDefect value starting with E is handed to the continuous variant, which
            // pairs it with a matching S code.
            if (!string.IsNullOrEmpty(cContinuousDefect) && cContinuousDefect[0] == 'E')
            { 
                dSum = GetScoreSumInRangeContinuous(iCurrentPos, dRange, dtCCTV);
                return dSum;
            }

            iCurrentPos -= 1;

            for (; iCurrentPos >= 0; iCurrentPos += -1)
            {
                // Stops at the first row of another section or file, since the sort keeps each
                // section's rows together.
                if (dtCCTV.Rows[iCurrentPos]["S_Counter"].ToString() != cSCounter || dtCCTV.Rows[iCurrentPos]["SourceFile"].ToString() != cSourceFile)
                {
                    break;
                }
                if (Convert.ToDecimal(dtCCTV.Rows[iCurrentPos]["Length from US (m)"].ToString()) > dPos - dRange)
                {
                    if (dtCCTV.Rows[iCurrentPos]["Defect Group"].ToString() == cDefectGroup && dtCCTV.Rows[iCurrentPos]["Score"] != DBNull.Value)
                    {
                        dSum += Convert.ToDecimal(dtCCTV.Rows[iCurrentPos]["Score"].ToString());
                    }
                }
            }
            return dSum;
        }

        /// <summary>
        /// For a row whose ContinuousDefect starts with E, scans back to the row whose code, with
        /// every S replaced by E, equals this one (for example S1 for E1), and returns the largest
        /// windowed sum seen on the way. In-range rows of the same group add to the running sum. An
        /// out-of-range row first records the sum as a candidate maximum, then restarts it as the
        /// current Score plus that row's Score. Example with dRange 1: end row at 20 m scoring 4, a
        /// row at 19.6 m scoring 2 gives 6, a row at 15 m scoring 3 records 6 and restarts at 7,
        /// and the start row then makes the result 7.
        /// </summary>
        public decimal GetScoreSumInRangeContinuous(int iCurrentPos, decimal dRange, DataTable dtCCTV)
        {
            decimal dPos = Convert.ToDecimal(dtCCTV.Rows[iCurrentPos]["Length from US (m)"].ToString());
            decimal dSum = Convert.ToDecimal(dtCCTV.Rows[iCurrentPos]["Score"].ToString());
            decimal dMax = dSum;
            decimal dRunSum = dSum;
            string cDefGroup = dtCCTV.Rows[iCurrentPos]["Defect Group"].ToString();
            string cObservCode = dtCCTV.Rows[iCurrentPos]["ContinuousDefect"].ToString();
            string cObservCodeArr;
            string cSCounter = dtCCTV.Rows[iCurrentPos]["S_Counter"].ToString();
            string cSourceFile = dtCCTV.Rows[iCurrentPos]["SourceFile"].ToString();

            // A row without an E code simply returns its own Score.
            if (string.IsNullOrEmpty(cObservCode) || cObservCode[0] != 'E')
            {
                return dSum;
            }

            iCurrentPos -= 1;

            for (; iCurrentPos >= 0; iCurrentPos += -1)
            {
                // Reaching another section also ends the scan, keeping the larger of the current
                // sum and the maximum so far.
                if (dtCCTV.Rows[iCurrentPos]["S_Counter"].ToString() != cSCounter || dtCCTV.Rows[iCurrentPos]["SourceFile"].ToString() != cSourceFile)
                {
                    if (dMax < dSum)
                    {
                        dMax = dSum;
                    }
                    break;
                }

                cObservCodeArr = dtCCTV.Rows[iCurrentPos]["ContinuousDefect"].ToString();

                if (!string.IsNullOrEmpty(cObservCodeArr) && cObservCodeArr[0] == 'S')
                {
                    // The matching start row ends the scan before its own Score is added. The
                    // start row of a different continuous defect is treated like any other row.
                    if (cObservCodeArr.Replace("S", "E") == cObservCode)
                    {

                        if (dMax < dSum)
                        {
                            dMax = dSum;
                        }
                        break;

                    }
                }

                if (Convert.ToDecimal(dtCCTV.Rows[iCurrentPos]["Length from US (m)"].ToString()) > dPos - dRange)
                {
                    if (dtCCTV.Rows[iCurrentPos]["Defect Group"].ToString() == cDefGroup)
                    {
                        if (dtCCTV.Rows[iCurrentPos]["Score"] != DBNull.Value)
                        {
                            dSum += Convert.ToDecimal(dtCCTV.Rows[iCurrentPos]["Score"].ToString());
                        }
                    }
                }
                else
                {
                    if (dMax < dSum)
                    {
                        dMax = dSum;
                    }
                    dSum = dRunSum;
                    if (dtCCTV.Rows[iCurrentPos]["Defect Group"].ToString() == cDefGroup)
                    {
                        if (dtCCTV.Rows[iCurrentPos]["Score"] != DBNull.Value)
                        {
                            dSum += Convert.ToDecimal(dtCCTV.Rows[iCurrentPos]["Score"].ToString());
                        }
                    }
                }
            }

            return dMax;
        }

        /// <summary>
        /// Depth-first search below cFolderPath for the first subfolder that directly holds
        /// cFileName; cFolderPath itself is not checked. Returns that folder, or null if none holds
        /// it. A folder that can't be listed adds a message and counts as not found, so its caller
        /// goes on to the next sibling.
        /// </summary>
        public string DirSearchDocs(string cFolderPath, string cFileName)
        {
            string sFind = null;

            try
            {
                string[] sDir = Directory.GetDirectories(cFolderPath);

                foreach (string cDir in sDir)
                {
                    if (File.Exists(Path.Combine(cDir, cFileName)))
                    {
                        sFind = cDir;
                        break;
                    }
                    else
                    {
                        string sAno = DirSearchDocs(cDir, cFileName);
                        if (sAno != null)
                        {
                            sFind = sAno;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorMessages.Add(ex.ToString());
                return null;
            }
            return sFind;
        }
    }
}
