using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Dalrilia.Model.MyobAdvancedSvc {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.acumatica.com/entity/3/Default/17.200.001/")]
    public class BusinessAccountOpportunityDetail : Entity {
        
        private StringValue businessAccountIDField;

        private StringValue businessAccountNameField;

        private StringValue currencyIDField;

        private StringValue displayNameField;

        private DateTimeValue estimationField;

        private StringValue ownerField;

        private IntValue probabilityField;

        private StringValue stageField;

        private StringValue statusField;

        private StringValue subjectField;

        private DecimalValue totalField;

        private StringValue workgroupField;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public StringValue BusinessAccountID {
            get {
                return this.businessAccountIDField;
            }
            set {
                this.businessAccountIDField = value;
                this.RaisePropertyChanged("BusinessAccountID");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public StringValue BusinessAccountName {
            get {
                return this.businessAccountNameField;
            }
            set {
                this.businessAccountNameField = value;
                this.RaisePropertyChanged("BusinessAccountName");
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
        public StringValue DisplayName {
            get {
                return this.displayNameField;
            }
            set {
                this.displayNameField = value;
                this.RaisePropertyChanged("DisplayName");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public DateTimeValue Estimation {
            get {
                return this.estimationField;
            }
            set {
                this.estimationField = value;
                this.RaisePropertyChanged("Estimation");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public StringValue Owner {
            get {
                return this.ownerField;
            }
            set {
                this.ownerField = value;
                this.RaisePropertyChanged("Owner");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public IntValue Probability {
            get {
                return this.probabilityField;
            }
            set {
                this.probabilityField = value;
                this.RaisePropertyChanged("Probability");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public StringValue Stage {
            get {
                return this.stageField;
            }
            set {
                this.stageField = value;
                this.RaisePropertyChanged("Stage");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public StringValue Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
                this.RaisePropertyChanged("Status");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public StringValue Subject {
            get {
                return this.subjectField;
            }
            set {
                this.subjectField = value;
                this.RaisePropertyChanged("Subject");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        public DecimalValue Total {
            get {
                return this.totalField;
            }
            set {
                this.totalField = value;
                this.RaisePropertyChanged("Total");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        public StringValue Workgroup {
            get {
                return this.workgroupField;
            }
            set {
                this.workgroupField = value;
                this.RaisePropertyChanged("Workgroup");
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.acumatica.com/entity/3/Default/17.200.001/")]
    public class BusinessAccountOrder : Entity {
        
        private StringValue currencyIDField;

        private StringValue customerOrderField;

        private StringValue descriptionField;

        private DecimalValue orderedQtyField;

        private StringValue orderNbrField;

        private DecimalValue orderTotalField;

        private StringValue orderTypeField;

        private DecimalValue orderVolumeField;

        private DecimalValue orderWeightField;

        private DateTimeValue requestedOnField;

        private DateTimeValue scheduledShipmentField;

        private StringValue shippingZoneField;

        private StringValue shipViaField;

        private StringValue statusField;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public StringValue CurrencyID {
            get {
                return this.currencyIDField;
            }
            set {
                this.currencyIDField = value;
                this.RaisePropertyChanged("CurrencyID");
            }
        }
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public StringValue Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
                this.RaisePropertyChanged("Description");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public DecimalValue OrderedQty {
            get {
                return this.orderedQtyField;
            }
            set {
                this.orderedQtyField = value;
                this.RaisePropertyChanged("OrderedQty");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public StringValue OrderNbr {
            get {
                return this.orderNbrField;
            }
            set {
                this.orderNbrField = value;
                this.RaisePropertyChanged("OrderNbr");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public DecimalValue OrderTotal {
            get {
                return this.orderTotalField;
            }
            set {
                this.orderTotalField = value;
                this.RaisePropertyChanged("OrderTotal");
            }
        }
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public DecimalValue OrderVolume {
            get {
                return this.orderVolumeField;
            }
            set {
                this.orderVolumeField = value;
                this.RaisePropertyChanged("OrderVolume");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public DecimalValue OrderWeight {
            get {
                return this.orderWeightField;
            }
            set {
                this.orderWeightField = value;
                this.RaisePropertyChanged("OrderWeight");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public DateTimeValue RequestedOn {
            get {
                return this.requestedOnField;
            }
            set {
                this.requestedOnField = value;
                this.RaisePropertyChanged("RequestedOn");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        public DateTimeValue ScheduledShipment {
            get {
                return this.scheduledShipmentField;
            }
            set {
                this.scheduledShipmentField = value;
                this.RaisePropertyChanged("ScheduledShipment");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        public StringValue ShippingZone {
            get {
                return this.shippingZoneField;
            }
            set {
                this.shippingZoneField = value;
                this.RaisePropertyChanged("ShippingZone");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        public StringValue ShipVia {
            get {
                return this.shipViaField;
            }
            set {
                this.shipViaField = value;
                this.RaisePropertyChanged("ShipVia");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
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
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.acumatica.com/entity/3/Default/17.200.001/")]
    public class RelationDetail : Entity {

        private StringValue accountField;

        private BooleanValue addToCcField;

        private StringValue contactDisplayNameField;

        private IntValue contactIDField;

        private GuidValue documentField;

        private StringValue documentTargetNoteIDDescriptionField;

        private StringValue emailField;

        private StringValue nameField;

        private BooleanValue primaryField;

        private IntValue relationIDField;

        private StringValue roleField;

        private StringValue typeField;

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
        public BooleanValue AddToCc {
            get {
                return this.addToCcField;
            }
            set {
                this.addToCcField = value;
                this.RaisePropertyChanged("AddToCc");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public StringValue ContactDisplayName {
            get {
                return this.contactDisplayNameField;
            }
            set {
                this.contactDisplayNameField = value;
                this.RaisePropertyChanged("ContactDisplayName");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public IntValue ContactID {
            get {
                return this.contactIDField;
            }
            set {
                this.contactIDField = value;
                this.RaisePropertyChanged("ContactID");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public GuidValue Document {
            get {
                return this.documentField;
            }
            set {
                this.documentField = value;
                this.RaisePropertyChanged("Document");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public StringValue DocumentTargetNoteIDDescription {
            get {
                return this.documentTargetNoteIDDescriptionField;
            }
            set {
                this.documentTargetNoteIDDescriptionField = value;
                this.RaisePropertyChanged("DocumentTargetNoteIDDescription");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public StringValue Email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
                this.RaisePropertyChanged("Email");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public StringValue Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
                this.RaisePropertyChanged("Name");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public BooleanValue Primary {
            get {
                return this.primaryField;
            }
            set {
                this.primaryField = value;
                this.RaisePropertyChanged("Primary");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public IntValue RelationID {
            get {
                return this.relationIDField;
            }
            set {
                this.relationIDField = value;
                this.RaisePropertyChanged("RelationID");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        public StringValue Role {
            get {
                return this.roleField;
            }
            set {
                this.roleField = value;
                this.RaisePropertyChanged("Role");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.acumatica.com/entity/3/Default/17.200.001/")]
    public class ActivityDetail : Entity {
        
        private StringValue classIconField;

        private DateTimeValue createdAtField;

        private StringValue creatorIDField;

        private StringValue creatorUsernameField;

        private StringValue isCompleteIconField;

        private StringValue ownerField;

        private StringValue priorityIconField;

        private StringValue projectField;

        private StringValue projectTaskField;

        private GuidValue refNoteIDField;

        private BooleanValue releasedField;

        private StringValue reminderIconField;

        private DateTimeValue startDateField;

        private StringValue statusField;

        private StringValue summaryField;

        private StringValue timeSpentField;

        private StringValue typeField;

        private StringValue workgroupIDField;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public StringValue ClassIcon {
            get {
                return this.classIconField;
            }
            set {
                this.classIconField = value;
                this.RaisePropertyChanged("ClassIcon");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public DateTimeValue CreatedAt {
            get {
                return this.createdAtField;
            }
            set {
                this.createdAtField = value;
                this.RaisePropertyChanged("CreatedAt");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public StringValue CreatorID {
            get {
                return this.creatorIDField;
            }
            set {
                this.creatorIDField = value;
                this.RaisePropertyChanged("CreatorID");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public StringValue CreatorUsername {
            get {
                return this.creatorUsernameField;
            }
            set {
                this.creatorUsernameField = value;
                this.RaisePropertyChanged("CreatorUsername");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public StringValue IsCompleteIcon {
            get {
                return this.isCompleteIconField;
            }
            set {
                this.isCompleteIconField = value;
                this.RaisePropertyChanged("IsCompleteIcon");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public StringValue Owner {
            get {
                return this.ownerField;
            }
            set {
                this.ownerField = value;
                this.RaisePropertyChanged("Owner");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public StringValue PriorityIcon {
            get {
                return this.priorityIconField;
            }
            set {
                this.priorityIconField = value;
                this.RaisePropertyChanged("PriorityIcon");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public StringValue Project {
            get {
                return this.projectField;
            }
            set {
                this.projectField = value;
                this.RaisePropertyChanged("Project");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public StringValue ProjectTask {
            get {
                return this.projectTaskField;
            }
            set {
                this.projectTaskField = value;
                this.RaisePropertyChanged("ProjectTask");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public GuidValue RefNoteID {
            get {
                return this.refNoteIDField;
            }
            set {
                this.refNoteIDField = value;
                this.RaisePropertyChanged("RefNoteID");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        public BooleanValue Released {
            get {
                return this.releasedField;
            }
            set {
                this.releasedField = value;
                this.RaisePropertyChanged("Released");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        public StringValue ReminderIcon {
            get {
                return this.reminderIconField;
            }
            set {
                this.reminderIconField = value;
                this.RaisePropertyChanged("ReminderIcon");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        public DateTimeValue StartDate {
            get {
                return this.startDateField;
            }
            set {
                this.startDateField = value;
                this.RaisePropertyChanged("StartDate");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
        public StringValue Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
                this.RaisePropertyChanged("Status");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=14)]
        public StringValue Summary {
            get {
                return this.summaryField;
            }
            set {
                this.summaryField = value;
                this.RaisePropertyChanged("Summary");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=15)]
        public StringValue TimeSpent {
            get {
                return this.timeSpentField;
            }
            set {
                this.timeSpentField = value;
                this.RaisePropertyChanged("TimeSpent");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=16)]
        public StringValue Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
                this.RaisePropertyChanged("Type");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=17)]
        public StringValue WorkgroupID {
            get {
                return this.workgroupIDField;
            }
            set {
                this.workgroupIDField = value;
                this.RaisePropertyChanged("WorkgroupID");
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.acumatica.com/entity/3/Default/17.200.001/")]
    public class MarketingListDetail : Entity {

        private IntValue contactIDField;

        private BooleanValue dynamicListField;

        private StringValue formatField;

        private StringValue listNameField;

        private IntValue marketingListIDField;

        private BooleanValue subscribedField;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public IntValue ContactID {
            get {
                return this.contactIDField;
            }
            set {
                this.contactIDField = value;
                this.RaisePropertyChanged("ContactID");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public BooleanValue DynamicList {
            get {
                return this.dynamicListField;
            }
            set {
                this.dynamicListField = value;
                this.RaisePropertyChanged("DynamicList");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public StringValue Format {
            get {
                return this.formatField;
            }
            set {
                this.formatField = value;
                this.RaisePropertyChanged("Format");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public StringValue ListName {
            get {
                return this.listNameField;
            }
            set {
                this.listNameField = value;
                this.RaisePropertyChanged("ListName");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public IntValue MarketingListID {
            get {
                return this.marketingListIDField;
            }
            set {
                this.marketingListIDField = value;
                this.RaisePropertyChanged("MarketingListID");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public BooleanValue Subscribed {
            get {
                return this.subscribedField;
            }
            set {
                this.subscribedField = value;
                this.RaisePropertyChanged("Subscribed");
            }
        }
    }
}
