namespace Dalrilia.Model.MyobAdvancedSvc {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.acumatica.com/entity/3/Default/17.200.001/")]
    public class PaymentApplicationHistoryDetail : Entity {
        
        private StringValue adjustedDocTypeField;
        
        private StringValue adjustedRefNbrField;
        
        private StringValue adjustingDocTypeField;
        
        private StringValue adjustingRefNbrField;
        
        private IntValue adjustmentNbrField;
        
        private BooleanValue adjustsVATField;
        
        private DecimalValue amountPaidField;
        
        private StringValue applicationPeriodField;
        
        private DecimalValue balanceField;
        
        private DecimalValue balanceWriteOffField;
        
        private StringValue batchNbrField;
        
        private DecimalValue cashDiscountBalanceField;
        
        private DateTimeValue cashDiscountDateField;
        
        private DecimalValue cashDiscountTakenField;
        
        private StringValue currencyIDField;
        
        private StringValue customerField;
        
        private StringValue customerOrderField;
        
        private DateTimeValue dateField;
        
        private StringValue descriptionField;
        
        private StringValue displayDocTypeField;
        
        private StringValue displayRefNbrField;
        
        private DateTimeValue dueDateField;
        
        private StringValue postPeriodField;
        
        private StringValue vATCreditMemoField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public StringValue AdjustedDocType {
            get {
                return this.adjustedDocTypeField;
            }
            set {
                this.adjustedDocTypeField = value;
                this.RaisePropertyChanged("AdjustedDocType");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public StringValue AdjustedRefNbr {
            get {
                return this.adjustedRefNbrField;
            }
            set {
                this.adjustedRefNbrField = value;
                this.RaisePropertyChanged("AdjustedRefNbr");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public StringValue AdjustingDocType {
            get {
                return this.adjustingDocTypeField;
            }
            set {
                this.adjustingDocTypeField = value;
                this.RaisePropertyChanged("AdjustingDocType");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public StringValue AdjustingRefNbr {
            get {
                return this.adjustingRefNbrField;
            }
            set {
                this.adjustingRefNbrField = value;
                this.RaisePropertyChanged("AdjustingRefNbr");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public IntValue AdjustmentNbr {
            get {
                return this.adjustmentNbrField;
            }
            set {
                this.adjustmentNbrField = value;
                this.RaisePropertyChanged("AdjustmentNbr");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public BooleanValue AdjustsVAT {
            get {
                return this.adjustsVATField;
            }
            set {
                this.adjustsVATField = value;
                this.RaisePropertyChanged("AdjustsVAT");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public DecimalValue AmountPaid {
            get {
                return this.amountPaidField;
            }
            set {
                this.amountPaidField = value;
                this.RaisePropertyChanged("AmountPaid");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public StringValue ApplicationPeriod {
            get {
                return this.applicationPeriodField;
            }
            set {
                this.applicationPeriodField = value;
                this.RaisePropertyChanged("ApplicationPeriod");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public DecimalValue BalanceWriteOff {
            get {
                return this.balanceWriteOffField;
            }
            set {
                this.balanceWriteOffField = value;
                this.RaisePropertyChanged("BalanceWriteOff");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        public DecimalValue CashDiscountBalance {
            get {
                return this.cashDiscountBalanceField;
            }
            set {
                this.cashDiscountBalanceField = value;
                this.RaisePropertyChanged("CashDiscountBalance");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        public DateTimeValue CashDiscountDate {
            get {
                return this.cashDiscountDateField;
            }
            set {
                this.cashDiscountDateField = value;
                this.RaisePropertyChanged("CashDiscountDate");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
        public DecimalValue CashDiscountTaken {
            get {
                return this.cashDiscountTakenField;
            }
            set {
                this.cashDiscountTakenField = value;
                this.RaisePropertyChanged("CashDiscountTaken");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=14)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=15)]
        public StringValue Customer {
            get {
                return this.customerField;
            }
            set {
                this.customerField = value;
                this.RaisePropertyChanged("Customer");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=16)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=17)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=18)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=19)]
        public StringValue DisplayDocType {
            get {
                return this.displayDocTypeField;
            }
            set {
                this.displayDocTypeField = value;
                this.RaisePropertyChanged("DisplayDocType");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=20)]
        public StringValue DisplayRefNbr {
            get {
                return this.displayRefNbrField;
            }
            set {
                this.displayRefNbrField = value;
                this.RaisePropertyChanged("DisplayRefNbr");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=21)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=22)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=23)]
        public StringValue VATCreditMemo {
            get {
                return this.vATCreditMemoField;
            }
            set {
                this.vATCreditMemoField = value;
                this.RaisePropertyChanged("VATCreditMemo");
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.acumatica.com/entity/3/Default/17.200.001/")]
    public class CreditCardProcessingDetail : Entity {
        
        private DecimalValue transactionAmountField;
        
        private StringValue transactionStatusField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public DecimalValue TransactionAmount {
            get {
                return this.transactionAmountField;
            }
            set {
                this.transactionAmountField = value;
                this.RaisePropertyChanged("TransactionAmount");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public StringValue TransactionStatus {
            get {
                return this.transactionStatusField;
            }
            set {
                this.transactionStatusField = value;
                this.RaisePropertyChanged("TransactionStatus");
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.acumatica.com/entity/3/Default/17.200.001/")]
    public class PaymentDetail : Entity {
        
        private DecimalValue amountPaidField;
        
        private DecimalValue balanceWriteOffField;
        
        private StringValue customerOrderField;
        
        private StringValue descriptionField;
        
        private StringValue docTypeField;
        
        private StringValue referenceNbrField;
        
        private StringValue writeOffReasonCodeField;
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public DecimalValue BalanceWriteOff {
            get {
                return this.balanceWriteOffField;
            }
            set {
                this.balanceWriteOffField = value;
                this.RaisePropertyChanged("BalanceWriteOff");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public StringValue WriteOffReasonCode {
            get {
                return this.writeOffReasonCodeField;
            }
            set {
                this.writeOffReasonCodeField = value;
                this.RaisePropertyChanged("WriteOffReasonCode");
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.acumatica.com/entity/3/Default/17.200.001/")]
    public class PaymentOrderDetail : Entity {
        
        private DecimalValue appliedToOrderField;
        
        private StringValue orderNbrField;
        
        private StringValue orderTypeField;
        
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public StringValue OrderType {
            get {
                return this.orderTypeField;
            }
            set {
                this.orderTypeField = value;
                this.RaisePropertyChanged("OrderType");
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.acumatica.com/entity/3/Default/17.200.001/")]
    public class ShippingTermDetail : Entity {
        
        private DecimalValue breakAmountField;
        
        private DecimalValue freightCostField;
        
        private DecimalValue invoiceAmountField;
        
        private DecimalValue lineHandlingField;
        
        private IntValue lineNbrField;
        
        private DecimalValue shippingandHandlingField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public DecimalValue BreakAmount {
            get {
                return this.breakAmountField;
            }
            set {
                this.breakAmountField = value;
                this.RaisePropertyChanged("BreakAmount");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public DecimalValue FreightCost {
            get {
                return this.freightCostField;
            }
            set {
                this.freightCostField = value;
                this.RaisePropertyChanged("FreightCost");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public DecimalValue InvoiceAmount {
            get {
                return this.invoiceAmountField;
            }
            set {
                this.invoiceAmountField = value;
                this.RaisePropertyChanged("InvoiceAmount");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public DecimalValue LineHandling {
            get {
                return this.lineHandlingField;
            }
            set {
                this.lineHandlingField = value;
                this.RaisePropertyChanged("LineHandling");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public DecimalValue ShippingandHandling {
            get {
                return this.shippingandHandlingField;
            }
            set {
                this.shippingandHandlingField = value;
                this.RaisePropertyChanged("ShippingandHandling");
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.acumatica.com/entity/3/Default/17.200.001/")]
    public class JournalVoucherDetailAPDocumentToApply : Entity {
        
        private StringValue docTypeField;
        
        private StringValue referenceNbrField;
        
        private StringValue vendorRefField;
        
        private DecimalValue withTaxField;
        
        private DecimalValue withTaxBalanceField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public StringValue VendorRef {
            get {
                return this.vendorRefField;
            }
            set {
                this.vendorRefField = value;
                this.RaisePropertyChanged("VendorRef");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public DecimalValue WithTax {
            get {
                return this.withTaxField;
            }
            set {
                this.withTaxField = value;
                this.RaisePropertyChanged("WithTax");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public DecimalValue WithTaxBalance {
            get {
                return this.withTaxBalanceField;
            }
            set {
                this.withTaxBalanceField = value;
                this.RaisePropertyChanged("WithTaxBalance");
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.acumatica.com/entity/3/Default/17.200.001/")]
    public class JournalVoucherDetailARDocumentToApply : Entity {
        
        private DecimalValue balanceWriteOffField;
        
        private StringValue customerOrderField;
        
        private StringValue docTypeField;
        
        private StringValue referenceNbrField;
        
        private DecimalValue writeOffLimitField;
        
        private StringValue writeOffReasonCodeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public DecimalValue BalanceWriteOff {
            get {
                return this.balanceWriteOffField;
            }
            set {
                this.balanceWriteOffField = value;
                this.RaisePropertyChanged("BalanceWriteOff");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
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
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public DecimalValue WriteOffLimit {
            get {
                return this.writeOffLimitField;
            }
            set {
                this.writeOffLimitField = value;
                this.RaisePropertyChanged("WriteOffLimit");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public StringValue WriteOffReasonCode {
            get {
                return this.writeOffReasonCodeField;
            }
            set {
                this.writeOffReasonCodeField = value;
                this.RaisePropertyChanged("WriteOffReasonCode");
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.acumatica.com/entity/3/Default/17.200.001/")]
    public class JournalVoucherDetail : Entity {
        
        private JournalVoucherDetailAPDocumentToApply[] aPDocumentsToApplyField;
        
        private JournalVoucherDetailARDocumentToApply[] aRDocumentsToApplyField;
        
        private StringValue batchModuleField;
        
        private StringValue batchNbrField;
        
        private IntValue cardAccountNbrField;
        
        private StringValue cardAccountNbrCardAccountNbrField;
        
        private DecimalValue cashDiscountField;
        
        private DateTimeValue cashDiscountDateField;
        
        private StringValue creditAccountField;
        
        private StringValue creditSubaccountField;
        
        private StringValue debitAccountField;
        
        private StringValue debitSubaccountField;
        
        private BooleanValue docCreatedField;
        
        private DecimalValue docTotalField;
        
        private DateTimeValue dueDateField;
        
        private StringValue entryTypeIDField;
        
        private StringValue externalRefField;
        
        private IntValue groupTransactionIDField;
        
        private DecimalValue includedTaxAmountField;
        
        private IntValue lineNbrField;
        
        private StringValue locationField;
        
        private StringValue paymentMethodField;
        
        private StringValue projectField;
        
        private StringValue projectTaskField;
        
        private StringValue referenceNbrField;
        
        private BooleanValue releasedField;
        
        private BooleanValue splitField;
        
        private DecimalValue subtotalAmountField;
        
        private DecimalValue taxAmountField;
        
        private StringValue taxCategoryField;
        
        private StringValue taxZoneField;
        
        private StringValue termsField;
        
        private DecimalValue totalAmountField;
        
        private StringValue transactionCodeField;
        
        private DateTimeValue transactionDateField;
        
        private StringValue transactionDescriptionField;
        
        private StringValue vendorOrCustomerField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true, Order=0)]
        public JournalVoucherDetailAPDocumentToApply[] APDocumentsToApply {
            get {
                return this.aPDocumentsToApplyField;
            }
            set {
                this.aPDocumentsToApplyField = value;
                this.RaisePropertyChanged("APDocumentsToApply");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true, Order=1)]
        public JournalVoucherDetailARDocumentToApply[] ARDocumentsToApply {
            get {
                return this.aRDocumentsToApplyField;
            }
            set {
                this.aRDocumentsToApplyField = value;
                this.RaisePropertyChanged("ARDocumentsToApply");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public StringValue BatchModule {
            get {
                return this.batchModuleField;
            }
            set {
                this.batchModuleField = value;
                this.RaisePropertyChanged("BatchModule");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public IntValue CardAccountNbr {
            get {
                return this.cardAccountNbrField;
            }
            set {
                this.cardAccountNbrField = value;
                this.RaisePropertyChanged("CardAccountNbr");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public StringValue CardAccountNbrCardAccountNbr {
            get {
                return this.cardAccountNbrCardAccountNbrField;
            }
            set {
                this.cardAccountNbrCardAccountNbrField = value;
                this.RaisePropertyChanged("CardAccountNbrCardAccountNbr");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public DecimalValue CashDiscount {
            get {
                return this.cashDiscountField;
            }
            set {
                this.cashDiscountField = value;
                this.RaisePropertyChanged("CashDiscount");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public DateTimeValue CashDiscountDate {
            get {
                return this.cashDiscountDateField;
            }
            set {
                this.cashDiscountDateField = value;
                this.RaisePropertyChanged("CashDiscountDate");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public StringValue CreditAccount {
            get {
                return this.creditAccountField;
            }
            set {
                this.creditAccountField = value;
                this.RaisePropertyChanged("CreditAccount");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public StringValue CreditSubaccount {
            get {
                return this.creditSubaccountField;
            }
            set {
                this.creditSubaccountField = value;
                this.RaisePropertyChanged("CreditSubaccount");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        public StringValue DebitAccount {
            get {
                return this.debitAccountField;
            }
            set {
                this.debitAccountField = value;
                this.RaisePropertyChanged("DebitAccount");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        public StringValue DebitSubaccount {
            get {
                return this.debitSubaccountField;
            }
            set {
                this.debitSubaccountField = value;
                this.RaisePropertyChanged("DebitSubaccount");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        public BooleanValue DocCreated {
            get {
                return this.docCreatedField;
            }
            set {
                this.docCreatedField = value;
                this.RaisePropertyChanged("DocCreated");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
        public DecimalValue DocTotal {
            get {
                return this.docTotalField;
            }
            set {
                this.docTotalField = value;
                this.RaisePropertyChanged("DocTotal");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=14)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=15)]
        public StringValue EntryTypeID {
            get {
                return this.entryTypeIDField;
            }
            set {
                this.entryTypeIDField = value;
                this.RaisePropertyChanged("EntryTypeID");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=16)]
        public StringValue ExternalRef {
            get {
                return this.externalRefField;
            }
            set {
                this.externalRefField = value;
                this.RaisePropertyChanged("ExternalRef");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=17)]
        public IntValue GroupTransactionID {
            get {
                return this.groupTransactionIDField;
            }
            set {
                this.groupTransactionIDField = value;
                this.RaisePropertyChanged("GroupTransactionID");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=18)]
        public DecimalValue IncludedTaxAmount {
            get {
                return this.includedTaxAmountField;
            }
            set {
                this.includedTaxAmountField = value;
                this.RaisePropertyChanged("IncludedTaxAmount");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=19)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=20)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=21)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=22)]
        public StringValue Project {
            get {
                return this.projectField;
            }
            set {
                this.projectField = value;
                this.RaisePropertyChanged("Project");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=23)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=24)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=25)]
        public BooleanValue Released {
            get {
                return this.releasedField;
            }
            set {
                this.releasedField = value;
                this.RaisePropertyChanged("Released");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=26)]
        public BooleanValue Split {
            get {
                return this.splitField;
            }
            set {
                this.splitField = value;
                this.RaisePropertyChanged("Split");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=27)]
        public DecimalValue SubtotalAmount {
            get {
                return this.subtotalAmountField;
            }
            set {
                this.subtotalAmountField = value;
                this.RaisePropertyChanged("SubtotalAmount");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=28)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=29)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=30)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=31)]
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=32)]
        public DecimalValue TotalAmount {
            get {
                return this.totalAmountField;
            }
            set {
                this.totalAmountField = value;
                this.RaisePropertyChanged("TotalAmount");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=33)]
        public StringValue TransactionCode {
            get {
                return this.transactionCodeField;
            }
            set {
                this.transactionCodeField = value;
                this.RaisePropertyChanged("TransactionCode");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=34)]
        public DateTimeValue TransactionDate {
            get {
                return this.transactionDateField;
            }
            set {
                this.transactionDateField = value;
                this.RaisePropertyChanged("TransactionDate");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=35)]
        public StringValue TransactionDescription {
            get {
                return this.transactionDescriptionField;
            }
            set {
                this.transactionDescriptionField = value;
                this.RaisePropertyChanged("TransactionDescription");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=36)]
        public StringValue VendorOrCustomer {
            get {
                return this.vendorOrCustomerField;
            }
            set {
                this.vendorOrCustomerField = value;
                this.RaisePropertyChanged("VendorOrCustomer");
            }
        }
    }
}
