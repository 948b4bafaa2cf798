/*
 * Read-only value type bundling a Selected flag, a Number count and Xsa_mm2, all fixed once by the
 * constructor.
 */
using RalnoTo.Questor.DataAccess;

namespace RalnoTo.Questor.Domain.Component
{
    internal struct PowerCablesInfo
    {
        public readonly bool Selected;
        public readonly int Number;
        public readonly double Xsa_mm2;
        
        public PowerCablesInfo(bool selected, int number, double xsa_mm2)
        {
            Selected = selected;
            Number = number;
            Xsa_mm2 = xsa_mm2;
        }
    }
}
