/*
 * Delegate shapes for reading and writing a value on any component object.
 */
namespace Cysalix.Common.Util
{
    public delegate object GetDelegate(object component);
    public delegate void SetDelegate(object component, object newValue);
}
