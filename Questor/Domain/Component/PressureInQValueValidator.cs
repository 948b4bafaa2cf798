using System;
using System.Text;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component.PipeSize;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Flags inlet pressure below atmospheric as an error and above 700 bara as a warning. Limits
    /// are compared in bara whatever unit was entered.
    /// </summary>
    class PressureInQValueValidator : IQValueValidator
    {
        private FlowType _flowType;


        /// <summary>
        /// Initializes a new instance of the <see cref="PressureInQValueValidator"/> class.
        /// </summary>
        /// <param name="PipelineFlowType">Type of the pipeline flow.</param>
        public PressureInQValueValidator(QValue PipelineFlowType)
        {
            // The flow type is stored but the shown validation never reads it.
            this._flowType = (FlowType)PipelineFlowType.ToInt();
        }


        public void Validate(QValueValidatorOptions e)
        {
            QPrecision precision = new QPrecision(QPrecisionType.DecimalPlaces, 3);
            // A null value gets no status, so it is neither flagged nor cleared here.
            if (!e.QValueToValidate.IsNull)
            {
                // Must account for Barg and Bara
                double pressureBara = e.QValueToValidate.ToDouble(QUnitID.Pressure_Bars_absolute);
                QUnit qUnit = e.QValueToValidate.QUnit;

                // Value cannot be below atmospheric now even if unit is BarG
                // Start gas is injected at 14.7psi (1bar) to try to reduce the pressure in 
                // the pipeline down to 14.7psi (1bar)
                // Therefore, pressure cannot actually choke below 1bar (pressure = 0 barg)
                double minPipelinePressure = Core.Technical.Pressure.AtmospheresToBara.Calculate(1);
                if (pressureBara < minPipelinePressure)
                {

                    // The limit is shown in the user's unit. For example, in barg the minimum
                    // displays as about 0 barg.
                    double minPipelinePressureInCurrentUnit = CoreUnitDatabase.Convert(CoreUnitCategoryID.Pressure, QUnitID.Pressure_Bars_absolute, qUnit.ID, minPipelinePressure);
                    e.StatusLevel = QValueStatusLevel.Critical;
                    e.StatusText = "Pipeline is choked. Value should be atmospheric pressure " +
                                    "(" + Maths.Round(minPipelinePressureInCurrentUnit, precision).ToString() +
                                    " " + qUnit.Abbr + ") or greater";
                }

                else if (pressureBara > 700)
                {
                    // 700bara. Will be adjusted for BarG
                    // Cap to 700. The only examples where what went above this that made sense were mistakes. Capped to
                    // aid the consultants
                    double max_min_in_current_unit = CoreUnitDatabase.Convert(CoreUnitCategoryID.Pressure, QUnitID.Pressure_Bars_absolute, qUnit.ID, 700);
                    // Above the cap is a warning, not an error, so the value is still accepted.
                    e.StatusLevel = QValueStatusLevel.Warning;
                    e.StatusText = "Value should be " + Maths.Round(max_min_in_current_unit, precision).ToString() + " " + qUnit.Abbr + " or less";
                }
            }
        }
    }
}
