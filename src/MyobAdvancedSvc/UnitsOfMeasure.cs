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
    public class UnitsOfMeasure : Entity {
        
        private DecimalValue conversionFactorField;
        
        private DateTimeValue createdDateTimeField;
        
        private StringValue fromUOMField;
        
        private DateTimeValue lastModifiedDateTimeField;
        
        private StringValue multiplyOrDivideField;
        
        private StringValue toUOMField;
        
        [XmlElementAttribute(IsNullable=true, Order=0)]
        public DecimalValue ConversionFactor {
            get {
                return this.conversionFactorField;
            }
            set {
                this.conversionFactorField = value;
                this.RaisePropertyChanged("ConversionFactor");
            }
        }
        
        [XmlElementAttribute(IsNullable=true, Order=1)]
        public DateTimeValue CreatedDateTime {
            get {
                return this.createdDateTimeField;
            }
            set {
                this.createdDateTimeField = value;
                this.RaisePropertyChanged("CreatedDateTime");
            }
        }
        
        [XmlElementAttribute(IsNullable=true, Order=2)]
        public StringValue FromUOM {
            get {
                return this.fromUOMField;
            }
            set {
                this.fromUOMField = value;
                this.RaisePropertyChanged("FromUOM");
            }
        }
        
        [XmlElementAttribute(IsNullable=true, Order=3)]
        public DateTimeValue LastModifiedDateTime {
            get {
                return this.lastModifiedDateTimeField;
            }
            set {
                this.lastModifiedDateTimeField = value;
                this.RaisePropertyChanged("LastModifiedDateTime");
            }
        }
        
        [XmlElementAttribute(IsNullable=true, Order=4)]
        public StringValue MultiplyOrDivide {
            get {
                return this.multiplyOrDivideField;
            }
            set {
                this.multiplyOrDivideField = value;
                this.RaisePropertyChanged("MultiplyOrDivide");
            }
        }
        
        [XmlElementAttribute(IsNullable=true, Order=5)]
        public StringValue ToUOM {
            get {
                return this.toUOMField;
            }
            set {
                this.toUOMField = value;
                this.RaisePropertyChanged("ToUOM");
            }
        }
    }
}
