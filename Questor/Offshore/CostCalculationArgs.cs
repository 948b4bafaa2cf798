/*
 * Holds the unit a cost result must be returned in, together with the cost value's name. Both are
 * set only in the constructor.
 */
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Offshore
{
    public class CostCalculationArgs
    {
        public CostCalculationArgs(QUnitID requiredUnit, string costValueName)
        {
            RequiredUnit = requiredUnit;
            CostValueName = costValueName;
        }

        public QUnitID RequiredUnit { get; private set; }
        
        public string CostValueName { get; private set; }
    }
}
