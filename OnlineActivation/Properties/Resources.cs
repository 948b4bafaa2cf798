namespace OnlineActivation.Properties
{
    /// <summary>
    /// The texts of the activation screens, written from what their callers show.
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// AssemblyConfigurationReader reads only application-scoped settings.
        /// </summary>
        internal static string DllConfigurationManager_GetPathPrefix_ScopeFail
        {
            get { return "Only application-scoped settings can be read from an assembly's configuration file."; }
        }

        /// <summary>
        /// The caption of the activation tab's message boxes.
        /// </summary>
        internal static string ActivateMsgTitle
        {
            get { return "Online Activation"; }
        }

        /// <summary>
        /// The caption of the revocation tab's message boxes.
        /// </summary>
        internal static string RevocateMsgTitle
        {
            get { return "Online Revocation"; }
        }

        /// <summary>
        /// The caption of the connection's message boxes.
        /// </summary>
        internal static string ConnectMsgTitle
        {
            get { return "Entitlement Server Connection"; }
        }

        /// <summary>
        /// The help page that the help button opens, a file beside the program.
        /// </summary>
        internal static string HelpUrl
        {
            get { return "OnlineActivationHelp.html"; }
        }

        /// <summary>
        /// Shown while line items are activated.
        /// </summary>
        internal static string ActivationViewModel_Activate_MsgGeneral
        {
            get { return "Activating licenses..."; }
        }

        /// <summary>
        /// Shown while one line item is activated; {0} is its product.
        /// </summary>
        internal static string ActivationViewModel_Activate_MsgLineItem
        {
            get { return "Activating {0}..."; }
        }

        /// <summary>
        /// Shown when no entitlement line item can be activated.
        /// </summary>
        internal static string ActivationViewModel_RefreshEntitlements_MsgNoEntitlements
        {
            get { return "No entitlements are available for activation."; }
        }

        /// <summary>
        /// The hint for a standalone installation that finds no entitlements.
        /// </summary>
        internal static string ActivationViewModel_RefreshEntitlements_SolutionNetwork
        {
            get { return "The entitlements may be for network licenses: connect this computer to a license server to activate them."; }
        }

        /// <summary>
        /// The hint for a network installation that finds no entitlements.
        /// </summary>
        internal static string ActivationViewModel_RefreshEntitlements_SolutionStandalone
        {
            get { return "The entitlements may be for standalone licenses: set this computer up for standalone licensing to activate them."; }
        }

        /// <summary>
        /// A failed load of entitlements or activations; {0} is the error.
        /// </summary>
        internal static string RevocationViewModel_FeatureRetrieveFailed
        {
            get { return "The licenses could not be retrieved from the entitlement server.\n\n{0}"; }
        }

        /// <summary>
        /// Shown when there is nothing to revoke.
        /// </summary>
        internal static string RevocationViewModel_RefreshProducts_MsgNoActivations
        {
            get { return "No activated licenses are available for revocation."; }
        }

        /// <summary>
        /// Asked before revoking the selected products.
        /// </summary>
        internal static string RevocationViewModel_RevokeConfirmation
        {
            get { return "Revoke the licenses of the selected products from this computer?"; }
        }

        /// <summary>
        /// Asked before completing unfinished revocations.
        /// </summary>
        internal static string RevocationViewModel_PartialRevokeConfirmation
        {
            get { return "Complete the unfinished revocations of this computer?"; }
        }

        /// <summary>
        /// Shown while a revocation runs.
        /// </summary>
        internal static string RevocationViewModel_Revoke_MsgGeneral
        {
            get { return "Revoking licenses..."; }
        }

        /// <summary>
        /// Shown while one product is revoked; {0} is its product.
        /// </summary>
        internal static string RevocationViewModel_Revoke_MsgLineItem
        {
            get { return "Revoking {0}..."; }
        }

        /// <summary>
        /// A failed revocation; {0} is the error.
        /// </summary>
        internal static string RevocationViewModel_RevokeFailed
        {
            get { return "The revocation failed.\n\n{0}"; }
        }
    }
}
