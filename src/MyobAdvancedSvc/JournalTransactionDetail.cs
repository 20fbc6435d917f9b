#pragma warning disable 1591

namespace Dalrilia.Model.MyobAdvancedSvc {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.acumatica.com/entity/3/Default/17.200.001/")]
    public class JournalTransactionDetail : Entity {
        
        private StringValue accountField;
        
        private StringValue branchIDField;
        
        private DecimalValue creditAmountField;
        
        private DecimalValue debitAmountField;
        
        private StringValue descriptionField;
        
        private IntValue lineNbrField;
        
        private BooleanValue nonBillableField;
        
        private StringValue projectField;
        
        private StringValue projectTaskField;
        
        private DecimalValue qtyField;
        
        private StringValue referenceNbrField;
        
        private StringValue subaccountField;
        
        private StringValue transactionDescriptionField;
        
        private StringValue uOMField;
        
        private StringValue vendorOrCustomerField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public StringValue Account {
            get {
                return this.accountField;
            }
            set {
                this.accountField = value;
                this.RaisePropertyChanged("Account");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public StringValue BranchID {
            get {
                return this.branchIDField;
            }
            set {
                this.branchIDField = value;
                this.RaisePropertyChanged("BranchID");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public DecimalValue CreditAmount {
            get {
                return this.creditAmountField;
            }
            set {
                this.creditAmountField = value;
                this.RaisePropertyChanged("CreditAmount");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public DecimalValue DebitAmount {
            get {
                return this.debitAmountField;
            }
            set {
                this.debitAmountField = value;
                this.RaisePropertyChanged("DebitAmount");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public StringValue Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
                this.RaisePropertyChanged("Description");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public IntValue LineNbr {
            get {
                return this.lineNbrField;
            }
            set {
                this.lineNbrField = value;
                this.RaisePropertyChanged("LineNbr");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public BooleanValue NonBillable {
            get {
                return this.nonBillableField;
            }
            set {
                this.nonBillableField = value;
                this.RaisePropertyChanged("NonBillable");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public StringValue Project {
            get {
                return this.projectField;
            }
            set {
                this.projectField = value;
                this.RaisePropertyChanged("Project");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public StringValue ProjectTask {
            get {
                return this.projectTaskField;
            }
            set {
                this.projectTaskField = value;
                this.RaisePropertyChanged("ProjectTask");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public DecimalValue Qty {
            get {
                return this.qtyField;
            }
            set {
                this.qtyField = value;
                this.RaisePropertyChanged("Qty");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        public StringValue ReferenceNbr {
            get {
                return this.referenceNbrField;
            }
            set {
                this.referenceNbrField = value;
                this.RaisePropertyChanged("ReferenceNbr");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        public StringValue Subaccount {
            get {
                return this.subaccountField;
            }
            set {
                this.subaccountField = value;
                this.RaisePropertyChanged("Subaccount");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        public StringValue TransactionDescription {
            get {
                return this.transactionDescriptionField;
            }
            set {
                this.transactionDescriptionField = value;
                this.RaisePropertyChanged("TransactionDescription");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
        public StringValue UOM {
            get {
                return this.uOMField;
            }
            set {
                this.uOMField = value;
                this.RaisePropertyChanged("UOM");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=14)]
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

#pragma warning restore 1591
