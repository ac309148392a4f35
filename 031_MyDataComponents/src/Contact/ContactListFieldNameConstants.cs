/*
 * Declares a public class with no fields, properties or methods.
 */
namespace MyData.Components.Contact
{
    public class ContactListFieldNameConstants
    {
    }
}
