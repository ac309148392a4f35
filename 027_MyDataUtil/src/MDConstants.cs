using System.Drawing;

namespace MyData.Util
{
    /// <summary>
    /// Values shared by the MyData screens and the GIS plug-ins.
    /// </summary>
    public static class MDConstants
    {
        /// <summary>
        /// Index of no selection in a list.
        /// </summary>
        public const int CONST_INVALID_INDEX = -1;

        /// <summary>
        /// The embedded map browsers keep script errors of the map pages to themselves.
        /// </summary>
        public const bool EnableScriptErrorsSuppressed = true;

        /// <summary>
        /// Caption colour of a field whose value is calculated rather than entered.
        /// </summary>
        public static readonly Color CalculatedFieldLabelColour = Color.SteelBlue;

        /// <summary>
        /// Value colour of a field whose value is calculated rather than entered.
        /// </summary>
        public static readonly Color CalculatedFieldTextColour = Color.Navy;
    }
}
