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
    public class InterBranchAccountMapping : Entity {
        
        private StringValue originatingBranchField;
        
        private StringValue postingLedgerField;
        
        private InterBranchAccountMappingTransactionInDestinationBranchDetail[] transactionsInDestinationBranchField;
        
        private InterBranchAccountMappingTransactionInSourceBranchDetail[] transactionsInSourceBranchField;
        
        [XmlElementAttribute(IsNullable=true, Order=0)]
        public StringValue OriginatingBranch {
            get {
                return this.originatingBranchField;
            }
            set {
                this.originatingBranchField = value;
                this.RaisePropertyChanged("OriginatingBranch");
            }
        }
        
        [XmlElementAttribute(IsNullable=true, Order=1)]
        public StringValue PostingLedger {
            get {
                return this.postingLedgerField;
            }
            set {
                this.postingLedgerField = value;
                this.RaisePropertyChanged("PostingLedger");
            }
        }
        
        [XmlArrayAttribute(IsNullable=true, Order=2)]
        public InterBranchAccountMappingTransactionInDestinationBranchDetail[] TransactionsInDestinationBranch {
            get {
                return this.transactionsInDestinationBranchField;
            }
            set {
                this.transactionsInDestinationBranchField = value;
                this.RaisePropertyChanged("TransactionsInDestinationBranch");
            }
        }
        
        [XmlArrayAttribute(IsNullable=true, Order=3)]
        public InterBranchAccountMappingTransactionInSourceBranchDetail[] TransactionsInSourceBranch {
            get {
                return this.transactionsInSourceBranchField;
            }
            set {
                this.transactionsInSourceBranchField = value;
                this.RaisePropertyChanged("TransactionsInSourceBranch");
            }
        }
    }
}
