/*
 * Validators that set a status level and text on QValueValidatorOptions for LNG marine and cargo
 * inputs: unloading arm count against flow per arm, unloading rate, vapour return arm count, jetty
 * and slipway counts, and flowline length. Each validator keeps references to the related QValues
 * passed to its constructor and reads them when Validate runs, so it checks against their current
 * values. FlowRatePerArmQValueValidator writes a status only when its check fails, while the
 * others set Normal when no rule is broken. A final adapter exposes an LngPumping component's
 * values to product export as plain doubles in fixed units.
 */
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Lng;
using System.Globalization;
using QDB = RalnoTo.Questor.DataAccess;

namespace RalnoTo.Questor.Domain.Component
{
    #region QValueValidator FlowRatePerArm : valider le débit de décharge par rapport au nombre de bras et diamètre
    internal class FlowRatePerArmQValueValidator : IQValueValidator
    {
        /// <summary>
        /// Shared references read at validation time, so changes to the rate or diameter are seen
        /// by the next Validate call.
        /// </summary>
        private QValue _UnloadingRate;
        private QValue _UnloadingArmDiameter;

        /// <summary>
        /// Creates new FlowRatePerArmQValueValidator instance
        /// </summary>
        /// <param name="UnloadingRate">
        ///   Unloading rate
        /// </param>
        /// <param name="UnloadingArmDiameter">
        ///   Unloading arm diameter
        /// </param>
        public FlowRatePerArmQValueValidator(QValue UnloadingRate, QValue UnloadingArmDiameter)
        {
            _UnloadingRate = UnloadingRate;
            _UnloadingArmDiameter = UnloadingArmDiameter;
        }

        /// <summary>
        /// Validates the number of unloading arms
        /// </summary>
        public void Validate(QValueValidatorOptions e)
        {
            QPrecision Precision = new QPrecision(QPrecisionType.None, 0);

            #region récupéré le debit max par bras
            // The diameter is converted to millimetres because the table lookup below is keyed in
            // millimetres.
            double iArmDiameter = _UnloadingArmDiameter.ToDouble(QUnitID.Length_Millimetres);
            int boundary1 = 30101101;
            int boundary2 = 30101102;

            QUnit q = _UnloadingRate.QUnit;
            QUnit Diameter = _UnloadingArmDiameter.QUnit;
            QDB.DataItem item1 = QDB.DataItem.ArmFlowRateMax;
            // Looks up the maximum flow per arm for the arm diameter in the global technical
            // table, asking for the result in the unloading rate's own unit so it can be compared
            // directly with fr.
            double _maxFlowRate = ((QDB.DBReader)QDB.JetDBReader.TechnicalGlobal).GetItemFromTable<int>(item1, iArmDiameter, boundary1, QUnitID.Length_Millimetres, boundary2, q.ID);
            // The value being validated is the number of unloading arms, read as an integer.
            double UnloadingRate_indm = e.QValueToValidate.ToInt();
            double xdiam = _UnloadingArmDiameter.ToDouble(Diameter);
            double fr = _UnloadingRate.ToDouble(q);
            bool test = false;
            // A zero or negative arm count always fails; otherwise the flow per arm is compared
            // with the maximum. For example, 12000 over 2 arms gives 6000 per arm, which fails
            // against a maximum of 4000.
            if (UnloadingRate_indm > 0)
            {
                if (fr / UnloadingRate_indm  > _maxFlowRate) { test = true; }
                else { test = false; }
            }
            else { test = true; }



            if (test == true)
                {
                    // Required arms are the total rate divided by the per-arm maximum, rounded up:
                    // 12000 / 4000 gives 3, and 10000 / 4000 gives 2.5, which rounds up to 3.
                    double UnloadingArmNumberRequired = Maths.RoundUp((fr / _maxFlowRate), 0);
                    e.StatusLevel = QValueStatusLevel.Critical;
                    e.StatusText = "At least " + UnloadingArmNumberRequired.ToString() + " unloading arms are required to handle the flowrate. The maximum flowrate for a " + (xdiam.ToString()) + " " + Diameter.Abbr + " arm is "  + _maxFlowRate.ToString() + " " + q.Abbr;
                }
            #endregion récupéré le debit max par bras

        }
    }
    #endregion
    #region QValueValidator UnloadingRate : valider le débit de décharge
    internal class UnloadingRateQValueValidator : IQValueValidator
    {
        /// <summary>
        /// Tanker volume used to judge whether one day of unloading can empty the tanker.
        /// </summary>
        private QValue _tankerSize = null;
        private QProperties _rangeProp = new QProperties();

        /// <summary>
        /// Creates new UnloadingRateQValueValidator instance
        /// </summary>
        /// <param name="tankerSize">
        ///   Tanker size
        /// </param>
        public UnloadingRateQValueValidator(QValue tankerSize)
        {
            _tankerSize = tankerSize;
            // Range limits are stored as QValues with units so they can be converted to whatever
            // unit the user entered the rate in.
            _rangeProp.CreateProperty("MinCritical", QValueType.Real, QUnitCategoryID.LiquidVolumeFlow).Parse(0, QUnitID.Liquid_volume_flow_Cubic_metres_per_day);
            _rangeProp.CreateProperty("MaxWarning", QValueType.Real, QUnitCategoryID.LiquidVolumeFlow).Parse(576, QUnitID.Liquid_volume_flow_Cubic_metres_per_day);
        }

        /// <summary>
        /// Validates the unloading rate.
        /// </summary>
        public void Validate(QValueValidatorOptions e)
        {
            QValue Rate = e.QValueToValidate;
            double Fr = Rate.ToDouble(QUnitID.Liquid_volume_flow_Cubic_metres_per_day);
            double Ts = _tankerSize.ToDouble(QUnitID.Liquid_volume_Cubic_metre);
            QValue MinProp = _rangeProp["MinCritical"];
            QValue MaxProp = _rangeProp["MaxWarning"];
            QUnitID UnitID = Rate.QUnit.ID;
            string Abbr = Rate.QUnit.Abbr;
            // The order of checks sets priority: a non-positive rate is critical first, then the
            // 24-hour check, and only then the 576 m3/d upper limit.
            if (Rate.ToDouble(UnitID) <= MinProp.ToDouble(UnitID))
            {
                e.StatusLevel = QValueStatusLevel.Critical;
                e.StatusText = "Must be higher than " + MinProp.ToDouble(UnitID).ToString() + " " + Abbr + ".";
            }
            else if (Ts > Fr)
            {
                e.StatusLevel = QValueStatusLevel.Warning;
                e.StatusText = "Unloading time exceeds 24 hours.";
            }
            else if (Rate.ToDouble(UnitID) > MaxProp.ToDouble(UnitID))
            {
                e.StatusLevel = QValueStatusLevel.Warning;
                e.StatusText = "Should be " + MaxProp.ToDouble(UnitID).ToString() + " " + Abbr + " or less.";
            }
            else
            {
                e.StatusLevel = QValueStatusLevel.Normal;
                e.StatusText = "";
            }
        }
    }
    #endregion
    #region QValueValidator VapourReturnArms : valider le nb de bras de retour
    internal class VapourReturnArmsQValueValidator : IQValueValidator
    {
        /// <summary>
        /// Count of loading arms that the vapour return arm count must not exceed.
        /// </summary>
        private QValue _loadingArms;
        /// <summary>
        /// Creates new VapourReturnArmsQValueValidator instance
        /// </summary>
        /// <param name="loadingArms">
        ///   Number of loading arms
        /// </param>
        public VapourReturnArmsQValueValidator(QValue loadingArms)
        {
            _loadingArms = loadingArms;
        }

        /// <summary>
        /// Validates the number of vapour return arms
        /// </summary>
        public void Validate(QValueValidatorOptions e)
        {
            int newValue = e.QValueToValidate.ToInt();
            int loadingArms = _loadingArms.ToInt();
            // Zero or negative is critical; a count above the loading arm count is only a warning.
            if (newValue < 1)
            {
                e.StatusLevel = QValueStatusLevel.Critical;
                e.StatusText = "Must be at least 1.";
            }
            else if (newValue > loadingArms)
            {
                e.StatusLevel = QValueStatusLevel.Warning;
                e.StatusText = "Should not exceed the number of berths.";
            }
            else
            {
                e.StatusLevel = QValueStatusLevel.Normal;
                e.StatusText = "";
            }
        }
    }
    #endregion
    #region QValueValidator NumberOfJetties : valider le Nr de jetées
    internal class NumberOfJettiesQValueValidator : IQValueValidator
    {
        private QValue _numberOfBerths;
        private QValue _berthType;
        /// <summary>
        /// Creates new NumberOfJettiesQValueValidator instance
        /// </summary>
        /// <param name="numberOfBerths">
        ///   Number of berths
        /// </param>
        /// <param name="berthType">
        ///   Berth type
        /// </param>
        public NumberOfJettiesQValueValidator(QValue numberOfBerths, QValue berthType)
        {
            _numberOfBerths = numberOfBerths;
            _berthType = berthType;
        }

        /// <summary>
        /// Validates the number of jetties
        /// </summary>
        public void Validate(QValueValidatorOptions e)
        {
            int newValue = e.QValueToValidate.ToInt();
            int numberOfBerths = _numberOfBerths.ToInt();
            // The status is reset first, so any berth type other than Jetty always leaves the
            // value Normal.
            e.StatusLevel = QValueStatusLevel.Normal;
            e.StatusText = "";
            if (_berthType.ToInt() == (int)MarineInfrastructure.LngMarineInfrastructureBerthType.Jetty)
            {
                // For jetty berths, at least one jetty is required, and more jetties than berths
                // gives a warning.
                if (newValue < 1)
                {
                    e.StatusLevel = QValueStatusLevel.Critical;
                    e.StatusText = "Must be at least 1.";
                }
                else if (newValue > numberOfBerths)
                {
                    e.StatusLevel = QValueStatusLevel.Warning;
                    e.StatusText = "Should not exceed the number of berths.";
                }

            }
            
        }
    }
    #endregion
    #region QValueValidator NumberOfSlipways : valider le Nr de cul de poule
    internal class NumberOfSlipwaysQValueValidator : IQValueValidator
    {
        private QValue _numberOfBerths;
        private QValue _berthType;
        /// <summary>
        /// Creates new NumberOfSlipwaysQValueValidator instance
        /// </summary>
        /// <param name="numberOfBerths">
        ///   Number of berths
        /// </param>
        /// <param name="berthType">
        ///   Berth type
        /// </param>
        public NumberOfSlipwaysQValueValidator(QValue numberOfBerths, QValue berthType)
        {
            _numberOfBerths = numberOfBerths;
            _berthType = berthType;
        }

        /// <summary>
        /// Validates the number of slipways
        /// </summary>
        public void Validate(QValueValidatorOptions e)
        {
            int newValue = e.QValueToValidate.ToInt();
            int numberOfBerths = _numberOfBerths.ToInt();
            // The status is reset first, so any berth type other than Slipway always leaves the
            // value Normal.
            e.StatusLevel = QValueStatusLevel.Normal;
            e.StatusText = "";
            if (_berthType.ToInt() == (int)MarineInfrastructure.LngMarineInfrastructureBerthType.Slipway)
            {
                // For slipway berths, at least one slipway is required, and more slipways than
                // berths gives a warning.
                if (newValue < 1)
                {
                    e.StatusLevel = QValueStatusLevel.Critical;
                    e.StatusText = "Must be at least 1.";
                }
                else if (newValue > numberOfBerths)
                {
                    e.StatusLevel = QValueStatusLevel.Warning;
                    e.StatusText = "Should not exceed the number of berths.";
                }

            }

        }
    }
    #endregion
    #region QValueValidator FlowineLength : valider la distance la plus courte terre/mer OU Jetée / mer
    internal class FlowineLengthQValueValidator : IQValueValidator
    {
        private QValue _jettyLength;
        private QValue _berthType;
        private QProperties _rangeProp = new QProperties();

        /// <summary>
        /// Creates new FlowineLengthQValueValidator instance
        /// </summary>
        /// <param name="jettyLength">
        ///   Jetty length
        /// </param>
        /// <param name="berthType">
        ///   Berth type
        /// </param>
        public FlowineLengthQValueValidator(QValue jettyLength, QValue berthType)
        {
            _jettyLength = jettyLength;
            _berthType = berthType;
            // The limits are 50 m (critical below) and 5000 m (warning above), held with units so
            // they compare correctly against a length entered in any length unit.
            _rangeProp.CreateProperty("MinCritical", QValueType.Real, QUnitCategoryID.LengthMedium).Parse(50, QUnitID.Length_Metres);
            _rangeProp.CreateProperty("MaxWarning", QValueType.Real, QUnitCategoryID.LengthMedium).Parse(5000, QUnitID.Length_Metres);
        }
        /// <summary>
        /// Validates the flowline length
        /// </summary>
        public void Validate(QValueValidatorOptions e)
        {
            QValue Length = e.QValueToValidate;
            e.StatusLevel = QValueStatusLevel.Normal;
            e.StatusText = "";
            QUnitID UnitID = Length.QUnit.ID;
            string Abbr = Length.QUnit.Abbr;
            QValue MinProp = _rangeProp["MinCritical"];
            QValue MaxProp = _rangeProp["MaxWarning"];
            // A strict comparison, so exactly 50 m passes the minimum; the limits are converted
            // into the user's unit before comparing.
            if (Length.ToDouble(UnitID) < MinProp.ToDouble(UnitID))
            {
                e.StatusLevel = QValueStatusLevel.Critical;
                e.StatusText = "Must be at least " + FormatForDisplayLengthQValue(MinProp, UnitID) + " " + Abbr + ".";
            }
            else if (Length.ToDouble(UnitID) > MaxProp.ToDouble(UnitID))
            {
                e.StatusLevel = QValueStatusLevel.Warning;
                e.StatusText = "Should be " + FormatForDisplayLengthQValue(MaxProp, UnitID) + " " + Abbr + " or less.";
            }
            else if (_berthType.ToInt() == (int)MarineInfrastructure.LngMarineInfrastructureBerthType.Jetty && Length.ToDouble(UnitID) < _jettyLength.ToDouble(UnitID))
            {
                e.StatusLevel = QValueStatusLevel.Warning;
                e.StatusText = "Should be greater than the jetty length";
            }
        }
        #region
        private string FormatForDisplayLengthQValue(QValue Length, QUnitID DisplayUnit)
        {
            // Converts the limit to the display unit and passes it to Maths.Round with zero
            // digits, then formats it with the current culture for the message text.
            return Maths.Round(Length.ToDouble(DisplayUnit), 0).ToString(System.Globalization.CultureInfo.CurrentCulture);
        }
        #endregion
    }
    #endregion

    #region private class LngPumpingProductExportAdapter : ILngPumpingProductExportAdapter, ICompAdapter
    /// <summary>
    /// Wraps an LngPumping component and converts its values to fixed units on each read, with no
    /// cached state.
    /// </summary>
    internal class LngPumpingProductExportAdapter : ILngPumpingProductExportAdapter, ICompAdapter
    {
        private Lng.LngPumping _LngPumping;
        private IQTechnicalEngine _LngPumping_TE;

        public LngPumpingProductExportAdapter(Lng.LngPumping Component)
        {
            _LngPumping = Component;
            _LngPumping_TE = _LngPumping;
        }

        public double LngImportRate_MbblPerDay
        {
            // Returns the LNG liquid flow converted to cubic metres per hour.
            get { return _LngPumping.LngLiquidFlow.ToDouble(QUnitID.Liquid_volume_flow_Cubic_metres_per_hour); }
        }

        public double GasSendOutRate_MMScfDay
        {
            get { return _LngPumping.GasSendOutRate.ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day); }
        }

        public double Density_API
        {
            // Returns the density converted to kilograms per cubic metre.
            get { return _LngPumping.Density.ToDouble(QUnitID.Liquid_density_Kilograms_per_cubic_metre); }
        }

        public double GasExportPipeline_LengthKm
        {
            get { return _LngPumping.GasExportPipelineLength.ToDouble(QUnitID.Length_Kilometres); }
        }

        public int GasExportPipeline_Material
        {
            // Constant material code 0, not read from the component.
            get { return 0; }
        }

        public double GasExportPipeline_PressureIn_Bara
        {
            // The pipeline inlet pressure is the final pumping stage exit pressure, converted to
            // bars absolute.
            get { return _LngPumping.FinalPumpingStageExitPressure.ToDouble(QUnitID.Pressure_Bars_absolute); }
        }

        public double GasMolecularWeight
        {
            get { return _LngPumping.GasMolecularWeight; }
        }
        public double ElevationM 
        {
            get { return _LngPumping.ElevationM; }
        }
        public double ExportPipelineOutletElevationM
        {
            get { return _LngPumping.ExportPipelineOutletElevationM; }
        }
    }
    #endregion
}
