namespace EMSClient.EMS_WSDL
{
    public partial class groupActivationActivation
    {
        /// <summary>
        /// The revocation request of an activation whose revocation is in progress; filled by the
        /// revocation client, not read from the service's reply.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public RevocationRequest RevocationRequest { get; set; }
    }
}
