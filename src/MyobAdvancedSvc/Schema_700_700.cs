namespace Dalrilia.Model.MyobAdvancedSvc {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.acumatica.com/entity/3/Default/17.200.001/")]
    public partial class FinancialSettings : Entity {
        
        private BooleanValue billSeparatelyField;
        
        private StringValue branchField;
        
        private DateTimeValue cashDiscountDateField;
        
        private StringValue customerTaxZoneField;
        
        private DateTimeValue dueDateField;
        
        private StringValue entityUsageTypeField;
        
        private DateTimeValue invoiceDateField;
        
        private StringValue invoiceNbrField;
        
        private StringValue originalOrderNbrField;
        
        private StringValue originalOrderTypeField;
        
        private BooleanValue overrideTaxZoneField;
        
        private StringValue ownerField;
        
        private StringValue postPeriodField;
        
        private StringValue termsField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public BooleanValue BillSeparately {
            get {
                return this.billSeparatelyField;
            }
            set {
                this.billSeparatelyField = value;
                this.RaisePropertyChanged("BillSeparately");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public StringValue Branch {
            get {
                return this.branchField;
            }
            set {
                this.branchField = value;
                this.RaisePropertyChanged("Branch");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public DateTimeValue CashDiscountDate {
            get {
                return this.cashDiscountDateField;
            }
            set {
                this.cashDiscountDateField = value;
                this.RaisePropertyChanged("CashDiscountDate");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public StringValue CustomerTaxZone {
            get {
                return this.customerTaxZoneField;
            }
            set {
                this.customerTaxZoneField = value;
                this.RaisePropertyChanged("CustomerTaxZone");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public DateTimeValue DueDate {
            get {
                return this.dueDateField;
            }
            set {
                this.dueDateField = value;
                this.RaisePropertyChanged("DueDate");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public StringValue EntityUsageType {
            get {
                return this.entityUsageTypeField;
            }
            set {
                this.entityUsageTypeField = value;
                this.RaisePropertyChanged("EntityUsageType");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public DateTimeValue InvoiceDate {
            get {
                return this.invoiceDateField;
            }
            set {
                this.invoiceDateField = value;
                this.RaisePropertyChanged("InvoiceDate");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public StringValue InvoiceNbr {
            get {
                return this.invoiceNbrField;
            }
            set {
                this.invoiceNbrField = value;
                this.RaisePropertyChanged("InvoiceNbr");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public StringValue OriginalOrderNbr {
            get {
                return this.originalOrderNbrField;
            }
            set {
                this.originalOrderNbrField = value;
                this.RaisePropertyChanged("OriginalOrderNbr");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public StringValue OriginalOrderType {
            get {
                return this.originalOrderTypeField;
            }
            set {
                this.originalOrderTypeField = value;
                this.RaisePropertyChanged("OriginalOrderType");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        public BooleanValue OverrideTaxZone {
            get {
                return this.overrideTaxZoneField;
            }
            set {
                this.overrideTaxZoneField = value;
                this.RaisePropertyChanged("OverrideTaxZone");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        public StringValue Owner {
            get {
                return this.ownerField;
            }
            set {
                this.ownerField = value;
                this.RaisePropertyChanged("Owner");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        public StringValue PostPeriod {
            get {
                return this.postPeriodField;
            }
            set {
                this.postPeriodField = value;
                this.RaisePropertyChanged("PostPeriod");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
        public StringValue Terms {
            get {
                return this.termsField;
            }
            set {
                this.termsField = value;
                this.RaisePropertyChanged("Terms");
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.acumatica.com/entity/3/Default/17.200.001/")]
    public partial class Commissions : Entity {
        
        private StringValue defaultSalespersonField;
        
        private SalesPersonDetail[] salesPersonsField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public StringValue DefaultSalesperson {
            get {
                return this.defaultSalespersonField;
            }
            set {
                this.defaultSalespersonField = value;
                this.RaisePropertyChanged("DefaultSalesperson");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true, Order=1)]
        public SalesPersonDetail[] SalesPersons {
            get {
                return this.salesPersonsField;
            }
            set {
                this.salesPersonsField = value;
                this.RaisePropertyChanged("SalesPersons");
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.acumatica.com/entity/3/Default/17.200.001/")]
    public partial class SalesOrder : Entity {
        
        private BooleanValue approvedField;
        
        private StringValue baseCurrencyIDField;
        
        private Address billToAddressField;
        
        private BooleanValue billToAddressOverrideField;
        
        private BooleanValue billToAddressValidatedField;
        
        private DocContact billToContactField;
        
        private BooleanValue billToContactOverrideField;
        
        private StringValue cashAccountField;
        
        private Commissions commissionsField;
        
        private DecimalValue controlTotalField;
        
        private BooleanValue creditHoldField;
        
        private StringValue currencyIDField;
        
        private DecimalValue currencyRateField;
        
        private StringValue currencyRateTypeIDField;
        
        private StringValue customerIDField;
        
        private StringValue customerOrderField;
        
        private DateTimeValue dateField;
        
        private StringValue descriptionField;
        
        private StringValue destinationWarehouseIDField;
        
        private SalesOrderDetail[] detailsField;
        
        private SalesOrdersDiscountDetails[] discountDetailsField;
        
        private DateTimeValue effectiveDateField;
        
        private StringValue externalRefField;
        
        private FinancialSettings financialSettingsField;
        
        private BooleanValue holdField;
        
        private BooleanValue isTaxValidField;
        
        private DateTimeValue lastModifiedField;
        
        private StringValue locationIDField;
        
        private BooleanValue newCardField;
        
        private DecimalValue orderedQtyField;
        
        private StringValue orderNbrField;
        
        private DecimalValue orderTotalField;
        
        private StringValue orderTypeField;
        
        private StringValue paymentCardIdentifierField;
        
        private StringValue paymentMethodField;
        
        private StringValue paymentRefField;
        
        private Payments[] paymentsField;
        
        private StringValue preAuthorizationNbrField;
        
        private DecimalValue preAuthorizedAmountField;
        
        private StringValue preferredWarehouseIDField;
        
        private StringValue projectField;
        
        private DecimalValue reciprocalRateField;
        
        private DateTimeValue requestedOnField;
        
        private SalesOrderShipment[] shipmentsField;
        
        private ShippingSettings shippingSettingsField;
        
        private Address shipToAddressField;
        
        private BooleanValue shipToAddressOverrideField;
        
        private BooleanValue shipToAddressValidatedField;
        
        private DocContact shipToContactField;
        
        private BooleanValue shipToContactOverrideField;
        
        private StringValue shipViaField;
        
        private StringValue statusField;
        
        private TaxDetail[] taxDetailsField;
        
        private DecimalValue taxTotalField;
        
        private Totals totalsField;
        
        private DecimalValue vATExemptTotalField;
        
        private DecimalValue vATTaxableTotalField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public BooleanValue Approved {
            get {
                return this.approvedField;
            }
            set {
                this.approvedField = value;
                this.RaisePropertyChanged("Approved");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public StringValue BaseCurrencyID {
            get {
                return this.baseCurrencyIDField;
            }
            set {
                this.baseCurrencyIDField = value;
                this.RaisePropertyChanged("BaseCurrencyID");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public Address BillToAddress {
            get {
                return this.billToAddressField;
            }
            set {
                this.billToAddressField = value;
                this.RaisePropertyChanged("BillToAddress");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public BooleanValue BillToAddressOverride {
            get {
                return this.billToAddressOverrideField;
            }
            set {
                this.billToAddressOverrideField = value;
                this.RaisePropertyChanged("BillToAddressOverride");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public BooleanValue BillToAddressValidated {
            get {
                return this.billToAddressValidatedField;
            }
            set {
                this.billToAddressValidatedField = value;
                this.RaisePropertyChanged("BillToAddressValidated");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public DocContact BillToContact {
            get {
                return this.billToContactField;
            }
            set {
                this.billToContactField = value;
                this.RaisePropertyChanged("BillToContact");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public BooleanValue BillToContactOverride {
            get {
                return this.billToContactOverrideField;
            }
            set {
                this.billToContactOverrideField = value;
                this.RaisePropertyChanged("BillToContactOverride");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public StringValue CashAccount {
            get {
                return this.cashAccountField;
            }
            set {
                this.cashAccountField = value;
                this.RaisePropertyChanged("CashAccount");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public Commissions Commissions {
            get {
                return this.commissionsField;
            }
            set {
                this.commissionsField = value;
                this.RaisePropertyChanged("Commissions");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public DecimalValue ControlTotal {
            get {
                return this.controlTotalField;
            }
            set {
                this.controlTotalField = value;
                this.RaisePropertyChanged("ControlTotal");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        public BooleanValue CreditHold {
            get {
                return this.creditHoldField;
            }
            set {
                this.creditHoldField = value;
                this.RaisePropertyChanged("CreditHold");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        public StringValue CurrencyID {
            get {
                return this.currencyIDField;
            }
            set {
                this.currencyIDField = value;
                this.RaisePropertyChanged("CurrencyID");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        public DecimalValue CurrencyRate {
            get {
                return this.currencyRateField;
            }
            set {
                this.currencyRateField = value;
                this.RaisePropertyChanged("CurrencyRate");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
        public StringValue CurrencyRateTypeID {
            get {
                return this.currencyRateTypeIDField;
            }
            set {
                this.currencyRateTypeIDField = value;
                this.RaisePropertyChanged("CurrencyRateTypeID");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=14)]
        public StringValue CustomerID {
            get {
                return this.customerIDField;
            }
            set {
                this.customerIDField = value;
                this.RaisePropertyChanged("CustomerID");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=15)]
        public StringValue CustomerOrder {
            get {
                return this.customerOrderField;
            }
            set {
                this.customerOrderField = value;
                this.RaisePropertyChanged("CustomerOrder");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=16)]
        public DateTimeValue Date {
            get {
                return this.dateField;
            }
            set {
                this.dateField = value;
                this.RaisePropertyChanged("Date");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=17)]
        public StringValue Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
                this.RaisePropertyChanged("Description");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=18)]
        public StringValue DestinationWarehouseID {
            get {
                return this.destinationWarehouseIDField;
            }
            set {
                this.destinationWarehouseIDField = value;
                this.RaisePropertyChanged("DestinationWarehouseID");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true, Order=19)]
        public SalesOrderDetail[] Details {
            get {
                return this.detailsField;
            }
            set {
                this.detailsField = value;
                this.RaisePropertyChanged("Details");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true, Order=20)]
        public SalesOrdersDiscountDetails[] DiscountDetails {
            get {
                return this.discountDetailsField;
            }
            set {
                this.discountDetailsField = value;
                this.RaisePropertyChanged("DiscountDetails");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=21)]
        public DateTimeValue EffectiveDate {
            get {
                return this.effectiveDateField;
            }
            set {
                this.effectiveDateField = value;
                this.RaisePropertyChanged("EffectiveDate");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=22)]
        public StringValue ExternalRef {
            get {
                return this.externalRefField;
            }
            set {
                this.externalRefField = value;
                this.RaisePropertyChanged("ExternalRef");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=23)]
        public FinancialSettings FinancialSettings {
            get {
                return this.financialSettingsField;
            }
            set {
                this.financialSettingsField = value;
                this.RaisePropertyChanged("FinancialSettings");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=24)]
        public BooleanValue Hold {
            get {
                return this.holdField;
            }
            set {
                this.holdField = value;
                this.RaisePropertyChanged("Hold");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=25)]
        public BooleanValue IsTaxValid {
            get {
                return this.isTaxValidField;
            }
            set {
                this.isTaxValidField = value;
                this.RaisePropertyChanged("IsTaxValid");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=26)]
        public DateTimeValue LastModified {
            get {
                return this.lastModifiedField;
            }
            set {
                this.lastModifiedField = value;
                this.RaisePropertyChanged("LastModified");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=27)]
        public StringValue LocationID {
            get {
                return this.locationIDField;
            }
            set {
                this.locationIDField = value;
                this.RaisePropertyChanged("LocationID");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=28)]
        public BooleanValue NewCard {
            get {
                return this.newCardField;
            }
            set {
                this.newCardField = value;
                this.RaisePropertyChanged("NewCard");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=29)]
        public DecimalValue OrderedQty {
            get {
                return this.orderedQtyField;
            }
            set {
                this.orderedQtyField = value;
                this.RaisePropertyChanged("OrderedQty");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=30)]
        public StringValue OrderNbr {
            get {
                return this.orderNbrField;
            }
            set {
                this.orderNbrField = value;
                this.RaisePropertyChanged("OrderNbr");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=31)]
        public DecimalValue OrderTotal {
            get {
                return this.orderTotalField;
            }
            set {
                this.orderTotalField = value;
                this.RaisePropertyChanged("OrderTotal");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=32)]
        public StringValue OrderType {
            get {
                return this.orderTypeField;
            }
            set {
                this.orderTypeField = value;
                this.RaisePropertyChanged("OrderType");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=33)]
        public StringValue PaymentCardIdentifier {
            get {
                return this.paymentCardIdentifierField;
            }
            set {
                this.paymentCardIdentifierField = value;
                this.RaisePropertyChanged("PaymentCardIdentifier");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=34)]
        public StringValue PaymentMethod {
            get {
                return this.paymentMethodField;
            }
            set {
                this.paymentMethodField = value;
                this.RaisePropertyChanged("PaymentMethod");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=35)]
        public StringValue PaymentRef {
            get {
                return this.paymentRefField;
            }
            set {
                this.paymentRefField = value;
                this.RaisePropertyChanged("PaymentRef");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true, Order=36)]
        public Payments[] Payments {
            get {
                return this.paymentsField;
            }
            set {
                this.paymentsField = value;
                this.RaisePropertyChanged("Payments");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=37)]
        public StringValue PreAuthorizationNbr {
            get {
                return this.preAuthorizationNbrField;
            }
            set {
                this.preAuthorizationNbrField = value;
                this.RaisePropertyChanged("PreAuthorizationNbr");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=38)]
        public DecimalValue PreAuthorizedAmount {
            get {
                return this.preAuthorizedAmountField;
            }
            set {
                this.preAuthorizedAmountField = value;
                this.RaisePropertyChanged("PreAuthorizedAmount");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=39)]
        public StringValue PreferredWarehouseID {
            get {
                return this.preferredWarehouseIDField;
            }
            set {
                this.preferredWarehouseIDField = value;
                this.RaisePropertyChanged("PreferredWarehouseID");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=40)]
        public StringValue Project {
            get {
                return this.projectField;
            }
            set {
                this.projectField = value;
                this.RaisePropertyChanged("Project");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=41)]
        public DecimalValue ReciprocalRate {
            get {
                return this.reciprocalRateField;
            }
            set {
                this.reciprocalRateField = value;
                this.RaisePropertyChanged("ReciprocalRate");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=42)]
        public DateTimeValue RequestedOn {
            get {
                return this.requestedOnField;
            }
            set {
                this.requestedOnField = value;
                this.RaisePropertyChanged("RequestedOn");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true, Order=43)]
        public SalesOrderShipment[] Shipments {
            get {
                return this.shipmentsField;
            }
            set {
                this.shipmentsField = value;
                this.RaisePropertyChanged("Shipments");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=44)]
        public ShippingSettings ShippingSettings {
            get {
                return this.shippingSettingsField;
            }
            set {
                this.shippingSettingsField = value;
                this.RaisePropertyChanged("ShippingSettings");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=45)]
        public Address ShipToAddress {
            get {
                return this.shipToAddressField;
            }
            set {
                this.shipToAddressField = value;
                this.RaisePropertyChanged("ShipToAddress");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=46)]
        public BooleanValue ShipToAddressOverride {
            get {
                return this.shipToAddressOverrideField;
            }
            set {
                this.shipToAddressOverrideField = value;
                this.RaisePropertyChanged("ShipToAddressOverride");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=47)]
        public BooleanValue ShipToAddressValidated {
            get {
                return this.shipToAddressValidatedField;
            }
            set {
                this.shipToAddressValidatedField = value;
                this.RaisePropertyChanged("ShipToAddressValidated");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=48)]
        public DocContact ShipToContact {
            get {
                return this.shipToContactField;
            }
            set {
                this.shipToContactField = value;
                this.RaisePropertyChanged("ShipToContact");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=49)]
        public BooleanValue ShipToContactOverride {
            get {
                return this.shipToContactOverrideField;
            }
            set {
                this.shipToContactOverrideField = value;
                this.RaisePropertyChanged("ShipToContactOverride");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=50)]
        public StringValue ShipVia {
            get {
                return this.shipViaField;
            }
            set {
                this.shipViaField = value;
                this.RaisePropertyChanged("ShipVia");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=51)]
        public StringValue Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
                this.RaisePropertyChanged("Status");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true, Order=52)]
        public TaxDetail[] TaxDetails {
            get {
                return this.taxDetailsField;
            }
            set {
                this.taxDetailsField = value;
                this.RaisePropertyChanged("TaxDetails");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=53)]
        public DecimalValue TaxTotal {
            get {
                return this.taxTotalField;
            }
            set {
                this.taxTotalField = value;
                this.RaisePropertyChanged("TaxTotal");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=54)]
        public Totals Totals {
            get {
                return this.totalsField;
            }
            set {
                this.totalsField = value;
                this.RaisePropertyChanged("Totals");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=55)]
        public DecimalValue VATExemptTotal {
            get {
                return this.vATExemptTotalField;
            }
            set {
                this.vATExemptTotalField = value;
                this.RaisePropertyChanged("VATExemptTotal");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=56)]
        public DecimalValue VATTaxableTotal {
            get {
                return this.vATTaxableTotalField;
            }
            set {
                this.vATTaxableTotalField = value;
                this.RaisePropertyChanged("VATTaxableTotal");
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.acumatica.com/entity/3/Default/17.200.001/")]
    public partial class EmailTimeActivity : Entity {
        
        private StringValue approverField;
        
        private BooleanValue billableField;
        
        private StringValue billableOvertimeField;
        
        private StringValue billableTimeField;
        
        private StringValue earningTypeField;
        
        private StringValue overtimeField;
        
        private StringValue projectField;
        
        private StringValue projectTaskField;
        
        private BooleanValue releasedField;
        
        private StringValue statusField;
        
        private StringValue timeSpentField;
        
        private BooleanValue trackTimeField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public StringValue Approver {
            get {
                return this.approverField;
            }
            set {
                this.approverField = value;
                this.RaisePropertyChanged("Approver");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public BooleanValue Billable {
            get {
                return this.billableField;
            }
            set {
                this.billableField = value;
                this.RaisePropertyChanged("Billable");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public StringValue BillableOvertime {
            get {
                return this.billableOvertimeField;
            }
            set {
                this.billableOvertimeField = value;
                this.RaisePropertyChanged("BillableOvertime");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public StringValue BillableTime {
            get {
                return this.billableTimeField;
            }
            set {
                this.billableTimeField = value;
                this.RaisePropertyChanged("BillableTime");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public StringValue EarningType {
            get {
                return this.earningTypeField;
            }
            set {
                this.earningTypeField = value;
                this.RaisePropertyChanged("EarningType");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public StringValue Overtime {
            get {
                return this.overtimeField;
            }
            set {
                this.overtimeField = value;
                this.RaisePropertyChanged("Overtime");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public StringValue Project {
            get {
                return this.projectField;
            }
            set {
                this.projectField = value;
                this.RaisePropertyChanged("Project");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public StringValue ProjectTask {
            get {
                return this.projectTaskField;
            }
            set {
                this.projectTaskField = value;
                this.RaisePropertyChanged("ProjectTask");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public BooleanValue Released {
            get {
                return this.releasedField;
            }
            set {
                this.releasedField = value;
                this.RaisePropertyChanged("Released");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public StringValue Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
                this.RaisePropertyChanged("Status");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        public StringValue TimeSpent {
            get {
                return this.timeSpentField;
            }
            set {
                this.timeSpentField = value;
                this.RaisePropertyChanged("TimeSpent");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        public BooleanValue TrackTime {
            get {
                return this.trackTimeField;
            }
            set {
                this.trackTimeField = value;
                this.RaisePropertyChanged("TrackTime");
            }
        }
    }
}
