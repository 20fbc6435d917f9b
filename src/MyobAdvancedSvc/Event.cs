namespace Dalrilia.Model.MyobAdvancedSvc {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.acumatica.com/entity/3/Default/17.200.001/")]
    public class Event : Entity {
        
        private BooleanValue allDayField;
        
        private EventAttendee[] attendeesField;
        
        private StringValue bodyField;
        
        private StringValue categoryField;
        
        private DateTimeValue endDateField;
        
        private DateTimeValue endTimeField;
        
        private BooleanValue internalField;
        
        private StringValue locationField;
        
        private GuidValue noteIDField;
        
        private StringValue priorityField;
        
        private EventRelatedActivity[] relatedActivitiesField;
        
        private StringValue relatedEntityDescriptionField;
        
        private ReminderDetail reminderField;
        
        private StringValue showAsField;
        
        private DateTimeValue startDateField;
        
        private DateTimeValue startTimeField;
        
        private StringValue statusField;
        
        private StringValue summaryField;
        
        private EventTimeActivity timeActivityField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public BooleanValue AllDay {
            get {
                return this.allDayField;
            }
            set {
                this.allDayField = value;
                this.RaisePropertyChanged("AllDay");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true, Order=1)]
        public EventAttendee[] Attendees {
            get {
                return this.attendeesField;
            }
            set {
                this.attendeesField = value;
                this.RaisePropertyChanged("Attendees");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public StringValue Body {
            get {
                return this.bodyField;
            }
            set {
                this.bodyField = value;
                this.RaisePropertyChanged("Body");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public StringValue Category {
            get {
                return this.categoryField;
            }
            set {
                this.categoryField = value;
                this.RaisePropertyChanged("Category");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public DateTimeValue EndDate {
            get {
                return this.endDateField;
            }
            set {
                this.endDateField = value;
                this.RaisePropertyChanged("EndDate");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public DateTimeValue EndTime {
            get {
                return this.endTimeField;
            }
            set {
                this.endTimeField = value;
                this.RaisePropertyChanged("EndTime");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public BooleanValue Internal {
            get {
                return this.internalField;
            }
            set {
                this.internalField = value;
                this.RaisePropertyChanged("Internal");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public StringValue Location {
            get {
                return this.locationField;
            }
            set {
                this.locationField = value;
                this.RaisePropertyChanged("Location");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public GuidValue NoteID {
            get {
                return this.noteIDField;
            }
            set {
                this.noteIDField = value;
                this.RaisePropertyChanged("NoteID");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public StringValue Priority {
            get {
                return this.priorityField;
            }
            set {
                this.priorityField = value;
                this.RaisePropertyChanged("Priority");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true, Order=10)]
        public EventRelatedActivity[] RelatedActivities {
            get {
                return this.relatedActivitiesField;
            }
            set {
                this.relatedActivitiesField = value;
                this.RaisePropertyChanged("RelatedActivities");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        public StringValue RelatedEntityDescription {
            get {
                return this.relatedEntityDescriptionField;
            }
            set {
                this.relatedEntityDescriptionField = value;
                this.RaisePropertyChanged("RelatedEntityDescription");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        public ReminderDetail Reminder {
            get {
                return this.reminderField;
            }
            set {
                this.reminderField = value;
                this.RaisePropertyChanged("Reminder");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=13)]
        public StringValue ShowAs {
            get {
                return this.showAsField;
            }
            set {
                this.showAsField = value;
                this.RaisePropertyChanged("ShowAs");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=14)]
        public DateTimeValue StartDate {
            get {
                return this.startDateField;
            }
            set {
                this.startDateField = value;
                this.RaisePropertyChanged("StartDate");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=15)]
        public DateTimeValue StartTime {
            get {
                return this.startTimeField;
            }
            set {
                this.startTimeField = value;
                this.RaisePropertyChanged("StartTime");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=16)]
        public StringValue Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
                this.RaisePropertyChanged("Status");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=17)]
        public StringValue Summary {
            get {
                return this.summaryField;
            }
            set {
                this.summaryField = value;
                this.RaisePropertyChanged("Summary");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=18)]
        public EventTimeActivity TimeActivity {
            get {
                return this.timeActivityField;
            }
            set {
                this.timeActivityField = value;
                this.RaisePropertyChanged("TimeActivity");
            }
        }
    }
}
