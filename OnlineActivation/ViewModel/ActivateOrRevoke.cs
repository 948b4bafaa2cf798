/*
 * Two-value enum naming the activate and revoke choices.
 */
namespace OnlineActivation.ViewModel
{
    public enum ActivateOrRevoke {Activate, Revoke}
}
