#pragma warning disable 1591

namespace Dalrilia.Model.MyobAdvancedSvc {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.acumatica.com/entity/3/Default/17.200.001/")]
    public class OpportunityDiscount : Entity {
        
        private DecimalValue discountableAmountField;
        
        private DecimalValue discountableQtyField;
        
        private DecimalValue discountAmountField;
        
        private StringValue discountCodeField;
        
        private DecimalValue discountPercentField;
        
        private StringValue freeItemField;
        
        private DecimalValue freeItemQtyField;
        
        private IntValue lineNbrField;
        
        private BooleanValue manualDiscountField;
        
        private StringValue sequenceIDField;
        
        private BooleanValue skipDiscountField;
        
        private StringValue typeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public DecimalValue DiscountableAmount {
            get {
                return this.discountableAmountField;
            }
            set {
                this.discountableAmountField = value;
                this.RaisePropertyChanged("DiscountableAmount");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public DecimalValue DiscountableQty {
            get {
                return this.discountableQtyField;
            }
            set {
                this.discountableQtyField = value;
                this.RaisePropertyChanged("DiscountableQty");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public DecimalValue DiscountAmount {
            get {
                return this.discountAmountField;
            }
            set {
                this.discountAmountField = value;
                this.RaisePropertyChanged("DiscountAmount");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public StringValue DiscountCode {
            get {
                return this.discountCodeField;
            }
            set {
                this.discountCodeField = value;
                this.RaisePropertyChanged("DiscountCode");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public DecimalValue DiscountPercent {
            get {
                return this.discountPercentField;
            }
            set {
                this.discountPercentField = value;
                this.RaisePropertyChanged("DiscountPercent");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public StringValue FreeItem {
            get {
                return this.freeItemField;
            }
            set {
                this.freeItemField = value;
                this.RaisePropertyChanged("FreeItem");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public DecimalValue FreeItemQty {
            get {
                return this.freeItemQtyField;
            }
            set {
                this.freeItemQtyField = value;
                this.RaisePropertyChanged("FreeItemQty");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public IntValue LineNbr {
            get {
                return this.lineNbrField;
            }
            set {
                this.lineNbrField = value;
                this.RaisePropertyChanged("LineNbr");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public BooleanValue ManualDiscount {
            get {
                return this.manualDiscountField;
            }
            set {
                this.manualDiscountField = value;
                this.RaisePropertyChanged("ManualDiscount");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public StringValue SequenceID {
            get {
                return this.sequenceIDField;
            }
            set {
                this.sequenceIDField = value;
                this.RaisePropertyChanged("SequenceID");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        public BooleanValue SkipDiscount {
            get {
                return this.skipDiscountField;
            }
            set {
                this.skipDiscountField = value;
                this.RaisePropertyChanged("SkipDiscount");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        public StringValue Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
                this.RaisePropertyChanged("Type");
            }
        }
    }
}

#pragma warning restore 1591
