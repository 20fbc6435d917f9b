using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Dalrilia.Model.MyobAdvancedSvc {
    [GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://www.acumatica.com/entity/3/Default/17.200.001/")]
    public class FinancialPeriod : Entity {
        
        private DateTimeValue createdDateTimeField;
        
        private FinancialPeriodDetail[] detailsField;
        
        private StringValue financialYearField;
        
        private DateTimeValue lastModifiedDateTimeField;
        
        private ShortValue nbrOfPeriodsField;
        
        private DateTimeValue startDateField;
        
        private BooleanValue userDefinedPeriodsField;
        
        [XmlElementAttribute(IsNullable=true, Order=0)]
        public DateTimeValue CreatedDateTime {
            get {
                return this.createdDateTimeField;
            }
            set {
                this.createdDateTimeField = value;
                this.RaisePropertyChanged("CreatedDateTime");
            }
        }
        
        [XmlArrayAttribute(IsNullable=true, Order=1)]
        public FinancialPeriodDetail[] Details {
            get {
                return this.detailsField;
            }
            set {
                this.detailsField = value;
                this.RaisePropertyChanged("Details");
            }
        }
        
        [XmlElementAttribute(IsNullable=true, Order=2)]
        public StringValue FinancialYear {
            get {
                return this.financialYearField;
            }
            set {
                this.financialYearField = value;
                this.RaisePropertyChanged("FinancialYear");
            }
        }
        
        [XmlElementAttribute(IsNullable=true, Order=3)]
        public DateTimeValue LastModifiedDateTime {
            get {
                return this.lastModifiedDateTimeField;
            }
            set {
                this.lastModifiedDateTimeField = value;
                this.RaisePropertyChanged("LastModifiedDateTime");
            }
        }
        
        [XmlElementAttribute(IsNullable=true, Order=4)]
        public ShortValue NbrOfPeriods {
            get {
                return this.nbrOfPeriodsField;
            }
            set {
                this.nbrOfPeriodsField = value;
                this.RaisePropertyChanged("NbrOfPeriods");
            }
        }
        
        [XmlElementAttribute(IsNullable=true, Order=5)]
        public DateTimeValue StartDate {
            get {
                return this.startDateField;
            }
            set {
                this.startDateField = value;
                this.RaisePropertyChanged("StartDate");
            }
        }
        
        [XmlElementAttribute(IsNullable=true, Order=6)]
        public BooleanValue UserDefinedPeriods {
            get {
                return this.userDefinedPeriodsField;
            }
            set {
                this.userDefinedPeriodsField = value;
                this.RaisePropertyChanged("UserDefinedPeriods");
            }
        }
    }
}
