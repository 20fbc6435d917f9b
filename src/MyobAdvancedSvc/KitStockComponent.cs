namespace Dalrilia.Model.MyobAdvancedSvc {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.acumatica.com/entity/3/Default/17.200.001/")]
    public class KitStockComponent : Entity {
        
        private BooleanValue allowComponentQtyVarianceField;
        
        private DecimalValue componentQtyField;
        
        private DecimalValue maxComponentQtyField;
        
        private DecimalValue minComponentQtyField;
        
        private StringValue stockInventoryIDField;
        
        private StringValue subitemField;
        
        private StringValue uOMField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public BooleanValue AllowComponentQtyVariance {
            get {
                return this.allowComponentQtyVarianceField;
            }
            set {
                this.allowComponentQtyVarianceField = value;
                this.RaisePropertyChanged("AllowComponentQtyVariance");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public DecimalValue ComponentQty {
            get {
                return this.componentQtyField;
            }
            set {
                this.componentQtyField = value;
                this.RaisePropertyChanged("ComponentQty");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public DecimalValue MaxComponentQty {
            get {
                return this.maxComponentQtyField;
            }
            set {
                this.maxComponentQtyField = value;
                this.RaisePropertyChanged("MaxComponentQty");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public DecimalValue MinComponentQty {
            get {
                return this.minComponentQtyField;
            }
            set {
                this.minComponentQtyField = value;
                this.RaisePropertyChanged("MinComponentQty");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public StringValue StockInventoryID {
            get {
                return this.stockInventoryIDField;
            }
            set {
                this.stockInventoryIDField = value;
                this.RaisePropertyChanged("StockInventoryID");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public StringValue Subitem {
            get {
                return this.subitemField;
            }
            set {
                this.subitemField = value;
                this.RaisePropertyChanged("Subitem");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public StringValue UOM {
            get {
                return this.uOMField;
            }
            set {
                this.uOMField = value;
                this.RaisePropertyChanged("UOM");
            }
        }
    }
}
