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
    public class Subaccount : Entity {
        
        private BooleanValue activeField;
        
        private StringValue descriptionField;
        
        private BooleanValue securedField;
        
        private StringValue subaccountCDField;
        
        private IntValue subaccountIDField;
        
        [XmlElementAttribute(IsNullable=true, Order=0)]
        public BooleanValue Active {
            get {
                return this.activeField;
            }
            set {
                this.activeField = value;
                this.RaisePropertyChanged("Active");
            }
        }
        
        [XmlElementAttribute(IsNullable=true, Order=1)]
        public StringValue Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
                this.RaisePropertyChanged("Description");
            }
        }
        
        [XmlElementAttribute(IsNullable=true, Order=2)]
        public BooleanValue Secured {
            get {
                return this.securedField;
            }
            set {
                this.securedField = value;
                this.RaisePropertyChanged("Secured");
            }
        }
        
        [XmlElementAttribute(IsNullable=true, Order=3)]
        public StringValue SubaccountCD {
            get {
                return this.subaccountCDField;
            }
            set {
                this.subaccountCDField = value;
                this.RaisePropertyChanged("SubaccountCD");
            }
        }
        
        [XmlElementAttribute(IsNullable=true, Order=4)]
        public IntValue SubaccountID {
            get {
                return this.subaccountIDField;
            }
            set {
                this.subaccountIDField = value;
                this.RaisePropertyChanged("SubaccountID");
            }
        }
    }
}
