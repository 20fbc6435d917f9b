namespace Dalrilia.Model.MyobAdvancedSvc {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.acumatica.com/entity/3/Default/17.200.001/")]
    public partial class OpportunityTaxDetail : Entity {
        
        private BooleanValue includeInVATExemptTotalField;
        
        private IntValue lineNbrField;
        
        private BooleanValue pendingVATField;
        
        private BooleanValue reverseVATField;
        
        private BooleanValue statisticalVATField;
        
        private DecimalValue taxableAmountField;
        
        private DecimalValue taxAmountField;
        
        private StringValue taxIDField;
        
        private DecimalValue taxRateField;
        
        private StringValue taxTypeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public BooleanValue IncludeInVATExemptTotal {
            get {
                return this.includeInVATExemptTotalField;
            }
            set {
                this.includeInVATExemptTotalField = value;
                this.RaisePropertyChanged("IncludeInVATExemptTotal");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public BooleanValue PendingVAT {
            get {
                return this.pendingVATField;
            }
            set {
                this.pendingVATField = value;
                this.RaisePropertyChanged("PendingVAT");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public BooleanValue ReverseVAT {
            get {
                return this.reverseVATField;
            }
            set {
                this.reverseVATField = value;
                this.RaisePropertyChanged("ReverseVAT");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public BooleanValue StatisticalVAT {
            get {
                return this.statisticalVATField;
            }
            set {
                this.statisticalVATField = value;
                this.RaisePropertyChanged("StatisticalVAT");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public DecimalValue TaxableAmount {
            get {
                return this.taxableAmountField;
            }
            set {
                this.taxableAmountField = value;
                this.RaisePropertyChanged("TaxableAmount");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public DecimalValue TaxAmount {
            get {
                return this.taxAmountField;
            }
            set {
                this.taxAmountField = value;
                this.RaisePropertyChanged("TaxAmount");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public StringValue TaxID {
            get {
                return this.taxIDField;
            }
            set {
                this.taxIDField = value;
                this.RaisePropertyChanged("TaxID");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public DecimalValue TaxRate {
            get {
                return this.taxRateField;
            }
            set {
                this.taxRateField = value;
                this.RaisePropertyChanged("TaxRate");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public StringValue TaxType {
            get {
                return this.taxTypeField;
            }
            set {
                this.taxTypeField = value;
                this.RaisePropertyChanged("TaxType");
            }
        }
    }
}
