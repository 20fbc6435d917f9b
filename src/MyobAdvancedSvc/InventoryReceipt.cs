namespace Dalrilia.Model.MyobAdvancedSvc {
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.acumatica.com/entity/3/Default/17.200.001/")]
    public class InventoryReceipt : Entity {
        
        private DecimalValue controlCostField;
        
        private DecimalValue controlQtyField;
        
        private DateTimeValue dateField;
        
        private StringValue descriptionField;
        
        private InventoryReceiptDetail[] detailsField;
        
        private BooleanValue holdField;
        
        private StringValue postPeriodField;
        
        private StringValue referenceNbrField;
        
        private StringValue statusField;
        
        private DecimalValue totalCostField;
        
        private DecimalValue totalQtyField;
        
        private StringValue transferNbrField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public DecimalValue ControlCost {
            get {
                return this.controlCostField;
            }
            set {
                this.controlCostField = value;
                this.RaisePropertyChanged("ControlCost");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public DecimalValue ControlQty {
            get {
                return this.controlQtyField;
            }
            set {
                this.controlQtyField = value;
                this.RaisePropertyChanged("ControlQty");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public DateTimeValue Date {
            get {
                return this.dateField;
            }
            set {
                this.dateField = value;
                this.RaisePropertyChanged("Date");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public StringValue Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
                this.RaisePropertyChanged("Description");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true, Order=4)]
        public InventoryReceiptDetail[] Details {
            get {
                return this.detailsField;
            }
            set {
                this.detailsField = value;
                this.RaisePropertyChanged("Details");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public BooleanValue Hold {
            get {
                return this.holdField;
            }
            set {
                this.holdField = value;
                this.RaisePropertyChanged("Hold");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public StringValue PostPeriod {
            get {
                return this.postPeriodField;
            }
            set {
                this.postPeriodField = value;
                this.RaisePropertyChanged("PostPeriod");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public StringValue ReferenceNbr {
            get {
                return this.referenceNbrField;
            }
            set {
                this.referenceNbrField = value;
                this.RaisePropertyChanged("ReferenceNbr");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public StringValue Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
                this.RaisePropertyChanged("Status");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public DecimalValue TotalCost {
            get {
                return this.totalCostField;
            }
            set {
                this.totalCostField = value;
                this.RaisePropertyChanged("TotalCost");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        public DecimalValue TotalQty {
            get {
                return this.totalQtyField;
            }
            set {
                this.totalQtyField = value;
                this.RaisePropertyChanged("TotalQty");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        public StringValue TransferNbr {
            get {
                return this.transferNbrField;
            }
            set {
                this.transferNbrField = value;
                this.RaisePropertyChanged("TransferNbr");
            }
        }
    }
}
