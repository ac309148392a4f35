using System.ComponentModel;
using System.Windows.Forms;

namespace Cysalix.Controls.ProgressControl.Multiple.Views
{
    /// <summary>
    /// Holds only the designer container; nothing else is set up here.
    /// </summary>
    public class AsyncMultipleControl : UserControl
    {
        public AsyncMultipleControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Disposes the designer container only on an explicit Dispose, not from the finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            AutoScaleMode = AutoScaleMode.Font;
        }

        #endregion

    }
}
