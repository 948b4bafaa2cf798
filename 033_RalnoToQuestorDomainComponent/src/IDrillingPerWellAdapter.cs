using System.Linq;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The values the component reads from its owner; implemented by DrillingPerWellAdapter.
    /// </summary>
    public interface IDrillingPerWellAdapter : ICompAdapter
    {

    }
}
