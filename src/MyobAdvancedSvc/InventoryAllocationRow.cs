namespace Dalrilia.Model.MyobAdvancedSvc {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.acumatica.com/entity/3/Default/17.200.001/")]
    public class InventoryAllocationRow : Entity {
        
        private DateTimeValue allocationDateField;
        
        private StringValue allocationTypeField;
        
        private StringValue docTypeField;
        
        private BooleanValue expiredField;
        
        private StringValue locationField;
        
        private StringValue lotSerialNbrField;
        
        private StringValue moduleField;
        
        private DecimalValue qtyField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public DateTimeValue AllocationDate {
            get {
                return this.allocationDateField;
            }
            set {
                this.allocationDateField = value;
                this.RaisePropertyChanged("AllocationDate");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public StringValue AllocationType {
            get {
                return this.allocationTypeField;
            }
            set {
                this.allocationTypeField = value;
                this.RaisePropertyChanged("AllocationType");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public StringValue DocType {
            get {
                return this.docTypeField;
            }
            set {
                this.docTypeField = value;
                this.RaisePropertyChanged("DocType");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public BooleanValue Expired {
            get {
                return this.expiredField;
            }
            set {
                this.expiredField = value;
                this.RaisePropertyChanged("Expired");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public StringValue Location {
            get {
                return this.locationField;
            }
            set {
                this.locationField = value;
                this.RaisePropertyChanged("Location");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public StringValue LotSerialNbr {
            get {
                return this.lotSerialNbrField;
            }
            set {
                this.lotSerialNbrField = value;
                this.RaisePropertyChanged("LotSerialNbr");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public StringValue Module {
            get {
                return this.moduleField;
            }
            set {
                this.moduleField = value;
                this.RaisePropertyChanged("Module");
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
    }
}
