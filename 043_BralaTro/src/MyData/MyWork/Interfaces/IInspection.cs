/*
 * Contract for an XPO inspection: its type, its work orders, its unit of work, and save, reload
 * and delete.
 */
using System;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using MyData.MyWork.Entity.XPO;


namespace MyData.MyWork.Interfaces
{
    interface IInspection : IXPObject
    {
        InspectionType Type { get; }
        XPCollection<WorkOrder> WorkOrders { get; }
        void Save();
        void Reload();
        void Delete();
        UnitOfWork UnitOfWork { get; }
    }
}
