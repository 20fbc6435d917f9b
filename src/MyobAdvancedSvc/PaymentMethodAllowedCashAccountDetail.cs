#pragma warning disable 1591

namespace Dalrilia.Model.MyobAdvancedSvc {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.acumatica.com/entity/3/Default/17.200.001/")]
    public class PaymentMethodAllowedCashAccountDetail : Entity {
        
        private BooleanValue aPDefaultField;
        
        private StringValue aPLastRefNbrField;
        
        private BooleanValue aPSuggestNextNbrField;
        
        private BooleanValue aRDefaultField;
        
        private BooleanValue aRDefaultForRefundField;
        
        private StringValue aRLastRefNbrField;
        
        private BooleanValue aRSuggestNextNbrField;
        
        private StringValue batchLastRefNbrField;
        
        private StringValue branchField;
        
        private StringValue cashAccountField;
        
        private StringValue descriptionField;
        
        private StringValue paymentMethodField;
        
        private BooleanValue useInAPField;
        
        private BooleanValue useInARField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public BooleanValue APDefault {
            get {
                return this.aPDefaultField;
            }
            set {
                this.aPDefaultField = value;
                this.RaisePropertyChanged("APDefault");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public StringValue APLastRefNbr {
            get {
                return this.aPLastRefNbrField;
            }
            set {
                this.aPLastRefNbrField = value;
                this.RaisePropertyChanged("APLastRefNbr");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public BooleanValue APSuggestNextNbr {
            get {
                return this.aPSuggestNextNbrField;
            }
            set {
                this.aPSuggestNextNbrField = value;
                this.RaisePropertyChanged("APSuggestNextNbr");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public BooleanValue ARDefault {
            get {
                return this.aRDefaultField;
            }
            set {
                this.aRDefaultField = value;
                this.RaisePropertyChanged("ARDefault");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public BooleanValue ARDefaultForRefund {
            get {
                return this.aRDefaultForRefundField;
            }
            set {
                this.aRDefaultForRefundField = value;
                this.RaisePropertyChanged("ARDefaultForRefund");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public StringValue ARLastRefNbr {
            get {
                return this.aRLastRefNbrField;
            }
            set {
                this.aRLastRefNbrField = value;
                this.RaisePropertyChanged("ARLastRefNbr");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public BooleanValue ARSuggestNextNbr {
            get {
                return this.aRSuggestNextNbrField;
            }
            set {
                this.aRSuggestNextNbrField = value;
                this.RaisePropertyChanged("ARSuggestNextNbr");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public StringValue BatchLastRefNbr {
            get {
                return this.batchLastRefNbrField;
            }
            set {
                this.batchLastRefNbrField = value;
                this.RaisePropertyChanged("BatchLastRefNbr");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public StringValue Branch {
            get {
                return this.branchField;
            }
            set {
                this.branchField = value;
                this.RaisePropertyChanged("Branch");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        public BooleanValue UseInAP {
            get {
                return this.useInAPField;
            }
            set {
                this.useInAPField = value;
                this.RaisePropertyChanged("UseInAP");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
        public BooleanValue UseInAR {
            get {
                return this.useInARField;
            }
            set {
                this.useInARField = value;
                this.RaisePropertyChanged("UseInAR");
            }
        }
    }
}

#pragma warning restore 1591
