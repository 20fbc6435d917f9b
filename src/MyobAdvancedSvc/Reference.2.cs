namespace Dalrilia.Model.MyobAdvancedSvc {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.acumatica.com/entity/3/Default/17.200.001/")]
    public class SalesOrderDetail : Entity {
        
        private StringValue accountField;
        
        private SalesOrderDetailAllocation[] allocationsField;
        
        private StringValue alternateIDField;
        
        private BooleanValue autoCreateIssueField;
        
        private DecimalValue averageCostField;
        
        private StringValue branchField;
        
        private BooleanValue commissionableField;
        
        private BooleanValue completedField;
        
        private DecimalValue discountAmountField;
        
        private StringValue discountCodeField;
        
        private DecimalValue discountedUnitPriceField;
        
        private DecimalValue discountPercentField;
        
        private DecimalValue extendedPriceField;
        
        private BooleanValue freeItemField;
        
        private StringValue inventoryIDField;
        
        private StringValue lastModifiedDateField;
        
        private StringValue lineDescriptionField;
        
        private IntValue lineNbrField;
        
        private StringValue lineTypeField;
        
        private StringValue locationField;
        
        private BooleanValue manualDiscountField;
        
        private BooleanValue markForPOField;
        
        private DecimalValue openQtyField;
        
        private StringValue operationField;
        
        private DecimalValue orderQtyField;
        
        private DecimalValue overshipThresholdField;
        
        private StringValue pOSourceField;
        
        private StringValue projectTaskField;
        
        private PurchaseSettings purchasingSettingsField;
        
        private DecimalValue qtyOnShipmentsField;
        
        private StringValue reasonCodeField;
        
        private DateTimeValue requestedOnField;
        
        private StringValue salespersonIDField;
        
        private DateTimeValue shipOnField;
        
        private StringValue shippingRuleField;
        
        private StringValue subitemField;
        
        private StringValue taxCategoryField;
        
        private DecimalValue unbilledAmountField;
        
        private DecimalValue undershipThresholdField;
        
        private DecimalValue unitCostField;
        
        private DecimalValue unitPriceField;
        
        private StringValue uOMField;
        
        private StringValue warehouseIDField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public StringValue Account {
            get {
                return this.accountField;
            }
            set {
                this.accountField = value;
                this.RaisePropertyChanged("Account");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true, Order=1)]
        public SalesOrderDetailAllocation[] Allocations {
            get {
                return this.allocationsField;
            }
            set {
                this.allocationsField = value;
                this.RaisePropertyChanged("Allocations");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public StringValue AlternateID {
            get {
                return this.alternateIDField;
            }
            set {
                this.alternateIDField = value;
                this.RaisePropertyChanged("AlternateID");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public BooleanValue AutoCreateIssue {
            get {
                return this.autoCreateIssueField;
            }
            set {
                this.autoCreateIssueField = value;
                this.RaisePropertyChanged("AutoCreateIssue");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public DecimalValue AverageCost {
            get {
                return this.averageCostField;
            }
            set {
                this.averageCostField = value;
                this.RaisePropertyChanged("AverageCost");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public StringValue Branch {
            get {
                return this.branchField;
            }
            set {
                this.branchField = value;
                this.RaisePropertyChanged("Branch");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public BooleanValue Commissionable {
            get {
                return this.commissionableField;
            }
            set {
                this.commissionableField = value;
                this.RaisePropertyChanged("Commissionable");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public BooleanValue Completed {
            get {
                return this.completedField;
            }
            set {
                this.completedField = value;
                this.RaisePropertyChanged("Completed");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        public DecimalValue DiscountedUnitPrice {
            get {
                return this.discountedUnitPriceField;
            }
            set {
                this.discountedUnitPriceField = value;
                this.RaisePropertyChanged("DiscountedUnitPrice");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        public DecimalValue ExtendedPrice {
            get {
                return this.extendedPriceField;
            }
            set {
                this.extendedPriceField = value;
                this.RaisePropertyChanged("ExtendedPrice");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
        public BooleanValue FreeItem {
            get {
                return this.freeItemField;
            }
            set {
                this.freeItemField = value;
                this.RaisePropertyChanged("FreeItem");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=14)]
        public StringValue InventoryID {
            get {
                return this.inventoryIDField;
            }
            set {
                this.inventoryIDField = value;
                this.RaisePropertyChanged("InventoryID");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=15)]
        public StringValue LastModifiedDate {
            get {
                return this.lastModifiedDateField;
            }
            set {
                this.lastModifiedDateField = value;
                this.RaisePropertyChanged("LastModifiedDate");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=16)]
        public StringValue LineDescription {
            get {
                return this.lineDescriptionField;
            }
            set {
                this.lineDescriptionField = value;
                this.RaisePropertyChanged("LineDescription");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=17)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=18)]
        public StringValue LineType {
            get {
                return this.lineTypeField;
            }
            set {
                this.lineTypeField = value;
                this.RaisePropertyChanged("LineType");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=19)]
        public StringValue Location {
            get {
                return this.locationField;
            }
            set {
                this.locationField = value;
                this.RaisePropertyChanged("Location");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=20)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=21)]
        public BooleanValue MarkForPO {
            get {
                return this.markForPOField;
            }
            set {
                this.markForPOField = value;
                this.RaisePropertyChanged("MarkForPO");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=22)]
        public DecimalValue OpenQty {
            get {
                return this.openQtyField;
            }
            set {
                this.openQtyField = value;
                this.RaisePropertyChanged("OpenQty");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=23)]
        public StringValue Operation {
            get {
                return this.operationField;
            }
            set {
                this.operationField = value;
                this.RaisePropertyChanged("Operation");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=24)]
        public DecimalValue OrderQty {
            get {
                return this.orderQtyField;
            }
            set {
                this.orderQtyField = value;
                this.RaisePropertyChanged("OrderQty");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=25)]
        public DecimalValue OvershipThreshold {
            get {
                return this.overshipThresholdField;
            }
            set {
                this.overshipThresholdField = value;
                this.RaisePropertyChanged("OvershipThreshold");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=26)]
        public StringValue POSource {
            get {
                return this.pOSourceField;
            }
            set {
                this.pOSourceField = value;
                this.RaisePropertyChanged("POSource");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=27)]
        public StringValue ProjectTask {
            get {
                return this.projectTaskField;
            }
            set {
                this.projectTaskField = value;
                this.RaisePropertyChanged("ProjectTask");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=28)]
        public PurchaseSettings PurchasingSettings {
            get {
                return this.purchasingSettingsField;
            }
            set {
                this.purchasingSettingsField = value;
                this.RaisePropertyChanged("PurchasingSettings");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=29)]
        public DecimalValue QtyOnShipments {
            get {
                return this.qtyOnShipmentsField;
            }
            set {
                this.qtyOnShipmentsField = value;
                this.RaisePropertyChanged("QtyOnShipments");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=30)]
        public StringValue ReasonCode {
            get {
                return this.reasonCodeField;
            }
            set {
                this.reasonCodeField = value;
                this.RaisePropertyChanged("ReasonCode");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=31)]
        public DateTimeValue RequestedOn {
            get {
                return this.requestedOnField;
            }
            set {
                this.requestedOnField = value;
                this.RaisePropertyChanged("RequestedOn");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=32)]
        public StringValue SalespersonID {
            get {
                return this.salespersonIDField;
            }
            set {
                this.salespersonIDField = value;
                this.RaisePropertyChanged("SalespersonID");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=33)]
        public DateTimeValue ShipOn {
            get {
                return this.shipOnField;
            }
            set {
                this.shipOnField = value;
                this.RaisePropertyChanged("ShipOn");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=34)]
        public StringValue ShippingRule {
            get {
                return this.shippingRuleField;
            }
            set {
                this.shippingRuleField = value;
                this.RaisePropertyChanged("ShippingRule");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=35)]
        public StringValue Subitem {
            get {
                return this.subitemField;
            }
            set {
                this.subitemField = value;
                this.RaisePropertyChanged("Subitem");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=36)]
        public StringValue TaxCategory {
            get {
                return this.taxCategoryField;
            }
            set {
                this.taxCategoryField = value;
                this.RaisePropertyChanged("TaxCategory");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=37)]
        public DecimalValue UnbilledAmount {
            get {
                return this.unbilledAmountField;
            }
            set {
                this.unbilledAmountField = value;
                this.RaisePropertyChanged("UnbilledAmount");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=38)]
        public DecimalValue UndershipThreshold {
            get {
                return this.undershipThresholdField;
            }
            set {
                this.undershipThresholdField = value;
                this.RaisePropertyChanged("UndershipThreshold");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=39)]
        public DecimalValue UnitCost {
            get {
                return this.unitCostField;
            }
            set {
                this.unitCostField = value;
                this.RaisePropertyChanged("UnitCost");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=40)]
        public DecimalValue UnitPrice {
            get {
                return this.unitPriceField;
            }
            set {
                this.unitPriceField = value;
                this.RaisePropertyChanged("UnitPrice");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=41)]
        public StringValue UOM {
            get {
                return this.uOMField;
            }
            set {
                this.uOMField = value;
                this.RaisePropertyChanged("UOM");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=42)]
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

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.acumatica.com/entity/3/Default/17.200.001/")]
    public class PurchaseSettings : Entity {
        
        private StringValue pOSiteIDField;
        
        private StringValue pOSourceField;
        
        private StringValue vendorIDField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public StringValue POSiteID {
            get {
                return this.pOSiteIDField;
            }
            set {
                this.pOSiteIDField = value;
                this.RaisePropertyChanged("POSiteID");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public StringValue POSource {
            get {
                return this.pOSourceField;
            }
            set {
                this.pOSourceField = value;
                this.RaisePropertyChanged("POSource");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public StringValue VendorID {
            get {
                return this.vendorIDField;
            }
            set {
                this.vendorIDField = value;
                this.RaisePropertyChanged("VendorID");
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.acumatica.com/entity/3/Default/17.200.001/")]
    public class SalesOrdersDiscountDetails : Entity {
        private DecimalValue discountableAmountField;
        
        private DecimalValue discountableQtyField;
        
        private DecimalValue discountAmountField;
        
        private StringValue discountCodeField;
        
        private DecimalValue discountPercentField;
        
        private StringValue freeItemField;
        
        private DecimalValue freeItemQtyField;
        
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.acumatica.com/entity/3/Default/17.200.001/")]
    public class Payments : Entity {
        
        private DecimalValue appliedToOrderField;
        
        private DecimalValue balanceField;
        
        private StringValue cashAccountField;
        
        private StringValue currencyIDField;
        
        private StringValue docTypeField;
        
        private StringValue orderNbrField;
        
        private StringValue orderTypeField;
        
        private DecimalValue paymentAmountField;
        
        private StringValue paymentMethodField;
        
        private StringValue paymentRefField;
        
        private StringValue referenceNbrField;
        
        private StringValue statusField;
        
        private DecimalValue transferredtoInvoiceField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public DecimalValue AppliedToOrder {
            get {
                return this.appliedToOrderField;
            }
            set {
                this.appliedToOrderField = value;
                this.RaisePropertyChanged("AppliedToOrder");
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public StringValue CashAccount {
            get {
                return this.cashAccountField;
            }
            set {
                this.cashAccountField = value;
                this.RaisePropertyChanged("CashAccount");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public StringValue CurrencyID {
            get {
                return this.currencyIDField;
            }
            set {
                this.currencyIDField = value;
                this.RaisePropertyChanged("CurrencyID");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public StringValue DocType {
            get {
                return this.docTypeField;
            }
            set {
                this.docTypeField = value;
                this.RaisePropertyChanged("DocType");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public StringValue OrderNbr {
            get {
                return this.orderNbrField;
            }
            set {
                this.orderNbrField = value;
                this.RaisePropertyChanged("OrderNbr");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public StringValue OrderType {
            get {
                return this.orderTypeField;
            }
            set {
                this.orderTypeField = value;
                this.RaisePropertyChanged("OrderType");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public DecimalValue PaymentAmount {
            get {
                return this.paymentAmountField;
            }
            set {
                this.paymentAmountField = value;
                this.RaisePropertyChanged("PaymentAmount");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public StringValue PaymentMethod {
            get {
                return this.paymentMethodField;
            }
            set {
                this.paymentMethodField = value;
                this.RaisePropertyChanged("PaymentMethod");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public StringValue PaymentRef {
            get {
                return this.paymentRefField;
            }
            set {
                this.paymentRefField = value;
                this.RaisePropertyChanged("PaymentRef");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        public DecimalValue TransferredtoInvoice {
            get {
                return this.transferredtoInvoiceField;
            }
            set {
                this.transferredtoInvoiceField = value;
                this.RaisePropertyChanged("TransferredtoInvoice");
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.acumatica.com/entity/3/Default/17.200.001/")]
    public class SalesOrderShipment : Entity {
        
        private StringValue inventoryDocTypeField;
        
        private StringValue inventoryRefNbrField;
        
        private StringValue invoiceNbrField;
        
        private StringValue invoiceTypeField;
        
        private DateTimeValue shipmentDateField;
        
        private StringValue shipmentNbrField;
        
        private StringValue shipmentTypeField;
        
        private DecimalValue shippedQtyField;

        private DecimalValue shippedVolumeField;

        private DecimalValue shippedWeightField;

        private StringValue statusField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public StringValue InventoryDocType {
            get {
                return this.inventoryDocTypeField;
            }
            set {
                this.inventoryDocTypeField = value;
                this.RaisePropertyChanged("InventoryDocType");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public StringValue InventoryRefNbr {
            get {
                return this.inventoryRefNbrField;
            }
            set {
                this.inventoryRefNbrField = value;
                this.RaisePropertyChanged("InventoryRefNbr");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public StringValue InvoiceNbr {
            get {
                return this.invoiceNbrField;
            }
            set {
                this.invoiceNbrField = value;
                this.RaisePropertyChanged("InvoiceNbr");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public StringValue InvoiceType {
            get {
                return this.invoiceTypeField;
            }
            set {
                this.invoiceTypeField = value;
                this.RaisePropertyChanged("InvoiceType");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public DateTimeValue ShipmentDate {
            get {
                return this.shipmentDateField;
            }
            set {
                this.shipmentDateField = value;
                this.RaisePropertyChanged("ShipmentDate");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public StringValue ShipmentNbr {
            get {
                return this.shipmentNbrField;
            }
            set {
                this.shipmentNbrField = value;
                this.RaisePropertyChanged("ShipmentNbr");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public StringValue ShipmentType {
            get {
                return this.shipmentTypeField;
            }
            set {
                this.shipmentTypeField = value;
                this.RaisePropertyChanged("ShipmentType");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public DecimalValue ShippedQty {
            get {
                return this.shippedQtyField;
            }
            set {
                this.shippedQtyField = value;
                this.RaisePropertyChanged("ShippedQty");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public DecimalValue ShippedVolume {
            get {
                return this.shippedVolumeField;
            }
            set {
                this.shippedVolumeField = value;
                this.RaisePropertyChanged("ShippedVolume");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public DecimalValue ShippedWeight {
            get {
                return this.shippedWeightField;
            }
            set {
                this.shippedWeightField = value;
                this.RaisePropertyChanged("ShippedWeight");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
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

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.acumatica.com/entity/3/Default/17.200.001/")]
    public class TaxDetail : Entity {
        
        private BooleanValue includeInVATExemptTotalField;
        
        private IntValue lineNbrField;
        
        private StringValue orderNbrField;
        
        private StringValue orderTypeField;
        
        private BooleanValue pendingVATField;
        
        private IntValue recordIDField;
        
        private BooleanValue reverseVATField;
        
        private BooleanValue statisticalVATField;

        private DecimalValue taxableAmountField;
        
        private DecimalValue taxAmountField;
        
        private StringValue taxIDField;
        
        private DecimalValue taxRateField;

        private StringValue taxTypeField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public BooleanValue IncludeInVATExemptTotal {
            get {
                return this.includeInVATExemptTotalField;
            }
            set {
                this.includeInVATExemptTotalField = value;
                this.RaisePropertyChanged("IncludeInVATExemptTotal");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public StringValue OrderNbr {
            get {
                return this.orderNbrField;
            }
            set {
                this.orderNbrField = value;
                this.RaisePropertyChanged("OrderNbr");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public StringValue OrderType {
            get {
                return this.orderTypeField;
            }
            set {
                this.orderTypeField = value;
                this.RaisePropertyChanged("OrderType");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public BooleanValue PendingVAT {
            get {
                return this.pendingVATField;
            }
            set {
                this.pendingVATField = value;
                this.RaisePropertyChanged("PendingVAT");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public IntValue RecordID {
            get {
                return this.recordIDField;
            }
            set {
                this.recordIDField = value;
                this.RaisePropertyChanged("RecordID");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public BooleanValue ReverseVAT {
            get {
                return this.reverseVATField;
            }
            set {
                this.reverseVATField = value;
                this.RaisePropertyChanged("ReverseVAT");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public BooleanValue StatisticalVAT {
            get {
                return this.statisticalVATField;
            }
            set {
                this.statisticalVATField = value;
                this.RaisePropertyChanged("StatisticalVAT");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public DecimalValue TaxableAmount {
            get {
                return this.taxableAmountField;
            }
            set {
                this.taxableAmountField = value;
                this.RaisePropertyChanged("TaxableAmount");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public DecimalValue TaxAmount {
            get {
                return this.taxAmountField;
            }
            set {
                this.taxAmountField = value;
                this.RaisePropertyChanged("TaxAmount");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        public StringValue TaxID {
            get {
                return this.taxIDField;
            }
            set {
                this.taxIDField = value;
                this.RaisePropertyChanged("TaxID");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        public DecimalValue TaxRate {
            get {
                return this.taxRateField;
            }
            set {
                this.taxRateField = value;
                this.RaisePropertyChanged("TaxRate");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        public StringValue TaxType {
            get {
                return this.taxTypeField;
            }
            set {
                this.taxTypeField = value;
                this.RaisePropertyChanged("TaxType");
            }
        }
    }
}
