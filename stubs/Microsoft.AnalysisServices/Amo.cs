// Stand-in for Analysis Services Management Objects (Microsoft.AnalysisServices: Server, Database,
// Cube, Dimension, ProcessType). No Analysis Services server can run here, so Connect fails as it
// does when the server is unreachable; the object model behind it is kept in memory.
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;

namespace Microsoft.AnalysisServices
{
    public enum ProcessType
    {
        ProcessFull
    }

    /// <summary>Named objects of one kind, found by name.</summary>
    public class NamedCollection<T> : List<T> where T : NamedComponent, new()
    {
        /// <summary>A new object of that name, added to the collection.</summary>
        public T Add(string name)
        {
            var item = new T { Name = name };
            Add(item);
            return item;
        }

        public T FindByName(string name)
        {
            return this.FirstOrDefault(item => string.Equals(item.Name, name, StringComparison.OrdinalIgnoreCase));
        }
    }

    public abstract class NamedComponent : IDisposable
    {
        public string Name { get; set; }

        public string Description { get; set; }

        public void Dispose()
        {
        }
    }

    public class Server : NamedComponent
    {
        public Server()
        {
            Databases = new NamedCollection<Database>();
        }

        public NamedCollection<Database> Databases { get; private set; }

        public void Connect(string connectionString)
        {
            var builder = new DbConnectionStringBuilder { ConnectionString = connectionString };
            object dataSource;
            builder.TryGetValue("data source", out dataSource);
            throw new InvalidOperationException(string.Format(
                "A connection cannot be made to the Analysis Services server '{0}': no Analysis Services server is available on this machine.", dataSource));
        }
    }

    public class Database : NamedComponent
    {
        public Database()
        {
            Cubes = new NamedCollection<Cube>();
            Dimensions = new NamedCollection<Dimension>();
        }

        public NamedCollection<Cube> Cubes { get; private set; }

        public NamedCollection<Dimension> Dimensions { get; private set; }

        /// <summary>Sends the database's definition to its server, which is not here.</summary>
        public void Update()
        {
            throw new InvalidOperationException(string.Format("'{0}' cannot be updated: it is not connected to an Analysis Services server.", Name));
        }
    }

    /// <summary>An object that can be processed; processing needs the server, which is not here.</summary>
    public abstract class ProcessableComponent : NamedComponent
    {
        public void Process(ProcessType type)
        {
            throw new InvalidOperationException(string.Format("'{0}' cannot be processed ({1}): it is not connected to an Analysis Services server.", Name, type));
        }
    }

    public class Cube : ProcessableComponent
    {
    }

    public class Dimension : ProcessableComponent
    {
    }
}
