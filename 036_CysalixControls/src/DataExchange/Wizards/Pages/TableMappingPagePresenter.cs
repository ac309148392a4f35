/*
 * Drives the wizard page where source tables are mapped to target tables. It keeps the mapping
 * control pointed at the MappingDetails of whatever TransformationDetails the shared data context
 * holds, and it reloads the control's mappings whenever the selected profile changes. When the
 * page is shown with no mappings and an ImportStrategy target, a source with exactly one table is
 * mapped automatically to a name taken from the import file. On Next, the control performs the
 * mapping and its IgnoreEmptyData setting is copied into the wizard context.
 */
using Cysalix.Common.Util;
using Cysalix.Controls.Wizard;
using Cysalix.DataExchange.Core;
using Cysalix.DataExchange.Core.Util;
using Cysalix.DataExchange.Views.TableMapping;
using Cysalix.ExcelToolkit.DataExchange;
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;

namespace Cysalix.Controls.DataExchange.Wizards.Pages
{
    public class TableMappingPagePresenter : BaseWizardPagePresenter
    {
        internal TableMappingUserControl mainControl
        {
            get { return (TableMappingUserControl)WizardPage.MainControl; }
        }

        private DataExchangeWizardBase wizard
        {
            get { return (DataExchangeWizardBase)Wizard; }
        }

        public TableMappingPagePresenter(DataExchangeWizardBase wizard)
            : this(new TableMappingUserControl(), wizard)
        {
        }

        public TableMappingPagePresenter(TableMappingUserControl mainControl, DataExchangeWizardBase wizard)
            : base(mainControl, wizard)
        {
            wizard.DataContext.TransformationDetailsChanged += importWizard_TransformationDetailsChanged;
            wizard.DataContext.SelectedProfileChanged += wizard_SelectedProfileChanged;

            WizardPage.Title = "Define the table mappings";
            WizardPage.Description = "Define the table mappings";
        }

        private void importWizard_TransformationDetailsChanged(object sender, SimplePropertyChangedEventArgs<TransformationDetails> e)
        {
            // Null details, as set by the source or target page, leave the control on its previous
            // mapping details.
            if (e.NewValue != null)
            {
                mainControl.MappingDetails = e.NewValue.MappingDetails;
            }
        }

        private void wizard_SelectedProfileChanged(object sender, SimplePropertyChangedEventArgs<Cysalix.DataExchange.Core.Profile> e)
        {
            mainControl.ReloadMappings();
        }

        protected override string validatePage()
        {
            if (!mainControl.IsValid)
            {
                return mainControl.GetIsValidErrorMessage;
            }

            return string.Empty;
        }

        protected override bool onNext()
        {
            mainControl.PerformMapping();
            
            wizard.DataContext.IgnoreEmptyData = mainControl.DataContext.IgnoreEmptyData;
            
            return true;
        }

        protected override bool onBack()
        {
            return true;
        }

        protected override void beforeShown()
        {
            // Auto-mapping happens only when nothing is mapped yet, so mappings loaded from a
            // profile or made by hand are never replaced here.
            if (mainControl.MappingDetails.Mappings.IsEmpty())
            {
                var importStrategy = wizard.DataContext.TransformationDetails.TargetStrategy as ImportStrategy;
                if (importStrategy != null)
                {
                    // Example: an import file path ending in Orders.xlsx gives the target table
                    // name Orders.
                    var fileName = Path.GetFileNameWithoutExtension(importStrategy.FilePath);

                    // With several source tables there is no single obvious pairing, so they are
                    // left for the user to map.
                    if (wizard.DataContext.TransformationDetails.SourceStrategy.DataContainer.Tables.Count() == 1)
                    {
                        var sourceTable = wizard.DataContext.TransformationDetails.SourceStrategy.DataContainer.Tables.ElementAt(0);
                        mainControl.MappingDetails.Map(sourceTable.TableName, fileName);
                        mainControl.ReloadMappings();
                    }
                }
            }
        }

        /// <summary>
        /// Passes through to the mapping control's DataFocus; the page stores no value of its own.
        /// </summary>
        public DataFocus DataFocus
        {
            get
            {
                return mainControl.DataFocus;
            }
            set
            {
                mainControl.DataFocus = value;
            }
        }
    }
}
