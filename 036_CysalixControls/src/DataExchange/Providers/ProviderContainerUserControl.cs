using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Cysalix.Common.Util;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace Cysalix.Controls.DataExchange.Providers
{
    /// <summary>
    /// A list of the kinds of data (Excel, Access, SQL Server, CSV, MapInfo) above the control
    /// that asks for the details of the chosen kind. Choosing another kind asks first
    /// (CurrentControlChanging may cancel, and the choice goes back), then shows a new control
    /// for it. The first kind is shown at the start.
    /// </summary>
    public abstract class ProviderContainerUserControl<T> : XtraUserControl where T : Control
    {
        private readonly ComboBoxEdit providerComboBox;
        private readonly PanelControl providerPanel;
        private int currentIndex = -1;
        private bool reverting;

        protected ProviderContainerUserControl(IEnumerable<KeyValuePair<string, Func<T>>> providers)
        {
            providerComboBox = new ComboBoxEdit { Dock = DockStyle.Top, Name = "providerComboBox" };
            providerComboBox.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            foreach (var provider in providers)
            {
                providerComboBox.Properties.Items.Add(new ProviderItem(provider.Key, provider.Value));
            }
            providerPanel = new PanelControl { Dock = DockStyle.Fill, Name = "providerPanel" };
            Controls.Add(providerPanel);
            Controls.Add(providerComboBox);

            show(0);
            providerComboBox.SelectedIndex = 0;
            providerComboBox.SelectedIndexChanged += providerComboBox_SelectedIndexChanged;
        }

        protected T CurrentControl { get; private set; }

        protected abstract void OnCurrentControlChanging(CancelEventArgs e);

        protected abstract void OnCurrentControlChanged(T control);

        /// <summary>
        /// The first control is made before anything listens, so it is announced once shown.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            OnCurrentControlChanged(CurrentControl);
        }

        private void providerComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (reverting || providerComboBox.SelectedIndex < 0 || providerComboBox.SelectedIndex == currentIndex) return;

            var args = new CancelEventArgs();
            OnCurrentControlChanging(args);
            if (args.Cancel)
            {
                reverting = true;
                providerComboBox.SelectedIndex = currentIndex;
                reverting = false;
                return;
            }

            show(providerComboBox.SelectedIndex);
            OnCurrentControlChanged(CurrentControl);
        }

        private void show(int index)
        {
            var item = (ProviderItem)providerComboBox.Properties.Items[index];
            var control = item.Create();
            control.Dock = DockStyle.Fill;

            if (CurrentControl != null)
            {
                providerPanel.Controls.Remove(CurrentControl);
                CurrentControl.Dispose();
            }
            providerPanel.Controls.Add(control);
            CurrentControl = control;
            currentIndex = index;
        }

        private class ProviderItem
        {
            private readonly string name;

            public ProviderItem(string name, Func<T> create)
            {
                this.name = name;
                Create = create;
            }

            public Func<T> Create { get; private set; }

            public override string ToString()
            {
                return name;
            }
        }
    }
}
