/*
 * Wraps another contact manager with a five-minute read-through cache for lookups by id.
 * FindRecordById fills the cache on a miss. Save replaces a record only if it is already cached,
 * and Delete evicts it, so writes made through this class do not leave stale copies. Name lookups,
 * searches and the parameterless Save go straight to the wrapped manager without touching the
 * cache.
 */
using System.Collections.Generic;
using System.Runtime.Caching;
using log4net;

namespace MyData.Components.Contact
{
    public class MyDataContactManager : IMyDataContactManager
    {
        private static readonly ILog _logger = LogManager.GetLogger(typeof(MyDataContactManager));
        /// <summary>
        /// Inner manager that does the real persistence; every public method here delegates to it.
        /// </summary>
        private readonly IMyDataContactManager _contactXPOManager;
        private readonly MemoryCache _contactCache;

        #region Public Methods

        public MyDataContactManager(IMyDataContactManager contactXPOManager)
        {
            _contactXPOManager = contactXPOManager;
            _contactCache = new MemoryCache("ContactlistCache");
        }


        public IContactRecord Save(IContactRecord contactRecord)
        {
            var result = _contactXPOManager.Save(contactRecord);

            if(result == null)
            {
                return null;
            }

            // Only records already cached are replaced. A saved record that is not cached stays
            // uncached until the next FindRecordById.
            if (_contactCache.Contains(result.EntryID))
            {
                _contactCache[result.EntryID] = result;
            }
            
            return result;
        }


        public void Delete(IContactRecord record)
        {
            _contactXPOManager.Delete(record);

            if(_contactCache.Contains(record.EntryID))
            {
                _contactCache.Remove(record.EntryID);
            }
        }

        
        /// <summary>
        /// The cache is keyed by the id string passed in, while Save and Delete look up the
        /// record's EntryID, so the two must be equal for refreshes and evictions to hit.
        /// </summary>
        public IContactRecord FindRecordById(string id)
        {
            if (_contactCache.Contains(id))
            {
                return (IContactRecord) _contactCache[id];
            }

            var record = _contactXPOManager.FindRecordById(id);

            if (record != null)
            {
                // Null results are not cached, so an unknown id goes to the inner manager on every
                // call.
                _contactCache.Add(id, record, GetPolicy());
            }

            return record;
        }

        
        public IContactRecord FindRecordByContactName(string contactName)
        {
            return _contactXPOManager.FindRecordByContactName(contactName);
        }

       
        public List<IContactRecord> Retrieve(string keywords)
        {
            return _contactXPOManager.Retrieve(keywords);
        }

        
        public List<IContactRecord> RetrieveActiveRecords()
        {
            return _contactXPOManager.RetrieveActiveRecords();
        }

        
        public IContactRecord Save()
        {
            return _contactXPOManager.Save();
        }

        #endregion


        private CacheItemPolicy GetPolicy()
        {
            var policy = new CacheItemPolicy();
            // Absolute expiry: an entry drops five minutes after it was added, however often it is
            // read.
            policy.AbsoluteExpiration  = System.DateTime.Now.AddMinutes(5);
            
            return policy;
        }

        /// <summary>
        /// Callback to record removal from cache
        /// </summary>
        private void removeContactCacheCallback(CacheEntryRemovedArguments e) 
        { 
            _logger.Debug(string.Format("Remove item: {0} reason {1}.", e.CacheItem.Key, e.RemovedReason));
        }

    }
}
