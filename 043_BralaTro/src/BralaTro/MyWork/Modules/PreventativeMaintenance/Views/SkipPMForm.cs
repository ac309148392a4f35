using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MyData.Components.Control;

using MyData.MyWork.Modules.PreventativeMaintenance.Interface;
using MyData.Util;
using Cysalix.Data.Entity;

namespace MyData.MyWork.Modules.PreventativeMaintenance.Views
{
    public partial class SkipPMForm : MyDataBaseForm
    {
        readonly IDisposable _unit = PreventativeMaintenanceMainPresenter.PreventativeMaintenanceEntityManager.EntityFactory.CreatePersistenceManager();
        readonly MyData.MyWork.Modules.PreventativeMaintenance.Views.PMItemSplitViewWrapper.MeasureType _currentType;
        readonly IPreventativeMaintenanceItem _pmItem;

        private SkipPMForm()
        {
            InitializeComponent();
        }

        public SkipPMForm(PMItemSplitViewWrapper pmItem):this()
        {
            assetIDTextEdit.EditValue = pmItem.Asset.AssetID;
            assetNameTextEdit.EditValue = pmItem.Asset.AssetName;
            programNameTextEdit.EditValue = pmItem.PMProgramName;
            _currentType = pmItem.MeasureTypeType;
            programTypeTextEdit.EditValue = _currentType;
            _pmItem = PreventativeMaintenanceMainPresenter.PreventativeMaintenanceEntityManager.GetObjectByID<IPreventativeMaintenanceItem>(_unit, ((IPersistenceObject)pmItem.PmItemWrapper.PmItem).UniqueId);

            if(_currentType == PMItemSplitViewWrapper.MeasureType.Day)
            {
                lciLastDoneMeter.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                lciUpdateDoneMeter.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                lciCurrentValueMeter.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                lciMeterDueValue.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

                lastDoneDateDateEdit.EditValue = MDUtilities.ConvertToDateTime(pmItem.LastDone);
                updateDoneDueDateEdit.EditValue = MDUtilities.ConvertToDateTime(pmItem.CurrentValue);
                currentValueDateEdit.EditValue = MDUtilities.ConvertToDateTime(pmItem.CurrentValue);
                dueDateEdit.EditValue = MDUtilities.ConvertToDateTime(pmItem.DayDueValue);
            }
            else
            {
                lciLastDoneDateDate.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                lciUpdateDoneDueDate.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                lciCurrentValueDate.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                lciDueDate.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

                lastDoneMeterTextEdit.EditValue = pmItem.LastDone;
                updateDoneMeterTextEdit.EditValue = pmItem.CurrentValue;
                currentValueMeterTextEdit.EditValue = pmItem.CurrentValue;
                dueMeterTextEdit1.EditValue = pmItem.MeterDueValue;
            }
        }

        public SkipPMForm(PMItemDuePredictionWrapper pmItem):this()
        {
            assetIDTextEdit.EditValue = pmItem.Asset.AssetID;
            assetNameTextEdit.EditValue = pmItem.Asset.AssetName;
            programNameTextEdit.EditValue = pmItem.ProgramName;
            switch ((pmItem.Type))
            {
                    case "Meter":
                    _currentType = PMItemSplitViewWrapper.MeasureType.Meter;
                    break;

                    case "Day":
                    _currentType = PMItemSplitViewWrapper.MeasureType.Day;
                    break;
                   
            }

            programTypeTextEdit.EditValue = _currentType;
            _pmItem = PreventativeMaintenanceMainPresenter.PreventativeMaintenanceEntityManager.GetObjectByID<IPreventativeMaintenanceItem>(_unit, ((IPersistenceObject)pmItem.PmItem).UniqueId);

            if (_currentType == PMItemSplitViewWrapper.MeasureType.Day)
            {
                lciLastDoneMeter.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                lciUpdateDoneMeter.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                lciCurrentValueMeter.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                lciMeterDueValue.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

                lastDoneDateDateEdit.EditValue = pmItem.DateLastDone;
                updateDoneDueDateEdit.EditValue = pmItem.DueDate;
                currentValueDateEdit.EditValue = pmItem.DateCurrent;
                dueDateEdit.EditValue = pmItem.DueDate;
            }
            else
            {
                lciLastDoneDateDate.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                lciUpdateDoneDueDate.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                lciCurrentValueDate.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                lciDueDate.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

                lastDoneMeterTextEdit.EditValue = pmItem.MeterLastDone;
                updateDoneMeterTextEdit.EditValue = pmItem.MeterNextDue;
                currentValueMeterTextEdit.EditValue = pmItem.MeterCurrent;
                dueMeterTextEdit1.EditValue = pmItem.MeterNextDue;
            }
        }

        private void SkipPMForm_Load(object sender, EventArgs e)
        {
            if (_currentType == PMItemSplitViewWrapper.MeasureType.Day)
                updateDoneDueDateEdit.Focus();
            else
                updateDoneMeterTextEdit.Focus();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            var confirmed = false;

            if( _currentType == PMItemSplitViewWrapper.MeasureType.Meter )
            {
                int? updateDoneMeter = updateDoneMeterTextEdit.EditValue.ConvertToInt32();

                if(updateDoneMeter == null)
                {
                    XtraMessageBox.Show(this, "Value can not be null", "Invalid value", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                int dueMeter = dueMeterTextEdit1.EditValue.ConvertToInt32(0);

                if(updateDoneMeter <= dueMeter)
                {
                    XtraMessageBox.Show(this, "Value must be greater than last done value", "Invalid value", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                
                int? value = updateDoneMeter - _pmItem.PMProgram.MeterInterval;
                _pmItem.MeterLastDone = value > 0 ? value : 0;
                confirmed = true;
            }
            else if( _currentType == PMItemSplitViewWrapper.MeasureType.Day )
            {
                if(updateDoneDueDateEdit.EditValue == null)
                {
                    XtraMessageBox.Show(this, "Value can not be null", "Invalid value", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                if (lastDoneDateDateEdit.EditValue != null)
                {
                    if (updateDoneDueDateEdit.DateTime <= dueDateEdit.DateTime)
                    {
                        XtraMessageBox.Show(this, "Update date must be later than due date", "Invalid date", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                }

                var i = _pmItem.PMProgram.DaysInterval == null ? 0 : _pmItem.PMProgram.DaysInterval.Value;
                var d = updateDoneDueDateEdit.DateTime.AddDays(-i);
                _pmItem.DateLastDone = d;

                confirmed = true;
            }

            if(confirmed)
            {
                var confirmedDialog = XtraMessageBox.Show(this, "Please click OK to confirm updating the last done value. Warning: this update is not revertible", "Confirm updating...", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
                if (confirmedDialog == DialogResult.OK)
                {
                    PreventativeMaintenanceMainPresenter.PreventativeMaintenanceEntityManager.EntityFactory.CommitChanges(_unit);
                    DialogResult = DialogResult.OK;
                }
                else
                    return;
            }

            Close();
        }

    }
}
