/*
 * Decides whether an asset may be disposed or deleted by counting open MyWork records that point
 * at it. These are customer requests not closed, work orders not completed and inspections not
 * closed. Each kind with a nonzero count adds one message tagged "MaintenancePlanning", so an
 * empty result means nothing blocks the asset. The disposal overload only forwards the parent
 * asset's category and id to the main check.
 */
using System;
using System.Data.Common;
using System.Linq;
using Cysalix.Data.Database.XPO;
using Cysalix.Data.Database;
using MyData.Components.AssetDisposal.Data;
using MyData.Components.Services;
using MyData.Components.Validation.Dispose;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using MyData.MyWork.Entity.XPO;
using MyData.Util;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Cysalix.Common;

namespace MyData.MyWork.Validation
{
    public class AssetMyWorkValidator : IDisposeAssetValidator, IDeleteAssetValidator, IDBFactory
    {
        public AssetMyWorkValidator(IDatabaseService databaseService)
        {
            this.DatabaseService = databaseService;
        }
        public ValidationResults Validate(DisposedAssetWrapper disposedAsset, DbConnection connection = null)
        {
            // A null wrapper yields an empty result, which reads as no blockers.
            if (disposedAsset == null)
            {
                return new ValidationResults();
            }

            return this.Validate(disposedAsset.ParentName, disposedAsset.ParentUniqueId, connection);
        }

        public ValidationResults Validate(string assetCategory, int internalID, DbConnection connection = null)
        {
            ValidationResults results = new ValidationResults();

            using (UnitOfWork uow = new UnitOfWork())
            {
                // Customer requests link to assets through a collection. This matches any request
                // with at least one linked asset of this category and id.
                CriteriaOperator criteria = CriteriaOperator.Parse(@"Assets[AssetCategory=?
                    AND UniqueID=?] AND IsClosed=?", assetCategory, internalID, false);

                // Lets the queries run on a connection the caller supplies.
                uow.Connection = connection;

                XPCollection<CustomerRequest> customerRequests = new XPCollection<CustomerRequest>(uow, criteria);

                int activeCrs = customerRequests.Count;
                if (activeCrs > 0)
                {
                    // Example: one open request gives "There is 1 active customer request."; three
                    // give "There are 3 active customer requests."
                    string display = string.Format(
                        activeCrs == 1
                        ? "There is {0} active customer request."
                        : "There are {0} active customer requests.", activeCrs);
                    results.AddResult(new ValidationResult(display, "", "MaintenancePlanning", "", null));
                }

                // A work order points to a single Asset, so this path has no collection brackets.
                criteria = CriteriaOperator.Parse("Asset.AssetCategory = ? AND Asset.UniqueID = ? AND IsCompleted=? "
                    , assetCategory, internalID, false);

                XPCollection<WorkOrder> workTickets = new XPCollection<WorkOrder>(uow, criteria);
                int activeWris = workTickets.Count;
                if (activeWris > 0)
                {
                    string display = string.Format(
                        activeWris == 1
                        ? "There is {0} active work ticket."
                        : "There are {0} active work tickets.", activeWris);
                    results.AddResult(new ValidationResult(display, "", "MaintenancePlanning", "", null));
                }

                // These are asset-inspection link rows, loaded and then counted in memory for
                // inspections still open. Both early returns keep the messages already added, and
                // the using block still disposes the session.
                criteria = CriteriaOperator.Parse("Assets.AssetCategory = ? AND Assets.UniqueID = ?", assetCategory, internalID);
                XPCollection<InspectionsAssets> inspections = new XPCollection<InspectionsAssets>(uow, criteria);
                if (inspections.Count <= 0) {
                    return results;
                }

                int activeInspections = inspections.Count(i => !i.Inspections.IsClosed);
                if (activeInspections <= 0) {
                    return results;
                }

                // Example: 2 open inspections give "There are 2 active inspections."; 1 gives
                // "There is 1 active inspection."
                string activeInspdisplay = string.Format("There {0} {1} active inspection{2}.",
                    (activeInspections == 1 ? "is" : "are"),
                    activeInspections,
                    (activeInspections == 1 ? "" : "s"));
                results.AddResult(new ValidationResult(activeInspdisplay, "", "MaintenancePlanning", "", null));


            
            }
            return results;
        }

        #region IDBFactory Members
        public IDatabaseService DatabaseService
        {
            get;
            set;
        }
        #endregion
    }
}
