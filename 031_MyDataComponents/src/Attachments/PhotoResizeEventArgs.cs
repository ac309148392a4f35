/*
 * Carries one resize choice: the original size, which is (-1, -1) when unknown, and the new size,
 * which is null when no resizing applies.
 */
using System;
using System.Drawing;

namespace MyData.Components.Attachments
{
    sealed class PhotoResizeEventArgs : EventArgs
    {
        internal readonly Size SizeOriginal;
        internal readonly Size? SizeNew;

        internal PhotoResizeEventArgs(Size sszSizeOriginal, Size? sszSizeNew)
        {
            this.SizeOriginal = sszSizeOriginal;
            this.SizeNew = sszSizeNew;
        }
    }
}
