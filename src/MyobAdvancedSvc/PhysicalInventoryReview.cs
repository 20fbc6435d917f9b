namespace Dalrilia.Model.MyobAdvancedSvc {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.acumatica.com/entity/3/Default/17.200.001/")]
    public class PhysicalInventoryReview : Entity {
        private StringValue descriptionField;
        private PhysicalInventoryReviewDetail[] detailsField;
        private DateTimeValue freezeDateField;
        private StringValue referenceNbrField;
        private StringValue statusField;
        private DecimalValue totalPhysicalQtyField;
        private DecimalValue totalVarianceCostField;
        private DecimalValue totalVarianceQtyField;
        private StringValue typeIDField;
        private StringValue warehouseIDField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public StringValue Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
                RaisePropertyChanged("Description");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true, Order=1)]
        public PhysicalInventoryReviewDetail[] Details {
            get {
                return this.detailsField;
            }
            set {
                this.detailsField = value;
                RaisePropertyChanged("Details");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public DateTimeValue FreezeDate {
            get {
                return this.freezeDateField;
            }
            set {
                this.freezeDateField = value;
                RaisePropertyChanged("FreezeDate");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public StringValue ReferenceNbr {
            get {
                return this.referenceNbrField;
            }
            set {
                this.referenceNbrField = value;
                RaisePropertyChanged("ReferenceNbr");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public StringValue Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
                RaisePropertyChanged("Status");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public DecimalValue TotalPhysicalQty {
            get {
                return this.totalPhysicalQtyField;
            }
            set {
                this.totalPhysicalQtyField = value;
                RaisePropertyChanged("TotalPhysicalQty");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public DecimalValue TotalVarianceCost {
            get {
                return this.totalVarianceCostField;
            }
            set {
                this.totalVarianceCostField = value;
                RaisePropertyChanged("TotalVarianceCost");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public DecimalValue TotalVarianceQty {
            get {
                return this.totalVarianceQtyField;
            }
            set {
                this.totalVarianceQtyField = value;
                RaisePropertyChanged("TotalVarianceQty");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public StringValue TypeID {
            get {
                return this.typeIDField;
            }
            set {
                this.typeIDField = value;
                RaisePropertyChanged("TypeID");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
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
