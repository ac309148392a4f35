/*
 * Holds the warning text and caption for a dialog that confirms removal of selected data.
 */
namespace MyData.SustainabilityModule
{
    class Constants
    {
        public const string REMOVE_WARNING_MESSAGE = "This operation will remove the selected data. Please \n\rclick OK to comfirm.";
        public const string REMOVE_DIALOG_CAPTION_MESSAGE = "Removing data";
    }
}
