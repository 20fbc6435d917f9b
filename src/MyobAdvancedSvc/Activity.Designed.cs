namespace Dalrilia.Model.MyobAdvancedSvc {
    using System.Xml.Serialization;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LongReturn))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LongSkip))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(LongSearch))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.acumatica.com/entity/3/Default/17.200.001/")]
    public partial class LongValue : object, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Nullable<long> valueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public System.Nullable<long> Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
                this.RaisePropertyChanged("Value");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.acumatica.com/entity/3/Default/17.200.001/")]
    public partial class File : object, System.ComponentModel.INotifyPropertyChanged {
        
        private byte[] contentField;
        
        private string nameField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary", Order=0)]
        public byte[] Content {
            get {
                return this.contentField;
            }
            set {
                this.contentField = value;
                this.RaisePropertyChanged("Content");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
                this.RaisePropertyChanged("Name");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UpdateStandardCostNonStockItem))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GeneratePeriods))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CloseContactAsDuplicate))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ValidateContactAddress))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MarkContactAsValidated))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CopyFromCompany))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ConvertContactToBusinessAccount))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CheckForContactDuplicates))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SelectRelatedEntityTask))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CancelActivityTask))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CompleteAndFollowUpTask))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CompleteTask))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ReleaseInventoryReceipt))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ReleaseTrialBalance))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TrialBalanceProcessAll))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TrialBalanceProcess))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UpdateIN))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CorrectShipment))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ConfirmShipment))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ReleaseCashSale))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ReleaseSalesInvoice))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ReleaseJournalVoucher))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(VoidPayment))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ReleasePayment))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CaptureCreditCardPayment))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ReleaseTransferOrder))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ReleasePurchaseReceipt))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CreateOpportunitySalesOrder))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CreateOpportunityInvoice))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CreateContactFromOpportunity))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CreateAccountFromOpportunity))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ReleaseCheck))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ReleaseJournalTransaction))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ReleaseVendorPriceWorksheet))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SelectRelatedEntityEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InviteEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(InviteAllEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RejectInvitationEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ExportCardEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CompleteAndFollowUpEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CompleteEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CancelActivityEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AcceptInvitationEvent))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ProcessAllEmailProcessing))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ProcessEmailProcessing))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ReverseInvoice))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ReleaseInvoice))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UpdateStandardCostStockItem))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AssignCase))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TakeCase))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ReleaseCase))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(UpdateDiscounts))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PrepareSalesInvoice))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ReopenSalesOrder))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CancelSalesOrder))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SelectRelatedEntityEmail))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ArchiveEmail))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CancelSendingEmail))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DownloadEmlFileEmail))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SelectSourceEmail))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ProcessEmail))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RestoreArchivedEmail))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RestoreDeletedEmail))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CreateTaskEmail))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CreateCaseEmail))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CreateExpenseReceiptEmail))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CreateOpportunityEmail))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CreateLeadEmail))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CreateEventEmail))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CreateContactEmail))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SendEmail))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ReleaseAdjustment))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MarkLeadAsValidated))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ValidateLeadAddress))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ConvertLeadToOpportunity))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ConvertLeadToContact))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ConvertLeadToBAccount))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CloseLeadAsDuplicate))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CheckLeadForDuplicates))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CheckForBusinessAccountDuplicates))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ChangeBusinessAccountID))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ValidateBusinessAccountAddresses))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MarkBusinessAccountAsValidated))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ConvertBusinessAccountToVendor))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ConvertBusinessAccountToCustomer))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ReleaseSalesPriceWorksheet))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ReleaseKitAssembly))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FinishCountingPhysicalInventory))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CompletePhysicalInventory))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CancelPhysicalInventory))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ReverseBill))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ReleaseBill))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.acumatica.com/entity/3/Default/17.200.001/")]
    public partial class Action : object, System.ComponentModel.INotifyPropertyChanged {
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.acumatica.com/entity/3/Default/17.200.001/")]
    public partial class ConvertContactToBusinessAccount : Action {
        
        private StringValue accountClassField;
        
        private StringValue accountNameField;
        
        private StringValue bAccountIDField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public StringValue AccountClass {
            get {
                return this.accountClassField;
            }
            set {
                this.accountClassField = value;
                this.RaisePropertyChanged("AccountClass");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public StringValue AccountName {
            get {
                return this.accountNameField;
            }
            set {
                this.accountNameField = value;
                this.RaisePropertyChanged("AccountName");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public StringValue BAccountID {
            get {
                return this.bAccountIDField;
            }
            set {
                this.bAccountIDField = value;
                this.RaisePropertyChanged("BAccountID");
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.acumatica.com/entity/3/Default/17.200.001/")]
    public partial class StringSearch : StringValue {
        
        private StringCondition conditionField;
        
        private string value2Field;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public StringCondition Condition {
            get {
                return this.conditionField;
            }
            set {
                this.conditionField = value;
                this.RaisePropertyChanged("Condition");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Value2 {
            get {
                return this.value2Field;
            }
            set {
                this.value2Field = value;
                this.RaisePropertyChanged("Value2");
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.acumatica.com/entity/3/Default/17.200.001/")]
    public partial class SelectRelatedEntityTask : Action {
        
        private StringValue relatedEntityField;
        
        private StringValue typeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public StringValue RelatedEntity {
            get {
                return this.relatedEntityField;
            }
            set {
                this.relatedEntityField = value;
                this.RaisePropertyChanged("RelatedEntity");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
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
}
