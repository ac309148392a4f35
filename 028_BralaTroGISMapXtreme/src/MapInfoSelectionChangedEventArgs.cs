/*
 * Event data carrying two MapInfo table name strings. Both are set in the constructor and stay
 * writable afterwards, so a handler can replace either one; neither is checked, so either may be
 * null.
 */
using System;

namespace MyData.GIS.MapXtreme
{
    public class MapInfoSelectionChangedEventArgs : EventArgs
    {
        private string miTableName;
        private string miTable2;

        /// <summary>
        /// The first argument becomes MITable and the second becomes MITable2.
        /// </summary>
        public MapInfoSelectionChangedEventArgs(string miTable, string miTable2)
        {
            miTableName = miTable;
            this.miTable2 = miTable2;
        }

        public string MITable
        {
            get
            {
                return miTableName;
            }
            set
            {
                miTableName = value;
            }
        }

        public string MITable2
        {
            get
            {
                return miTable2;
            }
            set
            {
                miTable2 = value;
            }
        }
    }
}
