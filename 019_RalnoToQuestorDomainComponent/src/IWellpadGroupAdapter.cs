using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical;
using RalnoTo.Questor.Onshore;
using System;
using System.Collections.Generic;
using System.Linq;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.DataAccess;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The values the component reads from its owner; implemented by DefaultWellpadGroupAdapter, WellpadGroupAdapter.
    /// </summary>
    public interface IWellpadGroupAdapter : ICompAdapter
    {

    }
}
