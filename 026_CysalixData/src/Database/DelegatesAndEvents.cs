/*
 * Declares delegates for provider type and connection string change notices, and for ADO.NET row
 * updating and row updated callbacks.
 */
using System;
using System.Data.Common;
using System.Data.SqlClient;

using Cysalix.Common;

namespace Cysalix.Data.Database
{
	public delegate void ProviderTypeChangedEventHandler(object sender, EventArgs e);

	public delegate void ConnectionStringChangedEventHandler(object sender, EventArgs e);

	public delegate void RowUpdatingEventHandler(object sender, RowUpdatingEventArgs e);

	public delegate void RowUpdatedEventHandler(object sender, RowUpdatedEventArgs e);
}
