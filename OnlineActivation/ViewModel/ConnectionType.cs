/*
 * Two-value enum distinguishing a Contact connection from an EntitlementId connection.
 */
namespace OnlineActivation.ViewModel
{
    public enum ConnectionType {Contact, EntitlementId}
}
