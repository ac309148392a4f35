namespace MyData.Core.CoreReporting
{
    partial class ReportFilterControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.comboBoxHierachy = new DevExpress.XtraEditors.ComboBoxEdit();
            this.checkBoxHierarchy = new DevExpress.XtraEditors.CheckEdit();
            this.dateTimePickerEndDate = new Cysalix.Controls.DateEdit.DateEdit();
            this.checkBoxEndDate = new DevExpress.XtraEditors.CheckEdit();
            this.checkBoxZone = new DevExpress.XtraEditors.CheckEdit();
            this.dateTimePickerStartDate = new Cysalix.Controls.DateEdit.DateEdit();
            this.checkBoxStartDate = new DevExpress.XtraEditors.CheckEdit();
            this.dateTimePickerUseArchive = new Cysalix.Controls.DateEdit.DateEdit();
            this.checkBoxUseArchive = new DevExpress.XtraEditors.CheckEdit();
            this.checkedListBoxZone = new System.Windows.Forms.CheckedListBox();
            this.assetClassCheckedListBoxControl = new System.Windows.Forms.CheckedListBox();
            this.ReportFilterControlConvertedLayout = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.checkedListBoxZoneitem = new DevExpress.XtraLayout.LayoutControlItem();
            this.checkBoxZoneitem = new DevExpress.XtraLayout.LayoutControlItem();
            this.checkBoxHierarchyitem = new DevExpress.XtraLayout.LayoutControlItem();
            this.comboBoxHierachyitem = new DevExpress.XtraLayout.LayoutControlItem();
            this.checkBoxStartDateitem = new DevExpress.XtraLayout.LayoutControlItem();
            this.checkBoxEndDateitem = new DevExpress.XtraLayout.LayoutControlItem();
            this.checkBoxUseArchiveitem = new DevExpress.XtraLayout.LayoutControlItem();
            this.dateTimePickerStartDateitem = new DevExpress.XtraLayout.LayoutControlItem();
            this.dateTimePickerEndDateitem = new DevExpress.XtraLayout.LayoutControlItem();
            this.dateTimePickerUseArchiveitem = new DevExpress.XtraLayout.LayoutControlItem();
            this.globalClasslayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxHierachy.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimePickerEndDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimePickerEndDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxEndDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxZone.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimePickerStartDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimePickerStartDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxStartDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimePickerUseArchive.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimePickerUseArchive.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxUseArchive.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReportFilterControlConvertedLayout)).BeginInit();
            this.ReportFilterControlConvertedLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxZoneitem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxZoneitem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxHierarchyitem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxHierachyitem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxStartDateitem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxEndDateitem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxUseArchiveitem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimePickerStartDateitem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimePickerEndDateitem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimePickerUseArchiveitem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.globalClasslayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            this.SuspendLayout();
            // 
            // comboBoxHierachy
            // 
            this.comboBoxHierachy.Enabled = false;
            this.comboBoxHierachy.Location = new System.Drawing.Point(103, 416);
            this.comboBoxHierachy.Name = "comboBoxHierachy";
            this.comboBoxHierachy.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxHierachy.Properties.Sorted = true;
            this.comboBoxHierachy.Size = new System.Drawing.Size(139, 20);
            this.comboBoxHierachy.StyleController = this.ReportFilterControlConvertedLayout;
            this.comboBoxHierachy.TabIndex = 6;
            // 
            // checkBoxHierarchy
            // 
            this.checkBoxHierarchy.Location = new System.Drawing.Point(5, 416);
            this.checkBoxHierarchy.Name = "checkBoxHierarchy";
            this.checkBoxHierarchy.Properties.Caption = "Hierarchy";
            this.checkBoxHierarchy.Size = new System.Drawing.Size(94, 19);
            this.checkBoxHierarchy.StyleController = this.ReportFilterControlConvertedLayout;
            this.checkBoxHierarchy.TabIndex = 5;
            this.checkBoxHierarchy.CheckedChanged += new System.EventHandler(this.checkBoxHierachy_CheckedChanged);
            // 
            // dateTimePickerEndDate
            // 
            this.dateTimePickerEndDate.EditValue = new System.DateTime(2011, 12, 16, 0, 0, 0, 0);
            this.dateTimePickerEndDate.Enabled = false;
            this.dateTimePickerEndDate.Location = new System.Drawing.Point(103, 464);
            this.dateTimePickerEndDate.Name = "dateTimePickerEndDate";
            this.dateTimePickerEndDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateTimePickerEndDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateTimePickerEndDate.Properties.ReadOnly = false;
            this.dateTimePickerEndDate.Properties.VistaDisplayMode = DevExpress.Utils.DefaultBoolean.Default;
            this.dateTimePickerEndDate.Size = new System.Drawing.Size(139, 20);
            this.dateTimePickerEndDate.StyleController = this.ReportFilterControlConvertedLayout;
            this.dateTimePickerEndDate.TabIndex = 4;
            // 
            // checkBoxEndDate
            // 
            this.checkBoxEndDate.Location = new System.Drawing.Point(5, 464);
            this.checkBoxEndDate.Name = "checkBoxEndDate";
            this.checkBoxEndDate.Properties.Caption = "End Date";
            this.checkBoxEndDate.Size = new System.Drawing.Size(94, 19);
            this.checkBoxEndDate.StyleController = this.ReportFilterControlConvertedLayout;
            this.checkBoxEndDate.TabIndex = 2;
            this.checkBoxEndDate.CheckedChanged += new System.EventHandler(this.checkBoxEndDate_CheckedChanged);
            // 
            // checkBoxZone
            // 
            this.checkBoxZone.Location = new System.Drawing.Point(5, 247);
            this.checkBoxZone.Name = "checkBoxZone";
            this.checkBoxZone.Properties.Caption = "Maintenance Zone";
            this.checkBoxZone.Size = new System.Drawing.Size(237, 19);
            this.checkBoxZone.StyleController = this.ReportFilterControlConvertedLayout;
            this.checkBoxZone.TabIndex = 0;
            this.checkBoxZone.CheckedChanged += new System.EventHandler(this.checkBoxSuburb_CheckedChanged);
            // 
            // dateTimePickerStartDate
            // 
            this.dateTimePickerStartDate.EditValue = new System.DateTime(2011, 12, 16, 0, 0, 0, 0);
            this.dateTimePickerStartDate.Enabled = false;
            this.dateTimePickerStartDate.Location = new System.Drawing.Point(103, 440);
            this.dateTimePickerStartDate.Name = "dateTimePickerStartDate";
            this.dateTimePickerStartDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateTimePickerStartDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateTimePickerStartDate.Properties.ReadOnly = false;
            this.dateTimePickerStartDate.Properties.VistaDisplayMode = DevExpress.Utils.DefaultBoolean.Default;
            this.dateTimePickerStartDate.Size = new System.Drawing.Size(139, 20);
            this.dateTimePickerStartDate.StyleController = this.ReportFilterControlConvertedLayout;
            this.dateTimePickerStartDate.TabIndex = 9;
            // 
            // checkBoxStartDate
            // 
            this.checkBoxStartDate.Location = new System.Drawing.Point(5, 440);
            this.checkBoxStartDate.Name = "checkBoxStartDate";
            this.checkBoxStartDate.Properties.Caption = "Start Date";
            this.checkBoxStartDate.Size = new System.Drawing.Size(94, 19);
            this.checkBoxStartDate.StyleController = this.ReportFilterControlConvertedLayout;
            this.checkBoxStartDate.TabIndex = 8;
            this.checkBoxStartDate.CheckedChanged += new System.EventHandler(this.checkBoxStartDate_CheckedChanged);
            // 
            // dateTimePickerUseArchive
            // 
            this.dateTimePickerUseArchive.EditValue = new System.DateTime(2011, 12, 16, 0, 0, 0, 0);
            this.dateTimePickerUseArchive.Enabled = false;
            this.dateTimePickerUseArchive.Location = new System.Drawing.Point(103, 488);
            this.dateTimePickerUseArchive.Name = "dateTimePickerUseArchive";
            this.dateTimePickerUseArchive.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateTimePickerUseArchive.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateTimePickerUseArchive.Properties.ReadOnly = false;
            this.dateTimePickerUseArchive.Properties.VistaDisplayMode = DevExpress.Utils.DefaultBoolean.Default;
            this.dateTimePickerUseArchive.Size = new System.Drawing.Size(139, 20);
            this.dateTimePickerUseArchive.StyleController = this.ReportFilterControlConvertedLayout;
            this.dateTimePickerUseArchive.TabIndex = 11;
            // 
            // checkBoxUseArchive
            // 
            this.checkBoxUseArchive.Location = new System.Drawing.Point(5, 488);
            this.checkBoxUseArchive.Name = "checkBoxUseArchive";
            this.checkBoxUseArchive.Properties.Caption = "Use Archive";
            this.checkBoxUseArchive.Size = new System.Drawing.Size(94, 19);
            this.checkBoxUseArchive.StyleController = this.ReportFilterControlConvertedLayout;
            this.checkBoxUseArchive.TabIndex = 10;
            this.checkBoxUseArchive.CheckedChanged += new System.EventHandler(this.checkBoxUseArchive_CheckedChanged);
            // 
            // checkedListBoxZone
            // 
            this.checkedListBoxZone.CheckOnClick = true;
            this.checkedListBoxZone.FormattingEnabled = true;
            this.checkedListBoxZone.Location = new System.Drawing.Point(5, 270);
            this.checkedListBoxZone.Name = "checkedListBoxZone";
            this.checkedListBoxZone.ScrollAlwaysVisible = true;
            this.checkedListBoxZone.Size = new System.Drawing.Size(237, 139);
            this.checkedListBoxZone.TabIndex = 12;
            // 
            // assetClassCheckedListBoxControl
            // 
            this.assetClassCheckedListBoxControl.CheckOnClick = true;
            this.assetClassCheckedListBoxControl.FormattingEnabled = true;
            this.assetClassCheckedListBoxControl.Location = new System.Drawing.Point(17, 35);
            this.assetClassCheckedListBoxControl.Name = "assetClassCheckedListBoxControl";
            this.assetClassCheckedListBoxControl.ScrollAlwaysVisible = true;
            this.assetClassCheckedListBoxControl.Size = new System.Drawing.Size(213, 184);
            this.assetClassCheckedListBoxControl.TabIndex = 13;
            // 
            // ReportFilterControlConvertedLayout
            // 
            this.ReportFilterControlConvertedLayout.Controls.Add(this.checkedListBoxZone);
            this.ReportFilterControlConvertedLayout.Controls.Add(this.dateTimePickerUseArchive);
            this.ReportFilterControlConvertedLayout.Controls.Add(this.checkBoxUseArchive);
            this.ReportFilterControlConvertedLayout.Controls.Add(this.dateTimePickerStartDate);
            this.ReportFilterControlConvertedLayout.Controls.Add(this.comboBoxHierachy);
            this.ReportFilterControlConvertedLayout.Controls.Add(this.dateTimePickerEndDate);
            this.ReportFilterControlConvertedLayout.Controls.Add(this.checkBoxEndDate);
            this.ReportFilterControlConvertedLayout.Controls.Add(this.checkBoxZone);
            this.ReportFilterControlConvertedLayout.Controls.Add(this.checkBoxStartDate);
            this.ReportFilterControlConvertedLayout.Controls.Add(this.checkBoxHierarchy);
            this.ReportFilterControlConvertedLayout.Controls.Add(this.assetClassCheckedListBoxControl);
            this.ReportFilterControlConvertedLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ReportFilterControlConvertedLayout.Location = new System.Drawing.Point(0, 0);
            this.ReportFilterControlConvertedLayout.Name = "ReportFilterControlConvertedLayout";
            this.ReportFilterControlConvertedLayout.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(-1202, 33, 250, 350);
            this.ReportFilterControlConvertedLayout.Root = this.layoutControlGroup1;
            this.ReportFilterControlConvertedLayout.Size = new System.Drawing.Size(247, 513);
            this.ReportFilterControlConvertedLayout.TabIndex = 4;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.checkedListBoxZoneitem,
            this.checkBoxZoneitem,
            this.checkBoxHierarchyitem,
            this.dateTimePickerStartDateitem,
            this.checkBoxStartDateitem,
            this.checkBoxEndDateitem,
            this.dateTimePickerEndDateitem,
            this.checkBoxUseArchiveitem,
            this.dateTimePickerUseArchiveitem,
            this.comboBoxHierachyitem,
            this.globalClasslayoutControlGroup});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.layoutControlGroup1.Size = new System.Drawing.Size(247, 513);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // checkedListBoxZoneitem
            // 
            this.checkedListBoxZoneitem.Control = this.checkedListBoxZone;
            this.checkedListBoxZoneitem.CustomizationFormText = "checkedListBoxZoneitem";
            this.checkedListBoxZoneitem.Location = new System.Drawing.Point(0, 265);
            this.checkedListBoxZoneitem.MinSize = new System.Drawing.Size(24, 24);
            this.checkedListBoxZoneitem.Name = "checkedListBoxZoneitem";
            this.checkedListBoxZoneitem.Size = new System.Drawing.Size(241, 146);
            this.checkedListBoxZoneitem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.checkedListBoxZoneitem.TextSize = new System.Drawing.Size(0, 0);
            this.checkedListBoxZoneitem.TextVisible = false;
            // 
            // checkBoxZoneitem
            // 
            this.checkBoxZoneitem.Control = this.checkBoxZone;
            this.checkBoxZoneitem.CustomizationFormText = "checkBoxZoneitem";
            this.checkBoxZoneitem.Location = new System.Drawing.Point(0, 242);
            this.checkBoxZoneitem.Name = "checkBoxZoneitem";
            this.checkBoxZoneitem.Size = new System.Drawing.Size(241, 23);
            this.checkBoxZoneitem.TextSize = new System.Drawing.Size(0, 0);
            this.checkBoxZoneitem.TextVisible = false;
            // 
            // checkBoxHierarchyitem
            // 
            this.checkBoxHierarchyitem.Control = this.checkBoxHierarchy;
            this.checkBoxHierarchyitem.CustomizationFormText = "checkBoxHierarchyitem";
            this.checkBoxHierarchyitem.Location = new System.Drawing.Point(0, 411);
            this.checkBoxHierarchyitem.Name = "checkBoxHierarchyitem";
            this.checkBoxHierarchyitem.Size = new System.Drawing.Size(98, 24);
            this.checkBoxHierarchyitem.TextSize = new System.Drawing.Size(0, 0);
            this.checkBoxHierarchyitem.TextVisible = false;
            // 
            // comboBoxHierachyitem
            // 
            this.comboBoxHierachyitem.Control = this.comboBoxHierachy;
            this.comboBoxHierachyitem.CustomizationFormText = "comboBoxHierachyitem";
            this.comboBoxHierachyitem.Location = new System.Drawing.Point(98, 411);
            this.comboBoxHierachyitem.Name = "comboBoxHierachyitem";
            this.comboBoxHierachyitem.Size = new System.Drawing.Size(143, 24);
            this.comboBoxHierachyitem.TextSize = new System.Drawing.Size(0, 0);
            this.comboBoxHierachyitem.TextVisible = false;
            // 
            // checkBoxStartDateitem
            // 
            this.checkBoxStartDateitem.Control = this.checkBoxStartDate;
            this.checkBoxStartDateitem.CustomizationFormText = "checkBoxStartDateitem";
            this.checkBoxStartDateitem.Location = new System.Drawing.Point(0, 435);
            this.checkBoxStartDateitem.Name = "checkBoxStartDateitem";
            this.checkBoxStartDateitem.Size = new System.Drawing.Size(98, 24);
            this.checkBoxStartDateitem.TextSize = new System.Drawing.Size(0, 0);
            this.checkBoxStartDateitem.TextVisible = false;
            // 
            // checkBoxEndDateitem
            // 
            this.checkBoxEndDateitem.Control = this.checkBoxEndDate;
            this.checkBoxEndDateitem.CustomizationFormText = "checkBoxEndDateitem";
            this.checkBoxEndDateitem.Location = new System.Drawing.Point(0, 459);
            this.checkBoxEndDateitem.Name = "checkBoxEndDateitem";
            this.checkBoxEndDateitem.Size = new System.Drawing.Size(98, 24);
            this.checkBoxEndDateitem.TextSize = new System.Drawing.Size(0, 0);
            this.checkBoxEndDateitem.TextVisible = false;
            // 
            // checkBoxUseArchiveitem
            // 
            this.checkBoxUseArchiveitem.Control = this.checkBoxUseArchive;
            this.checkBoxUseArchiveitem.CustomizationFormText = "checkBoxUseArchiveitem";
            this.checkBoxUseArchiveitem.Location = new System.Drawing.Point(0, 483);
            this.checkBoxUseArchiveitem.Name = "checkBoxUseArchiveitem";
            this.checkBoxUseArchiveitem.Size = new System.Drawing.Size(98, 24);
            this.checkBoxUseArchiveitem.TextSize = new System.Drawing.Size(0, 0);
            this.checkBoxUseArchiveitem.TextVisible = false;
            // 
            // dateTimePickerStartDateitem
            // 
            this.dateTimePickerStartDateitem.Control = this.dateTimePickerStartDate;
            this.dateTimePickerStartDateitem.CustomizationFormText = "dateTimePickerStartDateitem";
            this.dateTimePickerStartDateitem.Location = new System.Drawing.Point(98, 435);
            this.dateTimePickerStartDateitem.Name = "dateTimePickerStartDateitem";
            this.dateTimePickerStartDateitem.Size = new System.Drawing.Size(143, 24);
            this.dateTimePickerStartDateitem.TextSize = new System.Drawing.Size(0, 0);
            this.dateTimePickerStartDateitem.TextVisible = false;
            // 
            // dateTimePickerEndDateitem
            // 
            this.dateTimePickerEndDateitem.Control = this.dateTimePickerEndDate;
            this.dateTimePickerEndDateitem.CustomizationFormText = "dateTimePickerEndDateitem";
            this.dateTimePickerEndDateitem.Location = new System.Drawing.Point(98, 459);
            this.dateTimePickerEndDateitem.Name = "dateTimePickerEndDateitem";
            this.dateTimePickerEndDateitem.Size = new System.Drawing.Size(143, 24);
            this.dateTimePickerEndDateitem.TextSize = new System.Drawing.Size(0, 0);
            this.dateTimePickerEndDateitem.TextVisible = false;
            // 
            // dateTimePickerUseArchiveitem
            // 
            this.dateTimePickerUseArchiveitem.Control = this.dateTimePickerUseArchive;
            this.dateTimePickerUseArchiveitem.CustomizationFormText = "dateTimePickerUseArchiveitem";
            this.dateTimePickerUseArchiveitem.Location = new System.Drawing.Point(98, 483);
            this.dateTimePickerUseArchiveitem.Name = "dateTimePickerUseArchiveitem";
            this.dateTimePickerUseArchiveitem.Size = new System.Drawing.Size(143, 24);
            this.dateTimePickerUseArchiveitem.TextSize = new System.Drawing.Size(0, 0);
            this.dateTimePickerUseArchiveitem.TextVisible = false;
            // 
            // globalClasslayoutControlGroup
            // 
            this.globalClasslayoutControlGroup.CustomizationFormText = "Asset Financial Class";
            this.globalClasslayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem4});
            this.globalClasslayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this.globalClasslayoutControlGroup.Name = "globalClasslayoutControlGroup";
            this.globalClasslayoutControlGroup.Size = new System.Drawing.Size(241, 242);
            this.globalClasslayoutControlGroup.Text = "Asset Financial Class";
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.assetClassCheckedListBoxControl;
            this.layoutControlItem4.CustomizationFormText = "layoutControlItem4";
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(217, 200);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // ReportFilterControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ReportFilterControlConvertedLayout);
            this.Name = "ReportFilterControl";
            this.Size = new System.Drawing.Size(247, 513);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxHierachy.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimePickerEndDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimePickerEndDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxEndDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxZone.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimePickerStartDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimePickerStartDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxStartDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimePickerUseArchive.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimePickerUseArchive.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxUseArchive.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReportFilterControlConvertedLayout)).EndInit();
            this.ReportFilterControlConvertedLayout.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxZoneitem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxZoneitem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxHierarchyitem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxHierachyitem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxStartDateitem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxEndDateitem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBoxUseArchiveitem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimePickerStartDateitem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimePickerEndDateitem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTimePickerUseArchiveitem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.globalClasslayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.ComboBoxEdit comboBoxHierachy;
        private DevExpress.XtraEditors.CheckEdit checkBoxHierarchy;
        private Cysalix.Controls.DateEdit.DateEdit dateTimePickerEndDate;
        private DevExpress.XtraEditors.CheckEdit checkBoxEndDate;
        private DevExpress.XtraEditors.CheckEdit checkBoxZone;
        private Cysalix.Controls.DateEdit.DateEdit dateTimePickerStartDate;
        private DevExpress.XtraEditors.CheckEdit checkBoxStartDate;
        private Cysalix.Controls.DateEdit.DateEdit dateTimePickerUseArchive;
        private DevExpress.XtraEditors.CheckEdit checkBoxUseArchive;
        private System.Windows.Forms.CheckedListBox checkedListBoxZone;
        private DevExpress.XtraLayout.LayoutControl ReportFilterControlConvertedLayout;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem checkedListBoxZoneitem;
        private DevExpress.XtraLayout.LayoutControlItem checkBoxZoneitem;
        private DevExpress.XtraLayout.LayoutControlItem checkBoxHierarchyitem;
        private DevExpress.XtraLayout.LayoutControlItem comboBoxHierachyitem;
        private DevExpress.XtraLayout.LayoutControlItem checkBoxStartDateitem;
        private DevExpress.XtraLayout.LayoutControlItem checkBoxEndDateitem;
        private DevExpress.XtraLayout.LayoutControlItem checkBoxUseArchiveitem;
        private DevExpress.XtraLayout.LayoutControlItem dateTimePickerStartDateitem;
        private DevExpress.XtraLayout.LayoutControlItem dateTimePickerEndDateitem;
        private DevExpress.XtraLayout.LayoutControlItem dateTimePickerUseArchiveitem;
        private System.Windows.Forms.CheckedListBox assetClassCheckedListBoxControl;
        private DevExpress.XtraLayout.LayoutControlGroup globalClasslayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;

    }
}
