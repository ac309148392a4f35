/*
 * Drives data exchange for one asset category. The constructor wraps the category's assets and
 * each of its MD lists as BindingObject parts, ShowView asks which part to use, and Run starts the
 * import or export wizard over that part's DataContainer. The presenter owns the parts and
 * disposes of them in Dispose.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Cysalix.Controls.DataExchange.ImportPreviews;
using Cysalix.Controls.DataExchange.Wizards;
using Cysalix.Data.Database;
using DevExpress.XtraEditors;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.CategoryConfig;
using MyData.Components.Services;
using MyData.Util.DataExchange;

namespace MyData.Components.AssetRegister.DataExchange.Wizard
{
    /// <summary>
    /// Imports or exports an asset category's data: the user picks the category's assets or one of
    /// its sub-lists, and the import (or export) wizard runs over that part's data container.
    /// </summary>
    public class WizardFormPresenter : IDisposable
    {
        private readonly ExchangeAction action;
        private readonly IDatabaseService databaseService;
        /// <summary>
        /// The asset part comes first, then one part for each MD list, in the order the metadata
        /// returns them.
        /// </summary>
        private readonly List<BindingObject> components = new List<BindingObject>();

        public WizardFormPresenter(IAssetCategoryMetadata metadata, IAssetRegisterService assetRegisterService, ExchangeAction action,
            IDatabaseService databaseService, ICreateNewPluginManager createNewPluginManager)
        {
            this.action = action;
            this.databaseService = databaseService;
            // The plug-in manager's two flags tell the asset part whether MyData is the asset ID
            // master and whether an ID pattern is set for the category.
            components.Add(new AssetComponent(metadata, action, databaseService,
                createNewPluginManager.IsMyDataAssetIDMaster(metadata.Identifier), createNewPluginManager.IsAssetIDPatterenSet(metadata.Identifier)));
            components.AddRange(metadata.GetAllMDListMetaData().Select(list => (BindingObject)new MDListComponent(list, metadata.Identifier, assetRegisterService, action, databaseService)));
        }

        /// <summary>The parts of the category that can be exchanged.</summary>
        public IEnumerable<BindingObject> Components
        {
            get { return components; }
        }

        /// <summary>Asks which part to exchange, then runs its wizard.</summary>
        public void ShowView(IWin32Window owner)
        {
            using (var form = new XtraForm { Text = action == ExchangeAction.Import ? "Import Data" : "Export Data", StartPosition = FormStartPosition.CenterParent, ClientSize = new Size(320, 240), MinimizeBox = false, MaximizeBox = false, ShowInTaskbar = false })
            {
                var list = new ListBoxControl { Dock = DockStyle.Fill, DisplayMember = "ComponentName" };
                // Items show their ComponentName. The first part is preselected, so Next works
                // without a click.
                list.Items.AddRange(components.Cast<object>().ToArray());
                if (components.Count > 0) list.SelectedIndex = 0;
                var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
                var cancel = new SimpleButton { Text = "Cancel", DialogResult = DialogResult.Cancel };
                var next = new SimpleButton { Text = "Next", DialogResult = DialogResult.OK };
                buttons.Controls.Add(cancel);
                buttons.Controls.Add(next);
                form.Controls.Add(list);
                form.Controls.Add(buttons);
                form.AcceptButton = next;
                form.CancelButton = cancel;

                // Only Next returns OK; Cancel, Escape or closing the form leaves component null,
                // and nothing runs. The owner is passed on to Run only when it is a Form;
                // otherwise Run gets null.
                var component = form.ShowDialog(owner) == DialogResult.OK ? list.SelectedItem as BindingObject : null;
                if (component != null)
                    Run(component, owner as Form);
            }
        }

        /// <summary>Runs the import or export wizard over the part's data.</summary>
        public DialogResult Run(BindingObject component, Form owner)
        {
            // BeforeExchange and AfterExchange always come in pairs, because the finally block
            // runs AfterExchange even when the wizard throws.
            component.BeforeExchange();
            try
            {
                if (action == ExchangeAction.Import)
                {
                    // The import reads through the part's descriptor and data provider and writes
                    // through the database service. The preview forms belong to the same owner as
                    // the wizard.
                    var strategy = new ImportStrategy(component.DataContainer, component.GetDomainDescriptor(), component.GetDataProvider(), databaseService);
                    strategy.PreviewProvider = new DefaultImportPreviewFormProvider(owner) { DomainPreviewFormFactory = new DomainPreviewFactory() };
                    // The part chooses its own import wizard, and the cast requires that wizard to
                    // be a DataExchangeWizardBase. The wizard is disposed once Run returns.
                    using (var wizard = (DataExchangeWizardBase)component.GetImportWizard(strategy, new MDWizardOptions()))
                        return wizard.Run(owner);
                }

                // Any action other than Import exports the part's data container.
                using (var wizard = new ExportWizard(new ExportStrategy(component.DataContainer), new MDWizardOptions()))
                    return wizard.Run(owner);
            }
            finally
            {
                component.AfterExchange();
            }
        }

        public void Dispose()
        {
            foreach (var component in components)
                component.Dispose();
            // Clearing the list means a second Dispose does not dispose the parts again.
            components.Clear();
        }
    }
}
