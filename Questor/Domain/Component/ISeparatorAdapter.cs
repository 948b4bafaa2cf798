using System;
using System.Collections.Generic;
using System.Linq;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The values the component reads from its owner; implemented by OilProcessingSeparatorAdapter.
    /// </summary>
    public interface ISeparatorAdapter : ICompAdapter
    {
        void SetChildComponent(Separator childSeparator);
        bool MainProduct { get; }
        int SeparatorType { get; }
        double Allowance_SlugVolume { get; }
        double OperatingPressureBar { get; }
        QStream InputStream { get; }
    }
}
