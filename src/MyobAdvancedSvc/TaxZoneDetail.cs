namespace Dalrilia.Model.MyobAdvancedSvc {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.acumatica.com/entity/3/Default/17.200.001/")]
    public class TaxZoneDetail : Entity {
        
        private StringValue defaultTaxCategoryField;
        
        private StringValue descriptionField;
        
        private StringValue taxIDField;
        
        private StringValue taxZoneIDField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public StringValue DefaultTaxCategory {
            get {
                return this.defaultTaxCategoryField;
            }
            set {
                this.defaultTaxCategoryField = value;
                this.RaisePropertyChanged("DefaultTaxCategory");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public StringValue Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
                this.RaisePropertyChanged("Description");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public StringValue TaxID {
            get {
                return this.taxIDField;
            }
            set {
                this.taxIDField = value;
                this.RaisePropertyChanged("TaxID");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=3)]
        public StringValue TaxZoneID {
            get {
                return this.taxZoneIDField;
            }
            set {
                this.taxZoneIDField = value;
                this.RaisePropertyChanged("TaxZoneID");
            }
        }
    }
}
