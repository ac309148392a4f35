/*
 * Edits, creates or clones a role in a three-tab dialog: name and description, member users, and a
 * tree of permission nodes. The constructor fills the text fields and member list from the given
 * role, and Load builds the permission tree from four fixed group nodes, one node per asset
 * category, and the access control descriptors. Each node carries an InternalPermissionInfo, and
 * the Read/Add/Delete/Modify/Execute check boxes show and edit the selected node's right, with
 * Write and Full kept as tri-state summaries. _readingAccessRight stops those check box handlers
 * from writing back while a node is being shown. SaveRoleChanges creates the role when needed,
 * sends one permission per child node to the access control component, then updates the database;
 * adding or removing members saves first if the role is not yet saved.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using MyData.Util;
using MyData.Components.Control;
using MyData.Components.Services;
using MyData.Components.AssetRegister.Data.Metadata;

namespace MyData.Components.Security
{
	public class RoleInfoDialog : MyDataBaseForm
	{
		private readonly IAssetRegisterService _assetRegisterService;
		/// <summary>
		/// Hides an inherited member of the same name with `new`; every use in this class refers to
		/// the instance passed to the constructor.
		/// </summary>
		private new readonly IAccessControlManager _accessControlManager;
		/// <summary>
		/// Null for a new role until the first save creates it. For a clone it starts as the source
		/// role and is replaced by the new role on the first save.
		/// </summary>
		private Role _roleObject;
		private readonly bool _clone;
		/// <summary>
		/// Keyed by the child node's display text, not its Identifier, so a paste matches children
		/// by label.
		/// </summary>
		private readonly IDictionary<string, InternalPermissionInfo> _permissionsClipboardDictionary = new Dictionary<string, InternalPermissionInfo>();
		/// <summary>
		/// Tag of the node that was selected when Copy was pressed; its AssignedRight is read only
		/// when Paste is pressed.
		/// </summary>
		private InternalPermissionInfo _permissionsClipboard;

			
		/// <summary>
		/// True only while ReadSelectedNodeAccessRight is filling the check boxes, so the
		/// CheckedChanged handlers it triggers do not write those values back into the tree.
		/// </summary>
		private bool _readingAccessRight = false;

		/// <summary>
		/// Tag stored on every tree node. Identifier is the key passed to UpdatePermission, either
		/// as the group key for a top-level node or as the component key for a child.
		/// SupportedRight decides which check boxes are shown and enabled, and AssignedRight is the
		/// value edited and saved.
		/// </summary>
		private class InternalPermissionInfo
		{
			#region Variables

			public readonly string Identifier;
			public AccessRight AssignedRight;
			public readonly AccessRight SupportedRight;

			#endregion Variables
			#region Constructor

			public InternalPermissionInfo(string identifier, AccessRight assignedRight, AccessRight supportedRight)
			{
				Identifier = identifier;
				AssignedRight = assignedRight;
				SupportedRight = supportedRight;
			}

			#endregion Constructor
		}
		#region Constructor

		/// <summary>
		/// This constructor is to only solved the designer issue
		/// </summary>
		protected RoleInfoDialog()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="assetRegisterService"></param>
		/// <param name="accessControlManager"></param>
		/// <param name="role"></param>
		/// <param name="clone"></param>
		public RoleInfoDialog(IAssetRegisterService assetRegisterService, IAccessControlManager accessControlManager, Role role = null, bool clone = false)
			: this()
		{
			_clone = clone;
			
			if (assetRegisterService == null) throw new ArgumentNullException("assetRegisterService");
			if (accessControlManager == null) throw new ArgumentNullException("accessControlManager");
			_assetRegisterService = assetRegisterService;
			_accessControlManager = accessControlManager;

			if (role != null)
			{
				_roleObject = role;

				// The name is editable only for a new role or a clone. ReadOnly also acts as the
				// "role already exists" marker that SaveRoleChanges and the add and remove
				// handlers test.
				textBoxRoleName.Properties.ReadOnly = !_clone;
				// A clone gets an edited name, e.g. "Admin" is shown as "Admin copy", and this
				// becomes the new role's name on the first save.
				textBoxRoleName.Text = _clone ? role.RoleName + " copy" : role.RoleName;
				textBoxDescription.Text = _clone ? role.Description + " copy" : role.Description;
				// The box is disabled in the designer and only displays the role type; when
				// checked, ReadSelectedNodeAccessRight keeps the permission group enabled.
				checkBoxSystemAccount.Checked = role.RoleType == RoleType.System;
				
				// A clone shows the source role's members until the first save replaces
				// _roleObject.
				LoadUserList(role.Users);
			}
		}

		#endregion Constructor

		#region Event Handlers

		private void buttonOK_Click(object sender, EventArgs e)
		{	
			// If the save fails, e.g. AddRole returned null, DialogResult is left unset and the
			// dialog stays open.
			if (SaveRoleChanges())
			{
				DialogResult = DialogResult.OK;
			}
		}

		private void buttonCancel_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
		}

		private void listViewUsers_SelectedIndexChanged(object sender, EventArgs e)
		{
			buttonRemoveUser.Enabled = listViewUsers.SelectedItems.Count > 0;
		}

		private void listViewUsers_DoubleClick(object sender, EventArgs e)
		{
			if (listViewUsers.SelectedItems.Count > 0)
			{
				var user = listViewUsers.SelectedItems[0].Tag as User;
				if (user != null)
				{
					var dialog = new UserInfoDialog(_assetRegisterService, _accessControlManager, user);
					if (dialog.ShowDialog(this) == DialogResult.OK)
					{
						// After the user dialog returns OK, the list is rebuilt from the role's
						// current Users collection.
						LoadUserList(_roleObject.Users);
					}
					dialog.Close();
				}
			}
		}
		
		private void buttonAddUser_Click(object sender, EventArgs e)
		{
			// Short-circuits: an existing role with a locked name counts as saved; otherwise
			// SaveRoleChanges must first create or store the role so that _roleObject has a name
			// to add the user to.
			if (((_roleObject != null) && textBoxRoleName.Properties.ReadOnly) || SaveRoleChanges())
			{
				var dialog = new UserListDialog(_assetRegisterService, _accessControlManager);
				if (dialog.ShowDialog(this) == DialogResult.OK)
				{
					var user = dialog.SelectedUser;
					// The component is looked up by name and cast to the concrete manager; if the
					// lookup or cast yields null, the selected user is silently not added.
					var accessControl = AppToolKit.GetInstance().GetComponent("MyData.Component.AccessControl") as AccessControlManager;
					if ((user != null) && (accessControl != null))
					{
						// The list is rebuilt only when AddUserRole reports success.
						if (accessControl.AddUserRole(user.Username, _roleObject.RoleName))
						{
							LoadUserList(_roleObject.Users);
						}	
					}
				}
			}
		}

		private void buttonRemoveUser_Click(object sender, EventArgs e)
		{
			if (listViewUsers.SelectedItems.Count > 0)
			{
				var item = listViewUsers.SelectedItems[0];
				var user = item.Tag as User;			
				var accessControl = AppToolKit.GetInstance().GetComponent("MyData.Component.AccessControl") as AccessControlManager;
				// The ReadOnly test comes before SaveRoleChanges, so an already-saved role is not
				// saved again just to remove a member.
				if ((user != null)&&(accessControl != null)&&(textBoxRoleName.Properties.ReadOnly || SaveRoleChanges()))
				{
					if (accessControl.RemoveUserRole(user.Username, _roleObject.RoleName))
					{
						// Only the item is removed; the list is not reloaded from the role.
						listViewUsers.Items.Remove(item);
					}	
				}
			}
		}

		private void textBoxRoleName_TextChanged(object sender, EventArgs e)
		{
			UpdateControlState();
		}

		/// <summary>
		/// Builds the whole tree in order: four fixed group nodes, then one node per asset
		/// category, then descriptor nodes placed under those parents. Group and category nodes
		/// always start with AccessRight.None and Full support; their own rights are never read
		/// from the role.
		/// </summary>
		private void RoleInfoDialog_Load(object sender, EventArgs e)
		{
			// Create system group
			var systemNode = new TreeNode("System");
			// The string passed here is the group key used in GetAccessRight and UpdatePermission
			// for this node's children.
			systemNode.Tag = new InternalPermissionInfo("System", AccessRight.None, AccessRight.Full);
			treeViewPermission.Nodes.Add(systemNode);
			//add build-in matrices node
			var buildInMatricesNode = new TreeNode("Matrices & Combinations");
			buildInMatricesNode.Tag = new InternalPermissionInfo("Matrix", AccessRight.None, AccessRight.Full);
			treeViewPermission.Nodes.Add(buildInMatricesNode);
			//add Integration node
			var integrationNode = new TreeNode("Integration");
			integrationNode.Tag = new InternalPermissionInfo("Integration", AccessRight.None, AccessRight.Full);
			treeViewPermission.Nodes.Add(integrationNode);
			//add strategic maintenance planning node
			var smpNode = new TreeNode("Strategic Maintenance Planning");
			smpNode.Tag = new InternalPermissionInfo("StrategicMaintenancePlanning", AccessRight.None, AccessRight.Full);
			treeViewPermission.Nodes.Add(smpNode);

			// Add asset categories
			var assetCategoryNodeList = new List<TreeNode>();
			// The categories are kept in a list so that Asset descriptors can be added under each
			// of them below.
			foreach (IAssetCategoryMetadata category in _assetRegisterService.GetAllAssetCategories())
			{
				var id = category.Identifier;
				var displayName = category.UIMetadata.DisplayName;
				var categoryNode = new TreeNode(displayName);
				// The category Identifier becomes the group key for the Asset descriptors placed
				// under it.
				categoryNode.Tag = new InternalPermissionInfo(id, AccessRight.None, AccessRight.Full);
				assetCategoryNodeList.Add(categoryNode);
				treeViewPermission.Nodes.Add(categoryNode);
			}

			// Add supported application
			foreach (AccessControlDescriptor descriptor in _accessControlManager.GetDescriptors())
			{
				var id = descriptor.Identifier;
				var description = descriptor.Description;
				var type = descriptor.Type;
				// Descriptor types other than the five handled here get no node, so they are
				// neither shown nor saved.
				switch (type)
				{
					case ComponentType.Matrix:
					{
						var descriptorNode = new TreeNode(description);
						// A new role starts every descriptor at AccessRight.None; an existing role
						// or clone source supplies its stored right for ("Matrix", id).
						var assignedRight = (_roleObject == null) ? AccessRight.None : _roleObject.GetAccessRight("Matrix", id);
						descriptorNode.Tag = new InternalPermissionInfo(id, assignedRight, descriptor.SupportedRight);
						buildInMatricesNode.Nodes.Add(descriptorNode);
						break;
					}					
					case ComponentType.Integration:
                    {
                        var descriptorNode = new TreeNode(description);
                        var assignedRight = (_roleObject == null) ? AccessRight.None : _roleObject.GetAccessRight("Integration", id);
                        descriptorNode.Tag = new InternalPermissionInfo(id, assignedRight, descriptor.SupportedRight);
                        integrationNode.Nodes.Add(descriptorNode);
                        break;
                    }						
					case ComponentType.System:
					{
						var descriptorNode = new TreeNode(description);
						var assignedRight = (_roleObject == null) ? AccessRight.None : _roleObject.GetAccessRight("System", id);
						descriptorNode.Tag = new InternalPermissionInfo(id, assignedRight, descriptor.SupportedRight);
						systemNode.Nodes.Add(descriptorNode);
						break;
					}
					case ComponentType.StrategicMaintenancePlanning:
					{
						var descriptorNode = new TreeNode(description);
						var assignedRight = _roleObject == null ? AccessRight.None : _roleObject.GetAccessRight("StrategicMaintenancePlanning", id);
						descriptorNode.Tag = new InternalPermissionInfo(id, assignedRight, descriptor.SupportedRight);
						smpNode.Nodes.Add(descriptorNode);
						break;
					}
					case ComponentType.Asset:
					{	
						// An Asset descriptor is repeated under every category, each copy with its
						// own right. For example, two categories and one Asset descriptor give two
						// child nodes and two separate permissions on save.
						foreach (var categoryNode in assetCategoryNodeList)
						{
							var categoryId = ((InternalPermissionInfo) categoryNode.Tag).Identifier;	
							var descriptorNode = new TreeNode(description);
							var assignedRight = (_roleObject == null) ? AccessRight.None : _roleObject.GetAccessRight(categoryId, id);
							descriptorNode.Tag = new InternalPermissionInfo(id, assignedRight, descriptor.SupportedRight);
							categoryNode.Nodes.Add(descriptorNode);
						}
						break;	
					}
				}
			}

			treeViewPermission.ExpandAll();
			// Fills the permission group from the current selection; with no node selected it
			// disables the group and clears the boxes.
			ReadSelectedNodeAccessRight();

		}

		private void treeViewPermission_AfterSelect(object sender, TreeViewEventArgs e)
		{
			ReadSelectedNodeAccessRight();
		}

		/// <summary>
		/// Checking Write checks only the enabled Add/Delete/Modify boxes, and unchecking clears
		/// all three. Indeterminate leaves them as they are, so a greyed Write coming from
		/// UpdateCheckBoxWrite does not loop back into the sub-boxes.
		/// </summary>
		private void checkBoxWrite_CheckStateChanged(object sender, EventArgs e)
		{
			if (checkBoxWrite.CheckState == CheckState.Checked)
			{
				checkBoxAdd.CheckState = checkBoxAdd.Enabled ? CheckState.Checked : CheckState.Unchecked;
				checkBoxDelete.CheckState = checkBoxDelete.Enabled ? CheckState.Checked : CheckState.Unchecked;
				checkBoxModify.CheckState = checkBoxModify.Enabled ? CheckState.Checked : CheckState.Unchecked;
			}
			else if (checkBoxWrite.CheckState == CheckState.Unchecked)
			{
				checkBoxAdd.CheckState = CheckState.Unchecked;
				checkBoxDelete.CheckState = CheckState.Unchecked;
				checkBoxModify.CheckState = CheckState.Unchecked;
			}
		}

		/// <summary>
		/// Add, Delete and Modify each re-derive Write and then write the boxes into the selected
		/// node.
		/// </summary>
		private void checkBoxModify_CheckedChanged(object sender, EventArgs e)
		{
			UpdateCheckBoxWrite();
		}

		private void checkBoxAdd_CheckedChanged(object sender, EventArgs e)
		{
			UpdateCheckBoxWrite();
		}

		private void checkBoxDelete_CheckedChanged(object sender, EventArgs e)
		{
			UpdateCheckBoxWrite();
		}

		/// <summary>
		/// Full works one level above Write: setting Write here cascades on to Add/Delete/Modify
		/// through checkBoxWrite_CheckStateChanged.
		/// </summary>
		private void checkBoxFull_CheckStateChanged(object sender, EventArgs e)
		{
			if (checkBoxFull.CheckState == CheckState.Checked)
			{
				checkBoxRead.CheckState = checkBoxRead.Enabled ? CheckState.Checked : CheckState.Unchecked;
				checkBoxWrite.CheckState = checkBoxWrite.Enabled ? CheckState.Checked : CheckState.Unchecked;
				checkBoxExecute.CheckState = checkBoxExecute.Enabled ? CheckState.Checked : CheckState.Unchecked;
			}
			else if (checkBoxFull.CheckState == CheckState.Unchecked)
			{
				checkBoxRead.CheckState = CheckState.Unchecked;
				checkBoxWrite.CheckState = CheckState.Unchecked;
				checkBoxExecute.CheckState = CheckState.Unchecked;
			}
		}

		/// <summary>
		/// Read, Write and Execute re-derive Full. Full itself has no CheckedChanged handler, so it
		/// never writes to the node directly.
		/// </summary>
		private void checkBoxRead_CheckedChanged(object sender, EventArgs e)
		{
			UpdateCheckBoxFull();
		}
		
		private void checkBoxWrite_CheckedChanged(object sender, EventArgs e)
		{
			UpdateCheckBoxFull();
		}

		private void checkBoxExecute_CheckedChanged(object sender, EventArgs e)
		{
			UpdateCheckBoxFull();
		}

		private void buttonExpandAll_Click(object sender, EventArgs e)
		{
			treeViewPermission.ExpandAll();
		}

		private void buttonCollapseAll_Click(object sender, EventArgs e)
		{
			treeViewPermission.CollapseAll();
		}

		/// <summary>
		/// Stores references to the tag objects, not copies of them, so any change to the source
		/// node before Paste changes what is pasted.
		/// </summary>
		private void buttonCopyPermissions_Click(object sender, EventArgs e)
		{
			if (treeViewPermission.SelectedNode != null)
			{
				var selectedNode = this.treeViewPermission.SelectedNode;
				//store selected node's root permission
				this._permissionsClipboard = selectedNode.Tag as InternalPermissionInfo; 

				// Copying a leaf leaves the children dictionary from the previous copy untouched.
				if (selectedNode.Nodes.Count != 0)
				{
					this._permissionsClipboardDictionary.Clear();

					//store selected node's permissions into permission clipboard dictionary
					foreach (TreeNode node in selectedNode.Nodes)
					{
						var permission = node.Tag as InternalPermissionInfo;
							this._permissionsClipboardDictionary.Add(node.Text, permission);
					}
				}
				//enable paste permission button
				this.buttonPastePremissions.Enabled = true;
			}
			else
			{
				DevExpress.XtraEditors.XtraMessageBox.Show("Please select a permission node first", "No node selected", MessageBoxButtons.OK,
													  MessageBoxIcon.Information);
			}
		}

		/// <summary>
		/// SetAssignedRight changes the check boxes with _readingAccessRight false, so their
		/// handlers write the copied right into the selected node and, for a parent, into its
		/// children. The loop below then overwrites the matching children with their own copied
		/// rights.
		/// </summary>
		private void buttonPastePremissions_Click(object sender, EventArgs e)
		{
			
			//set root 
			this.SetAssignedRight(this._permissionsClipboard.AssignedRight);
			var selectedNode = this.treeViewPermission.SelectedNode;
			if (selectedNode.Nodes.Count != 0)
			{
				foreach (TreeNode node in selectedNode.Nodes)
				{
					var key = node.Text;
					// Matching is by display text. For example, copying category A and pasting
					// onto category B transfers rights between descriptors that have the same
					// description.
					if (this._permissionsClipboardDictionary.ContainsKey(key))
					{
						// Only the right is copied. The target node keeps its own
						// InternalPermissionInfo, with its own Identifier and supported right.
						var target = node.Tag as InternalPermissionInfo;
						if (target != null)
						{
							target.AssignedRight = this._permissionsClipboardDictionary[key].AssignedRight;
						}
					}
				}	
			}
			
		}
		#endregion Event Handlers

		#region Private Methods

		/// <summary>
		/// Each item's Tag holds its User for the double-click and remove handlers; Remove is
		/// disabled because the refill clears the selection.
		/// </summary>
		private void LoadUserList(IEnumerable<User> userList)
		{
			listViewUsers.BeginUpdate();
			listViewUsers.Items.Clear();
			foreach (var user in userList)
			{
				var item = new ListViewItem(user.Username);
				item.Tag = user;
				listViewUsers.Items.Add(item);
			}
			listViewUsers.EndUpdate();
			buttonRemoveUser.Enabled = false;
		}

		/// <summary>
		/// Returns false when the access control component is missing or the role could not be
		/// created; otherwise it stores the description and every child permission and returns
		/// true.
		/// </summary>
		private bool SaveRoleChanges()
		{
			var accessControl = AppToolKit.GetInstance().GetComponent("MyData.Component.AccessControl") as AccessControlManager;
			bool saved = false;

			if (accessControl != null)
			{
				// A clone creates a new role under the name in the text box on its first save.
				// From then on, _roleObject refers to the new role, not the source role.
				if ((_roleObject == null)||(_clone && !textBoxRoleName.Properties.ReadOnly))
				{
					var newRoleName = textBoxRoleName.Text;
					_roleObject = accessControl.AddRole(newRoleName);
				}
				// A null result from AddRole is reported as a duplicate or empty name.
				if (_roleObject == null)
				{
					MessageBox.Show(this, "Please note that duplicate and empty role names are not allowed.", "Unable to add new role.", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				else
				{
					// Locking the name marks the role as saved, so later saves skip AddRole,
					// including for a clone.
					textBoxRoleName.Properties.ReadOnly = true;
					_roleObject.Description = textBoxDescription.Text;

					// Only the two tree levels are walked, and the top-level node's own
					// AssignedRight is not saved. For example, Asset descriptor "X" under category
					// "C" is saved as (role, "C", "X", right).
					foreach (TreeNode parentNode in treeViewPermission.Nodes)
					{
						var parentDescriptor = parentNode.Tag as InternalPermissionInfo;
						foreach (TreeNode node in parentNode.Nodes)
						{
							var nodeDescriptor = node.Tag as InternalPermissionInfo;
							if ((parentDescriptor != null)&&(nodeDescriptor != null))
							{
								accessControl.UpdatePermission(_roleObject.RoleName, parentDescriptor.Identifier, nodeDescriptor.Identifier, nodeDescriptor.AssignedRight);
							}
						}
					}
					// Persists once, after all permissions have been updated.
					accessControl.UpdateDatabase();
					saved = true;
				}
			}

			return saved;
		}

		private void UpdateControlState()
		{
			// OK is disabled in the designer and becomes enabled through TextChanged once the name
			// is non-empty, including when the constructor sets the name.
			buttonOK.Enabled = textBoxRoleName.Text.Length > 0;
		}

		/// <summary>
		/// Sets the flag first, because every CheckState assignment below fires a handler that
		/// would otherwise call WriteSelectedNodeAccessRight.
		/// </summary>
		private void ReadSelectedNodeAccessRight()
		{
			_readingAccessRight = true;

			var selectedNode = treeViewPermission.SelectedNode;
			if (selectedNode == null)
			{
				groupBoxPermission.Enabled = false;
				// Visibility from the last SetSupportedRight call is left as it was; only the
				// check states are cleared.
				SetAssignedRight(AccessRight.None);
			}
			else
			{
				groupBoxPermission.Enabled = true;
				// A leaf shows only its supported boxes and its own assigned right.
				if (selectedNode.Nodes.Count == 0)
				{
					var selectedNodeAccessRight = treeViewPermission.SelectedNode.Tag as InternalPermissionInfo; 
					if (selectedNodeAccessRight != null)
					{
						SetSupportedRight(selectedNodeAccessRight.SupportedRight);
						SetAssignedRight(selectedNodeAccessRight.AssignedRight);	
					}
				}
				else
				{
					// A parent summarises its children bit by bit. For example, with 3 children of
					// which 2 have Read, Read shows Indeterminate; with all 3 it is Checked, and
					// with none it is Unchecked.
					int totalCount = selectedNode.Nodes.Count;
					int countRead = 0, countAdd = 0, countDelete = 0, countModify = 0, countExecute = 0;

					// A parent always shows every box, and its own AssignedRight is not displayed.
					SetSupportedRight(AccessRight.Full);
					foreach (InternalPermissionInfo node in selectedNode.Nodes.Cast<TreeNode>().Select(node => node.Tag).OfType<InternalPermissionInfo>())
					{
						countRead = ((node.AssignedRight&AccessRight.Read) == AccessRight.Read) ? countRead + 1 : countRead;
						countAdd = ((node.AssignedRight&AccessRight.Add) == AccessRight.Add) ? countAdd + 1 : countAdd;
						countDelete = ((node.AssignedRight&AccessRight.Delete) == AccessRight.Delete) ? countDelete + 1 : countDelete;
						countModify = ((node.AssignedRight&AccessRight.Modify) == AccessRight.Modify) ? countModify + 1 : countModify;
						countExecute = ((node.AssignedRight&AccessRight.Execute) == AccessRight.Execute) ? countExecute + 1 : countExecute;
					}
					checkBoxRead.CheckState = CheckStateHelper(totalCount, countRead);
					checkBoxAdd.CheckState = CheckStateHelper(totalCount, countAdd);
					checkBoxDelete.CheckState = CheckStateHelper(totalCount, countDelete);
					checkBoxModify.CheckState = CheckStateHelper(totalCount, countModify);
					checkBoxExecute.CheckState = CheckStateHelper(totalCount, countExecute);
				}
			}
			//exception for system account
			if(this.checkBoxSystemAccount.Checked)
			{
				// A system role keeps the permission group enabled, even when no node is selected.
				this.groupBoxPermission.Enabled = true;
			}
			
			_readingAccessRight = false;
		}

		/// <summary>
		/// Equality is tested before zero, so total 0 with actual 0 gives Checked. The caller only
		/// reaches this with at least one child.
		/// </summary>
		private static CheckState CheckStateHelper(int total, int actual)
		{
			var result = CheckState.Indeterminate;
			if (actual == total)
			{
				result = CheckState.Checked;
			}
			else if (actual == 0)
			{
				result = CheckState.Unchecked;
			}
			return result;
		}

		private void WriteSelectedNodeAccessRight()
		{
			// Runs after every base check box change, but does nothing while a node is being read
			// or when nothing is selected.
			var selectedNode = this.treeViewPermission.SelectedNode;
			if ((!_readingAccessRight) && (selectedNode != null))
			{
				var assignedRight = GetAssignedRight();
				// On a parent, indeterminate boxes mark the bits that each child keeps as it is.
				var determinateRights = GetDeterminateRights();
				var descriptor1 = treeViewPermission.SelectedNode.Tag as InternalPermissionInfo;
				if (descriptor1 != null)
				{
					// The selected node's own tag always gets the full right from the check boxes.
					descriptor1.AssignedRight = assignedRight;
				}
				// For example, with Read checked, Add indeterminate and the rest unchecked, the
				// mask covers every bit except Add and the assigned right is Read, so a child
				// holding Add|Modify becomes Read|Add.
				foreach (TreeNode o in selectedNode.Nodes)
				{
					var descriptor = o.Tag as InternalPermissionInfo;
					if (descriptor != null)
					{
						// On a parent node, the rights on the determinate check boxes go to every
						// child; indeterminate ones keep each child's own bit. A
						// child's supported-right mask is not applied here, so a child may receive
						// a right that its descriptor does not support.
						descriptor.AssignedRight = (descriptor.AssignedRight & ~determinateRights) | (assignedRight & determinateRights);
					}
				}
			}
		}

		/// <summary>
		/// Only the five base boxes are set here; Write and Full follow through their
		/// CheckedChanged handlers, which also write back unless _readingAccessRight is set.
		/// </summary>
		private void SetAssignedRight(AccessRight right)
		{
			checkBoxRead.CheckState = (right & AccessRight.Read) == AccessRight.Read ? CheckState.Checked : CheckState.Unchecked;
			checkBoxAdd.CheckState = (right & AccessRight.Add) == AccessRight.Add ? CheckState.Checked : CheckState.Unchecked;
			checkBoxDelete.CheckState = (right & AccessRight.Delete) == AccessRight.Delete ? CheckState.Checked : CheckState.Unchecked;
			checkBoxModify.CheckState = (right & AccessRight.Modify) == AccessRight.Modify ? CheckState.Checked : CheckState.Unchecked;
			checkBoxExecute.CheckState = (right & AccessRight.Execute) == AccessRight.Execute ? CheckState.Checked : CheckState.Unchecked;
		}

		/// <summary>
		/// Enabled matters as well as Visible, because UpdateCheckBoxWrite and UpdateCheckBoxFull
		/// treat a disabled box as satisfied. For example, with Read|Modify supported, Add and
		/// Delete are disabled, so checking Modify alone turns Write Checked.
		/// </summary>
		private void SetSupportedRight(AccessRight right)
		{
			checkBoxRead.Visible = (right & AccessRight.Read) == AccessRight.Read;
			checkBoxAdd.Visible = (right & AccessRight.Add) == AccessRight.Add;
			checkBoxDelete.Visible = (right & AccessRight.Delete) == AccessRight.Delete;
			checkBoxModify.Visible = (right & AccessRight.Modify) == AccessRight.Modify;
			checkBoxWrite.Visible = checkBoxModify.Visible || checkBoxDelete.Visible || checkBoxAdd.Visible;
			checkBoxExecute.Visible = (right & AccessRight.Execute) == AccessRight.Execute;
			// Full is shown only when Read, Write and Execute are all shown; its Enabled state is
			// not changed here.
			checkBoxFull.Visible = checkBoxRead.Visible && checkBoxWrite.Visible && checkBoxExecute.Visible;
			checkBoxRead.Enabled = (right & AccessRight.Read) == AccessRight.Read;
			checkBoxAdd.Enabled = (right & AccessRight.Add) == AccessRight.Add;
			checkBoxDelete.Enabled = (right & AccessRight.Delete) == AccessRight.Delete;
			checkBoxModify.Enabled = (right & AccessRight.Modify) == AccessRight.Modify;
			checkBoxWrite.Enabled = (right & (AccessRight.Add | AccessRight.Delete | AccessRight.Modify)) != AccessRight.None;
			checkBoxExecute.Enabled = (right & AccessRight.Execute) == AccessRight.Execute;
		}

		/// <summary>
		/// Built only from the five base boxes; Write and Full add no bits of their own.
		/// </summary>
		private AccessRight GetAssignedRight()
		{
			var right = AccessRight.None;
			right |= (checkBoxRead.Checked ? AccessRight.Read : AccessRight.None);
			right |= (checkBoxAdd.Checked ? AccessRight.Add : AccessRight.None);
			right |= (checkBoxDelete.Checked ? AccessRight.Delete : AccessRight.None);
			right |= (checkBoxModify.Checked ? AccessRight.Modify : AccessRight.None);
			right |= (checkBoxExecute.Checked ? AccessRight.Execute : AccessRight.None);
			return right;
		}

		/// <summary>
		/// A bit is in the mask when its box is Checked or Unchecked, not Indeterminate.
		/// </summary>
		private AccessRight GetDeterminateRights()
		{
			var mask = AccessRight.None;
			mask |= (checkBoxRead.CheckState != CheckState.Indeterminate ? AccessRight.Read : AccessRight.None);
			mask |= (checkBoxAdd.CheckState != CheckState.Indeterminate ? AccessRight.Add : AccessRight.None);
			mask |= (checkBoxDelete.CheckState != CheckState.Indeterminate ? AccessRight.Delete : AccessRight.None);
			mask |= (checkBoxModify.CheckState != CheckState.Indeterminate ? AccessRight.Modify : AccessRight.None);
			mask |= (checkBoxExecute.CheckState != CheckState.Indeterminate ? AccessRight.Execute : AccessRight.None);
			return mask;
		}

		private void UpdateCheckBoxWrite()
		{
			// Checked requires every enabled sub-box to be checked and at least one of them to be
			// enabled. With none enabled, the next branch sets Unchecked.
			if ((!checkBoxAdd.Enabled || (checkBoxAdd.CheckState == CheckState.Checked)) &&
				(!checkBoxDelete.Enabled || (checkBoxDelete.CheckState == CheckState.Checked)) &&
				(!checkBoxModify.Enabled || (checkBoxModify.CheckState == CheckState.Checked)) &&
				((checkBoxAdd.Enabled || checkBoxDelete.Enabled || checkBoxModify.Enabled)))
			{
				checkBoxWrite.CheckState = CheckState.Checked;
			}
			// If all unchecked
			else if ((!checkBoxAdd.Enabled || (checkBoxAdd.CheckState == CheckState.Unchecked)) &&
					 (!checkBoxDelete.Enabled || (checkBoxDelete.CheckState == CheckState.Unchecked)) &&
					 (!checkBoxModify.Enabled || (checkBoxModify.CheckState == CheckState.Unchecked)))
			{
				checkBoxWrite.CheckState = CheckState.Unchecked;
			}
			else
			{
				checkBoxWrite.CheckState = CheckState.Indeterminate;
			}
			// Setting Write above can fire its own handlers first, so the node is written after
			// the cascade has settled.
			WriteSelectedNodeAccessRight();
		}

		private void UpdateCheckBoxFull()
		{
			// Unlike Write, there is no at-least-one-enabled clause, so with Read, Write and
			// Execute all disabled, Full becomes Checked.
			if ((!checkBoxRead.Enabled || checkBoxRead.CheckState == CheckState.Checked) &&
				(!checkBoxWrite.Enabled || checkBoxWrite.CheckState == CheckState.Checked) &&
				(!checkBoxExecute.Enabled || checkBoxExecute.CheckState == CheckState.Checked))
			{
				checkBoxFull.CheckState = CheckState.Checked;
			}
			else if ((!checkBoxRead.Enabled || (checkBoxRead.CheckState == CheckState.Unchecked)) &&
					 (!checkBoxWrite.Enabled || (checkBoxWrite.CheckState == CheckState.Unchecked)) &&
					 (!checkBoxExecute.Enabled || (checkBoxExecute.CheckState == CheckState.Unchecked)))
			{
				checkBoxFull.CheckState = CheckState.Unchecked;
			}
			else
			{
				checkBoxFull.CheckState = CheckState.Indeterminate;
			}
			WriteSelectedNodeAccessRight();
		}
		#endregion Private Methods

		#region Windows Form Designer Generated Code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposes the designer container only on an explicit Dispose, then lets the base form
			// release its own resources.
			if (disposing)
			{
				if (components != null)
				{ 	components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private System.ComponentModel.IContainer components;
		private DevExpress.XtraEditors.SimpleButton buttonOK;
		private DevExpress.XtraEditors.SimpleButton buttonCancel;
		private DevExpress.XtraTab.XtraTabPage tabPagePermission;
		private DevExpress.XtraEditors.LabelControl labelPermissionSettings;
		private System.Windows.Forms.TreeView treeViewPermission;
		private DevExpress.XtraEditors.GroupControl groupBoxPermission;
		private DevExpress.XtraEditors.CheckEdit checkBoxWrite;
		private DevExpress.XtraEditors.CheckEdit checkBoxFull;
		private DevExpress.XtraEditors.CheckEdit checkBoxModify;
		private DevExpress.XtraEditors.CheckEdit checkBoxExecute;
		private DevExpress.XtraEditors.CheckEdit checkBoxDelete;
		private DevExpress.XtraEditors.CheckEdit checkBoxAdd;
		private DevExpress.XtraEditors.CheckEdit checkBoxRead;
		private DevExpress.XtraTab.XtraTabPage tabPageMember;
		private DevExpress.XtraEditors.SimpleButton buttonRemoveUser;
		private DevExpress.XtraEditors.SimpleButton buttonAddUser;
		private ListView listViewUsers;
		private DevExpress.XtraEditors.LabelControl labelUsers;
		private DevExpress.XtraTab.XtraTabPage tabPageGeneral;
		private DevExpress.XtraEditors.CheckEdit checkBoxSystemAccount;
		private DevExpress.XtraEditors.MemoEdit textBoxDescription;
		private DevExpress.XtraEditors.LabelControl labelRoleName;
		private DevExpress.XtraEditors.LabelControl labelDescription;
		private DevExpress.XtraEditors.TextEdit textBoxRoleName;
		private DevExpress.XtraTab.XtraTabControl tabControlMain;
		private DevExpress.XtraEditors.SimpleButton buttonCollapseAll;
		/// <summary>
		/// Captioned "Expand All" and wired to buttonExpandAll_Click in InitializeComponent.
		/// </summary>
		private DevExpress.XtraEditors.SimpleButton simpleButton1;
		private DevExpress.XtraEditors.SimpleButton buttonPastePremissions;
		private DevExpress.XtraEditors.SimpleButton buttonCopyPermissions;
		#endregion 

		/// <summary>
		/// Besides layout, this wires every handler above. Only Write and Full allow the grayed
		/// state; Write receives both CheckedChanged, which feeds Full, and CheckStateChanged,
		/// which pushes to its sub-boxes; OK and Paste start disabled.
		/// </summary>
		private void InitializeComponent() {
			this.buttonOK = new DevExpress.XtraEditors.SimpleButton();
			this.buttonCancel = new DevExpress.XtraEditors.SimpleButton();
			this.tabPagePermission = new DevExpress.XtraTab.XtraTabPage();
			this.buttonPastePremissions = new DevExpress.XtraEditors.SimpleButton();
			this.labelPermissionSettings = new DevExpress.XtraEditors.LabelControl();
			this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
			this.buttonCopyPermissions = new DevExpress.XtraEditors.SimpleButton();
			this.buttonCollapseAll = new DevExpress.XtraEditors.SimpleButton();
			this.treeViewPermission = new System.Windows.Forms.TreeView();
			this.groupBoxPermission = new DevExpress.XtraEditors.GroupControl();
			this.checkBoxWrite = new DevExpress.XtraEditors.CheckEdit();
			this.checkBoxFull = new DevExpress.XtraEditors.CheckEdit();
			this.checkBoxModify = new DevExpress.XtraEditors.CheckEdit();
			this.checkBoxExecute = new DevExpress.XtraEditors.CheckEdit();
			this.checkBoxDelete = new DevExpress.XtraEditors.CheckEdit();
			this.checkBoxAdd = new DevExpress.XtraEditors.CheckEdit();
			this.checkBoxRead = new DevExpress.XtraEditors.CheckEdit();
			this.tabPageMember = new DevExpress.XtraTab.XtraTabPage();
			this.buttonRemoveUser = new DevExpress.XtraEditors.SimpleButton();
			this.buttonAddUser = new DevExpress.XtraEditors.SimpleButton();
			this.listViewUsers = new System.Windows.Forms.ListView();
			this.labelUsers = new DevExpress.XtraEditors.LabelControl();
			this.tabPageGeneral = new DevExpress.XtraTab.XtraTabPage();
			this.checkBoxSystemAccount = new DevExpress.XtraEditors.CheckEdit();
			this.textBoxDescription = new DevExpress.XtraEditors.MemoEdit();
			this.labelRoleName = new DevExpress.XtraEditors.LabelControl();
			this.labelDescription = new DevExpress.XtraEditors.LabelControl();
			this.textBoxRoleName = new DevExpress.XtraEditors.TextEdit();
			this.tabControlMain = new DevExpress.XtraTab.XtraTabControl();
			this.tabPagePermission.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupBoxPermission)).BeginInit();
			this.groupBoxPermission.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.checkBoxWrite.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkBoxFull.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkBoxModify.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkBoxExecute.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkBoxDelete.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkBoxAdd.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkBoxRead.Properties)).BeginInit();
			this.tabPageMember.SuspendLayout();
			this.tabPageGeneral.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.checkBoxSystemAccount.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxDescription.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxRoleName.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tabControlMain)).BeginInit();
			this.tabControlMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonOK
			// 
			this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonOK.Enabled = false;
			this.buttonOK.Location = new System.Drawing.Point(262, 376);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 5;
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonCancel.Location = new System.Drawing.Point(347, 376);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 6;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// tabPagePermission
			// 
			this.tabPagePermission.Controls.Add(this.buttonPastePremissions);
			this.tabPagePermission.Controls.Add(this.labelPermissionSettings);
			this.tabPagePermission.Controls.Add(this.simpleButton1);
			this.tabPagePermission.Controls.Add(this.buttonCopyPermissions);
			this.tabPagePermission.Controls.Add(this.buttonCollapseAll);
			this.tabPagePermission.Controls.Add(this.treeViewPermission);
			this.tabPagePermission.Controls.Add(this.groupBoxPermission);
			this.tabPagePermission.Name = "tabPagePermission";
			this.tabPagePermission.Padding = new System.Windows.Forms.Padding(3);
			this.tabPagePermission.Size = new System.Drawing.Size(404, 332);
			this.tabPagePermission.Text = "Permission";
			// 
			// buttonPastePremissions
			// 
			this.buttonPastePremissions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonPastePremissions.Enabled = false;
			this.buttonPastePremissions.Location = new System.Drawing.Point(174, 13);
			this.buttonPastePremissions.Name = "buttonPastePremissions";
			this.buttonPastePremissions.Size = new System.Drawing.Size(73, 23);
			this.buttonPastePremissions.TabIndex = 6;
			this.buttonPastePremissions.Text = "Paste Perm.";
			this.buttonPastePremissions.ToolTip = "Paste Node Permisions";
			this.buttonPastePremissions.Click += new System.EventHandler(this.buttonPastePremissions_Click);
			// 
			// labelPermissionSettings
			// 
			this.labelPermissionSettings.Location = new System.Drawing.Point(3, 13);
			this.labelPermissionSettings.Name = "labelPermissionSettings";
			this.labelPermissionSettings.Size = new System.Drawing.Size(96, 13);
			this.labelPermissionSettings.TabIndex = 2;
			this.labelPermissionSettings.Text = "Permission Settings:";
			// 
			// simpleButton1
			// 
			this.simpleButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.simpleButton1.Location = new System.Drawing.Point(320, 13);
			this.simpleButton1.Name = "simpleButton1";
			this.simpleButton1.Size = new System.Drawing.Size(65, 23);
			this.simpleButton1.TabIndex = 5;
			this.simpleButton1.Text = "Expand All";
			this.simpleButton1.Click += new System.EventHandler(this.buttonExpandAll_Click);
			// 
			// buttonCopyPermissions
			// 
			this.buttonCopyPermissions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonCopyPermissions.Location = new System.Drawing.Point(105, 13);
			this.buttonCopyPermissions.Name = "buttonCopyPermissions";
			this.buttonCopyPermissions.Size = new System.Drawing.Size(63, 23);
			this.buttonCopyPermissions.TabIndex = 5;
			this.buttonCopyPermissions.Text = "Copy Perm.";
			this.buttonCopyPermissions.ToolTip = "Copy Selected Node Permisions";
			this.buttonCopyPermissions.Click += new System.EventHandler(this.buttonCopyPermissions_Click);
			// 
			// buttonCollapseAll
			// 
			this.buttonCollapseAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonCollapseAll.Location = new System.Drawing.Point(253, 13);
			this.buttonCollapseAll.Name = "buttonCollapseAll";
			this.buttonCollapseAll.Size = new System.Drawing.Size(61, 23);
			this.buttonCollapseAll.TabIndex = 5;
			this.buttonCollapseAll.Text = "Collapse All";
			this.buttonCollapseAll.Click += new System.EventHandler(this.buttonCollapseAll_Click);
			// 
			// treeViewPermission
			// 
			this.treeViewPermission.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
									| System.Windows.Forms.AnchorStyles.Left) 
									| System.Windows.Forms.AnchorStyles.Right)));
			this.treeViewPermission.HideSelection = false;
			this.treeViewPermission.Location = new System.Drawing.Point(6, 42);
			this.treeViewPermission.Name = "treeViewPermission";
			this.treeViewPermission.Size = new System.Drawing.Size(379, 206);
			this.treeViewPermission.TabIndex = 0;
			this.treeViewPermission.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewPermission_AfterSelect);
			// 
			// groupBoxPermission
			// 
			this.groupBoxPermission.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.groupBoxPermission.Controls.Add(this.checkBoxWrite);
			this.groupBoxPermission.Controls.Add(this.checkBoxFull);
			this.groupBoxPermission.Controls.Add(this.checkBoxModify);
			this.groupBoxPermission.Controls.Add(this.checkBoxExecute);
			this.groupBoxPermission.Controls.Add(this.checkBoxDelete);
			this.groupBoxPermission.Controls.Add(this.checkBoxAdd);
			this.groupBoxPermission.Controls.Add(this.checkBoxRead);
			this.groupBoxPermission.Location = new System.Drawing.Point(6, 254);
			this.groupBoxPermission.Name = "groupBoxPermission";
			this.groupBoxPermission.Size = new System.Drawing.Size(379, 72);
			this.groupBoxPermission.TabIndex = 1;
			this.groupBoxPermission.Text = "Permission Settings";
			// 
			// checkBoxWrite
			// 
			this.checkBoxWrite.Location = new System.Drawing.Point(116, 23);
			this.checkBoxWrite.Name = "checkBoxWrite";
			this.checkBoxWrite.Properties.AllowGrayed = true;
			this.checkBoxWrite.Properties.Caption = "Write";
			this.checkBoxWrite.Size = new System.Drawing.Size(51, 19);
			this.checkBoxWrite.TabIndex = 6;
			this.checkBoxWrite.CheckedChanged += new System.EventHandler(this.checkBoxWrite_CheckedChanged);
			this.checkBoxWrite.CheckStateChanged += new System.EventHandler(this.checkBoxWrite_CheckStateChanged);
			// 
			// checkBoxFull
			// 
			this.checkBoxFull.Location = new System.Drawing.Point(7, 23);
			this.checkBoxFull.Name = "checkBoxFull";
			this.checkBoxFull.Properties.AllowGrayed = true;
			this.checkBoxFull.Properties.Caption = "Full";
			this.checkBoxFull.Size = new System.Drawing.Size(42, 19);
			this.checkBoxFull.TabIndex = 5;
			this.checkBoxFull.CheckStateChanged += new System.EventHandler(this.checkBoxFull_CheckStateChanged);
			// 
			// checkBoxModify
			// 
			this.checkBoxModify.Location = new System.Drawing.Point(116, 46);
			this.checkBoxModify.Name = "checkBoxModify";
			this.checkBoxModify.Properties.Caption = "Modify";
			this.checkBoxModify.Size = new System.Drawing.Size(57, 19);
			this.checkBoxModify.TabIndex = 4;
			this.checkBoxModify.CheckedChanged += new System.EventHandler(this.checkBoxModify_CheckedChanged);
			// 
			// checkBoxExecute
			// 
			this.checkBoxExecute.Location = new System.Drawing.Point(309, 23);
			this.checkBoxExecute.Name = "checkBoxExecute";
			this.checkBoxExecute.Properties.Caption = "Execute";
			this.checkBoxExecute.Size = new System.Drawing.Size(65, 19);
			this.checkBoxExecute.TabIndex = 3;
			this.checkBoxExecute.CheckedChanged += new System.EventHandler(this.checkBoxExecute_CheckedChanged);
			// 
			// checkBoxDelete
			// 
			this.checkBoxDelete.Location = new System.Drawing.Point(230, 46);
			this.checkBoxDelete.Name = "checkBoxDelete";
			this.checkBoxDelete.Properties.Caption = "Delete";
			this.checkBoxDelete.Size = new System.Drawing.Size(57, 19);
			this.checkBoxDelete.TabIndex = 2;
			this.checkBoxDelete.CheckedChanged += new System.EventHandler(this.checkBoxDelete_CheckedChanged);
			// 
			// checkBoxAdd
			// 
			this.checkBoxAdd.Location = new System.Drawing.Point(179, 46);
			this.checkBoxAdd.Name = "checkBoxAdd";
			this.checkBoxAdd.Properties.Caption = "Add";
			this.checkBoxAdd.Size = new System.Drawing.Size(45, 19);
			this.checkBoxAdd.TabIndex = 1;
			this.checkBoxAdd.CheckedChanged += new System.EventHandler(this.checkBoxAdd_CheckedChanged);
			// 
			// checkBoxRead
			// 
			this.checkBoxRead.Location = new System.Drawing.Point(58, 23);
			this.checkBoxRead.Name = "checkBoxRead";
			this.checkBoxRead.Properties.Caption = "Read";
			this.checkBoxRead.Size = new System.Drawing.Size(52, 19);
			this.checkBoxRead.TabIndex = 0;
			this.checkBoxRead.CheckedChanged += new System.EventHandler(this.checkBoxRead_CheckedChanged);
			// 
			// tabPageMember
			// 
			this.tabPageMember.Controls.Add(this.buttonRemoveUser);
			this.tabPageMember.Controls.Add(this.buttonAddUser);
			this.tabPageMember.Controls.Add(this.listViewUsers);
			this.tabPageMember.Controls.Add(this.labelUsers);
			this.tabPageMember.Name = "tabPageMember";
			this.tabPageMember.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageMember.Size = new System.Drawing.Size(404, 332);
			this.tabPageMember.Text = "Member";
			// 
			// buttonRemoveUser
			// 
			this.buttonRemoveUser.Enabled = false;
			this.buttonRemoveUser.Location = new System.Drawing.Point(95, 270);
			this.buttonRemoveUser.Name = "buttonRemoveUser";
			this.buttonRemoveUser.Size = new System.Drawing.Size(75, 23);
			this.buttonRemoveUser.TabIndex = 7;
			this.buttonRemoveUser.Text = "Remove";
			this.buttonRemoveUser.Click += new System.EventHandler(this.buttonRemoveUser_Click);
			// 
			// buttonAddUser
			// 
			this.buttonAddUser.Location = new System.Drawing.Point(14, 270);
			this.buttonAddUser.Name = "buttonAddUser";
			this.buttonAddUser.Size = new System.Drawing.Size(75, 23);
			this.buttonAddUser.TabIndex = 6;
			this.buttonAddUser.Text = "Add...";
			this.buttonAddUser.Click += new System.EventHandler(this.buttonAddUser_Click);
			// 
			// listViewUsers
			// 
			this.listViewUsers.Location = new System.Drawing.Point(14, 28);
			this.listViewUsers.Name = "listViewUsers";
			this.listViewUsers.Size = new System.Drawing.Size(367, 236);
			this.listViewUsers.TabIndex = 4;
			this.listViewUsers.UseCompatibleStateImageBehavior = false;
			this.listViewUsers.View = System.Windows.Forms.View.List;
			this.listViewUsers.SelectedIndexChanged += new System.EventHandler(this.listViewUsers_SelectedIndexChanged);
			this.listViewUsers.DoubleClick += new System.EventHandler(this.listViewUsers_DoubleClick);
			// 
			// labelUsers
			// 
			this.labelUsers.Location = new System.Drawing.Point(11, 12);
			this.labelUsers.Name = "labelUsers";
			this.labelUsers.Size = new System.Drawing.Size(42, 13);
			this.labelUsers.TabIndex = 5;
			this.labelUsers.Text = "Member:";
			// 
			// tabPageGeneral
			// 
			this.tabPageGeneral.Controls.Add(this.checkBoxSystemAccount);
			this.tabPageGeneral.Controls.Add(this.textBoxDescription);
			this.tabPageGeneral.Controls.Add(this.labelRoleName);
			this.tabPageGeneral.Controls.Add(this.labelDescription);
			this.tabPageGeneral.Controls.Add(this.textBoxRoleName);
			this.tabPageGeneral.Name = "tabPageGeneral";
			this.tabPageGeneral.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageGeneral.Size = new System.Drawing.Size(404, 332);
			this.tabPageGeneral.Text = "General";
			// 
			// checkBoxSystemAccount
			// 
			this.checkBoxSystemAccount.Enabled = false;
			this.checkBoxSystemAccount.Location = new System.Drawing.Point(80, 38);
			this.checkBoxSystemAccount.Name = "checkBoxSystemAccount";
			this.checkBoxSystemAccount.Properties.Caption = "System Account";
			this.checkBoxSystemAccount.Size = new System.Drawing.Size(103, 19);
			this.checkBoxSystemAccount.TabIndex = 4;
			// 
			// textBoxDescription
			// 
			this.textBoxDescription.Location = new System.Drawing.Point(80, 75);
			this.textBoxDescription.Name = "textBoxDescription";
			this.textBoxDescription.Properties.MaxLength = 254;
			this.textBoxDescription.Size = new System.Drawing.Size(304, 236);
			this.textBoxDescription.TabIndex = 3;
			// 
			// labelRoleName
			// 
			this.labelRoleName.Location = new System.Drawing.Point(11, 15);
			this.labelRoleName.Name = "labelRoleName";
			this.labelRoleName.Size = new System.Drawing.Size(55, 13);
			this.labelRoleName.TabIndex = 0;
			this.labelRoleName.Text = "Role Name:";
			// 
			// labelDescription
			// 
			this.labelDescription.Location = new System.Drawing.Point(11, 78);
			this.labelDescription.Name = "labelDescription";
			this.labelDescription.Size = new System.Drawing.Size(57, 13);
			this.labelDescription.TabIndex = 2;
			this.labelDescription.Text = "Description:";
			// 
			// textBoxRoleName
			// 
			this.textBoxRoleName.Location = new System.Drawing.Point(80, 12);
			this.textBoxRoleName.Name = "textBoxRoleName";
			this.textBoxRoleName.Properties.MaxLength = 50;
			this.textBoxRoleName.Size = new System.Drawing.Size(304, 20);
			this.textBoxRoleName.TabIndex = 1;
			this.textBoxRoleName.ToolTip = "Roles cannot be reanmed";
			this.textBoxRoleName.TextChanged += new System.EventHandler(this.textBoxRoleName_TextChanged);
			// 
			// tabControlMain
			// 
			this.tabControlMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
									| System.Windows.Forms.AnchorStyles.Left) 
									| System.Windows.Forms.AnchorStyles.Right)));
			this.tabControlMain.Location = new System.Drawing.Point(12, 12);
			this.tabControlMain.Name = "tabControlMain";
			this.tabControlMain.SelectedTabPage = this.tabPageGeneral;
			this.tabControlMain.Size = new System.Drawing.Size(410, 358);
			this.tabControlMain.TabIndex = 4;
			this.tabControlMain.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabPageGeneral,
            this.tabPageMember,
            this.tabPagePermission});
			// 
			// RoleInfoDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(434, 411);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.tabControlMain);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximumSize = new System.Drawing.Size(450, 768);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(450, 450);
			this.Name = "RoleInfoDialog";
			this.Text = "Role Details";
			this.Load += new System.EventHandler(this.RoleInfoDialog_Load);
			this.tabPagePermission.ResumeLayout(false);
			this.tabPagePermission.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupBoxPermission)).EndInit();
			this.groupBoxPermission.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.checkBoxWrite.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkBoxFull.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkBoxModify.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkBoxExecute.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkBoxDelete.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkBoxAdd.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkBoxRead.Properties)).EndInit();
			this.tabPageMember.ResumeLayout(false);
			this.tabPageMember.PerformLayout();
			this.tabPageGeneral.ResumeLayout(false);
			this.tabPageGeneral.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.checkBoxSystemAccount.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxDescription.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxRoleName.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tabControlMain)).EndInit();
			this.tabControlMain.ResumeLayout(false);
			this.ResumeLayout(false);

		}
    }
}
