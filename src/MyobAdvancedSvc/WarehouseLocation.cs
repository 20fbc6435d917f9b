namespace Dalrilia.Model.MyobAdvancedSvc
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.acumatica.com/entity/3/Default/17.200.001/")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class WarehouseLocation : Entity
    {
        private BooleanValue activeField;

        private BooleanValue assemblyAllowedField;

        private StringValue descriptionField;

        private StringValue locationIDField;

        private ShortValue pickPriorityField;

        private BooleanValue receiptsAllowedField;

        private BooleanValue salesAllowedField;

        private BooleanValue transfersAllowedField;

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
        public BooleanValue AssemblyAllowed
        {
            get
            {
                return this.assemblyAllowedField;
            }
            set
            {
                this.assemblyAllowedField = value;
                this.RaisePropertyChanged("AssemblyAllowed");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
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

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public StringValue LocationID
        {
            get
            {
                return this.locationIDField;
            }
            set
            {
                this.locationIDField = value;
                this.RaisePropertyChanged("LocationID");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public ShortValue PickPriority
        {
            get
            {
                return this.pickPriorityField;
            }
            set
            {
                this.pickPriorityField = value;
                this.RaisePropertyChanged("PickPriority");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public BooleanValue ReceiptsAllowed
        {
            get
            {
                return this.receiptsAllowedField;
            }
            set
            {
                this.receiptsAllowedField = value;
                this.RaisePropertyChanged("ReceiptsAllowed");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public BooleanValue SalesAllowed
        {
            get
            {
                return this.salesAllowedField;
            }
            set
            {
                this.salesAllowedField = value;
                this.RaisePropertyChanged("SalesAllowed");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public BooleanValue TransfersAllowed
        {
            get
            {
                return this.transfersAllowedField;
            }
            set
            {
                this.transfersAllowedField = value;
                this.RaisePropertyChanged("TransfersAllowed");
            }
        }
    }
}
