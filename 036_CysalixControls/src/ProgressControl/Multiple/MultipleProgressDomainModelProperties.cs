/*
 * Internal identifiers, numbered 0 to 4, for the properties of a multiple-progress domain model.
 */
namespace Cysalix.Controls.ProgressControl.Multiple
{
    internal enum MultipleProgressDomainModelProperties
    {
        Status = 0x00,
        Message = 0x001,
        Style = 0x002,
        TotalPositions = 0x003,
        CurrentPosition = 0x004,
    }

}
