/*
 * Runs the two graffiti workflows over an IGraffitiHelper and an IFilePathService: exporting
 * report rows to an XML upload file, and importing reference numbers from a CSV file back into the
 * records. Metadata is loaded once in the constructor and reused for every report query. Export
 * fills a typed data set, validates it against an embedded XSD, moves the validated temporary file
 * to the target path and then saves the export dates. Import checks the file, maps its three named
 * columns by header position, parses each line and writes matching rows back.
 */
using System;
using System.Data;
using System.ComponentModel;
using log4net;
using MyData.Metadata;
using MyData.Components.Graffiti.Interface;
using System.Linq;
using System.IO;
using System.Collections.Generic;

namespace MyData.Components.Graffiti
{
    public class GraffitiService
    {  
        private static readonly ILog logger = LogManager.GetLogger(typeof(GraffitiService));
        
        private readonly IDataMetadata _metadata;
        private readonly IFilePathService _filePathService;
        private readonly IGraffitiHelper _graffitiHelper;

        public GraffitiService(IFilePathService filePathService, IGraffitiHelper graffitiHelper)
        {
            _filePathService = filePathService;
            _graffitiHelper = graffitiHelper;
            // Loaded here because every GetGraffitiReportData call needs it to shape the result
            // table.
            _metadata = _graffitiHelper.GetMetadata();
        }

        public DataTable GetOutstandingGraffitiReportData()
        {
            // Selects records that have no external ID yet; the import is what sets that column.
            return GetGraffitiReportData("externalID is null");
        }

        public DataTable GetGraffitiReportData(string filter)
        {
            return _graffitiHelper.GetGraffitiReportData(filter, _metadata);
        }

        public void TransformToPoliceUploadFormat(DataView sourceView,
            string fileLocation, 
            BackgroundWorker workerThread)
        {            
            var graffitiDataSet = _graffitiHelper.FillGraffitiDataSet(sourceView, 
                "MyData.Components.Graffiti.RoadTypeMapping.csv", 
                workerThread);

            var validateGraffitiFile = _graffitiHelper.ValidateGraffitiFile();

            if (graffitiDataSet == null) { throw new Exception("graffitiDataSet is null"); }

            // The resource name is passed to the validator; only after validation passes is the
            // validator's temporary file moved to the destination.
            if (!validateGraffitiFile.ValidateDataSetAgainstXsd("MyData.Components.Graffiti.GoodbyeGraffitiBulkUpdate.xsd", graffitiDataSet, _filePathService))
            { throw new Exception("Invalid xml format."); }
            
            try
            {
                // The file is moved before the database update, so if the move fails the export
                // dates stamped during filling are not saved.
                _filePathService.MoveFile(validateGraffitiFile.TempFile(), fileLocation);
                _graffitiHelper.UpdateGraffitiDb_Export(sourceView);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        internal void ImportReferenceFromFile(String filePath)
        {
            // An empty extension also counts as not found, so a name like "refs" fails here rather
            // than at the .csv check, which lowercases first and so accepts .CSV.
            if (!_filePathService.FileExist(filePath) || string.IsNullOrEmpty(_filePathService.GetFileExtension(filePath)))
            {
                throw new FileNotFoundException();
            }
            if (!_filePathService.GetFileExtension(filePath).ToLower().Equals(".csv")) { throw new Exception("Invalid file name. Please import .csv file"); }

            // The filter "1 = 1" loads every record so any sequence number can be matched; the
            // table is disposed when this block ends.
            using (var sourceView = GetGraffitiReportData("1 = 1"))
            {
                string[] fileContents = _filePathService.ReadFile(filePath);

                List<GraffitiImportFile> importFile = new List<GraffitiImportFile>();
                IValidateGraffitiFile validateGraffitiFile = _graffitiHelper.ValidateGraffitiFile();
                string invalidHeaderMessage = string.Format("File should contains the following headers only: '{0}','{1}','{2}'.", "Sequence Number", "Trusted Partner Reference", "GIR");

                // ReadFile drops empty lines, so a file with only a header, or only blank lines
                // after it, counts as empty.
                if (fileContents.Count() < 2) { throw new Exception("File is empty."); }

                /* Reading Header - required headers in any order [Sequence Number,Trusted Partner Reference,GIR] */
                var headerString = fileContents[0];
                var headers = headerString.Split(',');
                // Example: header "GIR,Sequence Number,Trusted Partner Reference" gives GIR 0,
                // Sequence Number 1 and Trusted Partner Reference 2, which the lookups below use
                // as column indexes.
                var headerOrder = getHeaderOrder(headers);

                if (headerOrder == null) { throw new Exception(invalidHeaderMessage); }
                int sequenceNumberOrder;
                int gIROrder;
                int externalIdOrder;

                headerOrder.TryGetValue("Sequence Number", out sequenceNumberOrder);
                headerOrder.TryGetValue("GIR", out gIROrder);
                headerOrder.TryGetValue("Trusted Partner Reference", out externalIdOrder);

                /* Skipping first row - header*/
                for (int i = 1; i < fileContents.Length; i++)
                {
                    // Split on commas with no quoting or trimming, so a value containing a comma
                    // makes more than three columns and fails the next check.
                    var columns = fileContents[i].Split(',');

                    if (columns.Length != 3) {throw new FileFormatException();}
                    if (!validateGraffitiFile.ValidSequenceNumber(columns[sequenceNumberOrder])) { throw new FormatException(String.Format("Invalid format. {0} must be in numbers", "Sequence Number")); }
                    if (!validateGraffitiFile.ValidIncidentIdentifier(columns[gIROrder])) { throw new FormatException(String.Format("Invalid format. {0} must be in numbers", "GIR")); }
                    // Only the sequence number and GIR go into the row; UpdateToGraffitiDb writes
                    // the GIR into the matching record's externalID.
                    var row = new GraffitiImportFile(
                        Int32.Parse(columns[sequenceNumberOrder]),
                        Int64.Parse(columns[gIROrder]));

                    importFile.Add(row);
                }

                // Rows that were found are saved even when others fail, because the helper saves
                // the table before returning the misses.
                var failedRecords = _graffitiHelper.UpdateToGraffitiDb(importFile.ToArray(), sourceView);

                if (failedRecords.Any())
                {
                    var successCount = importFile.Count - failedRecords.Count;
                    var failedSequenceNumbers = failedRecords.Aggregate("", (current, item) => current + (" [" + item + "] "));
                    // Example: 5 lines with sequence numbers 7 and 9 missing give "3 out of 5
                    // record(s) have been updated." followed by "2 record(s) not found with
                    // sequence number:  [7]  [9] ".
                    var message = string.Format("{0} out of {1} record(s) have been updated.\n {2} record(s) not found with sequence number: {3}", successCount, importFile.Count, failedRecords.Count, failedSequenceNumbers);
                    logger.Error(message);
                    throw new Exception(message);
                }
            }
        }

        private bool isValidHeader(string[] headers)
        {
            if (headers == null) { return false; }
            if (headers.Length != 3) { return false; }
            return headers[0] != headers[1] && headers[0] != headers[2] && headers[1] != headers[2];
        }

        /// <summary>
        /// Returns each required header name mapped to its column index, or null unless there are
        /// exactly three distinct names that each match one expected name exactly, including case
        /// and surrounding spaces.
        /// </summary>
        private Dictionary<string, int> getHeaderOrder(string[] headers)
        {
            if (!isValidHeader(headers)) { return null; }
            var headerOrder = new Dictionary<string, int>();
            for (int i = 0; i < headers.Length; i++)
            {
                switch (headers[i])
                {
                    case "Sequence Number":
                        headerOrder.Add("Sequence Number", i);
                        break;
                    case "GIR":
                        headerOrder.Add("GIR", i);
                        break;
                    case "Trusted Partner Reference":
                        headerOrder.Add("Trusted Partner Reference", i);
                        break;
                    default:
                        return null;
                }
            }

            return headerOrder.Count == 3 ? headerOrder : null;
        }
    }
}
