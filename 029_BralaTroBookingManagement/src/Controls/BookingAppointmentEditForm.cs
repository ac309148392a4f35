/*
 * Edits a scheduler appointment as a booking, working through BookingAppointmentFormController,
 * which holds the edited copy. The constructor reads the booking and asset behind the appointment,
 * and UpdateForm copies the controller's values into the editors. A nesting counter stops editor
 * change handlers from writing back while the form fills itself. The date and time handlers push
 * edits into the controller, and UpdateIntervalControls then redraws all four interval editors
 * from it. OK runs the qualification, asset-availability and conflict checks in that order, and
 * only if all pass does it copy every editor into the controller and call ApplyChanges.
 */
using System;
using System.Data;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraReports.UI;
using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.UI;
using MyData.Components.Search;
using MyData.Components.Services;
using log4net;
using System.Linq;
using Cysalix.Common.Util;
using Cysalix.Controls.ComboBox;
using Cysalix.Data.ComboBox.Data;
using MyData.BookingManagement.Entity;
using MyData.BookingManagement.Entity.XPO;
using MyData.BookingManagement.Reports;
using Cysalix.Data.Database;
using MyData.Components.Attachments;
using MyData.Components.Attachments.Data;
using MyData.Components.Component;
using MyData.Components.Control;
using MyData.Data;
using MyData.Util;
using System.Xml;
using Cysalix.Data.Database.DataManager;

namespace MyData.BookingManagement.Controls
{
	/// <summary>
	/// Modal dialog that returns DialogResult.OK only after okButton_Click has applied the changes;
	/// Cancel, or Close when read-only, leaves the controller untouched.
	/// </summary>
	public class BookingAppointmentEditForm : MyDataBaseForm
    {
        #region Constants

        /// <summary>
        /// This form name is paired with each of the three combo names below to build the
        /// ComboBoxCollectionIdentifier that the constructor assigns to the matching combo.
        /// </summary>
        private const string MDCB_FORM_NAME = "BookingForm";
        private const string OUT_DETAIL_CONDITION_COMBOBOX = "outDetailConditionMDCB";
        private const string IN_DETAIL_CONDITION_COMBOBOX = "inDetailConditionMDCB";
        private const string HIRE_TYPE_COMBOBOX = "hireTypeMDCB";

        #endregion

        /// <summary>
        /// UpdateForm uses this to turn the controller's LabelId into a label object.
        /// </summary>
        protected AppointmentStorage Appointments { get { return _schedulerControl.Storage.Appointments; } }

        private readonly Booking _currentBooking;
        /// <summary>
        /// True only when an existing appointment has RecurrenceIndex 0.
        /// </summary>
        private readonly bool _isFirstOcurrence;
        /// <summary>
        /// Decides whether UpdateForm shows the real booking ID or -1.
        /// </summary>
        private readonly bool _isBookingBase;
        /// <summary>
        /// Set from the loaded booking or from the asset search. It is written into the controller
        /// on OK, compared in CheckIsAssetAvailable and passed when a work ticket is created.
        /// </summary>
        private DatabaseAsset _currentAsset;
        /// <summary>
        /// True while any SuspendUpdate call lacks a matching ResumeUpdate; handlers and
        /// UpdateIntervalControls check it to avoid feedback loops.
        /// </summary>
        protected bool IsUpdateSuspended { get { return _suspendUpdateCount > 0; } }

        private readonly SchedulerControl _schedulerControl;
        private readonly IAssetRegisterService _assetRegisterService;
        private readonly BookingManager _bookingManager;
        private readonly Appointment _appointment;
        private bool _openRecurrenceForm;
        /// <summary>
        /// Nesting depth of SuspendUpdate; ResumeUpdate never lowers it below zero.
        /// </summary>
        int _suspendUpdateCount = 0;
        private readonly bool _isNewAppointment;
        /// <summary>
        /// Holds the edited appointment copy. Every value the form shows is read from it, and OK
        /// writes the values back through it.
        /// </summary>
        private readonly BookingAppointmentFormController _controller;
        private readonly IDatabaseService _databaseService;


        private IContainer components;

        private CheckEdit addDayCheckEdit;
        private TimeEdit endTimeEdit;
        private TimeEdit startTimeEdit;
        private DateEdit endDateEdit;
        private DateEdit startDateEdit;

        private Label lblBookingID;
        private Label lblStart;
        private Label lblLabel;
        private AppointmentLabelEdit labelAppointmentLabelEdit;
        private TextEdit subjectTextEdit;
        private Label lblSubject;
        private SimpleButton recurrenceButton;
        private SimpleButton cancelButton;
        private SimpleButton okButton;
        private Label lblEnd;
        private ButtonEdit assetIDTextEdit;
        private Label label1;
        private TextEdit assignedAssetCategoryTextEdit;
        private Label label2;
        private PanelControl panelControl1;
        private Label label3;
        private CheckEdit outDetailQualificationCheckEdit;
        private DateEdit outDetailsDateEdit;
        private MemoEdit outDetailConditionDetailsMemoEdit;
        private MyData.Components.MDComboBoxNS.MDComboBox outDetailConditionMdComboBox;
        private LabelControl labelControl4;
        private LabelControl labelControl6;
        private LabelControl labelControl5;
        private LabelControl labelControl3;
        private DateEdit inDetailsDateEdit;
        private MemoEdit inDetailsConditionDetailMemoEdit;
        private MyData.Components.MDComboBoxNS.MDComboBox inDetailsConditionMdComboBox;
        private LabelControl labelControl8;
        private LabelControl labelControl7;
        private GroupControl groupControl1;
        private GroupControl groupControl2;
        private Components.Contact.ContactButtonEdit hirerButtonEdit;
        private Label label4;
        private SimpleButton printButton;
        private MyData.Controls.AutoIdTextBox.AutoIdTextBox autoIdTextBox;
        private Label label5;
        private TextEdit segmentAmenityTextEdit;
        private DevExpress.XtraEditors.PictureEdit pictureEdit;
        private TextEdit jobNumberTextEdit;
        private Label label6;
        private SimpleButton createWorkTicketButton;
        private Components.MDComboBoxNS.MDComboBox hireTypeComboBoxEdit;

		/// <summary>
		/// InitializeComponent must run before the branches below, because they set printButton and
		/// may call UpdateIntervalControls, which use the designer-created controls.
		/// </summary>
		public BookingAppointmentEditForm(IAssetRegisterService assetRegisterService, SchedulerControl control,
			Appointment appointment, bool openRecurrenceForm, bool isReadonly, IDatabaseService databaseService)
		{
            _assetRegisterService = assetRegisterService;

			_bookingManager = AppToolKit.GetInstance().GetComponent("MyData.BookingManagement.BookingManager") as BookingManager;
            _openRecurrenceForm = openRecurrenceForm;

		    _controller = new BookingAppointmentFormController(control, appointment);
		    _databaseService = databaseService;

			_appointment = appointment;
			_schedulerControl = control;
            InitializeComponent();

            if (!control.Storage.Appointments.IsNewAppointment(appointment))
            {
                _isNewAppointment = false;
                // _isBookingBase is worked out before the fallback to the recurrence pattern. An
                // occurrence whose booking is found only through its pattern therefore keeps
                // _isBookingBase false, and its ID is shown as -1.
                _isFirstOcurrence = appointment.RecurrenceIndex == 0;
                _currentBooking = appointment.GetSourceObject(control.Storage) as Booking;
                if(_isFirstOcurrence) _isBookingBase = true;
                else _isBookingBase = _currentBooking != null;
                // A non-base occurrence may carry no source object of its own, so the booking is
                // taken from its recurrence pattern.
                if (_currentBooking == null && !appointment.IsBase)
                    _currentBooking = appointment.RecurrencePattern.GetSourceObject(control.Storage) as Booking;
                if (_currentBooking != null) _currentAsset = _currentBooking.DatabaseAsset;                

                if (_currentBooking != null) 
                    _controller.BookingID = _currentBooking.ID;

                // Printing needs _currentBooking, so it is offered only for stored appointments.
                printButton.Enabled = true;
            }
            else
            {
                _isNewAppointment = true;
                printButton.Enabled = false;
                // A new appointment has no stored booking, so -1 marks it as unsaved.
                _controller.BookingID = -1;
                // New appointments are forced to all-day. The counter is still zero at this point,
                // so UpdateIntervalControls really redraws and hides the time editors.
                if (!_controller.AllDay)
                {
                    _controller.AllDay = true;
                    UpdateIntervalControls();
                }
            }            

            // The counter is raised while read-only mode and the combo collections are set up, so
            // any interval refresh these steps trigger returns early.
            SuspendUpdate();
            if(isReadonly)
                SetDialogReadonly();

            outDetailConditionMdComboBox.Properties.CollectionIdentifier =
                new ComboBoxCollectionIdentifier(MDCB_FORM_NAME, OUT_DETAIL_CONDITION_COMBOBOX, true);

            inDetailsConditionMdComboBox.Properties.CollectionIdentifier =
                new ComboBoxCollectionIdentifier(MDCB_FORM_NAME, IN_DETAIL_CONDITION_COMBOBOX, true);

            hireTypeComboBoxEdit.Properties.CollectionIdentifier =
                new ComboBoxCollectionIdentifier(MDCB_FORM_NAME, HIRE_TYPE_COMBOBOX, true);

            ResumeUpdate();
			
			// Called after ResumeUpdate has brought the counter back to zero, so the final
			// UpdateIntervalControls inside UpdateForm takes effect.
			UpdateForm();
		}

		private void SetDialogReadonly()
		{
            // SetControlChildrenReadonly only visits direct children, so each container that holds
            // editors is passed in separately.
            SetControlChildrenReadonly(this);
            SetControlChildrenReadonly(panelControl1);
            SetControlChildrenReadonly(groupControl1);
            SetControlChildrenReadonly(groupControl2);
            recurrenceButton.Enabled = false;
            // With OK hidden, the dialog can only be left through the cancel button, which keeps
            // DialogResult.Cancel and is relabelled Close.
            okButton.Visible = false;
            cancelButton.Text = "Close";
		}

	    private void SetControlChildrenReadonly(Control control)
	    {
	        foreach (var child in control.Controls)
	        {
	            // ButtonEdit is tested before TextEdit because it derives from TextEdit. Popup
	            // editors such as the date and time edits therefore match here and also have their
	            // buttons disabled.
	            if (child is ButtonEdit)
                {
                    (child as ButtonEdit).Properties.ReadOnly = true;

                    foreach (EditorButton btn in (child as ButtonEdit).Properties.Buttons)
                    {
                        btn.Enabled = false;
                    }
                }
                else if (child is TextEdit)
                {
                    (child as TextEdit).Properties.ReadOnly = true;
                }
                else if (child is CheckEdit)
                {
                    (child as CheckEdit).Properties.ReadOnly = true;
                }
	        }
	    }

		void recurrenceButton_Click(object sender, EventArgs e)
		{
			OnRecurrenceButton();
		}

		void OnRecurrenceButton()
		{
			ShowRecurrenceForm();
		}

		private void ShowRecurrenceForm()
		{
			// With recurrence unsupported the button does nothing at all, not even an interval
			// refresh.
			if (!_schedulerControl.SupportsRecurrence)
				return;

			// The references are taken before PrepareToRecurrenceEdit so that, after OK, a
			// reference comparison can tell whether applying the recurrence swapped the edited
			// copy.
			Appointment initialEditedAppointment = _controller.EditedAppointmentCopy;
			Appointment initialEditedPattern = _controller.EditedPattern;
			Appointment controllerCopy = _controller.PrepareToRecurrenceEdit();

			var frm = new AppointmentRecurrenceForm(controllerCopy, _schedulerControl.OptionsView.FirstDayOfWeek, _controller) { LookAndFeel = { ParentLookAndFeel = LookAndFeel.ParentLookAndFeel } };
			// Abort means the user removed the recurrence, OK applies the edited pattern copy, and
			// any other result changes nothing.
			var result = frm.ShowDialog(this);
			frm.Dispose();
			if (result == DialogResult.Abort)
				_controller.RemoveRecurrence();
			else if (result == DialogResult.OK)
			{
				_controller.ApplyRecurrence(controllerCopy);
				// The whole form is refilled only when the controller now holds a different
				// appointment object.
				if (_controller.EditedAppointmentCopy != initialEditedAppointment)
					UpdateForm();
			}
			// Runs on every path so the interval editors reflect any start or end shift the
			// recurrence change caused.
			UpdateIntervalControls();
		}

        void startDateEdit_EditValueChanged(object sender, EventArgs e)
		{
			// The date part of the date editor and the time part of the time editor are combined,
			// for example 3 Mar plus 09:30 gives 3 Mar 09:30. The refresh that follows redraws all
			// four editors from the controller, which may have moved the end with the start.
			if (!IsUpdateSuspended)
				_controller.DisplayStart = startDateEdit.DateTime.Date + startTimeEdit.Time.TimeOfDay;
			UpdateIntervalControls();
		}

        void startTimeEdit_EditValueChanged(object sender, EventArgs e)
		{
			// Same combination as the start date handler; either editor changing re-derives the
			// full start.
			if (!IsUpdateSuspended)
				_controller.DisplayStart = startDateEdit.DateTime.Date + startTimeEdit.Time.TimeOfDay;
			UpdateIntervalControls();
		}

        void endTimeEdit_EditValueChanged(object sender, EventArgs e)
		{
			// While the form is filling itself, end edits are ignored completely, including the
			// validity check.
			if (IsUpdateSuspended)
				return;
			// An end earlier than the start is rejected by putting the editor back to the
			// controller's current end. For example, with a 10:00 start, typing 09:00 on the same
			// day restores the previous end time.
			if (IsIntervalValid())
				_controller.DisplayEnd = endDateEdit.DateTime.Date + endTimeEdit.Time.TimeOfDay;
			else
				endTimeEdit.EditValue = new DateTime(_controller.DisplayEnd.TimeOfDay.Ticks);
		}

        void endDateEdit_EditValueChanged(object sender, EventArgs e)
		{
			if (IsUpdateSuspended)
				return;
			if (IsIntervalValid())
				_controller.DisplayEnd = endDateEdit.DateTime.Date + endTimeEdit.Time.TimeOfDay;
			else
				endDateEdit.EditValue = _controller.DisplayEnd.Date;
		}

		bool IsIntervalValid()
		{
			// Unlike the handlers, this adds the time to the full DateTime of the date editor, not
			// its Date. An end equal to the start counts as valid.
			DateTime Start = startDateEdit.DateTime + startTimeEdit.Time.TimeOfDay;
			DateTime End = endDateEdit.DateTime + endTimeEdit.Time.TimeOfDay;
			return End >= Start;
		}


        void checkAllDay_CheckedChanged(object sender, EventArgs e)
        {
            // This also fires when UpdateForm sets Checked; it then writes back the same value,
            // and the refresh returns early because updates are suspended.
            _controller.AllDay = addDayCheckEdit.Checked;
            UpdateIntervalControls();
        }

        private void assetIDTextEdit_Properties_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Kind == ButtonPredefines.Plus)
            {
                // Only the AssetsAssigned event feeds a choice back; the form is closed after the
                // modal dialog returns.
                SearchBaseForm form = _bookingManager.CreateAssetSearchForm(_appointment);
                form.AssetsAssigned += AssignedAssetsUserControl_AssetsAssigned;
                form.ShowDialog(this);
                form.Close();
            }
            else if (e.Button.Kind == ButtonPredefines.Delete)
            {
                // Passing null takes the empty branch of the handler, which clears the
                // controller's asset.
                this.AssignedAssetsUserControl_AssetsAssigned(null, false);
                pictureEdit.EditValue = null;
            }
        }

        private void AssignedAssetsUserControl_AssetsAssigned(IEnumerable<AssignedSearchAsset> assets, bool isArchiveDate)
        {
            // The sequence is turned into an array once so it is not enumerated twice; null
            // becomes an empty array.
            var arrayedEnumeration = assets as AssignedSearchAsset[] ?? (assets != null ? assets.ToArray() : new AssignedSearchAsset[0]);
            if (assets != null && arrayedEnumeration.Length > 0)
            {
                //There can be only one asset...                
                foreach (AssignedSearchAsset asset in arrayedEnumeration)
                {
                    var assetUniqueId = asset.AssetUniqueID;
                    var assetID = asset.AssetID;
                    // The asset is rebuilt from its category identifier and unique ID, the same
                    // pair CheckIsAssetAvailable compares.
                    _currentAsset = new DatabaseAsset(asset.AssetCategoryIdentifier, assetUniqueId);
                    _controller.Asset = _currentAsset;
                    assignedAssetCategoryTextEdit.EditValue =
                        _assetRegisterService.GetAssetCategoryByIdentifier(asset.AssetCategoryIdentifier).UIMetadata.
                            DisplayName;
                    assetIDTextEdit.EditValue = assetID;
                    pictureEdit.EditValue = RetrieveFirstPhoto(asset.AssetCategoryIdentifier, assetUniqueId, assetID);
                    var assetCategory = _assetRegisterService.GetAssetCategoryByIdentifier(asset.AssetCategoryIdentifier);
                    CysalixDataTableHelper dataTableHelper =
                        new CysalixDataTableHelper(assetCategory.DataMetadata.ToDataTable(),
                                                   x => x.ColumnName == "segmentID",
                                                   _databaseService);
                    // The connection is opened here and released by the using block after the
                    // single fill.
                    using (var connection = _databaseService.CreateConnection())
                    {
                        connection.Open();
                        // The filter is formatted from the unique ID, for example 42 gives
                        // "uniqueID = 42".
                        WherePackage wherePackage = new WherePackage(string.Format("{0} = {1}", "uniqueID", assetUniqueId));
                        dataTableHelper.FillDataTable(wherePackage, connection);
                        // Only the first returned row supplies the segment; with no rows, the
                        // segment field keeps its previous text.
                        if (dataTableHelper.DataTable.Rows.Count > 0)
                        {
                            DataRow row = dataTableHelper.DataTable.Rows[0];
                            segmentAmenityTextEdit.EditValue = DataSetHelper.GetPropertyValue<string>(row, "segmentID");
                        }
                    }
                }
            }
            else
            {
                // Only the controller is cleared here; the asset text fields are left as they
                // were.
                _controller.Asset = null;
            }
        }

        /// <summary>
        /// Calls nest, so every SuspendUpdate must be matched by one ResumeUpdate, as the
        /// try/finally blocks below do.
        /// </summary>
        protected void SuspendUpdate() { _suspendUpdateCount++; }
        protected void ResumeUpdate() { if (_suspendUpdateCount > 0) _suspendUpdateCount--; }

		/// <summary>
		/// Fills every editor from the controller while suspended, so the change handlers do not
		/// write the half-filled values back.
		/// </summary>
		void UpdateForm()
		{
			SuspendUpdate();
			try
			{
				// subject:
				subjectTextEdit.Text = _controller.Subject;

				//Label:
				labelAppointmentLabelEdit.Label = Appointments.Labels[_controller.LabelId];
                
				//start | end dates and times:
				startDateEdit.DateTime = _controller.DisplayStart.Date;
				endDateEdit.DateTime = _controller.DisplayEnd.Date;
				// Times are shown as a DateTime holding only the time-of-day ticks, matching what
				// the end handlers restore.
				startTimeEdit.Time = new DateTime(_controller.DisplayStart.TimeOfDay.Ticks);
				endTimeEdit.Time = new DateTime(_controller.DisplayEnd.TimeOfDay.Ticks);

				addDayCheckEdit.Checked = _controller.AllDay;
                labelAppointmentLabelEdit.Storage = _schedulerControl.Storage;



			    //Booking Id
                if (_isBookingBase)
                    autoIdTextBox.EditValue = _controller.BookingID;
                else
                    autoIdTextBox.EditValue = -1;
			    //Asset
			    if (_currentBooking != null && _currentBooking.Asset != null)
			    {
                    // The asset fields are filled only when a loaded booking has an asset;
                    // otherwise they keep whatever the editors already show.
                    assignedAssetCategoryTextEdit.EditValue = _currentBooking.Asset.AssetCategoryLabel;
                    assetIDTextEdit.EditValue = _currentBooking.Asset.AssetID;
			        segmentAmenityTextEdit.EditValue = _currentBooking.Asset.Segment;
			        pictureEdit.EditValue = RetrieveFirstPhoto(_currentBooking.Asset.AssetCategory, _currentBooking.DatabaseAsset.UniqueId, _currentBooking.Asset.AssetID);
			    }
				
				//controller values need to be initialized here in case OK is not clicked
                hireTypeComboBoxEdit.EditValue = _controller.HireType;

				jobNumberTextEdit.EditValue = _controller.JobNumber;

				hirerButtonEdit.EditValue = _controller.HirerDetailID;

				outDetailsDateEdit.EditValue = _controller.OutDetailDate;

				outDetailQualificationCheckEdit.EditValue = _controller.OutDetailAppropriateQualificationsChecked;

				outDetailConditionMdComboBox.EditValue = _controller.OutDetailCondition;

				outDetailConditionDetailsMemoEdit.EditValue = _controller.OutDetailConditionDetails;

				inDetailsDateEdit.EditValue = _controller.InDetailDate;

				inDetailsConditionMdComboBox.EditValue = _controller.InDetailCondition;

				inDetailsConditionDetailMemoEdit.EditValue = _controller.InDetailConditionDetails;

			}
			finally
			{
				// Resuming in finally keeps the counter balanced even if a lookup throws.
				ResumeUpdate();
			}

			// Called after resuming so it can redraw; if UpdateForm itself ran inside an outer
			// suspension, this refresh is skipped.
			UpdateIntervalControls();
		}

	    /// <summary>
	    /// Builds a new photo controller over an empty photos table for each call and returns the
	    /// first photo for the asset.
	    /// </summary>
	    private Image RetrieveFirstPhoto(string assetCategory, int uniqueID, string assetID)
	    {
            PhotoControlAction action = new PhotoControlAction();
	        DataTable dataTable = new AttachmentsDataSet.PhotosDataTable();
            IDataManager dataManager = new DataTableManager(dataTable, MDDataTableHelper.DefaultCreator.Instance, _databaseService);
	        PhotoController controller = new PhotoController(action, dataManager);
            controller.Initialise(new PhotoControl(controller), MDUtilities.MDPSharedDirPath);

	        return controller.GetFirstPhoto(assetCategory, uniqueID, assetID);
	    }

		/// <summary>
		/// Redraws the interval editors from the controller; suspending around the writes stops the
		/// editors' change handlers from writing back.
		/// </summary>
		protected virtual void UpdateIntervalControls()
		{
			if (IsUpdateSuspended) return;
			SuspendUpdate();
			try
			{
				startDateEdit.EditValue = _controller.DisplayStart.Date;
				endDateEdit.EditValue = _controller.DisplayEnd.Date;
				startTimeEdit.EditValue = new DateTime(_controller.DisplayStart.TimeOfDay.Ticks);
				endTimeEdit.EditValue = new DateTime(_controller.DisplayEnd.TimeOfDay.Ticks);
				// For an all-day booking only the dates are shown and editable.
				startTimeEdit.Visible = !_controller.AllDay;
				endTimeEdit.Visible = !_controller.AllDay;
				startTimeEdit.Enabled = !_controller.AllDay;
				endTimeEdit.Enabled = !_controller.AllDay;
			}
			finally
			{
				ResumeUpdate();
			}
		}

	
	    void okButton_Click(object sender, EventArgs e)
        {
            //1. Check qualification checked
            if (outDetailsDateEdit.EditValue != null && !outDetailQualificationCheckEdit.Checked)
            {
                XtraMessageBox.Show(this, "Please check qualification before closing the booking form", "Qualification not checked", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            //1.5. Check the booking/hiring period does not conflict with another booking
            if(!CheckIsAssetAvailable())
            {
                XtraMessageBox.Show(this, "The asset has been booked out. Please check the availability over the same time range.", "The asset has been booked out", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            //2. Check for a conflicting appointment
            if (!_controller.IsConflictResolved()) return;

            //3. Set Booking properties
            _controller.Subject = subjectTextEdit.Text;
            // Every saved booking is marked Busy, whatever status it had before.
            _controller.SetStatus(AppointmentStatus.CreateInstance(AppointmentStatusType.Busy));
            _controller.SetLabel(labelAppointmentLabelEdit.Label);
            _controller.AllDay = addDayCheckEdit.Checked;
            // The interval is rebuilt from the editors in the same date-plus-time way the change
            // handlers use.
            _controller.DisplayStart = startDateEdit.DateTime.Date + startTimeEdit.Time.TimeOfDay;
            _controller.DisplayEnd = endDateEdit.DateTime.Date + endTimeEdit.Time.TimeOfDay;

            //Asset
            _controller.Asset = _currentAsset;

            //hirer details
            _controller.HirerDetailID = hirerButtonEdit.EditValue == null ? (int?)null : hirerButtonEdit.EditValue.ConvertToInt32();

            //hire type
            _controller.HireType = hireTypeComboBoxEdit.EditValue == null ? null : hireTypeComboBoxEdit.EditValue.ConvertToString();
            
            //job number
            _controller.JobNumber = jobNumberTextEdit.EditValue == null ? null : jobNumberTextEdit.EditValue.ConvertToString();

            //out detail date
            _controller.OutDetailDate = outDetailsDateEdit.EditValue == null ? (DateTime?)null : outDetailsDateEdit.EditValue.ConvertToDateTime();

            //out detail condition
            _controller.OutDetailCondition = outDetailConditionMdComboBox.EditValue == null ? null : outDetailConditionMdComboBox.EditValue.ConvertToString();

            //out detail condition detail
            _controller.OutDetailConditionDetails = outDetailConditionDetailsMemoEdit.EditValue == null ? null : outDetailConditionDetailsMemoEdit.EditValue.ConvertToString();

            //in detail date
            _controller.InDetailDate = inDetailsDateEdit.EditValue == null ? (DateTime?)null : inDetailsDateEdit.EditValue.ConvertToDateTime();

            //in detail condition
            _controller.InDetailCondition = inDetailsConditionMdComboBox.EditValue == null ? null : inDetailsConditionMdComboBox.EditValue.ConvertToString();

            //in detail condition detail
            _controller.InDetailConditionDetails = inDetailsConditionDetailMemoEdit.EditValue == null ? null : inDetailsConditionDetailMemoEdit.EditValue.ConvertToString();

            //out detail qualification checked
            _controller.OutDetailAppropriateQualificationsChecked = outDetailQualificationCheckEdit.Checked;

            // ApplyChanges runs only after every property has been set, so the stored appointment
            // receives the full set of edits at once.
            _controller.ApplyChanges();
            
            // Setting DialogResult closes the modal dialog and reports success to the caller.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Returns false when another appointment in the time range of the edited booking holds the
        /// same asset, matched by category and unique ID. With no asset selected it always returns true.
        /// </summary>
        private bool CheckIsAssetAvailable()
        {
            //check for conflicting appointments in the same time period
            AppointmentBaseCollection appointments = _schedulerControl.Storage.GetAppointments(
                _controller.EditedAppointmentCopy.Start, _controller.EditedAppointmentCopy.End, false);
            foreach (Appointment appt in appointments)
            {
                // The edited appointment is skipped by comparing positions in the fetched
                // collection; if it is not in the collection, IndexOf gives -1 and nothing is
                // skipped.
                if (appointments.IndexOf(_appointment) == appointments.IndexOf(appt)) continue;
                // For an existing occurrence, an entry with the same recurrence pattern and index
                // is the same occurrence and is not counted as a clash.
                if (_isNewAppointment || _appointment.RecurrencePattern == null || _appointment.RecurrencePattern != appt.RecurrencePattern || _appointment.RecurrenceIndex != appt.RecurrenceIndex)
                {
                    // Other appointments carry their asset in the "DatabaseAsset" custom field;
                    // entries without one are never counted as clashes.
                    DatabaseAsset otherAsset = appt.CustomFields["DatabaseAsset"] as DatabaseAsset;
                    if (otherAsset != null && _currentAsset != null && _currentAsset.AssetCategory == otherAsset.AssetCategory &&
                        _currentAsset.UniqueId == otherAsset.UniqueId)
                    {
                        return false;
                    }

                }
            }

            return true;
        }

        #region Print Events
        private void printButton_Click(object sender, EventArgs e)
        {
            // The report is built from the booking loaded in the constructor, not from unsaved
            // edits on the form.
            BookingDetailsReport report = new BookingDetailsReport(_currentBooking);
            report.ShowPreview();
        }
        #endregion Print Events

        private void createWorkTicketButton_Click(object sender, EventArgs e)
        {
            // The manager is looked up by name in the constructor and may be null; then the button
            // does nothing. The current asset is passed even when none is selected.
            if (_bookingManager != null)
            {
                _bookingManager.CreateWorkTicketForBooking(_currentAsset);
            }
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Only managed components are released, and only on an explicit dispose.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            this.addDayCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.endTimeEdit = new DevExpress.XtraEditors.TimeEdit();
            this.startTimeEdit = new DevExpress.XtraEditors.TimeEdit();
            this.endDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.startDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.lblBookingID = new System.Windows.Forms.Label();
            this.lblStart = new System.Windows.Forms.Label();
            this.lblLabel = new System.Windows.Forms.Label();
            this.labelAppointmentLabelEdit = new DevExpress.XtraScheduler.UI.AppointmentLabelEdit();
            this.subjectTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.lblSubject = new System.Windows.Forms.Label();
            this.recurrenceButton = new DevExpress.XtraEditors.SimpleButton();
            this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
            this.okButton = new DevExpress.XtraEditors.SimpleButton();
            this.lblEnd = new System.Windows.Forms.Label();
            this.assetIDTextEdit = new DevExpress.XtraEditors.ButtonEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.assignedAssetCategoryTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.jobNumberTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.hirerButtonEdit = new MyData.Components.Contact.ContactButtonEdit();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.outDetailQualificationCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.outDetailsDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.inDetailsDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.outDetailConditionMdComboBox = new MyData.Components.MDComboBoxNS.MDComboBox();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.outDetailConditionDetailsMemoEdit = new DevExpress.XtraEditors.MemoEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.inDetailsConditionMdComboBox = new MyData.Components.MDComboBoxNS.MDComboBox();
            this.inDetailsConditionDetailMemoEdit = new DevExpress.XtraEditors.MemoEdit();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.createWorkTicketButton = new DevExpress.XtraEditors.SimpleButton();
            this.printButton = new DevExpress.XtraEditors.SimpleButton();
            this.autoIdTextBox = new MyData.Controls.AutoIdTextBox.AutoIdTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.segmentAmenityTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.pictureEdit = new DevExpress.XtraEditors.PictureEdit();
            this.hireTypeComboBoxEdit = new MyData.Components.MDComboBoxNS.MDComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.addDayCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.endTimeEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.startTimeEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.endDateEdit.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.endDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.startDateEdit.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.startDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelAppointmentLabelEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.subjectTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.assetIDTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.assignedAssetCategoryTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.jobNumberTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hirerButtonEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.outDetailQualificationCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.outDetailsDateEdit.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.outDetailsDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inDetailsDateEdit.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inDetailsDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.outDetailConditionMdComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.outDetailConditionDetailsMemoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inDetailsConditionMdComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inDetailsConditionDetailMemoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.autoIdTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.segmentAmenityTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hireTypeComboBoxEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // addDayCheckEdit
            // 
            this.addDayCheckEdit.Location = new System.Drawing.Point(131, 186);
            this.addDayCheckEdit.Name = "addDayCheckEdit";
            this.addDayCheckEdit.Properties.Caption = "All day event";
            this.addDayCheckEdit.Size = new System.Drawing.Size(88, 19);
            this.addDayCheckEdit.TabIndex = 23;
            this.addDayCheckEdit.CheckedChanged += new System.EventHandler(this.checkAllDay_CheckedChanged);
            // 
            // endTimeEdit
            // 
            this.endTimeEdit.EditValue = new System.DateTime(2006, 3, 28, 0, 0, 0, 0);
            this.endTimeEdit.Location = new System.Drawing.Point(244, 155);
            this.endTimeEdit.Name = "endTimeEdit";
            this.endTimeEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.endTimeEdit.Size = new System.Drawing.Size(88, 20);
            this.endTimeEdit.TabIndex = 21;
            this.endTimeEdit.EditValueChanged += new System.EventHandler(this.endTimeEdit_EditValueChanged);
            // 
            // startTimeEdit
            // 
            this.startTimeEdit.EditValue = new System.DateTime(2006, 3, 28, 0, 0, 0, 0);
            this.startTimeEdit.Location = new System.Drawing.Point(244, 129);
            this.startTimeEdit.Name = "startTimeEdit";
            this.startTimeEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.startTimeEdit.Size = new System.Drawing.Size(88, 20);
            this.startTimeEdit.TabIndex = 19;
            this.startTimeEdit.EditValueChanged += new System.EventHandler(this.startTimeEdit_EditValueChanged);
            // 
            // endDateEdit
            // 
            this.endDateEdit.EditValue = new System.DateTime(2005, 11, 25, 0, 0, 0, 0);
            this.endDateEdit.Location = new System.Drawing.Point(132, 155);
            this.endDateEdit.Name = "endDateEdit";
            this.endDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.endDateEdit.Properties.VistaDisplayMode = DevExpress.Utils.DefaultBoolean.True;
            this.endDateEdit.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.endDateEdit.Size = new System.Drawing.Size(96, 20);
            this.endDateEdit.TabIndex = 20;
            this.endDateEdit.EditValueChanged += new System.EventHandler(this.endDateEdit_EditValueChanged);
            // 
            // startDateEdit
            // 
            this.startDateEdit.EditValue = new System.DateTime(2005, 11, 25, 0, 0, 0, 0);
            this.startDateEdit.Location = new System.Drawing.Point(132, 129);
            this.startDateEdit.Name = "startDateEdit";
            this.startDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.startDateEdit.Properties.VistaDisplayMode = DevExpress.Utils.DefaultBoolean.True;
            this.startDateEdit.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.startDateEdit.Size = new System.Drawing.Size(96, 20);
            this.startDateEdit.TabIndex = 18;
            this.startDateEdit.EditValueChanged += new System.EventHandler(this.startDateEdit_EditValueChanged);
            // 
            // lblBookingID
            // 
            this.lblBookingID.Location = new System.Drawing.Point(40, 19);
            this.lblBookingID.Name = "lblBookingID";
            this.lblBookingID.Size = new System.Drawing.Size(66, 19);
            this.lblBookingID.TabIndex = 34;
            this.lblBookingID.Text = "Booking ID:";
            // 
            // lblStart
            // 
            this.lblStart.Location = new System.Drawing.Point(73, 132);
            this.lblStart.Name = "lblStart";
            this.lblStart.Size = new System.Drawing.Size(35, 18);
            this.lblStart.TabIndex = 33;
            this.lblStart.Text = "Start:";
            // 
            // lblLabel
            // 
            this.lblLabel.Location = new System.Drawing.Point(375, 69);
            this.lblLabel.Name = "lblLabel";
            this.lblLabel.Size = new System.Drawing.Size(48, 19);
            this.lblLabel.TabIndex = 31;
            this.lblLabel.Text = "Label:";
            // 
            // labelAppointmentLabelEdit
            // 
            this.labelAppointmentLabelEdit.Location = new System.Drawing.Point(447, 66);
            this.labelAppointmentLabelEdit.Name = "labelAppointmentLabelEdit";
            this.labelAppointmentLabelEdit.Properties.ReadOnly = true;
            this.labelAppointmentLabelEdit.Size = new System.Drawing.Size(192, 20);
            this.labelAppointmentLabelEdit.TabIndex = 25;
            // 
            // subjectTextEdit
            // 
            this.subjectTextEdit.EditValue = "";
            this.subjectTextEdit.Location = new System.Drawing.Point(106, 38);
            this.subjectTextEdit.Name = "subjectTextEdit";
            this.subjectTextEdit.Size = new System.Drawing.Size(533, 20);
            this.subjectTextEdit.TabIndex = 17;
            // 
            // lblSubject
            // 
            this.lblSubject.Location = new System.Drawing.Point(35, 40);
            this.lblSubject.Name = "lblSubject";
            this.lblSubject.Size = new System.Drawing.Size(48, 18);
            this.lblSubject.TabIndex = 22;
            this.lblSubject.Text = "Subject:";
            // 
            // recurrenceButton
            // 
            this.recurrenceButton.Location = new System.Drawing.Point(244, 183);
            this.recurrenceButton.Name = "recurrenceButton";
            this.recurrenceButton.Size = new System.Drawing.Size(88, 25);
            this.recurrenceButton.TabIndex = 32;
            this.recurrenceButton.Text = "Set Recurrence";
            this.recurrenceButton.Click += new System.EventHandler(this.recurrenceButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(576, 574);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(88, 23);
            this.cancelButton.TabIndex = 30;
            this.cancelButton.Text = "Cancel";
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(480, 574);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(88, 23);
            this.okButton.TabIndex = 29;
            this.okButton.Text = "OK";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // lblEnd
            // 
            this.lblEnd.Location = new System.Drawing.Point(79, 159);
            this.lblEnd.Name = "lblEnd";
            this.lblEnd.Size = new System.Drawing.Size(35, 18);
            this.lblEnd.TabIndex = 36;
            this.lblEnd.Text = "End:";
            // 
            // assetIDTextEdit
            // 
            this.assetIDTextEdit.Location = new System.Drawing.Point(132, 76);
            this.assetIDTextEdit.Name = "assetIDTextEdit";
            this.assetIDTextEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.assetIDTextEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.assetIDTextEdit.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.assetIDTextEdit_Properties_ButtonClick);
            this.assetIDTextEdit.Size = new System.Drawing.Size(200, 20);
            this.assetIDTextEdit.TabIndex = 37;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(74, 77);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 19);
            this.label1.TabIndex = 34;
            this.label1.Text = "Asset ID:";
            // 
            // assignedAssetCategoryTextEdit
            // 
            this.assignedAssetCategoryTextEdit.Location = new System.Drawing.Point(132, 52);
            this.assignedAssetCategoryTextEdit.Name = "assignedAssetCategoryTextEdit";
            this.assignedAssetCategoryTextEdit.Properties.AllowFocused = false;
            this.assignedAssetCategoryTextEdit.Properties.ReadOnly = true;
            this.assignedAssetCategoryTextEdit.Size = new System.Drawing.Size(200, 20);
            this.assignedAssetCategoryTextEdit.TabIndex = 38;
            this.assignedAssetCategoryTextEdit.TabStop = false;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(40, 50);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(99, 19);
            this.label2.TabIndex = 34;
            this.label2.Text = "Asset Category:";
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.hireTypeComboBoxEdit);
            this.panelControl1.Controls.Add(this.jobNumberTextEdit);
            this.panelControl1.Controls.Add(this.hirerButtonEdit);
            this.panelControl1.Controls.Add(this.subjectTextEdit);
            this.panelControl1.Controls.Add(this.label4);
            this.panelControl1.Controls.Add(this.lblSubject);
            this.panelControl1.Controls.Add(this.labelAppointmentLabelEdit);
            this.panelControl1.Controls.Add(this.label3);
            this.panelControl1.Controls.Add(this.label6);
            this.panelControl1.Controls.Add(this.lblLabel);
            this.panelControl1.Location = new System.Drawing.Point(12, 220);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(652, 100);
            this.panelControl1.TabIndex = 39;
            // 
            // jobNumberTextEdit
            // 
            this.jobNumberTextEdit.Location = new System.Drawing.Point(447, 11);
            this.jobNumberTextEdit.Name = "jobNumberTextEdit";
            this.jobNumberTextEdit.Size = new System.Drawing.Size(192, 20);
            this.jobNumberTextEdit.TabIndex = 39;
            // 
            // hirerButtonEdit
            // 
            this.hirerButtonEdit.Location = new System.Drawing.Point(106, 12);
            this.hirerButtonEdit.Name = "hirerButtonEdit";
            this.hirerButtonEdit.Properties.AllowFocused = false;
            this.hirerButtonEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus, "Select", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", null, null, false),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete, "Remove", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, "", null, null, false)});
            this.hirerButtonEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.hirerButtonEdit.Size = new System.Drawing.Size(199, 20);
            this.hirerButtonEdit.TabIndex = 38;
            this.hirerButtonEdit.TabStop = false;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(18, 14);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(80, 18);
            this.label4.TabIndex = 22;
            this.label4.Text = "Hirer Detail:";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(24, 69);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(66, 19);
            this.label3.TabIndex = 31;
            this.label3.Text = "Hire Type:";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(342, 14);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(70, 19);
            this.label6.TabIndex = 31;
            this.label6.Text = "Job Number:";
            // 
            // outDetailQualificationCheckEdit
            // 
            this.outDetailQualificationCheckEdit.Location = new System.Drawing.Point(92, 196);
            this.outDetailQualificationCheckEdit.Name = "outDetailQualificationCheckEdit";
            this.outDetailQualificationCheckEdit.Properties.Caption = "Appropriate Qualifications Checked";
            this.outDetailQualificationCheckEdit.Size = new System.Drawing.Size(212, 19);
            this.outDetailQualificationCheckEdit.TabIndex = 1;
            // 
            // outDetailsDateEdit
            // 
            this.outDetailsDateEdit.EditValue = null;
            this.outDetailsDateEdit.Location = new System.Drawing.Point(95, 34);
            this.outDetailsDateEdit.Name = "outDetailsDateEdit";
            this.outDetailsDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.outDetailsDateEdit.Properties.VistaDisplayMode = DevExpress.Utils.DefaultBoolean.True;
            this.outDetailsDateEdit.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.outDetailsDateEdit.Size = new System.Drawing.Size(156, 20);
            this.outDetailsDateEdit.TabIndex = 2;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(62, 37);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(27, 13);
            this.labelControl3.TabIndex = 3;
            this.labelControl3.Text = "Date:";
            // 
            // inDetailsDateEdit
            // 
            this.inDetailsDateEdit.EditValue = null;
            this.inDetailsDateEdit.Location = new System.Drawing.Point(103, 34);
            this.inDetailsDateEdit.Name = "inDetailsDateEdit";
            this.inDetailsDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.inDetailsDateEdit.Properties.VistaDisplayMode = DevExpress.Utils.DefaultBoolean.True;
            this.inDetailsDateEdit.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.inDetailsDateEdit.Size = new System.Drawing.Size(156, 20);
            this.inDetailsDateEdit.TabIndex = 2;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(70, 37);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(27, 13);
            this.labelControl4.TabIndex = 3;
            this.labelControl4.Text = "Date:";
            // 
            // outDetailConditionMdComboBox
            // 
            this.outDetailConditionMdComboBox.Location = new System.Drawing.Point(95, 60);
            this.outDetailConditionMdComboBox.Name = "outDetailConditionMdComboBox";
            this.outDetailConditionMdComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.outDetailConditionMdComboBox.Properties.IgnoreAccessControl = false;
            this.outDetailConditionMdComboBox.Properties.ShortDescription = "";
            this.outDetailConditionMdComboBox.Size = new System.Drawing.Size(156, 20);
            this.outDetailConditionMdComboBox.TabIndex = 4;
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(40, 63);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(49, 13);
            this.labelControl5.TabIndex = 3;
            this.labelControl5.Text = "Condition:";
            // 
            // outDetailConditionDetailsMemoEdit
            // 
            this.outDetailConditionDetailsMemoEdit.Location = new System.Drawing.Point(95, 87);
            this.outDetailConditionDetailsMemoEdit.Name = "outDetailConditionDetailsMemoEdit";
            this.outDetailConditionDetailsMemoEdit.Size = new System.Drawing.Size(212, 101);
            this.outDetailConditionDetailsMemoEdit.TabIndex = 5;
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(5, 96);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(84, 13);
            this.labelControl6.TabIndex = 3;
            this.labelControl6.Text = "Condition Details:";
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(48, 63);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(49, 13);
            this.labelControl7.TabIndex = 3;
            this.labelControl7.Text = "Condition:";
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(12, 96);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(84, 13);
            this.labelControl8.TabIndex = 3;
            this.labelControl8.Text = "Condition Details:";
            // 
            // inDetailsConditionMdComboBox
            // 
            this.inDetailsConditionMdComboBox.Location = new System.Drawing.Point(103, 60);
            this.inDetailsConditionMdComboBox.Name = "inDetailsConditionMdComboBox";
            this.inDetailsConditionMdComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.inDetailsConditionMdComboBox.Properties.IgnoreAccessControl = false;
            this.inDetailsConditionMdComboBox.Properties.ShortDescription = "";
            this.inDetailsConditionMdComboBox.Size = new System.Drawing.Size(156, 20);
            this.inDetailsConditionMdComboBox.TabIndex = 4;
            // 
            // inDetailsConditionDetailMemoEdit
            // 
            this.inDetailsConditionDetailMemoEdit.Location = new System.Drawing.Point(103, 87);
            this.inDetailsConditionDetailMemoEdit.Name = "inDetailsConditionDetailMemoEdit";
            this.inDetailsConditionDetailMemoEdit.Size = new System.Drawing.Size(212, 101);
            this.inDetailsConditionDetailMemoEdit.TabIndex = 5;
            // 
            // groupControl1
            // 
            this.groupControl1.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.groupControl1.AppearanceCaption.Options.UseFont = true;
            this.groupControl1.AppearanceCaption.Options.UseTextOptions = true;
            this.groupControl1.AppearanceCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.groupControl1.Controls.Add(this.outDetailConditionDetailsMemoEdit);
            this.groupControl1.Controls.Add(this.outDetailConditionMdComboBox);
            this.groupControl1.Controls.Add(this.labelControl6);
            this.groupControl1.Controls.Add(this.outDetailQualificationCheckEdit);
            this.groupControl1.Controls.Add(this.labelControl5);
            this.groupControl1.Controls.Add(this.outDetailsDateEdit);
            this.groupControl1.Controls.Add(this.labelControl3);
            this.groupControl1.Location = new System.Drawing.Point(12, 338);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(320, 230);
            this.groupControl1.TabIndex = 42;
            this.groupControl1.Text = "Out Details";
            // 
            // groupControl2
            // 
            this.groupControl2.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.groupControl2.AppearanceCaption.Options.UseFont = true;
            this.groupControl2.AppearanceCaption.Options.UseTextOptions = true;
            this.groupControl2.AppearanceCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.groupControl2.Controls.Add(this.createWorkTicketButton);
            this.groupControl2.Controls.Add(this.inDetailsConditionDetailMemoEdit);
            this.groupControl2.Controls.Add(this.inDetailsDateEdit);
            this.groupControl2.Controls.Add(this.inDetailsConditionMdComboBox);
            this.groupControl2.Controls.Add(this.labelControl4);
            this.groupControl2.Controls.Add(this.labelControl8);
            this.groupControl2.Controls.Add(this.labelControl7);
            this.groupControl2.Location = new System.Drawing.Point(338, 338);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(325, 230);
            this.groupControl2.TabIndex = 43;
            this.groupControl2.Text = "In Details";
            // 
            // createWorkTicketButton
            // 
            this.createWorkTicketButton.Location = new System.Drawing.Point(205, 194);
            this.createWorkTicketButton.Name = "createWorkTicketButton";
            this.createWorkTicketButton.Size = new System.Drawing.Size(110, 23);
            this.createWorkTicketButton.TabIndex = 6;
            this.createWorkTicketButton.Text = "Create Work Ticket";
            this.createWorkTicketButton.Click += new System.EventHandler(this.createWorkTicketButton_Click);
            // 
            // printButton
            // 
            this.printButton.Location = new System.Drawing.Point(12, 574);
            this.printButton.Name = "printButton";
            this.printButton.Size = new System.Drawing.Size(88, 23);
            this.printButton.TabIndex = 44;
            this.printButton.Text = "Print";
            this.printButton.Click += new System.EventHandler(this.printButton_Click);
            // 
            // autoIdTextBox
            // 
            this.autoIdTextBox.Location = new System.Drawing.Point(132, 17);
            this.autoIdTextBox.Name = "autoIdTextBox";
            this.autoIdTextBox.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.autoIdTextBox.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.autoIdTextBox.Properties.ReadOnly = true;
            this.autoIdTextBox.Size = new System.Drawing.Size(200, 20);
            this.autoIdTextBox.TabIndex = 46;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(24, 103);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(112, 19);
            this.label5.TabIndex = 34;
            this.label5.Text = "Segment / Amenity:";
            // 
            // segmentAmenityTextEdit
            // 
            this.segmentAmenityTextEdit.Location = new System.Drawing.Point(132, 102);
            this.segmentAmenityTextEdit.Name = "segmentAmenityTextEdit";
            this.segmentAmenityTextEdit.Properties.AllowFocused = false;
            this.segmentAmenityTextEdit.Properties.ReadOnly = true;
            this.segmentAmenityTextEdit.Size = new System.Drawing.Size(200, 20);
            this.segmentAmenityTextEdit.TabIndex = 38;
            this.segmentAmenityTextEdit.TabStop = false;
            // 
            // pictureEdit
            // 
            this.pictureEdit.Location = new System.Drawing.Point(380, 19);
            this.pictureEdit.Name = "pictureEdit";
            this.pictureEdit.Properties.ReadOnly = true;
            this.pictureEdit.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            this.pictureEdit.Size = new System.Drawing.Size(273, 194);
            this.pictureEdit.TabIndex = 47;
            // 
            // hireTypeComboBoxEdit
            // 
            this.hireTypeComboBoxEdit.Location = new System.Drawing.Point(106, 66);
            this.hireTypeComboBoxEdit.Name = "hireTypeComboBoxEdit";
            this.hireTypeComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.hireTypeComboBoxEdit.Properties.IgnoreAccessControl = false;
            this.hireTypeComboBoxEdit.Properties.ShortDescription = "";
            this.hireTypeComboBoxEdit.Size = new System.Drawing.Size(198, 20);
            this.hireTypeComboBoxEdit.TabIndex = 6;
            // 
            // BookingAppointmentEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(676, 609);
            this.Controls.Add(this.pictureEdit);
            this.Controls.Add(this.autoIdTextBox);
            this.Controls.Add(this.printButton);
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.segmentAmenityTextEdit);
            this.Controls.Add(this.assignedAssetCategoryTextEdit);
            this.Controls.Add(this.assetIDTextEdit);
            this.Controls.Add(this.lblEnd);
            this.Controls.Add(this.recurrenceButton);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.addDayCheckEdit);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.endTimeEdit);
            this.Controls.Add(this.lblBookingID);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.startTimeEdit);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.startDateEdit);
            this.Controls.Add(this.endDateEdit);
            this.Controls.Add(this.lblStart);
            this.Name = "BookingAppointmentEditForm";
            this.Text = "Booking Form";
            ((System.ComponentModel.ISupportInitialize)(this.addDayCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.endTimeEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.startTimeEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.endDateEdit.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.endDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.startDateEdit.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.startDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelAppointmentLabelEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.subjectTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.assetIDTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.assignedAssetCategoryTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.jobNumberTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hirerButtonEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.outDetailQualificationCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.outDetailsDateEdit.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.outDetailsDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inDetailsDateEdit.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inDetailsDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.outDetailConditionMdComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.outDetailConditionDetailsMemoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inDetailsConditionMdComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inDetailsConditionDetailMemoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.autoIdTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.segmentAmenityTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hireTypeComboBoxEdit.Properties)).EndInit();
            this.ResumeLayout(false);

		}
        #endregion
	}
}
