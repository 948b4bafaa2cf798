using System.Collections.Generic;
using System.Linq;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component.PipeSize;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Returns a unit based list of available Steel Pipe Diameters that should be available for inbound flowlines. 
    /// Standard does not support larger diameters than 36 inches.
    /// </summary>
    public class SubseaSteelDiameterList : StandardSteelDiameterList
    {
        /// <summary>
        /// TakeWhile stops at the first key above 36, so this relies on the base list being ordered
        /// by ascending key.
        /// </summary>
        protected override Dictionary<int, double> OnGetList(QUnitID unit)
        {
            return base.OnGetList(unit).TakeWhile(d => d.Key <= 36).ToDictionary(d => d.Key, d => d.Value);
        }
    }
}
