/*
 * Declares one billable line: settable values that match the fields of the SOAP type
 * InvoiceItemRecord one for one, plus that record itself, read-only.
 */
using System;
using Cysalix.Integration.FocusWebService;

namespace Cysalix.Integration.Focus
{
    /// <summary>
    /// A billable line of a Focus task: the invoice item record sent with the task.
    /// </summary>
    public interface IBillOfQuantityItem
    {
        InvoiceItemRecord InvoiceItem { get; }
        string ObjectID { get; set; }
        string ObjectType { get; set; }
        string CreatedBy { get; set; }
        /// <summary>
        /// ProductID, Rate, Quantity and Total are doubles and can't be null, like the record's
        /// matching fields, which carry no IsNullable; only the charge dates may be null.
        /// </summary>
        double ProductID { get; set; }
        string ItemType { get; set; }
        DateTime? ChargeDateFrom { get; set; }
        DateTime? ChargeDateTo { get; set; }
        string PayType { get; set; }
        double Rate { get; set; }
        double Quantity { get; set; }
        double Total { get; set; }
        string Comments { get; set; }
        string InvoiceNo { get; set; }
        string PurchaseOrderNo { get; set; }
        string BudgetNo { get; set; }
        string StockAreaCode { get; set; }
        string Operator { get; set; }
        string ExtCustID { get; set; }
        string Source { get; set; }
        string UnitType { get; set; }
    }
}
