namespace MyData.GIS.MapXtreme
{
    partial class MapInfoAssetMapLayers
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.GroupControl LayersControl;
        private DevExpress.XtraEditors.CheckedListBoxControl checkedListBoxControl1;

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
            LayersControl = new DevExpress.XtraEditors.GroupControl();
            checkedListBoxControl1 = new DevExpress.XtraEditors.CheckedListBoxControl();
            ((System.ComponentModel.ISupportInitialize)LayersControl).BeginInit();
            LayersControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)checkedListBoxControl1).BeginInit();
            SuspendLayout();
            // 
            // LayersControl
            // 
            LayersControl.Controls.Add(checkedListBoxControl1);
            LayersControl.Dock = System.Windows.Forms.DockStyle.Fill;
            LayersControl.Location = new System.Drawing.Point(0, 0);
            LayersControl.Name = "LayersControl";
            LayersControl.Size = new System.Drawing.Size(261, 211);
            LayersControl.TabIndex = 0;
            LayersControl.Text = "Layers ";
            // 
            // checkedListBoxControl1
            // 
            checkedListBoxControl1.CheckOnClick = true;
            checkedListBoxControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            checkedListBoxControl1.Location = new System.Drawing.Point(2, 22);
            checkedListBoxControl1.Name = "checkedListBoxControl1";
            checkedListBoxControl1.Size = new System.Drawing.Size(257, 187);
            checkedListBoxControl1.TabIndex = 0;
            checkedListBoxControl1.ItemCheck += new DevExpress.XtraEditors.Controls.ItemCheckEventHandler(checkedListBoxControl1_ItemCheck);
            // 
            // MapInfoAssetMapLayers
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(LayersControl);
            Name = "MapInfoAssetMapLayers";
            Size = new System.Drawing.Size(261, 211);
            ((System.ComponentModel.ISupportInitialize)LayersControl).EndInit();
            LayersControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)checkedListBoxControl1).EndInit();
            ResumeLayout(false);

        }

        #endregion
    }
}
