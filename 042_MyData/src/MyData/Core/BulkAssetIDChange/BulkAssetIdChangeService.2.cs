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
using MyData.Core.BulkDelete;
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
using DevExpress.XtraReports.UI;
using DevExpress.XtraEditors;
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
using MyData.Data.UI.IUpdater;
using System.Configuration;
using MyData.Components.AssetRegister.Objects;
using Cysalix.Data.DataSet.MemoryTable;
using Cysalix.DataExchange.Core.Common;
using MyData.Components.AssetRegister.Data.UI;
using MyData.Components.Preferences.Services;
using DateTime = System.DateTime;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using MyData.Components.AssetCrud.Service;
using MyData.Components.ValuationPeriod.Model;
using MyData.Core.CoreReporting.Calculator_Helpers.DepreciationExpense;
using System.Resources;
using System.Xml.Schema;
using Cysalix.Controls;
using Cysalix.Controls.Dialogs;
using Cysalix.Controls.Forms;
using Cysalix.Controls.Layout;
using Cysalix.Controls.Search;
using Cysalix.Data;
using Cysalix.Data.Database;
using Cysalix.Data.Database.Schema.Views;
using Cysalix.Controls.Layout;
using Cysalix.DataExchange.Configuration;
using Cysalix.DataExchange.Configuration.Common;
using Cysalix.DataExchange.Configuration.Query;
using Cysalix.DataExchange.Configuration.Query.Condition;
using Cysalix.DataExchange.Configuration.Query.Reference;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraWizard;
using MyData.Components.AssetRegister.Archive;
using MyData.Components.AssetRegister.Data.Metadata.Manager;
using MyData.Components.Automation.Service;
using MyData.Components.Evaluation.Comparer;
using MyData.Components.Evaluation.Data;
using MyData.Components.Evaluation.Data.Manager;
using MyData.Components.Evaluation.Data.Metadata;
using MyData.Components.Evaluation.Data.UI;
using MyData.Components.Logging;
using MyData.Components.Security;
using MyData.Components.Security.Base;
using MyData.Components.Security.Impl;
using MyData.Components.Security.Impl.DB;
using MyData.Components.Services;
using MyData.Core.CoreReporting;
using MyData.Core.CoreReporting.DataValidation;
using MyData.Core.CoreReporting.DataValidation.Validators;
using MyData.Data.Database.DAOs;
using MyData.Data.Database.DAOs.Interfaces;
using MyData.Data.Transform;
using MyData.Data.UI;
using MyData.Data.UI.Updater.Factory;
using MyData.Data.Validators;
using MyData.Resource;
using MyData.Util;
using MyData.Util.Permission;
using MyData.Util.Reporting;
using MyData.Util.UI;
using MyData.Util.UI.AssetImport;
using MyData.Util.UI.XtraWizard;
using MyData.Components.Financials.Model;
using MyData.Components.Financials;
using MyData.Components.Evaluation;
using LogonProperties=Cysalix.Controls.LogonProperties;
using MyData.Components.Messaging;
using MyData.Core.Dashboard;
using Cysalix.Ioc.Views.Forms;
using MyData.Core.Dashboard.Views;
using MyData.Core.ConfigSetup.Views.Forms;
using MyData.Components.ComponentManager;
using MyData.Core.Properties;
using MyData.Data.Exchange.ExcelToolkit.ExporterPlugins.Advanced;
using Cysalix.Data.DataSet.Plugin.Settings;
using MyData.Core.DataExchange.XlsExporter.UIHandler;
using MyData.Core.DataExchange.XlsImporter;
using MyData.Components.Messaging.Specific;
using AssetRegisterConfiguration=Cysalix.DataExchange.Configuration.AssetRegisterConfiguration;
using MyData.Core.ExcelToolkit;
using MyData.Components.AssetRegister.Data.UI.Template;
using MyData.Components.AssetRegister.Data.UI.Template.Validator;
using MyData.Components.Entity.Services;
using MyData.Components.Organisation.Services;
using MyData.Components.Unconfirmed.Services;
using MyData.Components.Reporting;
using Cysalix.Expression.Evaluator;
using Cysalix.DataExchange.Mapper;
using MyData.Data.UI.Import.Evaluation;
using MyData.Components.AssetCreation.Services;
using MyData.Core.CoreReporting.Calculator_Helpers.Interfaces;
using MyData.Data.Database.DAOs.Impl;

namespace MyData.Core.BulkAssetIDChange
{
    [AccessControl(ComponentType.Form, FormName.BULK_ASSET_ID_CHANGE, AccessRight.View)]
    public partial class BulkAssetIdChangeService : IBulkAssetIdChangeService
    {
        #region ACCESSCONTROL

        /// <summary>
        /// Assigned from outside the class. Visible and Enabled dereference it, so it must be set
        /// before either is read.
        /// </summary>
        public ComponentSecurity ComponentSecurity { get; set; }

        /// <summary>
        /// Whether the bulk asset ID change form should be shown, as decided by the injected
        /// security settings.
        /// </summary>
        public bool Visible
        {
            get { return ComponentSecurity.IsVisible; }
        }

        /// <summary>
        /// Whether the current user may use the bulk asset ID change, taken from
        /// ComponentSecurity.IsPermitted.
        /// </summary>
        public bool Enabled
        {
            get { return ComponentSecurity.IsPermitted; }
        }

        #endregion
    }
}
