/*
 * Adds a "Current Value" section to the super tooltip of each editor on a form and keeps it in
 * step with the editor's text. ApplyHints appends a title and a value item to each eligible editor
 * and points the editor at the tooltip controller. The BeforeShow handler, subscribed in the
 * constructor, rewrites the value item just before each tooltip appears. Dispose removes that
 * subscription.
 */
using System;
using System.Collections.Generic;
using log4net;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using Cysalix.Controls.Utilities;
using Cysalix.Controls.ComboBox;


namespace MyData.Components.NewXmlForm.ControlHints.ControlValueHint
{
    /// <summary>
    /// Automatically Add tool tip. Displays the current value of the control.
    /// </summary>
    public class CurrentValueHintHelper : IDisposable
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof(CurrentValueHintHelper));
        /// <summary>
        /// Information icon shown beside the value text, loaded once for all instances.
        /// </summary>
        private static readonly System.Drawing.Image icon = DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider.GetErrorIconInternal(DevExpress.XtraEditors.DXErrorProvider.ErrorType.Information);

        private readonly Form form;
        private readonly ToolTipController toolTipController;

        private bool disposed;

        public CurrentValueHintHelper(Form form, ToolTipController toolTipController)
        {
            this.form = form;
            this.toolTipController = toolTipController;
            // Falls back to the global default controller so that BeforeShow still has a source.
            // The handler then also runs for other controls using the default controller, but
            // returns early when their tip has no "Current Value" title.
            if (toolTipController == null)
            {
                logger.Warn("toolTipController is null, using ToolTipController.DefaultController instead.");
                this.toolTipController = ToolTipController.DefaultController;
            }

            this.toolTipController.BeforeShow += toolTipController_BeforeShow;
        }

        void toolTipController_BeforeShow(object sender, ToolTipControllerShowEventArgs e)
        {
            // Only tooltips raised for the control as a whole are handled, not those raised for
            // inner elements of it.
            if (e.SelectedObject != e.SelectedControl)
                return;

            var currentValueToolTip = getCurrentValueToolTip(e.SuperTip);
            if (currentValueToolTip == null)
                return;

            var text = e.SelectedControl.Text;
            // An empty value shows an italic "Empty"; HTML is enabled below so the tags render.
            if (string.IsNullOrEmpty(text))
                text = "<i>Empty</i>";

            currentValueToolTip.Text = text;
            // Turns off hotkey prefix handling so an ampersand in the value appears literally.
            currentValueToolTip.Appearance.TextOptions.HotkeyPrefix = DevExpress.Utils.HKeyPrefix.None;
            currentValueToolTip.AllowHtmlText = DefaultBoolean.True;
        }

        /// <summary>
        /// Finds the first "Current Value" title and returns the item right after it, relying on
        /// addToolTips adding the value item directly after its title. Example: items [title
        /// "Current Value", value, separator, title "Field Information", help] give index 0 and
        /// return the value item at 1. Returns null when there is no super tip or no such title.
        /// </summary>
        private ToolTipItem getCurrentValueToolTip(SuperToolTip superTip)
        {
            if (superTip == null)
                return null;

            var index = -1;
            for (var i = 0; i < superTip.Items.Count; i++)
            {
                var title = superTip.Items[i] as ToolTipTitleItem;
                if (title != null && title.Text == "Current Value")
                {
                    index = i;
                    break;
                }
            }

            if (index == -1)
                return null;

            return superTip.Items[index + 1];
        }

        public void ApplyHints()
        {
            IEnumerable<BaseEdit> baseEdits = UIHelper.GetControls<BaseEdit>(form.Controls);
            foreach (var baseEdit in baseEdits)
            {
                applyHint(baseEdit);
            }
        }

        private void applyHint(BaseEdit baseEdit)
        {
            if (shouldNotApply(baseEdit))
                return;

            // The combo box's own current-value display is turned off so the value is not shown
            // twice.
            var editableComoBox = baseEdit as EditableComboBox;
            if (editableComoBox != null)
            {
                editableComoBox.ShowCurrentValueInSuperTip = false;
            }

            if (baseEdit.SuperTip == null)
                baseEdit.SuperTip = new SuperToolTip();
            else if (!baseEdit.SuperTip.IsEmpty)
                baseEdit.SuperTip.Items.AddSeparator();

            var superTip = baseEdit.SuperTip;
            baseEdit.ToolTipController = toolTipController;

            addToolTips(superTip, baseEdit);
        }

        /// <summary>
        /// Image and picture editors get no hint; every other BaseEdit does.
        /// </summary>
        private bool shouldNotApply(BaseEdit baseEdit)
        {
            var imageEdit = baseEdit as ImageEdit;
            if (imageEdit != null)
                return true;

            var editor = baseEdit as PictureEdit;
            if (editor != null)
                return true;

            return false;
        }

        private void addToolTips(SuperToolTip superTip, BaseEdit baseEdit)
        {
            //title
            var title = new ToolTipTitleItem
            {
                Text = "Current Value"
            };

            //current value
            var context = new ToolTipItem
            {
                LeftIndent = 15,
                Image = icon,
                Text = baseEdit.Text
            };

            //add tooltips to super tip
            superTip.Items.Add(title);
            // Added directly after its title, the position getCurrentValueToolTip depends on; this
            // text is replaced with the live value each time the tip opens.
            superTip.Items.Add(context);
        }

        public void Dispose()
        {
            if (disposed)
                return;

            // Unhooks from the controller, which may outlive this helper; the flag makes repeated
            // calls harmless.
            toolTipController.BeforeShow -= toolTipController_BeforeShow;
            disposed = true;
        }
    }
}
