using System;
using Cysalix.Controls;
using Cysalix.Data;
using Cysalix.Integration.Importers.Interfaces;
using MyData.Components.AssetRegister.Archive;
using MyData.Components.AssetRegister.Data.Metadata.Manager;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.AssociatedAssets.Helper;
using MyData.Data.Transform;
using MyData.Components.Security;
using MyData.Components.Services;
using MyData.Core.CoreReporting.DataValidation;
using MyData.Components.Documents.Manager;
using MyData.Components.Documents.Factory;
using MyData.Components.Home.Services;
using MyData.Util.UI.AssetImport;
using MyData.Data.UI.Updater.Factory;
using MyData.Components.AssetRegister.Data.Metadata.Model;
using MyData.Components.Financials.Model;
using MyData.Components.Financials;
using MyData.Components.Search;
using DevExpress.XtraEditors;
using MyData.Data.Database.DAOs;
using MyData.Components.ValuationPeriod.Data;
using MyData.Data.Database.DAOs.Interfaces;
using MyData.Components.ValuationPeriod;
using MyData.Components.ValuationPeriod.Data.Model;
using System.Windows.Forms;
using Cysalix.Data.Database;
using Cysalix.Data.Database.Schema;
using Cysalix.Integration.DataExchange.Core.Services;
using MyData.Components.Financials.Service;
using MyData.Core.CoreReporting.Calculator_Helpers;
using MyData.Components.Components;
using Cysalix.Integration.Importers;
using MyData.Components.Events;
using MyData.Data.UI.ComponentHandlers.AssetRegister.Handler;
using MyData.Core.Search;
using Cysalix.Ioc;
using MyData.Data.Database.Aspects;
using Cysalix.Data.Database.Comparer;
using MyData.Components.ValuationPeriod.Service;
using Cysalix.DataExchange.Core.ProcessingState;
using MyData.Components.Financials.Comparer;
using Cysalix.DataExchange.Core;
using Cysalix.Data.Database.Join;
using MyData.Components.AssetRegister.Archive.Mapper;
using MyData.Components.ValuationPeriod.Validator;
using MyData.Data.Validators;
using Cysalix.DataExchange.Core.Database;
using Cysalix.Data.Database.Query;
using System.Data.Common;
using MyData.Components.AssetImpair.Service;
using MyData.Components.AssetImpair.Model;
using Cysalix.Components.Validation;
using MyData.Core.CoreReporting.DataValidation.Validators;
using MyData.Core.CoreReporting.Data;
using MyData.Core.DataExchange.Valuation.Common;
using MyData.Core.CoreReporting.ReportGeneratorDelegates;
using MyData.Core.CoreReporting.Generators;
using MyData.Components.Documents.Data.Model;
using DevExpress.XtraReports.UI;
using MyData.Components.Documents.Data;
using MyData.Components.AssetRegister.Data.Metadata.Helper;
using MyData.Components.Financials.Mapper;
using MyData.Components.AssetRegister.Data;
using MyData.Components.AssetCondition.Binder;
using MyData.Components.AssetCondition.Formatter;
using MyData.Components.ValuationPeriod.Data.Querier;
using MyData.Util.Reporting;
using MyData.Components.ValuationPeriod.Data.Querier.Interfaces;
using MyData.Components.ValuationPeriod.Factory;
using MyData.Components.ValuationPeriod.Factory.Interfaces;
using MyData.Core.CoreReporting.SSAS_implementation.CRReportLoader;
using MyData.Components.AssetCondition.Data.Metadata.Repository.Impl;
using MyData.Components.Report.Mapper;
using MyData.Components.Defect.Model;
using MyData.Components.Financials.Model.Repository;
using MyData.Components.Financials.Model.Repository.Impl.DB;
using MyData.Components.Defect.Services;
using MyData.Components.ValuationPeriod.Model.Impl;
using Database = Cysalix.Data.Database;
using Cysalix.Data.EntityModel;
using Cysalix.Data.Database.Validator;
using MyData.Components.AssetRegister.Archive.Differ;
using System.Configuration;
using MyData.Components.AssetRegister.Objects;
using Cysalix.Data.DataSet.MemoryTable;
using Cysalix.DataExchange.Core.Common;
using MyData.Components.AssetRegister.Data.UI;
using MyData.Components.Preferences.Services;
using DateTime = System.DateTime;
using MyData.Components.AssetCrud.Service;
using MyData.Components.ValuationPeriod.Model;
using MyData.Components.Security.Impl;
using MyData.Components.Preferences.Model;
using MyData.Core.Dashboard;
using Cysalix.Ioc.Views.Forms;
using MyData.Core.Dashboard.Views;
using MyData.Components.ComponentManager;
using MyData.Core.Properties;
using MyData.Data.Exchange.ExcelToolkit.ExporterPlugins.Advanced;
using Cysalix.Data.DataSet.Plugin.Settings;
using MyData.Components.Messaging.Specific;
using AssetRegisterConfiguration=Cysalix.DataExchange.Configuration.AssetRegisterConfiguration;
using MyData.Core.ExcelToolkit;
using MyData.Components.AssetRegister.Data.UI.Template;
using MyData.Components.AssetRegister.Data.UI.Template.Validator;
using MyData.Components.Entity.Services;
using MyData.Components.Organisation.Services;
using MyData.Components.Unconfirmed.Services;
using MyData.Components.Reporting;
using MyData.Components.Security.Base;

namespace MyData.Core.BulkDelete
{
    [AccessControl(ComponentType.Form, FormName.BULK_DELETE, AccessRight.View)]
    public partial class BulkDeleteService : IBulkDeleteService
    {
        #region ACCESSCONTROL

        /// <summary>
        /// Assigned from outside the class. Visible and Enabled read it without a null check, so it
        /// must be set first.
        /// </summary>
        public ComponentSecurity ComponentSecurity { get; set; }

        /// <summary>
        /// Whether the bulk delete form is shown, taken from the injected security settings.
        /// </summary>
        public bool Visible
        {
            get { return ComponentSecurity.IsVisible; }
        }

        /// <summary>
        /// Whether the current user may run bulk delete, taken from ComponentSecurity.IsPermitted.
        /// </summary>
        public bool Enabled
        {
            get { return ComponentSecurity.IsPermitted; }
        }

        #endregion
    }
}
