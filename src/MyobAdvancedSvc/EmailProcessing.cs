namespace Dalrilia.Model.MyobAdvancedSvc {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.acumatica.com/entity/3/Default/17.200.001/")]
    public class EmailProcessing : Entity {
        
        private IntValue accountField;
        
        private StringValue accountEmailAccountIDField;
        
        private BooleanValue assignedToMeField;
        
        private StringValue assignedToOwnerField;
        
        private BooleanValue includeFailedField;
        
        private EmailProcessingRow[] resultField;
        
        private StringValue typeField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public IntValue Account {
            get {
                return this.accountField;
            }
            set {
                this.accountField = value;
                this.RaisePropertyChanged("Account");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public StringValue AccountEmailAccountID {
            get {
                return this.accountEmailAccountIDField;
            }
            set {
                this.accountEmailAccountIDField = value;
                this.RaisePropertyChanged("AccountEmailAccountID");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public BooleanValue AssignedToMe {
            get {
                return this.assignedToMeField;
            }
            set {
                this.assignedToMeField = value;
                this.RaisePropertyChanged("AssignedToMe");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public StringValue AssignedToOwner {
            get {
                return this.assignedToOwnerField;
            }
            set {
                this.assignedToOwnerField = value;
                this.RaisePropertyChanged("AssignedToOwner");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public BooleanValue IncludeFailed {
            get {
                return this.includeFailedField;
            }
            set {
                this.includeFailedField = value;
                this.RaisePropertyChanged("IncludeFailed");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true, Order=5)]
        public EmailProcessingRow[] Result {
            get {
                return this.resultField;
            }
            set {
                this.resultField = value;
                this.RaisePropertyChanged("Result");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public StringValue Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
                this.RaisePropertyChanged("Type");
            }
        }
    }
}
