/*
 * Design-time component that owns an HTML-enabled tooltip controller. On EndInit it creates a
 * HelpStringSuperTipHelper for its Form, which adds metadata help strings to bound controls when
 * ApplyHints is called. Form must be an XmlBasedForm and must be set before EndInit, and
 * ApplyHints works only afterwards.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using DevExpress.Utils;

namespace MyData.Components.NewXmlForm.ControlHints.HelpStringHints
{
    [Designer(typeof(HintComponentDesigner))]
    public class HelpStringHintComponent : System.ComponentModel.Component, IHintComponent, System.ComponentModel.ISupportInitialize
    {
        private HelpStringSuperTipHelper helper;
        private bool isInit;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Created and owned by components, so disposing the component disposes it too; exposed
        /// read-only through ToolTipController.
        /// </summary>
        private ToolTipController toolTipController;

        public HelpStringHintComponent()
        {
            InitializeComponent();
        }

        public HelpStringHintComponent(System.ComponentModel.IContainer container)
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
            // The helper is disposed regardless of the disposing flag.
            if (helper != null)
                helper.Dispose();
            base.Dispose(disposing);
        }

        public ToolTipController ToolTipController { get { return toolTipController; } }

        public Form Form { get; set; }

        public void BeginInit()
        {
            if (isInit)
                throw new Exception("Already initialized.");
        }

        public void EndInit()
        {
            // A direct cast, so a Form of any other type throws here.
            helper = new HelpStringSuperTipHelper((XmlBasedForm)Form, ToolTipController);
            isInit = true;
        } 

        public void ApplyHints()
        {
            helper.ApplyHints();
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            toolTipController = new ToolTipController(components);
            toolTipController.AllowHtmlText = true;
        }

        /// <summary>
        /// Explicit implementation that exposes the site container, which the hint designer uses to
        /// find the form.
        /// </summary>
        System.ComponentModel.IContainer IHintComponent.Container
        {
            get { return Container; }
        }
    }
}
