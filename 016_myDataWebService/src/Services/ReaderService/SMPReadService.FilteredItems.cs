/*
 * Loads customer requests and inspection-asset links through DevExpress XPO criteria, then narrows
 * and orders them in memory with LINQ, and maps each remaining record to a service contract
 * through SMPHelper. Each method opens its own UnitOfWork and builds the contracts before the
 * using block disposes it, so related objects the mapping reads are loaded while the session is
 * live. A numberOfItems of zero or less means no limit, and a positive value keeps only that many
 * after sorting. With no matches each method returns an empty list, never null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.ServiceModel;
using MyData.Util;
using Cysalix.Common;
using DevExpress.Xpo;
using MyData.MyWork.Entity.XPO;
using myDataWebService.Audit;
using myDataWebService.Data;
using myDataWebService.Engine;
using DevExpress.Data.Filtering;
using MyData.Components;
using myDataWebService.Engine.SelviLia.Metadata;
using System.Transactions;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Web;

namespace myDataWebService.Services.ReaderService
{
    public partial class SMPReadService
    {
        /// <summary>
        /// Returns customer requests matched by external type and id without restricting asset
        /// category, most recently received first.
        /// </summary>
        private List<CustomerRequestItemContract> GetCustomerRequestByExternalPluginEmptyCategory(string externalType, string externalId, int numberOfItems = 0)
        {
            using (var unitOfWork = new UnitOfWork())
            {

                // The paired IsClosed test accepts both true and false, so open and closed
                // requests both pass; an empty externalType drops the type test entirely.
                var criteria = string.IsNullOrEmpty(externalType) ?
                    CriteriaOperator.Parse("(IsClosed = ? OR IsClosed = ?)", true, false) : 
                    CriteriaOperator.Parse("ExternalType = ? AND (IsClosed = ? OR IsClosed = ?)", externalType, true, false);
                var customerRequest = new XPCollection<CustomerRequest>(unitOfWork, criteria);

                // The id test runs in memory after the query and is an ordinal, case-sensitive
                // comparison; an empty externalId keeps every loaded request.
                var externalIdList = string.IsNullOrEmpty(externalId) ? customerRequest.ToList() 
                    : customerRequest.Where(item => string.Equals(item.ExternalID, externalId)).ToList();

                // Sorts by TimeOfReceived descending, with InspectionDueTime ascending breaking
                // ties; for example, with 12 matches and numberOfItems 5, the five most recently
                // received requests are kept.
                var assetCustomerRequests = numberOfItems > 0 ? new List<CustomerRequest>(externalIdList.OrderByDescending(item => item.TimeOfReceived).ThenBy(item => item.InspectionDueTime).Take(numberOfItems)) 
                    : new List<CustomerRequest>(externalIdList.OrderByDescending(item => item.TimeOfReceived).ThenBy(item => item.InspectionDueTime));

                var customerRequestItems = new List<CustomerRequestItemContract>();

                if (assetCustomerRequests.Count > 0)
                {
                    // No category metadata exists here, so an empty string is passed where
                    // GetSegregatedCustomerRequests passes the metadata title.
                    customerRequestItems.AddRange(assetCustomerRequests.Select(item => SMPHelper.GenerateCustomerRequestItem(string.Empty, item, string.Empty, true)));
                }

                return customerRequestItems;
            }
        }

        /// <summary>
        /// Returns non-integrated requests that have at least one asset whose AssetCategory equals
        /// the metadata's TableName, optionally also matching externalType.
        /// </summary>
        private List<CustomerRequestItemContract> GetSegregatedCustomerRequests(IXmlBasedMetadata metadata, string externalType, int numberOfItems = 0)
        {
            var assetCustomerRequests = new List<CustomerRequest>();

            using (var unitOfWork = new UnitOfWork())
            {

                // Assets[...] is an XPO collection condition that holds when any linked asset
                // matches; IsIntegrated must be false, while open and closed requests both pass.
                var criteria = string.IsNullOrEmpty(externalType) ? 
                    CriteriaOperator.Parse("Assets[AssetCategory = ?] AND IsIntegrated = ? AND (IsClosed = ? OR IsClosed = ?)", metadata.TableName, false, true, false) : 
                    CriteriaOperator.Parse("Assets[AssetCategory = ?] AND ExternalType = ? AND IsIntegrated = ? AND (IsClosed = ? OR IsClosed = ?)", metadata.TableName, externalType, false, true, false);
                var customerRequest = new XPCollection<CustomerRequest>(unitOfWork, criteria);

                // No sort is applied, so the limit keeps the first items in the collection's own
                // enumeration order.
                assetCustomerRequests = numberOfItems > 0 ? new List<CustomerRequest>(customerRequest.Take(numberOfItems)) : new List<CustomerRequest>(customerRequest);

                var customerRequestItems = new List<CustomerRequestItemContract>();

                if (assetCustomerRequests.Count > 0)
                {
                    customerRequestItems.AddRange(assetCustomerRequests.Select(item => SMPHelper.GenerateCustomerRequestItem(metadata.Title, item, string.Empty, true)));
                }

                return customerRequestItems;
            }
        }

        /// <summary>
        /// Returns pending or completed inspection-asset links for one asset category, optionally
        /// narrowed to one AssetID.
        /// </summary>
        private List<InspectionItemContract> GetFilteredInspectionItems(string assetId, IXmlBasedMetadata metadata, bool isCompleted, int numberOfItems = 0)
        {
            using (var unitOfWork = new UnitOfWork())
            {
                // Pending means both InspectionDate and the parent inspection's CloseTime are
                // null; completed is the opposite case, where either one is set.
                var criteria = !isCompleted ? CriteriaOperator.Parse("Assets.AssetCategory = ? AND (InspectionDate is null AND Inspections.CloseTime is null)", metadata.TableName) :
                    CriteriaOperator.Parse("Assets.AssetCategory = ? AND (InspectionDate is not null OR Inspections.CloseTime is not null)", metadata.TableName);

                var inspectionAssets = new XPCollection<InspectionsAssets>(unitOfWork, criteria);

                List<InspectionsAssets> allInspectionAssets;

                //Filter by AssetId if not empty
                if (!string.IsNullOrEmpty(assetId))
                {
                    // The AssetID match ignores case using the current culture and skips links
                    // whose AssetID is null or empty.
                    if (!isCompleted)
                    {
                        // Pending items come earliest ScheduledDueDate first, with
                        // ScheduledStartDate breaking ties, so a limit keeps the soonest due.
                        allInspectionAssets = numberOfItems <= 0 ? inspectionAssets.Where(item => !string.IsNullOrEmpty(item.Assets.AssetID) && item.Assets.AssetID.Equals(assetId, StringComparison.CurrentCultureIgnoreCase)).OrderBy(item => item.Inspections.ScheduledDueDate).ThenBy(item => item.Inspections.ScheduledStartDate).ToList() :
                            inspectionAssets.Where(item =>
                                !string.IsNullOrEmpty(item.Assets.AssetID) && item.Assets.AssetID.Equals(assetId, StringComparison.CurrentCultureIgnoreCase)).OrderBy(item => item.Inspections.ScheduledDueDate).ThenBy(item => item.Inspections.ScheduledStartDate).Take(numberOfItems).ToList();
                    }
                    else
                    {
                        // Completed items come newest InspectionDate first, so a limit keeps the
                        // most recent inspections.
                        allInspectionAssets = numberOfItems <= 0 ? inspectionAssets.Where(item => !string.IsNullOrEmpty(item.Assets.AssetID) && item.Assets.AssetID.Equals(assetId, StringComparison.CurrentCultureIgnoreCase)).OrderByDescending(item => item.InspectionDate).
                            ToList() :
                            inspectionAssets.Where(item =>
                                !string.IsNullOrEmpty(item.Assets.AssetID) && item.Assets.AssetID.Equals(assetId, StringComparison.CurrentCultureIgnoreCase)).OrderByDescending(item => item.InspectionDate).Take(numberOfItems).ToList();
                    }

                }
                else
                {
                    if (!isCompleted)
                    {
                        // Without an assetId the same orderings apply to every link in the
                        // category.
                        allInspectionAssets = numberOfItems <= 0 ? inspectionAssets.OrderBy(item => item.Inspections.ScheduledDueDate).ThenBy(item => item.Inspections.ScheduledStartDate).ToList() :
                            inspectionAssets.OrderBy(item => item.Inspections.ScheduledDueDate).ThenBy(item => item.Inspections.ScheduledStartDate).Take(numberOfItems).ToList();
                    }
                    else
                    {
                        allInspectionAssets = numberOfItems <= 0 ? inspectionAssets.OrderByDescending(item => item.InspectionDate).ToList() :
                            inspectionAssets.OrderByDescending(item => item.InspectionDate).Take(numberOfItems).ToList();
                    }
                }

                var inspectionItems = new List<InspectionItemContract>();

                if (allInspectionAssets.Count > 0)
                {
                    // Each link is mapped together with the metadata and the class's shared
                    // _databaseReader field.
                    inspectionItems.AddRange(allInspectionAssets.Select(item => SMPHelper.GenerateInspectionItem(metadata, _databaseReader, item)));
                }

                return inspectionItems;
            }
        }
    }
}
