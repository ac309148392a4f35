/*
 * Loads the treatment rows recorded against one parent asset for the current financial year, and
 * shows them in a modal selection dialog. The constructor stores the parent identity and the
 * user-entered treatment date and cost, then runs the query at once to fill Model.
 * CreateTreatmentSelectionRecord reruns the same query into the existing list. SelectedTreatment
 * starts as null and is exposed for others to set, along with read-only access to the user's date
 * and cost.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Cysalix.Common.Util;
using Cysalix.Data.Database;
using MyData.Components.ValuationPeriod;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using MyData.Components.Services;
using System.Data;
using System.ComponentModel;
using MyData.Data;
using MyData.Util;

namespace MyData.Components.TreatmentSelection
{
    public class TreatmentSelectionPresenter : ITreatmentSelectionPresenter
    {
        #region Private Fields

        private readonly IDatabaseService _databaseService;
        private readonly IMessageService _messageService;

        private readonly DatabaseRepository _treatmentRepository;
        private BindingList<TreatmentSelectionRecord> _model;
        /// <summary>
        /// Together with _parentUniqueId, this identifies the parent asset whose treatments are
        /// listed.
        /// </summary>
        private readonly string _parentCategoryIdentifier;
        private readonly int _parentUniqueId;
        /// <summary>
        /// User-entered values passed in by the caller and only exposed read-only through
        /// UserTreatmentDate and UserTreatmentCost.
        /// </summary>
        private readonly DateTime? _userTreatmentDate;
        private readonly Decimal _userTreatmentCost;

        #endregion

        #region Contructors

        public TreatmentSelectionPresenter(DatabaseRepository repository,
            string categoryIdentifier,
            int uniqueId,
            DateTime? treatmentDate,
            decimal treatmentCost,
            IDatabaseService databaseService,
            IMessageService messageService)
        {
            SelectedTreatment = null;
            _treatmentRepository = repository;
            _parentCategoryIdentifier = categoryIdentifier;
            _parentUniqueId = uniqueId;
            _userTreatmentDate = treatmentDate;
            _userTreatmentCost = treatmentCost;
            _databaseService = databaseService;
            _messageService = messageService;
            _model = new BindingList<TreatmentSelectionRecord>(GeTreatmentSelectionRecords());
        }

        /// <summary>
        /// Returns an empty list when there is no repository or no category identifier. A new list
        /// is built on each call.
        /// </summary>
        public IList<TreatmentSelectionRecord> GeTreatmentSelectionRecords()
        {
            var treatmentSelectionRecordList = new List<TreatmentSelectionRecord>();
            if (_treatmentRepository != null && !string.IsNullOrEmpty(_parentCategoryIdentifier))
            {
                string whereClause;
                Dictionary<string, object> parameters;
                // An int always turns into non-empty text, so this branch runs whenever the outer
                // check passes.
                if (!string.IsNullOrEmpty(_parentUniqueId.ToString()))
                {
                    // Keeps rows for this parent whose treatment date falls in the current
                    // financial year or is missing, and whose triggeredByCapWorks is '0' or null.
                    whereClause = string.Format(" parentID = @parentUniqueId and parentName = @parentCategoryIdentifier and ((treatmentDate between @fyStartDate and @fyEndDate) or (treatmentDate is null)) and (triggeredByCapWorks = '0' or triggeredByCapWorks is null) ");
                    parameters = new Dictionary<string, object>
                            {
                                { "@parentUniqueId", _parentUniqueId },
                                { "@parentCategoryIdentifier", _parentCategoryIdentifier }
                            };
                    // Both bounds come from FinancialYearHelper's current financial year and are
                    // sent as parameters for the between clause.
                    parameters.Add("@fyStartDate", FinancialYearHelper.Instance.GetFinancialYearStartDate(FinancialYearHelper.Instance.CurrentFinancialYear));
                    parameters.Add("@fyEndDate", FinancialYearHelper.Instance.GetFinancialYearEndDate(FinancialYearHelper.Instance.CurrentFinancialYear));                    

                    // A connection is opened and disposed on each call, so each reload queries the
                    // database again.
                    using (var connection = _databaseService.CreateConnection())
                    {
                        connection.Open();
                        var table = _treatmentRepository.GetRows(new WherePackage(whereClause, parameters), connection);
                        // A null table yields the empty list.
                        if (table != null)
                        {
                            foreach (DataRow dr in table.Rows)
                            {
                                // Maps each row to a record; the uniqueID column becomes
                                // TreatmentID as text, and the optional columns fall back to 0 or
                                // an empty string.
                                var matrix = new TreatmentSelectionRecord
                                {
                                    TreatmentID = dr["uniqueID"].ToString(),
                                    ProgramName = dr.GetPropertyValue<string>("ProgramName"),
                                    TreatmentName = dr.GetPropertyValue<string>("treatmentName"),
                                    TreatmentType = dr.GetPropertyValue<string>("treatmentType"),                                    
                                    ActualTreatmentCost = dr.GetPropertyValue<decimal>("treatmentCost"),
                                    JobNumber = dr.GetPropertyValue<string>("treatmentJobNo"),
                                    DateBuilt = dr.GetPropertyValue<DateTime>("dateBuilt"),
                                    CapitalAddition = dr["capitalAddition"] != null ? dr.GetPropertyValue<double>("capitalAddition") : 0,
                                    ComponentName = dr["treatmentComponentName"] != null ? dr.GetPropertyValue<string>("treatmentComponentName") : string.Empty,
                                    PredictedValuationMatrix = dr["predictedValuationMatrix"] != null ? dr.GetPropertyValue<string>("predictedValuationMatrix") : string.Empty,
                                    PredictedUsefulLife = dr["predictedUsefulLife"] != null ? dr.GetPropertyValue<double>("predictedUsefulLife") : 0,
                                    PredictedResidualPercentage = dr["predictedResidualPercentage"] != null ? dr.GetPropertyValue<double>("predictedResidualPercentage") : 0,
                                    PredictedDisposalOption = dr["predictedDisposalOption"] != null ? dr.GetPropertyValue<int>("predictedDisposalOption") : 0
                                };

                                var dateTreatment = dr.GetPropertyValue<DateTime>("treatmentDate");
                                // DateTime.MinValue from GetPropertyValue is treated as having no
                                // date and becomes null.
                                matrix.TreatementDate = dateTreatment == DateTime.MinValue ? (DateTime?)null : dateTreatment;

                                treatmentSelectionRecordList.Add(matrix);
                            }
                        }
                    }
                }
            }
            return treatmentSelectionRecordList;
        }

        #endregion

        #region Public Setters and Getters

        public BindingList<TreatmentSelectionRecord> Model
        {
            get { return _model; }
        }

        #endregion

        #region Public Methods

        public DialogResult ShowTreatmentSelectionView(IWin32Window parentForm)
        {
            // The form receives this presenter; the using block disposes it after the modal dialog
            // closes, and the dialog's result is returned.
            using (var form = new TreatmentSelectionView(this))
            {
                return form.ShowDialog(parentForm);
            }
        }

        /// <summary>
        /// Only replaces the model when the new query returns rows. An empty result keeps the old
        /// list; otherwise the existing list is cleared and refilled, so views bound to it show
        /// the new rows.
        /// </summary>
        public void CreateTreatmentSelectionRecord()
        {
            var treatments = GeTreatmentSelectionRecords();
            if ((treatments != null) && (treatments.Count > 0))
            {
                if (_model == null)
                {
                    _model = new BindingList<TreatmentSelectionRecord>(treatments);
                }
                else
                {
                    _model.Clear();
                    foreach (var treatment in treatments)
                    {
                        _model.Add(treatment);
                    }
                }
            }            
        }

        #endregion

        #region TreatmentSelection Presenter Implementations

        /// <summary>
        /// Set to null in the constructor; nothing in this class assigns it afterwards.
        /// </summary>
        public ITreatmentSelectionRecord SelectedTreatment { get; set; }
        public DateTime? UserTreatmentDate
        {
            get { return _userTreatmentDate; }
        }

        public Decimal UserTreatmentCost
        {
            get { return _userTreatmentCost; }
        }
        #endregion

        #region Model Presenter Implementations

        public IMessageService MessageService
        {
            get { return _messageService; }
        }

        #endregion
    }
}
