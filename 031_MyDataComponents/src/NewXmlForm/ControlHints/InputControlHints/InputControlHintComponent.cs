/*
 * Design-time component that combines current-value hints and metadata help hints on one form,
 * both driven by a single tooltip controller it owns. EndInit builds both helpers from Form and
 * that controller. ApplyHints runs the current-value helper before the help-string helper, so an
 * editor's super tip lists the current value first and the field information after a separator.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using MyData.Components.NewXmlForm.ControlHints.ControlValueHint;
using MyData.Components.NewXmlForm.ControlHints.HelpStringHints;
using DevExpress.Utils;
using log4net;

namespace MyData.Components.NewXmlForm.ControlHints.InputControlHints
{
    [Designer(typeof(HintComponentDesigner))]
    public class InputControlHintComponent : System.ComponentModel.Component, IHintComponent, ISupportInitialize
    {
        private HelpStringSuperTipHelper helpStringHelper;
        private CurrentValueHintHelper currentValueHelper;
        private bool isInit;
        private IContainer components;
        private ToolTipController toolTipController;

        public InputControlHintComponent()
        {
            InitializeComponent();
        }

        public InputControlHintComponent(IContainer container)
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
            // Both helpers are disposed regardless of the disposing flag; only the current-value
            // helper has an event subscription to remove.
            if (currentValueHelper != null)
                currentValueHelper.Dispose();
            if (helpStringHelper != null)
                helpStringHelper.Dispose();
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
            // The current-value helper subscribes to BeforeShow here. The help helper created next
            // sets AutoPopDelay to 12000, replacing the 8000 set in InitializeComponent.
            currentValueHelper = new CurrentValueHintHelper(Form, ToolTipController);
            // ApplyHints needs Form to be an XmlBasedForm, because the help helper reads metadata
            // through that form's presenter.
            helpStringHelper = new HelpStringSuperTipHelper(Form as XmlBasedForm, ToolTipController);
            isInit = true;
        }

        public void ApplyHints()
        {
            currentValueHelper.ApplyHints();
            helpStringHelper.ApplyHints();
        }

        /// <summary>
        /// Delays are in milliseconds: tips appear after half a second.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            toolTipController = new ToolTipController(components);
            toolTipController.AutoPopDelay = 8000;
            toolTipController.InitialDelay = 500;
        }

        IContainer IHintComponent.Container
        {
            get { return Container; }
        }
    }
}
