namespace Dalrilia.Model.MyobAdvancedSvc
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.acumatica.com/entity/3/Default/17.200.001/")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class InventorySummaryRow : Entity
    {
        private StringValue baseUOMField;

        private DecimalValue estimatedTotalCostField;

        private DecimalValue estimatedUnitCostField;

        private DateTimeValue expirationDateField;

        private StringValue locationIDField;

        private StringValue lotSerialNbrField;

        private DecimalValue qtyAvailableField;

        private DecimalValue qtyAvailableForShipmentField;

        private DecimalValue qtyNotAvailableField;

        private DecimalValue qtyOnHandField;

        private StringValue subitemField;

        private StringValue warehouseIDField;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public StringValue BaseUOM
        {
            get
            {
                return this.baseUOMField;
            }
            set
            {
                this.baseUOMField = value;
                this.RaisePropertyChanged("BaseUOM");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public DecimalValue EstimatedTotalCost
        {
            get
            {
                return this.estimatedTotalCostField;
            }
            set
            {
                this.estimatedTotalCostField = value;
                this.RaisePropertyChanged("EstimatedTotalCost");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public DecimalValue EstimatedUnitCost
        {
            get
            {
                return this.estimatedUnitCostField;
            }
            set
            {
                this.estimatedUnitCostField = value;
                this.RaisePropertyChanged("EstimatedUnitCost");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public DateTimeValue ExpirationDate
        {
            get
            {
                return this.expirationDateField;
            }
            set
            {
                this.expirationDateField = value;
                this.RaisePropertyChanged("ExpirationDate");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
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

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public StringValue LotSerialNbr
        {
            get
            {
                return this.lotSerialNbrField;
            }
            set
            {
                this.lotSerialNbrField = value;
                this.RaisePropertyChanged("LotSerialNbr");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public DecimalValue QtyAvailable
        {
            get
            {
                return this.qtyAvailableField;
            }
            set
            {
                this.qtyAvailableField = value;
                this.RaisePropertyChanged("QtyAvailable");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public DecimalValue QtyAvailableForShipment
        {
            get
            {
                return this.qtyAvailableForShipmentField;
            }
            set
            {
                this.qtyAvailableForShipmentField = value;
                this.RaisePropertyChanged("QtyAvailableForShipment");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public DecimalValue QtyNotAvailable
        {
            get
            {
                return this.qtyNotAvailableField;
            }
            set
            {
                this.qtyNotAvailableField = value;
                this.RaisePropertyChanged("QtyNotAvailable");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public DecimalValue QtyOnHand
        {
            get
            {
                return this.qtyOnHandField;
            }
            set
            {
                this.qtyOnHandField = value;
                this.RaisePropertyChanged("QtyOnHand");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        public StringValue Subitem
        {
            get
            {
                return this.subitemField;
            }
            set
            {
                this.subitemField = value;
                this.RaisePropertyChanged("Subitem");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        public StringValue WarehouseID
        {
            get
            {
                return this.warehouseIDField;
            }
            set
            {
                this.warehouseIDField = value;
                this.RaisePropertyChanged("WarehouseID");
            }
        }
    }
}
