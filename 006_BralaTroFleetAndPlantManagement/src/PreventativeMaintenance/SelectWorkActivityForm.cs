/*
 * A dialog that lets the user choose between a preventative maintenance program's default work
 * activity and its safety check work activity. The constructor fills the two radio items created
 * by the designer with each activity's name and object and preselects the default one. OK copies
 * the chosen item's object into SelectedWorkActivity and closes the form, and the caller reads
 * that property afterwards.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using MyData.Components.Control;
using MyData.MyWork.Entity.XPO;
using MyData.MyWork.Modules.PreventativeMaintenance.Interface;

namespace MyData.FleetAndPlantManagement.PreventativeMaintenance
{
    public partial class SelectWorkActivityForm : MyDataBaseForm
    {
        private const string GENERAL_WORK_ACTIVITY_TEMPLATE = "General Work Activity: {0}";
        private const string SAFETY_CHECK_WORK_ACTIVITY_TEMPLATE = "Safety Check Work Activity: {0}";

        /// <summary>
        /// Gets or sets the selected work activity
        /// </summary>
        public WorkActivity SelectedWorkActivity { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="SelectWorkActivityForm" /> class.
        /// </summary>
        public SelectWorkActivityForm(IPreventativeMaintenanceProgram pmProgram)
        {
            InitializeComponent();

            // Items 0 and 1 are the two created in InitializeComponent, so this must run after
            // that call. Their designer text ending in N/A is replaced here.
            var generalWorkActivity = workActivityRadioGroup.Properties.Items[0];
            generalWorkActivity.Description = string.Format(GENERAL_WORK_ACTIVITY_TEMPLATE, 
                                                            pmProgram.DefaultWorkActivity.WorkActivityName);
            generalWorkActivity.Value = pmProgram.DefaultWorkActivity;
            
            var saftyCheckWorkActivity = workActivityRadioGroup.Properties.Items[1];
            saftyCheckWorkActivity.Description = string.Format(SAFETY_CHECK_WORK_ACTIVITY_TEMPLATE,
                                                               pmProgram.SafetyCheckWorkActivity.WorkActivityName);
            saftyCheckWorkActivity.Value = pmProgram.SafetyCheckWorkActivity;
            
            // Because index 0 is preselected, pressing OK without a change returns the default
            // activity.
            workActivityRadioGroup.SelectedIndex = 0;
        }

        /// <summary>
        /// Handles the Click event of the okButton control.
        /// </summary>
        private void okButton_Click(object sender, System.EventArgs e)
        {
            var radioItem = workActivityRadioGroup.Properties.Items[workActivityRadioGroup.SelectedIndex];
            // The as cast yields null if the stored value is not a WorkActivity.
            SelectedWorkActivity = radioItem.Value as WorkActivity;
            Close();
        }
    }
}
