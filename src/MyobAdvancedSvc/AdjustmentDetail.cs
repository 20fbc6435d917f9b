using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Dalrilia.Model.MyobAdvancedSvc {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.acumatica.com/entity/3/Default/17.200.001/")]
    public class AdjustmentDetail : Entity {
        
        private StringValue branchIDField;

        private StringValue descriptionField;

        private DateTimeValue expirationDateField;

        private DecimalValue extendedCostField;

        private StringValue inventoryIDField;

        private StringValue locationIDField;

        private StringValue lotSerialNbrField;

        private DecimalValue qtyField;

        private StringValue reasonCodeField;

        private StringValue receiptNbrField;

        private StringValue subitemField;

        private StringValue uOMField;

        private StringValue warehouseIDField;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public StringValue BranchID {
            get {
                return this.branchIDField;
            }
            set {
                this.branchIDField = value;
                this.RaisePropertyChanged("BranchID");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public StringValue Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
                this.RaisePropertyChanged("Description");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public DateTimeValue ExpirationDate {
            get {
                return this.expirationDateField;
            }
            set {
                this.expirationDateField = value;
                this.RaisePropertyChanged("ExpirationDate");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public DecimalValue ExtendedCost {
            get {
                return this.extendedCostField;
            }
            set {
                this.extendedCostField = value;
                this.RaisePropertyChanged("ExtendedCost");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public StringValue InventoryID {
            get {
                return this.inventoryIDField;
            }
            set {
                this.inventoryIDField = value;
                this.RaisePropertyChanged("InventoryID");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public StringValue LocationID {
            get {
                return this.locationIDField;
            }
            set {
                this.locationIDField = value;
                this.RaisePropertyChanged("LocationID");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public StringValue LotSerialNbr {
            get {
                return this.lotSerialNbrField;
            }
            set {
                this.lotSerialNbrField = value;
                this.RaisePropertyChanged("LotSerialNbr");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public DecimalValue Qty {
            get {
                return this.qtyField;
            }
            set {
                this.qtyField = value;
                this.RaisePropertyChanged("Qty");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public StringValue ReasonCode {
            get {
                return this.reasonCodeField;
            }
            set {
                this.reasonCodeField = value;
                this.RaisePropertyChanged("ReasonCode");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public StringValue ReceiptNbr {
            get {
                return this.receiptNbrField;
            }
            set {
                this.receiptNbrField = value;
                this.RaisePropertyChanged("ReceiptNbr");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        public StringValue Subitem {
            get {
                return this.subitemField;
            }
            set {
                this.subitemField = value;
                this.RaisePropertyChanged("Subitem");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        public StringValue UOM {
            get {
                return this.uOMField;
            }
            set {
                this.uOMField = value;
                this.RaisePropertyChanged("UOM");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        public StringValue WarehouseID {
            get {
                return this.warehouseIDField;
            }
            set {
                this.warehouseIDField = value;
                this.RaisePropertyChanged("WarehouseID");
            }
        }
    }
}
