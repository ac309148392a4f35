/*
 * Builds a bindable list of validation models over the summary field configurations of one asset
 * category, and backs a modal dialog that edits them. The constructor creates a manager for the
 * category, loads its configurations and wraps each one in a validation model, in order. The
 * dialog opened by LoadUIDialog is given this presenter. Its add, remove and save actions go
 * through the manager and keep the binding list in step. Remove and save catch exceptions and
 * return them as message text, where an empty string means success.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Cysalix.Data.Database;
using MyData.Components.Services;
using MyData.Components.SummaryFieldConfig.SummaryFieldConfigControl.Manager;
using MyData.Components.SummaryFieldConfig.SummaryFieldConfigControl.Model;

namespace MyData.Components.SummaryFieldConfig.SummaryFieldConfigControl.View
{
    public class SummaryFieldConfigViewPresenter : ISummaryFieldConfigViewPresenter
    {
        #region Private Fields

        private readonly IDatabaseService _databaseService;
        private readonly IMessageService _messageService;
        private readonly ISummaryFieldConfigManager _manager;
        /// <summary>
        /// Exposed as Model; each entry wraps one configuration, so adding or removing entries here
        /// changes what any bound grid shows.
        /// </summary>
        private BindingList<SummaryFieldConfigurationValidationModel> _models;

        #endregion

        #region Contructors

        /// <summary>
        /// Used to wrap configurations added later by CreateSummaryFieldConfiguration; the manager
        /// keeps the identifier passed to the constructor, so changing this property affects only
        /// newly wrapped models.
        /// </summary>
        public string AssetCategoryIdentifier { get; set; }

        public SummaryFieldConfigViewPresenter(IDatabaseService databaseService, IMessageService messageService,
            string categoryIdentifier)
        {
            _databaseService = databaseService;
            _messageService = messageService;
            AssetCategoryIdentifier = categoryIdentifier;
            // The manager must load before GetSummaryFieldConfiguration is read below, because the
            // list is built from what the manager holds after this load.
            _manager = new SummaryFieldConfigManager(databaseService, categoryIdentifier);
            _manager.LoadSummaryFieldConfigurations(categoryIdentifier);

            _models = new BindingList<SummaryFieldConfigurationValidationModel>
                          (
                           CreateSummaryFieldConfigValidationModel(_manager.GetSummaryFieldConfiguration(),
                                                                       categoryIdentifier,
                                                                       _databaseService)
                          );
        }

        /// <summary>
        /// Projects each configuration into a validation model that carries the category and
        /// database service, keeping the input order; ToList gives BindingList a concrete list to
        /// wrap.
        /// </summary>
        private IList<SummaryFieldConfigurationValidationModel> CreateSummaryFieldConfigValidationModel(IEnumerable<ISummaryFieldConfiguration> summaryFieldConfigurations, string categoryIdentifier, IDatabaseService databaseService)
        {
            return summaryFieldConfigurations
                        .Select(summaryFieldConfiguration => new SummaryFieldConfigurationValidationModel(summaryFieldConfiguration, categoryIdentifier, databaseService))
                        .ToList();
        }
              
        #endregion

        #region ModelPresenter Impementations

        #region Properties
        public IDatabaseService DatabaseService
        {
            get { return _databaseService; }
        }

        public IMessageService MessageService
        {
            get { return _messageService; }
        }

        public BindingList<SummaryFieldConfigurationValidationModel> Model
        {
            get { return _models; }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// ShowDialog blocks until the form closes, and the using block disposes it afterwards, so
        /// a caller can reload configurations as soon as this returns.
        /// </summary>
        public void LoadUIDialog(IWin32Window parentForm)
        {
            using (var form = new SummaryFieldConfigurationView(this, parentForm))
            {
                form.ShowDialog(parentForm);    
            }
            
        }

        public void CreateSummaryFieldConfiguration()
        {
            // A null result from the manager means nothing was created, and no model is added.
            var summaryFieldConfiguration = _manager.CreateNewSummaryFieldConfiguration();

            if (summaryFieldConfiguration != null)
            {
                _models.Add(new SummaryFieldConfigurationValidationModel(summaryFieldConfiguration, AssetCategoryIdentifier, _databaseService));
            }
        }

        /// <summary>
        /// A null or empty ID does nothing and returns an empty string. The manager removes the
        /// configuration first, so if it throws, the list is left unchanged and the message is
        /// returned.
        /// </summary>
        public string RemoveSelectedSummaryFieldConfiguration(string fieldUniqueID)
        {
            var errorMessage = string.Empty;
            if (!string.IsNullOrEmpty(fieldUniqueID))
            {
                try
                {
                    _manager.RemoveSummaryFieldConfiguration(fieldUniqueID);

                    // The count is read once into i, and the loop breaks right after the removal,
                    // so the shifted indices never matter and only the first matching entry is
                    // removed.
                    for (int i = _models.Count, y = 0; y < i; y++)
                    {
                        var record = _models[y];
                        // IDs are matched as text, so a model whose FieldUniqueID gives "42" from
                        // ToString matches the argument "42".
                        if (record.FieldUniqueID.ToString() == fieldUniqueID)
                        {
                            _models.Remove(record);
                            break;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Puts the exception text after two line breaks when it has any; otherwise it
                    // refers the user to the log.
                    errorMessage = !string.IsNullOrEmpty(ex.Message) ? string.Format("Error occured while Deleting selected Field.{0}{0}Error Details are as Follows: {0}{1}", Environment.NewLine, ex.Message) : string.Format("Error occured while Deleting selected Field.{0}{0}Please Consult Log for more Details.", Environment.NewLine);
                }
            }

            return errorMessage;
        }

        public string SaveAllConfigurations()
        {
            var errorMessage = string.Empty;

            // Collects each distinct configuration once, so a configuration shared by two models
            // is passed to the manager a single time; List.Contains compares with Equals and scans
            // linearly.
            var configList = new List<ISummaryFieldConfiguration>(_models.Count);
            foreach (var fieldConfig in _models)
            {
                if (!configList.Contains(fieldConfig.CurrrentSummaryFieldConfiguration))
                {
                    configList.Add(fieldConfig.CurrrentSummaryFieldConfiguration);
                }
            }

            try
            {
                // With no models, the manager is not called and an empty string is returned.
                if (configList.Count > 0)
                {
                    _manager.SaveAllSummaryFieldConfigurations(configList.ToArray());
                }
            }
            catch (Exception ex)
            {
                errorMessage = !string.IsNullOrEmpty(ex.Message) ? string.Format("Error occured while Savging Summary Field Configurations{0}{0}Error Details are as Follows: {0}{1}", Environment.NewLine, ex.Message) : string.Format("Error occured while Savging Summary Field Configurations{0}{0}Please Consult Log for more Details.", Environment.NewLine);
            }

            return errorMessage;
        }

        #endregion

        #endregion
    }
}
