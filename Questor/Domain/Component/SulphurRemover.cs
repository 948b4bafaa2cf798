/*
 * Sizes sulphur removal equipment for a gas stream and estimates how much sulphur it produces. A
 * calculation copies feed conditions from the adapter's input stream into the property set, then
 * reads them back into fields in fixed units and rescales CO2 and H2S when together they exceed
 * 100%. From those values it picks a removal process and writes it into the Process property,
 * overwriting what was there. It then sizes the inlet scrubber and the process units, totals
 * weight and area, and derives production, plant selection and recovery. The property set is the
 * state shared between steps, so the constructor must have created every property before any
 * calculation parses into it.
 */
using System;
using System.Diagnostics;

using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical;

using RalnoTo.Questor.Domain.Component.SulphurHandling;
using FeedPropertyNames = RalnoTo.Questor.Domain.Component.GasProcessingStream.PropertyName;

namespace RalnoTo.Questor.Domain.Component
{

    public class SulphurRemover : QFieldDevSubComponent, IQTechnicalEngine, IRecalculable
    {
        /// <summary>
        /// Working copies of the feed, in the fixed units used by RetreiveQValues (flow in
        /// MMscf/day, H2S in ppm, CO2 in percent). They are only valid after a calculation has read
        /// them, and the selection and sizing code depends on them.
        /// </summary>
        private double _flow;
        private double _temperature;
        private double _pressure;
        private double _CO2Content;
        private double _H2SContent;
        private double _molWeight;
        private SulphurRemovalProcess _process;

        /// <summary>
        /// The adapter goes to the base class and is also kept in Adapter, with a link back through
        /// ChildComponent. Properties are created before the null check, so a component built
        /// without an adapter still has a full property set.
        /// </summary>
        internal SulphurRemover(string Name, ISulphurRemovalAdapter adap): base(Name, adap) {

            // Must run first: every later Parse or lookup indexes properties that only
            // ResetProperties creates.
            ResetProperties();
            if (adap != null) {
                adap.ChildComponent = this;
                Adapter = adap;
            }
        }

        /// <summary>
        /// Creates every input, option and result property on the component's property set and
        /// gives each its default. All later code looks these up by key, so a key missing here
        /// fails at lookup time rather than at creation.
        /// </summary>
        private void ResetProperties() {
            QProperties quantities = ((IQTechnicalEngine)this).Properties;
            // Option codes are spaced by 100 and are read back through a cast to
            // SulphurRemovalProcess, so each code must match that enum's value.
            QValueEnumOption[] sulphurRemovalProcessValues = { new QValueEnumOption(0, "None"), new QValueEnumOption(100, "Incineration"), new QValueEnumOption(200, "Claus"), new QValueEnumOption(300, "Claus unit and tail gas clean up"), new QValueEnumOption(400, "Tail gas unit only")};
            quantities.CreateProperty(PropertyName.Process, sulphurRemovalProcessValues).DisplayName = "Sulphur removal process";
            quantities.CreateProperty(PropertyName.Offshore, QValueType.Boolean);
            QValueEnumOption[] sulphurRemovalSpecValues = { new QValueEnumOption(1, "Pipeline"), new QValueEnumOption(2, "Gas grid"), new QValueEnumOption(3, "Gas reinjection"), new QValueEnumOption(4, "Combined gas and condensate"), new QValueEnumOption(5, "Flare fuel"), new QValueEnumOption(6, "LNG"), new QValueEnumOption(7, "Industrial") };
            quantities.CreateProperty(PropertyName.Spec, sulphurRemovalSpecValues);
            quantities[PropertyName.Spec].Description = "Pipeline = 1\r\nGasGrid = 2\r\nGasReinjection = 3\r\nCombinedGasAndCondensate = 4\r\nFlareFuel = 5";
            quantities.CreateProperty(PropertyName.ClausInletScrubberWeight, QValueType.Real,QUnitCategoryID.MassLarge);
            quantities.CreateProperty(PropertyName.ClausInletScrubberArea, QValueType.Real,QUnitCategoryID.AreaMedium);
            quantities.CreateProperty(PropertyName.ClausUnitWeight, QValueType.Real, QUnitCategoryID.MassLarge);
            quantities.CreateProperty(PropertyName.ClausUnitArea, QValueType.Real, QUnitCategoryID.AreaMedium);
            quantities.CreateProperty(PropertyName.TailGasUnitWeight, QValueType.Real, QUnitCategoryID.MassLarge);
            quantities.CreateProperty(PropertyName.TailGasUnitArea, QValueType.Real, QUnitCategoryID.AreaMedium);
            quantities.CreateProperty(PropertyName.IncineratorUnitWeight, QValueType.Real, QUnitCategoryID.MassLarge);
            quantities.CreateProperty(PropertyName.IncineratorUnitArea, QValueType.Real, QUnitCategoryID.AreaMedium);
            quantities.CreateProperty(PropertyName.SulphurRemovalWeight, QValueType.Real, QUnitCategoryID.MassLarge);
            quantities.CreateProperty(PropertyName.SulphurRemovalArea, QValueType.Real, QUnitCategoryID.AreaMedium);
            quantities.CreateProperty(PropertyName.SulphurRemovalTotalPower, QValueType.Real, QUnitCategoryID.PowerLarge);
            // Defaults: no removal process, the Pipeline spec and onshore. A calculation replaces
            // Process with the value chosen by SelectSulphurRemovalProcess.
            quantities[PropertyName.Process].Parse((int)SulphurRemovalProcess.None);
            quantities[PropertyName.Spec].Parse((int)GasProcessingConcepts.Pipeline);
            quantities[PropertyName.Offshore].Parse(false);
                        
            // Feed properties use the gas stream's property names, so their keys are shared with
            // that component rather than defined in PropertyName.
            quantities.CreateProperty(FeedPropertyNames.Flow, QValueType.Real, QUnitCategoryID.GasStandardFlow);
            quantities.CreateProperty(FeedPropertyNames.Pressure, QValueType.Real, QUnitCategoryID.Pressure);
            quantities.CreateProperty(FeedPropertyNames.Temperature, QValueType.Real, QUnitCategoryID.Temperature);
            quantities.CreateProperty(FeedPropertyNames.MolWeight, QValueType.Real);
            quantities.CreateProperty(FeedPropertyNames.H2S, QValueType.Real, QUnitCategoryID.GasConcentrationH2S);
            quantities.CreateProperty(FeedPropertyNames.CO2, QValueType.Real, QUnitCategoryID.GasConcentrationCO2);
            quantities.CreateProperty(FeedPropertyNames.SG, QValueType.Real, QUnitCategoryID.DensityLiquid);
            QValue sulphurNameplateQuantity = quantities.CreateProperty(PropertyName.SulphurProductionQuantity, QValueType.Real, QUnitCategoryID.MassLargePerTime);
            sulphurNameplateQuantity.DisplayName = "Sulphur quantity";
            // Production is checked in tonnes per day with an inclusive minimum of 0. A negative
            // value is flagged Critical, and exactly 0 passes.
            StaticRangeQValueValidator validator = new StaticRangeQValueValidator(QUnitID.Mass_flow_Tonnes_per_day);
            validator.AddLimit(StaticRangeQValueValidator.LimitType.Minimum, QValueStatusLevel.Critical, StaticRangeQValueValidator.ComparisonType.Inclusive, 0, "Cannot be negative.");
            sulphurNameplateQuantity.Validator = validator;
            
            
            quantities.CreateProperty(PropertyName.SulphurPlantSelection, QValueType.Boolean).DisplayName = "Sulphur plant";
            quantities.CreateProperty(PropertyName.SulphurPlantProcessText, QValueType.Text);
            quantities.CreateProperty(PropertyName.Capacity, QValueType.Real, QUnitCategoryID.GasStandardFlow);
            quantities.CreateProperty(PropertyName.TrainsXCapPerTrain, QValueType.Text);
            quantities.CreateProperty(PropertyName.SulphurRemovalPercentage, QValueType.Real);
            // Size results start at zero so that they have a value before the first calculation.
            ResetSizes();
        }
        /// <summary>
        /// Writes the automatically chosen process into the Process property, replacing any value
        /// held there. When None is chosen, the value is reset to null before the None code is
        /// parsed into it.
        /// </summary>
        private void SetDefaultProcess() {
            SulphurRemovalProcess selectedProcess = SelectSulphurRemovalProcess();
            if (SulphurRemovalProcess.None == selectedProcess)
            {
                _qPropTE[PropertyName.Process].ResetToNull();
            }
            _qPropTE[PropertyName.Process].Parse((int)selectedProcess);
        }

        /// <summary>
        /// Picks a process from the adapter's acid gas removal process and the H2S and CO2 flows.
        /// Example: 10 MMscf/day with 50,000 ppm H2S and 2% CO2 gives an H2S flow of 0.5 and a CO2
        /// flow of 0.2. The ratio is 0.4, so ClausAndTailGas is chosen first, and because H2S is 5%
        /// (below 20) the result becomes TailGasUnitOnly.
        /// </summary>
        private SulphurRemovalProcess SelectSulphurRemovalProcess() {
            bool offshore = true;
            SulphurRemovalProcess result = SulphurRemovalProcess.None;
            AcidGasRemovalProcess process = this.Adapter.AcidGasRemovalProcess;
            // Both flows are in the same unit as _flow: ppm is divided by 1e6 and percent by 100
            // to get fractions. With zero flow the H2S flow is 0, which takes the incineration
            // branch, so the later divisions by these flows are never reached.
            double sulphurListFlow = _H2SContent / 1e6 * _flow;
            double co2ListFlow = _CO2Content / 100.0 * _flow;
            // The zinc oxide check comes first, so it wins even when H2S is high.
            if (process == AcidGasRemovalProcess.ZincOxide) {
                result = SulphurRemovalProcess.None; //no Sulphur removal if using a ZnO guard bed
            }
            else if (sulphurListFlow <= 0.01) {
                result = SulphurRemovalProcess.Incineration; //trace H2S flows are incinerated (instead of Claus)
            }
            else if (co2ListFlow / sulphurListFlow > 8.0) {
                result = SulphurRemovalProcess.Incineration; //high CO2:H2S ration can prevent Claus operation
            }
            else if (offshore) {
                result = SulphurRemovalProcess.ClausAndTailGas;
            }
            else {
                result = SulphurRemovalProcess.Claus;
            }

            if ((SulphurRemovalProcess.Claus == result) || (SulphurRemovalProcess.ClausAndTailGas == result)) {
                // The H2S flow divided by the total flow, times 100, is the H2S mole percent,
                // equal to the ppm value divided by 10,000.
                if ((sulphurListFlow / _flow * 100) < 20) {
                    result = SulphurRemovalProcess.TailGasUnitOnly; //low H2S (<20%) flows uses a tail gas unit only (instead of Claus)
                }
            }
            return result;
        }

        /// <summary>
        /// Zeroes every size and power result. CalculateSizing calls this first so that units not
        /// used by the current process show zero instead of values left from an earlier run.
        /// </summary>
        private void ResetSizes() {
            _qPropTE[PropertyName.ClausInletScrubberWeight].Parse(0.0, QUnitID.Mass_Pounds);
            _qPropTE[PropertyName.ClausInletScrubberArea].Parse(0.0, QUnitID.Area_Square_foot);
            _qPropTE[PropertyName.ClausUnitWeight].Parse(0.0, QUnitID.Mass_Pounds);
            _qPropTE[PropertyName.ClausUnitArea].Parse(0.0, QUnitID.Area_Square_foot);
            _qPropTE[PropertyName.TailGasUnitWeight].Parse(0.0, QUnitID.Mass_Pounds);
            _qPropTE[PropertyName.TailGasUnitArea].Parse(0.0, QUnitID.Area_Square_foot);
            _qPropTE[PropertyName.IncineratorUnitWeight].Parse(0.0, QUnitID.Mass_Pounds);
            _qPropTE[PropertyName.IncineratorUnitArea].Parse(0.0, QUnitID.Area_Square_foot);
            _qPropTE[PropertyName.SulphurRemovalWeight].Parse(0.0, QUnitID.Mass_Pounds);
            _qPropTE[PropertyName.SulphurRemovalArea].Parse(0.0,QUnitID.Area_Square_foot);
            _qPropTE[PropertyName.SulphurRemovalTotalPower].Parse(0, QUnitID.Mechanical_power_Kilowatts);
        }

        private ISulphurRemovalAdapter Adapter {
            get;
        }

        /// <summary>
        /// Pulls feed conditions from the adapter's input stream into the feed properties, in the
        /// units that RetreiveQValues later reads them in. With no stream, the feed properties keep
        /// their previous values.
        /// </summary>
        private void CopyAdapterValues() {
            QStream inputStream = Adapter.InputStream;
            if (null != inputStream) {
                _qPropTE[FeedPropertyNames.Flow].Parse(inputStream.GasEquivalentFlowMMScfperDay, QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
                _qPropTE[FeedPropertyNames.Pressure].Parse(inputStream.Pressure, QUnitID.Pressure_Bars_absolute);
                _qPropTE[FeedPropertyNames.Temperature].Parse(inputStream.Temperature, QUnitID.Temperature_Degrees_Centigrade);
                _qPropTE[FeedPropertyNames.MolWeight].Parse(inputStream.TotalMW, QUnitID.Dimensionless_Dimensionless);
                _qPropTE[FeedPropertyNames.H2S].Parse(inputStream.H2Sppm, QUnitID.Gas_concentration_Parts_per_million);
                _qPropTE[FeedPropertyNames.CO2].Parse(inputStream.CO2Percentage, QUnitID.Gas_concentration_Percentage);
                _qPropTE[FeedPropertyNames.SG].Parse(inputStream.LiquidDensity, QUnitID.Liquid_density_Kilograms_per_cubic_metre);
            }
            // The adapter's process value is added to the property set whether or not a stream
            // exists.
            _qPropTE.AddQValueByRef(Adapter.Process);
        }
        /// <summary>
        /// Loads the fields from the property set in fixed units. A NaN flow becomes 0, so the
        /// selection and sizing that follow see zero flow rather than NaN. The other values are
        /// taken as returned.
        /// </summary>
        private void RetreiveQValues() {
            double? flow = _qPropTE[FeedPropertyNames.Flow].ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
            _flow = double.IsNaN(flow.Value) ? 0 : flow.Value;
            _temperature = _qPropTE[FeedPropertyNames.Temperature].ToDouble(QUnitID.Temperature_Degrees_Centigrade);
            _pressure = _qPropTE[FeedPropertyNames.Pressure].ToDouble(QUnitID.Pressure_Bars_absolute);
            _CO2Content = _qPropTE[FeedPropertyNames.CO2].ToDouble(QUnitID.Gas_concentration_Percentage);
            _H2SContent = _qPropTE[FeedPropertyNames.H2S].ToDouble(QUnitID.Gas_concentration_Parts_per_million);
            _molWeight = _qPropTE[FeedPropertyNames.MolWeight].ToDouble(QUnitID.Dimensionless_Dimensionless);
            // The process read here comes before SetDefaultProcess runs, which is why Calculate
            // reads it again afterwards.
            _process = (SulphurRemovalProcess)_qPropTE[PropertyName.Process].ToInt();
            Normalize(ref _CO2Content, ref _H2SContent);
        }
        /// <summary>
        /// Rescales CO2 (percent) and H2S (ppm) when their mole fractions sum above 1. The larger
        /// fraction becomes its share of the sum and the smaller becomes the remainder. Example:
        /// 95% CO2 and 100,000 ppm H2S sum to 1.05, giving 90.48% CO2 and about 95,238 ppm H2S.
        /// Sums of 1 or less are left unchanged.
        /// </summary>
        private void Normalize(ref double CO2Percent, ref double H2Sppm) {
            double co2Frac = CO2Percent / 100.0;
            double h2sFrac = H2Sppm / 1000000.0;
            if (co2Frac + h2sFrac > 1.0) {
                // normalise the two so their sum is 100%
                double max = Math.Max(co2Frac, h2sFrac);
                double min = Math.Min(co2Frac, h2sFrac);
                max /= (max + min);
                min = 1.0 - max;
                // When the two fractions are equal, this test is false and H2S takes max. Both
                // come out as 0.5 in that case, so the result is the same.
                if (co2Frac > h2sFrac) {
                    co2Frac = max;
                    h2sFrac = min;
                }
                else {
                    h2sFrac = max;
                    co2Frac = min;
                }
                CO2Percent = co2Frac * 100.0;
                H2Sppm = h2sFrac * 1000000.0;
            }
        }

        /// <summary>
        /// Sizes the units for the current _process from the fields and writes weights, areas,
        /// production, plant selection and recovery. It needs RetreiveQValues and the process
        /// selection to have run first.
        /// </summary>
        private void CalculateSizing() {
            ResetSizes();

            // Gas properties, the design pressure and the actual flow are all evaluated at this
            // fixed value, not at the feed pressure held in _pressure.
            double designPressureMPa = 4.0;
            double temperatureDegC = _temperature;
            double designPressure_BarGauge = GasProcessing.DesignPressure(designPressureMPa);
            // H2S mole percent. For sizing it is clamped to 20–90%, so 5,000 ppm (0.5%) is sized
            // as if it were 20%.
            double h2sPcnt = _H2SContent / 1e6 * 100;
            double sulphurConcentration = 0.0;
            if (h2sPcnt > 90) {
                sulphurConcentration = 90;
            }
            else if (h2sPcnt < 20) {
                sulphurConcentration = 20;
            }
            else {
                sulphurConcentration = h2sPcnt;
            }
            sulphurConcentration /= 100.0;
            // Example: 10 MMscf/day at the clamped 0.2 gives about 76.66 tonnes per day of sulphur
            // for sizing.
            double sulphurTePerDay = SulphurMassFlowrate_teday(_flow, sulphurConcentration);
            // At a fraction of 0.2 the factor is about 2.394. At 0.9 it is about 0.995, which the
            // floor below raises to 1.0, so leaner gas always sizes larger.
            double sulphurConcentrationFactor = Math.Sqrt(0.97017 + 1.8388 * Math.Pow(Math.Log(sulphurConcentration), 2.0));
            if (sulphurConcentrationFactor < 1.0) {
                sulphurConcentrationFactor = 1.0;
            }

            if (IsScrubberRequired(_process)) {
                double standardFlowMMSCFperD = _flow;
                // Density and compressibility take CO2 and H2S as fractions. Both use the same
                // fixed pressure as the flow conversion.
                double gasDensity_kgPerM3 = GasHCDensity.Calculate(_molWeight, _temperature, designPressureMPa, _CO2Content / 100.0, 0.0, _H2SContent / 1e6);
                double gasCompressibilityFactor = GasHCCompressibility.Calculate(_molWeight, _temperature, designPressureMPa, _CO2Content / 100.0, 0.0, _H2SContent / 1e6);
                // The converted flow is multiplied by 1e6, divided by 3.28 cubed and by 86,400
                // seconds, and passed to the scrubber sizing as cubic metres per second.
                double flow_m3PerS = (GasVolumetricFlow.ConvertStandardToActual(standardFlowMMSCFperD, temperatureDegC, designPressureMPa, gasCompressibilityFactor) * 1e6 / Math.Pow(3.28, 3.0) / 24.0 / 60.0 / 60.0);
                double liquidDensity_kgPerM3 = 998.0;
                SizeScrubber(flow_m3PerS, liquidDensity_kgPerM3, gasDensity_kgPerM3, designPressure_BarGauge);
            }
            // Claus and tail gas sizing both use the clamped sulphur rate and factor. Any process
            // code outside the enum cases throws here, after the scrubber has already been sized.
            switch (_process) {
                case SulphurRemovalProcess.Incineration:
                    SizeIncinerator(sulphurTePerDay, sulphurConcentrationFactor);
                    break;
                case SulphurRemovalProcess.Claus:
                    SizeClaus(sulphurTePerDay, sulphurConcentrationFactor);
                    break;
                case SulphurRemovalProcess.ClausAndTailGas:
                    SizeClaus(sulphurTePerDay, sulphurConcentrationFactor);
                    SizeTailGasUnit(sulphurTePerDay, sulphurConcentrationFactor);
                    break;
                case SulphurRemovalProcess.TailGasUnitOnly:
                    SizeTailGasUnit(sulphurTePerDay, sulphurConcentrationFactor);
                    break;
                case SulphurRemovalProcess.None:
                    break;
                default:
                    throw new ApplicationException("Unknown sulphur recovery unit operation.");
            }
            // Must follow the unit sizing, because it reads back the scrubber and Claus results
            // just written.
            SumSulphurRemovalItems();
            _qPropTE.Items(PropertyName.SulphurRemovalTotalPower).Parse(0.0, QUnitID.Mechanical_power_Kilowatts);
            double overallRecovery = GetRemovalPercentage(_process);
            // Production uses the H2S percent clamped only to 0–100, not the 20–90 sizing range.
            // Example: 50,000 ppm at 10 MMscf/day gives about 19.17 tonnes per day, and at 99.5%
            // recovery about 19.07.
            double pcnt = Math.Max(0.0, Math.Min(100.0, h2sPcnt)) / 100.0;
            double SulphurProductionQuantity = SulphurMassFlowrate_teday(_flow, pcnt) * overallRecovery / 100;
            _qPropTE[PropertyName.SulphurProductionQuantity].Parse(SulphurProductionQuantity, QUnitID.Mass_per_time_tonne_per_day);
            double sulphurProduction = _qPropTE[PropertyName.SulphurProductionQuantity].ToDouble(QUnitID.Mass_per_time_tonne_per_day);
            // A plant is selected only above 5 tonnes per day. Incineration recovers 0%, so it
            // never selects one.
            _qPropTE[PropertyName.SulphurPlantSelection].Parse(sulphurProduction > 5);
            bool hasPlant = _qPropTE[PropertyName.SulphurPlantSelection].ToBoolean();
            QValue process = _qPropTE[PropertyName.SulphurPlantProcessText];
            if (hasPlant) {
                process.Parse("Solidification / road export");
            }
            else {
                process.ResetToNull();
            }
            _qPropTE[PropertyName.Capacity].Parse(_flow, QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
            _qPropTE[PropertyName.TrainsXCapPerTrain].Parse("1 x 100%");
            _qPropTE[PropertyName.SulphurRemovalPercentage].Parse(overallRecovery, QUnitID.Dimensionless_Dimensionless);
        }
        /// <summary>
        /// Converts a standard gas flow and an H2S mole fraction into tonnes per day of sulphur.
        /// The result scales linearly with both inputs, and a zero flow or fraction gives 0.
        /// </summary>
        private double SulphurMassFlowrate_teday(double gasFlow_MMscfday, double h2sMolFraction_frac) {
            return h2sMolFraction_frac * gasFlow_MMscfday * 1e6 / 379.48 * 32.066 / 2204.62;
        }

        /// <summary>
        /// The inlet scrubber is sized and counted for Incineration, Claus and ClausAndTailGas. For
        /// None and TailGasUnitOnly it is not. An unlisted code throws, which stops both
        /// CalculateSizing and SumSulphurRemovalItems.
        /// </summary>
        private bool IsScrubberRequired(SulphurRemovalProcess process) {
            bool res = false;
            switch(process){
                case SulphurRemovalProcess.Incineration:
                case SulphurRemovalProcess.Claus:
                case SulphurRemovalProcess.ClausAndTailGas:
                    res=true;
                    break;
                case SulphurRemovalProcess.None:
                case SulphurRemovalProcess.TailGasUnitOnly:
                    res=false;
                    break;
                default:
                    throw new ApplicationException("Unknown sulphur removal process for determining scrubber.");

            }
            return res;
        }
        
        /// <summary>
        /// With zero actual flow the vessel calculation is skipped and zero weight and area are
        /// stored. The practical minimum and maximum it returns are not kept.
        /// </summary>
        private void SizeScrubber(double actualFlowm3PerS, double liquidDensitykgPerm3, double gasDensitykgPerM3, double designPressureBar) {
            double area = 0.0;
            double weight = 0.0;
            if (actualFlowm3PerS != 0) {
                double MinPractical;
                double MaxPractical;
                weight = GasProcessing.VesselWeight(actualFlowm3PerS, liquidDensitykgPerm3, gasDensitykgPerM3, designPressureBar, out MinPractical, out MaxPractical, out area);                
            }
            _qPropTE.Items(PropertyName.ClausInletScrubberWeight).Parse(weight, QUnitID.Mass_Pounds);
            _qPropTE.Items(PropertyName.ClausInletScrubberArea).Parse(area, QUnitID.Area_Square_foot);
        }
        
        /// <summary>
        /// Derived from the Claus sizing: a quarter of the Claus weight with a floor of 5, and a
        /// fifth of the Claus area. With no sulphur flow, both are left at zero.
        /// </summary>
        private void SizeIncinerator(double sulphurTePerDay, double sulphurConcentrationFactor) {
            double weight = 0.0;
            double area = 0.0;
            if (sulphurTePerDay != 0) {
                weight = CalculateClausWeightTe(sulphurTePerDay, sulphurConcentrationFactor) * 0.25;
                weight = Math.Max(weight, 5.0); //incinerator minimum weight is 5 Te
                area = CalculateClausAreaM2(sulphurTePerDay, sulphurConcentrationFactor) * 0.2;
            }
            _qPropTE.Items(PropertyName.IncineratorUnitWeight).Parse(weight, QUnitID.Mass_Pounds);
            _qPropTE.Items(PropertyName.IncineratorUnitArea).Parse(area, QUnitID.Area_Square_foot);
        }

        /// <summary>
        /// Unlike the incinerator, there is no zero-flow guard. With zero sulphur, the weight is 0
        /// but the area is still the constant 57.8.
        /// </summary>
        private void SizeClaus(double sulphurTePerDay, double sulphurConcentrationFactor) {
            double weight = CalculateClausWeightTe(sulphurTePerDay, sulphurConcentrationFactor);
            double area = CalculateClausAreaM2(sulphurTePerDay, sulphurConcentrationFactor);
            _qPropTE.Items(PropertyName.ClausUnitWeight).Parse(weight, QUnitID.Mass_Pounds);
            _qPropTE.Items(PropertyName.ClausUnitArea).Parse(area, QUnitID.Area_Square_foot);
        }
        
        /// <summary>
        /// The tail gas unit is taken as 70% of the Claus weight and 60% of the Claus area for the
        /// same sulphur rate.
        /// </summary>
        private void SizeTailGasUnit(double sulphurTePerDay, double sulphurConcentrationFactor) {
            double clausWeight = CalculateClausWeightTe(sulphurTePerDay, sulphurConcentrationFactor); 
            double clausArea = CalculateClausAreaM2(sulphurTePerDay, sulphurConcentrationFactor); 
            double weight = clausWeight * 0.7; 
            double area = clausArea * 0.6; 
            _qPropTE.Items(PropertyName.TailGasUnitWeight).Parse(weight, QUnitID.Mass_Pounds);
            _qPropTE.Items(PropertyName.TailGasUnitArea).Parse(area, QUnitID.Area_Square_foot);
        }
        /// <summary>
        /// Example: 76.66 tonnes per day with a factor of 2.394 gives about 8.33 × 11.97 × 2.394 ≈
        /// 238.7.
        /// </summary>
        private double CalculateClausWeightTe(double sulphurTePerDay, double sulphurConcentrationFactor) {
            return sulphurConcentrationFactor * 8.33 * Math.Pow(sulphurTePerDay, 0.572);
        }
        /// <summary>
        /// Example: 76.66 tonnes per day with a factor of 2.394 gives 57.8 + 120.7 × 8.756 × 2.394
        /// ≈ 2588.
        /// </summary>
        private double CalculateClausAreaM2(double sulphurTePerDay, double sulphurConcentrationFactor) {
            return 57.8 + 120.7 * Math.Pow(sulphurTePerDay, 0.5) * sulphurConcentrationFactor;
        }
        /// <summary>
        /// Builds the total weight and area from the stored results. For Claus and ClausAndTailGas
        /// it adds the scrubber and Claus unit. For Incineration it takes the scrubber alone.
        /// TailGasUnitOnly and None leave zero.
        /// </summary>
        private void SumSulphurRemovalItems() {
            double scrubberWeight = 0.0;
            double scrubberArea = 0.0;
            double weight = 0.0;
            double area = 0.0;
            if (IsScrubberRequired(_process))
            {
                scrubberWeight = _qPropTE.Items(PropertyName.ClausInletScrubberWeight).ToDouble(QUnitID.Mass_Pounds);
                scrubberArea = _qPropTE.Items(PropertyName.ClausInletScrubberArea).ToDouble(QUnitID.Area_Square_foot);
            }
            switch (_process)
            {
                case SulphurRemovalProcess.Incineration:
                    weight = scrubberWeight;
                    area = scrubberArea;
                    break;
                case SulphurRemovalProcess.Claus:
                case SulphurRemovalProcess.ClausAndTailGas:
                    double clausWeight=_qPropTE.Items(PropertyName.ClausUnitWeight).ToDouble(QUnitID.Mass_Pounds);
                    double clausArea=_qPropTE.Items(PropertyName.ClausUnitArea).ToDouble(QUnitID.Area_Square_foot);
                    weight =  clausWeight + scrubberWeight; 
                    area =  clausArea + scrubberArea;
                    break;
                case SulphurRemovalProcess.TailGasUnitOnly:
                case SulphurRemovalProcess.None:
                    break;
                default:
                    throw new ApplicationException("Unknown sulphur removal process for summing weights.");
            }
            _qPropTE.Items(PropertyName.SulphurRemovalWeight).Parse(weight, QUnitID.Mass_Pounds);
            _qPropTE.Items(PropertyName.SulphurRemovalArea).Parse(area, QUnitID.Area_Square_foot);
        }

        /// <summary>
        /// The recovery percentage used to scale production and stored as SulphurRemovalPercentage.
        /// None, Incineration and any unlisted code give 0.
        /// </summary>
        private double GetRemovalPercentage(SulphurRemovalProcess removalProcess)
        {
            switch (removalProcess)
            {
                case SulphurRemovalProcess.Incineration:
                    return 0.0;
                case SulphurRemovalProcess.Claus:
                    return 95.0;
                case SulphurRemovalProcess.ClausAndTailGas:
                case SulphurRemovalProcess.TailGasUnitOnly:
                    return 99.5;
                default:
                    return 0.0;
            }
        }

        /// <summary>
        /// Returns null unless the last calculation selected a plant. Otherwise it builds a new
        /// SulphurPlant on each read, from the production stored in tonnes per day.
        /// </summary>
        public RalnoTo.Questor.Domain.Component.SulphurHandling.SulphurPlant Plant {
            get {
                if (!_qPropTE[PropertyName.SulphurPlantSelection].ToBoolean()) {
                    return null;
                }
                return new RalnoTo.Questor.Domain.Component.SulphurHandling.SulphurPlant(_qPropTE[PropertyName.SulphurProductionQuantity].ToDouble(QUnitID.Mass_per_time_tonne_per_day));
            }
        }

        #region IQTechnicalEngine
        
        /// <summary>
        /// Gives outside code direct access to the shared property set. Replacing it through the
        /// setter swaps the set that every lookup in this class reads and writes.
        /// </summary>
        QProperties IQTechnicalEngine.Properties { 
            get { return _qPropTE; } 
            set { _qPropTE = value; } 
        }

        /// <summary>
        /// The order matters: copy feed values, load the fields, choose and store the process,
        /// re-read it, then size. Without the re-read, sizing would use the process read before the
        /// new choice was stored.
        /// </summary>
        void IQTechnicalEngine.Calculate() {
            if (Adapter != null) {
                CopyAdapterValues();
            }
            RetreiveQValues();
            SetDefaultProcess();
            _process = (SulphurRemovalProcess)_qPropTE[PropertyName.Process].ToInt();
            CalculateSizing();
        }
        /// <summary>
        /// Every call runs a full calculation, whatever value is passed in. It returns the process,
        /// the production quantity and the plant selection, the values a calculation can change
        /// through the process choice.
        /// </summary>
        public QValueList Recalculate(QValue ValueToRecalculate) {
            IQTechnicalEngine tethis = this as IQTechnicalEngine;
            tethis.Calculate();
            return new QValueList(new QValue[] { _qPropTE[PropertyName.Process], _qPropTE[PropertyName.SulphurProductionQuantity], _qPropTE[PropertyName.SulphurPlantSelection] });
        }
        #endregion IQTechnicalEngine

        /// <summary>
        /// Keys under which ResetProperties creates each value and the other methods look it up, so
        /// each string must stay unique within the property set.
        /// </summary>
        public static class PropertyName {
            public const string Process = "SulpurRemovalProcess";
            public const string Offshore = "Offshore";
            public const string Spec = "Spec";
            public const string ClausInletScrubberWeight = "ClausInletScrubberWeight";
            public const string ClausInletScrubberArea = "ClausInletScrubberArea";
            public const string ClausUnitWeight = "ClausUnitWeight";
            public const string ClausUnitArea = "ClausUnitArea";
            public const string TailGasUnitWeight = "TailGasUnitWeight";
            public const string TailGasUnitArea = "TailGasUnitArea";
            public const string IncineratorUnitWeight = "IncineratorUnitWeight";
            public const string IncineratorUnitArea = "IncineratorUnitArea";
            public const string SulphurRemovalWeight = "SulphurRemovalWeight";
            public const string SulphurRemovalArea = "SulphurRemovalArea";
            public const string SulphurRemovalTotalPower = "SulphurRemovalTotalPower";
            public const string SulphurProductionQuantity = "SulphurProductionQuantity";
            public const string SulphurPlantSelection = "SulphurPlantSelection";
            public const string SulphurPlantProcessText = "SulphurPlantProcessText";
            public const string Capacity = "Capacity";
            public const string TrainsXCapPerTrain = "TrainsXCapPerTrain";
            public const string SulphurRemovalPercentage = "SulphurRemovalPercentage";
        }
        
    }
}
