// The EMS service types (entitlements, products, activations, searches), written from the
// project's callers in the form of the xsd-generated file beside them, with only the members the
// callers use. The GeneratedCode mark sends them to the XmlSerializer-based deserializer.
namespace EMSClient.EMS_WSDL {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class entitlement {
        public int entId { get; set; }
        public int linkedEntId { get; set; }
        public entitlementAction action { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("productKey")]
        public entitlementProductKey[] productKey { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    public partial class entitlementTxnHistory {
        public entitlementTxnHistoryOperation operation { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    public partial class entitlementProductKey {
        public string pkId { get; set; }
        public System.DateTime startDate { get; set; }
        public System.DateTime endDate { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("item")]
        public entitlementProductKeyItem Item { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    public partial class entitlementProductKeyItem {
        [System.Xml.Serialization.XmlElementAttribute("itemId")]
        public string ItemId { get; set; }
        public string itemState { get; set; }
        public string totalQuantity { get; set; }
        public string availableQuantity { get; set; }
        public entitlementProductKeyItemEnforcementIdentifier enforcementIdentifier { get; set; }
        public entitlementProductKeyItemProduct product { get; set; }
        [System.Xml.Serialization.XmlArrayItemAttribute("attributeGroup", IsNullable=false)]
        public activationAttributesAttributeGroup[] activationAttributes { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    public partial class entitlementProductKeyItemEnforcementIdentifier {
        public string enforcementName { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    public partial class entitlementProductKeyItemProduct {
        public productProductIdentifier productIdentifier { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("feature")]
        public entitlementProductKeyItemProductFeature[] feature { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    public partial class productProductIdentifier {
        public productProductIdentifierProductNameVersion productNameVersion { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    public partial class productProductIdentifierProductNameVersion {
        public string productName { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    public partial class entitlementProductKeyItemProductFeature {
        public entitlementProductKeyItemProductFeatureFeatureIdentifier featureIdentifier { get; set; }
        public entitlementProductKeyItemProductFeatureLicenseModel licenseModel { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    public partial class entitlementProductKeyItemProductFeatureFeatureIdentifier {
        public entitlementProductKeyItemProductFeatureFeatureIdentifierFtrNameVersion ftrNameVersion { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    public partial class entitlementProductKeyItemProductFeatureFeatureIdentifierFtrNameVersion {
        public string featureName { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    public partial class entitlementProductKeyItemProductFeatureLicenseModel {
        public entitlementProductKeyItemProductFeatureLicenseModelLicenseModelIdentifier licenseModelIdentifier { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("attribute")]
        public entitlementProductKeyItemProductFeatureLicenseModelAttribute[] attribute { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    public partial class entitlementProductKeyItemProductFeatureLicenseModelLicenseModelIdentifier {
        public string licenseModelName { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    public partial class entitlementProductKeyItemProductFeatureLicenseModelAttribute {
        [System.Xml.Serialization.XmlElementAttribute("name")]
        public string Name { get; set; }
        public string value { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class product {
        public productProductIdentifier productIdentifier { get; set; }
        public productLifeCycleStage lifeCycleStage { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class listResponse {
        public int count { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("instance")]
        public instance[] instance { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    public partial class instance {
        public string eid { get; set; }
        public int id { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool idSpecified { get; set; }
        public string refId1 { get; set; }
        public string refId2 { get; set; }
        public bool activationAllowed { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool activationAllowedSpecified { get; set; }
        public bool revokeAllowed { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool revokeAllowedSpecified { get; set; }
        public bool isTest { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool isTestSpecified { get; set; }
        public string userRegistration { get; set; }
        public string state { get; set; }
        public bool status { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool statusSpecified { get; set; }
        public string startDate { get; set; }
        public string endDate { get; set; }
        public string contactId { get; set; }
        public string emailId { get; set; }
        public string contact { get; set; }
        public string customerId { get; set; }
        public string customer { get; set; }
        public string customerIdentifier { get; set; }
        public string customerExternalId { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class groupActivation {
        public groupActivationUserInput userInput { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("activation")]
        public groupActivationActivation[] activation { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("licenseKeyInfo")]
        public groupActivationLicenseKeyInfo[] licenseKeyInfo { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    public partial class groupActivationUserInput {
        public bool sendNotification { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sendNotificationSpecified { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("lineItem")]
        public groupActivationUserInputLineItem[] lineItem { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("customAttribute")]
        public groupActivationUserInputCustomAttribute[] customAttribute { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    public partial class groupActivationUserInputLineItem {
        public groupActivationUserInputLineItemLineItemIdentifier lineItemIdentifier { get; set; }
        public string activationQuantity { get; set; }
        [System.Xml.Serialization.XmlArrayItemAttribute("attributeGroup", IsNullable=false)]
        public activationAttributesAttributeGroup[] activationAttributes { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    public partial class groupActivationUserInputLineItemLineItemIdentifier {
        public string productKey { get; set; }
        public string lineItemId { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    public partial class groupActivationUserInputCustomAttribute {
        public string name { get; set; }
        public string value { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    public partial class activationAttributesAttributeGroup {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string groupName { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("attribute")]
        public activationAttributesAttributeGroupAttribute[] attribute { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    public partial class activationAttributesAttributeGroupAttribute {
        public string attributeName { get; set; }
        public string attributeValue { get; set; }
        public bool readOnly { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    public partial class groupActivationActivation {
        public string aid { get; set; }
        public groupActivationActivationActivationState activationState { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("activatedProduct")]
        public groupActivationActivationActivatedProduct[] activatedProduct { get; set; }
        public groupActivationActivationDownloadsInstance downloads { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    public partial class groupActivationActivationDownloadsInstance {
        public string version { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    public partial class groupActivationActivationActivatedProduct {
        public string productName { get; set; }
        [System.Xml.Serialization.XmlElementAttribute("activatedfeature")]
        public groupActivationActivationActivatedProductActivatedfeature[] activatedfeature { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    public partial class groupActivationActivationActivatedProductActivatedfeature {
        public string featureName { get; set; }
        public string licenseKeyRef { get; set; }
        public groupActivationActivationActivatedProductActivatedfeatureActivatedLicenseModel activatedLicenseModel { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    public partial class groupActivationActivationActivatedProductActivatedfeatureActivatedLicenseModel {
        public string licenseModelName { get; set; }
        [System.Xml.Serialization.XmlArrayItemAttribute("attributeGroup", IsNullable=false)]
        public activationAttributesAttributeGroup[] activationAttributes { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    public partial class groupActivationLicenseKeyInfo {
        public string licenseKeyRef { get; set; }
        public groupActivationLicenseKeyInfoLicenseKey licenseKey { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    public partial class groupActivationLicenseKeyInfoLicenseKey {
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public groupActivationLicenseKeyInfoKeyFormat keyFormat { get; set; }
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public groupActivationLicenseKeyInfoKeyType keyType { get; set; }
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value { get; set; }
    }
}
