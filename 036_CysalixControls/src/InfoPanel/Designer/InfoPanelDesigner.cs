using System.Collections;
using System.ComponentModel.Design;
using Cysalix.Controls.Utilities;

namespace Cysalix.Controls.InfoPanel.Designer
{
    /// <summary>
    /// Defines the design-time behaviour of the Info Panel in the Designer.
    /// <para>
    /// Note: This class is used only by the VS Designer
    /// </para>
    /// </summary>
    internal class InfoPanelDesigner : ComponentDesigner
    {
        protected InfoPanel InfoPanel
        {
            // Null if the designed component is not an InfoPanel.
            get { return Component as InfoPanel; }
        }
        
        public override void InitializeNewComponent(IDictionary defaultValues)
        {
            base.InitializeNewComponent(defaultValues);
            OnNewComponent();
        }

        /// <summary>
        /// A newly dropped panel is attached to the top-level control of its container, so it has a
        /// parent to show in without manual setup.
        /// </summary>
        protected virtual void OnNewComponent()
        {
            InfoPanel.ParentContainer = DesignerHelper.GetTopLevelControl(InfoPanel.Container);
        }
    }
}
