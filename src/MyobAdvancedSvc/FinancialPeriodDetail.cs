namespace Dalrilia.Model.MyobAdvancedSvc
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.acumatica.com/entity/3/Default/17.200.001/")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class FinancialPeriodDetail : Entity
    {
        private BooleanValue activeField;

        private BooleanValue adjustmentPeriodField;

        private BooleanValue closedInAPField;

        private BooleanValue closedInARField;

        private BooleanValue closedInCAField;

        private BooleanValue closedInFAField;

        private BooleanValue closedInGLField;

        private BooleanValue closedInINField;

        private BooleanValue closedInPRField;

        private StringValue descriptionField;

        private DateTimeValue endDateField;

        private StringValue financialPeriodIDField;

        private IntValue lengthInDaysField;

        private StringValue periodNbrField;

        private DateTimeValue startDateField;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public BooleanValue Active
        {
            get
            {
                return this.activeField;
            }
            set
            {
                this.activeField = value;
                this.RaisePropertyChanged("Active");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public BooleanValue AdjustmentPeriod
        {
            get
            {
                return this.adjustmentPeriodField;
            }
            set
            {
                this.adjustmentPeriodField = value;
                this.RaisePropertyChanged("AdjustmentPeriod");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public BooleanValue ClosedInAP
        {
            get
            {
                return this.closedInAPField;
            }
            set
            {
                this.closedInAPField = value;
                this.RaisePropertyChanged("ClosedInAP");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public BooleanValue ClosedInAR
        {
            get
            {
                return this.closedInARField;
            }
            set
            {
                this.closedInARField = value;
                this.RaisePropertyChanged("ClosedInAR");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public BooleanValue ClosedInCA
        {
            get
            {
                return this.closedInCAField;
            }
            set
            {
                this.closedInCAField = value;
                this.RaisePropertyChanged("ClosedInCA");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public BooleanValue ClosedInFA
        {
            get
            {
                return this.closedInFAField;
            }
            set
            {
                this.closedInFAField = value;
                this.RaisePropertyChanged("ClosedInFA");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public BooleanValue ClosedInGL
        {
            get
            {
                return this.closedInGLField;
            }
            set
            {
                this.closedInGLField = value;
                this.RaisePropertyChanged("ClosedInGL");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public BooleanValue ClosedInIN
        {
            get
            {
                return this.closedInINField;
            }
            set
            {
                this.closedInINField = value;
                this.RaisePropertyChanged("ClosedInIN");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public BooleanValue ClosedInPR
        {
            get
            {
                return this.closedInPRField;
            }
            set
            {
                this.closedInPRField = value;
                this.RaisePropertyChanged("ClosedInPR");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public StringValue Description
        {
            get
            {
                return this.descriptionField;
            }
            set
            {
                this.descriptionField = value;
                this.RaisePropertyChanged("Description");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        public DateTimeValue EndDate
        {
            get
            {
                return this.endDateField;
            }
            set
            {
                this.endDateField = value;
                this.RaisePropertyChanged("EndDate");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        public StringValue FinancialPeriodID
        {
            get
            {
                return this.financialPeriodIDField;
            }
            set
            {
                this.financialPeriodIDField = value;
                this.RaisePropertyChanged("FinancialPeriodID");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        public IntValue LengthInDays
        {
            get
            {
                return this.lengthInDaysField;
            }
            set
            {
                this.lengthInDaysField = value;
                this.RaisePropertyChanged("LengthInDays");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
        public StringValue PeriodNbr
        {
            get
            {
                return this.periodNbrField;
            }
            set
            {
                this.periodNbrField = value;
                this.RaisePropertyChanged("PeriodNbr");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=14)]
        public DateTimeValue StartDate
        {
            get
            {
                return this.startDateField;
            }
            set
            {
                this.startDateField = value;
                this.RaisePropertyChanged("StartDate");
            }
        }
    }
}
