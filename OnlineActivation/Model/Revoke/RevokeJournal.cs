namespace OnlineActivation.Model.Revoke
{
    /// <summary>
    /// The record of a revocation that was started but not finished, kept on disk so it can be
    /// completed later; it is known by the id of its revocation request.
    /// </summary>
    public class RevokeJournal
    {
        public string Rid { get; set; }
    }
}
