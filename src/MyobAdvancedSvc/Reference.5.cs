#pragma warning disable 1591

namespace Dalrilia.Model.MyobAdvancedSvc {
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.acumatica.com/entity/3/Default/17.200.001/")]
    public class SalesPriceDetail : Entity {
        
        private DecimalValue breakQtyField;
        
        private DateTimeValue createdDateTimeField;
        
        private StringValue currencyIDField;
        
        private StringValue descriptionField;
        
        private DateTimeValue effectiveDateField;
        
        private DateTimeValue expirationDateField;
        
        private StringValue inventoryIDField;
        
        private DateTimeValue lastModifiedDateTimeField;
        
        private DecimalValue priceField;
        
        private StringValue priceCodeField;
        
        private StringValue priceTypeField;
        
        private BooleanValue promotionField;
        
        private IntValue recordIDField;
        
        private StringValue taxField;
        
        private StringValue uOMField;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public DecimalValue BreakQty {
            get {
                return this.breakQtyField;
            }
            set {
                this.breakQtyField = value;
                this.RaisePropertyChanged("BreakQty");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public DateTimeValue CreatedDateTime {
            get {
                return this.createdDateTimeField;
            }
            set {
                this.createdDateTimeField = value;
                this.RaisePropertyChanged("CreatedDateTime");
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
        public StringValue Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
                this.RaisePropertyChanged("Description");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public DateTimeValue EffectiveDate {
            get {
                return this.effectiveDateField;
            }
            set {
                this.effectiveDateField = value;
                this.RaisePropertyChanged("EffectiveDate");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public DateTimeValue ExpirationDate {
            get {
                return this.expirationDateField;
            }
            set {
                this.expirationDateField = value;
                this.RaisePropertyChanged("ExpirationDate");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public StringValue InventoryID {
            get {
                return this.inventoryIDField;
            }
            set {
                this.inventoryIDField = value;
                this.RaisePropertyChanged("InventoryID");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public DateTimeValue LastModifiedDateTime {
            get {
                return this.lastModifiedDateTimeField;
            }
            set {
                this.lastModifiedDateTimeField = value;
                this.RaisePropertyChanged("LastModifiedDateTime");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public DecimalValue Price {
            get {
                return this.priceField;
            }
            set {
                this.priceField = value;
                this.RaisePropertyChanged("Price");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public StringValue PriceCode {
            get {
                return this.priceCodeField;
            }
            set {
                this.priceCodeField = value;
                this.RaisePropertyChanged("PriceCode");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        public StringValue PriceType {
            get {
                return this.priceTypeField;
            }
            set {
                this.priceTypeField = value;
                this.RaisePropertyChanged("PriceType");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        public BooleanValue Promotion {
            get {
                return this.promotionField;
            }
            set {
                this.promotionField = value;
                this.RaisePropertyChanged("Promotion");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        public IntValue RecordID {
            get {
                return this.recordIDField;
            }
            set {
                this.recordIDField = value;
                this.RaisePropertyChanged("RecordID");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
        public StringValue Tax {
            get {
                return this.taxField;
            }
            set {
                this.taxField = value;
                this.RaisePropertyChanged("Tax");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=14)]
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
    
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.acumatica.com/entity/3/Default/17.200.001/")]
    public class LongReturn : LongValue {
    }
    
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.acumatica.com/entity/3/Default/17.200.001/")]
    public class LongSkip : LongValue {
    }
    
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.acumatica.com/entity/3/Default/17.200.001/")]
    public class LongSearch : LongValue {
        
        private LongCondition conditionField;
        
        private System.Nullable<long> value2Field;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public LongCondition Condition {
            get {
                return this.conditionField;
            }
            set {
                this.conditionField = value;
                this.RaisePropertyChanged("Condition");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public System.Nullable<long> Value2 {
            get {
                return this.value2Field;
            }
            set {
                this.value2Field = value;
                this.RaisePropertyChanged("Value2");
            }
        }
    }
    
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.acumatica.com/entity/3/Default/17.200.001/")]
    public class SalesPricesInquiry : Entity {
        
        private DateTimeValue effectiveAsOfField;
        
        private StringValue inventoryIDField;
        
        private StringValue itemClassIDField;
        
        private StringValue priceClassField;
        
        private StringValue priceCodeField;
        
        private StringValue priceManagerField;
        
        private BooleanValue priceManagerIsMeField;
        
        private StringValue priceTypeField;
        
        private StringValue priceWorkgroupField;
        
        private BooleanValue priceWorkgroupIsMineField;
        
        private SalesPriceDetail[] salesPriceDetailsField;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public DateTimeValue EffectiveAsOf {
            get {
                return this.effectiveAsOfField;
            }
            set {
                this.effectiveAsOfField = value;
                this.RaisePropertyChanged("EffectiveAsOf");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public StringValue InventoryID {
            get {
                return this.inventoryIDField;
            }
            set {
                this.inventoryIDField = value;
                this.RaisePropertyChanged("InventoryID");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public StringValue ItemClassID {
            get {
                return this.itemClassIDField;
            }
            set {
                this.itemClassIDField = value;
                this.RaisePropertyChanged("ItemClassID");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public StringValue PriceClass {
            get {
                return this.priceClassField;
            }
            set {
                this.priceClassField = value;
                this.RaisePropertyChanged("PriceClass");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public StringValue PriceCode {
            get {
                return this.priceCodeField;
            }
            set {
                this.priceCodeField = value;
                this.RaisePropertyChanged("PriceCode");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public StringValue PriceManager {
            get {
                return this.priceManagerField;
            }
            set {
                this.priceManagerField = value;
                this.RaisePropertyChanged("PriceManager");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public BooleanValue PriceManagerIsMe {
            get {
                return this.priceManagerIsMeField;
            }
            set {
                this.priceManagerIsMeField = value;
                this.RaisePropertyChanged("PriceManagerIsMe");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public StringValue PriceType {
            get {
                return this.priceTypeField;
            }
            set {
                this.priceTypeField = value;
                this.RaisePropertyChanged("PriceType");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public StringValue PriceWorkgroup {
            get {
                return this.priceWorkgroupField;
            }
            set {
                this.priceWorkgroupField = value;
                this.RaisePropertyChanged("PriceWorkgroup");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public BooleanValue PriceWorkgroupIsMine {
            get {
                return this.priceWorkgroupIsMineField;
            }
            set {
                this.priceWorkgroupIsMineField = value;
                this.RaisePropertyChanged("PriceWorkgroupIsMine");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true, Order=10)]
        public SalesPriceDetail[] SalesPriceDetails {
            get {
                return this.salesPriceDetailsField;
            }
            set {
                this.salesPriceDetailsField = value;
                this.RaisePropertyChanged("SalesPriceDetails");
            }
        }
    }
    
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.acumatica.com/entity/3/Default/17.200.001/")]
    public class Employee : Entity {
        
        private StringValue branchIDField;
        
        private Contact contactField;
        
        private StringValue currencyIDField;
        
        private DateTimeValue dateOfBirthField;
        
        private StringValue departmentIDField;
        
        private StringValue employeeClassIDField;
        
        private EmployeeCostRecord[] employeeCostField;
        
        private StringValue employeeIDField;
        
        private EmploymentHistoryRecord[] employmentHistoryField;
        
        private StringValue nameField;
        
        private StringValue paymentMethodField;
        
        private StringValue reportsToIDField;
        
        private StringValue statusField;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public StringValue BranchID {
            get {
                return this.branchIDField;
            }
            set {
                this.branchIDField = value;
                this.RaisePropertyChanged("BranchID");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public Contact Contact {
            get {
                return this.contactField;
            }
            set {
                this.contactField = value;
                this.RaisePropertyChanged("Contact");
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
        public DateTimeValue DateOfBirth {
            get {
                return this.dateOfBirthField;
            }
            set {
                this.dateOfBirthField = value;
                this.RaisePropertyChanged("DateOfBirth");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public StringValue DepartmentID {
            get {
                return this.departmentIDField;
            }
            set {
                this.departmentIDField = value;
                this.RaisePropertyChanged("DepartmentID");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public StringValue EmployeeClassID {
            get {
                return this.employeeClassIDField;
            }
            set {
                this.employeeClassIDField = value;
                this.RaisePropertyChanged("EmployeeClassID");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true, Order=6)]
        public EmployeeCostRecord[] EmployeeCost {
            get {
                return this.employeeCostField;
            }
            set {
                this.employeeCostField = value;
                this.RaisePropertyChanged("EmployeeCost");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public StringValue EmployeeID {
            get {
                return this.employeeIDField;
            }
            set {
                this.employeeIDField = value;
                this.RaisePropertyChanged("EmployeeID");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true, Order=8)]
        public EmploymentHistoryRecord[] EmploymentHistory {
            get {
                return this.employmentHistoryField;
            }
            set {
                this.employmentHistoryField = value;
                this.RaisePropertyChanged("EmploymentHistory");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public StringValue Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
                this.RaisePropertyChanged("Name");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        public StringValue PaymentMethod {
            get {
                return this.paymentMethodField;
            }
            set {
                this.paymentMethodField = value;
                this.RaisePropertyChanged("PaymentMethod");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        public StringValue ReportsToID {
            get {
                return this.reportsToIDField;
            }
            set {
                this.reportsToIDField = value;
                this.RaisePropertyChanged("ReportsToID");
            }
        }
        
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
    }
    
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.acumatica.com/entity/3/Default/17.200.001/")]
    public class KitSpecification : Entity {
        
        private BooleanValue activeField;
        
        private StringValue descriptionField;
        
        private BooleanValue isNonStockField;
        
        private StringValue kitInventoryIDField;
        
        private KitNonStockComponent[] nonStockComponentsField;
        
        private StringValue revisionIDField;
        
        private KitStockComponent[] stockComponentsField;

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
        public BooleanValue IsNonStock {
            get {
                return this.isNonStockField;
            }
            set {
                this.isNonStockField = value;
                this.RaisePropertyChanged("IsNonStock");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public StringValue KitInventoryID {
            get {
                return this.kitInventoryIDField;
            }
            set {
                this.kitInventoryIDField = value;
                this.RaisePropertyChanged("KitInventoryID");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true, Order=4)]
        public KitNonStockComponent[] NonStockComponents {
            get {
                return this.nonStockComponentsField;
            }
            set {
                this.nonStockComponentsField = value;
                this.RaisePropertyChanged("NonStockComponents");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public StringValue RevisionID {
            get {
                return this.revisionIDField;
            }
            set {
                this.revisionIDField = value;
                this.RaisePropertyChanged("RevisionID");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true, Order=6)]
        public KitStockComponent[] StockComponents {
            get {
                return this.stockComponentsField;
            }
            set {
                this.stockComponentsField = value;
                this.RaisePropertyChanged("StockComponents");
            }
        }
    }
    
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.acumatica.com/entity/3/Default/17.200.001/")]
    public class Tax : Entity {
        
        private StringValue calculateOnField;
        
        private StringValue cashDiscountField;
        
        private DateTimeValue createdDateTimeField;
        
        private BooleanValue deductibleVATField;
        
        private StringValue descriptionField;
        
        private BooleanValue enterFromTaxBillField;
        
        private BooleanValue excludeFromTaxonTaxCalculationField;
        
        private BooleanValue includeInVATExemptTotalField;
        
        private BooleanValue includeInVATTaxableTotalField;
        
        private DateTimeValue lastModifiedDateTimeField;
        
        private DateTimeValue notValidAfterField;
        
        private BooleanValue pendingVATField;
        
        private BooleanValue reverseVATField;
        
        private BooleanValue statisticalVATField;
        
        private StringValue taxAgencyField;
        
        private StringValue taxClaimableAccountField;
        
        private StringValue taxClaimableSubaccountField;
        
        private StringValue taxExpenseAccountField;
        
        private StringValue taxExpenseSubaccountField;
        
        private StringValue taxIDField;
        
        private StringValue taxPayableAccountField;
        
        private StringValue taxPayableSubaccountField;
        
        private TaxScheduleDetail[] taxScheduleField;
        
        private StringValue taxTypeField;
        
        private TaxZoneDetail[] zonesField;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public StringValue CalculateOn {
            get {
                return this.calculateOnField;
            }
            set {
                this.calculateOnField = value;
                this.RaisePropertyChanged("CalculateOn");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public StringValue CashDiscount {
            get {
                return this.cashDiscountField;
            }
            set {
                this.cashDiscountField = value;
                this.RaisePropertyChanged("CashDiscount");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public DateTimeValue CreatedDateTime {
            get {
                return this.createdDateTimeField;
            }
            set {
                this.createdDateTimeField = value;
                this.RaisePropertyChanged("CreatedDateTime");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public BooleanValue DeductibleVAT {
            get {
                return this.deductibleVATField;
            }
            set {
                this.deductibleVATField = value;
                this.RaisePropertyChanged("DeductibleVAT");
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
        public BooleanValue EnterFromTaxBill {
            get {
                return this.enterFromTaxBillField;
            }
            set {
                this.enterFromTaxBillField = value;
                this.RaisePropertyChanged("EnterFromTaxBill");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public BooleanValue ExcludeFromTaxonTaxCalculation {
            get {
                return this.excludeFromTaxonTaxCalculationField;
            }
            set {
                this.excludeFromTaxonTaxCalculationField = value;
                this.RaisePropertyChanged("ExcludeFromTaxonTaxCalculation");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public BooleanValue IncludeInVATExemptTotal {
            get {
                return this.includeInVATExemptTotalField;
            }
            set {
                this.includeInVATExemptTotalField = value;
                this.RaisePropertyChanged("IncludeInVATExemptTotal");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public BooleanValue IncludeInVATTaxableTotal {
            get {
                return this.includeInVATTaxableTotalField;
            }
            set {
                this.includeInVATTaxableTotalField = value;
                this.RaisePropertyChanged("IncludeInVATTaxableTotal");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public DateTimeValue LastModifiedDateTime {
            get {
                return this.lastModifiedDateTimeField;
            }
            set {
                this.lastModifiedDateTimeField = value;
                this.RaisePropertyChanged("LastModifiedDateTime");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        public DateTimeValue NotValidAfter {
            get {
                return this.notValidAfterField;
            }
            set {
                this.notValidAfterField = value;
                this.RaisePropertyChanged("NotValidAfter");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        public BooleanValue PendingVAT {
            get {
                return this.pendingVATField;
            }
            set {
                this.pendingVATField = value;
                this.RaisePropertyChanged("PendingVAT");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        public BooleanValue ReverseVAT {
            get {
                return this.reverseVATField;
            }
            set {
                this.reverseVATField = value;
                this.RaisePropertyChanged("ReverseVAT");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
        public BooleanValue StatisticalVAT {
            get {
                return this.statisticalVATField;
            }
            set {
                this.statisticalVATField = value;
                this.RaisePropertyChanged("StatisticalVAT");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=14)]
        public StringValue TaxAgency {
            get {
                return this.taxAgencyField;
            }
            set {
                this.taxAgencyField = value;
                this.RaisePropertyChanged("TaxAgency");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=15)]
        public StringValue TaxClaimableAccount {
            get {
                return this.taxClaimableAccountField;
            }
            set {
                this.taxClaimableAccountField = value;
                this.RaisePropertyChanged("TaxClaimableAccount");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=16)]
        public StringValue TaxClaimableSubaccount {
            get {
                return this.taxClaimableSubaccountField;
            }
            set {
                this.taxClaimableSubaccountField = value;
                this.RaisePropertyChanged("TaxClaimableSubaccount");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=17)]
        public StringValue TaxExpenseAccount {
            get {
                return this.taxExpenseAccountField;
            }
            set {
                this.taxExpenseAccountField = value;
                this.RaisePropertyChanged("TaxExpenseAccount");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=18)]
        public StringValue TaxExpenseSubaccount {
            get {
                return this.taxExpenseSubaccountField;
            }
            set {
                this.taxExpenseSubaccountField = value;
                this.RaisePropertyChanged("TaxExpenseSubaccount");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=19)]
        public StringValue TaxID {
            get {
                return this.taxIDField;
            }
            set {
                this.taxIDField = value;
                this.RaisePropertyChanged("TaxID");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=20)]
        public StringValue TaxPayableAccount {
            get {
                return this.taxPayableAccountField;
            }
            set {
                this.taxPayableAccountField = value;
                this.RaisePropertyChanged("TaxPayableAccount");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=21)]
        public StringValue TaxPayableSubaccount {
            get {
                return this.taxPayableSubaccountField;
            }
            set {
                this.taxPayableSubaccountField = value;
                this.RaisePropertyChanged("TaxPayableSubaccount");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true, Order=22)]
        public TaxScheduleDetail[] TaxSchedule {
            get {
                return this.taxScheduleField;
            }
            set {
                this.taxScheduleField = value;
                this.RaisePropertyChanged("TaxSchedule");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=23)]
        public StringValue TaxType {
            get {
                return this.taxTypeField;
            }
            set {
                this.taxTypeField = value;
                this.RaisePropertyChanged("TaxType");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true, Order=24)]
        public TaxZoneDetail[] Zones {
            get {
                return this.zonesField;
            }
            set {
                this.zonesField = value;
                this.RaisePropertyChanged("Zones");
            }
        }
    }
    
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.acumatica.com/entity/3/Default/17.200.001/")]
    public class FOBPoint : Entity {
        
        private StringValue descriptionField;
        
        private StringValue fOBPointIDField;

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
        public StringValue FOBPointID {
            get {
                return this.fOBPointIDField;
            }
            set {
                this.fOBPointIDField = value;
                this.RaisePropertyChanged("FOBPointID");
            }
        }
    }
    
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.acumatica.com/entity/3/Default/17.200.001/")]
    public class AccountBySubaccountInquiry : Entity {
        
        private StringValue accountField;
        
        private StringValue branchField;
        
        private StringValue ledgerField;
        
        private StringValue periodField;
        
        private AccountBySubaccountRow[] resultsField;
        
        private StringValue subaccountField;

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
        public StringValue Ledger {
            get {
                return this.ledgerField;
            }
            set {
                this.ledgerField = value;
                this.RaisePropertyChanged("Ledger");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public StringValue Period {
            get {
                return this.periodField;
            }
            set {
                this.periodField = value;
                this.RaisePropertyChanged("Period");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true, Order=4)]
        public AccountBySubaccountRow[] Results {
            get {
                return this.resultsField;
            }
            set {
                this.resultsField = value;
                this.RaisePropertyChanged("Results");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public StringValue Subaccount {
            get {
                return this.subaccountField;
            }
            set {
                this.subaccountField = value;
                this.RaisePropertyChanged("Subaccount");
            }
        }
    }
}

#pragma warning restore 1591
