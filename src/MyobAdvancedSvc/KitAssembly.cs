namespace Dalrilia.Model.MyobAdvancedSvc {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.acumatica.com/entity/3/Default/17.200.001/")]
    public class KitAssembly : Entity {
        private KitAssemblyAllocation[] allocationsField;
        private DateTimeValue dateField;
        private StringValue descriptionField;
        private BooleanValue holdField;
        private StringValue kitInventoryIDField;
        private StringValue locationIDField;
        private KitAssemblyNonStockComponent[] nonStockComponentsField;
        private StringValue postPeriodField;
        private DecimalValue qtyField;
        private StringValue reasonCodeField;
        private StringValue referenceNbrField;
        private StringValue revisionField;
        private StringValue statusField;
        private KitAssemblyStockComponent[] stockComponentsField;
        private StringValue subitemField;
        private StringValue typeField;
        private StringValue uOMField;
        private StringValue warehouseIDField;
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true, Order=0)]
        public KitAssemblyAllocation[] Allocations {
            get {
                return this.allocationsField;
            }
            set {
                this.allocationsField = value;
                RaisePropertyChanged("Allocations");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public DateTimeValue Date {
            get {
                return this.dateField;
            }
            set {
                this.dateField = value;
                RaisePropertyChanged("Date");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public StringValue Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
                RaisePropertyChanged("Description");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public BooleanValue Hold {
            get {
                return this.holdField;
            }
            set {
                this.holdField = value;
                RaisePropertyChanged("Hold");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public StringValue KitInventoryID {
            get {
                return this.kitInventoryIDField;
            }
            set {
                this.kitInventoryIDField = value;
                RaisePropertyChanged("KitInventoryID");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public StringValue LocationID {
            get {
                return this.locationIDField;
            }
            set {
                this.locationIDField = value;
                RaisePropertyChanged("LocationID");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true, Order=6)]
        public KitAssemblyNonStockComponent[] NonStockComponents {
            get {
                return this.nonStockComponentsField;
            }
            set {
                this.nonStockComponentsField = value;
                RaisePropertyChanged("NonStockComponents");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public StringValue PostPeriod {
            get {
                return this.postPeriodField;
            }
            set {
                this.postPeriodField = value;
                RaisePropertyChanged("PostPeriod");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public DecimalValue Qty {
            get {
                return this.qtyField;
            }
            set {
                this.qtyField = value;
                RaisePropertyChanged("Qty");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public StringValue ReasonCode {
            get {
                return this.reasonCodeField;
            }
            set {
                this.reasonCodeField = value;
                RaisePropertyChanged("ReasonCode");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        public StringValue ReferenceNbr {
            get {
                return this.referenceNbrField;
            }
            set {
                this.referenceNbrField = value;
                RaisePropertyChanged("ReferenceNbr");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        public StringValue Revision
        {
            get
            {
                return this.revisionField;
            }
            set
            {
                this.revisionField = value;
                RaisePropertyChanged("Revision");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        public StringValue Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
                RaisePropertyChanged("Status");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true, Order=13)]
        public KitAssemblyStockComponent[] StockComponents {
            get {
                return this.stockComponentsField;
            }
            set {
                this.stockComponentsField = value;
                RaisePropertyChanged("StockComponents");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=14)]
        public StringValue Subitem {
            get {
                return this.subitemField;
            }
            set {
                this.subitemField = value;
                RaisePropertyChanged("Subitem");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=15)]
        public StringValue Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
                RaisePropertyChanged("Type");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=16)]
        public StringValue UOM {
            get {
                return this.uOMField;
            }
            set {
                this.uOMField = value;
                RaisePropertyChanged("UOM");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=17)]
        public StringValue WarehouseID {
            get {
                return this.warehouseIDField;
            }
            set {
                this.warehouseIDField = value;
                RaisePropertyChanged("WarehouseID");
            }
        }
    }
}
