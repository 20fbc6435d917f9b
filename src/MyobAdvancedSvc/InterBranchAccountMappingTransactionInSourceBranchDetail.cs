namespace Dalrilia.Model.MyobAdvancedSvc
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.acumatica.com/entity/3/Default/17.200.001/")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class InterBranchAccountMappingTransactionInSourceBranchDetail : Entity
    {
        private StringValue accountFromField;

        private StringValue accountToField;

        private IntValue branchIDField;

        private StringValue destinationBranchField;

        private IntValue lineNbrField;

        private StringValue offsetAccountField;

        private StringValue offsetSubaccountField;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public StringValue AccountFrom
        {
            get
            {
                return this.accountFromField;
            }
            set
            {
                this.accountFromField = value;
                this.RaisePropertyChanged("AccountFrom");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public StringValue AccountTo
        {
            get
            {
                return this.accountToField;
            }
            set
            {
                this.accountToField = value;
                this.RaisePropertyChanged("AccountTo");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public IntValue BranchID
        {
            get
            {
                return this.branchIDField;
            }
            set
            {
                this.branchIDField = value;
                this.RaisePropertyChanged("BranchID");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public StringValue DestinationBranch
        {
            get
            {
                return this.destinationBranchField;
            }
            set
            {
                this.destinationBranchField = value;
                this.RaisePropertyChanged("DestinationBranch");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public IntValue LineNbr
        {
            get
            {
                return this.lineNbrField;
            }
            set
            {
                this.lineNbrField = value;
                this.RaisePropertyChanged("LineNbr");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public StringValue OffsetAccount
        {
            get
            {
                return this.offsetAccountField;
            }
            set
            {
                this.offsetAccountField = value;
                this.RaisePropertyChanged("OffsetAccount");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public StringValue OffsetSubaccount
        {
            get
            {
                return this.offsetSubaccountField;
            }
            set
            {
                this.offsetSubaccountField = value;
                this.RaisePropertyChanged("OffsetSubaccount");
            }
        }
    }
}
