namespace Dalrilia.Model.MyobAdvancedSvc {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.acumatica.com/entity/3/Default/17.200.001/")]
    public partial class PaymentMethod : Entity {
        
        private BooleanValue activeField;

        private PaymentMethodAllowedCashAccountDetail[] allowedCashAccountsField;

        private DateTimeValue createdDateTimeField;

        private StringValue descriptionField;

        private BooleanValue integratedProcessingField;

        private DateTimeValue lastModifiedDateTimeField;

        private StringValue meansOfPaymentField;

        private StringValue paymentMethodIDField;

        private PaymentMethodProcessingCenterDetail[] processingCentersField;

        private BooleanValue requireRemittanceInformationforCashAccountField;

        private BooleanValue useInAPField;

        private BooleanValue useInARField;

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
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true, Order=1)]
        public PaymentMethodAllowedCashAccountDetail[] AllowedCashAccounts {
            get {
                return this.allowedCashAccountsField;
            }
            set {
                this.allowedCashAccountsField = value;
                this.RaisePropertyChanged("AllowedCashAccounts");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public BooleanValue IntegratedProcessing {
            get {
                return this.integratedProcessingField;
            }
            set {
                this.integratedProcessingField = value;
                this.RaisePropertyChanged("IntegratedProcessing");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public StringValue MeansOfPayment {
            get {
                return this.meansOfPaymentField;
            }
            set {
                this.meansOfPaymentField = value;
                this.RaisePropertyChanged("MeansOfPayment");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public StringValue PaymentMethodID {
            get {
                return this.paymentMethodIDField;
            }
            set {
                this.paymentMethodIDField = value;
                this.RaisePropertyChanged("PaymentMethodID");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true, Order=8)]
        public PaymentMethodProcessingCenterDetail[] ProcessingCenters {
            get {
                return this.processingCentersField;
            }
            set {
                this.processingCentersField = value;
                this.RaisePropertyChanged("ProcessingCenters");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public BooleanValue RequireRemittanceInformationforCashAccount {
            get {
                return this.requireRemittanceInformationforCashAccountField;
            }
            set {
                this.requireRemittanceInformationforCashAccountField = value;
                this.RaisePropertyChanged("RequireRemittanceInformationforCashAccount");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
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
