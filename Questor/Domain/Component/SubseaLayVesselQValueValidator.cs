using RalnoTo.Questor.Core;
using RalnoTo.Questor.Offshore;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Warns when reel-lay is chosen for the flowlines of a subsea development whose widest
    /// flowline or carrier pipe exceeds 16 in, or whose flowlines are weight coated. Other lay
    /// methods pass.
    /// </summary>
    internal class SubseaLayVesselQValueValidator : IQValueValidator
    {
        private const double MaximumReelLayDiameterIn = 16;

        private readonly Subsea _subsea;

        public SubseaLayVesselQValueValidator(Subsea subsea)
        {
            _subsea = subsea;
        }

        public void Validate(QValueValidatorOptions e)
        {
            if (e.QValueToValidate.IsNull || e.QValueToValidate.ToInt() != (int)LinePipeLayVessel.ReelShipSteel)
            {
                return;
            }

            double diameterIn = _subsea.GetMaximumFlowlineOrCarrierPipeDiameterIn();
            // The diameter check comes first, so an oversized weight-coated line reports only
            // the diameter warning.
            if (diameterIn > MaximumReelLayDiameterIn)
            {
                e.StatusLevel = QValueStatusLevel.Warning;
                e.StatusText = StaticRangeQValueValidator.CreateMessage("The diameter of a flowline or carrier pipe (#qvalue#) exceeds the maximum for a reel-lay (#limit#)",
                    QUnitCategoryID.PipelineDiameter, QUnitID.Length_Inches,
                    QUnitID.Length_Inches, diameterIn, QUnitID.Length_Inches, MaximumReelLayDiameterIn);
            }
            else if (_subsea.IsWeightCoatSelectedAnywhere)
            {
                e.StatusLevel = QValueStatusLevel.Warning;
                e.StatusText = "Reel-lay is not suitable for installing weight coated flowlines";
            }
        }
    }
}
