namespace Dalrilia.Model.MyobAdvancedSvc {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.acumatica.com/entity/3/Default/17.200.001/")]
    public class AccountBySubaccountRow : Entity {
        
        private DecimalValue beginingBalanceField;
        
        private DecimalValue creditTotalField;
        
        private DecimalValue currencyBeginingBalanceField;
        
        private DecimalValue currencyCreditTotalField;
        
        private DecimalValue currencyDebitTotalField;
        
        private DecimalValue currencyEndingBalanceField;
        
        private StringValue currencyIDField;
        
        private DecimalValue currencyPtdTotalField;
        
        private DecimalValue debitTotalField;
        
        private DecimalValue endingBalanceField;
        
        private IntValue ledgerIDField;
        
        private DecimalValue ptdTotalField;
        
        private StringValue subaccountField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public DecimalValue BeginingBalance {
            get {
                return this.beginingBalanceField;
            }
            set {
                this.beginingBalanceField = value;
                this.RaisePropertyChanged("BeginingBalance");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public DecimalValue CreditTotal {
            get {
                return this.creditTotalField;
            }
            set {
                this.creditTotalField = value;
                this.RaisePropertyChanged("CreditTotal");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public DecimalValue CurrencyBeginingBalance {
            get {
                return this.currencyBeginingBalanceField;
            }
            set {
                this.currencyBeginingBalanceField = value;
                this.RaisePropertyChanged("CurrencyBeginingBalance");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public DecimalValue CurrencyCreditTotal {
            get {
                return this.currencyCreditTotalField;
            }
            set {
                this.currencyCreditTotalField = value;
                this.RaisePropertyChanged("CurrencyCreditTotal");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public DecimalValue CurrencyDebitTotal {
            get {
                return this.currencyDebitTotalField;
            }
            set {
                this.currencyDebitTotalField = value;
                this.RaisePropertyChanged("CurrencyDebitTotal");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public DecimalValue CurrencyEndingBalance {
            get {
                return this.currencyEndingBalanceField;
            }
            set {
                this.currencyEndingBalanceField = value;
                this.RaisePropertyChanged("CurrencyEndingBalance");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public StringValue CurrencyID {
            get {
                return this.currencyIDField;
            }
            set {
                this.currencyIDField = value;
                this.RaisePropertyChanged("CurrencyID");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public DecimalValue CurrencyPtdTotal {
            get {
                return this.currencyPtdTotalField;
            }
            set {
                this.currencyPtdTotalField = value;
                this.RaisePropertyChanged("CurrencyPtdTotal");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public DecimalValue DebitTotal {
            get {
                return this.debitTotalField;
            }
            set {
                this.debitTotalField = value;
                this.RaisePropertyChanged("DebitTotal");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public DecimalValue EndingBalance {
            get {
                return this.endingBalanceField;
            }
            set {
                this.endingBalanceField = value;
                this.RaisePropertyChanged("EndingBalance");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        public IntValue LedgerID {
            get {
                return this.ledgerIDField;
            }
            set {
                this.ledgerIDField = value;
                this.RaisePropertyChanged("LedgerID");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        public DecimalValue PtdTotal {
            get {
                return this.ptdTotalField;
            }
            set {
                this.ptdTotalField = value;
                this.RaisePropertyChanged("PtdTotal");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        public StringValue Subaccount {
            get {
                return this.subaccountField;
            }
            set {
                this.subaccountField = value;
                this.RaisePropertyChanged("Subaccount");
            }
        }
    }
}
