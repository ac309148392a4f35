/*
 * Immutable pair reporting whether an update was saved and the value involved, both set at
 * construction.
 */
namespace MyData.Components.CapitalWork
{
    public class UpdateValueResult
    {
        public UpdateValueResult(bool isSaved, object value)
        {
            IsSaved = isSaved;
            Value = value;
        }

        public bool IsSaved { get; private set; }
        public object Value { get; private set; }
    }
}
