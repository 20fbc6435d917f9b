namespace Dalrilia.Model.MyobAdvancedSvc {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.acumatica.com/entity/3/Default/17.200.001/")]
    public class EventTimeActivity : Entity {
        
        private StringValue billableOvertimeField;
        
        private StringValue billableTimeField;
        
        private StringValue overtimeField;
        
        private StringValue timeSpentField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public StringValue BillableOvertime {
            get {
                return this.billableOvertimeField;
            }
            set {
                this.billableOvertimeField = value;
                this.RaisePropertyChanged("BillableOvertime");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public StringValue BillableTime {
            get {
                return this.billableTimeField;
            }
            set {
                this.billableTimeField = value;
                this.RaisePropertyChanged("BillableTime");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public StringValue Overtime {
            get {
                return this.overtimeField;
            }
            set {
                this.overtimeField = value;
                this.RaisePropertyChanged("Overtime");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public StringValue TimeSpent {
            get {
                return this.timeSpentField;
            }
            set {
                this.timeSpentField = value;
                this.RaisePropertyChanged("TimeSpent");
            }
        }
    }
}
