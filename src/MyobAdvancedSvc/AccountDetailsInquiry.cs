namespace Dalrilia.Model.MyobAdvancedSvc {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.acumatica.com/entity/3/Default/17.200.001/")]
    public class AccountDetailsInquiry : Entity {
        
        private StringValue accountField;
        
        private DecimalValue beginingBalanceField;
        
        private StringValue branchField;
        
        private DecimalValue endingBalanceField;
        
        private DateTimeValue fromDateField;
        
        private StringValue fromPeriodField;
        
        private BooleanValue includeReclassifiedField;
        
        private BooleanValue includeUnpostedField;
        
        private BooleanValue includeUnreleasedField;
        
        private StringValue ledgerField;
        
        private DateTimeValue periodEndDateField;
        
        private DateTimeValue periodStartDateField;
        
        private AccountDetailsRow[] resultsField;
        
        private StringValue subaccountField;
        
        private DateTimeValue toDateField;
        
        private StringValue toPeriodField;
        
        private DecimalValue turnoverField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public StringValue Account {
            get {
                return this.accountField;
            }
            set {
                this.accountField = value;
                this.RaisePropertyChanged("Account");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public DecimalValue BeginingBalance {
            get {
                return this.beginingBalanceField;
            }
            set {
                this.beginingBalanceField = value;
                this.RaisePropertyChanged("BeginingBalance");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public StringValue Branch {
            get {
                return this.branchField;
            }
            set {
                this.branchField = value;
                this.RaisePropertyChanged("Branch");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public DecimalValue EndingBalance {
            get {
                return this.endingBalanceField;
            }
            set {
                this.endingBalanceField = value;
                this.RaisePropertyChanged("EndingBalance");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public DateTimeValue FromDate {
            get {
                return this.fromDateField;
            }
            set {
                this.fromDateField = value;
                this.RaisePropertyChanged("FromDate");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public StringValue FromPeriod {
            get {
                return this.fromPeriodField;
            }
            set {
                this.fromPeriodField = value;
                this.RaisePropertyChanged("FromPeriod");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public BooleanValue IncludeReclassified {
            get {
                return this.includeReclassifiedField;
            }
            set {
                this.includeReclassifiedField = value;
                this.RaisePropertyChanged("IncludeReclassified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public BooleanValue IncludeUnposted {
            get {
                return this.includeUnpostedField;
            }
            set {
                this.includeUnpostedField = value;
                this.RaisePropertyChanged("IncludeUnposted");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public BooleanValue IncludeUnreleased {
            get {
                return this.includeUnreleasedField;
            }
            set {
                this.includeUnreleasedField = value;
                this.RaisePropertyChanged("IncludeUnreleased");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public StringValue Ledger {
            get {
                return this.ledgerField;
            }
            set {
                this.ledgerField = value;
                this.RaisePropertyChanged("Ledger");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        public DateTimeValue PeriodEndDate {
            get {
                return this.periodEndDateField;
            }
            set {
                this.periodEndDateField = value;
                this.RaisePropertyChanged("PeriodEndDate");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        public DateTimeValue PeriodStartDate {
            get {
                return this.periodStartDateField;
            }
            set {
                this.periodStartDateField = value;
                this.RaisePropertyChanged("PeriodStartDate");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true, Order=12)]
        public AccountDetailsRow[] Results {
            get {
                return this.resultsField;
            }
            set {
                this.resultsField = value;
                this.RaisePropertyChanged("Results");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
        public StringValue Subaccount {
            get {
                return this.subaccountField;
            }
            set {
                this.subaccountField = value;
                this.RaisePropertyChanged("Subaccount");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=14)]
        public DateTimeValue ToDate {
            get {
                return this.toDateField;
            }
            set {
                this.toDateField = value;
                this.RaisePropertyChanged("ToDate");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=15)]
        public StringValue ToPeriod {
            get {
                return this.toPeriodField;
            }
            set {
                this.toPeriodField = value;
                this.RaisePropertyChanged("ToPeriod");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=16)]
        public DecimalValue Turnover {
            get {
                return this.turnoverField;
            }
            set {
                this.turnoverField = value;
                this.RaisePropertyChanged("Turnover");
            }
        }
    }
}
