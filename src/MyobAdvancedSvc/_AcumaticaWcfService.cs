namespace Dalrilia.Model.MyobAdvancedSvc {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.acumatica.com/entity/3/Default/17.200.001/")]
    
    public class SalesInvoice : Entity {
        
        private DecimalValue amountField;

        private DecimalValue balanceField;

        private BillToSettings billingSettingsField;

        private StringValue customerIDField;

        private StringValue customerOrderField;

        private DateTimeValue dateField;

        private StringValue descriptionField;

        private SalesInvoiceDetail[] detailsField;

        private DateTimeValue dueDateField;

        private SalesInvoiceFreightDetail[] freightDetailsField;

        private BooleanValue holdField;

        private StringValue referenceNbrField;

        private StringValue statusField;

        private StringValue typeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public DecimalValue Amount {
            get {
                return this.amountField;
            }
            set {
                this.amountField = value;
                this.RaisePropertyChanged("Amount");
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
        public BillToSettings BillingSettings {
            get {
                return this.billingSettingsField;
            }
            set {
                this.billingSettingsField = value;
                this.RaisePropertyChanged("BillingSettings");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public StringValue CustomerID {
            get {
                return this.customerIDField;
            }
            set {
                this.customerIDField = value;
                this.RaisePropertyChanged("CustomerID");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public StringValue CustomerOrder {
            get {
                return this.customerOrderField;
            }
            set {
                this.customerOrderField = value;
                this.RaisePropertyChanged("CustomerOrder");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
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
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true, Order=7)]
        public SalesInvoiceDetail[] Details {
            get {
                return this.detailsField;
            }
            set {
                this.detailsField = value;
                this.RaisePropertyChanged("Details");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public DateTimeValue DueDate {
            get {
                return this.dueDateField;
            }
            set {
                this.dueDateField = value;
                this.RaisePropertyChanged("DueDate");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true, Order=9)]
        public SalesInvoiceFreightDetail[] FreightDetails {
            get {
                return this.freightDetailsField;
            }
            set {
                this.freightDetailsField = value;
                this.RaisePropertyChanged("FreightDetails");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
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
    
    public class JournalVoucher : Entity {
        
        private StringValue baseCurrencyIDField;

        private StringValue batchNbrField;

        private StringValue branchField;

        private DecimalValue controlTotalField;

        private DateTimeValue createdDateTimeField;

        private DecimalValue creditTotalField;

        private StringValue currencyIDField;

        private DecimalValue currencyRateField;

        private StringValue currencyRateTypeIDField;

        private DecimalValue debitTotalField;

        private StringValue descriptionField;

        private JournalVoucherDetail[] detailsField;

        private DateTimeValue effectiveDateField;

        private JournalVoucherGLTransaction[] gLTransactionsField;

        private BooleanValue holdField;

        private DateTimeValue lastModifiedDateTimeField;

        private StringValue ledgerField;

        private StringValue postPeriodField;

        private DecimalValue reciprocalRateField;

        private StringValue statusField;

        private DateTimeValue transactionDateField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public StringValue BaseCurrencyID {
            get {
                return this.baseCurrencyIDField;
            }
            set {
                this.baseCurrencyIDField = value;
                this.RaisePropertyChanged("BaseCurrencyID");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public StringValue BatchNbr {
            get {
                return this.batchNbrField;
            }
            set {
                this.batchNbrField = value;
                this.RaisePropertyChanged("BatchNbr");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public DecimalValue ControlTotal {
            get {
                return this.controlTotalField;
            }
            set {
                this.controlTotalField = value;
                this.RaisePropertyChanged("ControlTotal");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public DateTimeValue CreatedDateTime {
            get {
                return this.createdDateTimeField;
            }
            set {
                this.createdDateTimeField = value;
                this.RaisePropertyChanged("CreatedDateTime");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public DecimalValue CreditTotal {
            get {
                return this.creditTotalField;
            }
            set {
                this.creditTotalField = value;
                this.RaisePropertyChanged("CreditTotal");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public DecimalValue CurrencyRate {
            get {
                return this.currencyRateField;
            }
            set {
                this.currencyRateField = value;
                this.RaisePropertyChanged("CurrencyRate");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public StringValue CurrencyRateTypeID {
            get {
                return this.currencyRateTypeIDField;
            }
            set {
                this.currencyRateTypeIDField = value;
                this.RaisePropertyChanged("CurrencyRateTypeID");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public DecimalValue DebitTotal {
            get {
                return this.debitTotalField;
            }
            set {
                this.debitTotalField = value;
                this.RaisePropertyChanged("DebitTotal");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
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
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true, Order=11)]
        public JournalVoucherDetail[] Details {
            get {
                return this.detailsField;
            }
            set {
                this.detailsField = value;
                this.RaisePropertyChanged("Details");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        public DateTimeValue EffectiveDate {
            get {
                return this.effectiveDateField;
            }
            set {
                this.effectiveDateField = value;
                this.RaisePropertyChanged("EffectiveDate");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true, Order=13)]
        public JournalVoucherGLTransaction[] GLTransactions {
            get {
                return this.gLTransactionsField;
            }
            set {
                this.gLTransactionsField = value;
                this.RaisePropertyChanged("GLTransactions");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=14)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=15)]
        public DateTimeValue LastModifiedDateTime {
            get {
                return this.lastModifiedDateTimeField;
            }
            set {
                this.lastModifiedDateTimeField = value;
                this.RaisePropertyChanged("LastModifiedDateTime");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=16)]
        public StringValue Ledger {
            get {
                return this.ledgerField;
            }
            set {
                this.ledgerField = value;
                this.RaisePropertyChanged("Ledger");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=17)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=18)]
        public DecimalValue ReciprocalRate {
            get {
                return this.reciprocalRateField;
            }
            set {
                this.reciprocalRateField = value;
                this.RaisePropertyChanged("ReciprocalRate");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=19)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=20)]
        public DateTimeValue TransactionDate {
            get {
                return this.transactionDateField;
            }
            set {
                this.transactionDateField = value;
                this.RaisePropertyChanged("TransactionDate");
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.acumatica.com/entity/3/Default/17.200.001/")]
    
    public class ShippingTerm : Entity {
        
        private StringValue descriptionField;

        private ShippingTermDetail[] detailsField;

        private StringValue termIDField;
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true, Order=1)]
        public ShippingTermDetail[] Details {
            get {
                return this.detailsField;
            }
            set {
                this.detailsField = value;
                this.RaisePropertyChanged("Details");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public StringValue TermID {
            get {
                return this.termIDField;
            }
            set {
                this.termIDField = value;
                this.RaisePropertyChanged("TermID");
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.acumatica.com/entity/3/Default/17.200.001/")]
    
    public class Vendor : Entity {
        
        private StringValue accountRefField;

        private StringValue aPAccountField;

        private StringValue aPSubaccountField;

        private AttributeDetail[] attributesField;

        private StringValue cashAccountField;

        private CustomerContact[] contactsField;

        private DateTimeValue createdDateTimeField;

        private StringValue currencyIDField;

        private StringValue currencyRateTypeField;

        private BooleanValue enableCurrencyOverrideField;

        private BooleanValue enableRateOverrideField;

        private StringValue f1099BoxField;

        private BooleanValue f1099VendorField;

        private BooleanValue fATCAField;

        private StringValue fOBPointField;

        private BooleanValue foreignEntityField;

        private BooleanValue landedCostVendorField;

        private DateTimeValue lastModifiedDateTimeField;

        private ShortValue leadTimedaysField;

        private StringValue locationNameField;

        private Contact mainContactField;

        private DecimalValue maxReceiptField;

        private DecimalValue minReceiptField;

        private StringValue parentAccountField;

        private StringValue paymentByField;

        private BusinessAccountPaymentInstructionDetail[] paymentInstructionsField;

        private ShortValue paymentLeadTimedaysField;

        private StringValue paymentMethodField;

        private BooleanValue paySeparatelyField;

        private BooleanValue printOrdersField;

        private StringValue receiptActionField;

        private StringValue receivingBranchField;

        private BooleanValue remittanceAddressSameasMainField;

        private Contact remittanceContactField;

        private BooleanValue remittanceContactSameasMainField;

        private BooleanValue sendOrdersbyEmailField;

        private BooleanValue shippersContactSameasMainField;

        private BooleanValue shippingAddressSameasMainField;

        private Contact shippingContactField;

        private StringValue shippingTermsField;

        private StringValue shipViaField;

        private StringValue statusField;

        private StringValue taxCalculationModeField;

        private StringValue taxRegistrationIDField;

        private StringValue taxZoneField;

        private StringValue termsField;

        private DecimalValue thresholdReceiptField;

        private StringValue vendorClassField;

        private StringValue vendorIDField;

        private BooleanValue vendorIsLaborUnionField;

        private BooleanValue vendorIsTaxAgencyField;

        private StringValue vendorNameField;

        private StringValue warehouseField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public StringValue AccountRef {
            get {
                return this.accountRefField;
            }
            set {
                this.accountRefField = value;
                this.RaisePropertyChanged("AccountRef");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public StringValue APAccount {
            get {
                return this.aPAccountField;
            }
            set {
                this.aPAccountField = value;
                this.RaisePropertyChanged("APAccount");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public StringValue APSubaccount {
            get {
                return this.aPSubaccountField;
            }
            set {
                this.aPSubaccountField = value;
                this.RaisePropertyChanged("APSubaccount");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true, Order=3)]
        public AttributeDetail[] Attributes {
            get {
                return this.attributesField;
            }
            set {
                this.attributesField = value;
                this.RaisePropertyChanged("Attributes");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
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
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true, Order=5)]
        public CustomerContact[] Contacts {
            get {
                return this.contactsField;
            }
            set {
                this.contactsField = value;
                this.RaisePropertyChanged("Contacts");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public DateTimeValue CreatedDateTime {
            get {
                return this.createdDateTimeField;
            }
            set {
                this.createdDateTimeField = value;
                this.RaisePropertyChanged("CreatedDateTime");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public StringValue CurrencyRateType {
            get {
                return this.currencyRateTypeField;
            }
            set {
                this.currencyRateTypeField = value;
                this.RaisePropertyChanged("CurrencyRateType");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public BooleanValue EnableCurrencyOverride {
            get {
                return this.enableCurrencyOverrideField;
            }
            set {
                this.enableCurrencyOverrideField = value;
                this.RaisePropertyChanged("EnableCurrencyOverride");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        public BooleanValue EnableRateOverride {
            get {
                return this.enableRateOverrideField;
            }
            set {
                this.enableRateOverrideField = value;
                this.RaisePropertyChanged("EnableRateOverride");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        public StringValue F1099Box {
            get {
                return this.f1099BoxField;
            }
            set {
                this.f1099BoxField = value;
                this.RaisePropertyChanged("F1099Box");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        public BooleanValue F1099Vendor {
            get {
                return this.f1099VendorField;
            }
            set {
                this.f1099VendorField = value;
                this.RaisePropertyChanged("F1099Vendor");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
        public BooleanValue FATCA {
            get {
                return this.fATCAField;
            }
            set {
                this.fATCAField = value;
                this.RaisePropertyChanged("FATCA");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=14)]
        public StringValue FOBPoint {
            get {
                return this.fOBPointField;
            }
            set {
                this.fOBPointField = value;
                this.RaisePropertyChanged("FOBPoint");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=15)]
        public BooleanValue ForeignEntity {
            get {
                return this.foreignEntityField;
            }
            set {
                this.foreignEntityField = value;
                this.RaisePropertyChanged("ForeignEntity");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=16)]
        public BooleanValue LandedCostVendor {
            get {
                return this.landedCostVendorField;
            }
            set {
                this.landedCostVendorField = value;
                this.RaisePropertyChanged("LandedCostVendor");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=17)]
        public DateTimeValue LastModifiedDateTime {
            get {
                return this.lastModifiedDateTimeField;
            }
            set {
                this.lastModifiedDateTimeField = value;
                this.RaisePropertyChanged("LastModifiedDateTime");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=18)]
        public ShortValue LeadTimedays {
            get {
                return this.leadTimedaysField;
            }
            set {
                this.leadTimedaysField = value;
                this.RaisePropertyChanged("LeadTimedays");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=19)]
        public StringValue LocationName {
            get {
                return this.locationNameField;
            }
            set {
                this.locationNameField = value;
                this.RaisePropertyChanged("LocationName");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=20)]
        public Contact MainContact {
            get {
                return this.mainContactField;
            }
            set {
                this.mainContactField = value;
                this.RaisePropertyChanged("MainContact");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=21)]
        public DecimalValue MaxReceipt {
            get {
                return this.maxReceiptField;
            }
            set {
                this.maxReceiptField = value;
                this.RaisePropertyChanged("MaxReceipt");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=22)]
        public DecimalValue MinReceipt {
            get {
                return this.minReceiptField;
            }
            set {
                this.minReceiptField = value;
                this.RaisePropertyChanged("MinReceipt");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=23)]
        public StringValue ParentAccount {
            get {
                return this.parentAccountField;
            }
            set {
                this.parentAccountField = value;
                this.RaisePropertyChanged("ParentAccount");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=24)]
        public StringValue PaymentBy {
            get {
                return this.paymentByField;
            }
            set {
                this.paymentByField = value;
                this.RaisePropertyChanged("PaymentBy");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true, Order=25)]
        public BusinessAccountPaymentInstructionDetail[] PaymentInstructions {
            get {
                return this.paymentInstructionsField;
            }
            set {
                this.paymentInstructionsField = value;
                this.RaisePropertyChanged("PaymentInstructions");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=26)]
        public ShortValue PaymentLeadTimedays {
            get {
                return this.paymentLeadTimedaysField;
            }
            set {
                this.paymentLeadTimedaysField = value;
                this.RaisePropertyChanged("PaymentLeadTimedays");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=27)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=28)]
        public BooleanValue PaySeparately {
            get {
                return this.paySeparatelyField;
            }
            set {
                this.paySeparatelyField = value;
                this.RaisePropertyChanged("PaySeparately");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=29)]
        public BooleanValue PrintOrders {
            get {
                return this.printOrdersField;
            }
            set {
                this.printOrdersField = value;
                this.RaisePropertyChanged("PrintOrders");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=30)]
        public StringValue ReceiptAction {
            get {
                return this.receiptActionField;
            }
            set {
                this.receiptActionField = value;
                this.RaisePropertyChanged("ReceiptAction");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=31)]
        public StringValue ReceivingBranch {
            get {
                return this.receivingBranchField;
            }
            set {
                this.receivingBranchField = value;
                this.RaisePropertyChanged("ReceivingBranch");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=32)]
        public BooleanValue RemittanceAddressSameasMain {
            get {
                return this.remittanceAddressSameasMainField;
            }
            set {
                this.remittanceAddressSameasMainField = value;
                this.RaisePropertyChanged("RemittanceAddressSameasMain");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=33)]
        public Contact RemittanceContact {
            get {
                return this.remittanceContactField;
            }
            set {
                this.remittanceContactField = value;
                this.RaisePropertyChanged("RemittanceContact");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=34)]
        public BooleanValue RemittanceContactSameasMain {
            get {
                return this.remittanceContactSameasMainField;
            }
            set {
                this.remittanceContactSameasMainField = value;
                this.RaisePropertyChanged("RemittanceContactSameasMain");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=35)]
        public BooleanValue SendOrdersbyEmail {
            get {
                return this.sendOrdersbyEmailField;
            }
            set {
                this.sendOrdersbyEmailField = value;
                this.RaisePropertyChanged("SendOrdersbyEmail");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=36)]
        public BooleanValue ShippersContactSameasMain {
            get {
                return this.shippersContactSameasMainField;
            }
            set {
                this.shippersContactSameasMainField = value;
                this.RaisePropertyChanged("ShippersContactSameasMain");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=37)]
        public BooleanValue ShippingAddressSameasMain {
            get {
                return this.shippingAddressSameasMainField;
            }
            set {
                this.shippingAddressSameasMainField = value;
                this.RaisePropertyChanged("ShippingAddressSameasMain");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=38)]
        public Contact ShippingContact {
            get {
                return this.shippingContactField;
            }
            set {
                this.shippingContactField = value;
                this.RaisePropertyChanged("ShippingContact");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=39)]
        public StringValue ShippingTerms {
            get {
                return this.shippingTermsField;
            }
            set {
                this.shippingTermsField = value;
                this.RaisePropertyChanged("ShippingTerms");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=40)]
        public StringValue ShipVia {
            get {
                return this.shipViaField;
            }
            set {
                this.shipViaField = value;
                this.RaisePropertyChanged("ShipVia");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=41)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=42)]
        public StringValue TaxCalculationMode {
            get {
                return this.taxCalculationModeField;
            }
            set {
                this.taxCalculationModeField = value;
                this.RaisePropertyChanged("TaxCalculationMode");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=43)]
        public StringValue TaxRegistrationID {
            get {
                return this.taxRegistrationIDField;
            }
            set {
                this.taxRegistrationIDField = value;
                this.RaisePropertyChanged("TaxRegistrationID");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=44)]
        public StringValue TaxZone {
            get {
                return this.taxZoneField;
            }
            set {
                this.taxZoneField = value;
                this.RaisePropertyChanged("TaxZone");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=45)]
        public StringValue Terms {
            get {
                return this.termsField;
            }
            set {
                this.termsField = value;
                this.RaisePropertyChanged("Terms");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=46)]
        public DecimalValue ThresholdReceipt {
            get {
                return this.thresholdReceiptField;
            }
            set {
                this.thresholdReceiptField = value;
                this.RaisePropertyChanged("ThresholdReceipt");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=47)]
        public StringValue VendorClass {
            get {
                return this.vendorClassField;
            }
            set {
                this.vendorClassField = value;
                this.RaisePropertyChanged("VendorClass");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=48)]
        public StringValue VendorID {
            get {
                return this.vendorIDField;
            }
            set {
                this.vendorIDField = value;
                this.RaisePropertyChanged("VendorID");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=49)]
        public BooleanValue VendorIsLaborUnion {
            get {
                return this.vendorIsLaborUnionField;
            }
            set {
                this.vendorIsLaborUnionField = value;
                this.RaisePropertyChanged("VendorIsLaborUnion");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=50)]
        public BooleanValue VendorIsTaxAgency {
            get {
                return this.vendorIsTaxAgencyField;
            }
            set {
                this.vendorIsTaxAgencyField = value;
                this.RaisePropertyChanged("VendorIsTaxAgency");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=51)]
        public StringValue VendorName {
            get {
                return this.vendorNameField;
            }
            set {
                this.vendorNameField = value;
                this.RaisePropertyChanged("VendorName");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=52)]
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
}
