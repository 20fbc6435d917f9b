namespace Dalrilia.Model.MyobAdvancedSvc {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.acumatica.com/entity/3/Default/17.200.001/")]
    public class Bill : Entity {
        private DecimalValue amountField;
        private BillApplicationDetail[] applicationsField;
        private BooleanValue approvedForPaymentField;
        private DecimalValue balanceField;
        private StringValue branchIDField;
        private StringValue cashAccountField;
        private StringValue currencyIDField;
        private DateTimeValue dateField;
        private StringValue descriptionField;
        private BillDetail[] detailsField;
        private DateTimeValue dueDateField;
        private BooleanValue holdField;
        private StringValue locationIDField;
        private StringValue postPeriodField;
        private StringValue referenceNbrField;
        private StringValue statusField;
        private BillTaxDetail[] taxDetailsField;
        private DecimalValue taxTotalField;
        private StringValue termsField;
        private StringValue typeField;
        private StringValue vendorField;
        private StringValue vendorRefField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public DecimalValue Amount {
            get {
                return this.amountField;
            }
            set {
                this.amountField = value;
                RaisePropertyChanged("Amount");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true, Order=1)]
        public BillApplicationDetail[] Applications {
            get {
                return this.applicationsField;
            }
            set {
                this.applicationsField = value;
                RaisePropertyChanged("Applications");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public BooleanValue ApprovedForPayment {
            get {
                return this.approvedForPaymentField;
            }
            set {
                this.approvedForPaymentField = value;
                RaisePropertyChanged("ApprovedForPayment");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public DecimalValue Balance {
            get {
                return this.balanceField;
            }
            set {
                this.balanceField = value;
                RaisePropertyChanged("Balance");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public StringValue BranchID {
            get {
                return this.branchIDField;
            }
            set {
                this.branchIDField = value;
                RaisePropertyChanged("BranchID");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public StringValue CashAccount {
            get {
                return this.cashAccountField;
            }
            set {
                this.cashAccountField = value;
                RaisePropertyChanged("CashAccount");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public StringValue CurrencyID {
            get {
                return this.currencyIDField;
            }
            set {
                this.currencyIDField = value;
                RaisePropertyChanged("CurrencyID");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public DateTimeValue Date {
            get {
                return this.dateField;
            }
            set {
                this.dateField = value;
                RaisePropertyChanged("Date");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public StringValue Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
                RaisePropertyChanged("Description");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true, Order=9)]
        public BillDetail[] Details {
            get {
                return this.detailsField;
            }
            set {
                this.detailsField = value;
                RaisePropertyChanged("Details");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        public DateTimeValue DueDate
        {
            get
            {
                return this.dueDateField;
            }
            set
            {
                this.dueDateField = value;
                RaisePropertyChanged("DueDate");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        public BooleanValue Hold {
            get {
                return this.holdField;
            }
            set {
                this.holdField = value;
                RaisePropertyChanged("Hold");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        public StringValue LocationID {
            get {
                return this.locationIDField;
            }
            set {
                this.locationIDField = value;
                RaisePropertyChanged("LocationID");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
        public StringValue PostPeriod {
            get {
                return this.postPeriodField;
            }
            set {
                this.postPeriodField = value;
                RaisePropertyChanged("PostPeriod");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=14)]
        public StringValue ReferenceNbr {
            get {
                return this.referenceNbrField;
            }
            set {
                this.referenceNbrField = value;
                RaisePropertyChanged("ReferenceNbr");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=15)]
        public StringValue Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
                RaisePropertyChanged("Status");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true, Order=16)]
        public BillTaxDetail[] TaxDetails {
            get {
                return this.taxDetailsField;
            }
            set {
                this.taxDetailsField = value;
                RaisePropertyChanged("TaxDetails");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=17)]
        public DecimalValue TaxTotal {
            get {
                return this.taxTotalField;
            }
            set {
                this.taxTotalField = value;
                RaisePropertyChanged("TaxTotal");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=18)]
        public StringValue Terms {
            get {
                return this.termsField;
            }
            set {
                this.termsField = value;
                RaisePropertyChanged("Terms");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=19)]
        public StringValue Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
                RaisePropertyChanged("Type");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=20)]
        public StringValue Vendor {
            get {
                return this.vendorField;
            }
            set {
                this.vendorField = value;
                RaisePropertyChanged("Vendor");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=21)]
        public StringValue VendorRef {
            get {
                return this.vendorRefField;
            }
            set {
                this.vendorRefField = value;
                RaisePropertyChanged("VendorRef");
            }
        }
    }
}
