using System.Xml.Serialization;
using System;

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public enum productLifeCycleStage {
    
    DRAFT,
    
    COMPLETE,
    
    EOL,
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public enum productFeatureRefProductFeatureState {
    
    Mandatory,
    
    Optional_DefaultOn,
    
    Optional_defaultOff,
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public enum groupActivationActivationActivationState {
    
    Draft,
    
    Activated,
    
    Rehosted,
    
    RevokedPartially,

    RevokedConfirmPending,

    ReCreditDone,

    RevocationInProgress,

    UpgradeRevocationInProgress,
    
    UpgradeRevokedPartially,
    
    UpgradeRevokedConfirmPending,
    
    UpgardeReCreditDone,
    
    UpsellRevokedPartially,
    
    UpsellRevocationInProgress,
    
    UpsellRevokedConfirmPending,
    
    UpsellReCreditDone,
    
    ReconfigureRevocationInProgress,
    
    ReconfigureRevokedPartially,
    
    ReconfigureRevokedConfirmPending,
    
    ReconfigureReCreditDone,
    
    UpgradeComplete,
    
    UpsellComplete,
    
    ReconfigureComplete,
    
    ActRevokedManually,
    
    ActRenewed,
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public enum groupActivationLicenseKeyInfoKeyFormat {
    
    TEXT,
    
    BINARY,
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
public enum groupActivationLicenseKeyInfoKeyType {
    
    NORMAL,
    
    RTU,
    
    ACCUMLATIVE,
}
