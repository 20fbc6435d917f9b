using System;

namespace Dalrilia.Model.MyobAdvancedSvc
{
    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.acumatica.com/entity/3/Default/17.200.001/")]
    public class ContactDuplicateDetail : Entity {
        
        private StringValue businessAccountField;
        
        private StringValue businessAccountNameField;
        
        private StringValue businessAccountTypeField;
        
        private StringValue displayNameField;
        
        private StringValue duplicateField;
        
        private StringValue emailField;
        
        private DateTimeValue lastModifiedDateField;
        
        private StringValue typeField;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public StringValue BusinessAccount {
            get { return businessAccountField; }
            set { businessAccountField = value; RaisePropertyChanged("BusinessAccount"); }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public StringValue BusinessAccountName {
            get { return businessAccountNameField; }
            set { businessAccountNameField = value; RaisePropertyChanged("BusinessAccountName"); }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public StringValue BusinessAccountType {
            get { return businessAccountTypeField; }
            set { businessAccountTypeField = value; RaisePropertyChanged("BusinessAccountType"); }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public StringValue DisplayName {
            get { return displayNameField; }
            set { displayNameField = value; RaisePropertyChanged("DisplayName"); }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=4)]
        public StringValue Duplicate {
            get { return duplicateField; }
            set { duplicateField = value; RaisePropertyChanged("Duplicate"); }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=5)]
        public StringValue Email {
            get { return emailField; }
            set { emailField = value; RaisePropertyChanged("Email"); }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=6)]
        public DateTimeValue LastModifiedDate {
            get { return lastModifiedDateField; }
            set { lastModifiedDateField = value; RaisePropertyChanged("LastModifiedDate"); }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=7)]
        public StringValue Type {
            get { return typeField; }
            set { typeField = value; RaisePropertyChanged("Type"); }
        }
    }
}
