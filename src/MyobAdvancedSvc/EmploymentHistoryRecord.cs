namespace Dalrilia.Model.MyobAdvancedSvc {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.acumatica.com/entity/3/Default/17.200.001/")]
    public class EmploymentHistoryRecord : Entity {
        
        private BooleanValue activeField;
        
        private DateTimeValue endDateField;
        
        private IntValue lineNbrField;
        
        private StringValue positionIDField;
        
        private BooleanValue rehireEligibleField;
        
        private DateTimeValue startDateField;
        
        private StringValue startReasonField;
        
        private BooleanValue terminatedField;
        
        private StringValue terminationReasonField;
        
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
        public DateTimeValue EndDate {
            get {
                return this.endDateField;
            }
            set {
                this.endDateField = value;
                this.RaisePropertyChanged("EndDate");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public IntValue LineNbr {
            get {
                return this.lineNbrField;
            }
            set {
                this.lineNbrField = value;
                this.RaisePropertyChanged("LineNbr");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public StringValue PositionID {
            get {
                return this.positionIDField;
            }
            set {
                this.positionIDField = value;
                this.RaisePropertyChanged("PositionID");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public BooleanValue RehireEligible {
            get {
                return this.rehireEligibleField;
            }
            set {
                this.rehireEligibleField = value;
                this.RaisePropertyChanged("RehireEligible");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public DateTimeValue StartDate {
            get {
                return this.startDateField;
            }
            set {
                this.startDateField = value;
                this.RaisePropertyChanged("StartDate");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public StringValue StartReason {
            get {
                return this.startReasonField;
            }
            set {
                this.startReasonField = value;
                this.RaisePropertyChanged("StartReason");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public BooleanValue Terminated {
            get {
                return this.terminatedField;
            }
            set {
                this.terminatedField = value;
                this.RaisePropertyChanged("Terminated");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public StringValue TerminationReason {
            get {
                return this.terminationReasonField;
            }
            set {
                this.terminationReasonField = value;
                this.RaisePropertyChanged("TerminationReason");
            }
        }
    }
}
