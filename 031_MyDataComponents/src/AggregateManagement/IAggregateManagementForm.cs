namespace MyData.Components.AggregateManagement
{
    using System.Windows.Forms;

    /// <summary>
    /// Aggregate management form interface
    /// </summary>
    public interface IAggregateManagementForm
    {
        /// <summary>
        /// Gets or sets the MDI parent form
        /// </summary>
        Form MdiParent { get; set; }

        /// <summary>
        /// Gets or sets the window state
        /// </summary>
        FormWindowState WindowState { get; set; }

        /// <summary>
        /// Gets or sets whether the form is visible
        /// </summary>
        bool Visible { get; set; }
    }
}
