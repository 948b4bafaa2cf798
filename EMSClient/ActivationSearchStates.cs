/*
 * Activation states used as search filters, with explicit values 1, 2, 3, 5, 19 and 20; the range
 * has gaps, so no value can be assumed valid just because it falls between two members.
 */
namespace EMSClient
{
    public enum ActivationSearchStates
    {
        Draft = 1,
        Active = 2,  
        RevokeInProgress = 3,  
        RevokeCompleteOrConfirmed = 5,
        ManualRevokeCompleteOrConfirmed = 19, 
        Renewed = 20,
    }
    

}
