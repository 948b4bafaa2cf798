using System;
using System.Collections.Generic;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The values the component reads from its owner; implemented by GasProcessingStreamAdapter.
    /// </summary>
    public interface IGasProcessingStreamAdapter : ICompAdapter
    {
        QStream InputStream { get; }
        GasProcessingStream ChildComponent { set; }
        bool OilField { get; }
        bool IsActiveStream { get; }
        void UpdateConfiguration();
    }
}
