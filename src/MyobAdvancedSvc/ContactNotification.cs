using System;

namespace Dalrilia.Model.MyobAdvancedSvc
{
    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.acumatica.com/entity/3/Default/17.200.001/")]
    public class ContactNotification : Entity {
        
        private BooleanValue activeField;
        
        private BooleanValue bccField;
        
        private StringValue classIDField;
        
        private StringValue descriptionField;
        
        private StringValue formatField;
        
        private StringValue mailingIDField;
        
        private StringValue moduleField;
        
        private IntValue notificationIDField;
        
        private StringValue reportField;
        
        private StringValue sourceField;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public BooleanValue Active {
            get { return activeField; }
            set { activeField = value; RaisePropertyChanged("Active"); }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public BooleanValue Bcc {
            get { return bccField; }
            set { bccField = value; RaisePropertyChanged("Bcc"); }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public StringValue ClassID {
            get { return classIDField; }
            set { classIDField = value; RaisePropertyChanged("ClassID"); }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public StringValue Description {
            get { return descriptionField; }
            set { descriptionField = value; RaisePropertyChanged("Description"); }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public StringValue Format {
            get { return formatField; }
            set { formatField = value; RaisePropertyChanged("Format"); }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public StringValue MailingID {
            get { return mailingIDField; }
            set { mailingIDField = value; RaisePropertyChanged("MailingID"); }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public StringValue Module {
            get { return moduleField; }
            set { moduleField = value; RaisePropertyChanged("Module"); }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public IntValue NotificationID {
            get { return notificationIDField; }
            set { notificationIDField = value; RaisePropertyChanged("NotificationID"); }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=8)]
        public StringValue Report {
            get { return reportField; }
            set { reportField = value; RaisePropertyChanged("Report"); }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=9)]
        public StringValue Source {
            get { return sourceField; }
            set { sourceField = value; RaisePropertyChanged("Source"); }
        }
    }
}
