namespace Dalrilia.Model.MyobAdvancedSvc {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.acumatica.com/entity/3/Default/17.200.001/")]
    public partial class FinancialYear : Entity {
        
        private BooleanValue adjustToPeriodStartField;

        private BooleanValue belongsToNextYearField;

        private DateTimeValue createdDateTimeField;

        private StringValue dayOfWeekField;

        private FinancialYearPeriodDetail[] detailsField;

        private DateTimeValue financialYearStartsOnField;

        private StringValue firstFinancialYearField;

        private DateTimeValue firstPeriodStartDateField;

        private BooleanValue hasAdjustmentPeriodField;

        private DateTimeValue lastModifiedDateTimeField;

        private ShortValue lengthOfFinancialPeriodInDaysField;

        private ShortValue nbrOfFinancialPeriodsField;

        private StringValue periodsStartDayOfWeekField;

        private StringValue periodTypeField;

        private BooleanValue userDefinedPeriodsField;

        private StringValue yearEndCalculationMethodField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public BooleanValue AdjustToPeriodStart {
            get {
                return this.adjustToPeriodStartField;
            }
            set {
                this.adjustToPeriodStartField = value;
                this.RaisePropertyChanged("AdjustToPeriodStart");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public BooleanValue BelongsToNextYear {
            get {
                return this.belongsToNextYearField;
            }
            set {
                this.belongsToNextYearField = value;
                this.RaisePropertyChanged("BelongsToNextYear");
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
        public StringValue DayOfWeek {
            get {
                return this.dayOfWeekField;
            }
            set {
                this.dayOfWeekField = value;
                this.RaisePropertyChanged("DayOfWeek");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true, Order=4)]
        public FinancialYearPeriodDetail[] Details {
            get {
                return this.detailsField;
            }
            set {
                this.detailsField = value;
                this.RaisePropertyChanged("Details");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public DateTimeValue FinancialYearStartsOn {
            get {
                return this.financialYearStartsOnField;
            }
            set {
                this.financialYearStartsOnField = value;
                this.RaisePropertyChanged("FinancialYearStartsOn");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public StringValue FirstFinancialYear {
            get {
                return this.firstFinancialYearField;
            }
            set {
                this.firstFinancialYearField = value;
                this.RaisePropertyChanged("FirstFinancialYear");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public DateTimeValue FirstPeriodStartDate {
            get {
                return this.firstPeriodStartDateField;
            }
            set {
                this.firstPeriodStartDateField = value;
                this.RaisePropertyChanged("FirstPeriodStartDate");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public BooleanValue HasAdjustmentPeriod {
            get {
                return this.hasAdjustmentPeriodField;
            }
            set {
                this.hasAdjustmentPeriodField = value;
                this.RaisePropertyChanged("HasAdjustmentPeriod");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        public ShortValue LengthOfFinancialPeriodInDays {
            get {
                return this.lengthOfFinancialPeriodInDaysField;
            }
            set {
                this.lengthOfFinancialPeriodInDaysField = value;
                this.RaisePropertyChanged("LengthOfFinancialPeriodInDays");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        public ShortValue NbrOfFinancialPeriods {
            get {
                return this.nbrOfFinancialPeriodsField;
            }
            set {
                this.nbrOfFinancialPeriodsField = value;
                this.RaisePropertyChanged("NbrOfFinancialPeriods");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        public StringValue PeriodsStartDayOfWeek {
            get {
                return this.periodsStartDayOfWeekField;
            }
            set {
                this.periodsStartDayOfWeekField = value;
                this.RaisePropertyChanged("PeriodsStartDayOfWeek");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
        public StringValue PeriodType {
            get {
                return this.periodTypeField;
            }
            set {
                this.periodTypeField = value;
                this.RaisePropertyChanged("PeriodType");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=14)]
        public BooleanValue UserDefinedPeriods {
            get {
                return this.userDefinedPeriodsField;
            }
            set {
                this.userDefinedPeriodsField = value;
                this.RaisePropertyChanged("UserDefinedPeriods");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=15)]
        public StringValue YearEndCalculationMethod {
            get {
                return this.yearEndCalculationMethodField;
            }
            set {
                this.yearEndCalculationMethodField = value;
                this.RaisePropertyChanged("YearEndCalculationMethod");
            }
        }
    }
}
