/*
 * Restricts the inherited steel diameter list to its leading entries with keys of 16 or less,
 * stopping at the first larger key.
 */
using System.Linq;

using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component.PipeSize
{
    public class FlexibleDiameterList : StandardSteelDiameterList
    {
        protected override System.Collections.Generic.Dictionary<int, double> OnGetList(QUnitID unit)
        {
            return base.OnGetList(unit).TakeWhile(d => d.Key <= 16).ToDictionary(d => d.Key, d => d.Value);
        }
    }
}
