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
    public class VendorPricesInquiry : Entity {
        
        private StringValue inventoryIDField;
        
        private StringValue itemClassField;
        
        private StringValue productManagerField;
        
        private StringValue productWorkgroupField;
        
        private StringValue vendorField;
        
        private VendorPriceDetail[] vendorPriceDetailsField;
        
        [XmlElementAttribute(IsNullable=true, Order=0)]
        public StringValue InventoryID {
            get {
                return this.inventoryIDField;
            }
            set {
                this.inventoryIDField = value;
                this.RaisePropertyChanged("InventoryID");
            }
        }
        
        [XmlElementAttribute(IsNullable=true, Order=1)]
        public StringValue ItemClass {
            get {
                return this.itemClassField;
            }
            set {
                this.itemClassField = value;
                this.RaisePropertyChanged("ItemClass");
            }
        }
        
        [XmlElementAttribute(IsNullable=true, Order=2)]
        public StringValue ProductManager {
            get {
                return this.productManagerField;
            }
            set {
                this.productManagerField = value;
                this.RaisePropertyChanged("ProductManager");
            }
        }
        
        [XmlElementAttribute(IsNullable=true, Order=3)]
        public StringValue ProductWorkgroup {
            get {
                return this.productWorkgroupField;
            }
            set {
                this.productWorkgroupField = value;
                this.RaisePropertyChanged("ProductWorkgroup");
            }
        }
        
        [XmlElementAttribute(IsNullable=true, Order=4)]
        public StringValue Vendor {
            get {
                return this.vendorField;
            }
            set {
                this.vendorField = value;
                this.RaisePropertyChanged("Vendor");
            }
        }
        
        [XmlArrayAttribute(IsNullable=true, Order=5)]
        public VendorPriceDetail[] VendorPriceDetails {
            get {
                return this.vendorPriceDetailsField;
            }
            set {
                this.vendorPriceDetailsField = value;
                this.RaisePropertyChanged("VendorPriceDetails");
            }
        }
    }
}
