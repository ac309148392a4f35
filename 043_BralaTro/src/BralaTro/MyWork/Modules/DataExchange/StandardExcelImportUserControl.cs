using System;
using System.Linq;
using System.Windows.Forms;
using Cysalix.Controls.DataExchange.Wizards.Options;
using Cysalix.DataExchange.Core;
using Cysalix.Common.Util;
using log4net;
using MyData.Util;
using Profile = Cysalix.DataExchange.Core.Profile;

namespace MyData.MyWork.Modules.DataExchange
{
    public partial class StandardExcelImportUserControl : UserControl
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof(StandardExcelImportUserControl));

        private ITable workItemDataTable
        {
            get
            {
                // Null until SetTransactionDetails supplies MappingDetails. Only the first target
                // table is mapped.
                return useProfileUserControl1.MappingDetails != null ? useProfileUserControl1.MappingDetails.Target.Tables.ElementAt(0) : null;
            }
        }

        private IDataContainerExchangeStrategy currentExportStrategy;

        private string selectedTable;
        public string SelectedWorkSheet
        {
            get
            {
                return selectedTable;
            }
        }

        public StandardExcelImportUserControl()
        {
            InitializeComponent();
            useProfileUserControl1.FocusedProfileChanged += new EventHandler(useProfileUserControl1_FocusedProfileChanged);
        }



        void useProfileUserControl1_FocusedProfileChanged(object sender, EventArgs e)
        {
            LoadProfile();
        }

        public Profile SelectedProfile
        {
            get
            {
                return useProfileUserControl1.SelectedProfile;
            }
        }

        /// <summary>
        /// Selecting index 0 raises SelectedIndexChanged, which loads the first sheet's headers.
        /// The list is left empty when the container has no tables.
        /// </summary>
        public void updateSheetName(IDataContainerExchangeStrategy exportStrategy)
        {
            currentExportStrategy = exportStrategy;
            sheetNameComboBoxEdit.Properties.BeginUpdate();
            sheetNameComboBoxEdit.Properties.Items.Clear();
            foreach (ITable table in exportStrategy.DataContainer.Tables)
            {
                sheetNameComboBoxEdit.Properties.Items.Add(table.TableName);
            }
            if (sheetNameComboBoxEdit.Properties.Items.Count > 0)
            {
                sheetNameComboBoxEdit.SelectedIndex = 0;
            }
            sheetNameComboBoxEdit.Properties.EndUpdate();
        }

        private void LoadExcelHeaders()
        {
            var tableName = sheetNameComboBoxEdit.SelectedItem.ConvertToString();

            try
            {
                // An empty selection leaves selectedTable and the header list unchanged.
                if (!string.IsNullOrEmpty(tableName))
                {
                    selectedTable = tableName;
                    ITable template = currentExportStrategy.DataContainer[tableName];
                    currentFieldsListBoxControl.BeginUpdate();
                    currentFieldsListBoxControl.Items.Clear();
                    foreach (IColumn col in template.Columns)
                    {
                        currentFieldsListBoxControl.Items.Add(col.DisplayName);
                    }
                    currentFieldsListBoxControl.EndUpdate();
                }
                else
                {
                   logger.WarnFormat("Invalid table name {0} (LoadExcelHeaders)",tableName);
                }
            }
            catch (Exception ex)
            {
                // Failures are only logged, so the header list may keep the previous sheet's
                // columns.
                logger.WarnFormat("Failed to load excel header. Error:{0}", ex.Message);
            }
        }

        private bool loadedProfileChanged;

        public bool LoadedProfileChanged
        {
            get
            {
                return loadedProfileChanged;
            }
        }

        private void sheetNameComboBoxEdit_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            // Only a sheet change made while a profile is selected sets the flag. With no profile,
            // the SelectedIndexChanged handler rebuilds the default mapping itself.
            if (!loadedProfileChanged && useProfileUserControl1.SelectedProfile != null)
            {
                loadedProfileChanged = true;
            }
        }

        private void sheetNameComboBoxEdit_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Once the user has moved away from the profile's sheet, or no profile is selected,
            // the existing mappings no longer fit. They are replaced by a single mapping from the
            // chosen sheet to the target table.
            if (loadedProfileChanged || (useProfileUserControl1.SelectedProfile == null && useProfileUserControl1.MappingDetails != null))
            {
                useProfileUserControl1.MappingDetails.ClearMappings();
                if (workItemDataTable != null)
                {
                    // SelectedWorkSheet still holds the previous sheet here, because
                    // LoadExcelHeaders, which updates it, runs after this block, so the
                    // newly chosen item is used directly.
                    useProfileUserControl1.MappingDetails.Map(sheetNameComboBoxEdit.SelectedItem.ConvertToString(),workItemDataTable.TableName);
                }
            }
            LoadExcelHeaders();
        }

        


        internal void SetTransactionDetails(TransformationDetails transformationDetails, IWizardOptions options)
        {
            useProfileUserControl1.MappingDetails = transformationDetails.MappingDetails;
            useProfileUserControl1.InitialDirectory = options.ProfileOptions.GetProfilePath(transformationDetails);
            useProfileUserControl1.AllowUIChangeProfilePath = options.ProfileOptions.AllowUIChangeProfilePath;
        }

     

        public void LoadProfile()
        {
            if (useProfileUserControl1.SelectedProfile == null)
            {
                // With no profile selected, any existing mapping is dropped and the current sheet
                // is mapped to the target table.
                useProfileUserControl1.MappingDetails.ClearMappings();

                //create default mapping of first sheet in excel to table
                if (workItemDataTable != null)
                {
                    useProfileUserControl1.MappingDetails.Map(SelectedWorkSheet, workItemDataTable.TableName);
                }

            }
            else
            {
                // Detached while the profile's mapping is applied, so selecting the profile's
                // sheet below does not set loadedProfileChanged. The SelectedIndexChanged handler
                // still runs, but with the flag false it loads headers without clearing the
                // mappings just loaded.
                sheetNameComboBoxEdit.EditValueChanging -= sheetNameComboBoxEdit_EditValueChanging;

                // Reset before loading so the next user change of sheet is treated as a departure
                // from the profile.
                loadedProfileChanged = false;

                useProfileUserControl1.MappingDetails.LoadFromProfile(useProfileUserControl1.SelectedProfile);

                //ensure that the sheet name combo has been populated before we try to set the selected value
                if (sheetNameComboBoxEdit.Properties.Items.Contains(((Profile.Mapping)useProfileUserControl1.SelectedProfile.TableMappings[0]).Source))
                {
                    sheetNameComboBoxEdit.SelectedItem = ((Profile.Mapping)useProfileUserControl1.SelectedProfile.TableMappings[0]).Source;
                }

                sheetNameComboBoxEdit.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(sheetNameComboBoxEdit_EditValueChanging);
            }
        }
    }
}
