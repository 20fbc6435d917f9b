using System;

namespace Dalrilia.Model.MyobAdvancedSvc
{
    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.acumatica.com/entity/3/Default/17.200.001/")]
    public class OpportunityDetail : Entity {
        
        private StringValue currencyField;
        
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
        public StringValue Currency {
            get { return currencyField; }
            set { currencyField = value; RaisePropertyChanged("Currency"); }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public StringValue DisplayName {
            get { return displayNameField; }
            set { displayNameField = value; RaisePropertyChanged("DisplayName"); }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public DateTimeValue Estimation {
            get { return estimationField; }
            set { estimationField = value; RaisePropertyChanged("Estimation"); }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public StringValue Owner {
            get { return ownerField; }
            set { ownerField = value; RaisePropertyChanged("Owner"); }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public IntValue Probability {
            get { return probabilityField; }
            set { probabilityField = value; RaisePropertyChanged("Probability"); }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public StringValue Stage {
            get { return stageField; }
            set { stageField = value; RaisePropertyChanged("Stage"); }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public StringValue Status {
            get { return statusField; }
            set { statusField = value; RaisePropertyChanged("Status"); }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public StringValue Subject {
            get { return subjectField; }
            set { subjectField = value; RaisePropertyChanged("Subject"); }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public DecimalValue Total {
            get { return totalField; }
            set { totalField = value; RaisePropertyChanged("Total"); }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public StringValue Workgroup {
            get { return workgroupField; }
            set { workgroupField = value; RaisePropertyChanged("Workgroup"); }
        }
    }
}
