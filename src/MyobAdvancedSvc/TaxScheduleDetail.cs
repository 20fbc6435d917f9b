namespace Dalrilia.Model.MyobAdvancedSvc {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.acumatica.com/entity/3/Default/17.200.001/")]
    public class TaxScheduleDetail : Entity {
        
        private DecimalValue deductibleTaxRateField;
        
        private DecimalValue maxTaxableAmountField;
        
        private DecimalValue minTaxableAmountField;
        
        private StringValue reportingGroupField;
        
        private IntValue revisionIDField;
        
        private DateTimeValue startDateField;
        
        private StringValue taxIDField;
        
        private DecimalValue taxRateField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public DecimalValue DeductibleTaxRate {
            get {
                return this.deductibleTaxRateField;
            }
            set {
                this.deductibleTaxRateField = value;
                this.RaisePropertyChanged("DeductibleTaxRate");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public DecimalValue MaxTaxableAmount {
            get {
                return this.maxTaxableAmountField;
            }
            set {
                this.maxTaxableAmountField = value;
                this.RaisePropertyChanged("MaxTaxableAmount");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public DecimalValue MinTaxableAmount {
            get {
                return this.minTaxableAmountField;
            }
            set {
                this.minTaxableAmountField = value;
                this.RaisePropertyChanged("MinTaxableAmount");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public StringValue ReportingGroup {
            get {
                return this.reportingGroupField;
            }
            set {
                this.reportingGroupField = value;
                this.RaisePropertyChanged("ReportingGroup");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public IntValue RevisionID {
            get {
                return this.revisionIDField;
            }
            set {
                this.revisionIDField = value;
                this.RaisePropertyChanged("RevisionID");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public DateTimeValue StartDate {
            get {
                return this.startDateField;
            }
            set {
                this.startDateField = value;
                this.RaisePropertyChanged("StartDate");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public StringValue TaxID {
            get {
                return this.taxIDField;
            }
            set {
                this.taxIDField = value;
                this.RaisePropertyChanged("TaxID");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public DecimalValue TaxRate {
            get {
                return this.taxRateField;
            }
            set {
                this.taxRateField = value;
                this.RaisePropertyChanged("TaxRate");
            }
        }
    }
}
