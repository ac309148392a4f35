/*
 * Declares a callback type that maps one object, passed as domainObject, to another object.
 */
namespace Cysalix.DataExchange.Core
{
    public delegate object DataToDisplayObjectDelegate(object domainObject);
}
