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
    public class ItemClass : Entity {
        
        private ItemClassAtrribute[] attributesField;
        
        private StringValue availabilityCalculationRuleField;
        
        private StringValue baseUOMField;
        
        private StringValue classIDField;
        
        private StringValue defaultWarehouseIDField;
        
        private StringValue descriptionField;
        
        private StringValue itemTypeField;
        
        private DateTimeValue lastModifiedDateTimeField;
        
        private StringValue lotSerialClassField;
        
        private StringValue postingClassField;
        
        private StringValue priceClassField;
        
        private StringValue purchaseUOMField;
        
        private StringValue salesUOMField;
        
        private BooleanValue stockItemField;
        
        private StringValue taxCategoryIDField;
        
        private StringValue valuationMethodField;
        
        [XmlArrayAttribute(IsNullable=true, Order=0)]
        public ItemClassAtrribute[] Attributes {
            get {
                return this.attributesField;
            }
            set {
                this.attributesField = value;
                this.RaisePropertyChanged("Attributes");
            }
        }
        
        [XmlElementAttribute(IsNullable=true, Order=1)]
        public StringValue AvailabilityCalculationRule {
            get {
                return this.availabilityCalculationRuleField;
            }
            set {
                this.availabilityCalculationRuleField = value;
                this.RaisePropertyChanged("AvailabilityCalculationRule");
            }
        }
        
        [XmlElementAttribute(IsNullable=true, Order=2)]
        public StringValue BaseUOM {
            get {
                return this.baseUOMField;
            }
            set {
                this.baseUOMField = value;
                this.RaisePropertyChanged("BaseUOM");
            }
        }
        
        [XmlElementAttribute(IsNullable=true, Order=3)]
        public StringValue ClassID {
            get {
                return this.classIDField;
            }
            set {
                this.classIDField = value;
                this.RaisePropertyChanged("ClassID");
            }
        }
        
        [XmlElementAttribute(IsNullable=true, Order=4)]
        public StringValue DefaultWarehouseID {
            get {
                return this.defaultWarehouseIDField;
            }
            set {
                this.defaultWarehouseIDField = value;
                this.RaisePropertyChanged("DefaultWarehouseID");
            }
        }
        
        [XmlElementAttribute(IsNullable=true, Order=5)]
        public StringValue Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
                this.RaisePropertyChanged("Description");
            }
        }
        
        [XmlElementAttribute(IsNullable=true, Order=6)]
        public StringValue ItemType {
            get {
                return this.itemTypeField;
            }
            set {
                this.itemTypeField = value;
                this.RaisePropertyChanged("ItemType");
            }
        }
        
        [XmlElementAttribute(IsNullable=true, Order=7)]
        public DateTimeValue LastModifiedDateTime {
            get {
                return this.lastModifiedDateTimeField;
            }
            set {
                this.lastModifiedDateTimeField = value;
                this.RaisePropertyChanged("LastModifiedDateTime");
            }
        }
        
        [XmlElementAttribute(IsNullable=true, Order=8)]
        public StringValue LotSerialClass {
            get {
                return this.lotSerialClassField;
            }
            set {
                this.lotSerialClassField = value;
                this.RaisePropertyChanged("LotSerialClass");
            }
        }
        
        [XmlElementAttribute(IsNullable=true, Order=9)]
        public StringValue PostingClass {
            get {
                return this.postingClassField;
            }
            set {
                this.postingClassField = value;
                this.RaisePropertyChanged("PostingClass");
            }
        }
        
        [XmlElementAttribute(IsNullable=true, Order=10)]
        public StringValue PriceClass {
            get {
                return this.priceClassField;
            }
            set {
                this.priceClassField = value;
                this.RaisePropertyChanged("PriceClass");
            }
        }
        
        [XmlElementAttribute(IsNullable=true, Order=11)]
        public StringValue PurchaseUOM {
            get {
                return this.purchaseUOMField;
            }
            set {
                this.purchaseUOMField = value;
                this.RaisePropertyChanged("PurchaseUOM");
            }
        }
        
        [XmlElementAttribute(IsNullable=true, Order=12)]
        public StringValue SalesUOM {
            get {
                return this.salesUOMField;
            }
            set {
                this.salesUOMField = value;
                this.RaisePropertyChanged("SalesUOM");
            }
        }
        
        [XmlElementAttribute(IsNullable=true, Order=13)]
        public BooleanValue StockItem {
            get {
                return this.stockItemField;
            }
            set {
                this.stockItemField = value;
                this.RaisePropertyChanged("StockItem");
            }
        }
        
        [XmlElementAttribute(IsNullable=true, Order=14)]
        public StringValue TaxCategoryID {
            get {
                return this.taxCategoryIDField;
            }
            set {
                this.taxCategoryIDField = value;
                this.RaisePropertyChanged("TaxCategoryID");
            }
        }
        
        [XmlElementAttribute(IsNullable=true, Order=15)]
        public StringValue ValuationMethod {
            get {
                return this.valuationMethodField;
            }
            set {
                this.valuationMethodField = value;
                this.RaisePropertyChanged("ValuationMethod");
            }
        }
    }
}
