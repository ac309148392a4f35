/*
 * Adds a value to a parent's named collection and reports success.
 */
namespace MyData.MyWork.DataExchange.SmpConfig
{
    public interface IComboboxItemHelper
    {
        bool AddItem(string ParentName, string collectionName, string value);
    }
}
