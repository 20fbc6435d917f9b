namespace Dalrilia.Model.MyobAdvancedSvc {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.acumatica.com/entity/3/Default/17.200.001/")]
    public enum DateTimeCondition {
        
        Equal,
        
        NotEqual,
        
        IsBetween,
        
        IsGreaterThan,
        
        IsLessThan,
        
        IsGreaterThanOrEqualsTo,
        
        IsLessThanOrEqualsTo,
        
        Today,
        
        Overdue,
        
        Tomorrow,
        
        ThisWeek,
        
        ThisMonth,
        
        IsNull,
        
        IsNotNull,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.acumatica.com/entity/3/Default/17.200.001/")]
    public enum BooleanCondition {
        
        Equal,
        
        NotEqual,
        
        IsNull,
        
        IsNotNull,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.acumatica.com/entity/3/Default/17.200.001/")]
    public enum ByteCondition {
        
        Equal,
        
        NotEqual,
        
        IsBetween,
        
        IsGreaterThan,
        
        IsLessThan,
        
        IsGreaterThanOrEqualsTo,
        
        IsLessThanOrEqualsTo,
        
        IsNull,
        
        IsNotNull,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3056.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.acumatica.com/entity/3/Default/17.200.001/")]
    public enum DecimalCondition {
        
        Equal,
        
        NotEqual,
        
        IsBetween,
        
        IsGreaterThan,
        
        IsLessThan,
        
        IsGreaterThanOrEqualsTo,
        
        IsLessThanOrEqualsTo,
        
        IsNull,
        
        IsNotNull,
    }
}
