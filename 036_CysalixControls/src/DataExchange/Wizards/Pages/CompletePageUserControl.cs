/*
 * Final page control: a multi-line memo holding the summary text that the wizards set, above a
 * button that opens the wizard's save-profile dialog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;

namespace Cysalix.Controls.DataExchange.Wizards.Pages
{
    public class CompletePageUserControl : XtraUserControl
    {
        private readonly DataExchangeWizardBase wizard;
        private IContainer components;
        private MemoEdit summaryTB;
        private SimpleButton saveProfileButton;
        
        /// <summary>
        /// Builds the controls without a wizard; only the public constructor sets the wizard that
        /// the save button uses.
        /// </summary>
        protected CompletePageUserControl()
        {
            InitializeComponent();
        }

        public CompletePageUserControl(DataExchangeWizardBase wizard)
            : this()
        {
            this.wizard = wizard;
        }

        public string Summary
        {
            get { return summaryTB.Text; }
            set { summaryTB.Text = value; }
        }

        private void saveProfileButton_Click(object sender, EventArgs e)
        {
            wizard.SaveProfile(this);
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
        /// summaryTB is added before saveProfileButton; with WinForms docking, the later-added
        /// bottom-docked button is laid out first, and the filled memo takes the space left above
        /// it.
        /// </summary>
        private void InitializeComponent()
        {
            summaryTB = new MemoEdit();
            saveProfileButton = new SimpleButton();
            ((ISupportInitialize)summaryTB.Properties).BeginInit();
            SuspendLayout();

            summaryTB.Dock = DockStyle.Fill;
            summaryTB.Location = new Point(0, 0);
            summaryTB.Name = "summaryTB";
            summaryTB.Size = new Size(376, 335);
            summaryTB.TabIndex = 0;

            saveProfileButton.Dock = DockStyle.Bottom;
            saveProfileButton.Location = new Point(0, 335);
            saveProfileButton.Name = "saveProfileButton";
            saveProfileButton.Size = new Size(376, 23);
            saveProfileButton.TabIndex = 1;
            saveProfileButton.Text = "Click here to save the profile";
            saveProfileButton.Click += saveProfileButton_Click;

            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(summaryTB);
            Controls.Add(saveProfileButton);
            Name = "CompletePageUserControl";
            Size = new Size(376, 358);
            ((ISupportInitialize)summaryTB.Properties).EndInit();
            ResumeLayout(false);
        }
    }
}
