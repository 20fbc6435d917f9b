namespace Dalrilia.Model.MyobAdvancedSvc {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.acumatica.com/entity/3/Default/17.200.001/")]
    public class PurchaseOrder : Entity {
        private DecimalValue controlTotalField;
        private StringValue currencyIDField;
        private DateTimeValue dateField;
        private StringValue descriptionField;
        private PurchaseOrderDetail[] detailsField;
        private BooleanValue holdField;
        private DecimalValue lineTotalField;
        private StringValue locationField;
        private StringValue orderNbrField;
        private DecimalValue orderTotalField;
        private StringValue ownerField;
        private DateTimeValue promisedOnField;
        private ShippingInstructions shippingInstructionsField;
        private StringValue statusField;
        private DecimalValue taxTotalField;
        private StringValue typeField;
        private StringValue vendorIDField;
        private StringValue vendorRefField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public DecimalValue ControlTotal {
            get {
                return this.controlTotalField;
            }
            set {
                this.controlTotalField = value;
                RaisePropertyChanged("ControlTotal");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public StringValue CurrencyID {
            get {
                return this.currencyIDField;
            }
            set {
                this.currencyIDField = value;
                RaisePropertyChanged("CurrencyID");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public DateTimeValue Date {
            get {
                return this.dateField;
            }
            set {
                this.dateField = value;
                RaisePropertyChanged("Date");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public StringValue Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
                RaisePropertyChanged("Description");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true, Order=4)]
        public PurchaseOrderDetail[] Details {
            get {
                return this.detailsField;
            }
            set {
                this.detailsField = value;
                RaisePropertyChanged("Details");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public BooleanValue Hold {
            get {
                return this.holdField;
            }
            set {
                this.holdField = value;
                RaisePropertyChanged("Hold");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public DecimalValue LineTotal {
            get {
                return this.lineTotalField;
            }
            set {
                this.lineTotalField = value;
                RaisePropertyChanged("LineTotal");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public StringValue Location {
            get {
                return this.locationField;
            }
            set {
                this.locationField = value;
                RaisePropertyChanged("Location");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public StringValue OrderNbr {
            get {
                return this.orderNbrField;
            }
            set {
                this.orderNbrField = value;
                RaisePropertyChanged("OrderNbr");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public DecimalValue OrderTotal {
            get {
                return this.orderTotalField;
            }
            set {
                this.orderTotalField = value;
                RaisePropertyChanged("OrderTotal");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        public StringValue Owner {
            get {
                return this.ownerField;
            }
            set {
                this.ownerField = value;
                RaisePropertyChanged("Owner");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        public DateTimeValue PromisedOn {
            get {
                return this.promisedOnField;
            }
            set {
                this.promisedOnField = value;
                RaisePropertyChanged("PromisedOn");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        public ShippingInstructions ShippingInstructions {
            get {
                return this.shippingInstructionsField;
            }
            set {
                this.shippingInstructionsField = value;
                RaisePropertyChanged("ShippingInstructions");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
        public StringValue Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
                RaisePropertyChanged("Status");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=14)]
        public DecimalValue TaxTotal {
            get {
                return this.taxTotalField;
            }
            set {
                this.taxTotalField = value;
                RaisePropertyChanged("TaxTotal");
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
        public StringValue VendorID {
            get {
                return this.vendorIDField;
            }
            set {
                this.vendorIDField = value;
                RaisePropertyChanged("VendorID");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=17)]
        public StringValue VendorRef {
            get {
                return this.vendorRefField;
            }
            set {
                this.vendorRefField = value;
                RaisePropertyChanged("VendorRef");
            }
        }
    }
}
