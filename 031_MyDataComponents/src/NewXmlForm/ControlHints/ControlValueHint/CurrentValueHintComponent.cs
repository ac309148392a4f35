/*
 * Design-time component that creates a CurrentValueHintHelper for its Form and ToolTipController
 * and lets the form apply current-value hints on demand. Form and ToolTipController must be set
 * before EndInit. ApplyHints works only after EndInit, because that is where the helper is built.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Windows.Forms;
using DevExpress.Utils;
using log4net;

namespace MyData.Components.NewXmlForm.ControlHints.ControlValueHint
{
    [Designer(typeof(HintComponentDesigner))]
    public class CurrentValueHintComponent : System.ComponentModel.Component, ISupportInitialize
    {
        private CurrentValueHintHelper helper;
        private bool isInitialized;
        private IContainer components;
        /// <summary>
        /// Created in InitializeComponent and owned by components, but it is not what the public
        /// ToolTipController property returns.
        /// </summary>
        private DevExpress.Utils.ToolTipController toolTipController;

        public CurrentValueHintComponent()
        {
            InitializeComponent();
        }

        public CurrentValueHintComponent(IContainer container)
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
            // The helper is disposed regardless of the disposing flag, which unhooks its tooltip
            // event handler.
            if (helper != null)
                helper.Dispose();
            base.Dispose(disposing);
        }

        public Form Form { get; set; }

        public DevExpress.Utils.ToolTipController ToolTipController { get; set; }

        public void BeginInit()
        {
            // Once EndInit has run, any further initialization cycle is rejected.
            if (isInitialized)
                throw new Exception("Already initialized");
        }

        public void EndInit()
        {
            isInitialized = true;
            helper = new CurrentValueHintHelper(Form, ToolTipController);
        }

        public void ApplyHints()
        {
            helper.ApplyHints();
        }

        private void InitializeComponent()
        {
            components = new Container();
            toolTipController = new DevExpress.Utils.ToolTipController(components);
        }
    }
}
