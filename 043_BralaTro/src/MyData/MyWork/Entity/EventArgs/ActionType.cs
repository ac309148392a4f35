/*
 * Lists change actions, with separate before and after values for updates and removals.
 */
using System;
using Cysalix.Common.Util;



namespace MyData.MyWork.Entity.EventArgs
{
    public enum ActionType
    {
        Add,
        Updating,
        Updated,
        Removing,
        Removed
    }
}
