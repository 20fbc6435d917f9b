namespace Dalrilia.Model.MyobAdvancedSvc {
    using System.Xml.Serialization;

    #pragma warning disable 1591

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.acumatica.com/entity/3/Default/17.200.001/")]
        public class ReplenishmentParameterStockItem : Entity {
            
            private StringValue demandForecastModelField;
            
            private StringValue forecastPeriodTypeField;
            
            private DateTimeValue launchDateField;
            
            private DecimalValue maxQtyField;
            
            private IntValue maxShelfLifeInDaysField;
            
            private StringValue methodField;
            
            private IntValue periodsToAnalyzeField;
            
            private DecimalValue reorderPointField;
            
            private StringValue replenishmentClassField;
            
            private StringValue replenishmentWarehouseField;
            
            private DecimalValue safetyStockField;
            
            private StringValue seasonalityField;
            
            private DecimalValue serviceLevelField;
            
            private StringValue sourceField;
            
            private DateTimeValue terminationDateField;
            
            private DecimalValue transferERQField;
            
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
            public StringValue DemandForecastModel {
                get {
                    return this.demandForecastModelField;
                }
                set {
                    this.demandForecastModelField = value;
                    this.RaisePropertyChanged("DemandForecastModel");
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
            public StringValue ForecastPeriodType {
                get {
                    return this.forecastPeriodTypeField;
                }
                set {
                    this.forecastPeriodTypeField = value;
                    this.RaisePropertyChanged("ForecastPeriodType");
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
            public DateTimeValue LaunchDate {
                get {
                    return this.launchDateField;
                }
                set {
                    this.launchDateField = value;
                    this.RaisePropertyChanged("LaunchDate");
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
            public DecimalValue MaxQty {
                get {
                    return this.maxQtyField;
                }
                set {
                    this.maxQtyField = value;
                    this.RaisePropertyChanged("MaxQty");
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
            public IntValue MaxShelfLifeInDays {
                get {
                    return this.maxShelfLifeInDaysField;
                }
                set {
                    this.maxShelfLifeInDaysField = value;
                    this.RaisePropertyChanged("MaxShelfLifeInDays");
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
            public StringValue Method {
                get {
                    return this.methodField;
                }
                set {
                    this.methodField = value;
                    this.RaisePropertyChanged("Method");
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
            public IntValue PeriodsToAnalyze {
                get {
                    return this.periodsToAnalyzeField;
                }
                set {
                    this.periodsToAnalyzeField = value;
                    this.RaisePropertyChanged("PeriodsToAnalyze");
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
            public DecimalValue ReorderPoint {
                get {
                    return this.reorderPointField;
                }
                set {
                    this.reorderPointField = value;
                    this.RaisePropertyChanged("ReorderPoint");
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
            public StringValue ReplenishmentClass {
                get {
                    return this.replenishmentClassField;
                }
                set {
                    this.replenishmentClassField = value;
                    this.RaisePropertyChanged("ReplenishmentClass");
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
            public StringValue ReplenishmentWarehouse {
                get {
                    return this.replenishmentWarehouseField;
                }
                set {
                    this.replenishmentWarehouseField = value;
                    this.RaisePropertyChanged("ReplenishmentWarehouse");
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
            public DecimalValue SafetyStock {
                get {
                    return this.safetyStockField;
                }
                set {
                    this.safetyStockField = value;
                    this.RaisePropertyChanged("SafetyStock");
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
            public StringValue Seasonality {
                get {
                    return this.seasonalityField;
                }
                set {
                    this.seasonalityField = value;
                    this.RaisePropertyChanged("Seasonality");
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
            public DecimalValue ServiceLevel {
                get {
                    return this.serviceLevelField;
                }
                set {
                    this.serviceLevelField = value;
                    this.RaisePropertyChanged("ServiceLevel");
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
            public StringValue Source {
                get {
                    return this.sourceField;
                }
                set {
                    this.sourceField = value;
                    this.RaisePropertyChanged("Source");
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=14)]
            public DateTimeValue TerminationDate {
                get {
                    return this.terminationDateField;
                }
                set {
                    this.terminationDateField = value;
                    this.RaisePropertyChanged("TerminationDate");
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=15)]
            public DecimalValue TransferERQ {
                get {
                    return this.transferERQField;
                }
                set {
                    this.transferERQField = value;
                    this.RaisePropertyChanged("TransferERQ");
                }
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.acumatica.com/entity/3/Default/17.200.001/")]
        public class SubItemStockItem : Entity {
            
            private BooleanValue activeField;
            
            private StringValue descriptionField;
            
            private ShortValue segmentIDField;
            
            private StringValue valueField;
            
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
            public BooleanValue Active {
                get {
                    return this.activeField;
                }
                set {
                    this.activeField = value;
                    this.RaisePropertyChanged("Active");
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
            public ShortValue SegmentID {
                get {
                    return this.segmentIDField;
                }
                set {
                    this.segmentIDField = value;
                    this.RaisePropertyChanged("SegmentID");
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
            public StringValue Value {
                get {
                    return this.valueField;
                }
                set {
                    this.valueField = value;
                    this.RaisePropertyChanged("Value");
                }
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.acumatica.com/entity/3/Default/17.200.001/")]
        public class InventoryItemUOMConversion : Entity {
            
            private DecimalValue conversionFactorField;
            
            private StringValue fromUOMField;
            
            private StringValue multiplyOrDivideField;
            
            private StringValue toUOMField;
            
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
            public DecimalValue ConversionFactor {
                get {
                    return this.conversionFactorField;
                }
                set {
                    this.conversionFactorField = value;
                    this.RaisePropertyChanged("ConversionFactor");
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
            public StringValue FromUOM {
                get {
                    return this.fromUOMField;
                }
                set {
                    this.fromUOMField = value;
                    this.RaisePropertyChanged("FromUOM");
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
            public StringValue MultiplyOrDivide {
                get {
                    return this.multiplyOrDivideField;
                }
                set {
                    this.multiplyOrDivideField = value;
                    this.RaisePropertyChanged("MultiplyOrDivide");
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
            public StringValue ToUOM {
                get {
                    return this.toUOMField;
                }
                set {
                    this.toUOMField = value;
                    this.RaisePropertyChanged("ToUOM");
                }
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.acumatica.com/entity/3/Default/17.200.001/")]
        public class StockItemVendorDetail : Entity {
            
            private BooleanValue activeField;
            
            private ShortValue addLeadTimeDaysField;
            
            private StringValue currencyIDField;
            
            private BooleanValue defaultField;
            
            private DecimalValue eOQField;
            
            private DecimalValue lastVendorPriceField;
            
            private ShortValue leadTimeDaysField;
            
            private StringValue locationField;
            
            private DecimalValue lotSizeField;
            
            private DecimalValue maxOrderQtyField;
            
            private IntValue minOrderFrequencyInDaysField;
            
            private DecimalValue minOrderQtyField;
            
            private BooleanValue overrideField;
            
            private StringValue purchaseUnitField;
            
            private IntValue recordIDField;
            
            private StringValue subitemField;
            
            private StringValue vendorIDField;
            
            private StringValue vendorNameField;
            
            private StringValue warehouseField;
            
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
            public BooleanValue Active {
                get {
                    return this.activeField;
                }
                set {
                    this.activeField = value;
                    this.RaisePropertyChanged("Active");
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
            public ShortValue AddLeadTimeDays {
                get {
                    return this.addLeadTimeDaysField;
                }
                set {
                    this.addLeadTimeDaysField = value;
                    this.RaisePropertyChanged("AddLeadTimeDays");
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
            public StringValue CurrencyID {
                get {
                    return this.currencyIDField;
                }
                set {
                    this.currencyIDField = value;
                    this.RaisePropertyChanged("CurrencyID");
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
            public BooleanValue Default {
                get {
                    return this.defaultField;
                }
                set {
                    this.defaultField = value;
                    this.RaisePropertyChanged("Default");
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
            public DecimalValue EOQ {
                get {
                    return this.eOQField;
                }
                set {
                    this.eOQField = value;
                    this.RaisePropertyChanged("EOQ");
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
            public DecimalValue LastVendorPrice {
                get {
                    return this.lastVendorPriceField;
                }
                set {
                    this.lastVendorPriceField = value;
                    this.RaisePropertyChanged("LastVendorPrice");
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
            public ShortValue LeadTimeDays {
                get {
                    return this.leadTimeDaysField;
                }
                set {
                    this.leadTimeDaysField = value;
                    this.RaisePropertyChanged("LeadTimeDays");
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
            public StringValue Location {
                get {
                    return this.locationField;
                }
                set {
                    this.locationField = value;
                    this.RaisePropertyChanged("Location");
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
            public DecimalValue LotSize {
                get {
                    return this.lotSizeField;
                }
                set {
                    this.lotSizeField = value;
                    this.RaisePropertyChanged("LotSize");
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
            public DecimalValue MaxOrderQty {
                get {
                    return this.maxOrderQtyField;
                }
                set {
                    this.maxOrderQtyField = value;
                    this.RaisePropertyChanged("MaxOrderQty");
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
            public IntValue MinOrderFrequencyInDays {
                get {
                    return this.minOrderFrequencyInDaysField;
                }
                set {
                    this.minOrderFrequencyInDaysField = value;
                    this.RaisePropertyChanged("MinOrderFrequencyInDays");
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
            public DecimalValue MinOrderQty {
                get {
                    return this.minOrderQtyField;
                }
                set {
                    this.minOrderQtyField = value;
                    this.RaisePropertyChanged("MinOrderQty");
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
            public BooleanValue Override {
                get {
                    return this.overrideField;
                }
                set {
                    this.overrideField = value;
                    this.RaisePropertyChanged("Override");
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
            public StringValue PurchaseUnit {
                get {
                    return this.purchaseUnitField;
                }
                set {
                    this.purchaseUnitField = value;
                    this.RaisePropertyChanged("PurchaseUnit");
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=14)]
            public IntValue RecordID {
                get {
                    return this.recordIDField;
                }
                set {
                    this.recordIDField = value;
                    this.RaisePropertyChanged("RecordID");
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=15)]
            public StringValue Subitem {
                get {
                    return this.subitemField;
                }
                set {
                    this.subitemField = value;
                    this.RaisePropertyChanged("Subitem");
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=16)]
            public StringValue VendorID {
                get {
                    return this.vendorIDField;
                }
                set {
                    this.vendorIDField = value;
                    this.RaisePropertyChanged("VendorID");
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=17)]
            public StringValue VendorName {
                get {
                    return this.vendorNameField;
                }
                set {
                    this.vendorNameField = value;
                    this.RaisePropertyChanged("VendorName");
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=18)]
            public StringValue Warehouse {
                get {
                    return this.warehouseField;
                }
                set {
                    this.warehouseField = value;
                    this.RaisePropertyChanged("Warehouse");
                }
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.acumatica.com/entity/3/Default/17.200.001/")]
        public class StockItemWarehouseDetail : Entity {
            
            private DecimalValue dailyDemandForecastField;
            
            private DecimalValue dailyDemandForecastErrorSTDEVField;
            
            private StringValue defaultIssueLocationIDField;
            
            private StringValue defaultReceiptLocationIDField;
            
            private StringValue inventoryAccountField;
            
            private StringValue inventorySubaccountField;
            
            private BooleanValue isDefaultField;
            
            private DateTimeValue lastForecastDateField;
            
            private BooleanValue overrideField;
            
            private BooleanValue overridePreferredVendorField;
            
            private BooleanValue overrideReplenishmentSettingsField;
            
            private BooleanValue overrideStdCostField;
            
            private StringValue preferredVendorField;
            
            private BooleanValue priceOverrideField;
            
            private StringValue productManagerField;
            
            private StringValue productWorkgroupField;
            
            private DecimalValue qtyOnHandField;
            
            private StringValue replenishmentSourceField;
            
            private StringValue replenishmentWarehouseField;
            
            private StringValue seasonalityField;
            
            private DecimalValue serviceLevelField;
            
            private StringValue statusField;
            
            private StringValue warehouseIDField;
            
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
            public DecimalValue DailyDemandForecast {
                get {
                    return this.dailyDemandForecastField;
                }
                set {
                    this.dailyDemandForecastField = value;
                    this.RaisePropertyChanged("DailyDemandForecast");
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
            public DecimalValue DailyDemandForecastErrorSTDEV {
                get {
                    return this.dailyDemandForecastErrorSTDEVField;
                }
                set {
                    this.dailyDemandForecastErrorSTDEVField = value;
                    this.RaisePropertyChanged("DailyDemandForecastErrorSTDEV");
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
            public StringValue DefaultIssueLocationID {
                get {
                    return this.defaultIssueLocationIDField;
                }
                set {
                    this.defaultIssueLocationIDField = value;
                    this.RaisePropertyChanged("DefaultIssueLocationID");
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
            public StringValue DefaultReceiptLocationID {
                get {
                    return this.defaultReceiptLocationIDField;
                }
                set {
                    this.defaultReceiptLocationIDField = value;
                    this.RaisePropertyChanged("DefaultReceiptLocationID");
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
            public StringValue InventoryAccount {
                get {
                    return this.inventoryAccountField;
                }
                set {
                    this.inventoryAccountField = value;
                    this.RaisePropertyChanged("InventoryAccount");
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
            public StringValue InventorySubaccount {
                get {
                    return this.inventorySubaccountField;
                }
                set {
                    this.inventorySubaccountField = value;
                    this.RaisePropertyChanged("InventorySubaccount");
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
            public BooleanValue IsDefault {
                get {
                    return this.isDefaultField;
                }
                set {
                    this.isDefaultField = value;
                    this.RaisePropertyChanged("IsDefault");
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
            public DateTimeValue LastForecastDate {
                get {
                    return this.lastForecastDateField;
                }
                set {
                    this.lastForecastDateField = value;
                    this.RaisePropertyChanged("LastForecastDate");
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
            public BooleanValue Override {
                get {
                    return this.overrideField;
                }
                set {
                    this.overrideField = value;
                    this.RaisePropertyChanged("Override");
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
            public BooleanValue OverridePreferredVendor {
                get {
                    return this.overridePreferredVendorField;
                }
                set {
                    this.overridePreferredVendorField = value;
                    this.RaisePropertyChanged("OverridePreferredVendor");
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
            public BooleanValue OverrideReplenishmentSettings {
                get {
                    return this.overrideReplenishmentSettingsField;
                }
                set {
                    this.overrideReplenishmentSettingsField = value;
                    this.RaisePropertyChanged("OverrideReplenishmentSettings");
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
            public BooleanValue OverrideStdCost {
                get {
                    return this.overrideStdCostField;
                }
                set {
                    this.overrideStdCostField = value;
                    this.RaisePropertyChanged("OverrideStdCost");
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
            public StringValue PreferredVendor {
                get {
                    return this.preferredVendorField;
                }
                set {
                    this.preferredVendorField = value;
                    this.RaisePropertyChanged("PreferredVendor");
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
            public BooleanValue PriceOverride {
                get {
                    return this.priceOverrideField;
                }
                set {
                    this.priceOverrideField = value;
                    this.RaisePropertyChanged("PriceOverride");
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=14)]
            public StringValue ProductManager {
                get {
                    return this.productManagerField;
                }
                set {
                    this.productManagerField = value;
                    this.RaisePropertyChanged("ProductManager");
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=15)]
            public StringValue ProductWorkgroup {
                get {
                    return this.productWorkgroupField;
                }
                set {
                    this.productWorkgroupField = value;
                    this.RaisePropertyChanged("ProductWorkgroup");
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=16)]
            public DecimalValue QtyOnHand {
                get {
                    return this.qtyOnHandField;
                }
                set {
                    this.qtyOnHandField = value;
                    this.RaisePropertyChanged("QtyOnHand");
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=17)]
            public StringValue ReplenishmentSource {
                get {
                    return this.replenishmentSourceField;
                }
                set {
                    this.replenishmentSourceField = value;
                    this.RaisePropertyChanged("ReplenishmentSource");
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=18)]
            public StringValue ReplenishmentWarehouse {
                get {
                    return this.replenishmentWarehouseField;
                }
                set {
                    this.replenishmentWarehouseField = value;
                    this.RaisePropertyChanged("ReplenishmentWarehouse");
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=19)]
            public StringValue Seasonality {
                get {
                    return this.seasonalityField;
                }
                set {
                    this.seasonalityField = value;
                    this.RaisePropertyChanged("Seasonality");
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=20)]
            public DecimalValue ServiceLevel {
                get {
                    return this.serviceLevelField;
                }
                set {
                    this.serviceLevelField = value;
                    this.RaisePropertyChanged("ServiceLevel");
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=21)]
            public StringValue Status {
                get {
                    return this.statusField;
                }
                set {
                    this.statusField = value;
                    this.RaisePropertyChanged("Status");
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=22)]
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
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.acumatica.com/entity/3/Default/17.200.001/")]
        public class CarrierCustomerAccount : Entity {
            
            private BooleanValue activeField;
            
            private StringValue carrierAccountField;
            
            private StringValue customerIDField;
            
            private StringValue customerNameField;
            
            private StringValue locationField;
            
            private StringValue postalCodeField;
            
            private IntValue recordIDField;
            
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
            public BooleanValue Active {
                get {
                    return this.activeField;
                }
                set {
                    this.activeField = value;
                    this.RaisePropertyChanged("Active");
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
            public StringValue CarrierAccount {
                get {
                    return this.carrierAccountField;
                }
                set {
                    this.carrierAccountField = value;
                    this.RaisePropertyChanged("CarrierAccount");
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
            public StringValue CustomerID {
                get {
                    return this.customerIDField;
                }
                set {
                    this.customerIDField = value;
                    this.RaisePropertyChanged("CustomerID");
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
            public StringValue CustomerName {
                get {
                    return this.customerNameField;
                }
                set {
                    this.customerNameField = value;
                    this.RaisePropertyChanged("CustomerName");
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
            public StringValue PostalCode {
                get {
                    return this.postalCodeField;
                }
                set {
                    this.postalCodeField = value;
                    this.RaisePropertyChanged("PostalCode");
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
            public IntValue RecordID {
                get {
                    return this.recordIDField;
                }
                set {
                    this.recordIDField = value;
                    this.RaisePropertyChanged("RecordID");
                }
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.acumatica.com/entity/3/Default/17.200.001/")]
        public class CarrierPluginParameter : Entity {
            
            private StringValue descriptionField;
            
            private StringValue pluginIDField;
            
            private StringValue valueField;
            
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
            public StringValue Description {
                get {
                    return this.descriptionField;
                }
                set {
                    this.descriptionField = value;
                    this.RaisePropertyChanged("Description");
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
            public StringValue PluginID {
                get {
                    return this.pluginIDField;
                }
                set {
                    this.pluginIDField = value;
                    this.RaisePropertyChanged("PluginID");
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
            public StringValue Value {
                get {
                    return this.valueField;
                }
                set {
                    this.valueField = value;
                    this.RaisePropertyChanged("Value");
                }
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.acumatica.com/entity/3/Default/17.200.001/")]
        public class InvoiceApplicationsCreditMemo : Entity {
            
            private DecimalValue amountPaidField;
            
            private DecimalValue balanceField;
            
            private StringValue customerField;
            
            private StringValue customerOrderField;
            
            private StringValue descriptionField;
            
            private StringValue docTypeField;
            
            private StringValue postPeriodField;
            
            private StringValue referenceNbrField;
            
            private StringValue statusField;
            
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
            public DecimalValue AmountPaid {
                get {
                    return this.amountPaidField;
                }
                set {
                    this.amountPaidField = value;
                    this.RaisePropertyChanged("AmountPaid");
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
            public DecimalValue Balance {
                get {
                    return this.balanceField;
                }
                set {
                    this.balanceField = value;
                    this.RaisePropertyChanged("Balance");
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
            public StringValue Customer {
                get {
                    return this.customerField;
                }
                set {
                    this.customerField = value;
                    this.RaisePropertyChanged("Customer");
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
            public StringValue CustomerOrder {
                get {
                    return this.customerOrderField;
                }
                set {
                    this.customerOrderField = value;
                    this.RaisePropertyChanged("CustomerOrder");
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
            public StringValue DocType {
                get {
                    return this.docTypeField;
                }
                set {
                    this.docTypeField = value;
                    this.RaisePropertyChanged("DocType");
                }
            }
            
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
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.acumatica.com/entity/3/Default/17.200.001/")]
        public class InvoiceApplicationsDefault : Entity {
            
            private DecimalValue amountPaidField;
            
            private DecimalValue balanceField;
            
            private DecimalValue cashDiscountTakenField;
            
            private StringValue docTypeField;
            
            private DateTimeValue paymentDateField;
            
            private StringValue referenceNbrField;
            
            private StringValue statusField;
            
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
            public DecimalValue AmountPaid {
                get {
                    return this.amountPaidField;
                }
                set {
                    this.amountPaidField = value;
                    this.RaisePropertyChanged("AmountPaid");
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
            public DecimalValue Balance {
                get {
                    return this.balanceField;
                }
                set {
                    this.balanceField = value;
                    this.RaisePropertyChanged("Balance");
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
            public DecimalValue CashDiscountTaken {
                get {
                    return this.cashDiscountTakenField;
                }
                set {
                    this.cashDiscountTakenField = value;
                    this.RaisePropertyChanged("CashDiscountTaken");
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
            public StringValue DocType {
                get {
                    return this.docTypeField;
                }
                set {
                    this.docTypeField = value;
                    this.RaisePropertyChanged("DocType");
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
            public DateTimeValue PaymentDate {
                get {
                    return this.paymentDateField;
                }
                set {
                    this.paymentDateField = value;
                    this.RaisePropertyChanged("PaymentDate");
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
            public StringValue ReferenceNbr {
                get {
                    return this.referenceNbrField;
                }
                set {
                    this.referenceNbrField = value;
                    this.RaisePropertyChanged("ReferenceNbr");
                }
            }
            
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
            public StringValue Status {
                get {
                    return this.statusField;
                }
                set {
                    this.statusField = value;
                    this.RaisePropertyChanged("Status");
                }
            }
        }
    #pragma warning restore 1591
}
