/*
 * Does the data and file work behind GraffitiService: builds graffiti field metadata, reads and
 * saves report records through CysalixDataTableHelper, and turns report rows into a
 * GoodbyeGraffitiDataSet for upload. One validator instance is created per helper and returned on
 * every ValidateGraffitiFile call. Filling the data set maps road types from an embedded CSV,
 * normalises yes/no fields, compresses attached images and stamps each source row with the export
 * date, leaving pending changes that UpdateGraffitiDb_Export later saves. UpdateToGraffitiDb
 * writes imported GIR values into externalID by matching sequence numbers to uniqueID.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.ComponentModel;
using MyData.Util;
using MyData.Metadata;
using MyData.Components.Attachments;
using log4net;
using MyData.Data;
using MyData.Components.Graffiti.Interface;
using System.Linq;
using MyData.Components.Services;
using Cysalix.Data.Database;
using System.IO;
using Cysalix.Common.Util;
using System.Reflection;
using MyData.Resource;
using MyData.Components.Component;

namespace MyData.Components.Graffiti.Implementation
{
    public class GraffitiHelper : IGraffitiHelper
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof(GraffitiHelper));
        private readonly IDatabaseService databaseService;
        private readonly IValidateGraffitiFile validateGraffitiFile;
        /// <summary>
        /// Target size in bytes for each compressed image: 512 * 1024 = 524288.
        /// </summary>
        public const long MaxImageSize = 512 * 1024;/*512kb*/
        /// <summary>
        /// Maps database field reference names to the captions GetMetadata applies; fields not
        /// listed keep the description from the database definition.
        /// </summary>
        private static Dictionary<string, string> FieldCaptionLookup = new Dictionary<string, string>()
        {
            {"uniqueID", "ID" },
            { "recordID", "Record ID" },
            {"Record_Name", "Record Name" },
            { "externalID", "External ID" },
            { "externalType", "External Type" },
            { "exportDate", "Export Date" },
            { "PremiseNumber", "Premise Number" },
            { "RoadNumber", "Road Number" },
            { "RoadName", "Road Name" },
            { "RoadType", "Road Type" },
            { "RoadTypeCode", "Road Type Code" },
            { "RoadSuffix", "Road Suffix" },
            { "Suburb", "Suburb" },
            { "State", "State" },
            { "Postcode", "Postcode" },
            { "NearestCrossStreet", "Nearest Corner Street" },
            { "GPS_Location", "GPS Location" },
            { "GPS_X", "GPS X" },
            { "GPS_Y", "GPS Y" },
            { "Polygon", "Polygon" },
            { "GPSElevation", "GPS Elevetion" },
            { "GPSAccuracy", "GPS Accuracy" },
            { "AssetType", "Asset Type"},
            { "DamagedItem", "Damaged Item" },
            { "AssetGroup", "Asset Group" },
            { "AssetSubGroup", "Asset Sub Group" },
            { "DamagedItemDescription", "Damaged Item Description" },
            { "AssetID", "Asset ID" },
            { "DamagedItemValue", "Damaged Item Value" },
            { "Tag", "Tag" },
            { "GraffitiArea", "Graffiti Area" },
            { "DamageDescription", "Damage Description" },
            { "Recurring_Damage", "Is Recurring Damage?" },
            { "ItemUsed", "Item Used" },
            { "IsGraffitiRacistOrOffence", "Is Racist Or Offence?"},
            { "DateIdentified", "Date Identified" },
            { "First_Name", "First Name" },
            { "Last_Name", "Last Name" },
            { "Contact_Phone_Number", "Contact Phone Number" },
            { "Email", "Email" },
            { "Postal_Address", "Postal Address" },
            { "GraffitiIncidentImage_1", "Image 1" },
            { "GraffitiIncidentImage_2", "Image 2" },
            { "GraffitiIncidentImage_3", "Image 3" },
            { "GraffitiIncidentImage_4", "Image 4" },
            { "GraffitiIncidentImage_5", "Image 5" },
            { "GraffitiIncidentImage_6", "Image 6" },
            { "GraffitiIncidentImage_7", "Image 7" },
            { "GraffitiIncidentImage_8", "Image 8" },
            { "Job_Number", "Job Number" },
            { "Graffiti_Removed_By", "Removed By" },
            { "CleaningItem1", "Cleaning Item 1" },
            { "CleaningItem2", "Cleaning Item 2" },
            { "Cleanup_Time", "Cleaning Time" },
            { "Cleanup_image_1", "Cleanup Image 1" },
            { "Cleanup_image_2", "Cleanup Image 2" },
            { "start", "Start" },
            { "end", "End" },
            { "today", "Today" },
            { "deviceid", "Device ID" },
            { "subscriberid", "Subscriber ID" },
            { "simid", "Sim ID" },
            { "phonenumber", "Phone Number" },
            { "mobilekey", "Mobile Key" },
            { "projectkey", "Project Key" },
            { "timezone", "Time Zone" }
        };

        /// <summary>
        /// Normalises yes/no answers to single-letter codes; keys are matched case-sensitively, so
        /// "yes" is not found.
        /// </summary>
        private static readonly Dictionary<string, string> IsYesNoValueLookUp = new Dictionary<string, string>
        { {"Yes" , "Y"}, {"Y", "Y"}, {"No", "N"}, {"N", "N"}, {"Unknown" , "U"}, { "U" , "U"}};

        public GraffitiHelper(IDatabaseService databaseService)
        {
            if (databaseService == null) { throw new ArgumentNullException("databaseService"); }
            this.databaseService = databaseService;
            this.validateGraffitiFile = new ValidateGraffitiFile();
        }

        public IValidateGraffitiFile ValidateGraffitiFile()
        {
            return this.validateGraffitiFile;
        }

        /// <summary>
        /// Parses the graffiti database definition from the application data folder into new
        /// metadata, applies the captions and marks five fields internal; a new object is built on
        /// each call.
        /// </summary>
        public IDataMetadata GetMetadata()
        {
            DataMetadata metadata = new DataMetadata();
            XmlResourceService resourceService = new XmlResourceService(MDUtilities.ApplicationDataPath);
            DBMetaDataReadAction dbDropItem = new DBMetaDataReadAction(metadata);
            AssetDatabaseParser.ParseXML(
                dbDropItem, 
                resourceService.GetDocument(XmlType.Database, "System.MDList.Graffiti.xml"), 
                false);

            foreach (IMutableFieldItem field in metadata.Fields)
            {
                if (FieldCaptionLookup.ContainsKey(field.RefName))
                {
                    field.SetDescription(FieldCaptionLookup[field.RefName]);
                }
            }

            ((IMutableFieldItem)metadata.GetFieldItem("_Timestamp")).SetIsInternal(true);
            ((IMutableFieldItem)metadata.GetFieldItem("parentID")).SetIsInternal(true);
            ((IMutableFieldItem)metadata.GetFieldItem("parentName")).SetIsInternal(true);
            ((IMutableFieldItem)metadata.GetFieldItem("workItemID")).SetIsInternal(true);
            ((IMutableFieldItem)metadata.GetFieldItem("inspectionID")).SetIsInternal(true);

            return metadata;
        }

        /// <summary>
        /// Builds an empty table shaped by the metadata, then fills it with records matching the
        /// filter through CysalixDataTableHelper; the helper is disposed but the filled table is
        /// returned to the caller.
        /// </summary>
        public DataTable GetGraffitiReportData(string filter, IDataMetadata metadata)
        {
            if (metadata == null) { throw new ArgumentNullException("metadata"); }
            var dataTable = metadata.ToDataTable();

            using(var dataHelper = new CysalixDataTableHelper(dataTable, this.databaseService))
            {
                var wherePackage = new WherePackage(filter);
                dataHelper.FillDataTable(wherePackage);
            }

            return dataTable;
        }

        /// <summary>
        /// Sets externalID to the incident identifier on each record whose uniqueID equals the
        /// import row's sequence number, saves all changes in one update, and returns the sequence
        /// numbers that matched no record. The passed table and its default view are disposed when
        /// the method ends, so the caller must not use them afterwards.
        /// </summary>
        public List<int> UpdateToGraffitiDb(GraffitiImportFile[] importFile, DataTable graffitiReportData)
        {
            var failedRecords = new List<int>();

            using (var sourceTable = graffitiReportData)
            using (var sourceView = sourceTable.DefaultView)
            using (var dataHelper = new CysalixDataTableHelper(sourceTable, this.databaseService))
            {
                foreach (var row in importFile)
                {
                    /*
                    Find(int key) key is used to find using index
                    if the table is sorted based on any other column, default behaviour is binary search and fails when values are not unique
                    http://stackoverflow.com/questions/25009641/do-dataview-find-and-select-methods-return-same-rows-for-duplicate-primary-keys
                    */

                    sourceView.Sort = "uniqueID";
                    // Find searches on the sort key and returns -1 when no row matches; when the
                    // file repeats a sequence number, the later line's value is the one saved.
                    int foundIndex = sourceView.Find(row.SequenceNumber);

                    if (foundIndex >= 0)
                    {
                        sourceView[foundIndex]["externalID"] = row.IncidentIdentifier;
                    }
                    else { failedRecords.Add(row.SequenceNumber); }
                }

                // Runs once after the loop, so matched rows are saved even when some sequence
                // numbers fail.
                dataHelper.UpdateDataTable();
            }

            return failedRecords;
        }

        /// <summary>
        /// Saves pending changes in the view's underlying table, which after FillGraffitiDataSet
        /// include the export date on every exported row.
        /// </summary>
        public void UpdateGraffitiDb_Export(DataView sourceView)
        {
            using (var dataHelper = new CysalixDataTableHelper(sourceView.Table, this.databaseService))
            {
                dataHelper.UpdateDataTable();
            }
        }

        /// <summary>
        /// Reads an embedded CSV resource into a map; a line "X,Y" maps X to Y, lines without
        /// exactly two fields are skipped, and the first mapping of a repeated key wins.
        /// </summary>
        private Dictionary<string, string> getRoadTypeLookup(string RoadTypeMappingPath)
        {
            var roadTypeLookup = new Dictionary<string, string>();

            // The name must match a resource embedded in this assembly, such as the one
            // GraffitiService passes to FillGraffitiDataSet.
            using (Stream stream = Assembly.GetAssembly(this.GetType()).GetManifestResourceStream(RoadTypeMappingPath))
            using (StreamReader reader = new StreamReader(stream))
            {
                while (!reader.EndOfStream)
                {
                    var line = reader.ReadLine();
                    var mapping = line.Split(',');
                    if (mapping.Length == 2 && !roadTypeLookup.ContainsKey(mapping[0]))
                    {
                        roadTypeLookup.Add(mapping[0], mapping[1]);
                    }
                }
            }

            return roadTypeLookup;
        }

        /// <summary>
        /// Builds the upload data set: one bulk report row, one incident reports row under it, and
        /// under that a report row for each row of the view, each with its own image rows.
        /// </summary>
        public GoodbyeGraffitiDataSet FillGraffitiDataSet(DataView sourceView, string roadTypeMappingPath, BackgroundWorker workerThread)
        {
            var graffitiDataSet = new GoodbyeGraffitiDataSet();

            var roadTypeLookup = getRoadTypeLookup(roadTypeMappingPath);
            
            var bulkGraffitiIncidentReportRow = graffitiDataSet.BulkGraffitiIncidentReport.AddBulkGraffitiIncidentReportRow();
            var incidentReportsRow = graffitiDataSet.IncidentReports.NewIncidentReportsRow();
            // Linking this row to the bulk row before adding it makes the incident reports row a
            // child of the single bulk report.
            incidentReportsRow.BulkGraffitiIncidentReportRow = bulkGraffitiIncidentReportRow;
            graffitiDataSet.IncidentReports.AddIncidentReportsRow(incidentReportsRow);

            int i = 0;

            foreach (DataRowView rowView in sourceView)
            {
                i++;
                var sourceRow = rowView.Row;
                var newRow = graffitiDataSet.GraffitiIncidentReport.NewGraffitiIncidentReportRow();
                // Reports the count of rows processed so far, starting at 1, rather than a
                // percentage; the worker must allow progress reporting.
                workerThread.ReportProgress(i);

                newRow.SequenceNumber = sourceRow.GetPropertyValue<Int32>("uniqueID", -1);
                newRow.ReferenceNumber = sourceRow.GetPropertyValue<string>("externalID", string.Empty);
                newRow.PremiseNumber = sourceRow.GetPropertyValue<string>("PremiseNumber", string.Empty);
                newRow.RoadNumber = sourceRow.GetPropertyValue<string>("RoadNumber", string.Empty);
                newRow.RoadName = sourceRow.GetPropertyValue<string>("RoadName", string.Empty);
                var roadTypeToMap = sourceRow.GetPropertyValue<string>("RoadType", "n/a");
                // Road types found in the lookup are replaced by their mapped value; others,
                // including the fallback "n/a", pass through unchanged.
                newRow.RoadType = roadTypeLookup.ContainsKey(roadTypeToMap) ? roadTypeLookup[roadTypeToMap] : roadTypeToMap;
                newRow.RoadSuffix = sourceRow.GetPropertyValue<string>("RoadSuffix", string.Empty);
                newRow.Suburb = sourceRow.GetPropertyValue<string>("Suburb", string.Empty);
                newRow.State = sourceRow.GetPropertyValue<string>("State", string.Empty);
                // Postcode and DateIdentified are assigned only when present, so null source
                // values leave those typed columns unset.
                if (!sourceRow.IsNull("Postcode")) { newRow.Postcode = sourceRow.GetPropertyValue<Int16>("Postcode"); }
                newRow.NearestCornerStreet = sourceRow.GetPropertyValue<string>("NearestCrossStreet", string.Empty);
                newRow.AssetIdentificationNumber = sourceRow.GetPropertyValue<string>("AssetID", string.Empty);
                newRow.DamagedItem = sourceRow.GetPropertyValue<string>("DamagedItem", string.Empty);
                newRow.DamagedItemDescription = sourceRow.GetPropertyValue<string>("DamagedItemDescription", string.Empty);
                newRow.DamagedItemValue = sourceRow.GetPropertyValue<Int32>("DamagedItemValue", 0);
                newRow.DamageDescription = sourceRow.GetPropertyValue<string>("DamageDescription", string.Empty);
                // getYesNoValue yields Y, N, U, or an empty string for values it does not
                // recognise.
                newRow.IsRecurringDamage = getYesNoValue(sourceRow, "Recurring_Damage");
                newRow.Tag = sourceRow.GetPropertyValue<string>("Tag", string.Empty);
                newRow.ItemUsed = sourceRow.GetPropertyValue<string>("ItemUsed", string.Empty);
                newRow.IsGraffitiRacistOrOffence = getYesNoValue(sourceRow, "IsGraffitiRacistOrOffence");

                if (!sourceRow.IsNull("DateIdentified"))
                { newRow.DateIdentified = sourceRow.GetPropertyValue<DateTime>("DateIdentified"); }
                newRow.SetParentRow(incidentReportsRow);

                graffitiDataSet.GraffitiIncidentReport.AddGraffitiIncidentReportRow(newRow);

                // Stamps the source row, not the upload row, with today's local date at midnight;
                // this is the change UpdateGraffitiDb_Export saves.
                sourceRow["exportDate"] = DateTime.Now.Date;
                // Eight matches the image columns GraffitiIncidentImage_1 to
                // GraffitiIncidentImage_8.
                this.setIncidentImages(sourceRow, graffitiDataSet, newRow, 8);
            }

            return graffitiDataSet;
        }

        private string getYesNoValue(DataRow sourceRow, string fieldName)
        {
            // Example: "Yes" gives "Y", "Unknown" gives "U", "yes" gives an empty string; "U" is
            // the fallback passed for the read.
            var actualValue = sourceRow.GetPropertyValue<string>(fieldName, "U");
            if (IsYesNoValueLookUp.ContainsKey(actualValue)) { return IsYesNoValueLookUp[actualValue]; }
            return string.Empty;
        }

        /// <summary>
        /// Returns the image file's bytes after compressing toward MaxImageSize and saving in the
        /// format of its extension, or null when the file is missing, has no extension, or its
        /// extension gets no format from AttachmentUtilities. A null path throws, and compression
        /// errors are logged with the path and rethrown.
        /// </summary>
        public byte[] imageToString(string path)
        {
            if (path == null) { throw new ArgumentNullException("path"); }
            if (!File.Exists(path)) { return null; }
            if (string.IsNullOrEmpty(Path.GetExtension(path))) { return null; }
            
            // Lowercased so the format lookup sees, for example, .jpg for a file named photo.JPG.
            var imageExtension = Path.GetExtension(path).ToLower();

            if (AttachmentUtilities.GetImageFormat(imageExtension) == null) 
            { 
                logger.Info(Path.GetFileName(path) + " image is not in jpg || png || gif format. ");
                return null; 
            }

            byte[] imageArray;
            try
            {
                using (var image = AttachmentUtilities.CompressImageToTargetSize(path, MaxImageSize))
                {
                    using (var memoryStream = new MemoryStream())
                    {
                        memoryStream.Position = 0;
                        image.Save(memoryStream, AttachmentUtilities.GetImageFormat(imageExtension));
                        imageArray = memoryStream.ToArray();
                    }
                }

                return imageArray;
            }
            catch (Exception ex)
            {
                var exception = string.Format("Error when compressing image {0} \n {1}", path, ex);
                logger.Error(exception);
                throw ex;
            }
        }

        /// <summary>
        /// Adds one Images row for the report even when no image is attached, then one image row
        /// under it for each non-empty image column whose file exists; missing files are logged and
        /// skipped.
        /// </summary>
        private void setIncidentImages(DataRow sourceRow, 
            GoodbyeGraffitiDataSet dataset, 
            GoodbyeGraffitiDataSet.GraffitiIncidentReportRow reportRow, 
            Int32 imageCount)
        {
            var ImagesRow = dataset.Images.AddImagesRow(reportRow);

            for (int i = 1; i <= imageCount; i++)
            {
                var columnName = "GraffitiIncidentImage_" + i;
                if (sourceRow.IsNull(columnName)) { continue; }
                var value = sourceRow.GetPropertyValue<string>(columnName);

                if (string.IsNullOrEmpty(value)) { continue; }
                if (!File.Exists(value))
                {
                    logger.Info(string.Format("Could not locate image : '{0}' of Sequence Number '{1}'.", value, reportRow.SequenceNumber));
                    continue;
                }

                var imageRow = dataset.GraffitiIncidentImage.NewGraffitiIncidentImageRow();
                imageRow.Filename = Path.GetFileName(value);
                // Keeps the extension's case but drops the dot: "photo.JPG" gives "JPG".
                imageRow.FileType = Path.GetExtension(value).TrimStart('.');
                // May be null when imageToString rejects the file's format.
                imageRow.ImageData = this.imageToString(value);
                imageRow.SetParentRow(ImagesRow);

                dataset.GraffitiIncidentImage.AddGraffitiIncidentImageRow(imageRow);
            }
        }
    }
}
