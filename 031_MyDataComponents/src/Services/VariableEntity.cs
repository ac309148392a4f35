namespace MyData.Components.Services
{
    /// <summary>
    /// One system variable: a row of the VariableManager table (Key, Value) and what registration
    /// says of it (description, plug-in, internal and protected flags).
    /// </summary>
    public class VariableEntity
    {
        public string Key { get; set; }

        public string Value { get; set; }

        public string Description { get; set; }

        public string PluginName { get; set; }

        public bool IsInternal { get; set; }

        public bool IsProtected { get; set; }
    }
}
