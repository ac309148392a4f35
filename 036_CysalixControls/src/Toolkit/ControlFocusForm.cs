using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Cysalix.Controls.Toolkit
{
    /// <summary>
    /// A small tool window listing controls by their description, under a line of text;
    /// double-clicking (or pressing Enter on) an entry focuses its control. The list follows the
    /// descriptor list it is given.
    /// </summary>
    public class ControlFocusForm : XtraForm
    {
        protected LabelControl descriptionLabel;
        protected ListBox controlsList;

        protected ControlFocusForm() : this(new FocusableControlDescriptorList()) { }

        public ControlFocusForm(FocusableControlDescriptorList focusableControlDescriptors)
        {
            descriptionLabel = new LabelControl { Dock = DockStyle.Top, Height = 32, AutoSizeMode = LabelAutoSizeMode.None, Name = "descriptionLabel" };
            controlsList = new ListBox
            {
                Dock = DockStyle.Fill,
                IntegralHeight = false,
                DisplayMember = FocusableControlDescriptor.Properties.DESCRIPTION,
                DataSource = focusableControlDescriptors,
                Name = "controlsList"
            };
            controlsList.DoubleClick += delegate { focusSelected(); };
            controlsList.KeyDown += (sender, e) => { if (e.KeyCode == Keys.Enter) focusSelected(); };

            Controls.Add(controlsList);
            Controls.Add(descriptionLabel);
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
        }

        private void focusSelected()
        {
            var descriptor = controlsList.SelectedItem as FocusableControlDescriptor;
            if (descriptor != null)
            {
                descriptor.FocusControl();
            }
        }
    }
}
