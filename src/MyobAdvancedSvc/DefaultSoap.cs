#pragma warning disable 1591

namespace Dalrilia.Model.MyobAdvancedSvc {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.acumatica.com/entity/3/Default/17.200.001/", ConfigurationName="MyobAdvancedSvc.DefaultSoap")]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BillApplicationDetail[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BillDetail[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BillTaxDetail[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PhysicalInventoryReviewDetail[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PurchaseOrderDetail[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(KitAssemblyAllocation[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(KitAssemblyNonStockComponent[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(KitAssemblyStockComponentAllocation[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(KitAssemblyStockComponent[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PurchaseReceiptDetailAllocation[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SalesPricesWorksheetDetail[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessAccountActivityDetail[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AttributeDetail[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(CampaignDetail[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessAccountCaseDetail[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessAccountContact[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessAccountContract[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DuplicateDetail[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessAccountLocation[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessAccountMarketingListDetail[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessAccountOpportunityDetail[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessAccountOrder[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(RelationDetail[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ActivityDetail[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(MarketingListDetail[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AdjustmentDetail[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SalesPersonDetail[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SalesOrderDetailAllocation[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SalesOrderDetail[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SalesOrdersDiscountDetails[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Payments[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SalesOrderShipment[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TaxDetail[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(CaseDetail[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ContactDuplicateDetail[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ContactNotification[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OpportunityDetail[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ContactRoles[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(CustomerContact[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessAccountPaymentInstructionDetail[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(CustomerSalesPerson[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DiscountCustomerPriceClassesDetail[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DiscountCustomerDetail[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DiscountBreakpointDetail[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DiscountItemPriceClassesDetail[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DiscountItemDetail[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(DiscountWarehouseDetail[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ShipmentDetailAllocation[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(CaseActivityDetail[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(CaseRelatedCase[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AttributeValue[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BoxStockItem[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(CategoryStockItem[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InventoryItemCrossReference[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ReplenishmentParameterStockItem[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SubItemStockItem[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InventoryItemUOMConversion[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StockItemVendorDetail[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(StockItemWarehouseDetail[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(CarrierCustomerAccount[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(CarrierPluginParameter[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InvoiceApplicationsCreditMemo[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InvoiceApplicationsDefault[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InvoiceDetail[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InvoiceTaxDetail[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BusinessAccountClassAttributeDetail[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PhysicalInventoryCountDetail[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EmailProcessingRow[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AccountDetailsRow[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ShipViaFreightRate[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ShippingBox[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EventAttendee[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EventRelatedActivity[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VendorPriceWorksheetDetail[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(FinancialYearPeriodDetail[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(JournalTransactionDetail[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PaymentMethodAllowedCashAccountDetail[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PaymentMethodProcessingCenterDetail[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(CheckDetail[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(CheckHistoryDetail[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OpportunityDiscount[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OpportunityProduct[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(OpportunityTaxDetail[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AccountByPeriodRow[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TaxZoneApplicableTaxDetail[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PurchaseReceiptDetail[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TransferOrderDetailAllocation[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TransferOrderDetail[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ReportingGroup[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PaymentApplicationHistoryDetail[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(CreditCardProcessingDetail[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PaymentDetail[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(PaymentOrderDetail[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ShippingTermDetail[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(JournalVoucherDetailAPDocumentToApply[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(JournalVoucherDetailARDocumentToApply[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(JournalVoucherDetail[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(JournalVoucherGLTransaction[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SalesInvoiceDetail[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SalesInvoiceFreightDetail[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(CashSaleDetail[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AttributeDefinitionValue[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AccountSummaryRow[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ShipmentDetail[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ShipmentOrderDetail[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ShipmentPackage[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(CustomerPaymentMethodDetail[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TrialBalanceDetail[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InventoryReceiptDetailAllocation[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InventoryReceiptDetail[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TaxCategoryTaxDetail[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ContractUsageTransactionDetail[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TaskRelatedActivity[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TaskRelatedTask[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(WarehouseLocation[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ItemSalesCategoryMember[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(VendorPriceDetail[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(FinancialPeriodDetail[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(LotSerialClassSegment[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InterBranchAccountMappingTransactionInDestinationBranchDetail[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InterBranchAccountMappingTransactionInSourceBranchDetail[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ItemClassAtrribute[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(NonStockItemAttribute[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(NonStockItemSalesCategory[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(NonStockItemVendorDetail[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InventorySummaryRow[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(InventoryAllocationRow[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(ProjectTransactionDetail[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(AccountBySubaccountRow[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TaxScheduleDetail[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TaxZoneDetail[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(KitNonStockComponent[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(KitStockComponent[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EmployeeCostRecord[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(EmploymentHistoryRecord[]))]
    [System.ServiceModel.ServiceKnownTypeAttribute(typeof(SalesPriceDetail[]))]
    [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
    public interface DefaultSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.acumatica.com/entity/3/Default/17.200.001/GetList", ReplyAction="*")]
        Dalrilia.Model.MyobAdvancedSvc.Entity[] GetList(Dalrilia.Model.MyobAdvancedSvc.Entity entity);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.acumatica.com/entity/3/Default/17.200.001/GetList", ReplyAction="*")]
        System.Threading.Tasks.Task<Dalrilia.Model.MyobAdvancedSvc.Entity[]> GetListAsync(Dalrilia.Model.MyobAdvancedSvc.Entity entity);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.acumatica.com/entity/3/Default/17.200.001/Get", ReplyAction="*")]
        Dalrilia.Model.MyobAdvancedSvc.Entity Get(Dalrilia.Model.MyobAdvancedSvc.Entity entity);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.acumatica.com/entity/3/Default/17.200.001/Get", ReplyAction="*")]
        System.Threading.Tasks.Task<Dalrilia.Model.MyobAdvancedSvc.Entity> GetAsync(Dalrilia.Model.MyobAdvancedSvc.Entity entity);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.acumatica.com/entity/3/Default/17.200.001/Put", ReplyAction="*")]
        Dalrilia.Model.MyobAdvancedSvc.Entity Put(Dalrilia.Model.MyobAdvancedSvc.Entity entity);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.acumatica.com/entity/3/Default/17.200.001/Put", ReplyAction="*")]
        System.Threading.Tasks.Task<Dalrilia.Model.MyobAdvancedSvc.Entity> PutAsync(Dalrilia.Model.MyobAdvancedSvc.Entity entity);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.acumatica.com/entity/3/Default/17.200.001/GetCustomFieldSchema", ReplyAction="*")]
        Dalrilia.Model.MyobAdvancedSvc.Entity GetCustomFieldSchema(Dalrilia.Model.MyobAdvancedSvc.Entity entity);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.acumatica.com/entity/3/Default/17.200.001/GetCustomFieldSchema", ReplyAction="*")]
        System.Threading.Tasks.Task<Dalrilia.Model.MyobAdvancedSvc.Entity> GetCustomFieldSchemaAsync(Dalrilia.Model.MyobAdvancedSvc.Entity entity);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.acumatica.com/entity/3/Default/17.200.001/SanityCheck", ReplyAction="*")]
        Dalrilia.Model.MyobAdvancedSvc.Entity SanityCheck();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.acumatica.com/entity/3/Default/17.200.001/SanityCheck", ReplyAction="*")]
        System.Threading.Tasks.Task<Dalrilia.Model.MyobAdvancedSvc.Entity> SanityCheckAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.acumatica.com/entity/3/Default/17.200.001/Login", ReplyAction="*")]
        void Login(string name, string password, string company, string branch, string locale);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.acumatica.com/entity/3/Default/17.200.001/Login", ReplyAction="*")]
        System.Threading.Tasks.Task LoginAsync(string name, string password, string company, string branch, string locale);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.acumatica.com/entity/3/Default/17.200.001/Logout", ReplyAction="*")]
        void Logout();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.acumatica.com/entity/3/Default/17.200.001/Logout", ReplyAction="*")]
        System.Threading.Tasks.Task LogoutAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.acumatica.com/entity/3/Default/17.200.001/SetBusinessDate", ReplyAction="*")]
        void SetBusinessDate(System.DateTime businessDate);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.acumatica.com/entity/3/Default/17.200.001/SetBusinessDate", ReplyAction="*")]
        System.Threading.Tasks.Task SetBusinessDateAsync(System.DateTime businessDate);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.acumatica.com/entity/3/Default/17.200.001/GetProcessStatus", ReplyAction="*")]
        Dalrilia.Model.MyobAdvancedSvc.ProcessResult GetProcessStatus(Dalrilia.Model.MyobAdvancedSvc.InvokeResult invokeResult);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.acumatica.com/entity/3/Default/17.200.001/GetProcessStatus", ReplyAction="*")]
        System.Threading.Tasks.Task<Dalrilia.Model.MyobAdvancedSvc.ProcessResult> GetProcessStatusAsync(Dalrilia.Model.MyobAdvancedSvc.InvokeResult invokeResult);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.acumatica.com/entity/3/Default/17.200.001/Delete", ReplyAction="*")]
        void Delete(Dalrilia.Model.MyobAdvancedSvc.Entity entity);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.acumatica.com/entity/3/Default/17.200.001/Delete", ReplyAction="*")]
        System.Threading.Tasks.Task DeleteAsync(Dalrilia.Model.MyobAdvancedSvc.Entity entity);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.acumatica.com/entity/3/Default/17.200.001/Invoke", ReplyAction="*")]
        Dalrilia.Model.MyobAdvancedSvc.InvokeResult Invoke(Dalrilia.Model.MyobAdvancedSvc.Entity entity, Dalrilia.Model.MyobAdvancedSvc.Action action);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.acumatica.com/entity/3/Default/17.200.001/Invoke", ReplyAction="*")]
        System.Threading.Tasks.Task<Dalrilia.Model.MyobAdvancedSvc.InvokeResult> InvokeAsync(Dalrilia.Model.MyobAdvancedSvc.Entity entity, Dalrilia.Model.MyobAdvancedSvc.Action action);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.acumatica.com/entity/3/Default/17.200.001/GetFiles", ReplyAction="*")]
        Dalrilia.Model.MyobAdvancedSvc.File[] GetFiles(Dalrilia.Model.MyobAdvancedSvc.Entity entity);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.acumatica.com/entity/3/Default/17.200.001/GetFiles", ReplyAction="*")]
        System.Threading.Tasks.Task<Dalrilia.Model.MyobAdvancedSvc.File[]> GetFilesAsync(Dalrilia.Model.MyobAdvancedSvc.Entity entity);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.acumatica.com/entity/3/Default/17.200.001/PutFiles", ReplyAction="*")]
        void PutFiles(Dalrilia.Model.MyobAdvancedSvc.Entity entity, Dalrilia.Model.MyobAdvancedSvc.File[] files);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.acumatica.com/entity/3/Default/17.200.001/PutFiles", ReplyAction="*")]
        System.Threading.Tasks.Task PutFilesAsync(Dalrilia.Model.MyobAdvancedSvc.Entity entity, Dalrilia.Model.MyobAdvancedSvc.File[] files);
    }
}

#pragma warning restore 1591
