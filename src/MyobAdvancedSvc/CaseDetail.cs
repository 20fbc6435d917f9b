using System;

namespace Dalrilia.Model.MyobAdvancedSvc
{
    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.acumatica.com/entity/3/Default/17.200.001/")]
    public class CaseDetail : Entity {
        
        private StringValue caseIDField;
        
        private StringValue classIDField;
        
        private DateTimeValue closingDateField;
        
        private DateTimeValue dateReportedField;
        
        private StringValue estimationField;
        
        private StringValue initialResponseField;
        
        private StringValue ownerField;
        
        private StringValue reasonField;
        
        private StringValue severityField;
        
        private StringValue statusField;
        
        private StringValue subjectField;
        
        private StringValue workgroupField;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public StringValue CaseID {
            get { return caseIDField; }
            set { caseIDField = value; RaisePropertyChanged("CaseID"); }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public StringValue ClassID {
            get { return classIDField; }
            set { classIDField = value; RaisePropertyChanged("ClassID"); }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public DateTimeValue ClosingDate {
            get { return closingDateField; }
            set { closingDateField = value; RaisePropertyChanged("ClosingDate"); }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public DateTimeValue DateReported {
            get { return dateReportedField; }
            set { dateReportedField = value; RaisePropertyChanged("DateReported"); }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public StringValue Estimation {
            get { return estimationField; }
            set { estimationField = value; RaisePropertyChanged("Estimation"); }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public StringValue InitialResponse {
            get { return initialResponseField; }
            set { initialResponseField = value; RaisePropertyChanged("InitialResponse"); }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public StringValue Owner {
            get { return ownerField; }
            set { ownerField = value; RaisePropertyChanged("Owner"); }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public StringValue Reason {
            get { return reasonField; }
            set { reasonField = value; RaisePropertyChanged("Reason"); }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public StringValue Severity {
            get { return severityField; }
            set { severityField = value; RaisePropertyChanged("Severity"); }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public StringValue Status {
            get { return statusField; }
            set { statusField = value; RaisePropertyChanged("Status"); }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        public StringValue Subject {
            get { return subjectField; }
            set { subjectField = value; RaisePropertyChanged("Subject"); }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        public StringValue Workgroup {
            get { return workgroupField; }
            set { workgroupField = value; RaisePropertyChanged("Workgroup"); }
        }
    }
}
