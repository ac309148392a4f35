/*
 * Pairs an action that returns a boolean with the progress domain model tied to it.
 */
using System;
using Cysalix.Controls.ProgressControl.Multiple.DomainModels;

namespace Cysalix.Controls.ProgressControl.Multiple.Interfaces
{
    public interface IProgressActionItem
    {
        Func<bool> Action { get; set; }
        MultipleProgressDomainModel DomainModel { get; set; }
    }
}
