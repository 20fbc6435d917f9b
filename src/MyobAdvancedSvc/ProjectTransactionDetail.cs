namespace Dalrilia.Model.MyobAdvancedSvc {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.acumatica.com/entity/3/Default/17.200.001/")]
    public class ProjectTransactionDetail : Entity {
        
        private StringValue accountGroupField;
        
        private StringValue accountGroupDescriptionField;
        
        private BooleanValue allocatedField;
        
        private DecimalValue amountField;
        
        private StringValue batchNbrField;
        
        private BooleanValue billableField;
        
        private DecimalValue billableQtyField;
        
        private StringValue branchField;
        
        private StringValue creditAccountField;
        
        private StringValue creditSubaccountField;
        
        private DateTimeValue dateField;
        
        private StringValue debitAccountField;
        
        private StringValue debitSubaccountField;
        
        private StringValue descriptionField;
        
        private StringValue earningTypeField;
        
        private StringValue employeeField;
        
        private DateTimeValue endDateField;
        
        private StringValue finPeriodField;
        
        private StringValue inventoryIDField;
        
        private StringValue locationField;
        
        private DecimalValue multiplierField;
        
        private StringValue projectField;
        
        private StringValue projectTaskField;
        
        private DecimalValue qtyField;
        
        private BooleanValue releasedField;
        
        private DateTimeValue startDateField;
        
        private LongValue transactionIDField;
        
        private DecimalValue unitRateField;
        
        private StringValue uOMField;
        
        private BooleanValue useBillableQtyInAmountFormulaField;
        
        private StringValue vendorOrCustomerField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public StringValue AccountGroup {
            get {
                return this.accountGroupField;
            }
            set {
                this.accountGroupField = value;
                this.RaisePropertyChanged("AccountGroup");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public StringValue AccountGroupDescription {
            get {
                return this.accountGroupDescriptionField;
            }
            set {
                this.accountGroupDescriptionField = value;
                this.RaisePropertyChanged("AccountGroupDescription");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public BooleanValue Allocated {
            get {
                return this.allocatedField;
            }
            set {
                this.allocatedField = value;
                this.RaisePropertyChanged("Allocated");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public DecimalValue Amount {
            get {
                return this.amountField;
            }
            set {
                this.amountField = value;
                this.RaisePropertyChanged("Amount");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public StringValue BatchNbr {
            get {
                return this.batchNbrField;
            }
            set {
                this.batchNbrField = value;
                this.RaisePropertyChanged("BatchNbr");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public BooleanValue Billable {
            get {
                return this.billableField;
            }
            set {
                this.billableField = value;
                this.RaisePropertyChanged("Billable");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public DecimalValue BillableQty {
            get {
                return this.billableQtyField;
            }
            set {
                this.billableQtyField = value;
                this.RaisePropertyChanged("BillableQty");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public StringValue Branch {
            get {
                return this.branchField;
            }
            set {
                this.branchField = value;
                this.RaisePropertyChanged("Branch");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public StringValue CreditAccount {
            get {
                return this.creditAccountField;
            }
            set {
                this.creditAccountField = value;
                this.RaisePropertyChanged("CreditAccount");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public StringValue CreditSubaccount {
            get {
                return this.creditSubaccountField;
            }
            set {
                this.creditSubaccountField = value;
                this.RaisePropertyChanged("CreditSubaccount");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        public DateTimeValue Date {
            get {
                return this.dateField;
            }
            set {
                this.dateField = value;
                this.RaisePropertyChanged("Date");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        public StringValue DebitAccount {
            get {
                return this.debitAccountField;
            }
            set {
                this.debitAccountField = value;
                this.RaisePropertyChanged("DebitAccount");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        public StringValue DebitSubaccount {
            get {
                return this.debitSubaccountField;
            }
            set {
                this.debitSubaccountField = value;
                this.RaisePropertyChanged("DebitSubaccount");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
        public StringValue Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
                this.RaisePropertyChanged("Description");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=14)]
        public StringValue EarningType {
            get {
                return this.earningTypeField;
            }
            set {
                this.earningTypeField = value;
                this.RaisePropertyChanged("EarningType");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=15)]
        public StringValue Employee {
            get {
                return this.employeeField;
            }
            set {
                this.employeeField = value;
                this.RaisePropertyChanged("Employee");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=16)]
        public DateTimeValue EndDate {
            get {
                return this.endDateField;
            }
            set {
                this.endDateField = value;
                this.RaisePropertyChanged("EndDate");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=17)]
        public StringValue FinPeriod {
            get {
                return this.finPeriodField;
            }
            set {
                this.finPeriodField = value;
                this.RaisePropertyChanged("FinPeriod");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=18)]
        public StringValue InventoryID {
            get {
                return this.inventoryIDField;
            }
            set {
                this.inventoryIDField = value;
                this.RaisePropertyChanged("InventoryID");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=19)]
        public StringValue Location {
            get {
                return this.locationField;
            }
            set {
                this.locationField = value;
                this.RaisePropertyChanged("Location");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=20)]
        public DecimalValue Multiplier {
            get {
                return this.multiplierField;
            }
            set {
                this.multiplierField = value;
                this.RaisePropertyChanged("Multiplier");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=21)]
        public StringValue Project {
            get {
                return this.projectField;
            }
            set {
                this.projectField = value;
                this.RaisePropertyChanged("Project");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=22)]
        public StringValue ProjectTask {
            get {
                return this.projectTaskField;
            }
            set {
                this.projectTaskField = value;
                this.RaisePropertyChanged("ProjectTask");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=23)]
        public DecimalValue Qty {
            get {
                return this.qtyField;
            }
            set {
                this.qtyField = value;
                this.RaisePropertyChanged("Qty");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=24)]
        public BooleanValue Released {
            get {
                return this.releasedField;
            }
            set {
                this.releasedField = value;
                this.RaisePropertyChanged("Released");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=25)]
        public DateTimeValue StartDate {
            get {
                return this.startDateField;
            }
            set {
                this.startDateField = value;
                this.RaisePropertyChanged("StartDate");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=26)]
        public LongValue TransactionID {
            get {
                return this.transactionIDField;
            }
            set {
                this.transactionIDField = value;
                this.RaisePropertyChanged("TransactionID");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=27)]
        public DecimalValue UnitRate {
            get {
                return this.unitRateField;
            }
            set {
                this.unitRateField = value;
                this.RaisePropertyChanged("UnitRate");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=28)]
        public StringValue UOM {
            get {
                return this.uOMField;
            }
            set {
                this.uOMField = value;
                this.RaisePropertyChanged("UOM");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=29)]
        public BooleanValue UseBillableQtyInAmountFormula {
            get {
                return this.useBillableQtyInAmountFormulaField;
            }
            set {
                this.useBillableQtyInAmountFormulaField = value;
                this.RaisePropertyChanged("UseBillableQtyInAmountFormula");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=30)]
        public StringValue VendorOrCustomer {
            get {
                return this.vendorOrCustomerField;
            }
            set {
                this.vendorOrCustomerField = value;
                this.RaisePropertyChanged("VendorOrCustomer");
            }
        }
    }
}
