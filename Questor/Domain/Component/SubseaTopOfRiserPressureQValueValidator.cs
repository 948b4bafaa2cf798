using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Checks the pressure at the top of the riser of a subsea line. A line that carries nothing
    /// (no flow, or gas lift not selected) is not checked; a line in use needs at least
    /// atmospheric pressure there.
    /// </summary>
    internal class SubseaTopOfRiserPressureQValueValidator : IQValueValidator
    {
        private readonly string _lineName;
        private readonly QValue _flow;
        private readonly QValue _service;

        /// <param name="lineName">Name of the line shown in the message, e.g. "Gas injection".</param>
        /// <param name="flow">Flow of the line (for gas lift the gas lift ratio).</param>
        public SubseaTopOfRiserPressureQValueValidator(string lineName, QValue flow)
        {
            _lineName = lineName;
            _flow = flow;
        }

        /// <param name="lineName">Name of the line shown in the message.</param>
        /// <param name="flow">Flow of the line (for gas lift the gas lift ratio).</param>
        /// <param name="service">Selection of the line's service; an unselected service is not checked.</param>
        public SubseaTopOfRiserPressureQValueValidator(string lineName, QValue flow, QValue service) : this(lineName, flow)
        {
            _service = service;
        }

        private bool IsLineInUse =>
            (_service == null || _service.ToBoolean()) && !_flow.IsNull && _flow.ToDouble(_flow.QUnit.ID) > 0;

        public void Validate(QValueValidatorOptions e)
        {
            QValue pressure = e.QValueToValidate;
            if (pressure.IsNull || !IsLineInUse)
            {
                return;
            }

            double minimumPressureBara = Pressure.AtmospheresToBara.Calculate(1.0);
            if (pressure.ToDouble(QUnitID.Pressure_Bars_absolute) < minimumPressureBara)
            {
                e.StatusLevel = QValueStatusLevel.Critical;
                e.StatusText = StaticRangeQValueValidator.CreateMessage(
                    _lineName + " pressure at the top of the riser must be atmospheric pressure (#limit#) or greater",
                    pressure, QUnitID.Pressure_Bars_absolute, minimumPressureBara);
            }
        }
    }
}
