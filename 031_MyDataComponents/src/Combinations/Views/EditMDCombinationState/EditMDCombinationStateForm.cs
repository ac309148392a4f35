/*
 * A dialog that fills itself with one user control for editing a combination state. The caller's
 * mapper and state ID pass straight through to that control. The form closes with Cancel when the
 * control reports cancel, and with OK only after a save event that reports success.
 */
using System;
using System.Windows.Forms;
using Cysalix.Controls.Toolkit;
using MyData.Components.Control;
using MyData.Components.Combinations.Data;

namespace MyData.Components.Combinations.Views.EditMDCombinationState
{
    public class EditMDCombinationStateForm : MyDataBaseForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Both public properties forward to this control, which the constructor creates in
        /// InitializeComponent before they can be used.
        /// </summary>
        private EditMDCombinationStateUserControl editMDCombinationStateUserControl1;
        
        public EditMDCombinationStateForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The form keeps no copy of the mapper, so the getter returns whatever the control
        /// currently holds.
        /// </summary>
        public ICombinationMapper CombinationMapper
        {
            get
            {
                return editMDCombinationStateUserControl1.CombinationMapper;
            }
            set
            {
                editMDCombinationStateUserControl1.CombinationMapper = value;
            }
        }

        public object DataObjectID
        {
            get
            {
                return editMDCombinationStateUserControl1.CombinationStateID;
            }
            set
            {
                editMDCombinationStateUserControl1.CombinationStateID = value;
            }
        }

        private void editCombinationStateUserControl1_CancelClicked(object sender, EventArgs e)
        {
            // DialogResult is set before Close so a ShowDialog caller receives Cancel.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void editCombinationStateUserControl1_SaveClicked(object sender, SaveEventArgs e)
        {
            // A failed save returns early, leaving the dialog open so the user can retry.
            if (!e.SaveSuccessfull)
                return;

            DialogResult = DialogResult.OK;
            Close();
        }

        #region Windows Forms Designer

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer container is released only on managed disposal, while the base call
            // always runs.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Forms Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.editMDCombinationStateUserControl1 = new MyData.Components.Combinations.Views.EditMDCombinationState.EditMDCombinationStateUserControl();
            this.SuspendLayout();
            // 
            // editMDCombinationStateUserControl1
            // 
            this.editMDCombinationStateUserControl1.CombinationMapper = null;
            this.editMDCombinationStateUserControl1.CombinationStateID = null;
            this.editMDCombinationStateUserControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.editMDCombinationStateUserControl1.Location = new System.Drawing.Point(0, 0);
            this.editMDCombinationStateUserControl1.Name = "editMDCombinationStateUserControl1";
            this.editMDCombinationStateUserControl1.Size = new System.Drawing.Size(284, 264);
            this.editMDCombinationStateUserControl1.TabIndex = 0;
            this.editMDCombinationStateUserControl1.CancelClicked += new System.EventHandler(this.editCombinationStateUserControl1_CancelClicked);
            this.editMDCombinationStateUserControl1.SaveClicked += new System.EventHandler<Cysalix.Controls.Toolkit.SaveEventArgs>(this.editCombinationStateUserControl1_SaveClicked);
            // 
            // EditMDCombinationStateForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 264);
            this.ControlBox = false;
            this.Controls.Add(this.editMDCombinationStateUserControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "EditMDCombinationStateForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Edit Combination";
            this.ResumeLayout(false);
        }

        #endregion

        #endregion
    }
}
