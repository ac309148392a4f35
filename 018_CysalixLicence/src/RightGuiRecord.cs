/*
 * Flattens a tree of rights into chains for display and rebuilds a tree from such chains. Each
 * RightGuiRecord is one path from a top-level right down to a leaf, linked through NestedRight.
 * GetRightGuiRecordList produces one record per leaf. CreateRightObject turns a chain back into
 * RightObjects, sharing nodes by Oid through the caller's map.
 */
using System;
using System.Collections.Generic;

namespace Cysalix.Licence
{
    public class RightGuiRecord
    {
        public RightObject Right { get; set;  }
        public RightGuiRecord NestedRight { get; set;  }

        public String GetKey()
        {
            // The key uses this right's Oid and only the next right's Oid, so a chain A, B, C
            // gives "A - B", while ToString recurses through the whole chain.
            return Right.Oid + (NestedRight == null ? string.Empty : " - " + NestedRight.Right.Oid);
        }

        public override String ToString()
        {
            return Right.Name + (NestedRight == null ? string.Empty : " - " + NestedRight.ToString());
        }
    }

    public static class RightGuiRecordHandler
    {
        public static IEnumerable<RightGuiRecord> GetRightGuiRecordList(IEnumerable<RightObject> rightList)
        {
            if (rightList == null) throw new ArgumentNullException("rightList", "RightObject list is null.");
            var result = new List<RightGuiRecord>();

            foreach (RightObject item in rightList)
            {
                // A right with no sub-rights is a leaf and yields one record. For example, A with
                // children B and C yields A-B and A-C, and a lone D yields D.
                if (item.SubRights == null || item.SubRights.Count <= 0)
                {
                    result.Add(new RightGuiRecord { Right = item });
                }
                else
                {
                    IEnumerable<RightGuiRecord> subItems = GetRightGuiRecordList(item.SubRights);
                    foreach (RightGuiRecord subItem in subItems)
                    {
                        result.Add(new RightGuiRecord { Right = item, NestedRight = subItem });
                    }
                }
            }

            return result;
        }

        public static RightObject CreateRightObject(RightGuiRecord guiRecord, ref Dictionary<string, RightObject> rightMap)
        {
            if (guiRecord == null) throw new ArgumentNullException("guiRecord", "RightGuiRecord is null.");
            if (rightMap == null) throw new ArgumentNullException("rightMap", "rightMap is null.");
            if (guiRecord.Right == null) throw new Exception("RightGuiRecord is invalid.");

            RightObject newRight;
            string key = guiRecord.Right.Oid;
            // Reusing a node by Oid merges chains that share a prefix, so A-B and A-C produce one
            // A holding B and C. A new node copies only Oid and Name, so Defaultopt is false.
            // Repeating the same chain adds the sub-right again.
            if (!rightMap.ContainsKey(key))
            {
                newRight = new RightObject(guiRecord.Right.Oid, guiRecord.Right.Name);
                rightMap.Add(key, newRight);
            }
            else
            {
                newRight = rightMap[key];
            }

            if (guiRecord.NestedRight != null)
            {
                RightObject sub = CreateRightObject(guiRecord.NestedRight, ref rightMap);
                newRight.AddSubRight(sub);
            }

            return newRight;
        }
    }
}
