using MyData.Components.Services;

namespace MyData.Components.Security
{
    /// <summary>
    /// Interface definition for access controllable.
    /// </summary>
    public interface IAccessControllable
    {
        /// <summary>
        /// Gives the reference to the access control manager.
        /// </summary>
        IAccessControlManager Manager { get; }

        /// <summary>
        /// Gives refence to the message service.
        /// </summary>
        IMessageService MessageService { get; }

        /// <summary>
        /// Gives access control type.
        /// </summary>
        string AccessType { get; }
    }
}
