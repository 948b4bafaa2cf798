/*
 * Checks a chosen lay vessel against its pipeline and warns when steel reel-lay is picked for pipe
 * that is too wide or weight coated. The pipeline is held from construction, and its diameter and
 * coating flag are read again on each validation, so later edits are seen.
 */
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component
{
    class PipelineLayVesselQValueValidator : IQValueValidator
    {
        private Pipeline _pipelineComponent;

        /// <summary>
        /// Initializes a new instance of the <see cref="PipelineLayVesselQValueValidator"/> class.
        /// </summary>
        /// <param name="pipelineComponent">The pipeline component.</param>
        public PipelineLayVesselQValueValidator(Pipeline pipelineComponent)
        {
            this._pipelineComponent = pipelineComponent;
        }


        public void Validate(QValueValidatorOptions e)
        {
            QPrecision precision = new QPrecision(QPrecisionType.DecimalPlaces, 3);
            // A null value raises no status, so clearing the field is never flagged.
            if (!e.QValueToValidate.IsNull)
            {
                //Check that we have a valid value for the variable shown
                int value = e.QValueToValidate.ToInt();
                double diameterin = _pipelineComponent.MaxPipelineRiserOrCarrierPipeDiameterIn;
                QUnit diameterUnit = _pipelineComponent.DiameterUnit;

                if (value == (int)Questor.Offshore.LinePipeLayVessel.ReelShipSteel)
                {
                    // The limit is inclusive: 16 in passes and 16.5 in warns. The weight-coat case
                    // is checked only within the limit, so an oversize coated pipe reports just
                    // the diameter warning.
                    if (diameterin > 16)
                    {
                        e.StatusLevel = QValueStatusLevel.Warning;
                        e.StatusText = StaticRangeQValueValidator.CreateMessage("The diameter of the pipeline or carrier pipe exceeds the maximum for a reel-lay (#limit#)",
                            QUnitCategoryID.PipelineDiameter, diameterUnit.ID,
                            QUnitID.Length_Inches, diameterin, QUnitID.Length_Inches, 16);
                    }
                    else if (_pipelineComponent.IsWeightCoatSelected)
                    {
                        e.StatusLevel = QValueStatusLevel.Warning;
                        e.StatusText = "Reel-lay is not suitable for installing weight coated pipelines";
                    }
                }
            }
        }
    }
}
