namespace Dalrilia.Model.MyobAdvancedSvc {
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.acumatica.com/entity/3/Default/17.200.001/")]
    public class ContractUsage : Entity {
        
        private ContractUsageTransactionDetail[] billedTransactionsField;
        
        private StringValue contractIDField;
        
        private StringValue postPeriodField;
        
        private ContractUsageTransactionDetail[] unbilledTransactionsField;

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true, Order=0)]
        public ContractUsageTransactionDetail[] BilledTransactions {
            get {
                return this.billedTransactionsField;
            }
            set {
                this.billedTransactionsField = value;
                this.RaisePropertyChanged("BilledTransactions");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public StringValue ContractID {
            get {
                return this.contractIDField;
            }
            set {
                this.contractIDField = value;
                this.RaisePropertyChanged("ContractID");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public StringValue PostPeriod {
            get {
                return this.postPeriodField;
            }
            set {
                this.postPeriodField = value;
                this.RaisePropertyChanged("PostPeriod");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true, Order=3)]
        public ContractUsageTransactionDetail[] UnbilledTransactions {
            get {
                return this.unbilledTransactionsField;
            }
            set {
                this.unbilledTransactionsField = value;
                this.RaisePropertyChanged("UnbilledTransactions");
            }
        }
    }
}
