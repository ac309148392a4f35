/*
 * A designer-placeable component that marks the calculated fields on a form once Form has been set
 * and ApplyHints is called. For each control, ApplyHints looks up the calculation of every
 * data-bound field in the form presenter's data metadata. Where a calculation exists and has
 * ShowHint set, the control's text is recoloured and given a super tooltip. The tooltip names the
 * descriptions of the fields that the calculation's parameters refer to. The component's own
 * ToolTipController shows these tips, and it is freed with the component.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Cysalix.Controls.Utilities;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using MyData.Util;

namespace MyData.Components.NewXmlForm.ControlHints.CalculatorHints
{
    using Control = System.Windows.Forms.Control;

    /// <summary>
    /// Marks the controls of an XmlBasedForm that show a calculated field whose calculation asks
    /// for a hint: the text takes the calculated-field colour and the tip names the fields the
    /// value is calculated from.
    /// </summary>
    [Designer(typeof(HintComponentDesigner))]
    public class CalculatorHintComponent : System.ComponentModel.Component, IHintComponent, ISupportInitialize
    {
        private System.ComponentModel.IContainer components;
        private ToolTipController toolTipController;

        public CalculatorHintComponent()
        {
            InitializeComponent();
        }

        public CalculatorHintComponent(System.ComponentModel.IContainer container)
        {
            container.Add(this);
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

        public ToolTipController ToolTipController { get { return toolTipController; } }

        public Form Form { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        public void ApplyHints()
        {
            // Form must be an XmlBasedForm with a presenter: any other form type throws
            // InvalidCastException, and an unset Form throws NullReferenceException.
            var metadata = ((XmlBasedForm)Form).Presenter.Metadata.DataMetadata;
            foreach (var control in UIHelper.GetControls<Control>(Form.Controls))
            {
                // If several bindings of one control qualify, each one sets the colour and tip
                // again, so the last qualifying binding's tip is the one shown.
                foreach (Binding binding in control.DataBindings)
                {
                    var calculation = metadata.GetCalculation(binding.BindingMemberInfo.BindingField);
                    if (calculation == null || !calculation.ShowHint)
                        continue;

                    control.ForeColor = MDConstants.CalculatedFieldTextColour;
                    // Parameter names without a field item are skipped: with parameters "width"
                    // and "length" where only "width" has a field described "Width", the tip reads
                    // "Calculated from: Width".
                    var parameters = calculation.GetParameters().Keys
                        .Select(refName => metadata.GetFieldItem(refName))
                        .Where(field => field != null)
                        .Select(field => field.Description);

                    var superTip = new SuperToolTip();
                    superTip.Items.Add(new ToolTipTitleItem { Text = "Calculated Field" });
                    superTip.Items.Add(new ToolTipItem { LeftIndent = 15, Text = "Calculated from: " + string.Join(", ", parameters) });
                    // DevExpress editors carry their own SuperTip, which is shown through the
                    // controller assigned to them; plain controls get their tip registered on this
                    // component's controller.
                    var baseEdit = control as BaseEdit;
                    if (baseEdit != null)
                    {
                        baseEdit.SuperTip = superTip;
                        baseEdit.ToolTipController = toolTipController;
                    }
                    else
                    {
                        toolTipController.SetSuperTip(control, superTip);
                    }
                }
            }
        }

        /// <summary>
        /// The controller is created inside the components container, so Dispose frees it along
        /// with the container.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            toolTipController = new ToolTipController(components);
        }

        /// <summary>
        /// Returns the container of the component's site, which is null while the component is not
        /// sited.
        /// </summary>
        System.ComponentModel.IContainer IHintComponent.Container
        {
            get { return Container; }
        }
    }
}
