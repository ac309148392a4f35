/*
 * Provides a DevExpress text edit that holds a valuation output's component name but displays that
 * output's description, looked up when the value is formatted.
 */
using System;
using System.Linq;
using DevExpress.XtraEditors;
using System.ComponentModel;
using MyData.Components.AssetRegister;
using DevExpress.XtraEditors.Controls;
using Cysalix.Controls.Utilities;

namespace MyData.Components.Treatment
{
    public class ComponentTextEdit : TextEdit
    {
        private System.ComponentModel.IContainer components;
        #region Constructor

        public ComponentTextEdit() : base() 
        {  
            InitializeComponent();
            FormatEditValue += ComponentTextEdit_FormatEditValue;

        }

        /// <summary>
        /// This constructor does not subscribe to FormatEditValue, so instances created this way
        /// show the raw name.
        /// </summary>
        public ComponentTextEdit(IContainer container) 
        { 
            container.Add(this);  
            InitializeComponent();
        }
        #endregion
        #region Eventhandling
        private void ComponentTextEdit_FormatEditValue(object sender, ConvertEditValueEventArgs e)
        {
            // Skips the lookup in the designer and for null or DBNull values.
            if (UIHelper.IsDesignTime(this) || EditValue == null || EditValue == DBNull.Value)
            {
                return;
            }

            // When several outputs share the name, the last one's description is shown. When none
            // match, the displayed value is left unchanged.
            var components = MyDataAssetCategoryMetadataLocator.Instance.ValuationOutputs.Where(component => component.ComponentName == EditValue.ToString());

            foreach (var component in components)
            {
                e.Value = component.Description;
            }
        }
        #endregion

        #region Overried 
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

    }
}
