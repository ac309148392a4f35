/*
 * Runs an attachments tab. It stores files for one parent record under a shared folder and keeps
 * their rows in a data manager's binding source in step with those files. A caller first runs
 * Initialise, then SetAssetRecordIDs to set the parent name, parent ID and asset ID; these build
 * the storage path and the row filter and decide whether adding is allowed. The add, edit, open,
 * delete and bulk actions check the user's access right for the parent name, hand the dialog work
 * to the IAttachmentControlAction, then save or revert the data manager. AddEnabled reports its
 * changes through PropertyChanged for binding.
 */
using Cysalix.Common.Util;
using Cysalix.Controls;
using Cysalix.Controls.Utilities;
using Cysalix.Data.Database;
using Cysalix.Data.Database.DataManager;
using DevExpress.XtraEditors;
using MyData.Components.ApplicationCustomization;
using MyData.Components.AssetRegister;
using MyData.Components.Security;
using MyData.Util;
using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Windows.Forms;
using log4net;

namespace MyData.Components.Attachments
{
  public class AttachmentController : INotifyPropertyChanged
  {
		/// <summary>
		///  readOnly = false
		/// </summary>
		public bool ReadOnly
		{
			get; set;
		}
		#region Private Member Variables

		private static readonly ILog Logger = LogManager.GetLogger(typeof(AttachmentController));
		
		/// <summary>
		/// -1 means no parent record is chosen; SetAssetRecordIDs only loads rows and enables
		/// adding when the ID is above -1.
		/// </summary>
		protected int parentID = -1;
		private bool _addEnabled;
		private bool _isInitialised;
		private string _assetID = string.Empty;
		private string _parentName = string.Empty;
		private IAttachmentControl _parent;
		private readonly IAttachmentControlAction _attachmentControlAction;
		private readonly Cysalix.Data.Database.DataManager.IDataManager _dataManager;
		/// <summary>
		/// Fetched once per instance from the application toolkit; if it is absent, IsAccessDenied
		/// treats every right as denied.
		/// </summary>
		private readonly AccessControlManager _accessControlManager = (AccessControlManager)AppToolKit.GetInstance().GetComponent("MyData.Component.AccessControl");

		private string attachmentsDirectory;
		private string pathSharedDirMDP;
		private string pathDirStorage;

		#endregion Private Member Variables
		/// <summary>
		/// Handlers return true to stop an add or edit before it starts. With several handlers,
		/// only the last one's return value is seen, as for any multicast delegate.
		/// </summary>
		public delegate bool SaveEventHandler();

		public AttachmentController(IAttachmentControlAction attachmentControlAction, Cysalix.Data.Database.DataManager.IDataManager dataManager)
		{
      _attachmentControlAction = attachmentControlAction;
			_dataManager = dataManager;
		}

		/// <summary>
		/// Runs once: later calls return at once, even with another parent control. The shared
		/// folder is stored directly, so the empty-value fallback and folder creation in the
		/// PathSharedDirMDP setter do not happen here. Registering this instance as the action's
		/// Controller gives the action a way back to this controller.
		/// </summary>
		public void Initialise(IAttachmentControl p, string sharedDirMDP)
		{
			if (_isInitialised)
			{
				return;
			}
			_parent = p;
			attachmentsDirectory = AttachmentControlAction.AttachmentDirectory;
			pathSharedDirMDP = sharedDirMDP;
			AttachmentControlAction.Controller = this;
			_isInitialised = true;
		}

		#region Public Properties

		public string ModuleName
		{
			get { return AttachmentControlAction.ModuleName; }
		}

		public bool IsInitialised
		{
			get
			{
				return _isInitialised;
			}
		}

		public IAttachmentControl Parent
		{
			get
			{
				return _parent;
			}
			set
			{
				_parent = value;
			}
		}

		public int ParentID
		{
			get
			{
				return parentID;
			}
		}

		public string AssetID
		{
			get
			{
				return _assetID;
			}
		}

		public string ParentName
		{
			get
			{
				return _parentName;
			}
			set
			{
				_parentName = value;
			}
		}

		public string AttachmentsDirectory
		{
			get
			{
				return attachmentsDirectory;
			}
		}

		public string PathAttachments
		{
			get
			{
				// Joins the shared folder and the attachments folder name with separators and ends
				// with one, so file names can be appended directly; for example shared folder
				// C:\Share and folder name Attachments on Windows give C:\Share\Attachments\.
				return (string.Format("{0}{1}{2}{3}", PathSharedDirMDP, Path.DirectorySeparatorChar, AttachmentsDirectory, Path.DirectorySeparatorChar));
			}
		}

		public string PathSharedDirMDP
		{
			get
			{
				return pathSharedDirMDP;
			}
			set
			{
				// An empty or null value falls back to MDUtilities.MDPSharedDirPath, and the
				// attachments folder under the result is created if missing.
				if (string.IsNullOrEmpty(value))
				{
					pathSharedDirMDP = MDUtilities.MDPSharedDirPath;
				}
				else
				{
					pathSharedDirMDP = value;
				}
				EnsureExistsAttachmentsDirectory();
			}
		}

		public string PathDirStorage
		{
			get
			{
				return pathDirStorage;
			}
		}

		public Cysalix.Data.Database.DataManager.IDataManager DataManager
		{
			get
			{
				return _dataManager;
			}
		}

		private DataTable AttachmentTable
		{
			get
			{
				// Assumes the binding source is bound to a DataSet and that its DataMember names
				// the attachments table; the editors and the filename length limit read their
				// columns from it.
				return (DataManager.BindingSource.DataSource as DataSet).Tables[DataManager.BindingSource.DataMember];
			}
		}

		public IAttachmentControlAction AttachmentControlAction
		{
			get
			{
				return _attachmentControlAction;
			}
		}

		public int SelectedAttachmentID
		{
			get
			{
				// Gives the row's uniqueID for exactly one selected row, and a sentinel from
				// AttachmentUtilities for several or none, so callers can tell the cases apart
				// from one int.
				object[] selectedRows = UIHelper.GetSelectedRows(Parent.MainView);
				if (selectedRows.Length == 1)
				{
					return Convert.ToInt32(((DataRowView)selectedRows[0]).Row["uniqueID"]);
				}
				else if (selectedRows.Length > 1)
				{
					return AttachmentUtilities.CONST_INT_ATTACHMENT_UID_SELECTED_MULTIPLE;
				}
				else
				{
					return AttachmentUtilities.CONST_INT_ATTACHMENT_UID_SELECTED_NONE;
				}
			}
		}

		public int MaxFilenameLength
		{
			get
			{
				// The limit comes from the filename column's MaxLength in the loaded table.
				return AttachmentTable.Columns["filename"].MaxLength;
			}
		}

		#endregion Public Properties

		#region Public Methods

		#region Access Control
		/// <summary>
		/// Maps the parent name to a security category and descriptor. Empty or System uses the
		/// System category with the manual management descriptor. WorkItem uses strategic
		/// maintenance planning with the work ticket descriptor. Customer requests and inspection
		/// items use strategic maintenance planning with its manual management descriptor. Any
		/// other name is used as the asset category with the asset management descriptor. Access is
		/// denied when no manager or current user exists, or when the permission check fails.
		/// </summary>
		private bool IsAccessDenied(AccessRight requiredAccess)
		{
			string category;
			string descriptor;
			if(string.IsNullOrEmpty(ParentName) || ParentName == "System")
			{
				category = "System";
				descriptor = ManualManagementSecurity.ManualManagementDescriptor.Identifier;
			}
			else if (ParentName == "WorkItem")
			{
				category = "StrategicMaintenancePlanning";
				descriptor = ApplicationIdentities.WorkTicketDescriptor.Identifier;
			}
			else if (ParentName == "CustomerRequest" || ParentName == "CustomerRequests" || ParentName == "InspectionItem")
			{
				category = "StrategicMaintenancePlanning";
				descriptor = ManualManagementSecurity.SmpManualManagementDescriptor.Identifier;
			}
			else
			{
				category = ParentName;
				descriptor = AssetCategoryAccessControlDescriptors.ManagementDescriptor.Identifier;
			}
			return _accessControlManager == null || _accessControlManager.CurrentUser == null || !_accessControlManager.CurrentUser.CheckPermission(category, descriptor, requiredAccess);
		}
		internal bool IsAccessDeniedRead
		{
			get
			{
				return IsAccessDenied(AccessRight.Read);
			}
		}
		internal bool IsAccessDeniedAdd
		{
			get
			{
				return IsAccessDenied(AccessRight.Add);
			}
		}
		internal bool IsAccessDeniedDelete
		{
			get
			{
				return IsAccessDenied(AccessRight.Delete);
			}
		}
		internal bool IsAccessDeniedModify
		{
			get
			{
				return IsAccessDenied(AccessRight.Modify);
			}
		}
		public void DisplayAccessDenied(IWin32Window owner, AccessRight earAccessRight)
		{
			var accessRightName = Enum.GetName(typeof(AccessRight), earAccessRight);
			XtraMessageBox.Show(owner, "You do not have [" + accessRightName + "] authorisation for the Documents/Photos tab.", "Access denied", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
		}
		#endregion //Access Control
		private bool CanAdd()
		{
			// Adding needs a non-empty asset ID, because the attachment file path is built from
			// it.
			return !(string.IsNullOrEmpty(AssetID));
		}

		private void ShowInvalidAssetID()
		{
			XtraMessageBox.Show((IWin32Window)Parent, "Asset ID can not be blank.", "Invalid Asset ID.", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
		}

		private void GetCurrentData(string filter)
		{
			_dataManager.GetData(new WherePackage(filter));
		}

		private void EnsureExistsAttachmentsDirectory()
		{
			if (!Directory.Exists(PathAttachments))
			{
				Directory.CreateDirectory(PathAttachments);
			}
		}

		/// <summary>
		/// validate the file with supported files
		/// </summary>
		/// <returns></returns>
		private bool ShowAttachmentEditorSingle(DataRowView drvDataRowView, string path)
		{
			// True means the user confirmed the editor for this row; path is passed through
			// unchanged. A confirmed row with an empty filename is reverted, as is a cancelled
			// one, so a row created by AttachmentAdd does not linger.
			bool blResult = AttachmentControlAction.AttachmentSingleEdit(drvDataRowView, AttachmentTable.Columns, PathAttachments, ParentName, AssetID, path);
			if (blResult)
			{
				if (!DataSetUpdate(drvDataRowView))
				{
					_dataManager.RevertChanges();
					blResult = false;
				}
			}
			else
			{
				_dataManager.RevertChanges();
			}
			return blResult;
		}

		private bool ShowAttachmentEditorSingle(int intAttachmentID, out DataRowView drvDataRowView)
		{
			// Finds the row by its uniqueID value rather than by grid position; when it is not
			// found or is not a DataRowView, the out row is null and false is returned.
			int intCurrentPosition = _dataManager.BindingSource.Find("uniqueID", intAttachmentID);
			if (intCurrentPosition >= 0)
			{
				object oRow = _dataManager.BindingSource[intCurrentPosition];
				if (oRow is DataRowView)
				{
					drvDataRowView = (oRow as DataRowView);
					return ShowAttachmentEditorSingle(drvDataRowView, null);
				}
			}
			drvDataRowView = null;
			return false;
		}

		/// <summary>
		/// Stamps parentName and parentID so the saved row matches the RefreshList filter, and ends
		/// the pending edit before SaveChanges so the edited values are included in the save. A
		/// blank filename saves nothing and returns false.
		/// </summary>
		protected bool DataSetUpdate(DataRowView rowView)
		{
			string filename = rowView.Row["filename"].ToString();
			if (!string.IsNullOrEmpty(filename))
			{
				rowView.Row["parentName"] = ParentName;
				rowView.Row["parentID"] = ParentID;
				rowView.EndEdit();

				_dataManager.SaveChanges();

				return true;
			}
			return false;
		}

		public void SetAssetRecordIDs(string parentName, int parentId, string strAssetId, string oldAssetId = null)
		{
			// Order matters: the new IDs are stored first, the old asset folder is renamed next,
			// and only then is the storage path built, so the path points at the renamed folder.
			parentID = parentId;
			_parentName = parentName;
			_assetID = strAssetId;

			if (!string.IsNullOrEmpty(oldAssetId))
			{
				RenameAssetIdPath(parentName, strAssetId, oldAssetId);
			}

			// All three values must be set; for example parent ID 0 with an empty asset ID loads
			// no rows and disables adding.
			if (ParentID > -1 && !string.IsNullOrEmpty(AssetID) && !string.IsNullOrEmpty(parentName))
			{
				pathDirStorage = AttachmentUtilities.GetPathAttachmentFile(PathAttachments, parentName, AssetID, string.Empty);
				RefreshList();
				AddEnabled = true;
			}
			else
			{
				// A filter that is never true clears the grid instead of leaving rows of an
				// earlier record.
				GetCurrentData("1 = -1"); // return no rows.
				AddEnabled = false;
			}
		}


		/// <summary>
		/// Moves the old asset folder to the new asset ID only when the old folder exists and the
		/// new one does not; any error is logged and not rethrown, so the ID change itself still
		/// goes through.
		/// </summary>
		public void RenameAssetIdPath(string parentName, string newAssetId, string oldAssetId)
		{
			try
			{
				string oldPath = AttachmentUtilities.GetPathAttachmentFile(PathAttachments, parentName, oldAssetId, string.Empty);
				string newPath = AttachmentUtilities.GetPathAttachmentFile(PathAttachments, parentName, newAssetId, string.Empty);
				if ( Directory.Exists(oldPath) && !Directory.Exists(newPath))
				{
					Directory.Move(oldPath, newPath);
				}
			}
			catch (Exception exception)
			{
				Logger.Error(exception);
			}
		}

		internal void RefreshList()
		{
			// Single quotes in the parent name are doubled for the filter literal, and a null name
			// becomes empty; for example parent ID 12 and name A'B give parentID = 12 AND
			// parentName = 'A''B'.
			GetCurrentData(string.Format("{0} = {1} AND {2} = '{3}'", "parentID", ParentID, "parentName", (ParentName ?? string.Empty).Replace("'", "''")));
		}

		internal bool AttachmentOpen(IWin32Window owner, bool useOpenWith)
		{
			if(IsAccessDeniedRead)
			{
				DisplayAccessDenied(owner, AccessRight.Read);
				return false;
			}
			// Only the first selected row is opened. Open-with launches the file from its built
			// path. Otherwise the binding source is moved to that row so the action sees it as
			// Current, and a row that cannot be found there throws.
			object[] oRows = UIHelper.GetSelectedRows(Parent.MainView);
			if (oRows.Length == 0)
			{
				return false;
			}
			DataRowView drv = oRows[0] as DataRowView;
			string strFilename = AttachmentUtilities.GetAttachmentFilename(drv);

			if (useOpenWith)
			{
				string sPath = AttachmentUtilities.GetPathAttachmentFile(PathAttachments, _parentName, _assetID, strFilename);
				return FileHelper.LaunchFileUsingOpenWith(owner, sPath);
			}
			else
			{
				_dataManager.BindingSource.Position = _dataManager.BindingSource.IndexOf(oRows[0]);
				if (_dataManager.BindingSource.Position < 0)
				{
					throw new Exception("An inconsistent program state was detected.");
				}
				return _attachmentControlAction.AttachmentOpen(_dataManager.BindingSource, PathAttachments, _parentName, _assetID, strFilename);
			}
		}

		public event SaveEventHandler Saved;

		internal int AttachmentAdd(IWin32Window owner)
		{
			// A Saved handler returning true stops the add and -1 is returned. The overload taking
			// a path does not raise Saved.
			if (Saved != null)
			{
				if (Saved()) { return -1; }
			}
			return AttachmentAdd(owner, null);
		}

		internal int AttachmentAdd(IWin32Window owner, string path)
		{
			if(IsAccessDeniedAdd)
			{
				DisplayAccessDenied(owner, AccessRight.Add);
				return -1;
			}
			if (!CanAdd())
			{
				ShowInvalidAssetID();
				return -1;
			}
			int intAttachmentID = -1;
			
			// AddNew creates a pending row that the editor fills; a cancel or a failed save
			// reverts it. The uniqueID is read only after the editor step has saved the row.
			object oRow = _dataManager.BindingSource.AddNew();// add it to the attachments tab

			if (oRow is DataRowView)
			{
				DataRowView drvDataRowView = oRow as DataRowView;
				if (ShowAttachmentEditorSingle(drvDataRowView, path))
				{
					intAttachmentID = (int)drvDataRowView.Row["uniqueID"];
				}
			}

			return intAttachmentID;
		}

		internal bool AttachmentEdit(IWin32Window owner)
		{
      if (Saved != null)
      {
				if (Saved()) { return false; }
      }
      if (IsAccessDeniedModify)
			{
				DisplayAccessDenied(owner, AccessRight.Modify);
				return false;
			}
			// Despite its name this holds the selected row's uniqueID; only a non-negative value
			// goes on to the editor.
			int intCurrentPosition = SelectedAttachmentID;
			if (intCurrentPosition < 0)
			{
				return false;
			}
			DataRowView r;
			if (ShowAttachmentEditorSingle(intCurrentPosition, out r))
			{
				// Redraws the selected grid rows so the saved values show.
				int[] intSelectedRows = Parent.MainView.GetSelectedRows();
				foreach (int rownum in intSelectedRows)
				{
					Parent.MainView.RefreshRow(rownum);
				}
				return true;
			}
			return false;
		}

		internal bool AttachmentDelete(IWin32Window owner)
		{
			if(IsAccessDeniedDelete)
			{
				DisplayAccessDenied(owner, AccessRight.Delete);
				return false;
			}
			// The default button is No, so pressing Enter does not delete.
			DialogResult answer = XtraMessageBox.Show(owner, "You are about to permanently remove the selected attachment(s)." + Environment.NewLine + "This operation cannot be undone." + Environment.NewLine + Environment.NewLine + "Are you sure you would like to proceed?",
															"Remove Selected Attachment(s)", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
			if (answer == DialogResult.Yes)
			{
				object[] oRows = UIHelper.GetSelectedRows(Parent.MainView);
				// For each selected row the file is deleted first, then the row is removed. If a
				// file cannot be deleted, the error is logged and shown, pending row removals are
				// reverted and false is returned without saving. Otherwise all removals are saved
				// in one SaveChanges.
				foreach (DataRowView drv in oRows)
				{
					string strFilename = AttachmentUtilities.GetAttachmentFilename(drv);
					string path = AttachmentUtilities.GetPathAttachmentFile(PathAttachments, _parentName, AssetID, strFilename);
					if (File.Exists(path))
					{
						try
						{
							File.Delete(path);
						}
						catch (Exception exception)
						{
							string message = string.Format("Could not delete attachment with file path: {0}{1}Reason: {2}", path, Environment.NewLine, exception.Message);
							Logger.Error(message, exception);
							XtraMessageBox.Show(owner, message, "MyData has encountered an error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
							_dataManager.RevertChanges();
							return false;
						}
					}
					_dataManager.BindingSource.Remove(drv);// remove from the database
				}
				_dataManager.SaveChanges();//flush to the database
				return true;
			}

			return false;
		}

		internal bool AttachmentAddBulk(IWin32Window owner, string[] pathFilenamesDragDrop)
		{
			if (Saved != null)
			{
				if (Saved()) { return false; }
			}
			if(IsAccessDeniedAdd)
			{
				DisplayAccessDenied(owner, AccessRight.Add);
				return false;
			}
			if (!CanAdd())
			{
				ShowInvalidAssetID();
				return false;
			}
			// The action adds rows for the dropped paths to the binding source; the data manager
			// is saved only when it reports success.
			bool blResult = AttachmentControlAction.AttachmentBulkAdd(pathFilenamesDragDrop, _dataManager.BindingSource, AttachmentTable.Columns, PathAttachments, _parentName, ParentName, AssetID, ParentID);
			if (blResult)
			{
				_dataManager.SaveChanges();
			}
			return blResult;
		}

		internal bool AttachmentEditBulk(IWin32Window owner)
		{
			if (Saved != null)
			{
				if (Saved()) { return false; }
			}
			if(IsAccessDeniedModify)
			{
				DisplayAccessDenied(owner, AccessRight.Modify);
				return false;
			}
			// The selected objects are copied into a DataRowView array for the action. On success
			// the rows are saved and redrawn; on failure they are reverted.
			object[] selectedRows = UIHelper.GetSelectedRows(Parent.MainView);
			DataRowView[] rowViews = new DataRowView[selectedRows.Length];
			selectedRows.CopyTo(rowViews, 0);
			bool blResult = AttachmentControlAction.AttachmentBulkEdit(rowViews, AttachmentTable.Columns, PathAttachments, _parentName, AssetID);

			if (blResult)
			{
				_dataManager.SaveChanges();
				int[] intSelectedRows = Parent.MainView.GetSelectedRows();
				foreach (int rownum in intSelectedRows)
				{
					Parent.MainView.RefreshRow(rownum);
				}
			}
			else
			{
				_dataManager.RevertChanges();
			}
			return blResult;
		}

		/// <summary>
		/// As a side effect, this changes the controller's parent name and ID and reloads the list,
		/// so the bound grid then shows that record's rows. The count is the number of loaded rows.
		/// </summary>
		public int GetAttachmentsCountByID(string assetCategory, int id)
		{
			ParentName = assetCategory;
			parentID = id;
			RefreshList();
			return DataManager.BindingSource.Count;
		}
		#endregion

		#region Public Events

    /// <summary>
    /// Set only by SetAssetRecordIDs; PropertyChanged is raised only when the value actually
    /// changes.
    /// </summary>
    public bool AddEnabled
    {
      get { return _addEnabled; }
      private set
      {
        if (value == AddEnabled) { return; }
        _addEnabled = value;
        FirePropertyChanged("AddEnabled");
      }
    }

    public event PropertyChangedEventHandler PropertyChanged;

    protected void FirePropertyChanged(String propertyName)
    {
      if(PropertyChanged != null)
        PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
  }
		#endregion

	}
}
