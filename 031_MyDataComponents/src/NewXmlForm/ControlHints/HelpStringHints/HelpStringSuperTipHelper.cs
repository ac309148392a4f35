/*
 * Attaches "Field Information" tooltips to the controls of an XmlBasedForm, using help strings
 * from the form's data metadata. ApplyHints walks the form's controls and looks up the field
 * behind each data binding in the metadata. When that field has a non-empty help string, a title
 * and a help item are appended to the control's super tip. Editors carry the tip themselves and
 * are pointed at the given controller; other controls need the controller to carry the tip.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design.Serialization;
using log4net;
using DevExpress.Utils;
using DevExpress.XtraEditors;                            
using System.Windows.Forms;
using Cysalix.Controls.Utilities;


namespace MyData.Components.NewXmlForm.ControlHints.HelpStringHints
{
    using Control = System.Windows.Forms.Control;

    public class HelpStringSuperTipHelper : IDisposable
    {
        /// <summary>
        /// Read through the form's presenter on each access, so the presenter and its metadata must
        /// exist when ApplyHints runs.
        /// </summary>
        private MyData.Metadata.IDataMetadata metadata { get { return form.Presenter.Metadata.DataMetadata; } }
        private static readonly ILog logger = LogManager.GetLogger(typeof(HelpStringSuperTipHelper));
        private static readonly System.Drawing.Image icon = DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider.GetErrorIconInternal(DevExpress.XtraEditors.DXErrorProvider.ErrorType.Information);

        private readonly XmlBasedForm form;
        private readonly ToolTipController toolTipController;

        private bool disposed;

        public HelpStringSuperTipHelper(XmlBasedForm form, ToolTipController toolTipController = null)
        {
            this.form = form;
            this.toolTipController = toolTipController;
            // Sets HTML text and a 12-second display time on a supplied controller, overwriting
            // whatever its owner configured for these.
            if (this.toolTipController != null)
            {
                this.toolTipController.AllowHtmlText = true;
                this.toolTipController.AutoPopDelay = 12000;
            }
        }

        /// <summary>
        /// Holds no subscriptions or resources, so Dispose only records the flag.
        /// </summary>
        public void Dispose()
        {
            if (disposed)
                return;

            disposed = true;
        }

        public void ApplyHints()
        {
            IEnumerable<Control> controls = UIHelper.GetControls<Control>(form.Controls);
            foreach (var control in controls)
            {
                applyHint(control);
            }
        }

        private void applyHint(Control control)
        {
            // Unbound controls have no field to look up and get no hint.
            if (control.DataBindings.Count == 0)
                return;

            string refId;
            MyData.Metadata.IFieldItem fieldItem;

            foreach (Binding binding in control.DataBindings)
            {
                // The binding's field name serves as the metadata reference id.
                refId = binding.BindingMemberInfo.BindingField;
                fieldItem = metadata.GetFieldItem(refId);

                // Each binding with help text adds its own section, so a control bound to two
                // documented fields gets two.
                if (fieldItem != null && !string.IsNullOrEmpty(fieldItem.HelpString))
                    applyHint(control, fieldItem);
            }
        }

        private void applyHint(Control control, MyData.Metadata.IFieldItem fieldItem)
        {
            SuperToolTip superTip;

            //set tool
            var baseEdit = control as BaseEdit;
            // Controls that are not DevExpress editors have no SuperTip property, so the tip is
            // registered on the controller instead; without a controller they are skipped and an
            // error is logged.
            if (baseEdit == null)
            {
                logger.DebugFormat("Control with ref '{0}' is not a BaseEdit.", fieldItem.RefName);
                if (toolTipController == null)
                {
                    logger.ErrorFormat("Can not provide tool tip, because control with ref '{0} is not a BaseEdit, and no ToolTipController is provided.", fieldItem.RefName);
                    return;
                }

                superTip = new SuperToolTip();
                toolTipController.SetSuperTip(control, superTip);
            }
            else
            {
                if (baseEdit.SuperTip == null)
                    baseEdit.SuperTip = new SuperToolTip();
                else if (!baseEdit.SuperTip.IsEmpty)
                    baseEdit.SuperTip.Items.AddSeparator();

                superTip = baseEdit.SuperTip;
                // The editor is pointed at this helper's controller, which is null when none was
                // given.
                baseEdit.ToolTipController = toolTipController;
            }

            addToolTips(superTip, fieldItem.HelpString);
        }

        private void addToolTips(SuperToolTip superTip, string helpString)
        {
            //title
            var title = new ToolTipTitleItem
            {
                Text = "Field Information"
            };

            //help text
            var context = new ToolTipItem
            {
                LeftIndent = 15,
                Image = icon,
                Text = helpString
            };

            //add tooltips to super tip
            superTip.Items.Add(title);
            // Title and help text are added as a pair; unlike the current-value item, this text is
            // fixed when the hint is applied.
            superTip.Items.Add(context);
        }
    }
}
