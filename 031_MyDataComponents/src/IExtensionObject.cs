namespace MyData.Components
{
    /// <summary>
    /// An object that an <see cref="XmlExtensionParser"/> reads from a category's XML and that the
    /// category's metadata keeps by its type (valuation components, report fields).
    /// </summary>
    public interface IExtensionObject
    {
    }
}
