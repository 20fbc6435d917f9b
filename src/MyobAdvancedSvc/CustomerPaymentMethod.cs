namespace Dalrilia.Model.MyobAdvancedSvc {
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.acumatica.com/entity/3/Default/17.200.001/")]
    public class CustomerPaymentMethod : Entity {
        
        private BooleanValue activeField;
        
        private StringValue cardAccountNbrField;
        
        private StringValue cashAccountField;
        
        private DateTimeValue createdDateTimeField;
        
        private StringValue customerIDField;
        
        private StringValue customerProfileIDField;
        
        private CustomerPaymentMethodDetail[] detailsField;
        
        private IntValue instanceIDField;
        
        private DateTimeValue lastModifiedDateTimeField;
        
        private StringValue paymentMethodField;
        
        private StringValue procCenterIDField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public BooleanValue Active {
            get {
                return this.activeField;
            }
            set {
                this.activeField = value;
                this.RaisePropertyChanged("Active");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public StringValue CardAccountNbr {
            get {
                return this.cardAccountNbrField;
            }
            set {
                this.cardAccountNbrField = value;
                this.RaisePropertyChanged("CardAccountNbr");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public StringValue CashAccount {
            get {
                return this.cashAccountField;
            }
            set {
                this.cashAccountField = value;
                this.RaisePropertyChanged("CashAccount");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public DateTimeValue CreatedDateTime {
            get {
                return this.createdDateTimeField;
            }
            set {
                this.createdDateTimeField = value;
                this.RaisePropertyChanged("CreatedDateTime");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public StringValue CustomerID {
            get {
                return this.customerIDField;
            }
            set {
                this.customerIDField = value;
                this.RaisePropertyChanged("CustomerID");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public StringValue CustomerProfileID {
            get {
                return this.customerProfileIDField;
            }
            set {
                this.customerProfileIDField = value;
                this.RaisePropertyChanged("CustomerProfileID");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true, Order=6)]
        public CustomerPaymentMethodDetail[] Details {
            get {
                return this.detailsField;
            }
            set {
                this.detailsField = value;
                this.RaisePropertyChanged("Details");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public IntValue InstanceID {
            get {
                return this.instanceIDField;
            }
            set {
                this.instanceIDField = value;
                this.RaisePropertyChanged("InstanceID");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public DateTimeValue LastModifiedDateTime {
            get {
                return this.lastModifiedDateTimeField;
            }
            set {
                this.lastModifiedDateTimeField = value;
                this.RaisePropertyChanged("LastModifiedDateTime");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public StringValue PaymentMethod {
            get {
                return this.paymentMethodField;
            }
            set {
                this.paymentMethodField = value;
                this.RaisePropertyChanged("PaymentMethod");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        public StringValue ProcCenterID {
            get {
                return this.procCenterIDField;
            }
            set {
                this.procCenterIDField = value;
                this.RaisePropertyChanged("ProcCenterID");
            }
        }
    }
}
