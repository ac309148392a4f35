/*
 * Specialises the generic summary control for CustomerRequest records. The base constructor
 * receives the names of the properties it works with, and the overrides tell the base each
 * request's status, whether it is outstanding or overdue, and which form opens it. The services
 * arrive later through InitialiseServices and are used only when a detail form is created, so that
 * call has to come before a request is opened.
 */
using System;
using System.Windows.Forms;
using Cysalix.Data.Database;
using MyData.Components.GIS;
using MyData.Components.Search;
using MyData.Components.Services;
using MyData.MyWork.Controls;
using MyData.MyWork.Entity.XPO;

namespace MyData.MyWork.Modules.StartPage
{
    /// <summary>
    /// The customer request summary: the requests in each status, the overdue ones (resolution
    /// due and not closed), and the outstanding ones.
    /// </summary>
    public class WorkManagementSummaryUserControl : WorkManagementSummaryUserControlBase<CustomerRequest>
    {
        private IAssetRegisterService _assetRegisterService;
        private IAssetSearchService _assetSearchService;
        private IGisProductLocator _gisProductLocator;
        private IVariableManagerService _variableManagerService;
        private IDatabaseService _databaseService;

        public WorkManagementSummaryUserControl()
            : base("CustomerRequestID", "Status", "RequestType", "TimeOfReceived", "ResolutionDueTime", "ContactName", "DefectLocation")
        {
        }

        /// <summary>
        /// Until this runs, every service field is null.
        /// </summary>
        public void InitialiseServices(IAssetRegisterService assetRegisterService, IAssetSearchService assetSearchService, IGisProductLocator gisProductLocator,
            IVariableManagerService variableManagerService, IDatabaseService databaseService)
        {
            _assetRegisterService = assetRegisterService;
            _assetSearchService = assetSearchService;
            _gisProductLocator = gisProductLocator;
            _variableManagerService = variableManagerService;
            _databaseService = databaseService;
        }

        protected override WorkManagementProcessStatus GetStatus(CustomerRequest item)
        {
            return item.Status;
        }

        protected override bool IsOutstanding(CustomerRequest item)
        {
            // Every status other than CustomerRequestClosed or ActionNotRequired counts as
            // outstanding.
            return item.Status != WorkManagementProcessStatus.CustomerRequestClosed && item.Status != WorkManagementProcessStatus.ActionNotRequired;
        }

        protected override bool IsOverdue(CustomerRequest item)
        {
            // Compares only the due time with the current clock, and the status is not checked
            // here: a request due an hour ago counts as overdue here whatever its status.
            return item.ResolutionDueTime < DateTime.Now;
        }

        protected override Form CreateDetailForm(CustomerRequest item)
        {
            // The form receives whatever InitialiseServices stored, which is null for each service
            // if it was never called.
            return new CustomerRequestDetailForm(_assetRegisterService, _assetSearchService, _gisProductLocator, item, _databaseService, _variableManagerService);
        }
    }
}
