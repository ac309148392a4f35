using System.Windows.Forms;
using MyData.Components.Combinations.Views.SelectMDCombinationState;
using DevExpress.XtraEditors;
using Cysalix.Controls.Validation.ErrorManager;

namespace MyData.Components.Combinations.Views.EditMDCombination
{
    partial class EditMDCombinationUserControl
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
            this.combinationStatesGB = new DevExpress.XtraEditors.GroupControl();
            this.descriptionTB = new DevExpress.XtraEditors.TextEdit();
            this.dataBS = new System.Windows.Forms.BindingSource();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.errorManager = new Cysalix.Controls.Validation.ErrorManager.ErrorManager();
            this.selectCombinationStateUserControl1 = new MyData.Components.Combinations.Views.SelectMDCombinationState.SelectMDCombinationStateUserControl();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.combinationStatesGB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.descriptionTB.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataBS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // combinationStatesGB
            // 
            this.combinationStatesGB.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.combinationStatesGB.Location = new System.Drawing.Point(5, 29);
            this.combinationStatesGB.Name = "combinationStatesGB";
            this.combinationStatesGB.Size = new System.Drawing.Size(648, 257);
            this.combinationStatesGB.TabIndex = 13;
            this.combinationStatesGB.Text = "Combinations";
            // 
            // descriptionTB
            // 
            this.descriptionTB.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.descriptionTB.Location = new System.Drawing.Point(73, 12);
            this.descriptionTB.Name = "descriptionTB";
            this.descriptionTB.Properties.ReadOnly = true;
            this.descriptionTB.Size = new System.Drawing.Size(573, 20);
            this.descriptionTB.StyleController = this.layoutControl1;
            this.descriptionTB.TabIndex = 11;
            // 
            // dataBS
            // 
            this.dataBS.DataSource = typeof(Cysalix.Controls.Combinations.Views.DataWrappers.CombinationWrapper);
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.descriptionTB);
            this.layoutControl1.Controls.Add(this.selectCombinationStateUserControl1);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControl1.Size = new System.Drawing.Size(658, 289);
            this.layoutControl1.TabIndex = 5;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlGroup2});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(658, 289);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.CustomizationFormText = "Combinations";
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 24);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Size = new System.Drawing.Size(638, 245);
            this.layoutControlGroup2.Text = "Combinations";
            // 
            // errorManager
            // 
            this.errorManager.ParentContainer = this;
            // 
            // selectCombinationStateUserControl1
            // 
            this.selectCombinationStateUserControl1.CombinationMapper = null;
            this.selectCombinationStateUserControl1.Location = new System.Drawing.Point(22, 66);
            this.selectCombinationStateUserControl1.Name = "selectCombinationStateUserControl1";
            this.selectCombinationStateUserControl1.Size = new System.Drawing.Size(614, 201);
            this.selectCombinationStateUserControl1.TabIndex = 4;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.descriptionTB;
            this.layoutControlItem1.CustomizationFormText = "Description";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(638, 24);
            this.layoutControlItem1.Text = "Description:";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(57, 13);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.selectCombinationStateUserControl1;
            this.layoutControlItem2.CustomizationFormText = "Combinations";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(0);
            this.layoutControlItem2.Size = new System.Drawing.Size(614, 201);
            this.layoutControlItem2.Text = "Combinations:";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // EditMDCombinationUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.combinationStatesGB);
            this.Name = "EditMDCombinationUserControl";
            this.Size = new System.Drawing.Size(658, 289);
            ((System.ComponentModel.ISupportInitialize)(this.combinationStatesGB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.descriptionTB.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataBS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.GroupControl combinationStatesGB;
        private DevExpress.XtraEditors.TextEdit descriptionTB;
        private System.Windows.Forms.BindingSource dataBS;
        private MyData.Components.Combinations.Views.SelectMDCombinationState.SelectMDCombinationStateUserControl selectCombinationStateUserControl1;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private Cysalix.Controls.Validation.ErrorManager.ErrorManager errorManager;
    }
}
