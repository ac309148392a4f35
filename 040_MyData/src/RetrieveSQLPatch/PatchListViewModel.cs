using System;
using System.Data;

namespace MyData.RetrieveSQLPatch
{
    /// <summary>
    /// The patches of the database upgrade, listed by the patch SQL viewer: a row per patch with
    /// its position in the list (id), its GUID and its description (desc).
    /// </summary>
    public class PatchListViewModel : DataSet
    {
        public PatchListViewModel()
        {
            DataSetName = "PatchListViewModel";
            PatchList = new PatchListDataTable();
            Tables.Add(PatchList);
        }

        public PatchListDataTable PatchList { get; private set; }

        public class PatchListDataTable : DataTable
        {
            public PatchListDataTable()
            {
                TableName = "PatchList";
                Columns.Add("id", typeof(int));
                Columns.Add("GUID", typeof(Guid));
                Columns.Add("desc", typeof(string));
            }
        }
    }
}
