/*
 * Carries one rotation choice: the angle in degrees, which PhotoRotate sets to 0, 90, 180 or 270,
 * and the left or right direction.
 */
using System;

namespace MyData.Components.Attachments
{
    sealed class PhotoRotateEventArgs : EventArgs
    {
        internal readonly Double RotationAngle;
        internal readonly RotationOrientation RotationDirection;

        internal PhotoRotateEventArgs ( Double dblAngle, RotationOrientation eroDirection )
        {
            this.RotationAngle = dblAngle;
            this.RotationDirection = eroDirection;
        }
    }
}
