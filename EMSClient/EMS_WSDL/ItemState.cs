/*
 * Item states numbered 1 to 5 in order, so the default value 0 matches no member.
 */
namespace EMSClient.EMS_WSDL
{
    public enum ItemState
    {
        Draft = 1,
        Complete,
        Activated,
        Revoked,
        Disabled
    }
}
