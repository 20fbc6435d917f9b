namespace Dalrilia.Model.MyobAdvancedSvc {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.acumatica.com/entity/3/Default/17.200.001/")]
    public class ShippingInstructions : Entity {
        private StringValue shippingDestinationTypeField;
        private StringValue shippingLocationField;
        private StringValue shipToField;
        private Address shipToAddressField;
        private BooleanValue shipToAddressOverrideField;
        private BooleanValue shipToAddressValidatedField;
        private DocContact shipToContactField;
        private BooleanValue shipToContactOverrideField;
        private StringValue warehouseField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public StringValue ShippingDestinationType {
            get {
                return this.shippingDestinationTypeField;
            }
            set {
                this.shippingDestinationTypeField = value;
                RaisePropertyChanged("ShippingDestinationType");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public StringValue ShippingLocation {
            get {
                return this.shippingLocationField;
            }
            set {
                this.shippingLocationField = value;
                RaisePropertyChanged("ShippingLocation");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public StringValue ShipTo {
            get {
                return this.shipToField;
            }
            set {
                this.shipToField = value;
                RaisePropertyChanged("ShipTo");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public Address ShipToAddress {
            get {
                return this.shipToAddressField;
            }
            set {
                this.shipToAddressField = value;
                RaisePropertyChanged("ShipToAddress");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public BooleanValue ShipToAddressOverride {
            get {
                return this.shipToAddressOverrideField;
            }
            set {
                this.shipToAddressOverrideField = value;
                RaisePropertyChanged("ShipToAddressOverride");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public BooleanValue ShipToAddressValidated {
            get {
                return this.shipToAddressValidatedField;
            }
            set {
                this.shipToAddressValidatedField = value;
                RaisePropertyChanged("ShipToAddressValidated");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public DocContact ShipToContact {
            get {
                return this.shipToContactField;
            }
            set {
                this.shipToContactField = value;
                RaisePropertyChanged("ShipToContact");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public BooleanValue ShipToContactOverride {
            get {
                return this.shipToContactOverrideField;
            }
            set {
                this.shipToContactOverrideField = value;
                RaisePropertyChanged("ShipToContactOverride");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public StringValue Warehouse {
            get {
                return this.warehouseField;
            }
            set {
                this.warehouseField = value;
                RaisePropertyChanged("Warehouse");
            }
        }
    }
}
