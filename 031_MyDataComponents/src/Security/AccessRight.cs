using System;
namespace MyData.Components.Security
{
    /// <summary>
    /// Flags, so rights combine bitwise; for example Read | Modify = 3.
    /// </summary>
    [Flags]
    public enum AccessRight
    {
        None = 0,

        /// <summary>
        /// Can be applied to case such as: read, view, list.
        /// </summary>
        Read = 1,

        /// <summary>
        /// Can be applied to case such as: modify, update, overwrite, copy.
        /// </summary>
        Modify = 2,

        /// <summary>
        /// Can be applied to case such as: insert, add, new, cnreate.
        /// </summary>
        Add = 4,

        /// <summary>
        /// Can be applied to case such as delete, remove, disable.
        /// </summary>
        Delete = 8,

        /// <summary>
        /// Modify | Add | Delete (2 + 4 + 8 = 14).
        /// </summary>
        Write = 14,

        /// <summary>
        /// Not part of Write.
        /// </summary>
        Execute = 16,

        /// <summary>
        /// Every flag set: 1 + 2 + 4 + 8 + 16 = 31.
        /// </summary>
        Full = 31,
    }
}
