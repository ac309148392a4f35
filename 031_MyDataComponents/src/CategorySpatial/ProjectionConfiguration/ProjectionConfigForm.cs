/*
 * Shows the projection settings in a window. The presenter given to the constructor is passed to
 * one ProjectionConfigControl, which fills the whole client area.
 */
using MyData.Components.Control;

namespace MyData.Components.CategorySpatial.ProjectionConfiguration
{
    public class ProjectionConfigForm : MyDataBaseForm
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///SEttings
        /// </summary>
        private ProjectionConfigControl projectionConfigControl1;

        private ProjectionConfigPresenter Presenter;
        /// <summary>
        /// Constructor
        /// </summary>
        public ProjectionConfigForm(ProjectionConfigPresenter presenter)
        {
            // Presenter must be assigned before InitializeComponent runs, because that method
            // passes it to the control's constructor. Reversing the two lines would give the
            // control null.
            Presenter = presenter;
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

        #region "System Generated"
        //FOR SYSTEM ONLY

        private void InitializeComponent()
        {
            projectionConfigControl1 = new ProjectionConfigControl(Presenter);
            SuspendLayout();
            // 
            // projectionConfigControl1
            // 
            projectionConfigControl1.Location = new System.Drawing.Point(4, 3);
            projectionConfigControl1.Name = "projectionConfigControl1";
            projectionConfigControl1.Size = new System.Drawing.Size(719, 735);
            projectionConfigControl1.TabIndex = 0;
            projectionConfigControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // ProjectionConfigForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(724, 738);
            Controls.Add(projectionConfigControl1);
            Name = "ProjectionConfigForm";
            Text = "Spatial Projection Configuration";
            ResumeLayout(false);

        }
        #endregion
    }
}
