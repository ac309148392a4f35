/*
 * Presenter contract for switching a record between its current data and archived snapshots chosen
 * by timestamp.
 */
using System;
using System.ComponentModel;
using System.Data;
using Cysalix.Common.Util;

namespace MyData.Components.AssetRegister
{
    public interface IArchiveControlPresenter
    {
        bool IsViewingArchive { get; }
        BindingList<DateTime> ArchiveTimestamps { get; }
        DateTime CurrentArchiveTimestamp { get; set; }
        void RefreshTimestamps(bool isAssetDisposed);
        void CreateArchive();
        void LoadArchive(DateTime timestamp);
        void LoadCurrent();
        /// <summary>
        /// The event args carry the DataRowView now shown. ReadOnlyArchiveChanged carries its bool
        /// flag the same way.
        /// </summary>
        event EventHandler<SimplePropertyChangedEventArgs<DataRowView>> CurrentRecordChanged;
        bool ReadOnlyArchive { get; set; }
        event EventHandler<SimplePropertyChangedEventArgs<bool>> ReadOnlyArchiveChanged;
    }
}
