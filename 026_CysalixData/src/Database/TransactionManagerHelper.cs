/*
 * Overrides the maximum transaction timeout of System.Transactions.TransactionManager by writing
 * two of its private static fields through reflection. It can also restore the values read when
 * this class was first initialised. Check IsValid first: if either field is not found, the set and
 * reset methods fail on a null FieldInfo.
 */
using System;
using System.Reflection;
using System.Transactions;

namespace Cysalix.Data.Database
{
    public static class TransactionManagerHelper
    {
        private static readonly FieldInfo cachedMaxTimeout = typeof(TransactionManager).GetField("_cachedMaxTimeout", BindingFlags.NonPublic | BindingFlags.Static);
        private static readonly FieldInfo maximumTimeout = typeof(TransactionManager).GetField("_maximumTimeout", BindingFlags.NonPublic | BindingFlags.Static);
        /// <summary>
        /// The defaults are read once, at type initialisation and before any set call, so a reset
        /// goes back to those values.
        /// </summary>
        private static readonly bool defaultCachedMaxTimeout = cachedMaxTimeout != null && (bool)cachedMaxTimeout.GetValue(null);
        private static readonly TimeSpan defaultMaximumTimeout = cachedMaxTimeout == null ? TimeSpan.Zero : (TimeSpan)maximumTimeout.GetValue(null);

        public static bool IsValid
        {
            get { return cachedMaxTimeout != null && maximumTimeout != null; }
        }

        public static void SetMaximumTransactionTimeout(TimeSpan time)
        {
            cachedMaxTimeout.SetValue(null, true);
            maximumTimeout.SetValue(null, time);
        }

        public static void ResetMaximumTransactionTimeout()
        {
            cachedMaxTimeout.SetValue(null, defaultCachedMaxTimeout);
            maximumTimeout.SetValue(null, defaultMaximumTimeout);
        }
    }
}
