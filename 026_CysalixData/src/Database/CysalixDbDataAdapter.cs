/*
 * Wraps a provider data adapter and raises its row-updating and row-updated events again as
 * provider-neutral events, with the wrapper as sender. Each provider's events use their own
 * delegate types, so the constructor checks the exact runtime type and subscribes typed handlers
 * for OLE DB, ODBC and SqlClient adapters only. For any other adapter type, row events are not
 * relayed. Disposing the wrapper clears its subscribers and disposes the held adapter.
 */
using System;
using System.Data.Common;
using System.Data.Odbc;
using System.Data.OleDb;
using System.Data.SqlClient;

namespace Cysalix.Data.Database
{
  public class CysalixDbDataAdapter : IDisposable
  {
    public DbDataAdapter DbDataAdapter;

    public event RowUpdatingEventHandler RowUpdating;
    public event RowUpdatedEventHandler RowUpdated;

    public CysalixDbDataAdapter(DbDataAdapter da)
    {
      DbDataAdapter = da;

      // The type must match exactly, so a subclass of these adapters gets no relay.
      if (DbDataAdapter.GetType() == typeof(OleDbDataAdapter))
      {
        ((OleDbDataAdapter)DbDataAdapter).RowUpdated += MyDbDataAdapter_RowUpdated;
      }
      if (DbDataAdapter.GetType() == typeof(OdbcDataAdapter))
      {
        ((OdbcDataAdapter)DbDataAdapter).RowUpdated += MyDbDataAdapter_RowUpdated;
      }
      if (DbDataAdapter.GetType() == typeof(SqlDataAdapter))
      {
        ((SqlDataAdapter)DbDataAdapter).RowUpdated += MyDbDataAdapter_RowUpdated;
      }

      if (DbDataAdapter.GetType() == typeof(OleDbDataAdapter))
      {
        ((OleDbDataAdapter)DbDataAdapter).RowUpdating += MyDbDataAdapter_RowUpdating;
      }
      if (DbDataAdapter.GetType() == typeof(OdbcDataAdapter))
      {
        ((OdbcDataAdapter)DbDataAdapter).RowUpdating += MyDbDataAdapter_RowUpdating;
      }
      if (DbDataAdapter.GetType() == typeof(SqlDataAdapter))
      {
        ((SqlDataAdapter)DbDataAdapter).RowUpdating += MyDbDataAdapter_RowUpdating;
      }
    }

    /// <summary>
    /// One overload per provider argument type. Each provider type derives from
    /// RowUpdatingEventArgs, so all three feed OnRowUpdating.
    /// </summary>
    private void MyDbDataAdapter_RowUpdating(object sender, SqlRowUpdatingEventArgs e)
    {
      OnRowUpdating(sender, e);
    }

    private void MyDbDataAdapter_RowUpdating(object sender, OdbcRowUpdatingEventArgs e)
    {
      OnRowUpdating(sender, e);
    }

    private void MyDbDataAdapter_RowUpdating(object sender, OleDbRowUpdatingEventArgs e)
    {
      OnRowUpdating(sender, e);
    }

    /// <summary>
    /// The provider adapter passed as sender is replaced by this wrapper.
    /// </summary>
    protected void OnRowUpdating(object sender, RowUpdatingEventArgs value)
    {
      if (RowUpdating != null)
        RowUpdating(this, value);
    }

    private void MyDbDataAdapter_RowUpdated(object sender, SqlRowUpdatedEventArgs e)
    {
      OnRowUpdated(sender, e);
    }

    private void MyDbDataAdapter_RowUpdated(object sender, OdbcRowUpdatedEventArgs e)
    {
      OnRowUpdated(sender, e);
    }

    private void MyDbDataAdapter_RowUpdated(object sender, OleDbRowUpdatedEventArgs e)
    {
      OnRowUpdated(sender, e);
    }

    /// <summary>
    /// Same pattern as OnRowUpdating: the provider adapter passed as sender is replaced by this
    /// wrapper.
    /// </summary>
    protected void OnRowUpdated(object sender, RowUpdatedEventArgs value)
    {
      if (RowUpdated != null)
        RowUpdated(this, value);
    }


        #region "Dispose pattern"

        public bool IsDisposed { get; private set; }

        /// <summary>
        /// Clean-up after ourselves. When the garbage collector calls destrucor dispose all unmanaged
        /// resources.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // Makes repeat calls harmless, so the adapter is disposed once.
            if (IsDisposed)
                return;

            if (disposing)
            {
                // set the events to null
                RowUpdating = null;
                RowUpdated = null;

                // Nulling the field after Dispose keeps a second disposal, or a later read through
                // this wrapper, off the disposed adapter.
                if (DbDataAdapter != null)
                {
                    DbDataAdapter.Dispose();
                    DbDataAdapter = null;
                }

            }

            // Dispose unmanaged resources
            IsDisposed = true;
        }

        ~CysalixDbDataAdapter()
        {
            Dispose(false);
        }

        #endregion
    }
}
