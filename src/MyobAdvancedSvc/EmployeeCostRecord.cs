namespace Dalrilia.Model.MyobAdvancedSvc {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.acumatica.com/entity/3/Default/17.200.001/")]
    public class EmployeeCostRecord : Entity {
        
        private DecimalValue annualSalaryAmountField;
        
        private DateTimeValue effectiveDateField;
        
        private DecimalValue hourlyRateField;
        
        private DecimalValue regularHoursPerWeekField;
        
        private StringValue typeOfEmploymentField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public DecimalValue AnnualSalaryAmount {
            get {
                return this.annualSalaryAmountField;
            }
            set {
                this.annualSalaryAmountField = value;
                this.RaisePropertyChanged("AnnualSalaryAmount");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public DateTimeValue EffectiveDate {
            get {
                return this.effectiveDateField;
            }
            set {
                this.effectiveDateField = value;
                this.RaisePropertyChanged("EffectiveDate");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public DecimalValue HourlyRate {
            get {
                return this.hourlyRateField;
            }
            set {
                this.hourlyRateField = value;
                this.RaisePropertyChanged("HourlyRate");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public DecimalValue RegularHoursPerWeek {
            get {
                return this.regularHoursPerWeekField;
            }
            set {
                this.regularHoursPerWeekField = value;
                this.RaisePropertyChanged("RegularHoursPerWeek");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public StringValue TypeOfEmployment {
            get {
                return this.typeOfEmploymentField;
            }
            set {
                this.typeOfEmploymentField = value;
                this.RaisePropertyChanged("TypeOfEmployment");
            }
        }
    }
}
