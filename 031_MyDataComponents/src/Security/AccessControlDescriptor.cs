namespace MyData.Components.Security
{
    /// <summary>
    /// A part of the program that permissions are granted on: its identifier, the name shown for
    /// it, its kind and the rights it supports.
    /// </summary>
    public class AccessControlDescriptor
    {
        public AccessControlDescriptor(string identifier, string description, ComponentType type, AccessRight supportedRight)
        {
            Identifier = identifier;
            Description = description;
            Type = type;
            SupportedRight = supportedRight;
        }

        public string Identifier { get; private set; }

        public string Description { get; private set; }

        public ComponentType Type { get; private set; }

        public AccessRight SupportedRight { get; private set; }
    }
}
