/*
 * Holds a string key that is fixed at construction and a string value that can be replaced later
 * through its setter.
 */
namespace MyData.Components.VariableManager
{
    public class VariableKeyValuePair
    {
        private string _key;
        private string _value;

        public VariableKeyValuePair(string key, string value)
        {
            _key = key;
            _value = value;
        }

        public string Key
        {
            get { return _key; }
        }


        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
    }
}
