/*
 * Raises a warning on a boolean value when it is true, the heating technology is EHTF and the
 * chosen lay vessel is not ReelShipSteel; otherwise the options are left untouched.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.QuestorShared.PipelinesAndFlowlines.ElectricalHeating;

namespace RalnoTo.Questor.Domain.Component
{
    internal class SubseaElectricalHeatingQValueValidator : IQValueValidator
    {
        /// <summary>
        /// Both references are read inside Validate, not at construction, so each check uses their
        /// values at that moment.
        /// </summary>
        private readonly QValue _electricalHeatingTechnology;
        private readonly QValue _layVessel;

        public SubseaElectricalHeatingQValueValidator(QValue electricalHeatingTechnology, QValue layVessel)
        {
            _electricalHeatingTechnology = electricalHeatingTechnology;
            _layVessel = layVessel;
        }

        public void Validate(QValueValidatorOptions e)
        {
            if (e.QValueToValidate.ToBoolean() && _electricalHeatingTechnology.ToInt() == (int)HeatedFlowlineTechnology.EHTF && _layVessel.ToInt() != (int)RalnoTo.Questor.Offshore.LinePipeLayVessel.ReelShipSteel)
            {
                e.StatusLevel = QValueStatusLevel.Warning;
                e.StatusText = "A reel-lay vessel should be selected for installing EHTF flowlines";
            }
        }
    }
}
