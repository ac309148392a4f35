namespace MyData.MyWork.Controls
{
    partial class WorkOrderTemplateForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private WorkOrderTemplateControl workOrderTemplateControl1;
        private System.Windows.Forms.BindingSource bindingSource1;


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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.workOrderTemplateControl1 = new MyData.MyWork.Controls.WorkOrderTemplateControl();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // workOrderTemplateControl1
            // 
            this.workOrderTemplateControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.workOrderTemplateControl1.Location = new System.Drawing.Point(0, 0);
            this.workOrderTemplateControl1.Name = "workOrderTemplateControl1";
            this.workOrderTemplateControl1.Size = new System.Drawing.Size(555, 447);
            this.workOrderTemplateControl1.TabIndex = 0;
            // 
            // WorkOrderTemplateForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(555, 447);
            this.Controls.Add(workOrderTemplateControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Name = "WorkOrderTemplateForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Work Ticket Template";
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
