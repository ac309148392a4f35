/*
 * A report identified by a Guid, carrying its type, statement date, timestamp, a deletion flag, a
 * description and layout bytes, with data uploaded as a DataSet.
 */
using System;
using System.Data;

namespace MyData.Components.Services.SSASReporting.Interfaces
{
    public interface IReport
    {
        Guid ID { get; } 
        DateTime Timestamp { get; }
        ReportType ReportType { get; }
        DateTime StatementDate { get; }
        bool IsDeleted { get; set; }
       
        String Description { get; set; }
        byte[] Layout { get; set; }
        void UploadData(DataSet data);
        void UpdateReport();

    }
}
