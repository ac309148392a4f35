namespace MyData.Components.AssociatedAssets
{
    partial class CircularDependencyView
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.elementHost1 = new System.Windows.Forms.Integration.ElementHost();
            this.wpfCircularGraphControl1 = new MyData.Components.AssociatedAssets.CircularGraph.WpfCircularGraphControl();
            this.ViewAllBtn = new DevExpress.XtraEditors.SimpleButton();
            this.SaveBtn = new DevExpress.XtraEditors.SimpleButton();
            this.UndoChangesBtn = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // elementHost1
            // 
            this.elementHost1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.elementHost1.Location = new System.Drawing.Point(0, 0);
            this.elementHost1.Name = "elementHost1";
            this.elementHost1.Size = new System.Drawing.Size(1226, 724);
            this.elementHost1.TabIndex = 0;
            this.elementHost1.Text = "elementHost1";
            this.elementHost1.Child = this.wpfCircularGraphControl1;
            // 
            // ViewAllBtn
            // 
            this.ViewAllBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ViewAllBtn.Location = new System.Drawing.Point(1021, 697);
            this.ViewAllBtn.Name = "ViewAllBtn";
            this.ViewAllBtn.Size = new System.Drawing.Size(98, 27);
            this.ViewAllBtn.TabIndex = 1;
            this.ViewAllBtn.Text = "View All";
            this.ViewAllBtn.Click += new System.EventHandler(this.ViewAllBtn_Click);
            // 
            // SaveBtn
            // 
            this.SaveBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.SaveBtn.Location = new System.Drawing.Point(1125, 697);
            this.SaveBtn.Name = "SaveBtn";
            this.SaveBtn.Size = new System.Drawing.Size(101, 27);
            this.SaveBtn.TabIndex = 2;
            this.SaveBtn.Text = "Save";
            this.SaveBtn.Click += new System.EventHandler(this.SaveBtn_Click);
            // 
            // UndoChangesBtn
            // 
            this.UndoChangesBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.UndoChangesBtn.Location = new System.Drawing.Point(917, 697);
            this.UndoChangesBtn.Name = "UndoChangesBtn";
            this.UndoChangesBtn.Size = new System.Drawing.Size(98, 27);
            this.UndoChangesBtn.TabIndex = 3;
            this.UndoChangesBtn.Text = "Undo";
            this.UndoChangesBtn.Click += new System.EventHandler(this.UndoChangesBtn_Click);
            // 
            // CircularDependencyView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1226, 724);
            this.Controls.Add(this.UndoChangesBtn);
            this.Controls.Add(this.SaveBtn);
            this.Controls.Add(this.ViewAllBtn);
            this.Controls.Add(this.elementHost1);
            this.Name = "CircularDependencyForm";
            this.Text = "CircularDependencyForm";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Integration.ElementHost elementHost1;
        private MyData.Components.AssociatedAssets.CircularGraph.WpfCircularGraphControl wpfCircularGraphControl1;
        private DevExpress.XtraEditors.SimpleButton ViewAllBtn;
        private DevExpress.XtraEditors.SimpleButton SaveBtn;
        private DevExpress.XtraEditors.SimpleButton UndoChangesBtn;
    }
}
