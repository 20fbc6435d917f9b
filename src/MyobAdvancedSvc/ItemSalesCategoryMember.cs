namespace Dalrilia.Model.MyobAdvancedSvc
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.acumatica.com/entity/3/Default/17.200.001/")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ItemSalesCategoryMember : Entity
    {
        private StringValue descriptionField;

        private StringValue inventoryIDField;

        private StringValue itemClassField;

        private StringValue itemStatusField;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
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

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public StringValue InventoryID
        {
            get
            {
                return this.inventoryIDField;
            }
            set
            {
                this.inventoryIDField = value;
                this.RaisePropertyChanged("InventoryID");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public StringValue ItemClass
        {
            get
            {
                return this.itemClassField;
            }
            set
            {
                this.itemClassField = value;
                this.RaisePropertyChanged("ItemClass");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public StringValue ItemStatus
        {
            get
            {
                return this.itemStatusField;
            }
            set
            {
                this.itemStatusField = value;
                this.RaisePropertyChanged("ItemStatus");
            }
        }
    }
}
