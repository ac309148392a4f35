/*
 * Lets the user pick one of the supplied report plot managers and move that manager's report
 * profiles between an "available" list and a "selected" list. The Load handler fills the
 * report-type combo with each manager's ManagerName in enumeration order, so a combo index is also
 * a position in reportPlotManagers, which getCurrentReportManager relies on. Choosing a report
 * type rebuilds both lists from that manager's profiles. The arrow buttons tell the manager about
 * each move before moving the item, so the lists mirror the manager's selection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Cysalix.Controls.PivotTableChartIntegration;
using Cysalix.Controls.Utilities;
using DevExpress.XtraEditors;
using MyData.Components.Component;
using MyData.Components.Control;

namespace MyData.Components.PivotTableChartIntegration
{
    public class ReportConfigurationForm : MyDataBaseForm
    {
        /// <summary>
        /// Enumerated once to fill the combo and again on every index lookup, so both passes must
        /// yield the same order or a combo entry would resolve to the wrong manager.
        /// </summary>
        private readonly IEnumerable<IReportPlotManager> reportPlotManagers;
        private readonly IMetadata metadata;
        private System.ComponentModel.IContainer components;

        public ReportConfigurationForm(IMetadata metadata, IEnumerable<IReportPlotManager> reportPlotManagers)
        {
            this.metadata = metadata;
            this.reportPlotManagers = reportPlotManagers;
            InitializeComponent();
        }

        private void ReportConfigurationForm_Load(object sender, EventArgs e)
        {
            // At design time there is no runtime data, so the handler returns before reading
            // metadata or the manager list.
            if (UIHelper.IsDesignTime(this))
                return;

            // Without metadata the label keeps its designer text, "No Asset Category Selected".
            if (metadata != null)
            {
                assetCategoryLabelControl.Text = metadata.UIMetadata.DisplayName;
            }

            // BeginUpdate and EndUpdate batch the additions so the combo refreshes once rather
            // than once per manager.
            reportTypeComboBoxEdit.Properties.BeginUpdate();
            foreach (var reportPlotManager in reportPlotManagers)
            {
                reportTypeComboBoxEdit.Properties.Items.Add(reportPlotManager.ManagerName);
            }
            reportTypeComboBoxEdit.Properties.EndUpdate();
        }

        /// <summary>
        /// Rebuilds both lists from scratch for the chosen manager. If metadata or the manager is
        /// null, both lists end up empty.
        /// </summary>
        private void reportTypeComboBoxEdit_SelectedIndexChanged(object sender, EventArgs e)
        {
            var reportPlotManager = getCurrentReportManager();
            listBoxControl1.Items.BeginUpdate();
            listBoxControl2.Items.BeginUpdate();
            listBoxControl1.Items.Clear();
            listBoxControl2.Items.Clear();
            if (metadata != null && reportPlotManager != null)
            {
                foreach (var profile in reportPlotManager.GetProfiles())
                {
                    // Only profiles for the current asset category or marked "All" are shown; a
                    // profile with Category "All" appears for every category.
                    if (profile.Category == metadata.Identifier || profile.Category == "All")
                    {
                        // The profile's own IsPlotManagerSelected flag decides its starting list:
                        // false goes to available, true to selected.
                        if (!profile.IsPlotManagerSelected)
                        {
                            listBoxControl1.Items.Add(profile);
                        }
                        else
                        {
                            listBoxControl2.Items.Add(profile);
                        }
                    }
                }
            }
            listBoxControl1.Items.EndUpdate();
            listBoxControl2.Items.EndUpdate();
        }

        /// <summary>
        /// Returns null while nothing is chosen (SelectedIndex is -1). ElementAtOrDefault also
        /// yields null if the index runs past the end of the sequence.
        /// </summary>
        private IReportPlotManager getCurrentReportManager()
        {
            if (reportTypeComboBoxEdit.SelectedIndex >= 0)
                return reportPlotManagers.ElementAtOrDefault(reportTypeComboBoxEdit.SelectedIndex);
            else
                return null;
        }

        /// <summary>
        /// The "&gt;" button starts disabled in the designer and is enabled only while an available
        /// profile is highlighted.
        /// </summary>
        private void listBoxControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            selectProfileButton.Enabled = listBoxControl1.SelectedItem != null;
        }

        private void listBoxControl2_SelectedIndexChanged(object sender, EventArgs e)
        {
            deselectProfileButton.Enabled = listBoxControl2.SelectedItem != null;
        }

        /// <summary>
        /// Moves the highlighted available profile to the selected list. Nothing happens if no
        /// manager is chosen or the highlighted item is not an IReportProfile.
        /// </summary>
        private void selectProfileButton_Click(object sender, EventArgs e)
        {
            var plotManager = getCurrentReportManager();
            if (plotManager != null)
            {
                var reportProfile = listBoxControl1.SelectedItem as IReportProfile;
                if (reportProfile != null)
                {
                    // The manager is updated before the lists, so the on-screen move follows the
                    // manager's state.
                    plotManager.SelectPlotProfile(reportProfile);
                    listBoxControl1.Items.Remove(reportProfile);
                    listBoxControl2.Items.Add(reportProfile);
                }
            }
        }

        /// <summary>
        /// Mirror of the select handler: the manager drops the profile, then it moves back to the
        /// available list.
        /// </summary>
        private void deselectProfileButton_Click(object sender, EventArgs e)
        {
            var plotManager = getCurrentReportManager();
            if (plotManager != null)
            {
                var reportProfile = listBoxControl2.SelectedItem as IReportProfile;
                if (reportProfile != null)
                {
                    plotManager.RemovePlotProfile(reportProfile);
                    listBoxControl2.Items.Remove(reportProfile);
                    listBoxControl1.Items.Add(reportProfile);
                }
            }
        }

        private void closeButton1_Click(object sender, EventArgs e)
        {
            Close();
        }

        #region Designer Specified
        /// <summary>
        /// Releases the designer component container before the base form disposes its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Clean up any resources being used.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.assetCategoryLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.selectProfileButton = new DevExpress.XtraEditors.SimpleButton();
            this.deselectProfileButton = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.listBoxControl1 = new DevExpress.XtraEditors.ListBoxControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.listBoxControl2 = new DevExpress.XtraEditors.ListBoxControl();
            this.reportTypeComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportTypeComboBoxEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(13, 13);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(79, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Asset Category:";
            // 
            // assetCategoryLabelControl
            // 
            this.assetCategoryLabelControl.Location = new System.Drawing.Point(99, 13);
            this.assetCategoryLabelControl.Name = "assetCategoryLabelControl";
            this.assetCategoryLabelControl.Size = new System.Drawing.Size(135, 13);
            this.assetCategoryLabelControl.TabIndex = 1;
            this.assetCategoryLabelControl.Text = "No Asset Category Selected";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(407, 76);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(119, 13);
            this.labelControl3.TabIndex = 5;
            this.labelControl3.Text = "Selected Report Profiles:";
            // 
            // selectProfileButton
            // 
            this.selectProfileButton.Enabled = false;
            this.selectProfileButton.Location = new System.Drawing.Point(309, 159);
            this.selectProfileButton.Name = "selectProfileButton";
            this.selectProfileButton.Size = new System.Drawing.Size(58, 23);
            this.selectProfileButton.TabIndex = 7;
            this.selectProfileButton.Text = ">";
            this.selectProfileButton.Click += new System.EventHandler(this.selectProfileButton_Click);
            // 
            // deselectProfileButton
            // 
            this.deselectProfileButton.Enabled = false;
            this.deselectProfileButton.Location = new System.Drawing.Point(309, 209);
            this.deselectProfileButton.Name = "deselectProfileButton";
            this.deselectProfileButton.Size = new System.Drawing.Size(58, 23);
            this.deselectProfileButton.TabIndex = 8;
            this.deselectProfileButton.Text = "<";
            this.deselectProfileButton.Click += new System.EventHandler(this.deselectProfileButton_Click);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(13, 76);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(121, 13);
            this.labelControl2.TabIndex = 11;
            this.labelControl2.Text = "Available Report Profiles:";
            // 
            // listBoxControl1
            // 
            this.listBoxControl1.Location = new System.Drawing.Point(13, 106);
            this.listBoxControl1.Name = "listBoxControl1";
            this.listBoxControl1.Size = new System.Drawing.Size(249, 330);
            this.listBoxControl1.TabIndex = 12;
            this.listBoxControl1.SelectedIndexChanged += new System.EventHandler(this.listBoxControl1_SelectedIndexChanged);
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(13, 42);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(64, 13);
            this.labelControl4.TabIndex = 14;
            this.labelControl4.Text = "Report Type:";
            // 
            // listBoxControl2
            // 
            this.listBoxControl2.Location = new System.Drawing.Point(407, 106);
            this.listBoxControl2.Name = "listBoxControl2";
            this.listBoxControl2.Size = new System.Drawing.Size(249, 330);
            this.listBoxControl2.TabIndex = 12;
            this.listBoxControl2.SelectedIndexChanged += new System.EventHandler(this.listBoxControl2_SelectedIndexChanged);
            // 
            // reportTypeComboBoxEdit
            // 
            this.reportTypeComboBoxEdit.Location = new System.Drawing.Point(83, 39);
            this.reportTypeComboBoxEdit.Name = "reportTypeComboBoxEdit";
            this.reportTypeComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.reportTypeComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.reportTypeComboBoxEdit.Size = new System.Drawing.Size(151, 20);
            this.reportTypeComboBoxEdit.TabIndex = 13;
            this.reportTypeComboBoxEdit.SelectedIndexChanged += new System.EventHandler(this.reportTypeComboBoxEdit_SelectedIndexChanged);
            // 
            // simpleButton1
            // 
            this.simpleButton1.Location = new System.Drawing.Point(539, 444);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(117, 23);
            this.simpleButton1.TabIndex = 15;
            this.simpleButton1.Text = "Close";
            this.simpleButton1.Click += new System.EventHandler(this.closeButton1_Click);
            // 
            // ReportConfigurationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(675, 479);
            this.Controls.Add(this.simpleButton1);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.listBoxControl2);
            this.Controls.Add(this.listBoxControl1);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.deselectProfileButton);
            this.Controls.Add(this.selectProfileButton);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.assetCategoryLabelControl);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.reportTypeComboBoxEdit);
            this.Name = "ReportConfigurationForm";
            this.Text = "ReportConfigurationForm";
            this.Load += new System.EventHandler(this.ReportConfigurationForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.listBoxControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportTypeComboBoxEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl assetCategoryLabelControl;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private SimpleButton selectProfileButton;
        private SimpleButton deselectProfileButton;
        private LabelControl labelControl2;
        private ListBoxControl listBoxControl1;
        private LabelControl labelControl4;
        private ListBoxControl listBoxControl2;
        private ComboBoxEdit reportTypeComboBoxEdit;
        private SimpleButton simpleButton1;
    }
}
