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
    public class LotSerialClass : Entity {
        
        private StringValue assignmentMethodField;
        
        private StringValue classIDField;
        
        private StringValue descriptionField;
        
        private StringValue issueMethodField;
        
        private LotSerialClassSegment[] segmentsField;
        
        private BooleanValue trackExpirationDateField;
        
        private StringValue trackingMethodField;
        
        [XmlElementAttribute(IsNullable=true, Order=0)]
        public StringValue AssignmentMethod {
            get {
                return this.assignmentMethodField;
            }
            set {
                this.assignmentMethodField = value;
                this.RaisePropertyChanged("AssignmentMethod");
            }
        }
        
        [XmlElementAttribute(IsNullable=true, Order=1)]
        public StringValue ClassID {
            get {
                return this.classIDField;
            }
            set {
                this.classIDField = value;
                this.RaisePropertyChanged("ClassID");
            }
        }
        
        [XmlElementAttribute(IsNullable=true, Order=2)]
        public StringValue Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
                this.RaisePropertyChanged("Description");
            }
        }
        
        [XmlElementAttribute(IsNullable=true, Order=3)]
        public StringValue IssueMethod {
            get {
                return this.issueMethodField;
            }
            set {
                this.issueMethodField = value;
                this.RaisePropertyChanged("IssueMethod");
            }
        }
        
        [XmlArrayAttribute(IsNullable=true, Order=4)]
        public LotSerialClassSegment[] Segments {
            get {
                return this.segmentsField;
            }
            set {
                this.segmentsField = value;
                this.RaisePropertyChanged("Segments");
            }
        }
        
        [XmlElementAttribute(IsNullable=true, Order=5)]
        public BooleanValue TrackExpirationDate {
            get {
                return this.trackExpirationDateField;
            }
            set {
                this.trackExpirationDateField = value;
                this.RaisePropertyChanged("TrackExpirationDate");
            }
        }
        
        [XmlElementAttribute(IsNullable=true, Order=6)]
        public StringValue TrackingMethod {
            get {
                return this.trackingMethodField;
            }
            set {
                this.trackingMethodField = value;
                this.RaisePropertyChanged("TrackingMethod");
            }
        }
    }
}
