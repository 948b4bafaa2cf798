/*
 * Matching modes for searches; Exact is 0, so a default value means Exact.
 */
namespace EMSClient
{
    public enum SearchPattern
    {
        Exact,
        Like,
        Normal,
    }
}
