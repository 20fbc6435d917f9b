using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace Dalrilia.Model.MyobAdvancedSvc {
    [GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://www.acumatica.com/entity/3/Default/17.200.001/")]
    public class StatementCycle : Entity {
        
        private ShortValue agingPeriod1EndDayField;
        
        private StringValue agingPeriod1MessageField;
        
        private ShortValue agingPeriod2EndDayField;
        
        private StringValue agingPeriod2MessageField;
        
        private ShortValue agingPeriod3EndDayField;
        
        private StringValue agingPeriod3MessageField;
        
        private StringValue agingPeriod4MessageField;
        
        private BooleanValue applyOverdueChargesField;
        
        private DateTimeValue createdDateTimeField;
        
        private StringValue cycleIDField;
        
        private ShortValue dayOfMonthField;
        
        private ShortValue dayOfMonth1Field;
        
        private StringValue descriptionField;
        
        private DateTimeValue lastModifiedDateTimeField;
        
        private DateTimeValue lastStatementDateField;
        
        private StringValue overdueChargeIDField;
        
        private StringValue prepareOnField;
        
        private BooleanValue requireOverdueChargesCalculationBeforeStatementField;
        
        private BooleanValue requirePaymentApplicationBeforeStatementProcessingField;
        
        [XmlElementAttribute(IsNullable=true, Order=0)]
        public ShortValue AgingPeriod1EndDay {
            get {
                return this.agingPeriod1EndDayField;
            }
            set {
                this.agingPeriod1EndDayField = value;
                this.RaisePropertyChanged("AgingPeriod1EndDay");
            }
        }
        
        [XmlElementAttribute(IsNullable=true, Order=1)]
        public StringValue AgingPeriod1Message {
            get {
                return this.agingPeriod1MessageField;
            }
            set {
                this.agingPeriod1MessageField = value;
                this.RaisePropertyChanged("AgingPeriod1Message");
            }
        }
        
        [XmlElementAttribute(IsNullable=true, Order=2)]
        public ShortValue AgingPeriod2EndDay {
            get {
                return this.agingPeriod2EndDayField;
            }
            set {
                this.agingPeriod2EndDayField = value;
                this.RaisePropertyChanged("AgingPeriod2EndDay");
            }
        }
        
        [XmlElementAttribute(IsNullable=true, Order=3)]
        public StringValue AgingPeriod2Message {
            get {
                return this.agingPeriod2MessageField;
            }
            set {
                this.agingPeriod2MessageField = value;
                this.RaisePropertyChanged("AgingPeriod2Message");
            }
        }
        
        [XmlElementAttribute(IsNullable=true, Order=4)]
        public ShortValue AgingPeriod3EndDay {
            get {
                return this.agingPeriod3EndDayField;
            }
            set {
                this.agingPeriod3EndDayField = value;
                this.RaisePropertyChanged("AgingPeriod3EndDay");
            }
        }
        
        [XmlElementAttribute(IsNullable=true, Order=5)]
        public StringValue AgingPeriod3Message {
            get {
                return this.agingPeriod3MessageField;
            }
            set {
                this.agingPeriod3MessageField = value;
                this.RaisePropertyChanged("AgingPeriod3Message");
            }
        }
        
        [XmlElementAttribute(IsNullable=true, Order=6)]
        public StringValue AgingPeriod4Message {
            get {
                return this.agingPeriod4MessageField;
            }
            set {
                this.agingPeriod4MessageField = value;
                this.RaisePropertyChanged("AgingPeriod4Message");
            }
        }
        
        [XmlElementAttribute(IsNullable=true, Order=7)]
        public BooleanValue ApplyOverdueCharges {
            get {
                return this.applyOverdueChargesField;
            }
            set {
                this.applyOverdueChargesField = value;
                this.RaisePropertyChanged("ApplyOverdueCharges");
            }
        }
        
        [XmlElementAttribute(IsNullable=true, Order=8)]
        public DateTimeValue CreatedDateTime {
            get {
                return this.createdDateTimeField;
            }
            set {
                this.createdDateTimeField = value;
                this.RaisePropertyChanged("CreatedDateTime");
            }
        }
        
        [XmlElementAttribute(IsNullable=true, Order=9)]
        public StringValue CycleID {
            get {
                return this.cycleIDField;
            }
            set {
                this.cycleIDField = value;
                this.RaisePropertyChanged("CycleID");
            }
        }
        
        [XmlElementAttribute(IsNullable=true, Order=10)]
        public ShortValue DayOfMonth {
            get {
                return this.dayOfMonthField;
            }
            set {
                this.dayOfMonthField = value;
                this.RaisePropertyChanged("DayOfMonth");
            }
        }
        
        [XmlElementAttribute(IsNullable=true, Order=11)]
        public ShortValue DayOfMonth1 {
            get {
                return this.dayOfMonth1Field;
            }
            set {
                this.dayOfMonth1Field = value;
                this.RaisePropertyChanged("DayOfMonth1");
            }
        }
        
        [XmlElementAttribute(IsNullable=true, Order=12)]
        public StringValue Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
                this.RaisePropertyChanged("Description");
            }
        }
        
        [XmlElementAttribute(IsNullable=true, Order=13)]
        public DateTimeValue LastModifiedDateTime {
            get {
                return this.lastModifiedDateTimeField;
            }
            set {
                this.lastModifiedDateTimeField = value;
                this.RaisePropertyChanged("LastModifiedDateTime");
            }
        }
        
        [XmlElementAttribute(IsNullable=true, Order=14)]
        public DateTimeValue LastStatementDate {
            get {
                return this.lastStatementDateField;
            }
            set {
                this.lastStatementDateField = value;
                this.RaisePropertyChanged("LastStatementDate");
            }
        }
        
        [XmlElementAttribute(IsNullable=true, Order=15)]
        public StringValue OverdueChargeID {
            get {
                return this.overdueChargeIDField;
            }
            set {
                this.overdueChargeIDField = value;
                this.RaisePropertyChanged("OverdueChargeID");
            }
        }
        
        [XmlElementAttribute(IsNullable=true, Order=16)]
        public StringValue PrepareOn {
            get {
                return this.prepareOnField;
            }
            set {
                this.prepareOnField = value;
                this.RaisePropertyChanged("PrepareOn");
            }
        }
        
        [XmlElementAttribute(IsNullable=true, Order=17)]
        public BooleanValue RequireOverdueChargesCalculationBeforeStatement {
            get {
                return this.requireOverdueChargesCalculationBeforeStatementField;
            }
            set {
                this.requireOverdueChargesCalculationBeforeStatementField = value;
                this.RaisePropertyChanged("RequireOverdueChargesCalculationBeforeStatement");
            }
        }
        
        [XmlElementAttribute(IsNullable=true, Order=18)]
        public BooleanValue RequirePaymentApplicationBeforeStatementProcessing {
            get {
                return this.requirePaymentApplicationBeforeStatementProcessingField;
            }
            set {
                this.requirePaymentApplicationBeforeStatementProcessingField = value;
                this.RaisePropertyChanged("RequirePaymentApplicationBeforeStatementProcessing");
            }
        }
    }
}
