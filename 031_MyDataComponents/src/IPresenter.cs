namespace MyData.Components
{
    using System.Windows.Forms;

    /// <summary>
    /// Presenter interface
    /// </summary>
    public interface IPresenter
    {
        /// <summary>
        /// Gets or sets the form of the presenter
        /// </summary>
        Form Form { get; set; }
    }
}
