namespace Dalrilia.Model.MyobAdvancedSvc {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.acumatica.com/entity/3/Default/17.200.001/")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class BusinessAccount : Entity {
        
        private StringValue accountRefField;
        
        private BusinessAccountActivityDetail[] activitiesField;
        
        private AttributeDetail[] attributesField;
        
        private StringValue businessAccountIDField;
        
        private CampaignDetail[] campaignsField;
        
        private BusinessAccountCaseDetail[] casesField;
        
        private StringValue classIDField;
        
        private BusinessAccountContact[] contactsField;
        
        private BusinessAccountContract[] contractsField;
        
        private BusinessAccountDefaultLocationSetting defaultLocationSettingsField;
        
        private StringValue duplicateField;
        
        private DuplicateDetail[] duplicatesField;
        
        private DateTimeValue lastIncomingActivityField;
        
        private DateTimeValue lastOutgoingActivityField;
        
        private BusinessAccountLocation[] locationsField;
        
        private Address mainAddressField;
        
        private BooleanValue mainAddressValidatedField;
        
        private BusinessAccountMainContact mainContactField;
        
        private BusinessAccountMarketingListDetail[] marketingListsField;
        
        private StringValue nameField;
        
        private BusinessAccountOpportunityDetail[] opportunitiesField;
        
        private BusinessAccountOrder[] ordersField;
        
        private StringValue ownerField;
        
        private StringValue ownerEmployeeNameField;
        
        private StringValue parentAccountField;
        
        private RelationDetail[] relationsField;
        
        private Address shippingAddressField;
        
        private BooleanValue shippingAddressSameAsMainField;
        
        private BooleanValue shippingAddressValidatedField;
        
        private BusinessAccountShippingContact shippingContactField;
        
        private StringValue sourceCampaignField;
        
        private StringValue statusField;
        
        private StringValue typeField;
        
        private StringValue workgroupField;
        
        private StringValue workgroupDescriptionField;
        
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
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true, Order=1)]
        public BusinessAccountActivityDetail[] Activities {
            get {
                return this.activitiesField;
            }
            set {
                this.activitiesField = value;
                this.RaisePropertyChanged("Activities");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true, Order=2)]
        public AttributeDetail[] Attributes {
            get {
                return this.attributesField;
            }
            set {
                this.attributesField = value;
                this.RaisePropertyChanged("Attributes");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public StringValue BusinessAccountID {
            get {
                return this.businessAccountIDField;
            }
            set {
                this.businessAccountIDField = value;
                this.RaisePropertyChanged("BusinessAccountID");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true, Order=4)]
        public CampaignDetail[] Campaigns {
            get {
                return this.campaignsField;
            }
            set {
                this.campaignsField = value;
                this.RaisePropertyChanged("Campaigns");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true, Order=5)]
        public BusinessAccountCaseDetail[] Cases {
            get {
                return this.casesField;
            }
            set {
                this.casesField = value;
                this.RaisePropertyChanged("Cases");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public StringValue ClassID {
            get {
                return this.classIDField;
            }
            set {
                this.classIDField = value;
                this.RaisePropertyChanged("ClassID");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true, Order=7)]
        public BusinessAccountContact[] Contacts {
            get {
                return this.contactsField;
            }
            set {
                this.contactsField = value;
                this.RaisePropertyChanged("Contacts");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true, Order=8)]
        public BusinessAccountContract[] Contracts {
            get {
                return this.contractsField;
            }
            set {
                this.contractsField = value;
                this.RaisePropertyChanged("Contracts");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public BusinessAccountDefaultLocationSetting DefaultLocationSettings {
            get {
                return this.defaultLocationSettingsField;
            }
            set {
                this.defaultLocationSettingsField = value;
                this.RaisePropertyChanged("DefaultLocationSettings");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        public StringValue Duplicate {
            get {
                return this.duplicateField;
            }
            set {
                this.duplicateField = value;
                this.RaisePropertyChanged("Duplicate");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true, Order=11)]
        public DuplicateDetail[] Duplicates {
            get {
                return this.duplicatesField;
            }
            set {
                this.duplicatesField = value;
                this.RaisePropertyChanged("Duplicates");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        public DateTimeValue LastIncomingActivity {
            get {
                return this.lastIncomingActivityField;
            }
            set {
                this.lastIncomingActivityField = value;
                this.RaisePropertyChanged("LastIncomingActivity");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
        public DateTimeValue LastOutgoingActivity {
            get {
                return this.lastOutgoingActivityField;
            }
            set {
                this.lastOutgoingActivityField = value;
                this.RaisePropertyChanged("LastOutgoingActivity");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true, Order=14)]
        public BusinessAccountLocation[] Locations {
            get {
                return this.locationsField;
            }
            set {
                this.locationsField = value;
                this.RaisePropertyChanged("Locations");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=15)]
        public Address MainAddress {
            get {
                return this.mainAddressField;
            }
            set {
                this.mainAddressField = value;
                this.RaisePropertyChanged("MainAddress");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=16)]
        public BooleanValue MainAddressValidated {
            get {
                return this.mainAddressValidatedField;
            }
            set {
                this.mainAddressValidatedField = value;
                this.RaisePropertyChanged("MainAddressValidated");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=17)]
        public BusinessAccountMainContact MainContact {
            get {
                return this.mainContactField;
            }
            set {
                this.mainContactField = value;
                this.RaisePropertyChanged("MainContact");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true, Order=18)]
        public BusinessAccountMarketingListDetail[] MarketingLists {
            get {
                return this.marketingListsField;
            }
            set {
                this.marketingListsField = value;
                this.RaisePropertyChanged("MarketingLists");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=19)]
        public StringValue Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
                this.RaisePropertyChanged("Name");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true, Order=20)]
        public BusinessAccountOpportunityDetail[] Opportunities {
            get {
                return this.opportunitiesField;
            }
            set {
                this.opportunitiesField = value;
                this.RaisePropertyChanged("Opportunities");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true, Order=21)]
        public BusinessAccountOrder[] Orders {
            get {
                return this.ordersField;
            }
            set {
                this.ordersField = value;
                this.RaisePropertyChanged("Orders");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=22)]
        public StringValue Owner {
            get {
                return this.ownerField;
            }
            set {
                this.ownerField = value;
                this.RaisePropertyChanged("Owner");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=23)]
        public StringValue OwnerEmployeeName {
            get {
                return this.ownerEmployeeNameField;
            }
            set {
                this.ownerEmployeeNameField = value;
                this.RaisePropertyChanged("OwnerEmployeeName");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=24)]
        public StringValue ParentAccount {
            get {
                return this.parentAccountField;
            }
            set {
                this.parentAccountField = value;
                this.RaisePropertyChanged("ParentAccount");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true, Order=25)]
        public RelationDetail[] Relations {
            get {
                return this.relationsField;
            }
            set {
                this.relationsField = value;
                this.RaisePropertyChanged("Relations");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=26)]
        public Address ShippingAddress {
            get {
                return this.shippingAddressField;
            }
            set {
                this.shippingAddressField = value;
                this.RaisePropertyChanged("ShippingAddress");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=27)]
        public BooleanValue ShippingAddressSameAsMain {
            get {
                return this.shippingAddressSameAsMainField;
            }
            set {
                this.shippingAddressSameAsMainField = value;
                this.RaisePropertyChanged("ShippingAddressSameAsMain");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=28)]
        public BooleanValue ShippingAddressValidated {
            get {
                return this.shippingAddressValidatedField;
            }
            set {
                this.shippingAddressValidatedField = value;
                this.RaisePropertyChanged("ShippingAddressValidated");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=29)]
        public BusinessAccountShippingContact ShippingContact {
            get {
                return this.shippingContactField;
            }
            set {
                this.shippingContactField = value;
                this.RaisePropertyChanged("ShippingContact");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=30)]
        public StringValue SourceCampaign {
            get {
                return this.sourceCampaignField;
            }
            set {
                this.sourceCampaignField = value;
                this.RaisePropertyChanged("SourceCampaign");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=31)]
        public StringValue Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
                this.RaisePropertyChanged("Status");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=32)]
        public StringValue Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
                this.RaisePropertyChanged("Type");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=33)]
        public StringValue Workgroup {
            get {
                return this.workgroupField;
            }
            set {
                this.workgroupField = value;
                this.RaisePropertyChanged("Workgroup");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=34)]
        public StringValue WorkgroupDescription {
            get {
                return this.workgroupDescriptionField;
            }
            set {
                this.workgroupDescriptionField = value;
                this.RaisePropertyChanged("WorkgroupDescription");
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.acumatica.com/entity/3/Default/17.200.001/")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class BusinessAccountMainContact : Entity {
        
        private StringValue companyNameField;
        
        private StringValue emailField;
        
        private StringValue faxField;
        
        private StringValue jobTitleField;
        
        private StringValue languageOrLocaleField;
        
        private StringValue phone1Field;
        
        private StringValue phone2Field;
        
        private StringValue webField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public StringValue CompanyName {
            get {
                return this.companyNameField;
            }
            set {
                this.companyNameField = value;
                this.RaisePropertyChanged("CompanyName");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public StringValue Email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
                this.RaisePropertyChanged("Email");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public StringValue Fax {
            get {
                return this.faxField;
            }
            set {
                this.faxField = value;
                this.RaisePropertyChanged("Fax");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public StringValue JobTitle {
            get {
                return this.jobTitleField;
            }
            set {
                this.jobTitleField = value;
                this.RaisePropertyChanged("JobTitle");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public StringValue LanguageOrLocale {
            get {
                return this.languageOrLocaleField;
            }
            set {
                this.languageOrLocaleField = value;
                this.RaisePropertyChanged("LanguageOrLocale");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public StringValue Phone1 {
            get {
                return this.phone1Field;
            }
            set {
                this.phone1Field = value;
                this.RaisePropertyChanged("Phone1");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public StringValue Phone2 {
            get {
                return this.phone2Field;
            }
            set {
                this.phone2Field = value;
                this.RaisePropertyChanged("Phone2");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public StringValue Web {
            get {
                return this.webField;
            }
            set {
                this.webField = value;
                this.RaisePropertyChanged("Web");
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.acumatica.com/entity/3/Default/17.200.001/")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class BusinessAccountShippingContact : Entity {
        
        private StringValue emailField;
        
        private StringValue faxField;
        
        private StringValue jobTitleField;
        
        private StringValue phone1Field;
        
        private StringValue phone2Field;
        
        private BooleanValue sameasMainField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public StringValue Email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
                this.RaisePropertyChanged("Email");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public StringValue Fax {
            get {
                return this.faxField;
            }
            set {
                this.faxField = value;
                this.RaisePropertyChanged("Fax");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public StringValue JobTitle {
            get {
                return this.jobTitleField;
            }
            set {
                this.jobTitleField = value;
                this.RaisePropertyChanged("JobTitle");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public StringValue Phone1 {
            get {
                return this.phone1Field;
            }
            set {
                this.phone1Field = value;
                this.RaisePropertyChanged("Phone1");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public StringValue Phone2 {
            get {
                return this.phone2Field;
            }
            set {
                this.phone2Field = value;
                this.RaisePropertyChanged("Phone2");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public BooleanValue SameasMain {
            get {
                return this.sameasMainField;
            }
            set {
                this.sameasMainField = value;
                this.RaisePropertyChanged("SameasMain");
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.acumatica.com/entity/3/Default/17.200.001/")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class ShippingZones : Entity {
        
        private StringValue descriptionField;
        
        private StringValue zoneIDField;
        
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
        public StringValue ZoneID {
            get {
                return this.zoneIDField;
            }
            set {
                this.zoneIDField = value;
                this.RaisePropertyChanged("ZoneID");
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.acumatica.com/entity/3/Default/17.200.001/")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class SalesPriceWorksheet : Entity {
        
        private DateTimeValue createdDateTimeField;
        
        private StringValue descriptionField;
        
        private DateTimeValue effectiveDateField;
        
        private DateTimeValue expirationDateField;
        
        private BooleanValue holdField;
        
        private DateTimeValue lastModifiedDateTimeField;
        
        private BooleanValue overwriteOverlappingPricesField;
        
        private StringValue referenceNbrField;
        
        private SalesPricesWorksheetDetail[] salesPricesField;
        
        private StringValue statusField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public DateTimeValue CreatedDateTime {
            get {
                return this.createdDateTimeField;
            }
            set {
                this.createdDateTimeField = value;
                this.RaisePropertyChanged("CreatedDateTime");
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
        public DateTimeValue EffectiveDate {
            get {
                return this.effectiveDateField;
            }
            set {
                this.effectiveDateField = value;
                this.RaisePropertyChanged("EffectiveDate");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public DateTimeValue ExpirationDate {
            get {
                return this.expirationDateField;
            }
            set {
                this.expirationDateField = value;
                this.RaisePropertyChanged("ExpirationDate");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public BooleanValue Hold {
            get {
                return this.holdField;
            }
            set {
                this.holdField = value;
                this.RaisePropertyChanged("Hold");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public DateTimeValue LastModifiedDateTime {
            get {
                return this.lastModifiedDateTimeField;
            }
            set {
                this.lastModifiedDateTimeField = value;
                this.RaisePropertyChanged("LastModifiedDateTime");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public BooleanValue OverwriteOverlappingPrices {
            get {
                return this.overwriteOverlappingPricesField;
            }
            set {
                this.overwriteOverlappingPricesField = value;
                this.RaisePropertyChanged("OverwriteOverlappingPrices");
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
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true, Order=8)]
        public SalesPricesWorksheetDetail[] SalesPrices {
            get {
                return this.salesPricesField;
            }
            set {
                this.salesPricesField = value;
                this.RaisePropertyChanged("SalesPrices");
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
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.acumatica.com/entity/3/Default/17.200.001/")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class ItemWarehouse : Entity {
        
        private DateTimeValue createdDateTimeField;
        
        private StringValue defaultIssueFromField;
        
        private StringValue defaultReceiptToField;
        
        private StringValue defaultSubitemField;
        
        private StringValue inventoryAccountField;
        
        private StringValue inventoryIDField;
        
        private StringValue inventorySubaccountField;
        
        private DateTimeValue lastModifiedDateTimeField;
        
        private DecimalValue mSRPField;
        
        private BooleanValue overrideInventoryAccountSubaccountField;
        
        private BooleanValue overridePreferredVendorField;
        
        private BooleanValue overridePriceField;
        
        private BooleanValue overrideReplenishmentSettingsField;
        
        private BooleanValue overrideServiceLevelOverrideField;
        
        private BooleanValue overrideStandardCostField;
        
        private StringValue preferredLocationField;
        
        private StringValue preferredVendorField;
        
        private StringValue productManagerField;
        
        private StringValue productWorkgroupField;
        
        private StringValue replenishmentClassField;
        
        private StringValue replenishmentMethodField;
        
        private StringValue replenishmentSourceField;
        
        private StringValue replenishmentWarehouseField;
        
        private StringValue seasonalityField;
        
        private DecimalValue serviceLevelField;
        
        private StringValue statusField;
        
        private StringValue warehouseIDField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public DateTimeValue CreatedDateTime {
            get {
                return this.createdDateTimeField;
            }
            set {
                this.createdDateTimeField = value;
                this.RaisePropertyChanged("CreatedDateTime");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public StringValue DefaultIssueFrom {
            get {
                return this.defaultIssueFromField;
            }
            set {
                this.defaultIssueFromField = value;
                this.RaisePropertyChanged("DefaultIssueFrom");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public StringValue DefaultReceiptTo {
            get {
                return this.defaultReceiptToField;
            }
            set {
                this.defaultReceiptToField = value;
                this.RaisePropertyChanged("DefaultReceiptTo");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public StringValue DefaultSubitem {
            get {
                return this.defaultSubitemField;
            }
            set {
                this.defaultSubitemField = value;
                this.RaisePropertyChanged("DefaultSubitem");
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
        public StringValue InventoryID {
            get {
                return this.inventoryIDField;
            }
            set {
                this.inventoryIDField = value;
                this.RaisePropertyChanged("InventoryID");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public StringValue InventorySubaccount {
            get {
                return this.inventorySubaccountField;
            }
            set {
                this.inventorySubaccountField = value;
                this.RaisePropertyChanged("InventorySubaccount");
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
        public DecimalValue MSRP {
            get {
                return this.mSRPField;
            }
            set {
                this.mSRPField = value;
                this.RaisePropertyChanged("MSRP");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public BooleanValue OverrideInventoryAccountSubaccount {
            get {
                return this.overrideInventoryAccountSubaccountField;
            }
            set {
                this.overrideInventoryAccountSubaccountField = value;
                this.RaisePropertyChanged("OverrideInventoryAccountSubaccount");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        public BooleanValue OverridePreferredVendor {
            get {
                return this.overridePreferredVendorField;
            }
            set {
                this.overridePreferredVendorField = value;
                this.RaisePropertyChanged("OverridePreferredVendor");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        public BooleanValue OverridePrice {
            get {
                return this.overridePriceField;
            }
            set {
                this.overridePriceField = value;
                this.RaisePropertyChanged("OverridePrice");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        public BooleanValue OverrideReplenishmentSettings {
            get {
                return this.overrideReplenishmentSettingsField;
            }
            set {
                this.overrideReplenishmentSettingsField = value;
                this.RaisePropertyChanged("OverrideReplenishmentSettings");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
        public BooleanValue OverrideServiceLevelOverride {
            get {
                return this.overrideServiceLevelOverrideField;
            }
            set {
                this.overrideServiceLevelOverrideField = value;
                this.RaisePropertyChanged("OverrideServiceLevelOverride");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=14)]
        public BooleanValue OverrideStandardCost {
            get {
                return this.overrideStandardCostField;
            }
            set {
                this.overrideStandardCostField = value;
                this.RaisePropertyChanged("OverrideStandardCost");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=15)]
        public StringValue PreferredLocation {
            get {
                return this.preferredLocationField;
            }
            set {
                this.preferredLocationField = value;
                this.RaisePropertyChanged("PreferredLocation");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=16)]
        public StringValue PreferredVendor {
            get {
                return this.preferredVendorField;
            }
            set {
                this.preferredVendorField = value;
                this.RaisePropertyChanged("PreferredVendor");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=17)]
        public StringValue ProductManager {
            get {
                return this.productManagerField;
            }
            set {
                this.productManagerField = value;
                this.RaisePropertyChanged("ProductManager");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=18)]
        public StringValue ProductWorkgroup {
            get {
                return this.productWorkgroupField;
            }
            set {
                this.productWorkgroupField = value;
                this.RaisePropertyChanged("ProductWorkgroup");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=19)]
        public StringValue ReplenishmentClass {
            get {
                return this.replenishmentClassField;
            }
            set {
                this.replenishmentClassField = value;
                this.RaisePropertyChanged("ReplenishmentClass");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=20)]
        public StringValue ReplenishmentMethod {
            get {
                return this.replenishmentMethodField;
            }
            set {
                this.replenishmentMethodField = value;
                this.RaisePropertyChanged("ReplenishmentMethod");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=21)]
        public StringValue ReplenishmentSource {
            get {
                return this.replenishmentSourceField;
            }
            set {
                this.replenishmentSourceField = value;
                this.RaisePropertyChanged("ReplenishmentSource");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=22)]
        public StringValue ReplenishmentWarehouse {
            get {
                return this.replenishmentWarehouseField;
            }
            set {
                this.replenishmentWarehouseField = value;
                this.RaisePropertyChanged("ReplenishmentWarehouse");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=23)]
        public StringValue Seasonality {
            get {
                return this.seasonalityField;
            }
            set {
                this.seasonalityField = value;
                this.RaisePropertyChanged("Seasonality");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=24)]
        public DecimalValue ServiceLevel {
            get {
                return this.serviceLevelField;
            }
            set {
                this.serviceLevelField = value;
                this.RaisePropertyChanged("ServiceLevel");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=25)]
        public StringValue Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
                this.RaisePropertyChanged("Status");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=26)]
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
}
