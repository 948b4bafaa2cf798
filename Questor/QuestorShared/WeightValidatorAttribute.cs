/*
 * Range check on masses in tonnes between 0 and 10000, each limit with its own message.
 */
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.QuestorShared
{
    class WeightValidatorAttribute : QValueStaticRangeValidatorAttribute
    {
        public WeightValidatorAttribute() : base(QUnitID.Mass_Tonnes, 0, "Must be greater than #limit#.", 10000, "Should be #limit# or less.")
        {

        }
    }
}
