/*
 * Shows asset contacts in a grid and hands the add, remove and refresh actions to an
 * AssetContactsPresenter injected through SetPresenter. Until that call, the three button handlers
 * return early. Load applies AllowAdd and AllowDelete only if a presenter is already set, so
 * SetPresenter must run before the control loads. Add and Remove pass a contact type, an empty
 * string and the record's EntryID, then redraw the grid. Double-clicking opens a ContactViewer on
 * the first selected row.
 */
using System;
using System.Windows.Forms;
using Cysalix.Controls.Utilities;

namespace MyData.Components {
	public class Contacts : UserControl {
		/// <summary>
		/// Null until SetPresenter; the button handlers test for this.
		/// </summary>
		MyData.Components.Contact.AssetContactsPresenter presenter;

		private System.ComponentModel.IContainer components;
		protected DevExpress.XtraEditors.SimpleButton refreshButton;
		protected DevExpress.XtraEditors.SimpleButton deleteButton;
		protected DevExpress.XtraEditors.SimpleButton addButton;
		private DevExpress.XtraGrid.GridControl gridControl;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView;
		private DevExpress.XtraGrid.Columns.GridColumn nameColumn;
		private DevExpress.XtraGrid.Columns.GridColumn typeColumn;
		private DevExpress.XtraGrid.Columns.GridColumn mobileColumn;
		private DevExpress.XtraGrid.Columns.GridColumn companyColumn;
		private DevExpress.XtraGrid.Columns.GridColumn businessPhoneColumn;
		private Cysalix.Controls.FilterPanel.GridControlFilterPanel gridControlFilterPanel;
		private DevExpress.XtraGrid.Columns.GridColumn colCode;
		private DevExpress.XtraLayout.LayoutControl layoutControl1;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;

		public Contacts() {
			InitializeComponent();
		}

		internal void SetPresenter(Contact.AssetContactsPresenter assetContactsPresenter) {
			presenter = assetContactsPresenter;
			// The columns do not auto-populate, so rows bind by field name to Name, Code,
			// ContactType, Mobile, Company and BusinessPhone.
			gridControl.DataSource = presenter.DataSource;
		}

		private void addButton_Click(object sender, EventArgs e) {
			if (presenter == null)
				return;

			using (ContactsForm form = new ContactsForm()) {
				if (form.ShowDialog() == DialogResult.OK) {
					// The EntryID comes from the record chosen in the dialog. A cancelled dialog
					// changes nothing.
					presenter.Add(form.SelectedContactType, "", form.SelectedContactRecord.EntryID);
					gridControl.Refresh();
				}

				form.Dispose();
			}
		}

		private void deleteButton_Click(object sender, EventArgs e) {
			if (presenter == null)
				return;

			// When several rows are selected, only the first one is removed or viewed.
			var rows = UIHelper.GetSelectedRows(gridView);
			if (rows.Length > 0) {
				var headData = (AssetContactInfo)rows[0];
				presenter.Remove(headData.ContactType, "", headData.ContactRecord.EntryID);
				gridControl.Refresh();
			}
		}

		private void refreshButton_Click(object sender, EventArgs e) {
			if (presenter == null)
				return;

			presenter.RefreshDataSource();
			gridControl.Refresh();
		}

		private void gridView_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e) {
			// Int32.MinValue is the handle reported when no row has focus. Remove is therefore
			// enabled only with a focused row and the presenter's permission.
			deleteButton.Enabled = e.FocusedRowHandle != Int32.MinValue && presenter.AllowDelete;
		}

		private void gridView_DoubleClick(object sender, EventArgs e) {
			var rows = UIHelper.GetSelectedRows(gridView);
			if (rows.Length > 0) {
				var headData = (AssetContactInfo)rows[0];

				var contactRecord = headData.ContactRecord;
				using (Form preview = new Contact.ContactViewer(contactRecord)){
					preview.ShowDialog(this);
					preview.Dispose();
				}
			}
		}

		private void Contacts_Load(object sender, EventArgs e) {
			if (presenter != null) {
				addButton.Enabled = presenter.AllowAdd;
				deleteButton.Enabled = presenter.AllowDelete;
			}
		}

		protected override void Dispose(bool disposing) {
			if (disposing && components != null)
				components.Dispose();

			base.Dispose(disposing);
		}

		/// <summary>
		/// Lays out the grid on top and the filter panel below it. Refresh, Add and Remove sit in
		/// fixed 96x26 cells after a stretchable empty space. Remove starts disabled until a row
		/// gains focus.
		/// </summary>
		private void InitializeComponent() {
			gridControl = new DevExpress.XtraGrid.GridControl();
			gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
			nameColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			colCode = new DevExpress.XtraGrid.Columns.GridColumn();
			typeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			mobileColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			companyColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			businessPhoneColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			gridControlFilterPanel = new Cysalix.Controls.FilterPanel.GridControlFilterPanel();
			addButton = new DevExpress.XtraEditors.SimpleButton();
			layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
			deleteButton = new DevExpress.XtraEditors.SimpleButton();
			refreshButton = new DevExpress.XtraEditors.SimpleButton();
			layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
			layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
			layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
			emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
			layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
			layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
			layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
			((System.ComponentModel.ISupportInitialize)(gridControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(gridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(layoutControl1)).BeginInit();
			layoutControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(layoutControlGroup1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(layoutControlItem2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(layoutControlItem3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(emptySpaceItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(layoutControlItem6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(layoutControlItem4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(layoutControlItem5)).BeginInit();
			this.SuspendLayout();
			// 
			// gridControl
			// 
			gridControl.Location = new System.Drawing.Point(12, 12);
			gridControl.MainView = gridView;
			gridControl.Name = "gridControl";
			gridControl.Size = new System.Drawing.Size(766, 400);
			gridControl.TabIndex = 0;
			gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView });
			// 
			// gridView
			// 
			gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
				nameColumn,
				colCode,
				typeColumn,
				mobileColumn,
				companyColumn,
				businessPhoneColumn});
			gridView.GridControl = gridControl;
			gridView.Name = "gridView";
			gridView.OptionsBehavior.AutoPopulateColumns = false;
			gridView.OptionsBehavior.Editable = false;
			gridView.OptionsCustomization.AllowFilter = false;
			gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
			gridView.OptionsView.EnableAppearanceEvenRow = true;
			gridView.OptionsView.EnableAppearanceOddRow = true;
			gridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
			gridView.OptionsView.ShowIndicator = false;
			gridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(gridView_FocusedRowChanged);
			gridView.DoubleClick += new EventHandler(gridView_DoubleClick);
			// 
			// nameColumn
			// 
			nameColumn.Caption = "Name";
			nameColumn.FieldName = "Name";
			nameColumn.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
			nameColumn.Name = "nameColumn";
			nameColumn.Visible = true;
			nameColumn.VisibleIndex = 0;
			// 
			// colCode
			// 
			colCode.Caption = "Code";
			colCode.FieldName = "Code";
			colCode.Name = "colCode";
			colCode.Visible = true;
			colCode.VisibleIndex = 1;
			// 
			// typeColumn
			// 
			typeColumn.Caption = "Type";
			typeColumn.FieldName = "ContactType";
			typeColumn.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
			typeColumn.Name = "typeColumn";
			typeColumn.Visible = true;
			typeColumn.VisibleIndex = 2;
			// 
			// mobileColumn
			// 
			mobileColumn.Caption = "Mobile";
			mobileColumn.FieldName = "Mobile";
			mobileColumn.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
			mobileColumn.Name = "mobileColumn";
			mobileColumn.Visible = true;
			mobileColumn.VisibleIndex = 3;
			// 
			// companyColumn
			// 
			companyColumn.Caption = "Company";
			companyColumn.FieldName = "Company";
			companyColumn.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
			companyColumn.Name = "companyColumn";
			companyColumn.Visible = true;
			companyColumn.VisibleIndex = 4;
			// 
			// businessPhoneColumn
			// 
			businessPhoneColumn.Caption = "Business Phone";
			businessPhoneColumn.FieldName = "BusinessPhone";
			businessPhoneColumn.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
			businessPhoneColumn.Name = "businessPhoneColumn";
			businessPhoneColumn.Visible = true;
			businessPhoneColumn.VisibleIndex = 5;
			// 
			// gridControlFilterPanel
			// 
			gridControlFilterPanel.Appearance.Font = new System.Drawing.Font("Tahoma", 7F);
			gridControlFilterPanel.Appearance.Options.UseFont = true;
			gridControlFilterPanel.GridControl = gridControl;
			gridControlFilterPanel.Location = new System.Drawing.Point(12, 416);
			gridControlFilterPanel.Margin = new Padding(2, 3, 2, 3);
			gridControlFilterPanel.Name = "gridControlFilterPanel";
			gridControlFilterPanel.Size = new System.Drawing.Size(766, 46);
			gridControlFilterPanel.TabIndex = 1;
			// 
			// addButton
			// 
			addButton.Anchor = AnchorStyles.Right;
			addButton.Location = new System.Drawing.Point(590, 466);
			addButton.Name = "addButton";
			addButton.Size = new System.Drawing.Size(92, 22);
			addButton.StyleController = layoutControl1;
			addButton.TabIndex = 0;
			addButton.Text = "Add";
			addButton.Click += new EventHandler(addButton_Click);
			// 
			// layoutControl1
			// 
			layoutControl1.AllowCustomizationMenu = false;
			layoutControl1.Controls.Add(gridControl);
			layoutControl1.Controls.Add(gridControlFilterPanel);
			layoutControl1.Controls.Add(addButton);
			layoutControl1.Controls.Add(deleteButton);
			layoutControl1.Controls.Add(refreshButton);
			layoutControl1.Dock = DockStyle.Fill;
			layoutControl1.Location = new System.Drawing.Point(0, 0);
			layoutControl1.Name = "layoutControl1";
			layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(890, 186, 250, 350);
			layoutControl1.Root = layoutControlGroup1;
			layoutControl1.Size = new System.Drawing.Size(790, 500);
			layoutControl1.TabIndex = 4;
			layoutControl1.Text = "layoutControl1";
			// 
			// deleteButton
			// 
			deleteButton.Anchor = AnchorStyles.Right;
			deleteButton.Enabled = false;
			deleteButton.Location = new System.Drawing.Point(686, 466);
			deleteButton.Name = "deleteButton";
			deleteButton.Size = new System.Drawing.Size(92, 22);
			deleteButton.StyleController = layoutControl1;
			deleteButton.TabIndex = 1;
			deleteButton.Text = "Remove";
			deleteButton.Click += new EventHandler(deleteButton_Click);
			// 
			// refreshButton
			// 
			refreshButton.Anchor = AnchorStyles.Right;
			refreshButton.Location = new System.Drawing.Point(494, 466);
			refreshButton.Name = "refreshButton";
			refreshButton.Size = new System.Drawing.Size(92, 22);
			refreshButton.StyleController = layoutControl1;
			refreshButton.TabIndex = 2;
			refreshButton.Text = "Refresh";
			refreshButton.Click += new EventHandler(refreshButton_Click);
			// 
			// layoutControlGroup1
			// 
			layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
			layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			layoutControlGroup1.GroupBordersVisible = false;
			layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
				layoutControlItem2,
				layoutControlItem3,
				emptySpaceItem1,
				layoutControlItem6,
				layoutControlItem4,
				layoutControlItem5});
			layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
			layoutControlGroup1.Name = "layoutControlGroup1";
			layoutControlGroup1.Size = new System.Drawing.Size(790, 500);
			layoutControlGroup1.Text = "layoutControlGroup1";
			layoutControlGroup1.TextVisible = false;
			// 
			// layoutControlItem2
			// 
			layoutControlItem2.Control = gridControl;
			layoutControlItem2.CustomizationFormText = "layoutControlItem2";
			layoutControlItem2.Location = new System.Drawing.Point(0, 0);
			layoutControlItem2.Name = "layoutControlItem2";
			layoutControlItem2.Size = new System.Drawing.Size(770, 404);
			layoutControlItem2.Text = "layoutControlItem2";
			layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
			layoutControlItem2.TextToControlDistance = 0;
			layoutControlItem2.TextVisible = false;
			// 
			// layoutControlItem3
			// 
			layoutControlItem3.Control = gridControlFilterPanel;
			layoutControlItem3.CustomizationFormText = "layoutControlItem3";
			layoutControlItem3.Location = new System.Drawing.Point(0, 404);
			layoutControlItem3.Name = "layoutControlItem3";
			layoutControlItem3.Size = new System.Drawing.Size(770, 50);
			layoutControlItem3.Text = "layoutControlItem3";
			layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
			layoutControlItem3.TextToControlDistance = 0;
			layoutControlItem3.TextVisible = false;
			// 
			// emptySpaceItem1
			// 
			emptySpaceItem1.AllowHotTrack = false;
			emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
			emptySpaceItem1.Location = new System.Drawing.Point(0, 454);
			emptySpaceItem1.MaxSize = new System.Drawing.Size(0, 26);
			emptySpaceItem1.MinSize = new System.Drawing.Size(10, 26);
			emptySpaceItem1.Name = "emptySpaceItem1";
			emptySpaceItem1.Size = new System.Drawing.Size(482, 26);
			emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			emptySpaceItem1.Text = "emptySpaceItem1";
			emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
			// 
			// layoutControlItem6
			// 
			layoutControlItem6.Control = refreshButton;
			layoutControlItem6.CustomizationFormText = "layoutControlItem6";
			layoutControlItem6.Location = new System.Drawing.Point(482, 454);
			layoutControlItem6.MaxSize = new System.Drawing.Size(96, 26);
			layoutControlItem6.MinSize = new System.Drawing.Size(96, 26);
			layoutControlItem6.Name = "layoutControlItem6";
			layoutControlItem6.Size = new System.Drawing.Size(96, 26);
			layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			layoutControlItem6.Text = "layoutControlItem6";
			layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
			layoutControlItem6.TextToControlDistance = 0;
			layoutControlItem6.TextVisible = false;
			// 
			// layoutControlItem4
			// 
			layoutControlItem4.Control = addButton;
			layoutControlItem4.CustomizationFormText = "layoutControlItem4";
			layoutControlItem4.Location = new System.Drawing.Point(578, 454);
			layoutControlItem4.MaxSize = new System.Drawing.Size(96, 26);
			layoutControlItem4.MinSize = new System.Drawing.Size(96, 26);
			layoutControlItem4.Name = "layoutControlItem4";
			layoutControlItem4.Size = new System.Drawing.Size(96, 26);
			layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			layoutControlItem4.Text = "layoutControlItem4";
			layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
			layoutControlItem4.TextToControlDistance = 0;
			layoutControlItem4.TextVisible = false;
			// 
			// layoutControlItem5
			// 
			layoutControlItem5.Control = deleteButton;
			layoutControlItem5.CustomizationFormText = "layoutControlItem5";
			layoutControlItem5.Location = new System.Drawing.Point(674, 454);
			layoutControlItem5.MaxSize = new System.Drawing.Size(96, 26);
			layoutControlItem5.MinSize = new System.Drawing.Size(96, 26);
			layoutControlItem5.Name = "layoutControlItem5";
			layoutControlItem5.Size = new System.Drawing.Size(96, 26);
			layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			layoutControlItem5.Text = "layoutControlItem5";
			layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
			layoutControlItem5.TextToControlDistance = 0;
			layoutControlItem5.TextVisible = false;
			// 
			// Contacts
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(layoutControl1);
			this.Name = "Contacts";
			this.Size = new System.Drawing.Size(790, 500);
			this.Load += new EventHandler(Contacts_Load);
			((System.ComponentModel.ISupportInitialize)(gridControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(gridView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(layoutControl1)).EndInit();
			layoutControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(layoutControlGroup1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(layoutControlItem2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(layoutControlItem3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(emptySpaceItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(layoutControlItem6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(layoutControlItem4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(layoutControlItem5)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
