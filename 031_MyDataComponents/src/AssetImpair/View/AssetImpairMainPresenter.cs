/*
 * Drives the impairment dialog for one asset. The constructor takes two private copies of the
 * selected row, one kept as CurrentRow and one passed on as ImpairedRow. It also works out which
 * valuation components can be impaired and shows an error message if none qualify. Assigning
 * SelectedComponentList builds a view model and a row copy per component. FormResult then asks for
 * audit details and, on OK, Impair wraps each selected component of ImpairedRow in an ImpairData,
 * hands everything to the impairment service and shows the message the service returns.
 */
#region using declarations

using log4net;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using Cysalix.Data.Database;                   
using Cysalix.Controls.AuditControl;
using Cysalix.Common.Util;

using MyData.Components.Helpers;
using MyData.Components.AssetImpair.Service;
using MyData.Components.Security;
using MyData.Components.AssetImpair.View.Model;
using MyData.Components.AssetRegister;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.AuditControl;
using MyData.Components.AssetRegister.Archive;
using MyData.Components.Services;
using MyData.Components.ValuationPeriod;
using MyData.Components.ValuationPatterns.Data.Age;


using MyData.Data;

using EntLibValidation = Microsoft.Practices.EnterpriseLibrary.Validation;


#endregion

namespace MyData.Components.AssetImpair.View
{
    public class AssetImpairMainPresenter : IAssetImpairMainPresenter
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(AssetImpairMainPresenter));
        
        #region private member fields

        private readonly DataRow _currentRow;
        private readonly IAssetCategoryMetadata _assetCategoryMetadata;
        private readonly IImpairmentService _impairmentService;
        /// <summary>
        /// Null until CreateAssetImpairViewModels keeps a component; both view-model accessors
        /// return it as-is.
        /// </summary>
        private IList<IAssetImpairViewModel> _assetImpairViewModelList;
        private IEnumerable<ValuationComponentDescriptor> _selectedComponentList;
        private readonly Form _parentForm;
        /// <summary>
        /// Holds one row copy per kept component, in the same order as the view models; the service
        /// indexes these rows by position against its component dictionary.
        /// </summary>
        private IList<DataRow> _componentDataRows;
        private readonly string _currentRecordAssetId;
        private readonly IAccessControlManager _accessControlManager;

        #endregion

        #region constructor

        public AssetImpairMainPresenter(DataRow currentRow, IAssetCategoryMetadata assetCategoryMetadata, IImpairmentService impairmentService, Form parentForm, IAccessControlManager accessControlManager)
        {
            if (currentRow == null)
            {
                throw new ArgumentNullException("currentRow", "currentRow is null.");
            }

            if (assetCategoryMetadata == null)
            {
                throw new ArgumentNullException("assetCategoryMetadata", "AssetCategoryMetadata is null.");
            }

            // Order matters here. The metadata must be stored before the copies are made,
            // ImpairedRow is copied from the stored copy, and the asset id must be set before
            // CheckHasValuationInfo because its messages include it.
            _assetCategoryMetadata = assetCategoryMetadata;
            _currentRow = CopyRowHelper.CopyRow(currentRow, _assetCategoryMetadata.DataMetadata);
            ImpairedRow = CopyRowHelper.CopyRow(CurrentRow, _assetCategoryMetadata.DataMetadata);
            _impairmentService = impairmentService;
            _parentForm = parentForm;
            _currentRecordAssetId = DataSetHelper.GetPropertyValue<string>(_currentRow, "assetID");
            // The component checks read the caller's row, not the copy. With exactly one valid
            // component, this also assigns SelectedComponentList, which needs _currentRow to be
            // set already.
            ValidComponentList = CheckHasValuationInfo(assetCategoryMetadata, currentRow);
            _accessControlManager = accessControlManager;
        }

        #endregion
        #region IAssetImpairMainPresenter Members

        /// <summary>
		/// Returns the unique id of the current record.
		/// </summary>
		public string CurrentRecordAssetId
		{
			get { return _currentRecordAssetId; }
		}

        /// <summary>
        /// Gets the selected asset row.
        /// </summary>
        public DataRow CurrentRow
        {
            get
            {
                return _currentRow;
            }
        }

        /// <summary>
        /// Gets the impaired asset row.
        /// </summary>
        public DataRow ImpairedRow { get; private set; }

        /// <summary>
        /// Gets number of non age based valuation components.
        /// </summary>
        public int ValidNonAgeBasedComponentCount { get; set; }

        /// <summary>
        ///Gets the selected valid asset components.
        /// </summary>
        public IEnumerable<ValuationComponentDescriptor> ValidComponentList { get; set; }

        /// <summary>
        /// Gets or sets the selected set of asset components.
        /// </summary>
        public IEnumerable<ValuationComponentDescriptor> SelectedComponentList
        {
            get
            {
                return _selectedComponentList;
            }
            set
            {
                // Each assignment runs CreateAssetImpairViewModels, which appends to the existing
                // view-model and row lists.
                _selectedComponentList = value;
                CreateAssetImpairViewModels(this, _selectedComponentList, CurrentRow);
            }
        }

        /// <summary>
        /// Gets the assetImpair view models.
        /// </summary>
        public IList<IAssetImpairViewModel> GetAssetImpairViewModelList
        {
            get
            {
                return _assetImpairViewModelList;
            }
        }

        /// <summary>
        /// Gets the asset category.
        /// </summary>
        public IAssetCategoryMetadata AssetCategoryMetadata
        {
            get
            {
                return _assetCategoryMetadata;
            }
        }
       
        public void FormResult(DialogResult result)
        {
            // Only Cancel exits early; any other dialog result leads on to the audit dialog.
            if (result == DialogResult.Cancel)
            {                
                return;
            }
            
            // The audit dialog works on ImpairedRow, and its view model is what the service later
            // writes onto the asset row through AuditHelper.
            ICysalixAuditPopupViewPresenter cysalixAuditPopupViewPresenter = new CysalixAuditPopupViewPresenter(_assetCategoryMetadata, ImpairedRow, _accessControlManager);
            var auditResult = cysalixAuditPopupViewPresenter.LoadAuditDialog(_parentForm, OperationType.Impairment);
            if (auditResult == DialogResult.OK)
            {
                Impair(ImpairedRow, cysalixAuditPopupViewPresenter.ControlPresenter.AuditViewModel, _selectedComponentList);
            }
            else
            {
                MessageBox.Show("Impair asset operation is not successful.", "Operation Aborted", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }           
        }

        /// <summary>
        /// Create an updated asset from current asset data and current user input.
        /// </summary>
        /// <param name="impairedRow"></param>
        /// <param name="auditViewModel"></param>
        /// <param name="selectedComponentList"></param>
        public void Impair(DataRow impairedRow, IAuditViewModel auditViewModel, IEnumerable<ValuationComponentDescriptor> selectedComponentList)
        {
            IImpairmentContext impairmentContext = new ImpairmentContext();

            // The dictionary is keyed by descriptor, so a component listed twice makes Add throw.
            // Every ImpairData wraps the same impairedRow and reads its own component's columns
            // from it.
            Dictionary<ValuationComponentDescriptor, IImpairData> impairComponentData = new Dictionary<ValuationComponentDescriptor, IImpairData>();
            IImpairData componentImpairData;

            foreach (ValuationComponentDescriptor component in selectedComponentList)
            {
                componentImpairData = new ImpairData(impairedRow, component);
                impairComponentData.Add(component, componentImpairData);
            }

            impairmentContext.ImpairComponentData = impairComponentData;
            impairmentContext.AssetAuditViewModel = auditViewModel;
                        
            string impairResult;

            try
            {
                // If no row copies were ever made, _componentDataRows is null and the service's
                // argument check throws, which is handled by the catch below.
                impairResult = _impairmentService.Impair(_assetCategoryMetadata, _currentRecordAssetId, impairmentContext, _componentDataRows);
            }
            catch (Exception ex)
            {
                // The format arguments are ordered id, message, newline, so the placeholders put
                // the exception message on a new line after the id.
                var message = string.Format("Impairing of asset [{0}] failed because:{2}{1}", _currentRecordAssetId, ex.Message, Environment.NewLine);
                Logger.Warn(message);
                AmbientContexts.MessageService.ShowMessage(message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (impairResult != null)
            {
                // The service's success text contains "successfully", so it matches this
                // case-sensitive check; its failure texts do not match and are shown as errors.
                if (impairResult.Contains("success"))
                {
                    AmbientContexts.MessageService.ShowMessage(impairResult, MessageBoxButtons.OK, MessageBoxIcon.Information); 
                    Logger.Info(impairResult);
                }
                else
                {
                    AmbientContexts.MessageService.ShowMessage(impairResult, MessageBoxButtons.OK, MessageBoxIcon.Error); 
                    Logger.Warn(impairResult);
                }
            }
        }

        /// <summary>
        /// Gets the asset impair view models.
        /// </summary>
        /// <returns></returns>
        public IEnumerable<IAssetImpairViewModel> GetAssetImpairViewModels()
        {
            return _assetImpairViewModelList;
        }

        /// <summary>
        /// Gets the valid non age based asset components
        /// </summary>
        /// <param name="assetCategoryMetadata">Asset metadata.</param>
        /// <param name="currentRow">Current datarow selected for impairing.</param>
        /// <returns></returns>
        private IEnumerable<ValuationComponentDescriptor> GetValidNonAgeBasedComponents(IAssetCategoryMetadata assetCategoryMetadata, DataRow currentRow)
        {
            // The constructor rejects null metadata, so this branch is not reached from there; a
            // null result would make the caller's foreach throw.
            if (assetCategoryMetadata == null)
            {
                return null;
            }

            // ToList runs isValidNonAgeBasedComponent once per component, here, rather than each
            // time the result is enumerated.
            return assetCategoryMetadata.ValuationOutputs
                .Where(component => isValidNonAgeBasedComponent(component, currentRow))
                .ToList();
        }

        /// <summary>
        /// Checks whether the asset component is a valid non age based component.
        /// </summary>
        /// <param name="component">Asset component.</param>
        /// <param name="currentRow">Current datarow selected for impairing.</param>
        private bool isValidNonAgeBasedComponent(ValuationComponentDescriptor component, DataRow currentRow)
        {
            var componentAquisitionDate = currentRow.GetPropertyValue<DateTime>(component.AcqusitionDate);
            string componentValuationPattern = currentRow.GetPropertyValue<string>(component.Pattern);

            // A component is kept only if its valuation pattern is set and is not a system
            // pattern, and its acquisition date is not DateTime.MinValue; failing any check
            // excludes it.
            if (string.IsNullOrEmpty(componentValuationPattern))
            {
                return false;
            }

            if (SystemPatterns.IsSystemPattern(componentValuationPattern))
            {
                return false;
            }

           if (componentAquisitionDate == DateTime.MinValue)
            {
                //component doesn't have an acquistion date.
                return false;
            }
            return true;
        }

        /// <summary>
        /// Gets the valid asset components.
        /// </summary>
        /// <param name="assetCategoryMetadata">Asset metadata.</param>
        /// <param name="currentRow">Current datarow selected for impairing.</param>
        /// <returns></returns>
        private IEnumerable<ValuationComponentDescriptor> CheckHasValuationInfo(IAssetCategoryMetadata assetCategoryMetadata, DataRow currentRow)
        {
            // isAllRequiredTrue turns false when a component with positive values lacks all three
            // of condition, useful life and residual percentage; it only changes which message is
            // shown.
            bool isAllRequiredTrue = true;
            IList<ValuationComponentDescriptor> validComponentList = new List<ValuationComponentDescriptor>();
            ValidNonAgeBasedComponentCount = 0;

            foreach (var component in GetValidNonAgeBasedComponents(assetCategoryMetadata, currentRow))
            {
                bool isInfoSupplied = false;
                bool isComponentComplete = true;

                //accept a component only if it has a replacment value and written down value > 0
                double resolvedWrittenDownValue = DataSetHelper.GetPropertyValue<double>(currentRow, component.RV);
                double unitRateReplacement = DataSetHelper.GetPropertyValue<double>(currentRow, component.URR);
                if (unitRateReplacement > 0 && resolvedWrittenDownValue > 0)
                {
                    isInfoSupplied = true;
                    string componentCondition = DataSetHelper.GetPropertyValue<string>(currentRow, component.Spi);
                    double compnentUsefulLife = DataSetHelper.GetPropertyValue<double>(currentRow, component.UL);
                    double componentResidualPercentage = DataSetHelper.GetPropertyValue<double>(currentRow, component.ResidualPercentage);
                    
                    // A component is rejected only when all three inputs are empty. For example, a
                    // null condition with useful life 20 and residual 0 still passes.
                    if (componentCondition == null && compnentUsefulLife == 0 && componentResidualPercentage == 0)
                    {
                        //one component has a value that's missing.
                        isComponentComplete = false;
                        isAllRequiredTrue = false;
                    }
                }

                if (isInfoSupplied == true)
                {
                    if (isComponentComplete == true)
                    {
                        ValidNonAgeBasedComponentCount++;
                        validComponentList.Add(component);
                    }
                }                
            }

            // When components were rejected for missing inputs and none passed, ValidComponentList
            // is returned unchanged, which is null when called from the constructor.
            if (isAllRequiredTrue == false && ValidNonAgeBasedComponentCount == 0)
            {
                var message = "Unable to impair asset " + _currentRecordAssetId + " using the impair wizard.";
                AmbientContexts.MessageService.ShowMessage(message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.Warn(message);
                return ValidComponentList;
            }

            // When no component had positive values and none was rejected as incomplete, this
            // message is shown instead, and an empty list is stored below.
            if (ValidNonAgeBasedComponentCount == 0)
            {
                var message = "Asset " + _currentRecordAssetId + " should have at least one component with a unit value and a replacement value greater than zero to impair.";
                AmbientContexts.MessageService.ShowMessage(message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Logger.Warn(message);
            }

            // A single valid component is selected automatically, which builds its view model and
            // row copy immediately.
            if (ValidNonAgeBasedComponentCount == 1)
            {
                SelectedComponentList = validComponentList;
            }

            ValidComponentList = validComponentList;            
            return ValidComponentList;
        }

        private void CreateAssetImpairViewModels(IAssetImpairMainPresenter presenter, IEnumerable<ValuationComponentDescriptor> componentDescriptors, DataRow currentRow)
        {            
            foreach (ValuationComponentDescriptor component in componentDescriptors)
            {
                // The valuation date is read as a string, and only a null result skips the
                // component, leaving it without a view model or row copy.
                var date = DataSetHelper.GetPropertyValue<string>(currentRow, component.ValuationDate);
                if (date != null)
                {                    
                    IAssetImpairViewModel assetImpairViewModel = new AssetImpairViewModel(presenter, component);
                    if (_assetImpairViewModelList == null)
                    {
                        _assetImpairViewModelList = new List<IAssetImpairViewModel>();
                    }
                    _assetImpairViewModelList.Add(assetImpairViewModel);

                    // Each kept component gets its own copy of CurrentRow, so the service can
                    // evaluate each component on a separate row.
                    DataRow row = CopyRowHelper.CopyRow(currentRow, AssetCategoryMetadata.DataMetadata);
                    if (_componentDataRows == null)
                    {
                        _componentDataRows = new List<DataRow>();
                    }
                    _componentDataRows.Add(row);
                }
            }
        }              
        #endregion

    }
}
