// Stand-in for XPO's SQL data stores (DevExpress.Xpo.DB): the objects of a data layer over a database
// connection (SQL Server, or SQLite as the tests open it) are rows of their classes' tables. A class's
// table has the class's table name and a column per persistent member under its column name (a
// reference holds the key of the object it points at, a struct has a column per part, named after the
// member and the part, a time span is held in seconds), the key as primary key, and OptimisticLockField,
// the version of the row, for classes with optimistic locking; a many-to-many association has its own
// table, named after the association, of the two ends' keys, each column named after the collection
// that lists its objects. The SQL is one dialect that SQL Server and SQLite both run, with values as
// parameters; a commit is one transaction. Criteria are evaluated by the session over the rows it reads.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Linq;
using System.Reflection;
using DevExpress.Xpo.DB.Exceptions;
using DevExpress.Xpo.Metadata;

namespace DevExpress.Xpo.DB
{
    /// <summary>
    /// Maps the persistent members of a class to table columns, caching them per class for every
    /// store, and turns a data layer's reads, key requests and commits into parameterised SQL on
    /// one connection. Before it touches a class, a store opens the connection. Where its option
    /// lets it create the schema, it also makes the class's tables and adds any missing columns,
    /// once per class per store. Read turns each row back into a StoredRecord keyed by the key
    /// member's value, rebuilding struct members part by part and wrapping reference keys in
    /// StoredReference. Commit runs the writes, link changes and deletes in one transaction, which
    /// any exception rolls back. Write tries an UPDATE guarded by the read version and falls back
    /// to an INSERT for a new record, or for a record in a class without locking whose UPDATE
    /// matched no row.
    /// </summary>
    internal sealed class SqlDataStore : IRecordStore
    {
        private const string LockField = "OptimisticLockField";

        /// <summary>One column of a class's table: the member (none for the lock field), a struct's part, a reference's class.</summary>
        private sealed class Column
        {
            public string Name;
            public Type Type;
            public int Size;
            public XPMemberInfo Member;
            public PropertyInfo Part;
            public XPClassInfo Target;
        }

        private static readonly Dictionary<XPClassInfo, List<Column>> classColumns = new Dictionary<XPClassInfo, List<Column>>();

        private readonly IDbConnection connection;
        private readonly AutoCreateOption option;
        private readonly HashSet<XPClassInfo> prepared = new HashSet<XPClassInfo>();
        private readonly Dictionary<string, long> lastKeys = new Dictionary<string, long>(StringComparer.OrdinalIgnoreCase);
        private IDbTransaction transaction;

        public SqlDataStore(IDbConnection connection, AutoCreateOption option)
        {
            this.connection = connection;
            this.option = option;
        }

        /// <summary>The stores of one connection take turns on it.</summary>
        public object SyncRoot { get { return connection; } }

        // ---- mapping

        private static List<Column> Columns(XPClassInfo classInfo)
        {
            lock (classColumns)
            {
                List<Column> columns;
                if (!classColumns.TryGetValue(classInfo, out columns))
                {
                    columns = classInfo.PersistentProperties.SelectMany(MemberColumns).ToList();
                    if (classInfo.OptimisticLocking) columns.Add(new Column { Name = LockField, Type = typeof(int) });
                    classColumns[classInfo] = columns;
                }
                return columns;
            }
        }

        private static IEnumerable<Column> MemberColumns(XPMemberInfo member)
        {
            XPClassInfo target = member.ReferenceType;
            if (target != null)
            {
                Column key = MemberColumns(target.KeyProperty).Single();
                return new[] { new Column { Name = member.MappingField, Type = key.Type, Size = key.Size, Member = member, Target = target } };
            }
            Type type = member.MemberType;
            if (type.IsValueType && !type.IsPrimitive && !type.IsEnum && Type.GetTypeCode(type) == TypeCode.Object && Nullable.GetUnderlyingType(type) == null
                && type != typeof(Guid) && type != typeof(TimeSpan))
            {
                return type.GetProperties().Select(p => new Column
                {
                    Name = member.MappingField + p.Name, Type = p.PropertyType, Member = member, Part = p,
                    Size = p.IsDefined(typeof(SizeAttribute), true) ? ((SizeAttribute)Attribute.GetCustomAttribute(p, typeof(SizeAttribute))).Size : 100
                });
            }
            return new[] { new Column { Name = member.MappingField, Type = type, Size = member.Size, Member = member } };
        }

        private static List<Column> KeyColumns(XPClassInfo classInfo)
        {
            return Columns(classInfo).Where(c => c.Member == classInfo.KeyProperty).ToList();
        }

        /// <summary>The link table's column that holds the keys of the member's owner, and the one of its objects.</summary>
        private static Column[] LinkColumns(XPMemberInfo member)
        {
            XPMemberInfo other = member.GetAssociatedMember();
            Column owner = KeyColumns(member.Owner).Single(), item = KeyColumns(other.Owner).Single();
            return new[]
            {
                new Column { Name = other.Name, Type = owner.Type, Size = owner.Size },
                new Column { Name = member.Name, Type = item.Type, Size = item.Size }
            };
        }

        private static string SqlType(Column column)
        {
            Type type = Nullable.GetUnderlyingType(column.Type) ?? column.Type;
            if (type.IsEnum) type = Enum.GetUnderlyingType(type);
            if (type == typeof(string)) return column.Size < 0 || column.Size > 4000 ? "ntext" : "nvarchar(" + column.Size + ")";
            if (type == typeof(Guid)) return "uniqueidentifier";
            if (type == typeof(TimeSpan)) return "float";
            if (type == typeof(byte[])) return "image";
            switch (Type.GetTypeCode(type))
            {
                case TypeCode.Boolean: return "bit";
                case TypeCode.Byte: return "tinyint";
                case TypeCode.Int16: return "smallint";
                case TypeCode.Int32: return "int";
                case TypeCode.Int64: return "bigint";
                case TypeCode.Single: return "real";
                case TypeCode.Double: return "float";
                case TypeCode.Decimal: return "money";
                case TypeCode.DateTime: return "datetime";
                case TypeCode.Char: return "nchar(1)";
                default: return "sql_variant";
            }
        }

        /// <summary>The class's table and its many-to-many link tables: name, columns, key columns.</summary>
        private static IEnumerable<Tuple<string, IList<Column>, IList<Column>>> Tables(XPClassInfo classInfo)
        {
            yield return Tuple.Create(classInfo.TableName, (IList<Column>)Columns(classInfo), (IList<Column>)KeyColumns(classInfo));
            foreach (XPMemberInfo member in classInfo.CollectionProperties.Where(m => m.IsManyToMany))
            {
                Column[] link = LinkColumns(member);
                yield return Tuple.Create(member.LinkTableName, (IList<Column>)link, (IList<Column>)link);
            }
        }

        // ---- SQL

        private static string Quote(string name)
        {
            return "[" + name + "]";
        }

        private static object ToDb(object value)
        {
            if (value == null) return DBNull.Value;
            if (value is TimeSpan) return ((TimeSpan)value).TotalSeconds;
            return value.GetType().IsEnum ? Convert.ChangeType(value, Enum.GetUnderlyingType(value.GetType()), CultureInfo.InvariantCulture) : value;
        }

        private static object FromDb(object value, Type type)
        {
            Type plain = Nullable.GetUnderlyingType(type) ?? type;
            if (value == null || value is DBNull) return type.IsValueType && plain == type ? Activator.CreateInstance(type) : null;
            if (plain.IsInstanceOfType(value)) return value;
            if (plain.IsEnum) return Enum.ToObject(plain, Convert.ToInt64(value, CultureInfo.InvariantCulture));
            if (plain == typeof(Guid)) return value is byte[] ? new Guid((byte[])value) : new Guid(value.ToString());
            if (plain == typeof(TimeSpan)) return TimeSpan.FromSeconds(Convert.ToDouble(value, CultureInfo.InvariantCulture));
            return Convert.ChangeType(value, plain, CultureInfo.InvariantCulture);
        }

        private void Open()
        {
            if (connection.State != ConnectionState.Open) connection.Open();
        }

        /// <summary>A command of the SQL, whose @p0, @p1... are the values.</summary>
        private IDbCommand Command(string sql, IList<object> values)
        {
            IDbCommand command = connection.CreateCommand();
            command.CommandText = sql;
            command.Transaction = transaction;
            for (int i = 0; i < values.Count; i++)
            {
                IDbDataParameter parameter = command.CreateParameter();
                parameter.ParameterName = "@p" + i;
                parameter.Value = ToDb(values[i]);
                command.Parameters.Add(parameter);
            }
            return command;
        }

        private int Execute(string sql, params object[] values)
        {
            using (IDbCommand command = Command(sql, values)) return command.ExecuteNonQuery();
        }

        /// <summary>" WHERE" and the key's columns equal to the key's values, added to the values.</summary>
        private static string KeyWhere(XPClassInfo classInfo, object key, List<object> values)
        {
            return " WHERE " + string.Join(" AND ", KeyColumns(classInfo).Select(c =>
            {
                values.Add(c.Part != null ? c.Part.GetValue(key) : key);
                return Quote(c.Name) + " = @p" + (values.Count - 1);
            }));
        }

        /// <summary>The names of the table's columns, or null where the database has no such table.</summary>
        private HashSet<string> TableColumns(string table)
        {
            try
            {
                using (IDbCommand command = Command("SELECT * FROM " + Quote(table) + " WHERE 1 = 0", new object[0]))
                using (IDataReader reader = command.ExecuteReader())
                    return new HashSet<string>(Enumerable.Range(0, reader.FieldCount).Select(reader.GetName), StringComparer.OrdinalIgnoreCase);
            }
            catch (DbException)
            {
                return null;
            }
        }

        /// <summary>Makes the tables of the class where they are missing, and their missing columns.</summary>
        private void MakeTables(XPClassInfo classInfo)
        {
            if (!prepared.Add(classInfo)) return;
            foreach (Tuple<string, IList<Column>, IList<Column>> table in Tables(classInfo))
            {
                HashSet<string> existing = TableColumns(table.Item1);
                if (existing == null)
                {
                    Execute("CREATE TABLE " + Quote(table.Item1) + " (" + string.Join(", ", table.Item2.Select(c =>
                        Quote(c.Name) + " " + SqlType(c) + (table.Item3.Contains(c) ? " NOT NULL" : " NULL")))
                        + ", PRIMARY KEY (" + string.Join(", ", table.Item3.Select(c => Quote(c.Name))) + "))");
                    continue;
                }
                foreach (Column column in table.Item2.Where(c => !existing.Contains(c.Name)))
                    Execute("ALTER TABLE " + Quote(table.Item1) + " ADD " + Quote(column.Name) + " " + SqlType(column) + " NULL");
            }
        }

        /// <summary>Opens the connection; a data layer that may create the schema makes the class's tables first.</summary>
        private void Prepare(XPClassInfo classInfo)
        {
            Open();
            if (option == AutoCreateOption.DatabaseAndSchema || option == AutoCreateOption.SchemaOnly) MakeTables(classInfo);
        }

        private List<KeyValuePair<object, StoredRecord>> Read(XPClassInfo classInfo, string where, List<object> values)
        {
            Prepare(classInfo);
            var result = new List<KeyValuePair<object, StoredRecord>>();
            using (IDbCommand command = Command("SELECT * FROM " + Quote(classInfo.TableName) + where, values))
            using (IDataReader reader = command.ExecuteReader())
            {
                var ordinals = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
                for (int i = 0; i < reader.FieldCount; i++) ordinals[reader.GetName(i)] = i;
                List<Column> columns = Columns(classInfo).Where(c => ordinals.ContainsKey(c.Name)).ToList();
                while (reader.Read())
                {
                    var record = new Dictionary<string, object>();
                    int version = 0;
                    foreach (Column column in columns)
                    {
                        object value = FromDb(reader.GetValue(ordinals[column.Name]), column.Type);
                        if (column.Member == null) version = (int)value;
                        else if (column.Part != null)
                        {
                            object whole;
                            if (!record.TryGetValue(column.Member.Name, out whole)) record[column.Member.Name] = whole = Activator.CreateInstance(column.Member.MemberType);
                            column.Part.SetValue(whole, value);
                        }
                        else record[column.Member.Name] = column.Target == null || value == null ? value : new StoredReference(column.Target.ClassType, value);
                    }
                    result.Add(new KeyValuePair<object, StoredRecord>(record[classInfo.KeyProperty.Name], new StoredRecord(classInfo.ClassType, record, version)));
                }
            }
            return result;
        }

        public List<KeyValuePair<object, StoredRecord>> Select(XPClassInfo classInfo)
        {
            return Read(classInfo, string.Empty, new List<object>());
        }

        public StoredRecord SelectByKey(XPClassInfo classInfo, object key)
        {
            var values = new List<object>();
            return Read(classInfo, KeyWhere(classInfo, key, values), values).Select(r => r.Value).FirstOrDefault();
        }

        public List<object> SelectLinks(XPMemberInfo member, object ownerKey)
        {
            Prepare(member.Owner);
            Column[] link = LinkColumns(member);
            var keys = new List<object>();
            using (IDbCommand command = Command("SELECT " + Quote(link[1].Name) + " FROM " + Quote(member.LinkTableName) + " WHERE " + Quote(link[0].Name) + " = @p0", new[] { ownerKey }))
            using (IDataReader reader = command.ExecuteReader())
                while (reader.Read()) keys.Add(FromDb(reader.GetValue(0), link[1].Type));
            return keys;
        }

        public long NewKey(XPClassInfo classInfo)
        {
            Prepare(classInfo);
            object max;
            using (IDbCommand command = Command("SELECT MAX(" + Quote(KeyColumns(classInfo).Single().Name) + ") FROM " + Quote(classInfo.TableName), new object[0]))
                max = command.ExecuteScalar();
            long last;
            lastKeys.TryGetValue(classInfo.TableName, out last);
            return lastKeys[classInfo.TableName] = Math.Max(last, max is DBNull || max == null ? 0 : Convert.ToInt64(max)) + 1;
        }

        public void Commit(List<StoredWrite> writes, List<StoredLinks> links, List<StoredWrite> deletes)
        {
            foreach (XPClassInfo classInfo in writes.Concat(deletes).Select(w => w.Class).Concat(links.Select(l => l.Member.Owner)).Distinct()) Prepare(classInfo);
            transaction = connection.BeginTransaction();
            try
            {
                foreach (StoredWrite write in writes) Write(write);
                foreach (StoredLinks change in links)
                {
                    Column[] link = LinkColumns(change.Member);
                    string table = Quote(change.Member.LinkTableName);
                    Execute("DELETE FROM " + table + " WHERE " + Quote(link[0].Name) + " = @p0", change.OwnerKey);
                    foreach (object item in change.ItemKeys)
                        Execute("INSERT INTO " + table + " (" + Quote(link[0].Name) + ", " + Quote(link[1].Name) + ") VALUES (@p0, @p1)", change.OwnerKey, item);
                }
                foreach (StoredWrite delete in deletes)
                {
                    var values = new List<object>();
                    string sql = "DELETE FROM " + Quote(delete.Class.TableName) + KeyWhere(delete.Class, delete.Key, values) + Locked(delete, values);
                    using (IDbCommand command = Command(sql, values))
                        if (command.ExecuteNonQuery() == 0 && delete.Class.OptimisticLocking) throw new LockingException();
                    foreach (XPMemberInfo member in delete.Class.CollectionProperties.Where(m => m.IsManyToMany))
                        Execute("DELETE FROM " + Quote(member.LinkTableName) + " WHERE " + Quote(LinkColumns(member)[0].Name) + " = @p0", delete.Key);
                }
                transaction.Commit();
            }
            catch
            {
                transaction.Rollback();
                throw;
            }
            finally
            {
                transaction.Dispose();
                transaction = null;
            }
        }

        /// <summary>" AND" the row's version is the one read, for a stored row of a class with optimistic locking.</summary>
        private static string Locked(StoredWrite write, List<object> values)
        {
            if (write.ReadVersion == null || !write.Class.OptimisticLocking) return string.Empty;
            values.Add(write.ReadVersion.Value);
            return " AND COALESCE(" + Quote(LockField) + ", 0) = @p" + (values.Count - 1);
        }

        /// <summary>Updates the stored row (refused where its version changed) or inserts a new one.</summary>
        private void Write(StoredWrite write)
        {
            List<Column> columns = Columns(write.Class);
            Func<Column, object> valueOf = c =>
            {
                if (c.Member == null) return write.Record.Version;
                object value;
                write.Record.Values.TryGetValue(c.Member.Name, out value);
                var reference = value as StoredReference;
                if (reference != null) return reference.Key;
                return c.Part != null && value != null ? c.Part.GetValue(value) : value;
            };
            if (write.ReadVersion != null)
            {
                List<object> values = columns.Where(c => c.Member != write.Class.KeyProperty).Select(valueOf).ToList();
                string sql = "UPDATE " + Quote(write.Class.TableName) + " SET "
                    + string.Join(", ", columns.Where(c => c.Member != write.Class.KeyProperty).Select((c, i) => Quote(c.Name) + " = @p" + i))
                    + KeyWhere(write.Class, write.Key, values) + Locked(write, values);
                using (IDbCommand command = Command(sql, values))
                {
                    if (command.ExecuteNonQuery() > 0) return;
                    if (write.Class.OptimisticLocking) throw new LockingException();
                }
            }
            Execute("INSERT INTO " + Quote(write.Class.TableName) + " (" + string.Join(", ", columns.Select(c => Quote(c.Name)))
                + ") VALUES (" + string.Join(", ", columns.Select((c, i) => "@p" + i)) + ")", columns.Select(valueOf).ToArray());
        }

        // ---- schema

        public void UpdateSchema(IList<XPClassInfo> classes, AutoCreateOption schemaOption)
        {
            Open();
            if (schemaOption == AutoCreateOption.SchemaAlreadyExists) return;
            if (schemaOption != AutoCreateOption.None)
            {
                foreach (XPClassInfo classInfo in classes) MakeTables(classInfo);
                return;
            }
            var missing = new List<string>();
            foreach (Tuple<string, IList<Column>, IList<Column>> table in classes.SelectMany(Tables))
            {
                HashSet<string> existing = TableColumns(table.Item1);
                if (existing == null) missing.Add(table.Item1);
                else missing.AddRange(table.Item2.Where(c => !existing.Contains(c.Name)).Select(c => table.Item1 + "." + c.Name));
            }
            if (missing.Count > 0) throw new SchemaCorrectionNeededException("The database lacks " + string.Join(", ", missing.Distinct()));
        }

        /// <summary>Records each class in XPObjectType (made where missing): its type and assembly name.</summary>
        public void CreateObjectTypeRecords(IList<XPClassInfo> classes)
        {
            Open();
            if (TableColumns("XPObjectType") == null)
                Execute("CREATE TABLE [XPObjectType] ([OID] int NOT NULL, [TypeName] nvarchar(254) NULL, [AssemblyName] nvarchar(254) NULL, PRIMARY KEY ([OID]))");
            var known = new HashSet<string>();
            int last = 0;
            using (IDbCommand command = Command("SELECT [OID], [TypeName] FROM [XPObjectType]", new object[0]))
            using (IDataReader reader = command.ExecuteReader())
                while (reader.Read())
                {
                    last = Math.Max(last, Convert.ToInt32(reader.GetValue(0)));
                    known.Add(Convert.ToString(reader.GetValue(1)));
                }
            foreach (XPClassInfo classInfo in classes.Where(c => known.Add(c.FullName)))
                Execute("INSERT INTO [XPObjectType] ([OID], [TypeName], [AssemblyName]) VALUES (@p0, @p1, @p2)", ++last, classInfo.FullName, classInfo.ClassType.Assembly.GetName().Name);
        }
    }
}
