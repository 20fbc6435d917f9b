#pragma warning disable 1591

namespace Dalrilia.Model.MyobAdvancedSvc {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.acumatica.com/entity/3/Default/17.200.001/")]
    public class CheckHistoryDetail : Entity {
        
        private DecimalValue amountPaidField;
        
        private DecimalValue balanceField;
        
        private DecimalValue cashDiscountBalanceField;
        
        private DecimalValue cashDiscountTakenField;
        
        private StringValue docTypeField;
        
        private StringValue referenceNbrField;
        
        private StringValue vendorRefField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public DecimalValue AmountPaid {
            get {
                return this.amountPaidField;
            }
            set {
                this.amountPaidField = value;
                this.RaisePropertyChanged("AmountPaid");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public DecimalValue Balance {
            get {
                return this.balanceField;
            }
            set {
                this.balanceField = value;
                this.RaisePropertyChanged("Balance");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public DecimalValue CashDiscountBalance {
            get {
                return this.cashDiscountBalanceField;
            }
            set {
                this.cashDiscountBalanceField = value;
                this.RaisePropertyChanged("CashDiscountBalance");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public DecimalValue CashDiscountTaken {
            get {
                return this.cashDiscountTakenField;
            }
            set {
                this.cashDiscountTakenField = value;
                this.RaisePropertyChanged("CashDiscountTaken");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public StringValue DocType {
            get {
                return this.docTypeField;
            }
            set {
                this.docTypeField = value;
                this.RaisePropertyChanged("DocType");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public StringValue VendorRef {
            get {
                return this.vendorRefField;
            }
            set {
                this.vendorRefField = value;
                this.RaisePropertyChanged("VendorRef");
            }
        }
    }
}

#pragma warning restore 1591
