/*
 * Wraps one web-service InvoiceItemRecord as a bill-of-quantities line. The record is created in
 * the constructor, and each property reads or writes one of its fields directly, with no
 * conversion or validation, so the wrapper keeps no state of its own. A Task collects these
 * through AddBillOfQuantities, which takes the InvoiceItem record out of each wrapper and appends
 * it to the task's invoiceItems array.
 */
using Cysalix.Integration.FocusWebService;

namespace Cysalix.Integration.Focus
{
    public class BillOfQuantityItem : IBillOfQuantityItem
    {
        /// <summary>
        /// Created once in the constructor and never replaced, so every property below works on the
        /// same record.
        /// </summary>
        private InvoiceItemRecord _invoiceItem;
        /// <summary>
        /// Exposes the underlying record so Task.AddBillOfQuantities can place it in the task's
        /// invoiceItems; there is no setter, so callers cannot swap the record for another.
        /// </summary>
        public InvoiceItemRecord InvoiceItem
        {
            get { return _invoiceItem; }
        }

        public BillOfQuantityItem()
        {
            _invoiceItem = new InvoiceItemRecord();
        }

        public string ObjectID
        {
            get { return _invoiceItem.objectID; }
            set { _invoiceItem.objectID = value; }
        }

        public string ObjectType
        {
            get { return _invoiceItem.objectType; }
            set { _invoiceItem.objectType = value; }
        }

        public string CreatedBy
        {
            get { return _invoiceItem.createdBy; }
            set { _invoiceItem.createdBy = value; }
        }

        public double ProductID
        {
            get { return _invoiceItem.productID; }
            set { _invoiceItem.productID = value; }
        }

        public string ItemType
        {
            get { return _invoiceItem.itemType; }
            set { _invoiceItem.itemType = value; }
        }

        /// <summary>
        /// Nullable, so a caller can leave the start of the charge period unset by assigning null.
        /// </summary>
        public System.Nullable<System.DateTime> ChargeDateFrom
        {
            get { return _invoiceItem.chargeDateFrom; }
            set { _invoiceItem.chargeDateFrom = value; }
        }

        public System.Nullable<System.DateTime> ChargeDateTo
        {
            get { return _invoiceItem.chargeDateTo; }
            set { _invoiceItem.chargeDateTo = value; }
        }

        public string PayType
        {
            get { return _invoiceItem.payType; }
            set { _invoiceItem.payType = value; }
        }

        public double Rate
        {
            get { return _invoiceItem.rate; }
            set { _invoiceItem.rate = value; }
        }

        public double Quantity
        {
            get { return _invoiceItem.quantity; }
            set { _invoiceItem.quantity = value; }
        }

        /// <summary>
        /// Not derived from Rate and Quantity: the getter returns whatever was last assigned, so a
        /// caller who sets Rate 2.5 and Quantity 4 must also set Total to 10 if the record is to
        /// carry that figure.
        /// </summary>
        public double Total
        {
            get { return _invoiceItem.total; }
            set { _invoiceItem.total = value; }
        }

        public string Comments
        {
            get { return _invoiceItem.comments; }
            set { _invoiceItem.comments = value; }
        }

        public string InvoiceNo
        {
            get { return _invoiceItem.invoiceNo; }
            set { _invoiceItem.invoiceNo = value; }
        }

        public string PurchaseOrderNo
        {
            get { return _invoiceItem.purchaseOrderNo; }
            set { _invoiceItem.purchaseOrderNo = value; }
        }

        public string BudgetNo
        {
            get { return _invoiceItem.budgetNo; }
            set { _invoiceItem.budgetNo = value; }
        }

        public string StockAreaCode
        {
            get { return _invoiceItem.stockAreaCode; }
            set { _invoiceItem.stockAreaCode = value; }
        }

        public string Operator
        {
            // The record's field is named with a C# keyword, so it is reached with the @ prefix.
            get { return _invoiceItem.@operator; }
            set { _invoiceItem.@operator = value; }
        }

        public string ExtCustID
        {
            get { return _invoiceItem.extCustID; }
            set { _invoiceItem.extCustID = value; }
        }

        public string Source
        {
            get { return _invoiceItem.source; }
            set { _invoiceItem.source = value; }
        }

        public string UnitType
        {
            get { return _invoiceItem.unitType; }
            set { _invoiceItem.unitType = value; }
        }
    }
}
