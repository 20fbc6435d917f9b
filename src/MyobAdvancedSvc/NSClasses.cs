namespace Dalrilia.Model.MyobAdvancedSvc
{
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.acumatica.com/entity/3/Default/17.200.001/")]
	public class Shipment  : Entity
	{
	private StringValue baseCurrencyIDField;
	private DecimalValue controlQtyField;
	private DateTimeValue createdDateTimeField;
	private StringValue currencyIDField;
	private DecimalValue currencyRateField;
	private StringValue currencyRateTypeIDField;
	private BooleanValue currencyViewStateField;
	private StringValue customerIDField;
	private ShipmentDetail[] detailsField;
	private DateTimeValue effectiveDateField;
	private StringValue fOBPointField;
	private DecimalValue freightAmountField;
	private DecimalValue freightCostField;
	private StringValue freightCurrencyField;
	private BooleanValue groundCollectField;
	private BooleanValue holdField;
	private BooleanValue insuranceField;
	private DateTimeValue lastModifiedDateTimeField;
	private StringValue locationIDField;
	private StringValue operationField;
	private ShipmentOrderDetail[] ordersField;
	private StringValue ownerField;
	private IntValue packageCountField;
	private ShipmentPackage[] packagesField;
	private DecimalValue packageWeightField;
	private DecimalValue reciprocalRateField;
	private BooleanValue residentialDeliveryField;
	private BooleanValue saturdayDeliveryField;
	private DateTimeValue shipmentDateField;
	private StringValue shipmentNbrField;
	private DecimalValue shippedQtyField;
	private DecimalValue shippedVolumeField;
	private DecimalValue shippedWeightField;
	private ShipToSettings shippingSettingsField;
	private StringValue shippingTermsField;
	private StringValue shippingZoneIDField;
	private StringValue shipViaField;
	private StringValue statusField;
	private StringValue toWarehouseIDField;
	private StringValue typeField;
	private BooleanValue useCustomersAccountField;
	private StringValue warehouseIDField;
	private StringValue workgroupIDField;

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Order=0, IsNullable=true)]
	public StringValue BaseCurrencyID
	{
	    get
	    {
	        return this.baseCurrencyIDField;
	     }
	    set
	    {
	        this.baseCurrencyIDField = value;
	        this.RaisePropertyChanged("BaseCurrencyID");
	    }
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Order=1, IsNullable=true)]
	public DecimalValue ControlQty
	{
	    get
	    {
	        return this.controlQtyField;
	     }
	    set
	    {
	        this.controlQtyField = value;
	        this.RaisePropertyChanged("ControlQty");
	    }
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Order=2, IsNullable=true)]
	public DateTimeValue CreatedDateTime
	{
	    get
	    {
	        return this.createdDateTimeField;
	     }
	    set
	    {
	        this.createdDateTimeField = value;
	        this.RaisePropertyChanged("CreatedDateTime");
	    }
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Order=3, IsNullable=true)]
	public StringValue CurrencyID
	{
	    get
	    {
	        return this.currencyIDField;
	     }
	    set
	    {
	        this.currencyIDField = value;
	        this.RaisePropertyChanged("CurrencyID");
	    }
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Order=4, IsNullable=true)]
	public DecimalValue CurrencyRate
	{
	    get
	    {
	        return this.currencyRateField;
	     }
	    set
	    {
	        this.currencyRateField = value;
	        this.RaisePropertyChanged("CurrencyRate");
	    }
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Order=5, IsNullable=true)]
	public StringValue CurrencyRateTypeID
	{
	    get
	    {
	        return this.currencyRateTypeIDField;
	     }
	    set
	    {
	        this.currencyRateTypeIDField = value;
	        this.RaisePropertyChanged("CurrencyRateTypeID");
	    }
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Order=6, IsNullable=true)]
	public BooleanValue CurrencyViewState
	{
	    get
	    {
	        return this.currencyViewStateField;
	     }
	    set
	    {
	        this.currencyViewStateField = value;
	        this.RaisePropertyChanged("CurrencyViewState");
	    }
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Order=7, IsNullable=true)]
	public StringValue CustomerID
	{
	    get
	    {
	        return this.customerIDField;
	     }
	    set
	    {
	        this.customerIDField = value;
	        this.RaisePropertyChanged("CustomerID");
	    }
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlArrayAttribute(Order=8, IsNullable=true)]
	public ShipmentDetail[] Details
	{
	    get
	    {
	        return this.detailsField;
	     }
	    set
	    {
	        this.detailsField = value;
	        this.RaisePropertyChanged("Details");
	    }
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Order=9, IsNullable=true)]
	public DateTimeValue EffectiveDate
	{
	    get
	    {
	        return this.effectiveDateField;
	     }
	    set
	    {
	        this.effectiveDateField = value;
	        this.RaisePropertyChanged("EffectiveDate");
	    }
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Order=10, IsNullable=true)]
	public StringValue FOBPoint
	{
	    get
	    {
	        return this.fOBPointField;
	     }
	    set
	    {
	        this.fOBPointField = value;
	        this.RaisePropertyChanged("FOBPoint");
	    }
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Order=11, IsNullable=true)]
	public DecimalValue FreightAmount
	{
	    get
	    {
	        return this.freightAmountField;
	     }
	    set
	    {
	        this.freightAmountField = value;
	        this.RaisePropertyChanged("FreightAmount");
	    }
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Order=12, IsNullable=true)]
	public DecimalValue FreightCost
	{
	    get
	    {
	        return this.freightCostField;
	     }
	    set
	    {
	        this.freightCostField = value;
	        this.RaisePropertyChanged("FreightCost");
	    }
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Order=13, IsNullable=true)]
	public StringValue FreightCurrency
	{
	    get
	    {
	        return this.freightCurrencyField;
	     }
	    set
	    {
	        this.freightCurrencyField = value;
	        this.RaisePropertyChanged("FreightCurrency");
	    }
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Order=14, IsNullable=true)]
	public BooleanValue GroundCollect
	{
	    get
	    {
	        return this.groundCollectField;
	     }
	    set
	    {
	        this.groundCollectField = value;
	        this.RaisePropertyChanged("GroundCollect");
	    }
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Order=15, IsNullable=true)]
	public BooleanValue Hold
	{
	    get
	    {
	        return this.holdField;
	     }
	    set
	    {
	        this.holdField = value;
	        this.RaisePropertyChanged("Hold");
	    }
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Order=16, IsNullable=true)]
	public BooleanValue Insurance
	{
	    get
	    {
	        return this.insuranceField;
	     }
	    set
	    {
	        this.insuranceField = value;
	        this.RaisePropertyChanged("Insurance");
	    }
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Order=17, IsNullable=true)]
	public DateTimeValue LastModifiedDateTime
	{
	    get
	    {
	        return this.lastModifiedDateTimeField;
	     }
	    set
	    {
	        this.lastModifiedDateTimeField = value;
	        this.RaisePropertyChanged("LastModifiedDateTime");
	    }
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Order=18, IsNullable=true)]
	public StringValue LocationID
	{
	    get
	    {
	        return this.locationIDField;
	     }
	    set
	    {
	        this.locationIDField = value;
	        this.RaisePropertyChanged("LocationID");
	    }
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Order=19, IsNullable=true)]
	public StringValue Operation
	{
	    get
	    {
	        return this.operationField;
	     }
	    set
	    {
	        this.operationField = value;
	        this.RaisePropertyChanged("Operation");
	    }
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlArrayAttribute(Order=20, IsNullable=true)]
	public ShipmentOrderDetail[] Orders
	{
	    get
	    {
	        return this.ordersField;
	     }
	    set
	    {
	        this.ordersField = value;
	        this.RaisePropertyChanged("Orders");
	    }
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Order=21, IsNullable=true)]
	public StringValue Owner
	{
	    get
	    {
	        return this.ownerField;
	     }
	    set
	    {
	        this.ownerField = value;
	        this.RaisePropertyChanged("Owner");
	    }
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Order=22, IsNullable=true)]
	public IntValue PackageCount
	{
	    get
	    {
	        return this.packageCountField;
	     }
	    set
	    {
	        this.packageCountField = value;
	        this.RaisePropertyChanged("PackageCount");
	    }
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlArrayAttribute(Order=23, IsNullable=true)]
	public ShipmentPackage[] Packages
	{
	    get
	    {
	        return this.packagesField;
	     }
	    set
	    {
	        this.packagesField = value;
	        this.RaisePropertyChanged("Packages");
	    }
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Order=24, IsNullable=true)]
	public DecimalValue PackageWeight
	{
	    get
	    {
	        return this.packageWeightField;
	     }
	    set
	    {
	        this.packageWeightField = value;
	        this.RaisePropertyChanged("PackageWeight");
	    }
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Order=25, IsNullable=true)]
	public DecimalValue ReciprocalRate
	{
	    get
	    {
	        return this.reciprocalRateField;
	     }
	    set
	    {
	        this.reciprocalRateField = value;
	        this.RaisePropertyChanged("ReciprocalRate");
	    }
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Order=26, IsNullable=true)]
	public BooleanValue ResidentialDelivery
	{
	    get
	    {
	        return this.residentialDeliveryField;
	     }
	    set
	    {
	        this.residentialDeliveryField = value;
	        this.RaisePropertyChanged("ResidentialDelivery");
	    }
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Order=27, IsNullable=true)]
	public BooleanValue SaturdayDelivery
	{
	    get
	    {
	        return this.saturdayDeliveryField;
	     }
	    set
	    {
	        this.saturdayDeliveryField = value;
	        this.RaisePropertyChanged("SaturdayDelivery");
	    }
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Order=28, IsNullable=true)]
	public DateTimeValue ShipmentDate
	{
	    get
	    {
	        return this.shipmentDateField;
	     }
	    set
	    {
	        this.shipmentDateField = value;
	        this.RaisePropertyChanged("ShipmentDate");
	    }
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Order=29, IsNullable=true)]
	public StringValue ShipmentNbr
	{
	    get
	    {
	        return this.shipmentNbrField;
	     }
	    set
	    {
	        this.shipmentNbrField = value;
	        this.RaisePropertyChanged("ShipmentNbr");
	    }
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Order=30, IsNullable=true)]
	public DecimalValue ShippedQty
	{
	    get
	    {
	        return this.shippedQtyField;
	     }
	    set
	    {
	        this.shippedQtyField = value;
	        this.RaisePropertyChanged("ShippedQty");
	    }
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Order=31, IsNullable=true)]
	public DecimalValue ShippedVolume
	{
	    get
	    {
	        return this.shippedVolumeField;
	     }
	    set
	    {
	        this.shippedVolumeField = value;
	        this.RaisePropertyChanged("ShippedVolume");
	    }
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Order=32, IsNullable=true)]
	public DecimalValue ShippedWeight
	{
	    get
	    {
	        return this.shippedWeightField;
	     }
	    set
	    {
	        this.shippedWeightField = value;
	        this.RaisePropertyChanged("ShippedWeight");
	    }
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Order=33, IsNullable=true)]
	public ShipToSettings ShippingSettings
	{
	    get
	    {
	        return this.shippingSettingsField;
	     }
	    set
	    {
	        this.shippingSettingsField = value;
	        this.RaisePropertyChanged("ShippingSettings");
	    }
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Order=34, IsNullable=true)]
	public StringValue ShippingTerms
	{
	    get
	    {
	        return this.shippingTermsField;
	     }
	    set
	    {
	        this.shippingTermsField = value;
	        this.RaisePropertyChanged("ShippingTerms");
	    }
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Order=35, IsNullable=true)]
	public StringValue ShippingZoneID
	{
	    get
	    {
	        return this.shippingZoneIDField;
	     }
	    set
	    {
	        this.shippingZoneIDField = value;
	        this.RaisePropertyChanged("ShippingZoneID");
	    }
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Order=36, IsNullable=true)]
	public StringValue ShipVia
	{
	    get
	    {
	        return this.shipViaField;
	     }
	    set
	    {
	        this.shipViaField = value;
	        this.RaisePropertyChanged("ShipVia");
	    }
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Order=37, IsNullable=true)]
	public StringValue Status
	{
	    get
	    {
	        return this.statusField;
	     }
	    set
	    {
	        this.statusField = value;
	        this.RaisePropertyChanged("Status");
	    }
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Order=38, IsNullable=true)]
	public StringValue ToWarehouseID
	{
	    get
	    {
	        return this.toWarehouseIDField;
	     }
	    set
	    {
	        this.toWarehouseIDField = value;
	        this.RaisePropertyChanged("ToWarehouseID");
	    }
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Order=39, IsNullable=true)]
	public StringValue Type
	{
	    get
	    {
	        return this.typeField;
	     }
	    set
	    {
	        this.typeField = value;
	        this.RaisePropertyChanged("Type");
	    }
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Order=40, IsNullable=true)]
	public BooleanValue UseCustomersAccount
	{
	    get
	    {
	        return this.useCustomersAccountField;
	     }
	    set
	    {
	        this.useCustomersAccountField = value;
	        this.RaisePropertyChanged("UseCustomersAccount");
	    }
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Order=41, IsNullable=true)]
	public StringValue WarehouseID
	{
	    get
	    {
	        return this.warehouseIDField;
	     }
	    set
	    {
	        this.warehouseIDField = value;
	        this.RaisePropertyChanged("WarehouseID");
	    }
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Order=42, IsNullable=true)]
	public StringValue WorkgroupID
	{
	    get
	    {
	        return this.workgroupIDField;
	     }
	    set
	    {
	        this.workgroupIDField = value;
	        this.RaisePropertyChanged("WorkgroupID");
	    }
	}
	}
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.acumatica.com/entity/3/Default/17.200.001/")]
	public class ShipToSettings  : Entity
	{
	private Address shipToAddressField;
	private BooleanValue shipToAddressOverrideField;
	private DocContact shipToContactField;
	private BooleanValue shipToContactOverrideField;
	private BooleanValue validatedField;

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Order=0, IsNullable=true)]
	public Address ShipToAddress
	{
	    get
	    {
	        return this.shipToAddressField;
	     }
	    set
	    {
	        this.shipToAddressField = value;
	        this.RaisePropertyChanged("ShipToAddress");
	    }
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Order=1, IsNullable=true)]
	public BooleanValue ShipToAddressOverride
	{
	    get
	    {
	        return this.shipToAddressOverrideField;
	     }
	    set
	    {
	        this.shipToAddressOverrideField = value;
	        this.RaisePropertyChanged("ShipToAddressOverride");
	    }
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Order=2, IsNullable=true)]
	public DocContact ShipToContact
	{
	    get
	    {
	        return this.shipToContactField;
	     }
	    set
	    {
	        this.shipToContactField = value;
	        this.RaisePropertyChanged("ShipToContact");
	    }
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Order=3, IsNullable=true)]
	public BooleanValue ShipToContactOverride
	{
	    get
	    {
	        return this.shipToContactOverrideField;
	     }
	    set
	    {
	        this.shipToContactOverrideField = value;
	        this.RaisePropertyChanged("ShipToContactOverride");
	    }
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Order=4, IsNullable=true)]
	public BooleanValue Validated
	{
	    get
	    {
	        return this.validatedField;
	     }
	    set
	    {
	        this.validatedField = value;
	        this.RaisePropertyChanged("Validated");
	    }
	}
	}
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.acumatica.com/entity/3/Default/17.200.001/")]
	public class DocContact  : Entity
	{
	private StringValue attentionField;
	private StringValue businessNameField;
	private StringValue emailField;
	private StringValue phone1Field;

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Order=0, IsNullable=true)]
	public StringValue Attention
	{
	    get
	    {
	        return this.attentionField;
	     }
	    set
	    {
	        this.attentionField = value;
	        this.RaisePropertyChanged("Attention");
	    }
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Order=1, IsNullable=true)]
	public StringValue BusinessName
	{
	    get
	    {
	        return this.businessNameField;
	     }
	    set
	    {
	        this.businessNameField = value;
	        this.RaisePropertyChanged("BusinessName");
	    }
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Order=2, IsNullable=true)]
	public StringValue Email
	{
	    get
	    {
	        return this.emailField;
	     }
	    set
	    {
	        this.emailField = value;
	        this.RaisePropertyChanged("Email");
	    }
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Order=3, IsNullable=true)]
	public StringValue Phone1
	{
	    get
	    {
	        return this.phone1Field;
	     }
	    set
	    {
	        this.phone1Field = value;
	        this.RaisePropertyChanged("Phone1");
	    }
	}
	}
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.acumatica.com/entity/3/Default/17.200.001/")]
	public class AccountSummaryInquiry  : Entity
	{
	private StringValue accountClassField;
	private StringValue branchField;
	private StringValue ledgerField;
	private StringValue periodField;
	private AccountSummaryRow[] resultsField;
	private StringValue subaccountField;

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Order=0, IsNullable=true)]
	public StringValue AccountClass
	{
	    get
	    {
	        return this.accountClassField;
	     }
	    set
	    {
	        this.accountClassField = value;
	        this.RaisePropertyChanged("AccountClass");
	    }
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Order=1, IsNullable=true)]
	public StringValue Branch
	{
	    get
	    {
	        return this.branchField;
	     }
	    set
	    {
	        this.branchField = value;
	        this.RaisePropertyChanged("Branch");
	    }
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Order=2, IsNullable=true)]
	public StringValue Ledger
	{
	    get
	    {
	        return this.ledgerField;
	     }
	    set
	    {
	        this.ledgerField = value;
	        this.RaisePropertyChanged("Ledger");
	    }
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Order=3, IsNullable=true)]
	public StringValue Period
	{
	    get
	    {
	        return this.periodField;
	     }
	    set
	    {
	        this.periodField = value;
	        this.RaisePropertyChanged("Period");
	    }
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlArrayAttribute(Order=4, IsNullable=true)]
	public AccountSummaryRow[] Results
	{
	    get
	    {
	        return this.resultsField;
	     }
	    set
	    {
	        this.resultsField = value;
	        this.RaisePropertyChanged("Results");
	    }
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Order=5, IsNullable=true)]
	public StringValue Subaccount
	{
	    get
	    {
	        return this.subaccountField;
	     }
	    set
	    {
	        this.subaccountField = value;
	        this.RaisePropertyChanged("Subaccount");
	    }
	}
	}
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.acumatica.com/entity/3/Default/17.200.001/")]
	public class AttributeDefinition  : Entity
	{
	private StringValue attributeIDField;
	private StringValue controlTypeField;
	private DateTimeValue createdDateTimeField;
	private StringValue descriptionField;
	private StringValue entryMaskField;
	private BooleanValue internalField;
	private DateTimeValue lastModifiedDateTimeField;
	private StringValue regExpField;
	private AttributeDefinitionValue[] valuesField;

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Order=0, IsNullable=true)]
	public StringValue AttributeID
	{
	    get
	    {
	        return this.attributeIDField;
	     }
	    set
	    {
	        this.attributeIDField = value;
	        this.RaisePropertyChanged("AttributeID");
	    }
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Order=1, IsNullable=true)]
	public StringValue ControlType
	{
	    get
	    {
	        return this.controlTypeField;
	     }
	    set
	    {
	        this.controlTypeField = value;
	        this.RaisePropertyChanged("ControlType");
	    }
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Order=2, IsNullable=true)]
	public DateTimeValue CreatedDateTime
	{
	    get
	    {
	        return this.createdDateTimeField;
	     }
	    set
	    {
	        this.createdDateTimeField = value;
	        this.RaisePropertyChanged("CreatedDateTime");
	    }
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Order=3, IsNullable=true)]
	public StringValue Description
	{
	    get
	    {
	        return this.descriptionField;
	     }
	    set
	    {
	        this.descriptionField = value;
	        this.RaisePropertyChanged("Description");
	    }
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Order=4, IsNullable=true)]
	public StringValue EntryMask
	{
	    get
	    {
	        return this.entryMaskField;
	     }
	    set
	    {
	        this.entryMaskField = value;
	        this.RaisePropertyChanged("EntryMask");
	    }
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Order=5, IsNullable=true)]
	public BooleanValue Internal
	{
	    get
	    {
	        return this.internalField;
	     }
	    set
	    {
	        this.internalField = value;
	        this.RaisePropertyChanged("Internal");
	    }
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Order=6, IsNullable=true)]
	public DateTimeValue LastModifiedDateTime
	{
	    get
	    {
	        return this.lastModifiedDateTimeField;
	     }
	    set
	    {
	        this.lastModifiedDateTimeField = value;
	        this.RaisePropertyChanged("LastModifiedDateTime");
	    }
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Order=7, IsNullable=true)]
	public StringValue RegExp
	{
	    get
	    {
	        return this.regExpField;
	     }
	    set
	    {
	        this.regExpField = value;
	        this.RaisePropertyChanged("RegExp");
	    }
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlArrayAttribute(Order=8, IsNullable=true)]
	public AttributeDefinitionValue[] Values
	{
	    get
	    {
	        return this.valuesField;
	     }
	    set
	    {
	        this.valuesField = value;
	        this.RaisePropertyChanged("Values");
	    }
	}
	}
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.acumatica.com/entity/3/Default/17.200.001/")]
	public class Salesperson  : Entity
	{
	private DateTimeValue createdDateTimeField;
	private DecimalValue defaultCommissionField;
	private BooleanValue isActiveField;
	private DateTimeValue lastModifiedDateTimeField;
	private StringValue nameField;
	private StringValue salespersonIDField;
	private StringValue salesSubaccountField;

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Order=0, IsNullable=true)]
	public DateTimeValue CreatedDateTime
	{
	    get
	    {
	        return this.createdDateTimeField;
	     }
	    set
	    {
	        this.createdDateTimeField = value;
	        this.RaisePropertyChanged("CreatedDateTime");
	    }
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Order=1, IsNullable=true)]
	public DecimalValue DefaultCommission
	{
	    get
	    {
	        return this.defaultCommissionField;
	     }
	    set
	    {
	        this.defaultCommissionField = value;
	        this.RaisePropertyChanged("DefaultCommission");
	    }
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Order=2, IsNullable=true)]
	public BooleanValue IsActive
	{
	    get
	    {
	        return this.isActiveField;
	     }
	    set
	    {
	        this.isActiveField = value;
	        this.RaisePropertyChanged("IsActive");
	    }
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Order=3, IsNullable=true)]
	public DateTimeValue LastModifiedDateTime
	{
	    get
	    {
	        return this.lastModifiedDateTimeField;
	     }
	    set
	    {
	        this.lastModifiedDateTimeField = value;
	        this.RaisePropertyChanged("LastModifiedDateTime");
	    }
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Order=4, IsNullable=true)]
	public StringValue Name
	{
	    get
	    {
	        return this.nameField;
	     }
	    set
	    {
	        this.nameField = value;
	        this.RaisePropertyChanged("Name");
	    }
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Order=5, IsNullable=true)]
	public StringValue SalespersonID
	{
	    get
	    {
	        return this.salespersonIDField;
	     }
	    set
	    {
	        this.salespersonIDField = value;
	        this.RaisePropertyChanged("SalespersonID");
	    }
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Order=6, IsNullable=true)]
	public StringValue SalesSubaccount
	{
	    get
	    {
	        return this.salesSubaccountField;
	     }
	    set
	    {
	        this.salesSubaccountField = value;
	        this.RaisePropertyChanged("SalesSubaccount");
	    }
	}
	}
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.acumatica.com/entity/3/Default/17.200.001/")]
	public class CashSale  : Entity
	{
	private DecimalValue amountField;
	private DecimalValue balanceField;
	private StringValue cashAccountField;
	private DateTimeValue createdDateTimeField;
	private StringValue customerIDField;
	private DateTimeValue dateField;
	private StringValue descriptionField;
	private CashSaleDetail[] detailsField;
	private BooleanValue holdField;
	private DateTimeValue lastModifiedDateTimeField;
	private StringValue paymentMethodField;
	private StringValue paymentRefField;
	private StringValue referenceNbrField;
	private StringValue statusField;
	private DecimalValue taxTotalField;
	private StringValue typeField;

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Order=0, IsNullable=true)]
	public DecimalValue Amount
	{
	    get
	    {
	        return this.amountField;
	     }
	    set
	    {
	        this.amountField = value;
	        this.RaisePropertyChanged("Amount");
	    }
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Order=1, IsNullable=true)]
	public DecimalValue Balance
	{
	    get
	    {
	        return this.balanceField;
	     }
	    set
	    {
	        this.balanceField = value;
	        this.RaisePropertyChanged("Balance");
	    }
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Order=2, IsNullable=true)]
	public StringValue CashAccount
	{
	    get
	    {
	        return this.cashAccountField;
	     }
	    set
	    {
	        this.cashAccountField = value;
	        this.RaisePropertyChanged("CashAccount");
	    }
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Order=3, IsNullable=true)]
	public DateTimeValue CreatedDateTime
	{
	    get
	    {
	        return this.createdDateTimeField;
	     }
	    set
	    {
	        this.createdDateTimeField = value;
	        this.RaisePropertyChanged("CreatedDateTime");
	    }
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Order=4, IsNullable=true)]
	public StringValue CustomerID
	{
	    get
	    {
	        return this.customerIDField;
	     }
	    set
	    {
	        this.customerIDField = value;
	        this.RaisePropertyChanged("CustomerID");
	    }
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Order=5, IsNullable=true)]
	public DateTimeValue Date
	{
	    get
	    {
	        return this.dateField;
	     }
	    set
	    {
	        this.dateField = value;
	        this.RaisePropertyChanged("Date");
	    }
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Order=6, IsNullable=true)]
	public StringValue Description
	{
	    get
	    {
	        return this.descriptionField;
	     }
	    set
	    {
	        this.descriptionField = value;
	        this.RaisePropertyChanged("Description");
	    }
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlArrayAttribute(Order=7, IsNullable=true)]
	public CashSaleDetail[] Details
	{
	    get
	    {
	        return this.detailsField;
	     }
	    set
	    {
	        this.detailsField = value;
	        this.RaisePropertyChanged("Details");
	    }
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Order=8, IsNullable=true)]
	public BooleanValue Hold
	{
	    get
	    {
	        return this.holdField;
	     }
	    set
	    {
	        this.holdField = value;
	        this.RaisePropertyChanged("Hold");
	    }
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Order=9, IsNullable=true)]
	public DateTimeValue LastModifiedDateTime
	{
	    get
	    {
	        return this.lastModifiedDateTimeField;
	     }
	    set
	    {
	        this.lastModifiedDateTimeField = value;
	        this.RaisePropertyChanged("LastModifiedDateTime");
	    }
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Order=10, IsNullable=true)]
	public StringValue PaymentMethod
	{
	    get
	    {
	        return this.paymentMethodField;
	     }
	    set
	    {
	        this.paymentMethodField = value;
	        this.RaisePropertyChanged("PaymentMethod");
	    }
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Order=11, IsNullable=true)]
	public StringValue PaymentRef
	{
	    get
	    {
	        return this.paymentRefField;
	     }
	    set
	    {
	        this.paymentRefField = value;
	        this.RaisePropertyChanged("PaymentRef");
	    }
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Order=12, IsNullable=true)]
	public StringValue ReferenceNbr
	{
	    get
	    {
	        return this.referenceNbrField;
	     }
	    set
	    {
	        this.referenceNbrField = value;
	        this.RaisePropertyChanged("ReferenceNbr");
	    }
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Order=13, IsNullable=true)]
	public StringValue Status
	{
	    get
	    {
	        return this.statusField;
	     }
	    set
	    {
	        this.statusField = value;
	        this.RaisePropertyChanged("Status");
	    }
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Order=14, IsNullable=true)]
	public DecimalValue TaxTotal
	{
	    get
	    {
	        return this.taxTotalField;
	     }
	    set
	    {
	        this.taxTotalField = value;
	        this.RaisePropertyChanged("TaxTotal");
	    }
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Order=15, IsNullable=true)]
	public StringValue Type
	{
	    get
	    {
	        return this.typeField;
	     }
	    set
	    {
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
	public class BillToSettings  : Entity
	{
	private Address billToAddressField;
	private BooleanValue billToAddressOverrideField;
	private DocContact billToContactField;
	private BooleanValue billToContactOverrideField;

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Order=0, IsNullable=true)]
	public Address BillToAddress
	{
	    get
	    {
	        return this.billToAddressField;
	     }
	    set
	    {
	        this.billToAddressField = value;
	        this.RaisePropertyChanged("BillToAddress");
	    }
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Order=1, IsNullable=true)]
	public BooleanValue BillToAddressOverride
	{
	    get
	    {
	        return this.billToAddressOverrideField;
	     }
	    set
	    {
	        this.billToAddressOverrideField = value;
	        this.RaisePropertyChanged("BillToAddressOverride");
	    }
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Order=2, IsNullable=true)]
	public DocContact BillToContact
	{
	    get
	    {
	        return this.billToContactField;
	     }
	    set
	    {
	        this.billToContactField = value;
	        this.RaisePropertyChanged("BillToContact");
	    }
	}

	/// <remarks/>
	[System.Xml.Serialization.XmlElementAttribute(Order=3, IsNullable=true)]
	public BooleanValue BillToContactOverride
	{
	    get
	    {
	        return this.billToContactOverrideField;
	     }
	    set
	    {
	        this.billToContactOverrideField = value;
	        this.RaisePropertyChanged("BillToContactOverride");
	    }
	}
	}
}
