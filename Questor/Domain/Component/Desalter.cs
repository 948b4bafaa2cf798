using System;

using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical;
using RalnoTo.Questor.Domain;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Validates the number of trains parameter.
    /// </summary>
    internal class NumberOfTrainsValidator : IQValueValidator
    {
        private DehydratorTypes _DehydratorType;

        /// <summary>
        /// Constructor.
        /// </summary>
        public NumberOfTrainsValidator(DehydratorTypes DehydratorType)
        {
            _DehydratorType = DehydratorType;
        }   // NumberOfTrainsValidator(DehydratorTypes)
        
        /// <summary>
        /// Validates the number of trains parameter.
        /// </summary>
        public void Validate(RalnoTo.Questor.Core.QValueValidatorOptions e)
        {
            double lNumberOfTrains = e.QValueToValidate.ToDouble();

            //  Check lower limit.
            if (lNumberOfTrains <= 0)
            {
                //  Invalid.
                e.StatusLevel = QValueStatusLevel.Critical;
                e.StatusText = "Must be larger than zero.";

                // Returning here keeps the later molecular sieve check from overwriting this
                // error.
                return;
            }   // if (lNumberOfTrains <= 0)

            // Molecular sieves are expected to have 2 trains (1 running, 1 on standby).
            if (_DehydratorType == DehydratorTypes.MolecularSieves && lNumberOfTrains < 2)
            {
                //  Invalid.
                e.StatusLevel = QValueStatusLevel.Critical;
                e.StatusText = "Molecular sieve dehydrators must have at least two trains to allow for back-flushing of the spare train.";

                return;
            }   // if (MolecularSieves && lNumberOfTrains < 2)
            
            //  Valid.
            e.StatusLevel = QValueStatusLevel.Normal;
        }   // Validate(QValueValidatorOptions)
    }   // NumberOfTrainsValidator


    /// <summary>
    /// Validates the dehydrator capacity and warns if the capacity is higher
    /// than the maximum value allowed.
    /// </summary>
    internal class DehydratorCapacityValidator : IQValueValidator
    {
        private double  _limitingCapacityPerTrain_pc;   // In Percentage.
        bool            _hasLimitingCapacityValue;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public DehydratorCapacityValidator()
        {
            _hasLimitingCapacityValue = false;
            _limitingCapacityPerTrain_pc = 0;
        }   // DehydratorCapacityValidator()

        /// <summary>
        /// Constructor that uses the limiting capacity value for validation.
        /// </summary>
        public DehydratorCapacityValidator(double limitingCapacityPerTrain_pc)
        {
            _hasLimitingCapacityValue = true;
            _limitingCapacityPerTrain_pc = limitingCapacityPerTrain_pc;
        }   // DehydratorCapacityValidator(double)
        
        /// <summary>
        /// Validates the dehydrator capacity parameter.
        /// </summary>
        public void Validate(RalnoTo.Questor.Core.QValueValidatorOptions e)
        {
            double lCapacity = e.QValueToValidate.ToDouble();

            //  Check lower limit.
            if (lCapacity <= 0)
            {
                //  Invalid.
                e.StatusLevel = QValueStatusLevel.Critical;
                e.StatusText = "Must be larger than zero.";

                return;
            }   // if (lCapacity <= 0)

            // Check capacity exceeds maximum allowed.
            if (_hasLimitingCapacityValue && lCapacity > _limitingCapacityPerTrain_pc)
            {
                // Advise App.
                e.StatusLevel = QValueStatusLevel.Warning;
                // The limit is rounded for display only; the comparison above uses the unrounded
                // value.
                e.StatusText = string.Format("The required train capacity exceeds the maximum allowable ({0}%). The capacity has been limited to the maximum value.", RalnoTo.Questor.Core.Maths.Round(_limitingCapacityPerTrain_pc));

                // Capacity too high.
                return;
            }
            
            //  Valid.
            e.StatusLevel = QValueStatusLevel.Normal;
        }   // Validate(QValueValidatorOptions)
    }   // DehydratorCapacityValidator



    /// <summary>
    /// Desalting Dehydrators.
    /// </summary>
    public class DesaltingDehydrator : Dehydrator
	{
        /// <summary>
        /// Constructs a desalting dehydrator and bundles the given adapter.
        /// </summary>
        internal DesaltingDehydrator( string Name, OilProcessingDehydratorAdapter adap )
            : base( Name, DehydratorTypes.ElectrostaticCoalescers, adap ) 
        {
        }


        /// <summary>
        /// Calculates the percentage of H20 in the overall crude.
        /// </summary>
        public static double DesaltingH2OPercentageOfCrude(
            double  CrudeStartSaltContent_GperM3,
            double  DilutionH20StartSaltContent_GperM3,
            double  CrudeEndSaltContent_GperM3,
            double  PercentageWaterInCrude
            )
        {
            // Check for divide by zero.
            if (PercentageWaterInCrude == 0    )
            {   PercentageWaterInCrude = 0.0001;   }

            // The product salt limit is scaled up to the salt level the entrained water must
            // reach, e.g. end salt 5 g/m3 at 0.5% water gives 1000 g/m3. A zero water percentage
            // was replaced above so this never divides by zero.
            double finalDilutionSaltContent = (CrudeEndSaltContent_GperM3 / PercentageWaterInCrude) * 100;

            // Mass balance between crude brine and dilution water, scaled by water percentage and
            // divided by 0.6. If the dilution water is as salty as the target brine, the
            // denominator is zero and the result is infinite or NaN.
            double lPercentOfCrude = ((CrudeStartSaltContent_GperM3 - finalDilutionSaltContent) / (finalDilutionSaltContent - DilutionH20StartSaltContent_GperM3)) * PercentageWaterInCrude / 0.6;
            

            // A negative result means the crude already meets the target, so no dilution water is
            // reported.
            return Math.Max(lPercentOfCrude, 0);
        }   // DesaltingH2OPercentageOfCrude(double, double, double, double)


        /// <summary>
        /// The desalter is only required when the crude contains water.
        /// </summary>
        protected override bool IsDehydratorRequired()
        {
            // A zero or negative water content means the unit is skipped.
            return _prop["WaterInPercentByVolume"].ToDouble() > 0;
        }


        /// <summary>
        /// Flashes the adapter stream.
        /// </summary>
        public override void Flash()
        {
            // Streams are cloned before copying so the adapter's input streams are not shared with
            // the outputs.
            _outputOilStream.CopyStreamData(subAdapter.InputStream.Clone());
            // The product salt property is stored on the stream in g/L, the unit a stream's salt
            // is read in.
            _outputOilStream.SaltContent = _prop["ProductCrude"].ToDouble(QUnitID.Liquid_density_Grams_per_litre);
            _outputWaterStream.CopyStreamData(subAdapter.InputWater.Clone());
        }   // Flash()


        /// <summary>
        /// This method calculates the foundation area of the dehydrator.
        /// </summary>
        public override void CalculateFoundationArea()
        {
            double  lFoundationArea     = 0.0;
            double  lHeight             = 0.0;
            double  lDiameter           = 0.0;

            // Get dimensions.
            lHeight               = _prop["Height"         ].ToDouble(QUnitID.Length_Metres       );
            lDiameter             = _prop["Diameter"       ].ToDouble(QUnitID.Length_Metres       );

            // Calc foundation area.
            lFoundationArea = lDiameter * (lHeight + 0.5 * lDiameter) + lDiameter * 10;   //  10m for pipe.

            _prop["FoundationArea"].Parse(lFoundationArea, QUnitID.Area_Square_metre);
        }   // CalculateFoundationArea()


        /// <summary>
        /// Reads adapter dehydrator properties into appropriate QProperties.
        /// </summary>
        private void ReadInAdapterValues()
        {
            // SaltyCrude.
            _prop["SaltyCrude"      ].Parse(Adapter.InputStream.SaltContent , QUnitID.Liquid_density_Grams_per_litre);

            // DilutionWater.
            _prop["DilutionWater"   ].Parse(Adapter.InputWater .SaltContent , QUnitID.Liquid_density_Grams_per_litre);
        }   // ReadInAdapterValues()


        /// <summary>
        /// Dilution water stream of the adapter.
        /// </summary>
        public QStream InputWater
        {
            get { return subAdapter.InputWater; }
        }   // InputWater
    }   // class DesaltingDehydrator

} // namespace RalnoTo.Questor.Domain.Component
