/*
 * Shows a small dialog that fills its client area with a SelectScalingUserControl, passes metadata
 * straight through to that control and exposes its HasChanges flag; the Close button ends the
 * dialog.
 */
using MyData.Components.Scaling.Views.SelectScaling;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MyData.Metadata;
using MyData.Components.Control;

namespace MyData.Components.Scaling
{
    public class SelectScalingForm : MyDataBaseForm
    {
        private IContainer components;
        private SelectScalingUserControl selectScalingUserControl;
        private SimpleButton closeButton;

        public SelectScalingForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The form keeps no copy of its own: both accessors forward to the user control, which the
        /// constructor creates.
        /// </summary>
        public IDataMetadata DataMetadata
        {
            set
            {
                selectScalingUserControl.DataMetadata = value;
            }
            get
            {
                return selectScalingUserControl.DataMetadata;
            }
        }

        /// <summary>
        /// The result is always Cancel, so it does not signal whether edits were made; HasChanges
        /// reports that.
        /// </summary>
        private void closeButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        public bool HasChanges
        {
            get { return selectScalingUserControl.HasChanges; }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The close button is added before the fill-docked control, so it sits above it and stays
        /// visible at the bottom right.
        /// </summary>
        private void InitializeComponent()
        {
            this.selectScalingUserControl = new SelectScalingUserControl();
            this.closeButton = new SimpleButton();
            this.SuspendLayout();
            // 
            // selectScalingUserControl
            // 
            this.selectScalingUserControl.Dock = DockStyle.Fill;
            this.selectScalingUserControl.Location = new Point(0, 0);
            this.selectScalingUserControl.Name = "selectScalingUserControl";
            this.selectScalingUserControl.Size = new Size(700, 266);
            this.selectScalingUserControl.TabIndex = 0;
            // 
            // closeButton
            // 
            this.closeButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.closeButton.Location = new Point(621, 240);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new Size(75, 23);
            this.closeButton.TabIndex = 1;
            this.closeButton.Text = "Close";
            this.closeButton.Click += new EventHandler(this.closeButton_Click);
            // 
            // SelectScalingForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(700, 266);
            this.ControlBox = false;
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.selectScalingUserControl);
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectScalingForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Select Matrix";
            this.ResumeLayout(false);
        }
    }
}
