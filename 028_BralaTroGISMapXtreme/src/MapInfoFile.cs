/*
 * A persisted record of one file name, owned by a MapInfoProductInstance through the
 * "MapInfoProductInstance-File" association. The other end of that association is the instance's
 * MapInfoFiles collection.
 */
using DevExpress.Xpo;

namespace MyData.GIS.MapXtreme
{
    public class MapInfoFile : XPObject
    {
        private string fileName;

        /// <summary>
        /// This back reference is the file's side of the association. It is a plain public field,
        /// so assigning it directly raises no OnChanged.
        /// </summary>
        [Association("MapInfoProductInstance-File")]
        public MapInfoProductInstance mapInfoProductInstance;

        public MapInfoFile()
        {
        }

        public MapInfoFile(Session session)
            : base(session)
        {
        }

        public string FileName
        {
            get
            {
                return fileName;
            }
            set
            {
                string oldFileName = fileName;
                // The string == operator compares values, so assigning the same text again, or
                // null over null, returns without notifying.
                if (oldFileName == value)
                    return;
                fileName = value;
                // The change notification uses the property name "FileName", so
                // listeners filtering on the property name will see "FileName".
                OnChanged("FileName", oldFileName, fileName);
            }
        }

        #region Overriding methods
        public override void AfterConstruction()
        {
            base.AfterConstruction();
        }

        /// <summary>
        /// Returns FileName, which is null until a name is set.
        /// </summary>
        public override string ToString()
        {
            return FileName;
        }
        #endregion
    }
}
