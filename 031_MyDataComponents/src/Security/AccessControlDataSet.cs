/*
 * Keeps the Users, Roles, UserRole and Permission tables in memory, linked by three relations with
 * constraints, so a membership or permission row must name an existing user or role. FillDataSet
 * replaces all rows from the database while constraints are suspended. UpdateDataSet writes
 * pending changes over one connection in two passes: deletions child-first, then additions and
 * edits parent-first, so each written row finds what it references. The nested typed tables share
 * TypedTable, which makes the leading string columns the primary key. The typed rows read through
 * Field, which turns a database null into the type's default.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Linq;
using Cysalix.Data.Database;

namespace MyData.Components.Security
{
    /// <summary>
    /// The access control tables: Users, Roles, the UserRole memberships and the Permission of
    /// each role. A user's or role's deletion takes its memberships and permissions with it.
    /// </summary>
    public class AccessControlDataSet : DataSet
    {
        /// <summary>
        /// Used by every fill and update to open connections and to build the table helpers.
        /// </summary>
        private readonly IDatabaseService databaseService;

        public AccessControlDataSet(IDatabaseService databaseService)
        {
            this.databaseService = databaseService;
            DataSetName = "AccessControlDataSet";
            Users = new UsersDataTable();
            Roles = new RolesDataTable();
            UserRole = new UserRoleDataTable();
            Permission = new PermissionDataTable();
            // The tables must belong to this DataSet before the relations below are added, or
            // Relations.Add throws.
            Tables.AddRange(new DataTable[] { Users, Roles, UserRole, Permission });
            // The relation names are looked up again by GetChildRows and GetParentRow in the row
            // classes, so renaming one here breaks those accessors.
            addRelation("FK_UserRole_Users", Users.Columns["username"], UserRole.Columns["username"]);
            addRelation("FK_UserRole_Roles", Roles.Columns["role"], UserRole.Columns["role"]);
            addRelation("FK_Permission_Roles", Roles.Columns["role"], Permission.Columns["role"]);
        }

        public UsersDataTable Users { get; private set; }

        public RolesDataTable Roles { get; private set; }

        public UserRoleDataTable UserRole { get; private set; }

        public PermissionDataTable Permission { get; private set; }

        /// <summary>
        /// Reads the four tables from the database again.
        /// </summary>
        public void FillDataSet()
        {
            using (DbConnection connection = databaseService.CreateConnection())
            {
                connection.Open();
                // While rows load, a membership or permission whose user or role is not yet
                // present must not stop the fill; turning constraints back on afterwards checks
                // every row at once and throws ConstraintException if a key or relation is broken.
                EnforceConstraints = false;
                // Removes every row, including unsaved changes, so a refill never mixes old and
                // new rows.
                Clear();
                foreach (DataTable table in Tables)
                {
                    using (var helper = new CysalixDataTableHelper(table, databaseService))
                    {
                        // Every table is read over the one connection opened above.
                        helper.FillDataTable(null, connection);
                    }
                }
                EnforceConstraints = true;
            }
        }

        /// <summary>
        /// Writes the changes: deletions from the memberships up, then additions and edits from
        /// the users and roles down.
        /// </summary>
        public void UpdateDataSet()
        {
            // Parents come before children; the deletion pass walks this list backwards.
            DataTable[] order = { Users, Roles, UserRole, Permission };
            using (DbConnection connection = databaseService.CreateConnection())
            {
                connection.Open();
                // Deletions go Permission, UserRole, Roles, Users, so rows referencing a role or
                // user leave the database before it does. Rows removed here by the cascade also
                // count, because they are marked Deleted like the row that was deleted directly.
                foreach (DataTable table in Enumerable.Reverse(order))
                {
                    update(table, DataViewRowState.Deleted, connection);
                }
                foreach (DataTable table in order)
                {
                    // New and edited rows go Users, Roles, UserRole, Permission, so a new
                    // membership's user and role are written before the membership itself.
                    update(table, DataViewRowState.Added | DataViewRowState.ModifiedCurrent, connection);
                }
            }
            // This is reached only after both passes succeed; if a write throws, the rows keep
            // their pending state and can be written again. Otherwise deleted rows are dropped and
            // every row becomes Unchanged.
            AcceptChanges();
        }

        private void update(DataTable table, DataViewRowState state, DbConnection connection)
        {
            // Deleted rows are only returned when the state filter asks for them. The filter and
            // sort are null, so the selection depends on row state alone.
            DataRow[] rows = table.Select(null, null, state);
            // A table with nothing in the requested state gets no helper and no database call.
            if (rows.Length == 0)
            {
                return;
            }
            using (var helper = new CysalixDataTableHelper(table, databaseService))
            {
                helper.UpdateDataRow(rows, connection, false);
            }
        }

        private void addRelation(string name, DataColumn parent, DataColumn child)
        {
            // Passing true creates a unique constraint on the parent column and a foreign key on
            // the child. The foreign key's default delete rule is Cascade, which gives the
            // cascading deletions described above.
            Relations.Add(new DataRelation(name, parent, child, true));
        }

        /// <summary>A column's value, or null where the database holds none.</summary>
        internal static T Field<T>(DataRow row, string column)
        {
            object value = row[column];
            return value == DBNull.Value ? default(T) : (T)value;
        }

        /// <summary>
        /// Column order is username (added as the key by TypedTable), password, description,
        /// contactID. The four-argument AddUsersRow relies on that order.
        /// </summary>
        public class UsersDataTable : TypedTable<UsersRow>
        {
            internal UsersDataTable() : base("Users", "username")
            {
                Columns.Add("password", typeof(string));
                Columns.Add("description", typeof(string));
                Columns.Add("contactID", typeof(string));
            }

            public UsersRow NewUsersRow() { return (UsersRow)NewRow(); }

            public void AddUsersRow(UsersRow row) { Rows.Add(row); }

            public UsersRow AddUsersRow(string username, string password, string description, string contactID)
            {
                // Rows.Add with values fills the columns by position and throws if username is
                // null or already present.
                return (UsersRow)Rows.Add(username, password, description, contactID);
            }

            /// <summary>
            /// Finds the row by primary key, or returns null when no such user exists.
            /// </summary>
            public UsersRow FindByusername(string username) { return (UsersRow)Rows.Find(username); }

            /// <summary>
            /// Makes NewRow and the fill produce UsersRow objects, so the casts in this table and
            /// in TypedTable hold.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new UsersRow(builder); }
        }

        public class RolesDataTable : TypedTable<RolesRow>
        {
            internal RolesDataTable() : base("Roles", "role")
            {
                Columns.Add("description", typeof(string));
                // A new role starts as a system role: "admin" is then the administrator role, and
                // any other is made a user role by Role.CreateRole.
                Columns.Add("roleType", typeof(int)).DefaultValue = (int)RoleType.System;
            }

            public RolesRow NewRolesRow() { return (RolesRow)NewRow(); }

            public void AddRolesRow(RolesRow row) { Rows.Add(row); }

            public RolesRow FindByrole(string role) { return (RolesRow)Rows.Find(role); }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new RolesRow(builder); }
        }

        public class UserRoleDataTable : TypedTable<UserRoleRow>
        {
            /// <summary>
            /// The key is username plus role together, so a user holds a given role at most once.
            /// </summary>
            internal UserRoleDataTable() : base("UserRole", "username", "role")
            {
            }

            public UserRoleRow NewUserRoleRow() { return (UserRoleRow)NewRow(); }

            public void AddUserRoleRow(UserRoleRow row) { Rows.Add(row); }

            public UserRoleRow FindByusernamerole(string username, string role)
            {
                return (UserRoleRow)Rows.Find(new object[] { username, role });
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new UserRoleRow(builder); }
        }

        public class PermissionDataTable : TypedTable<PermissionRow>
        {
            /// <summary>
            /// One row per role, accessType and identifier. A new row starts with AccessRight.None
            /// until a right is set.
            /// </summary>
            internal PermissionDataTable() : base("Permission", "role", "accessType", "identifier")
            {
                Columns.Add("accessRight", typeof(int)).DefaultValue = (int)AccessRight.None;
            }

            public PermissionRow NewPermissionRow() { return (PermissionRow)NewRow(); }

            public void AddPermissionRow(PermissionRow row) { Rows.Add(row); }

            public PermissionRow FindByroleaccessTypeidentifier(string role, string accessType, string identifier)
            {
                return (PermissionRow)Rows.Find(new object[] { role, accessType, identifier });
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new PermissionRow(builder); }
        }

        /// <summary>
        /// A table keyed by its first (string) columns, whose rows are of type TRow.
        /// </summary>
        public abstract class TypedTable<TRow> : DataTable where TRow : DataRow
        {
            protected TypedTable(string name, params string[] keyColumns) : base(name)
            {
                // The key columns are added here, before the subclass adds its own, so they always
                // come first. Being the primary key, they are unique and reject null.
                PrimaryKey = keyColumns.Select(column => Columns.Add(column, typeof(string))).ToArray();
            }

            /// <summary>
            /// Casts through Rows, so it throws on an index outside zero to Rows.Count minus one.
            /// </summary>
            public TRow this[int index]
            {
                get { return (TRow)Rows[index]; }
            }

            protected override Type GetRowType() { return typeof(TRow); }
        }

        public class UsersRow : DataRow
        {
            internal UsersRow(DataRowBuilder builder) : base(builder) { }

            /// <summary>
            /// These setters store null as given. For a key column such as username, DataTable then
            /// refuses it.
            /// </summary>
            public string username { get { return Field<string>(this, "username"); } set { this["username"] = value; } }

            public string password { get { return Field<string>(this, "password"); } set { this["password"] = value; } }

            public string description { get { return Field<string>(this, "description"); } set { this["description"] = value; } }

            public string contactID { get { return Field<string>(this, "contactID"); } set { this["contactID"] = value; } }

            /// <summary>
            /// Returns the memberships whose username matches this row. The array is empty when
            /// there are none.
            /// </summary>
            public UserRoleRow[] GetUserRoleRows()
            {
                return GetChildRows("FK_UserRole_Users").Cast<UserRoleRow>().ToArray();
            }
        }

        public class RolesRow : DataRow
        {
            internal RolesRow(DataRowBuilder builder) : base(builder) { }

            public string role { get { return Field<string>(this, "role"); } set { this["role"] = value; } }

            public string description { get { return Field<string>(this, "description"); } set { this["description"] = value; } }

            /// <summary>
            /// Reads 0 when the database holds no value.
            /// </summary>
            public int roleType { get { return Field<int>(this, "roleType"); } set { this["roleType"] = value; } }

            public UserRoleRow[] GetUserRoleRows()
            {
                return GetChildRows("FK_UserRole_Roles").Cast<UserRoleRow>().ToArray();
            }

            public PermissionRow[] GetPermissionRows()
            {
                return GetChildRows("FK_Permission_Roles").Cast<PermissionRow>().ToArray();
            }
        }

        public class UserRoleRow : DataRow
        {
            internal UserRoleRow(DataRowBuilder builder) : base(builder) { }

            public string username { get { return Field<string>(this, "username"); } set { this["username"] = value; } }

            public string role { get { return Field<string>(this, "role"); } set { this["role"] = value; } }

            /// <summary>
            /// Null when no Users row has this username.
            /// </summary>
            public UsersRow UsersRow { get { return (UsersRow)GetParentRow("FK_UserRole_Users"); } }

            public RolesRow RolesRow { get { return (RolesRow)GetParentRow("FK_UserRole_Roles"); } }
        }

        public class PermissionRow : DataRow
        {
            internal PermissionRow(DataRowBuilder builder) : base(builder) { }

            public string role { get { return Field<string>(this, "role"); } set { this["role"] = value; } }

            public string accessType { get { return Field<string>(this, "accessType"); } set { this["accessType"] = value; } }

            public string identifier { get { return Field<string>(this, "identifier"); } set { this["identifier"] = value; } }

            public int accessRight { get { return Field<int>(this, "accessRight"); } set { this["accessRight"] = value; } }
        }
    }
}
