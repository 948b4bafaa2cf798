/*
 * Exposes a read-only count of compressors as an int.
 */
namespace RalnoTo.Questor.Domain.Component
{
    public interface ICompressorCount
    {
        int CompressorCount { get; }
    }
}
