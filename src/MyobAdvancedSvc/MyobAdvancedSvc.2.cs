namespace Dalrilia.Model.MyobAdvancedSvc {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.acumatica.com/entity/3/Default/17.200.001/")]
    public class JournalVoucherGLTransaction : Entity {
        
        private StringValue accountField;
        
        private StringValue batchNbrField;
        
        private DecimalValue creditAmountField;
        
        private StringValue currencyIDField;
        
        private DecimalValue debitAmountField;
        
        private IntValue lineNbrField;
        
        private StringValue moduleField;
        
        private DecimalValue qtyField;
        
        private StringValue referenceNbrField;
        
        private StringValue subaccountField;
        
        private DateTimeValue transactionDateField;
        
        private StringValue transactionDescriptionField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public StringValue Account {
            get {
                return this.accountField;
            }
            set {
                this.accountField = value;
                RaisePropertyChanged("Account");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public StringValue BatchNbr {
            get {
                return this.batchNbrField;
            }
            set {
                this.batchNbrField = value;
                RaisePropertyChanged("BatchNbr");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public DecimalValue CreditAmount {
            get {
                return this.creditAmountField;
            }
            set {
                this.creditAmountField = value;
                RaisePropertyChanged("CreditAmount");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public StringValue CurrencyID {
            get {
                return this.currencyIDField;
            }
            set {
                this.currencyIDField = value;
                RaisePropertyChanged("CurrencyID");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public DecimalValue DebitAmount {
            get {
                return this.debitAmountField;
            }
            set {
                this.debitAmountField = value;
                RaisePropertyChanged("DebitAmount");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public IntValue LineNbr {
            get {
                return this.lineNbrField;
            }
            set {
                this.lineNbrField = value;
                RaisePropertyChanged("LineNbr");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public StringValue Module {
            get {
                return this.moduleField;
            }
            set {
                this.moduleField = value;
                RaisePropertyChanged("Module");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public DecimalValue Qty {
            get {
                return this.qtyField;
            }
            set {
                this.qtyField = value;
                RaisePropertyChanged("Qty");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public StringValue ReferenceNbr {
            get {
                return this.referenceNbrField;
            }
            set {
                this.referenceNbrField = value;
                RaisePropertyChanged("ReferenceNbr");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public StringValue Subaccount {
            get {
                return this.subaccountField;
            }
            set {
                this.subaccountField = value;
                RaisePropertyChanged("Subaccount");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        public DateTimeValue TransactionDate {
            get {
                return this.transactionDateField;
            }
            set {
                this.transactionDateField = value;
                RaisePropertyChanged("TransactionDate");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        public StringValue TransactionDescription {
            get {
                return this.transactionDescriptionField;
            }
            set {
                this.transactionDescriptionField = value;
                RaisePropertyChanged("TransactionDescription");
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.acumatica.com/entity/3/Default/17.200.001/")]
    public class SalesInvoiceDetail : Entity {
        
        private DecimalValue amountField;
        
        private StringValue branchIDField;
        
        private StringValue descriptionField;
        
        private StringValue inventoryIDField;
        
        private IntValue lineNbrField;
        
        private StringValue orderNbrField;
        
        private StringValue orderTypeField;
        
        private DecimalValue qtyField;
        
        private StringValue shipmentNbrField;
        
        private DecimalValue unitPriceField;
        
        private StringValue uOMField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public DecimalValue Amount {
            get {
                return this.amountField;
            }
            set {
                this.amountField = value;
                RaisePropertyChanged("Amount");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public StringValue BranchID {
            get {
                return this.branchIDField;
            }
            set {
                this.branchIDField = value;
                RaisePropertyChanged("BranchID");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public StringValue Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
                RaisePropertyChanged("Description");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public StringValue InventoryID {
            get {
                return this.inventoryIDField;
            }
            set {
                this.inventoryIDField = value;
                RaisePropertyChanged("InventoryID");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public IntValue LineNbr {
            get {
                return this.lineNbrField;
            }
            set {
                this.lineNbrField = value;
                RaisePropertyChanged("LineNbr");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public StringValue OrderNbr {
            get {
                return this.orderNbrField;
            }
            set {
                this.orderNbrField = value;
                RaisePropertyChanged("OrderNbr");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public StringValue OrderType {
            get {
                return this.orderTypeField;
            }
            set {
                this.orderTypeField = value;
                RaisePropertyChanged("OrderType");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public DecimalValue Qty {
            get {
                return this.qtyField;
            }
            set {
                this.qtyField = value;
                RaisePropertyChanged("Qty");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public StringValue ShipmentNbr {
            get {
                return this.shipmentNbrField;
            }
            set {
                this.shipmentNbrField = value;
                RaisePropertyChanged("ShipmentNbr");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public DecimalValue UnitPrice {
            get {
                return this.unitPriceField;
            }
            set {
                this.unitPriceField = value;
                RaisePropertyChanged("UnitPrice");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        public StringValue UOM {
            get {
                return this.uOMField;
            }
            set {
                this.uOMField = value;
                RaisePropertyChanged("UOM");
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.acumatica.com/entity/3/Default/17.200.001/")]
    public class SalesInvoiceFreightDetail : Entity {
        
        private StringValue descriptionField;
        
        private DecimalValue freightAmountField;
        
        private DecimalValue freightCostField;
        
        private DecimalValue lineTotalField;
        
        private DecimalValue premiumFreightAmountField;
        
        private StringValue shipmentNbrField;
        
        private StringValue shipmentTypeField;
        
        private DecimalValue totalFreightAmountField;
        
        private DecimalValue volumeField;
        
        private DecimalValue weightField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public StringValue Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
                RaisePropertyChanged("Description");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public DecimalValue FreightAmount {
            get {
                return this.freightAmountField;
            }
            set {
                this.freightAmountField = value;
                RaisePropertyChanged("FreightAmount");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public DecimalValue FreightCost {
            get {
                return this.freightCostField;
            }
            set {
                this.freightCostField = value;
                RaisePropertyChanged("FreightCost");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public DecimalValue LineTotal {
            get {
                return this.lineTotalField;
            }
            set {
                this.lineTotalField = value;
                RaisePropertyChanged("LineTotal");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public DecimalValue PremiumFreightAmount {
            get {
                return this.premiumFreightAmountField;
            }
            set {
                this.premiumFreightAmountField = value;
                RaisePropertyChanged("PremiumFreightAmount");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public StringValue ShipmentNbr {
            get {
                return this.shipmentNbrField;
            }
            set {
                this.shipmentNbrField = value;
                RaisePropertyChanged("ShipmentNbr");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public StringValue ShipmentType {
            get {
                return this.shipmentTypeField;
            }
            set {
                this.shipmentTypeField = value;
                RaisePropertyChanged("ShipmentType");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public DecimalValue TotalFreightAmount {
            get {
                return this.totalFreightAmountField;
            }
            set {
                this.totalFreightAmountField = value;
                RaisePropertyChanged("TotalFreightAmount");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public DecimalValue Volume {
            get {
                return this.volumeField;
            }
            set {
                this.volumeField = value;
                RaisePropertyChanged("Volume");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public DecimalValue Weight {
            get {
                return this.weightField;
            }
            set {
                this.weightField = value;
                RaisePropertyChanged("Weight");
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.acumatica.com/entity/3/Default/17.200.001/")]
    public class CashSaleDetail : Entity {
        
        private StringValue accountField;
        
        private DecimalValue amountField;
        
        private StringValue branchField;
        
        private DecimalValue extendedPriceField;
        
        private StringValue inventoryIDField;
        
        private DecimalValue qtyField;
        
        private StringValue subaccountField;
        
        private StringValue taxCategoryField;
        
        private StringValue transactionDescriptionField;
        
        private DecimalValue unitPriceField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public StringValue Account {
            get {
                return this.accountField;
            }
            set {
                this.accountField = value;
                RaisePropertyChanged("Account");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public DecimalValue Amount {
            get {
                return this.amountField;
            }
            set {
                this.amountField = value;
                RaisePropertyChanged("Amount");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public StringValue Branch {
            get {
                return this.branchField;
            }
            set {
                this.branchField = value;
                RaisePropertyChanged("Branch");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public DecimalValue ExtendedPrice {
            get {
                return this.extendedPriceField;
            }
            set {
                this.extendedPriceField = value;
                RaisePropertyChanged("ExtendedPrice");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public StringValue InventoryID {
            get {
                return this.inventoryIDField;
            }
            set {
                this.inventoryIDField = value;
                RaisePropertyChanged("InventoryID");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public DecimalValue Qty {
            get {
                return this.qtyField;
            }
            set {
                this.qtyField = value;
                RaisePropertyChanged("Qty");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public StringValue Subaccount {
            get {
                return this.subaccountField;
            }
            set {
                this.subaccountField = value;
                RaisePropertyChanged("Subaccount");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public StringValue TaxCategory {
            get {
                return this.taxCategoryField;
            }
            set {
                this.taxCategoryField = value;
                RaisePropertyChanged("TaxCategory");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public StringValue TransactionDescription {
            get {
                return this.transactionDescriptionField;
            }
            set {
                this.transactionDescriptionField = value;
                RaisePropertyChanged("TransactionDescription");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public DecimalValue UnitPrice {
            get {
                return this.unitPriceField;
            }
            set {
                this.unitPriceField = value;
                RaisePropertyChanged("UnitPrice");
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.acumatica.com/entity/3/Default/17.200.001/")]
    public class AttributeDefinitionValue : Entity {
        
        private StringValue descriptionField;
        
        private BooleanValue disabledField;
        
        private ShortValue sortOrderField;
        
        private StringValue valueIDField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public StringValue Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
                RaisePropertyChanged("Description");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public BooleanValue Disabled {
            get {
                return this.disabledField;
            }
            set {
                this.disabledField = value;
                RaisePropertyChanged("Disabled");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public ShortValue SortOrder {
            get {
                return this.sortOrderField;
            }
            set {
                this.sortOrderField = value;
                RaisePropertyChanged("SortOrder");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public StringValue ValueID {
            get {
                return this.valueIDField;
            }
            set {
                this.valueIDField = value;
                RaisePropertyChanged("ValueID");
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.acumatica.com/entity/3/Default/17.200.001/")]
    public class AccountSummaryRow : Entity {
        
        private StringValue accountField;
        
        private StringValue accountClassField;
        
        private DecimalValue beginingBalanceField;
        
        private StringValue branchField;
        
        private StringValue consolidationAccountField;
        
        private DecimalValue creditTotalField;
        
        private DecimalValue currencyBeginingBalanceField;
        
        private DecimalValue currencyCreditTotalField;
        
        private DecimalValue currencyDebitTotalField;
        
        private DecimalValue currencyEndingBalanceField;
        
        private StringValue currencyIDField;
        
        private DecimalValue currencyPtdTotalField;
        
        private DecimalValue debitTotalField;
        
        private StringValue descriptionField;
        
        private DecimalValue endingBalanceField;
        
        private StringValue lastActivityField;
        
        private IntValue ledgerIDField;
        
        private DecimalValue ptdTotalField;
        
        private StringValue subaccountField;
        
        private StringValue typeField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public StringValue Account {
            get {
                return this.accountField;
            }
            set {
                this.accountField = value;
                RaisePropertyChanged("Account");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public StringValue AccountClass {
            get {
                return this.accountClassField;
            }
            set {
                this.accountClassField = value;
                RaisePropertyChanged("AccountClass");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public DecimalValue BeginingBalance {
            get {
                return this.beginingBalanceField;
            }
            set {
                this.beginingBalanceField = value;
                RaisePropertyChanged("BeginingBalance");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public StringValue Branch {
            get {
                return this.branchField;
            }
            set {
                this.branchField = value;
                RaisePropertyChanged("Branch");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public StringValue ConsolidationAccount {
            get {
                return this.consolidationAccountField;
            }
            set {
                this.consolidationAccountField = value;
                RaisePropertyChanged("ConsolidationAccount");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public DecimalValue CreditTotal {
            get {
                return this.creditTotalField;
            }
            set {
                this.creditTotalField = value;
                RaisePropertyChanged("CreditTotal");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public DecimalValue CurrencyBeginingBalance {
            get {
                return this.currencyBeginingBalanceField;
            }
            set {
                this.currencyBeginingBalanceField = value;
                RaisePropertyChanged("CurrencyBeginingBalance");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public DecimalValue CurrencyCreditTotal {
            get {
                return this.currencyCreditTotalField;
            }
            set {
                this.currencyCreditTotalField = value;
                RaisePropertyChanged("CurrencyCreditTotal");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public DecimalValue CurrencyDebitTotal {
            get {
                return this.currencyDebitTotalField;
            }
            set {
                this.currencyDebitTotalField = value;
                RaisePropertyChanged("CurrencyDebitTotal");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public DecimalValue CurrencyEndingBalance {
            get {
                return this.currencyEndingBalanceField;
            }
            set {
                this.currencyEndingBalanceField = value;
                RaisePropertyChanged("CurrencyEndingBalance");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        public StringValue CurrencyID {
            get {
                return this.currencyIDField;
            }
            set {
                this.currencyIDField = value;
                RaisePropertyChanged("CurrencyID");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        public DecimalValue CurrencyPtdTotal {
            get {
                return this.currencyPtdTotalField;
            }
            set {
                this.currencyPtdTotalField = value;
                RaisePropertyChanged("CurrencyPtdTotal");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        public DecimalValue DebitTotal {
            get {
                return this.debitTotalField;
            }
            set {
                this.debitTotalField = value;
                RaisePropertyChanged("DebitTotal");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
        public StringValue Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
                RaisePropertyChanged("Description");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=14)]
        public DecimalValue EndingBalance {
            get {
                return this.endingBalanceField;
            }
            set {
                this.endingBalanceField = value;
                RaisePropertyChanged("EndingBalance");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=15)]
        public StringValue LastActivity {
            get {
                return this.lastActivityField;
            }
            set {
                this.lastActivityField = value;
                RaisePropertyChanged("LastActivity");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=16)]
        public IntValue LedgerID {
            get {
                return this.ledgerIDField;
            }
            set {
                this.ledgerIDField = value;
                RaisePropertyChanged("LedgerID");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=17)]
        public DecimalValue PtdTotal {
            get {
                return this.ptdTotalField;
            }
            set {
                this.ptdTotalField = value;
                RaisePropertyChanged("PtdTotal");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=18)]
        public StringValue Subaccount {
            get {
                return this.subaccountField;
            }
            set {
                this.subaccountField = value;
                RaisePropertyChanged("Subaccount");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=19)]
        public StringValue Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
                RaisePropertyChanged("Type");
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.acumatica.com/entity/3/Default/17.200.001/")]
    public class ShipmentDetail : Entity {
        
        private ShipmentDetailAllocation[] allocationsField;
        
        private StringValue descriptionField;
        
        private DateTimeValue expirationDateField;
        
        private BooleanValue freeItemField;
        
        private StringValue inventoryIDField;
        
        private IntValue lineNbrField;
        
        private StringValue locationIDField;
        
        private StringValue lotSerialNbrField;
        
        private DecimalValue openQtyField;
        
        private DecimalValue orderedQtyField;
        
        private IntValue orderLineNbrField;
        
        private StringValue orderNbrField;
        
        private StringValue orderTypeField;
        
        private DecimalValue originalQtyField;
        
        private StringValue reasonCodeField;
        
        private DecimalValue shippedQtyField;
        
        private StringValue subitemField;
        
        private StringValue uOMField;
        
        private StringValue warehouseIDField;
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true, Order=0)]
        public ShipmentDetailAllocation[] Allocations {
            get {
                return this.allocationsField;
            }
            set {
                this.allocationsField = value;
                RaisePropertyChanged("Allocations");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public StringValue Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
                RaisePropertyChanged("Description");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public DateTimeValue ExpirationDate {
            get {
                return this.expirationDateField;
            }
            set {
                this.expirationDateField = value;
                RaisePropertyChanged("ExpirationDate");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public BooleanValue FreeItem {
            get {
                return this.freeItemField;
            }
            set {
                this.freeItemField = value;
                RaisePropertyChanged("FreeItem");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public StringValue InventoryID {
            get {
                return this.inventoryIDField;
            }
            set {
                this.inventoryIDField = value;
                RaisePropertyChanged("InventoryID");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public IntValue LineNbr {
            get {
                return this.lineNbrField;
            }
            set {
                this.lineNbrField = value;
                RaisePropertyChanged("LineNbr");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public StringValue LocationID {
            get {
                return this.locationIDField;
            }
            set {
                this.locationIDField = value;
                RaisePropertyChanged("LocationID");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public StringValue LotSerialNbr {
            get {
                return this.lotSerialNbrField;
            }
            set {
                this.lotSerialNbrField = value;
                RaisePropertyChanged("LotSerialNbr");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public DecimalValue OpenQty {
            get {
                return this.openQtyField;
            }
            set {
                this.openQtyField = value;
                RaisePropertyChanged("OpenQty");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public DecimalValue OrderedQty {
            get {
                return this.orderedQtyField;
            }
            set {
                this.orderedQtyField = value;
                RaisePropertyChanged("OrderedQty");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        public IntValue OrderLineNbr {
            get {
                return this.orderLineNbrField;
            }
            set {
                this.orderLineNbrField = value;
                RaisePropertyChanged("OrderLineNbr");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        public StringValue OrderNbr {
            get {
                return this.orderNbrField;
            }
            set {
                this.orderNbrField = value;
                RaisePropertyChanged("OrderNbr");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        public StringValue OrderType {
            get {
                return this.orderTypeField;
            }
            set {
                this.orderTypeField = value;
                RaisePropertyChanged("OrderType");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
        public DecimalValue OriginalQty {
            get {
                return this.originalQtyField;
            }
            set {
                this.originalQtyField = value;
                RaisePropertyChanged("OriginalQty");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=14)]
        public StringValue ReasonCode {
            get {
                return this.reasonCodeField;
            }
            set {
                this.reasonCodeField = value;
                RaisePropertyChanged("ReasonCode");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=15)]
        public DecimalValue ShippedQty {
            get {
                return this.shippedQtyField;
            }
            set {
                this.shippedQtyField = value;
                RaisePropertyChanged("ShippedQty");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=16)]
        public StringValue Subitem {
            get {
                return this.subitemField;
            }
            set {
                this.subitemField = value;
                RaisePropertyChanged("Subitem");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=17)]
        public StringValue UOM {
            get {
                return this.uOMField;
            }
            set {
                this.uOMField = value;
                RaisePropertyChanged("UOM");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=18)]
        public StringValue WarehouseID {
            get {
                return this.warehouseIDField;
            }
            set {
                this.warehouseIDField = value;
                RaisePropertyChanged("WarehouseID");
            }
        }
    }
}
