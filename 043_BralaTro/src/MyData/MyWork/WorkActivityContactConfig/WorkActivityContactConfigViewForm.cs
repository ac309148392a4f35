/*
 * Hosts one WorkActivityContactConfigControl that fills the window and receives the presenter
 * given to the form; the window cannot be maximised.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace MyData.MyWork.WorkActivityContactConfig
{
    public partial class WorkActivityContactConfigViewForm : Form
    {
        private readonly WorkActivityContactConfigPresenter _presenter;

        /// <summary>
        /// The presenter must be stored before InitializeComponent, which passes _presenter to the
        /// control's constructor; in the other order the control would receive null.
        /// </summary>
        public WorkActivityContactConfigViewForm(WorkActivityContactConfigPresenter presenter)
        {
            _presenter = presenter;
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private IContainer components;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.workActivityContactConfigControl1 = new WorkActivityContactConfigControl(_presenter);
            this.SuspendLayout();
            // 
            // workActivityContactConfigControl1
            // 
            this.workActivityContactConfigControl1.Location = new System.Drawing.Point(-1, -3);
            this.workActivityContactConfigControl1.Name = "workActivityContactConfigControl1";
            this.workActivityContactConfigControl1.Size = new System.Drawing.Size(453, 506);
            this.workActivityContactConfigControl1.TabIndex = 0;
            // 
            // WorkActivityContactConfigViewForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(452, 503);
            this.Controls.Add(this.workActivityContactConfigControl1);
            this.Name = "WorkActivityContactConfigViewForm";
            this.Text = "Work Activity Contact Configurations";
            this.ResumeLayout(false);
            MaximizeBox = false;
        }

        #endregion

        private WorkActivityContactConfigControl workActivityContactConfigControl1;
    }
}
