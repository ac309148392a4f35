/*
 * Selects between integer and double input for a numeric text box, with uint as the underlying
 * type.
 */
using System;

namespace Cysalix.Controls.NumericTextBox
{
    public enum NumberType : uint
    {
        Int = 0x00,
        Double = 0x01
    }
}
