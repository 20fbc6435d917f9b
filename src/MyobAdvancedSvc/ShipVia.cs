namespace Dalrilia.Model.MyobAdvancedSvc {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.acumatica.com/entity/3/Default/17.200.001/")]
    public class ShipVia : Entity {
        
        private StringValue calculationMethodField;
        
        private StringValue calendarField;
        
        private StringValue carrierIDField;
        
        private BooleanValue commonCarrierField;
        
        private StringValue descriptionField;
        
        private StringValue freightExpenseAccountField;
        
        private StringValue freightExpenseSubaccountField;
        
        private ShipViaFreightRate[] freightRatesField;
        
        private StringValue freightSalesAccountField;
        
        private StringValue freightSalesSubaccountField;
        
        private ShippingBox[] packagesField;
        
        private StringValue taxCategoryField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public StringValue CalculationMethod {
            get {
                return this.calculationMethodField;
            }
            set {
                this.calculationMethodField = value;
                this.RaisePropertyChanged("CalculationMethod");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public StringValue Calendar {
            get {
                return this.calendarField;
            }
            set {
                this.calendarField = value;
                this.RaisePropertyChanged("Calendar");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public StringValue CarrierID {
            get {
                return this.carrierIDField;
            }
            set {
                this.carrierIDField = value;
                this.RaisePropertyChanged("CarrierID");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public BooleanValue CommonCarrier {
            get {
                return this.commonCarrierField;
            }
            set {
                this.commonCarrierField = value;
                this.RaisePropertyChanged("CommonCarrier");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public StringValue Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
                this.RaisePropertyChanged("Description");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public StringValue FreightExpenseAccount {
            get {
                return this.freightExpenseAccountField;
            }
            set {
                this.freightExpenseAccountField = value;
                this.RaisePropertyChanged("FreightExpenseAccount");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public StringValue FreightExpenseSubaccount {
            get {
                return this.freightExpenseSubaccountField;
            }
            set {
                this.freightExpenseSubaccountField = value;
                this.RaisePropertyChanged("FreightExpenseSubaccount");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true, Order=7)]
        public ShipViaFreightRate[] FreightRates {
            get {
                return this.freightRatesField;
            }
            set {
                this.freightRatesField = value;
                this.RaisePropertyChanged("FreightRates");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public StringValue FreightSalesAccount {
            get {
                return this.freightSalesAccountField;
            }
            set {
                this.freightSalesAccountField = value;
                this.RaisePropertyChanged("FreightSalesAccount");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public StringValue FreightSalesSubaccount {
            get {
                return this.freightSalesSubaccountField;
            }
            set {
                this.freightSalesSubaccountField = value;
                this.RaisePropertyChanged("FreightSalesSubaccount");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true, Order=10)]
        public ShippingBox[] Packages {
            get {
                return this.packagesField;
            }
            set {
                this.packagesField = value;
                this.RaisePropertyChanged("Packages");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        public StringValue TaxCategory {
            get {
                return this.taxCategoryField;
            }
            set {
                this.taxCategoryField = value;
                this.RaisePropertyChanged("TaxCategory");
            }
        }
    }
}
