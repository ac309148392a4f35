/*
 * Builds a vertical list of clickable labels, one per tab page, inside a DevExpress layout
 * control. Assigning ReferencedTabControlPages clears the old labels and adds new ones. It also
 * resizes the control's client height to match the page count. Clicking a label raises TabSelected
 * with the page name, which is recovered from the label's name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MyData.Controls
{
    public class CustomDropDownTabSelectionControl : UserControl
    {
        private IList<DevExpress.XtraTab.XtraTabPage> _mdTabControlPages;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        private DevExpress.XtraLayout.LayoutControl layoutControlUC;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupUC;

        public CustomDropDownTabSelectionControl()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            
        }

        /// <summary>
        /// Only the setter rebuilds the labels. Changes made to the same list after assignment do
        /// not appear until the list is assigned again.
        /// </summary>
        public IList<DevExpress.XtraTab.XtraTabPage> ReferencedTabControlPages
        {
            get { return _mdTabControlPages; }
            set 
            {
                _mdTabControlPages = value;
                CreateAddAddControlsToUC();
            }
        }

        private void CreateAddAddControlsToUC()
        {
            // Unhooks the click handler from each existing label before the layout is cleared, so
            // the old labels no longer call into this control.
            foreach (object obj in layoutControlUC.Items)
            {
                DevExpress.XtraLayout.LayoutControlItem item = obj as DevExpress.XtraLayout.LayoutControlItem;
                if (item != null)
                {
                    item.Control.Click -= new EventHandler(labelItemObj_Click);
                }
                
            }
            layoutControlUC.Clear();
            int maxHeight = 0;
            // foreach casts each element to MDTabPage, so every page in the list must be of that
            // type. A null list throws here.
            foreach (MDTabPage page in _mdTabControlPages)
            {
                System.Windows.Forms.Label lblObj = new Label();
                // The page name follows the first underscore, and labelItemObj_Click relies on
                // this prefix to recover it.
                lblObj.Name = "lbl" + "_" + page.Name;
                lblObj.Text = page.Text;
                lblObj.BorderStyle = System.Windows.Forms.BorderStyle.None;
                lblObj.Click +=new EventHandler(labelItemObj_Click);

                DevExpress.XtraLayout.LayoutControlItem layoutItemObj = new DevExpress.XtraLayout.LayoutControlItem();
                layoutItemObj.Name = "layoutControlItem" + "_" + lblObj.Name;
                layoutItemObj.AllowHotTrack = true;
                layoutItemObj.ShowInCustomizationForm=false;
                layoutItemObj.FillControlToClientArea=true;
                layoutItemObj.TextVisible=false;
                layoutItemObj.TextToControlDistance=0;
                layoutItemObj.TextSize =new System.Drawing.Size(0,0);
                // Equal minimum and maximum sizes with custom constraints pin each item's bounds
                // to 70 by 17.
                layoutItemObj.MaxSize =new System.Drawing.Size(70, 17);
                layoutItemObj.MinSize =new System.Drawing.Size(70, 17);
                layoutItemObj.Size =new System.Drawing.Size(135, 17);
                layoutItemObj.SizeConstraintsType =DevExpress.XtraLayout.SizeConstraintsType.Custom;
                layoutItemObj.Control = lblObj;
                layoutControlUC.AddItem(layoutItemObj);

                if (maxHeight == 0 || maxHeight < lblObj.Height)
                {
                    maxHeight = lblObj.Height;
                }

            }

            if (_mdTabControlPages.Count >= 0)
            {
                // Example: 3 pages give 3 * 18 + 16 = 70 pixels of client height, and the current
                // width is kept.
                int panelHeight = ((_mdTabControlPages.Count * 18) + 16);
                ClientSize = new Size(Width, panelHeight);
            }
        }

        public delegate void TabControlSelectionHandler(string tabSelected);

        /// <summary>
        /// Subscribers receive the page name taken from the clicked label's name.
        /// </summary>
        public event TabControlSelectionHandler TabSelected;

        private void labelItemObj_Click(object sender, EventArgs e)
        {
            Label lblObj = sender as Label;
            if (TabSelected != null && lblObj != null && !String.IsNullOrEmpty(lblObj.Name))
            {
                // IndexOf finds the underscore after "lbl", so for "lbl_tab_a" the start is 4 and
                // the result is "tab_a"; underscores inside the page name are kept.
                int lenToindex = lblObj.Name.IndexOf("_") + 1;
                TabSelected(lblObj.Name.Substring(lenToindex, lblObj.Name.Length - lenToindex));
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">
        /// true if managed resources should be disposed; otherwise, false.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call disposes the child controls, including the layout control.
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControlUC = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroupUC = new DevExpress.XtraLayout.LayoutControlGroup();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlUC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupUC)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControlUC
            // 
            this.layoutControlUC.AllowCustomizationMenu = false;
            this.layoutControlUC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControlUC.Location = new System.Drawing.Point(0, 0);
            this.layoutControlUC.Name = "layoutControlUC";
            this.layoutControlUC.Root = this.layoutControlGroupUC;
            this.layoutControlUC.Size = new System.Drawing.Size(154, 183);
            this.layoutControlUC.TabIndex = 0;
            this.layoutControlUC.Text = "layoutControl1";
            // 
            // layoutControlGroupUC
            // 
            this.layoutControlGroupUC.CustomizationFormText = "layoutControlGroupUC";
            this.layoutControlGroupUC.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroupUC.GroupBordersVisible = false;
            this.layoutControlGroupUC.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupUC.Name = "layoutControlGroupUC";
            this.layoutControlGroupUC.Size = new System.Drawing.Size(154, 183);
            this.layoutControlGroupUC.Text = "layoutControlGroupUC";
            this.layoutControlGroupUC.TextVisible = false;
            // 
            // CustomDropDownTabSelectionControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControlUC);
            this.Name = "CustomDropDownTabSelectionControl";
            this.Size = new System.Drawing.Size(154, 183);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlUC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupUC)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
