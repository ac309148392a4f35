using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Cysalix.Controls.DataExchange.DomainObjectViewer;
using Cysalix.DataExchange.Core;
using Cysalix.DataExchange.Core.Util;
using DevExpress.XtraEditors;

namespace MyData.Components.AssetRegister.DataExchange
{
    /// <summary>
    /// The preview of the records an import adds and updates (one tab a type, in the domain
    /// viewer) above Continue and Cancel. Both buttons close the form: Cancel sets cancelClicked
    /// and Continue asks for OK, and a derived form decides in OnClosing whether the form may
    /// close (the asset import's preview lets invalid data through only when told to ignore
    /// errors).
    /// </summary>
    public class PreviewImportedObjectForm : XtraForm, IDomainPreviewForm
    {
        protected readonly DomainViewerUserControl domainViewerUserControl1;
        protected bool cancelClicked;
        private readonly FlowLayoutPanel buttonPanel;

        public PreviewImportedObjectForm()
        {
            domainViewerUserControl1 = new DomainViewerUserControl { Dock = DockStyle.Fill, Name = "domainViewerUserControl1" };
            buttonPanel = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, FlowDirection = FlowDirection.RightToLeft };
            var cancelButton = new SimpleButton { Text = "Cancel", Name = "cancelButton" };
            var continueButton = new SimpleButton { Text = "Continue", Name = "continueButton" };
            cancelButton.Click += (sender, e) =>
            {
                cancelClicked = true;
                Close();
            };
            continueButton.Click += (sender, e) =>
            {
                cancelClicked = false;
                DialogResult = DialogResult.OK;
            };
            buttonPanel.Controls.AddRange(new System.Windows.Forms.Control[] { cancelButton, continueButton });

            Controls.Add(domainViewerUserControl1);
            Controls.Add(buttonPanel);
            ClientSize = new Size(800, 560);
            Text = "Preview the records to save";
        }

        public bool IsValid
        {
            get { return domainViewerUserControl1.IsValid; }
        }

        public void AddObject(Type objectType, string title, Dictionary<object, bool> objects, IEnumerable<KeyValuePair<DisplayDescriptor, bool>> displayDescriptors)
        {
            domainViewerUserControl1.AddObject(objectType, title, objects, displayDescriptors);
        }

        public void RemoveObject(Type objectType)
        {
            domainViewerUserControl1.RemoveObject(objectType);
        }
    }
}
