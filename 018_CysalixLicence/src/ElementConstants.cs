/*
 * Element names for licensing XML; LicenceExpiryNotifyHelper builds its reminder file from ROOT
 * and REMINDER_FLAG.
 */
namespace Cysalix.Licence
{
    public class ElementConstants
    {
        public const string LICENCE_KEY = "CysalixLicenceKey";
        public const string REMINDER_FLAG = "DontRemindSetDate";
        public const string PCD = "PCD";
        public const string ROOT = "root";
    }
}
