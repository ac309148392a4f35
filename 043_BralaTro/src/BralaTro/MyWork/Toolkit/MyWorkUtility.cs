/*
 * Gathers static helpers for MyWork code. Some only build text, such as reference numbers, email
 * bodies and day-and-hour descriptions. Others query the database through the IDatabaseService the
 * caller passes in. The XPO lookups for service level response times and work management assets
 * open their own UnitOfWork sessions. The only shared state is the lazily cached access control
 * manager and two static due-interval settings.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Cysalix.Common.Email;
using Cysalix.Data.Database.DataManager;
using Cysalix.Data.Database;
using MyData.Components.Attachments;
using MyData.Components.Attachments.Data;
using MyData.Components.Security;
using MyData.Data;
using MyData.Util;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using MyData.MyWork.Entity.XPO;
using Cysalix.Common;
using DevExpress.XtraReports.UI;
using System.IO;

namespace MyData.MyWork.Toolkit
{
    
    public static class MyWorkUtility
    {
        /// <summary>
        /// Filled on the first GetCurrentUserContactID call. If the component lookup yields null or
        /// another type, the field stays null and the lookup is tried again on the next call.
        /// </summary>
        private static AccessControlManager _accessControlManager;

        /// <summary>
        /// These auto-properties hold TimeSpan.Zero until something assigns them, and nothing in
        /// this file reads them.
        /// </summary>
        public static TimeSpan CustomerRequestInspectionDueInterval
        { get; set; }

        public static TimeSpan CustomerRequestResolutionDueInterval
        { get; set; }

        /// <summary>
        /// The result is the prefix, then today's local date as ddMMyyyy, then the id zero-padded
        /// to at least six digits. For example, prefix "CR" with id 42 ends in "000042" after the
        /// eight date digits. Ids above 999999 keep all their digits, so the length is not fixed.
        /// </summary>
        internal static string CreateMyWorkReferenceNumber(string prefix, int id)
        {
            StringBuilder referenceNumber = new StringBuilder();

            referenceNumber.AppendFormat("{0}{1}{2}", prefix, DateTime.Now.Date.ToString("ddMMyyyy"), id.ToString("D6"));
            return referenceNumber.ToString();
        }

        internal static string GetCurrentUserContactID()
        {
            if (_accessControlManager == null)
            {
                _accessControlManager = AppToolKit.GetInstance().GetComponent("MyData.Component.AccessControl") as AccessControlManager;
            }

            // Returns null when the component could not be found or no user is logged on, so
            // callers must handle a null contact id.
            if (_accessControlManager != null && _accessControlManager.CurrentUser != null)
            {
                return _accessControlManager.CurrentUser.ContactID;
            }

            return null;
        }

        internal static int GetWorkItemAttachedPhotosCountByWorkItemID(int id, IDatabaseService databaseService)
        {
            // Negative ids return 0 without a query; zero and positive ids are counted.
            if (id < 0)
            {
                return 0;
            }
            // A new data manager and controller are built on every call and asked for the count
            // under owner type "WorkItem" with this id. The document count below repeats this with
            // the documents table.
            PhotoControlAction action = new PhotoControlAction();
            System.Data.DataTable photoTable = new AttachmentsDataSet.PhotosDataTable();
            IDataManager photoManager = new DataTableManager(photoTable, MDDataTableHelper.DefaultCreator.Instance, databaseService);
            PhotoController photoController = new PhotoController(action, photoManager);

            return photoController.GetAttachmentsCountByID("WorkItem", id);
        }

        internal static int GetWorkItemAttachedDocumentsCountByWorkItemID(int id, IDatabaseService databaseService)
        {
            if (id < 0)
            {
                return 0;
            }
            DocumentControlAction action = new DocumentControlAction();
            System.Data.DataTable photoTable = new AttachmentsDataSet.DocumentsDataTable();
            IDataManager documentManager = new DataTableManager(photoTable, MDDataTableHelper.DefaultCreator.Instance, databaseService);
            AttachmentController attachmentController = new AttachmentController(action, documentManager);

            return attachmentController.GetAttachmentsCountByID("WorkItem", id);
        }


        internal static List<string> GetTableColumnNames(string tableName, IDatabaseService databaseService)
        { 
             List<string> columnNames = new List<string>();

             // The table name is concatenated into the SQL text. An empty name, or one with any
             // character other than letters, digits, underscore, dot and square brackets, returns
             // an empty list without touching the database.
             if (string.IsNullOrEmpty(tableName) || !tableName.All(ch => char.IsLetterOrDigit(ch) || ch == '_' || ch == '.' || ch == '[' || ch == ']'))
             {
                 return columnNames;
             }

             StringBuilder sql = new StringBuilder();

             // TOP 1 limits the read to at most one row. The names come from the reader's field
             // metadata, so they are returned even for an empty table.
             sql.Append("SELECT TOP 1 * ");
             sql.Append("FROM ");
             sql.Append(tableName);

             using (DbConnection conn = databaseService.CreateConnection())
             {
                 conn.Open();
                 DbCommand cmd = conn.CreateCommand();
                 cmd.CommandType = CommandType.Text;
                 cmd.CommandText = sql.ToString();
                 using (DbDataReader rdr = cmd.ExecuteReader())
                 {
                     for (int i = 0; i < rdr.FieldCount; i++)
                     {
                         columnNames.Add(rdr.GetName(i));
                     }
                 }
             }
             return columnNames;
         }

        internal static void SendEmail(string email, string contactName, string subject, string bodyMsg, string attachmentPath)
        {
       
            // The attachment is always added, but a To recipient only when an address is given.
            // Example body for contactName "Team": "Hi Team,", a blank line, bodyMsg, a blank
            // line, then "Regards".
            MAPI mapi = new MAPI();
            mapi.AddAttachment(attachmentPath);
            if (!string.IsNullOrEmpty(email))
            {
                mapi.AddRecipientTo(email);
            }
            StringBuilder bodyText = new StringBuilder();
            bodyText.Append("Hi ");
            bodyText.Append(contactName).Append(",");
            bodyText.AppendLine().AppendLine();
            bodyText.Append(bodyMsg).AppendLine().AppendLine();
            bodyText.Append("Regards");
            int nError = mapi.SendMailPopup(subject, bodyText.ToString());

            // Only a positive return code counts as failure. It is shown in a modal stop message
            // box, and nothing is reported back to the caller.
            if (nError > 0)
            {
                MessageBox.Show(string.Format("MAPISendMail failed! {0}", mapi.GetLastError(nError)), "MAPISendMail", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        internal static string GetExportToPdfFileString(XtraReport report, string fileName)
        {
            // Returns the path of a PDF written to the temp folder. It returns null either when
            // fileName is empty or when the export throws, so a null result does not say which
            // happened.
            if (!string.IsNullOrEmpty(fileName))
            {
                try
                {
                    string tempFileName = Path.GetTempPath() + "\\" + fileName + ".pdf";
                    report.ExportToPdf(tempFileName);
                    return tempFileName;
                }
                catch
                {
                    return null;
                }
            }
            return null;
        }

        /// <summary>
        /// Example: (2, 1.5) gives "2 days 1.5 hours" and (1, 1) gives "1 day 1 hour ". Zero takes
        /// the singular, as in "0 day 0 hour ".
        /// </summary>
        internal static string GetTimeSpanDescription(int days, double hours)
        {
            StringBuilder ret = new StringBuilder();
            ret.Append(days);
            ret.Append((days <= 1) ? " day " : " days ");
            ret.Append(hours);
            ret.Append((hours <= 1) ? " hour " : " hours");
            return ret.ToString();
        }

        /// <summary>
        /// Gets the Service Level Response Time via the specified hierarchy and local priority factor
        /// </summary>
        /// <param name="assetCategory"></param>
        /// <param name="defectItem"></param>
        /// <param name="hierarchy"></param>
        /// <param name="localPriorityFactor"></param>
        /// <returns></returns>
        public static ServiceLevelResponseTime GetResponseTime(string assetCategory, ChecklistDefectItem defectItem, string hierarchy, string localPriorityFactor)
        {
            // The result belongs to this new session, not to one of the caller's; to use it in
            // another session, load it again by key there.
            UnitOfWork unitOfWork = new UnitOfWork();

            CriteriaOperator assetCategoryCriteria = CriteriaOperator.Parse("AssetCategory = ?", assetCategory);
            // The defect item is reloaded by Oid into this session so the comparison uses an
            // object of the same session. Null or empty arguments match rows whose column is null,
            // not any row.
            CriteriaOperator defectItemCriteria = defectItem == null ? CriteriaOperator.Parse("DefectItem is null") : CriteriaOperator.Parse("DefectItem = ?", unitOfWork.GetObjectByKey<ChecklistDefectItem>(defectItem.Oid));
            CriteriaOperator hierarchyCriteria = string.IsNullOrEmpty(hierarchy) ? CriteriaOperator.Parse("Hierarchy is null") : CriteriaOperator.Parse("Hierarchy = ?", hierarchy);
            CriteriaOperator localPriorityFactorCriteria = string.IsNullOrEmpty(localPriorityFactor) ? CriteriaOperator.Parse("LocalPriorityFactor is null") : CriteriaOperator.Parse("LocalPriorityFactor = ?", localPriorityFactor);

            GroupOperator groupOperator = new GroupOperator(GroupOperatorType.And);
            groupOperator.Operands.Add(assetCategoryCriteria);
            groupOperator.Operands.Add(defectItemCriteria);
            groupOperator.Operands.Add(hierarchyCriteria);
            groupOperator.Operands.Add(localPriorityFactorCriteria);

            ServiceLevelResponseTime responseTime = unitOfWork.FindObject<ServiceLevelResponseTime>(groupOperator);
            if (responseTime != null)
            {
                return responseTime;
            }

            // With no exact match, the search repeats with the same category, defect item and
            // hierarchy but a null LocalPriorityFactor. Example: factor "High" with no "High" row
            // returns the row whose factor is null, or null if that row is missing too.
            localPriorityFactorCriteria = CriteriaOperator.Parse("LocalPriorityFactor is null");

            groupOperator = new GroupOperator(GroupOperatorType.And);
            groupOperator.Operands.Add(assetCategoryCriteria);
            groupOperator.Operands.Add(defectItemCriteria);
            groupOperator.Operands.Add(hierarchyCriteria);
            groupOperator.Operands.Add(localPriorityFactorCriteria);

            
            return unitOfWork.FindObject<ServiceLevelResponseTime>(groupOperator);
        }



        /// <summary>
        /// Gets the Work Management Asset for the parent asset
        /// </summary>
        /// <param name="unitOfWork"></param>
        /// <param name="assetCategory"></param>
        /// <param name="uniqueID"></param>
        public static WorkManagementAsset GetWorkManagementAsset(UnitOfWork unitOfWork, string assetCategory, int uniqueID)
        {
            // Lookup and creation run in a separate inner session, and a new asset is committed
            // there at once, whether or not the caller later commits unitOfWork. The object is
            // then loaded into the caller's session by Oid.
            UnitOfWork innerUnitOfWork = new UnitOfWork();

            CriteriaOperator criteria = CriteriaOperator.Parse("AssetCategory = ? AND UniqueID = ?", assetCategory, uniqueID);

            WorkManagementAsset asset = innerUnitOfWork.FindObject<WorkManagementAsset>(criteria);

            if (asset != null)
            {
                return unitOfWork.GetObjectByKey<WorkManagementAsset>(asset.Oid);
            }

            asset = new WorkManagementAsset(innerUnitOfWork, assetCategory, uniqueID);

            innerUnitOfWork.CommitChanges();

            return unitOfWork.GetObjectByKey<WorkManagementAsset>(asset.Oid);
        }

        /// <summary>
        /// Gets the Work Management Asset for the work order
        /// </summary>
        /// <param name="unitOfWork"></param>
        /// <param name="workOrderId"></param>
        public static WorkManagementAsset GetWorkManagementAssetByWorkOrder(UnitOfWork unitOfWork, int workOrderId)
        {
            // Matches an asset whose WorkOrders collection holds a work order with this id, and
            // returns null when none does.
            CriteriaOperator assetCriteria = CriteriaOperator.Parse("WorkOrders[WorkOrderID = ?]",
                                                                    workOrderId);
            WorkManagementAsset asset = unitOfWork.FindObject<WorkManagementAsset>(assetCriteria);
            if(asset == null)
                return null;

            return unitOfWork.GetObjectByKey<WorkManagementAsset>(asset.Oid);
        }

        /// <summary>
        /// Get a list of response times based on the asset category
        /// </summary>
        /// <param name="assetCategory"></param>
        /// <returns></returns>
        public static List<ServiceLevelResponseTime> GetResponseTimes(string assetCategory)
        {
            // All rows for the category are loaded into a new session, then sorted by ID in
            // memory.
            UnitOfWork unitOfWork = new UnitOfWork();

            CriteriaOperator assetCategoryCriteria = CriteriaOperator.Parse("AssetCategory = ?", assetCategory);

            return new XPCollection<ServiceLevelResponseTime>(unitOfWork, assetCategoryCriteria).OrderBy(sr=> sr.ID).ToList();
        }
    }

}
