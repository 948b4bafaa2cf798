using System;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The values the component reads from its owner; implemented by MercuryRemoverVesselAdapter.
    /// </summary>
    public interface IMercuryRemoverVesselAdapter : ICompAdapter
    {

    }
}
