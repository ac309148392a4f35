/*
 * Serializable right with an Oid, a name, a default flag and child rights. The child list is
 * created in the constructor and exposed through a getter only.
 */
using System;
using System.Collections.Generic;

namespace Cysalix.Licence
{
    [Serializable]
    public class RightObject
    {
        public String Name;
        public String Oid;
        public Boolean Defaultopt;
        private readonly List<RightObject> _subRights;

        public RightObject() : this(string.Empty, string.Empty, false) { }
        
        public RightObject(String oid, String desc, Boolean opt = false)
        {
            Oid = oid;
            Name = desc;
            Defaultopt = opt;
            _subRights = new List<RightObject>();
        }

        public List<RightObject> SubRights
        {
            get { return _subRights; }
        }

        public void AddSubRight(RightObject right)
        {
            _subRights.Add(right);
        }

        public Boolean RemoveSubRight(RightObject right)
        {
            // Removes one occurrence, matched with the list's default equality, and reports
            // whether one was found.
            if (_subRights.Contains(right))
            {
                _subRights.Remove(right);
                return true;
            }
            return false;
        }
    }
}
