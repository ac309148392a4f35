namespace Cysalix.Integration.SynergySoft
{
    using System;
    using System.IO;
    using System.Xml.Serialization;

    public class DataExchange
    {
        /// <summary>
        /// Import Expenditure records from a CSV file.
        /// <see cref="Expenditure"/>
        /// </summary>
        /// <exception cref="FileNotFoundException"></exception>
        /// <exception cref="ArgumentException"></exception>
        public static Expenditure[] ImportExpenditure(string filepath)
        {
            if (string.IsNullOrEmpty(filepath))
            {
                throw new ArgumentException("File path cannot be empty.", "filepath");
            }

            // setup the parser
            var engine = new FileHelpers.FileHelperEngine<Expenditure>
                             {
                                 Options = { IgnoreFirstLines = 1 }
                             };
            return engine.ReadFile(filepath);
        }

        /// <summary>
        /// Export CapitalBudget record to a CSV file.
        /// <see cref="CapitalBudget"/>
        /// </summary>
        /// <exception cref="ArgumentException"></exception>
        /// <exception cref="ArgumentNullException"></exception>
        public static void ExportCapitalBudget(string filepath, CapitalBudget[] budgets)
        {
            if (budgets == null)
            {
                throw new ArgumentNullException("budgets");
            }
            if (string.IsNullOrEmpty(filepath))
            {
                throw new ArgumentException("File path cannot be empty.", "filepath");
            }
            // setup the writer
            var engine = new FileHelpers.FileHelperEngine<CapitalBudget>()
                             {
                                 HeaderText =
                                     "Asset ID,Asset Name,Segment,Program Code,Program Name,Predicted Treatment,Treatment Name,Predicted Cost ($)"
                             };

            engine.WriteFile(filepath, budgets);
        }

        /// <summary>
        /// Export Treatments record to a XML file.
        /// <see cref="Treatments"/>
        /// </summary>
        /// <exception cref="ArgumentNullException"></exception>
        /// <exception cref="ArgumentException"></exception>
        public static void ExportCapitalWork(string filepath, Treatments treatments)
        {
            if (treatments == null)
            {
                throw new ArgumentNullException("treatments");
            }
            if (string.IsNullOrEmpty(filepath))
            {
                throw new ArgumentException("File path cannot be empty.", "filepath");
            }

            // setup the writer
            var serializer = new XmlSerializer(typeof (Treatments));
            using (TextWriter writer = new StreamWriter(filepath))
            {
                serializer.Serialize(writer, treatments);
                writer.Close();
            }
        }

        /// <summary>
        /// Export WorkOrders record to a XML file.
        /// <see cref="WorkOrders"/>
        /// </summary>
        /// <exception cref="ArgumentNullException"></exception>
        /// <exception cref="ArgumentException"></exception>
        public static void ExportWorkOrder(string filepath, WorkOrders workOrders)
        {
            if (workOrders == null)
            {
                throw new ArgumentNullException("workOrders");
            }
            if (string.IsNullOrEmpty(filepath))
            {
                throw new ArgumentException("File path cannot be empty.", "filepath");
            }

            // setup the writer
            var serializer = new XmlSerializer(typeof(WorkOrders));
            using (TextWriter writer = new StreamWriter(filepath))
            {
                serializer.Serialize(writer, workOrders);
                writer.Close();
            }
        }
    }

    // record structure for storing Expenditure data
    [FileHelpers.DelimitedRecord(",")]
    public class Expenditure
    {
        public Expenditure()
        {
            
        }

        public Expenditure(int itemNumber, string type, double actualCost, DateTime completedDate)
        {
            ItemNumber = itemNumber;
            Type = type;
            ActualCost = actualCost;
            CompletedDate = completedDate;
        }

        [FileHelpers.FieldNullValue(0)]
        public int ItemNumber;
        public string Type;
        [FileHelpers.FieldNullValue(0.0)]
        public double ActualCost;
        [FileHelpers.FieldConverter(FileHelpers.ConverterKind.Date, "dd/MM/yyyy")]
        public DateTime? CompletedDate;
    }

    // record structure for storing WorkOrders data
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.assetregister.example")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.assetregister.example", IsNullable = false)]
    public class WorkOrders
    {

        private WorkOrdersWorkOrder[] workOrderField;

        [System.Xml.Serialization.XmlElementAttribute("WorkOrder")]
        public WorkOrdersWorkOrder[] WorkOrder
        {
            get
            {
                return this.workOrderField;
            }
            set
            {
                this.workOrderField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.assetregister.example")]
    public class WorkOrdersWorkOrder
    {

        private WorkOrdersWorkOrderWorkItem[] workItemsField;

        private string assetIdField;

        private string workOrderNoField;

        private string generalLedgerCodeField;

        private string categoryCodeField;

        private string assetNameField;

        private System.DateTime dateRaisedField;

        private string qAOfficerField;

        [System.Xml.Serialization.XmlArrayItemAttribute("WorkItem", IsNullable = false)]
        public WorkOrdersWorkOrderWorkItem[] WorkItems
        {
            get
            {
                return this.workItemsField;
            }
            set
            {
                this.workItemsField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string AssetId
        {
            get
            {
                return this.assetIdField;
            }
            set
            {
                this.assetIdField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "positiveInteger")]
        public string WorkOrderNo
        {
            get
            {
                return this.workOrderNoField;
            }
            set
            {
                this.workOrderNoField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string GeneralLedgerCode
        {
            get
            {
                return this.generalLedgerCodeField;
            }
            set
            {
                this.generalLedgerCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CategoryCode
        {
            get
            {
                return this.categoryCodeField;
            }
            set
            {
                this.categoryCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string AssetName
        {
            get
            {
                return this.assetNameField;
            }
            set
            {
                this.assetNameField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "date")]
        public System.DateTime DateRaised
        {
            get
            {
                return this.dateRaisedField;
            }
            set
            {
                this.dateRaisedField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string QAOfficer
        {
            get
            {
                return this.qAOfficerField;
            }
            set
            {
                this.qAOfficerField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.assetregister.example")]
    public class WorkOrdersWorkOrderWorkItem
    {

        private string workInstructionsField;

        private string boqDescriptionsField;

        private WorkOrdersWorkOrderWorkItemBoqEntry[] boqItemsField;

        private string workItemNoField;

        private string assignToField;

        private string workActivityDescField;

        private string workActivityCostCodeField;

        private System.DateTime inspectionDateField;

        private System.DateTime scheduledDateField;


        public string WorkInstructions
        {
            get
            {
                return this.workInstructionsField;
            }
            set
            {
                this.workInstructionsField = value;
            }
        }

        public string BoqDescriptions
        {
            get
            {
                return this.boqDescriptionsField;
            }
            set
            {
                this.boqDescriptionsField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute("BoqEntry", IsNullable = false)]
        public WorkOrdersWorkOrderWorkItemBoqEntry[] BoqItems
        {
            get
            {
                return this.boqItemsField;
            }
            set
            {
                this.boqItemsField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "positiveInteger")]
        public string WorkItemNo
        {
            get
            {
                return this.workItemNoField;
            }
            set
            {
                this.workItemNoField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string AssignTo
        {
            get
            {
                return this.assignToField;
            }
            set
            {
                this.assignToField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string WorkActivityDesc
        {
            get
            {
                return this.workActivityDescField;
            }
            set
            {
                this.workActivityDescField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string WorkActivityCostCode
        {
            get
            {
                return this.workActivityCostCodeField;
            }
            set
            {
                this.workActivityCostCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "date")]
        public System.DateTime InspectionDate
        {
            get
            {
                return this.inspectionDateField;
            }
            set
            {
                this.inspectionDateField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "date")]
        public System.DateTime ScheduledDate
        {
            get
            {
                return this.scheduledDateField;
            }
            set
            {
                this.scheduledDateField = value;
            }
        }
    }

    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.assetregister.example")]
    public class WorkOrdersWorkOrderWorkItemBoqEntry
    {

        private string boqItemCodeField;

        private string boqItemDescField;

        private double billOfQuantityQuantityField;

        private double billOfQuantityUnitRateField;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BoqItemCode
        {
            get
            {
                return this.boqItemCodeField;
            }
            set
            {
                this.boqItemCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string BoqItemDesc
        {
            get
            {
                return this.boqItemDescField;
            }
            set
            {
                this.boqItemDescField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double BillOfQuantityQuantity
        {
            get
            {
                return this.billOfQuantityQuantityField;
            }
            set
            {
                this.billOfQuantityQuantityField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public double BillOfQuantityUnitRate
        {
            get
            {
                return this.billOfQuantityUnitRateField;
            }
            set
            {
                this.billOfQuantityUnitRateField = value;
            }
        }
    }
}
