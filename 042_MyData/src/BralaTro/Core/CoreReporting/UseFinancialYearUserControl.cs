/*
 * A combo box editor for picking a financial year, bound through a BindingSource to a
 * UseFinancialYearDataContext. Nothing is bound until AssignAllYears runs. That method builds the
 * data context from the supplied year information, points the binding source at it, fills the
 * combo with the years latest first and selects the first one. The binding pushes editor value
 * changes into SelectedYear as they happen, so listeners on DataContext see the user's choice. At
 * design time AssignAllYears does nothing, which leaves DataContext null.
 */
#region Using Directives


using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using Cysalix.Controls.Utilities;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;
using MyData.Components.ValuationPeriod;

#endregion

namespace MyData.Core.CoreReporting
{
    public class UseFinancialYearUserControl : XtraUserControl 
    {
        public UseFinancialYearUserControl()
            : base()
        {
            InitializeComponent();
            
        }


        /// <summary>
        /// Created by AssignAllYears; null before that call and at design time.
        /// </summary>
        UseFinancialYearDataContext dataContext;
        public void AssignAllYears(IFinancialYearInformation financialYearInfo)
        {
            // At design time there is no year information, so the control stays unbound.
            if (UIHelper.IsDesignTime(this))
                return;
            dataContext = new UseFinancialYearDataContext(financialYearInfo);
            bindingSource.DataSource = dataContext;
            loadCBItems();
            // The items are latest first, so this selects the most recent year. When there are no
            // years, the editor is cleared to null.
            yearCB.EditValue = yearCB.Properties.Items.Count > 0 ? yearCB.Properties.Items[0] : null;
        }

        /// <summary>
        /// load available items into year combobox 
        /// this method can be called after changed the dataContext.AvailableYears 
        /// </summary>
        void loadCBItems()
        {
            // Bracketing the additions with BeginUpdate and EndUpdate makes the list refresh once
            // instead of once per year.
            yearCB.Properties.Items.BeginUpdate();
            yearCB.Properties.Items.AddRange(dataContext.AvailableYears);
            yearCB.Properties.Items.EndUpdate();

        }


        /// <summary>
        /// get dataContext with properties 
        /// SelectedYear and AvailableYears
        /// 
        /// </summary>
        public UseFinancialYearDataContext DataContext
        {
            // Null until AssignAllYears has run outside design time.
            get { return dataContext; }
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private IContainer components;
        private ComboBoxEdit yearCB;
        private BindingSource bindingSource;
        private LayoutControl UseFinancialYearUserControlConvertedLayout;
        private LayoutControlGroup layoutControlGroup1;
        private LayoutControlItem layoutControlItem1;

        /// <summary>
        /// The combo's EditValue is bound to SelectedYear with OnPropertyChanged updates. Its text
        /// box is hidden, so only list entries can be chosen. The binding source starts out with
        /// the data context type so the designer can list its properties.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.yearCB = new ComboBoxEdit();
            this.bindingSource = new BindingSource(this.components);
            this.UseFinancialYearUserControlConvertedLayout = new LayoutControl();
            this.layoutControlGroup1 = new LayoutControlGroup();
            this.layoutControlItem1 = new LayoutControlItem();
            ((ISupportInitialize)(this.yearCB.Properties)).BeginInit();
            ((ISupportInitialize)(this.bindingSource)).BeginInit();
            ((ISupportInitialize)(this.UseFinancialYearUserControlConvertedLayout)).BeginInit();
            this.UseFinancialYearUserControlConvertedLayout.SuspendLayout();
            ((ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // yearCB
            // 
            this.yearCB.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.yearCB.DataBindings.Add(new Binding("EditValue", this.bindingSource, "SelectedYear", true, DataSourceUpdateMode.OnPropertyChanged));
            this.yearCB.Location = new Point(108, 2);
            this.yearCB.Name = "yearCB";
            this.yearCB.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            this.yearCB.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
            this.yearCB.Size = new Size(106, 20);
            this.yearCB.StyleController = this.UseFinancialYearUserControlConvertedLayout;
            this.yearCB.TabIndex = 1;
            // 
            // bindingSource
            // 
            this.bindingSource.DataSource = typeof(UseFinancialYearDataContext);
            // 
            // UseFinancialYearUserControlConvertedLayout
            // 
            this.UseFinancialYearUserControlConvertedLayout.Controls.Add(this.yearCB);
            this.UseFinancialYearUserControlConvertedLayout.Dock = DockStyle.Fill;
            this.UseFinancialYearUserControlConvertedLayout.Location = new Point(0, 0);
            this.UseFinancialYearUserControlConvertedLayout.Name = "UseFinancialYearUserControlConvertedLayout";
            this.UseFinancialYearUserControlConvertedLayout.Root = this.layoutControlGroup1;
            this.UseFinancialYearUserControlConvertedLayout.Size = new Size(216, 24);
            this.UseFinancialYearUserControlConvertedLayout.TabIndex = 3;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] {
                this.layoutControlItem1});
            this.layoutControlGroup1.Location = new Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new Size(216, 28);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.yearCB;
            this.layoutControlItem1.CustomizationFormText = "Select Financial Year:";
            this.layoutControlItem1.Location = new Point(0, 0);
            this.layoutControlItem1.Name = "yearCBitem";
            this.layoutControlItem1.Size = new Size(216, 24);
            this.layoutControlItem1.Text = "Select Financial Year:";
            this.layoutControlItem1.TextSize = new Size(102, 13);
            // 
            // UseFinancialYearUserControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.UseFinancialYearUserControlConvertedLayout);
            this.Name = "UseFinancialYearUserControl";
            this.Size = new Size(216, 24);
            ((ISupportInitialize)(this.yearCB.Properties)).EndInit();
            ((ISupportInitialize)(this.bindingSource)).EndInit();
            ((ISupportInitialize)(this.UseFinancialYearUserControlConvertedLayout)).EndInit();
            this.UseFinancialYearUserControlConvertedLayout.ResumeLayout(false);
            ((ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
