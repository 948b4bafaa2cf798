using System.Linq;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The values the component reads from its owner; implemented by OilProcessingDehydratorAdapter.
    /// </summary>
    public interface IDehydratorAdaptor : ICompAdapter
    {
        QStream InputStream { get; }
        QStream InputWater { get; }
        Dehydrator ChildComponent { set; }
        bool IsDesaltElectrostaticRequired { get; }
        bool IsOilCase { get; }
    }
}
