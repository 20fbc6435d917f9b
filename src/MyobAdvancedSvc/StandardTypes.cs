using System;

namespace Dalrilia.Model.MyobAdvancedSvc
{
    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.acumatica.com/entity/3/Default/17.200.001/")]
    public class ContactRoles : Entity {
        
        private StringValue roleDescriptionField;
        
        private StringValue roleNameField;
        
        private BooleanValue selectedField;
        
        private IntValue userTypeField;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public StringValue RoleDescription {
            get { return roleDescriptionField; }
            set { roleDescriptionField = value; RaisePropertyChanged("RoleDescription"); }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public StringValue RoleName {
            get { return roleNameField; }
            set { roleNameField = value; RaisePropertyChanged("RoleName"); }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public BooleanValue Selected {
            get { return selectedField; }
            set { selectedField = value; RaisePropertyChanged("Selected"); }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public IntValue UserType {
            get { return userTypeField; }
            set { userTypeField = value; RaisePropertyChanged("UserType"); }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.acumatica.com/entity/3/Default/17.200.001/")]
    public class CustomerContact : Entity {
        private Contact contactField;

        private IntValue contactIDField;

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public Contact Contact {
            get { return contactField; }
            set { contactField = value; RaisePropertyChanged("Contact"); }
        }

        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public IntValue ContactID {
            get { return contactIDField; }
            set { contactIDField = value; RaisePropertyChanged("ContactID"); }
        }
    }
}
