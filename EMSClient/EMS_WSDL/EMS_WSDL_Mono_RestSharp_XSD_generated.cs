namespace EMSClient.EMS_WSDL {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public enum entitlementLifeCycleStage {
        
        DRAFT,
        
        COMMITTED,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public enum entitlementAction {
        
        UPDATE,
        
        COMMIT,
        
        RENEWLICENSE,
        
        CLOSE,
        
        DISABLE,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public enum entitlementProductKeyItemProductFeatureItemFeatureState {
        
        INCLUDED,
        
        EXCLUDED,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public enum entitlementProductKeyItemActivationMethod {
        
        FIXED,
        
        PARTIAL,
        
        FULL,
        
        UNLIMITED,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public enum entitlementEntitlementType {
        
        PARENT,
        
        TRANSACTION,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public enum entitlementUserRegistration {
        
        NONE,
        
        OPTIONAL,
        
        MANDATORY,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public enum entitlementEntitlementExtensionDeploymentType {
        
        PURE_CLOUD,
        
        OCC_DISCONN,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public enum entitlementEntitlementExtensionCachingMode {
        
        ENT_LEVEL,
        
        FTR_LEVEL,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public enum entitlementTxnHistoryOperation {
        
        UPDATE,
        
        COMMIT,
        
        [System.Xml.Serialization.XmlEnumAttribute("SPLIT-TRANSFER")]
        SPLITTRANSFER,
        
        NEW,
    }
    
    public enum EntitlementTxnHistoryOperation2 {
        
        UPDATE,
        
        COMMIT,
        
        [System.Xml.Serialization.XmlEnumAttribute("SPLIT-TRANSFER")]
        SPLITTRANSFER,
        
        NEW,
        
        DRAFT,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false)]
    public enum ItemChoiceType {
        
        channelExternalId,
        
        channelPartnerId,
        
        channelPartnerIdentifier,
        
        channelPartnerName,
    }
}
