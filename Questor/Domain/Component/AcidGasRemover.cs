/*
 * Sizes an acid gas removal (sweetening) unit for a gas stream and exposes its outlet gas and
 * removed acid gas streams. Calculate drives a fixed sequence: it links the adapter's option
 * values into this engine's property set, runs the CO2 membrane stage, and copies the inlet
 * stream's conditions into properties. It then decides whether a conventional stage is needed,
 * flashes the streams, and reads the properties back into fields with the flow scaled to one
 * train. Finally it picks a sweetening process and estimates weights, plot areas, power and
 * reboiler duty from correlations. The private fields are the shared state those steps pass along,
 * so they must run in that order.
 */
using System;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical;
using RalnoTo.Questor.QuestorShared;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Acts both as a sub-component bound to an IAcidGasAdapter and as a technical engine whose
    /// inputs and results live in the _qPropTE property set. A CO2 membrane stage sits ahead of an
    /// optional conventional solvent or zinc oxide stage.
    /// </summary>
    public class AcidGasRemover : QFieldDevSubComponent, IQTechnicalEngine
    {
        #region fields

        /// <summary>
        /// Created once in the constructor and never replaced, so the null checks on it in the
        /// properties below always see an instance.
        /// </summary>
        private readonly CO2Membrane _co2Membrane;
        /// <summary>
        /// Treated gas from the conventional stage. Flash sets it, and ZeroThisComponent replaces
        /// it with a copy of the inlet when calculation fails.
        /// </summary>
        private QStream _conventionalOutputStream;
        /// <summary>
        /// Acid gas taken out by the conventional stage, already flashed at its own temperature by
        /// Flash.
        /// </summary>
        private QStream _conventionalAcidGasStream;

        /// <summary>
        /// Also exposed through Adapter; the constructor sets it only when a non-null adapter is
        /// passed.
        /// </summary>
        private IAcidGasAdapter _adapter;

        /// <summary>
        /// Packed for offshore and tray for onshore, set by SetDefauts before any contactor or
        /// stripper sizing reads it.
        /// </summary>
        private Column _column;
        /// <summary>
        /// After RetreiveQValues this holds the flow of one train in MMscf/d, not the whole inlet
        /// flow held by the "Flow" property.
        /// </summary>
        private double _flow;
        private double _temperature;
        private double _pressure;
        /// <summary>
        /// CO2 content in percent and H2S content in ppm, matching the units the "CO2" and "H2S"
        /// properties are read in.
        /// </summary>
        private double _CO2Content;
        private double _H2SContent;
        private double _molWeight;
        /// <summary>
        /// Target CO2 percent and H2S ppm left in the treated gas, copied from the CO2LeftPercent
        /// and H2SLeftppm properties.
        /// </summary>
        private double _CO2Left;
        private double _H2SLeft;
        /// <summary>
        /// Train count as a double, taken from the NumberOfTrains property, which RetreiveQValues
        /// recalculates on every run.
        /// </summary>
        private double _trains;
        private AcidGasRemovalProcess _process;
        /// <summary>
        /// Initialised true and tested by CalculateWeights and CalculateContactorWeight to add
        /// inlet scrubber weight and choose the contactor height allowance.
        /// </summary>
        private bool _scrubber = true;
        private bool _offshore;
        /// <summary>
        /// The weight fields below are filled by the sizing methods, summed into the weight
        /// properties, and zeroed by ResetWeights before each sizing.
        /// </summary>
        private double _scrubberWeight;
        private double _contactorWeight;
        /// <summary>
        /// Written by CalculateContactorWeight and read by CalculateAmineRegenerator through its
        /// arguments, so the contactor must be sized first.
        /// </summary>
        private double _contactorHeight;
        private double _contactorDiameter;
        private double _AGRegenWeight;
        private double _zincOxideBedWeight;
        private double _zincOxideVesselWeight;
        private double _zincOxideHeight;
        /// <summary>
        /// Power in kW summed by CalculateAmineRegenerator. It is reset to zero in Calculate, so
        /// the zinc oxide path, which never sets it, reports zero power.
        /// </summary>
        private double _powerRequirement;
        private GasProcessingConcepts _spec;


        #endregion fields

        #region property name definitions

        /// <summary>
        /// Keys into the engine property set. ConventionalSelection and the CO2 membrane selection,
        /// spec and process keys are not created by ResetProperties; Calculate adds those from the
        /// adapter by reference.
        /// </summary>
        public static class PropertyName
        {
            public const string ConventionalSelection = "ConventionalSelection";
            public const string H2SLeftppm = "H2SLeftppm";
            public const string CO2LeftPercent = "CO2LeftPercent";
            public const string Process = "AcidGasRemovalProcess";
            public const string NumberOfTrains = "AcidGasRemovalTrains";
            public const string DesignCapPerTrain = "AcidGasDesignCapPerTrain";
            public const string TrainsXCapPerTrain = "AcidGasTrainsXCapPerTrain";
            public const string Offshore = "Offshore";
            public const string AmineWeight = "AmineWeight";
            public const string ZincOxideBedWeight = "ZincOxideBedWeight";
            public const string SweeteningInletScrubberArea = "SweeteningInletScrubberArea";
            public const string SweeteningContactorArea = "SweeteningContactorArea";
            public const string SweeteningRegenerationArea = "SweeteningRegenerationArea";
            public const string ZincOxideVesselWeight = "ZincOxideVesselWeight";
            public const string ZincOxideVesselArea = "ZincOxideVesselArea";
            public const string ZincOxideOutletArea = "ZincOxideOutletArea";
            public const string Power = "Power";
            public const string Spec = "Spec";
            public const string CO2MembraneSelection = "CO2MembraneSelection";
            public const string CO2MembraneSpec = "CO2MembraneSpec";
            public const string CO2MembraneProcess = "CO2MembraneProcess";
            public const string CO2MembranePreTreatCount = "CO2MembranePreTreatCount";
            public const string CO2MembranePreTreatWeight = "CO2MembranePreTreatWeight";
            public const string CO2MembraneWeight = "CO2MembraneWeight";
            public const string CO2MembraneArea = "CO2MembraneArea";
        }

        #endregion property name definitions

        /// <summary>
        /// Gives the CO2 membrane its inputs by forwarding to the owning remover's adapter and
        /// property set. Each read is live, so the membrane always sees current values rather than
        /// a snapshot taken at construction.
        /// </summary>
        private class CO2MembraneAdapter : ICO2MembraneAdapter
        {
            private AcidGasRemover _agr;

            public CO2MembraneAdapter(AcidGasRemover agr)
            {
                _agr = agr;
            }
            
            /// <summary>
            /// The membrane treats the raw adapter inlet; the conventional stage may then treat the
            /// membrane's output.
            /// </summary>
            QStream ICO2MembraneAdapter.InputStream
            {
                get
                {
                    return _agr.Adapter.InputStream;
                }
            }

            /// <summary>
            /// The CO2 target comes from the adapter's gas processing concept, not from this unit's
            /// CO2LeftPercent property.
            /// </summary>
            double ICO2MembraneAdapter.RequiredCO2Content_pct
            {
                get
                {
                    return GasProcessingConceptSelector.GetCO2Spec_pct(_agr.Adapter.Concept);
                }
            }

            /// <summary>
            /// The property getters below hand the membrane the same QValue objects stored under
            /// the remover's keys, so values the membrane writes appear in the remover's
            /// properties.
            /// </summary>
            QValue ICO2MembraneAdapter.SelectionProperty
            {
                get
                {
                    return ((IQTechnicalEngine)_agr).Properties[PropertyName.CO2MembraneSelection];
                }
            }

            QValue ICO2MembraneAdapter.SpecProperty
            {
                get
                {
                    return ((IQTechnicalEngine)_agr).Properties[PropertyName.CO2MembraneSpec];
                }
            }

            QValue ICO2MembraneAdapter.ProcessProperty
            {
                get
                {
                    return ((IQTechnicalEngine)_agr).Properties[PropertyName.CO2MembraneProcess];
                }
            }

            QValue ICO2MembraneAdapter.PreTreatmentCountProperty
            {
                get
                {
                    return ((IQTechnicalEngine)_agr).Properties[PropertyName.CO2MembranePreTreatCount];
                }
            }

            QValue ICO2MembraneAdapter.PreTreatmentWeightProperty
            {
                get
                {
                    return ((IQTechnicalEngine)_agr).Properties[PropertyName.CO2MembranePreTreatWeight];
                }
            }

            QValue ICO2MembraneAdapter.MembraneWeightProperty
            {
                get
                {
                    return ((IQTechnicalEngine)_agr).Properties[PropertyName.CO2MembraneWeight];
                }
            }

            QValue ICO2MembraneAdapter.TotalSystemAreaProperty
            {
                get
                {
                    return ((IQTechnicalEngine)_agr).Properties[PropertyName.CO2MembraneArea];
                }
            }

            HeatExchanger.HeatExchangerType ICO2MembraneAdapter.TwoStageCompressionCoolerType
            {
                get
                {
                    return _agr.Adapter.GasCompressionCoolerType;
                }
            }

            /// <summary>
            /// Coolant is assumed to enter two degrees Celsius below the adapter's ambient
            /// temperature.
            /// </summary>
            double ICO2MembraneAdapter.CoolantInletTemperature_degC
            {
                get
                {
                    return _agr.Adapter.AmbientTemperature_degC - 2.0;
                }
            }

            double ICO2MembraneAdapter.AmbientTemperature_degC
            {
                get
                {
                    return _agr.Adapter.AmbientTemperature_degC;
                }
            }

            /// <summary>
            /// Maps the adapter's Offshore flag to the two-valued location the membrane expects.
            /// </summary>
            DevelopmentLocation ICO2MembraneAdapter.Location
            {
                get 
                {
                    if (_agr.Adapter.Offshore)
                    {
                        return DevelopmentLocation.Offshore;
                    }
                    return DevelopmentLocation.Onshore;
                }
            }

            bool ICO2MembraneAdapter.PreferElectricDriver
            {
                get
                {
                    return _agr.Adapter.PreferElectricDriver;
                }
            }
        }

        #region initial constructor and various get & sets

        /// <summary>
        /// The membrane adapter captures this instance before ResetProperties runs, which is safe
        /// because it reads properties only when the membrane asks for them.
        /// </summary>
        public AcidGasRemover(string Name, IAcidGasAdapter adap)
            : base(Name, adap)
        {
            var agrAdapter = new AcidGasRemover.CO2MembraneAdapter(this);
            _co2Membrane = new CO2Membrane(agrAdapter);

            // Creates every property this engine owns and gives each a default, so Calculate can
            // read them before any user input arrives.
            ResetProperties();

            // With a null adapter, _adapter stays unset and the adapter-dependent steps in
            // Calculate are skipped by their null checks.
            if (adap != null)
            {
                adap.ChildComponent = this;
                _adapter = adap;
            }
        }

        /// <summary>
        /// Declares each property with its type and unit category, then parses a starting value.
        /// For example, CO2 left defaults to 0.5 percent and H2S left to 5 ppm, while the inlet
        /// defaults are 20 MMscf/d, 20 °C, 80 bara, 5 percent CO2, 100 ppm H2S and a mol weight of
        /// 24.
        /// </summary>
        private void ResetProperties()
        {
            QProperties properties = ((IQTechnicalEngine)this).Properties;

            // These two targets are what CalculateConventionalProcessSelection compares the inlet
            // against to decide whether the conventional stage is used.
            properties.CreateProperty(PropertyName.CO2LeftPercent, QValueType.Real, QUnitCategoryID.GasConcentrationCO2);
            properties.CreateProperty(PropertyName.H2SLeftppm, QValueType.Real, QUnitCategoryID.GasConcentrationH2S);
            properties.CreateProperty(PropertyName.NumberOfTrains, QValueType.Integer, QUnitCategoryID.Dimensionless);
            properties.CreateProperty(PropertyName.DesignCapPerTrain, QValueType.Real, QUnitCategoryID.Dimensionless);
            // Option values are the AcidGasRemovalProcess integers, so Process can be cast
            // straight back to the enum when read.
            properties.CreateProperty(PropertyName.Process, new QValueEnumOption[]{
                    new QValueEnumOption((int)AcidGasRemovalProcess.None, "None"),
                    new QValueEnumOption((int)AcidGasRemovalProcess.AmineMEA, "Amine MEA"),
                    new QValueEnumOption((int)AcidGasRemovalProcess.AmineDEA, "Amine DEA"),
                    new QValueEnumOption((int)AcidGasRemovalProcess.AmineMDEA, "Amine MDEA"),
                    new QValueEnumOption((int)AcidGasRemovalProcess.Selexol, "Selexol"),
                    new QValueEnumOption((int)AcidGasRemovalProcess.Sulfinol, "Sulfinol"),                
                    new QValueEnumOption((int)AcidGasRemovalProcess.ZincOxide, "Zinc oxide"),
                });

            properties.CreateProperty(PropertyName.Offshore, QValueType.Boolean, QUnitCategoryID.Dimensionless);

            // These inlet condition properties are overwritten from the inlet stream by
            // CopyAdapterValues on each run with an adapter.
            properties.CreateProperty("Flow", QValueType.Real, QUnitCategoryID.GasStandardFlow);
            properties.CreateProperty("Temperature", QValueType.Real, QUnitCategoryID.Temperature);
            properties.CreateProperty("Pressure", QValueType.Real, QUnitCategoryID.Pressure);
            properties.CreateProperty("CO2", QValueType.Real, QUnitCategoryID.GasConcentrationCO2);
            properties.CreateProperty("H2S", QValueType.Real, QUnitCategoryID.GasConcentrationH2S);
            properties.CreateProperty("MolWeight", QValueType.Real, QUnitCategoryID.Dimensionless);
            properties.CreateProperty("SG", QValueType.Real, QUnitCategoryID.DensityLiquid);

            //AGR - CO2 Membrane
            properties.CreateProperty(PropertyName.CO2MembranePreTreatCount, QValueType.Integer, QUnitCategoryID.Dimensionless);
            properties.CreateProperty(PropertyName.CO2MembranePreTreatWeight, QValueType.Real, QUnitCategoryID.MassLarge);
            properties.CreateProperty(PropertyName.CO2MembraneWeight, QValueType.Real, QUnitCategoryID.MassLarge);
            properties.CreateProperty(PropertyName.CO2MembraneArea, QValueType.Real, QUnitCategoryID.AreaMedium);

            //AGR - conventional
            properties.CreateProperty(PropertyName.AmineWeight, QValueType.Real, QUnitCategoryID.MassLarge);
            properties.CreateProperty(PropertyName.ZincOxideBedWeight, QValueType.Real, QUnitCategoryID.MassLarge);
            properties.CreateProperty(PropertyName.ZincOxideVesselWeight, QValueType.Real, QUnitCategoryID.MassLarge);            
            properties.CreateProperty(PropertyName.SweeteningInletScrubberArea, QValueType.Real, QUnitCategoryID.AreaMedium);
            properties.CreateProperty(PropertyName.SweeteningContactorArea, QValueType.Real, QUnitCategoryID.AreaMedium);
            properties.CreateProperty(PropertyName.SweeteningRegenerationArea, QValueType.Real, QUnitCategoryID.AreaMedium);
            properties.CreateProperty(PropertyName.ZincOxideVesselArea, QValueType.Real, QUnitCategoryID.AreaMedium);
            properties.CreateProperty(PropertyName.ZincOxideOutletArea, QValueType.Real, QUnitCategoryID.AreaMedium);

            // Spec offers seven concepts, while its description text below lists only the first
            // five.
            properties.CreateProperty(PropertyName.Spec, new QValueEnumOption[] {
                   new QValueEnumOption((int)GasProcessingConcepts.Pipeline, "Pipeline"),
                   new QValueEnumOption((int)GasProcessingConcepts.GasGrid, "Gas grid"),
                   new QValueEnumOption((int)GasProcessingConcepts.GasReinjection, "Gas reinjection"),
                   new QValueEnumOption((int)GasProcessingConcepts.CombinedGasAndCondensate, "Combined gas and condensate"),
                   new QValueEnumOption((int)GasProcessingConcepts.FlareFuel, "Flare fuel"),
                   new QValueEnumOption((int)GasProcessingConcepts.LNG, "LNG"),
                   new QValueEnumOption((int)GasProcessingConcepts.Industrial, "Industrial"),
            });
            properties.CreateProperty(PropertyName.Power, QValueType.Real, QUnitCategoryID.PowerLarge);


            // Every output weight, power and area starts at zero in a fixed unit, so readers get a
            // value before the first calculation.
            properties[PropertyName.CO2LeftPercent].Parse(0.5, QUnitID.Gas_concentration_Percentage);
            properties[PropertyName.H2SLeftppm].Parse(5, QUnitID.Gas_concentration_Parts_per_million);
            properties[PropertyName.NumberOfTrains].Parse(1, QUnitID.Dimensionless_Dimensionless);
            properties[PropertyName.DesignCapPerTrain].Parse(100.0, QUnitID.Dimensionless_Dimensionless);
            properties["Flow"].Parse(20, QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
            properties["Temperature"].Parse(20, QUnitID.Temperature_Degrees_Centigrade);
            properties["CO2"].Parse(5, QUnitID.Gas_concentration_Percentage);
            properties["H2S"].Parse(100, QUnitID.Gas_concentration_Parts_per_million);
            properties["MolWeight"].Parse(24, QUnitID.Dimensionless_Dimensionless);
            properties["Pressure"].Parse(80, QUnitID.Pressure_Bars_absolute);
            properties[PropertyName.Process].Parse((int)AcidGasRemovalProcess.None, QUnitID.Dimensionless_Dimensionless);
            // Description text shown with the enum property, giving the integer each process name
            // maps to.
            properties[PropertyName.Process].Description = "AmineMEA = 1\r\nAmineDEA = 2\r\nAmineMDEA = 3\r\nSelexol = 4\r\nSulfinol = 5\r\nZincOxide = 6";
            properties[PropertyName.Spec].Parse((int)GasProcessingConcepts.Pipeline);
            properties[PropertyName.Spec].Description = "Pipeline = 1\r\nGasGrid = 2\r\nGasReinjection = 3\r\nCombinedGasAndCondensate = 4\r\nFlareFuel = 5";
            properties[PropertyName.AmineWeight].Parse(0.0, QUnitID.Mass_Tonnes);
            properties[PropertyName.ZincOxideBedWeight].Parse(0.0, QUnitID.Mass_Tonnes);
            properties[PropertyName.ZincOxideVesselWeight].Parse(0.0, QUnitID.Mass_Tonnes);
            // Offshore starts true, which makes SetDefauts pick a packed column unless the adapter
            // says otherwise.
            properties[PropertyName.Offshore].Parse(true);
            properties[PropertyName.Power].Parse(0.0, QUnitID.Mechanical_power_Megawatts);
            properties[PropertyName.SweeteningInletScrubberArea].Parse(0.0, QUnitID.Area_Square_metre);
            properties[PropertyName.SweeteningContactorArea].Parse(0.0, QUnitID.Area_Square_metre);
            properties[PropertyName.SweeteningRegenerationArea].Parse(0.0, QUnitID.Area_Square_metre);
            properties[PropertyName.ZincOxideVesselArea].Parse(0.0, QUnitID.Area_Square_metre);
            properties[PropertyName.ZincOxideOutletArea].Parse(0.0, QUnitID.Area_Square_metre);
        }

        #endregion initial constructor and various get & sets

        #region Calculations from Domain Enginering


        /// <summary>
        /// Overwrites Process with the automatically selected process, so whatever Process held
        /// before is replaced on every calculation.
        /// </summary>
        private void SetDefaultProcess()
        {
            _qPropTE[PropertyName.Process].Parse((int)SelectSweeteningProcess());
        }

        /// <summary>
        /// Chooses a process from how far the inlet CO2 and H2S exceed their targets and from their
        /// partial pressures. It starts from Selexol, which is also the result when neither excess
        /// passes its threshold. With the defaults (5 percent CO2 against 0.5, 100 ppm H2S against
        /// 5) both excesses hold, CO2 is not below 5 and H2S is not below 100, so Sulfinol is
        /// chosen.
        /// </summary>
        private AcidGasRemovalProcess SelectSweeteningProcess()
        {
            AcidGasRemovalProcess returnValue = AcidGasRemovalProcess.Selexol;

            // CO2 counts as needing removal only when the excess is above 0.1 percentage points.
            // H2S counts only when its excess is above 1 ppm.
            bool greaterThanLevel = _CO2Content - _CO2Left > 0.1;
            bool greaterThanH2SLevel = _H2SContent - _H2SLeft > 1.0;

            if (greaterThanLevel || greaterThanH2SLevel)
            {
                // H2S-only case. The partial pressures in bar below are ppm divided by a million
                // times pressure; for example, 50 ppm at 80 bara gives 0.004, and a 5 ppm target
                // gives 0.0004.
                if (greaterThanH2SLevel && !greaterThanLevel)
                {
                    // mole absorbed is selective H2S absorption only

                    double molAbsorbed = _H2SContent / 1000000.0 * _pressure;
                    double molLeft = this._H2SLeft / 1000000.0 * this._pressure;

                    //zinc oxide option
                    if (RemovedH2SKgPerDay(_flow, _H2SContent, _H2SLeft) < 60.0
                        && _flow < 50)
                    {
                        // Example: a per-train flow of 20 MMscf/d removing 50 down to 5 ppm takes
                        // out about 36.6 kg/day, which is below 60 with flow below 50, so zinc
                        // oxide is chosen. At 100 MMscf/d the same removal is too large, and the
                        // amine rules below apply.
                        returnValue = AcidGasRemovalProcess.ZincOxide;
                    }
                    else
                    {
                        // Small absorbed partial pressures go to amine, with MDEA when the H2S
                        // target partial pressure is 0.02 bar or less. For example, 0.004 absorbed
                        // and 0.0004 left gives AmineMDEA.
                        if (molAbsorbed < 0.7 && molLeft > 0.02)
                        {
                            returnValue = AcidGasRemovalProcess.AmineDEA;
                        }
                        else if (molAbsorbed < 0.7 && molLeft <= 0.02)
                        {
                            returnValue = AcidGasRemovalProcess.AmineMDEA;
                        }
                        else if (molAbsorbed < 4.1)
                        {
                            returnValue = AcidGasRemovalProcess.Sulfinol;
                        }
                        else if (molLeft < 0.002)
                        {
                            returnValue = AcidGasRemovalProcess.Sulfinol;
                        }
                        else
                        {
                            returnValue = AcidGasRemovalProcess.Selexol;
                        }
                    }
                }
                else if (greaterThanLevel && !greaterThanH2SLevel)
                {
                    // mole absorbed is selective CO2 absorption only

                    double molAbsorbed = this._CO2Content / 100.0 * this._pressure;
                    // CO2-only case using percent divided by 100 times pressure. For example, 5
                    // percent at 80 bara gives 4 bar absorbed, which is below 7, so Sulfinol is
                    // chosen.
                    double molLeft = this._CO2Left / 100.0 * this._pressure;


                    if (molAbsorbed < 0.7)
                    {
                        returnValue = AcidGasRemovalProcess.AmineDEA;
                    }
                    else if (molAbsorbed < 7)
                    {
                        returnValue = AcidGasRemovalProcess.Sulfinol;
                    }
                    else if (molLeft < 0.14)
                    {
                        returnValue = AcidGasRemovalProcess.Sulfinol;
                    }
                    else
                    {
                        returnValue = AcidGasRemovalProcess.Selexol;
                    }
                }
                else if (_CO2Content < 2.0)
                {
                    // Both gases exceed their targets. From here the choice follows fixed bands of
                    // inlet CO2 percent and then inlet H2S ppm, not partial pressure.
                    if (_H2SContent < 50.0)
                    {
                        returnValue = AcidGasRemovalProcess.AmineMEA;
                    }
                    else
                    {
                        returnValue = AcidGasRemovalProcess.AmineDEA;
                    }
                }
                else if (_CO2Content < 5.0)
                {
                    if (_H2SContent < 50.0)
                    {
                        returnValue = AcidGasRemovalProcess.Selexol;
                    }
                    else
                    {
                        returnValue = AcidGasRemovalProcess.AmineMDEA;
                    }
                }
                else if (_H2SContent < 50.0)
                {
                    returnValue = AcidGasRemovalProcess.Selexol;
                }
                else if (_H2SContent < 100.0)
                {
                    returnValue = AcidGasRemovalProcess.AmineMDEA;
                }
                else
                {
                    returnValue = AcidGasRemovalProcess.Sulfinol;
                }
            }

            // Every branch yields a named process other than None.
            return returnValue;
        }

        /// <summary>
        /// Zeroes the sizing fields and the three weight properties so a new sizing or a failed run
        /// does not report weights left over from an earlier calculation.
        /// </summary>
        private void ResetWeights()
        {
            _zincOxideBedWeight = 0.0;
            _zincOxideVesselWeight = 0.0;
            _AGRegenWeight = 0.0;
            _contactorWeight = 0.0;
            _scrubberWeight = 0.0;

            _qPropTE[PropertyName.AmineWeight].Parse(0.0, QUnitID.Mass_Tonnes);
            _qPropTE[PropertyName.ZincOxideBedWeight].Parse(0.0, QUnitID.Mass_Tonnes);
            _qPropTE[PropertyName.ZincOxideVesselWeight].Parse(0.0, QUnitID.Mass_Tonnes);
        }

        /// <summary>
        /// Pushes the current inlet stream's flow, pressure, temperature, composition and density
        /// into the engine properties that RetreiveQValues reads next. Because
        /// ConventionalInputStream may be the membrane output, the CO2 membrane must already have
        /// been calculated.
        /// </summary>
        private void CopyAdapterValues()
        {
            _qPropTE["Flow"].Parse(ConventionalInputStream.GasEquivalentFlowMMScfperDay, QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
            _qPropTE["Pressure"].Parse(ConventionalInputStream.Pressure, QUnitID.Pressure_Bars_absolute);
            _qPropTE["Temperature"].Parse(ConventionalInputStream.Temperature, QUnitID.Temperature_Degrees_Centigrade);
            _qPropTE["MolWeight"].Parse(ConventionalInputStream.TotalMW);
            _qPropTE["H2S"].Parse(ConventionalInputStream.H2Sppm, QUnitID.Gas_concentration_Parts_per_million);
            _qPropTE["CO2"].Parse(ConventionalInputStream.CO2Percentage, QUnitID.Gas_concentration_Percentage);
            _qPropTE["SG"].Parse(ConventionalInputStream.LiquidDensity, QUnitID.Liquid_density_Kilograms_per_cubic_metre);
            // Offshore is taken from the adapter here, before SetDefauts uses it to choose the
            // column type.
            _qPropTE[PropertyName.Offshore].Parse(_adapter.Offshore);

            // Builds display text such as "2 x 50%" from the adapter's train count and per-train
            // capacity.
            _adapter.TrainsXCapPerTrain.Parse(_adapter.Trains.ToInt() + " x " + _adapter.DesignCapPerTrain.ToInt() + "%");

            // When the concept does not need CO2 removed in this unit, a CO2 target above the
            // inlet CO2 is lowered to the inlet value, so the target never asks for more CO2 than
            // is present.
            if (!GasProcessingConceptSelector.IsCO2RemovedInAgrByConcept(_adapter.Concept) && _adapter.CO2Left.ToDouble(QUnitID.Gas_concentration_Percentage) > ConventionalInputStream.CO2Percentage)
            {
                _adapter.CO2Left.Parse(ConventionalInputStream.CO2Percentage, QUnitID.Gas_concentration_Percentage);
            }          
        }

        /// <summary>
        /// Loads the fields used by the sizing methods from the properties and recalculates the
        /// train count and design capacity per train. It ends by cutting _flow to one train's
        /// share.
        /// </summary>
        private void RetreiveQValues()
        {
            _flow = _qPropTE["Flow"].ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day); // Convert from MMscf/day to MMscfd
            _temperature = _qPropTE["Temperature"].ToDouble(QUnitID.Temperature_Degrees_Centigrade);
            _pressure = _qPropTE["Pressure"].ToDouble(QUnitID.Pressure_Bars_absolute);
            _CO2Content = _qPropTE["CO2"].ToDouble(QUnitID.Gas_concentration_Percentage);
            _H2SContent = _qPropTE["H2S"].ToDouble(QUnitID.Gas_concentration_Parts_per_million);
            _molWeight = _qPropTE["MolWeight"].ToDouble();
            _offshore = _qPropTE[PropertyName.Offshore].ToBoolean();
            _CO2Left = _qPropTE[PropertyName.CO2LeftPercent].ToDouble(QUnitID.Gas_concentration_Percentage);
            _H2SLeft = _qPropTE[PropertyName.H2SLeftppm].ToDouble(QUnitID.Gas_concentration_Parts_per_million);
            // The train count is worked out with the process value held before SetDefaultProcess
            // runs, because that step comes after this method in Calculate.
            _process = (AcidGasRemovalProcess)_qPropTE[PropertyName.Process].ToInt();
            _qPropTE[PropertyName.NumberOfTrains].Parse(CalculateNumberOfTrains(_flow, _pressure, _process));
            // The per-train design capacity percent is derived from the train count and written
            // back, replacing any earlier value.
            int designCapPerTrain = GasProcessing.DesignCapacityPerTraining(_qPropTE[PropertyName.NumberOfTrains].ToInt());
            _qPropTE[PropertyName.DesignCapPerTrain].Parse(designCapPerTrain);
            _trains = _qPropTE[PropertyName.NumberOfTrains].ToDouble(QUnitID.Dimensionless_Dimensionless);
            _spec = (GasProcessingConcepts)_qPropTE[PropertyName.Spec].ToInt();

            int designCapacityPerTrain = _qPropTE[PropertyName.DesignCapPerTrain].ToInt();

            // _flow becomes flow × capacity ÷ 100. For example, 20 MMscf/d at 60 percent gives 12.
            // A capacity of zero makes the divisor infinite, so _flow becomes 0.
            if (_trains > 0)
            {
                _flow /= (100.0 / designCapacityPerTrain);
            }
        }

        /// <summary>
        /// Finds the design flow one train can handle from pressure, then takes the whole number
        /// part of 0.99 + flow ÷ design, with at least 1 and at most 100 trains. For example, a
        /// solvent unit at 40 bara has a design of about 361.6, so 400 MMscf/d gives 1.106 + 0.99 =
        /// 2.096, which means 2 trains. At 80 bara the design is about 328.8, so 20 MMscf/d gives 1
        /// train.
        /// </summary>
        private int CalculateNumberOfTrains(double FlowMMScfDay, double PressureBar, AcidGasRemovalProcess Process)
        {
            double design = 0;
            int returnValue = 0;
            try
            {
                if (Process == AcidGasRemovalProcess.ZincOxide)
                {
                    // Zinc oxide uses one of two pressure correlations split at 65 bara. At low
                    // pressure the second one can give a design of zero or less, and a
                    // non-positive design ends in the 1-train result.
                    if (PressureBar >= 65.0)
                    {
                        design = 280806.15 / (Math.Pow(PressureBar, 1.5)) - 15.550887;
                    }
                    else
                    {
                        design = 78.57942 * Math.Pow(PressureBar, 0.5) - 116.09881;
                    }
                }
                else
                {
                    // Solvent processes use a rising power law up to 60 bara and a falling curve
                    // above it.
                    if (PressureBar <= 60.0)
                    {
                        design = 54.5 * Math.Pow(PressureBar, 0.513);
                    }
                    else
                    {
                        design = Math.Pow(2059.4174 / (PressureBar + 33.56769), 2.0);
                    }
                }
                // Math.Truncate() rounds down
                returnValue = (int)Math.Max(1, Math.Truncate((decimal)(0.99 + FlowMMScfDay / design)));
            }
            catch
            {
                // The decimal conversion throws on an infinite or NaN ratio, such as when design
                // is exactly zero, and the catch turns that into a single train.
                returnValue = 1;
            }

            // Caps the count at 100 whether it came from the formula or the catch.
            returnValue = Math.Min(100, returnValue);

            return returnValue;
        }

        /// <summary>
        /// Picks the column type from the Offshore property. The contactor, stripper and minimum
        /// solvent rate calculations all depend on this choice.
        /// </summary>
        private void SetDefauts()
        {
            if (_qPropTE[PropertyName.Offshore].ToBoolean())
            {
                _column = Column.Packed;
            }
            else
            {
                _column = Column.Tray;
            }
        }

        /// <summary>
        /// Sizes the conventional stage for the chosen process and writes the weight, power and
        /// area properties. When the conventional stage is not selected, it sets those outputs to
        /// null and the regenerator duty to zero, and returns.
        /// </summary>
        private void CalculateWeights()
        {
            if (IsConventionalSelected == false)
            {
                _qPropTE[PropertyName.AmineWeight].ResetToNull();
                _qPropTE[PropertyName.ZincOxideBedWeight].ResetToNull();
                _qPropTE[PropertyName.ZincOxideVesselWeight].ResetToNull();
                _qPropTE[PropertyName.Power].ResetToNull();
                _qPropTE[PropertyName.SweeteningInletScrubberArea].ResetToNull();
                _qPropTE[PropertyName.SweeteningContactorArea].ResetToNull();
                _qPropTE[PropertyName.SweeteningRegenerationArea].ResetToNull();
                _qPropTE[PropertyName.ZincOxideVesselArea].ResetToNull();
                _qPropTE[PropertyName.ZincOxideOutletArea].ResetToNull();

                // Clearing the duty keeps HeatingMediumDutyMw from counting a regenerator that is
                // not in use.
                AmineRegeneratorDutyMw = 0.0;

                return;
            }

            double percentagePickup = 0;
            double solventDensity = 0;
            double circulationMass = 0;
            double materialFactor = 0;
            double amineSolutionRate = 0;

            // Runs after the not-selected check, so properties set to null there are not turned
            // back into zeros.
            ResetWeights();

            // Per-process constants. ZincOxide and None match no case and keep zeros, and zinc
            // oxide never reads them. They feed the blended liquid density after the switch; for
            // MEA that is 1000 × 0.838 + 1018 × 0.162, about 1002.9 kg/m3.
            switch (_process)
            {
                case AcidGasRemovalProcess.AmineMEA:
                    percentagePickup = 0.162;
                    solventDensity = 1018.0;
                    circulationMass = 61.0;
                    materialFactor = 0.35;
                    amineSolutionRate = 85.2;
                    break;
                case AcidGasRemovalProcess.AmineDEA:
                    percentagePickup = 0.29;
                    solventDensity = 1092;
                    circulationMass = 105;
                    materialFactor = 0.45;
                    amineSolutionRate = 73.6;
                    break;
                case AcidGasRemovalProcess.AmineMDEA:
                    percentagePickup = 0.27;
                    solventDensity = 1042;
                    circulationMass = 119;
                    materialFactor = 0.6;
                    amineSolutionRate = 92.9;
                    break;
                case AcidGasRemovalProcess.Selexol:
                    percentagePickup = 0.95;
                    solventDensity = 1031;
                    circulationMass = 280;
                    materialFactor = 0.99;
                    amineSolutionRate = 38.7;
                    break;
                case AcidGasRemovalProcess.Sulfinol:
                    percentagePickup = 0.5;
                    solventDensity = 1268;
                    circulationMass = 120;
                    materialFactor = 1.0;
                    amineSolutionRate = 86.0;
                    break;
            }

            // This is the integrated inlet gas pressure
            double lowPressure = GasProcessing.DesignPressure(_pressure);
            // This is the integrated liquid density
            double liquidDensity = (1000.0 * (1.0 - percentagePickup)) + (solventDensity * percentagePickup);
            // define compressibility for actual flow
            double compressibility = GasHCCompressibility.Calculate(_molWeight, _temperature, _pressure, CompressibilityCalculationType.MakogonMethod);
            // define density for actual flow
            double gasDensity = GasDensity.Calculate(_molWeight, _temperature, _pressure, compressibility);
            // Defines totatl actual flow of gas
            double actualFlow = _flow * Math.Pow(10.0, 6.0) * _molWeight / (7.229358864000002E+07 * gasDensity);
            // Outputs of the sizing calls. They keep zero for parts a process does not size, and
            // the area properties are written from them at the end.
            double zincOxideVesselDiameter = 0;
            double zincOxideVesselHeight = 0;
            double zincOxideVesselVolume = 0;
            double zincOxideBedArea = 0;
            double zincOxideOutletArea = 0;
            double sweetScrubberArea = 0;
            double sweetContactorArea = 0;
            double sweetRegenerationArea = 0;

            // The third out value of this scrubber sizing is what is later stored as the inlet
            // scrubber area property.
            if (_scrubber)
            {
                _scrubberWeight = GasProcessing.VesselWeight(actualFlow, 850.0, gasDensity, lowPressure, out zincOxideVesselDiameter, out zincOxideVesselHeight, out zincOxideVesselVolume);
            }

            // Zinc oxide replaces the contactor and regenerator with absorber vessels. Its vessel
            // weight property also includes the inlet scrubber.
            if (_process == AcidGasRemovalProcess.ZincOxide)
            {
                CalculateZincOxideWeight(_flow, actualFlow, gasDensity, _pressure, lowPressure,
                                          out zincOxideBedArea, out zincOxideOutletArea);
                _qPropTE[PropertyName.ZincOxideBedWeight].Parse(_zincOxideBedWeight, QUnitID.Mass_Tonnes);
                _qPropTE[PropertyName.ZincOxideVesselWeight].Parse(_zincOxideVesselWeight + _scrubberWeight, QUnitID.Mass_Tonnes);
            }           
            else
            {
                // The contactor is sized with an NTU of 14. It must run before the regenerator
                // because it sets _contactorHeight and _contactorDiameter, which are passed on
                // below.
                CalculateContactorWeight(actualFlow, lowPressure, gasDensity, liquidDensity, 14.0, out sweetContactorArea);
                double designCapacityPercent = _qPropTE[PropertyName.DesignCapPerTrain].ToDouble();

                // Arguments are positional: circulationMass, solventDensity, percentagePickup,
                // materialFactor and amineSolutionRate land in the parameters named AmineMW,
                // SolventRho, AmineSol, AminePickup and RegenDuty.
                CalculateAmineRegenerator(_process, _column, _offshore, (int)_trains, designCapacityPercent, _flow, _pressure, _temperature,
                                                            _CO2Content, _CO2Left, _H2SContent, _H2SLeft,
                                                            circulationMass, solventDensity, percentagePickup,
                                                            materialFactor, amineSolutionRate, _contactorHeight,
                                                            _contactorDiameter, out sweetRegenerationArea);
                // The amine weight property is regenerator plus contactor plus scrubber weight.
                _qPropTE[PropertyName.AmineWeight].Parse(_AGRegenWeight + _contactorWeight + _scrubberWeight, QUnitID.Mass_Tonnes);
            }

            // _powerRequirement is held in kW and converted to MW for the Power property.
            double PowerRequirement_MW = CoreUnitDatabase.Convert(CoreUnitCategoryID.MechanicalPower, QUnitID.Mechanical_power_Kilowatts, QUnitID.Mechanical_power_Megawatts, _powerRequirement);

            _qPropTE[PropertyName.Power].Parse(PowerRequirement_MW, QUnitID.Mechanical_power_Megawatts);
            _qPropTE[PropertyName.SweeteningInletScrubberArea].Parse(zincOxideVesselVolume, QUnitID.Area_Square_metre);
            _qPropTE[PropertyName.SweeteningContactorArea].Parse(sweetContactorArea, QUnitID.Area_Square_metre);
            _qPropTE[PropertyName.SweeteningRegenerationArea].Parse(sweetRegenerationArea, QUnitID.Area_Square_metre);
            _qPropTE[PropertyName.ZincOxideVesselArea].Parse(zincOxideBedArea, QUnitID.Area_Square_metre);
            _qPropTE[PropertyName.ZincOxideOutletArea].Parse(zincOxideOutletArea, QUnitID.Area_Square_metre);
        }

        /// <summary>
        /// Multiplies the per-train duty by the number of trains needed to carry full design
        /// capacity. That number is found from 100 ÷ capacity percent, rounded to one decimal and
        /// passed through Maths.RoundUp, and is never more than the installed train count.
        /// </summary>
        private double CalculateTotalReboilerDuty_kW(double ReboilerDutyPerTrain_kW, int NumberOfTrains, double DesignCapacityPerTrainPercent)
        {
            var trainsRequired = DesignCapacityPerTrainPercent > 0
                               ? Math.Min(Maths.RoundUp(Maths.Round(100 / DesignCapacityPerTrainPercent, 1)), NumberOfTrains)
                               : NumberOfTrains; // If the percentage is zero then all the trains are required to handle design capacity
            return ReboilerDutyPerTrain_kW * trainsRequired;
        }

        /// <summary>
        /// Returns only Direct or Electric. Onshore the limit is zero, so onshore is always Direct.
        /// Offshore, a total duty above the limit from the technical database is Direct, and
        /// anything at or below it is Electric.
        /// </summary>
        private HeaterType CalculateHeaterType(bool IsOffshore, double TotalReboilerDuty_kW)
        {
            HeaterType result;

            // The limit is stored in MW and compared in kW, hence the factor of 1000 on the next
            // line.
            var electricReboilerLimit_MW = IsOffshore ? TechnicalDatabase.GetItem(DataAccess.DataItem.GPH_ElectricReboilerLimit, QUnitID.Heat_duty_Megawatts) : 0.0;
            var electricReboilerLimit_kW = electricReboilerLimit_MW * 1000;

            if (TotalReboilerDuty_kW > electricReboilerLimit_kW)
            {
                result = HeaterType.Direct;
            }
            else if (IsOffshore)
            {
                result = HeaterType.Electric;
            }
            else
            {
                result = HeaterType.Direct;
            }
            return result;
        }
        #region zinc oxide calculation functions

        /// <summary>
        /// Sizes zinc oxide absorbers for the H2S removed. Bed volume comes from the removed mass,
        /// vessel diameter from actual flow and a pressure-dependent superficial velocity (never
        /// below 0.3 m), and the count comes from length limits. It sets the bed and vessel weight
        /// fields and returns the diameter and an outlet plot area through the out parameters.
        /// </summary>
        private void CalculateZincOxideWeight(double flowGas,
            double flowActual, double gasDensity, double operatingPressure, double designPressure, out double area, out double outletArea)
        {
            // Mass of removed H2S in gas flow

            const double diameterTreshold_m = 0.3;
            // 0.3 m is the diameter which is defined to be the minimum for zinc oxide design

            double H2SMassRemovedPerHour = 60.0 * this.RemovedH2SKgPerDay(flowGas, this._H2SContent, this._H2SLeft) / 0.198;

            // Bed volume in m3 is the removed mass divided by 820 (4100 ÷ 5).
            double zincOxideBedVolume = H2SMassRemovedPerHour / (4100.0 / 5.0); // m3

            // Superficial velocity falls as pressure rises. For example, at 80 bara it is 1 ÷ (3.2
            // + 3.53), about 0.149.
            double superficialVelocity = 1.0 / (3.2 + 0.04418 * operatingPressure);

            // Diameter from the cross-section needed to pass the actual flow at that velocity.
            double zincOxideVesselDiameter = Math.Pow((flowActual * 4.0) / (superficialVelocity * Math.PI), 0.5);

            if (zincOxideVesselDiameter < diameterTreshold_m)
            {
                zincOxideVesselDiameter = diameterTreshold_m;
            }

            // One absorber is tried first. When its length exceeds three diameters, the bed is
            // split over more vessels.
            int absorbersCount = 1;
            double zincOxideAbsorberLength_m = GetAbsorberLength_m(zincOxideBedVolume, zincOxideVesselDiameter, absorbersCount);

            if (zincOxideAbsorberLength_m > 3.0 * zincOxideVesselDiameter)
            {
                absorbersCount = GetAbsorbersCount(zincOxideBedVolume, zincOxideVesselDiameter);
                zincOxideAbsorberLength_m = GetAbsorberLength_m(zincOxideBedVolume, zincOxideVesselDiameter, absorbersCount);
            }

            // Many thin vessels are replaced by 0.5 m vessels and recounted. For example, 2 m3 at
            // 0.3 m needs 32 vessels, while at 0.5 m it needs 7 vessels, each about 2.26 m long.
            if (absorbersCount > 6 && zincOxideVesselDiameter < 0.5)
            {
                zincOxideVesselDiameter = 0.5;
                absorbersCount = GetAbsorbersCount(zincOxideBedVolume, zincOxideVesselDiameter);
                zincOxideAbsorberLength_m = GetAbsorberLength_m(zincOxideBedVolume, zincOxideVesselDiameter, absorbersCount);
            }

            // weight of the vessels
            // the number of vessels is defined by height and diameter
            double vesselsWeight_te = GasProcessing.VesselWeightTe(designPressure, zincOxideVesselDiameter, zincOxideAbsorberLength_m, 15) * absorbersCount;
            // data from GPSA

            // weight of filters
            //the weight of filters is defined by the volume (zinc oxide + H2S)
            double filtersWeight_te = GasProcessing.VesselWeight(flowActual, 750, gasDensity, designPressure);
            // Vessel weight is the absorber shells times their count plus the filter vessel sized
            // on actual flow.
            _zincOxideVesselWeight = vesselsWeight_te + filtersWeight_te;


            //total weight of zinc oxide
            _zincOxideBedWeight = H2SMassRemovedPerHour / 1000;

            // Stored in a field; no method shown reads it back.
            _zincOxideHeight = zincOxideAbsorberLength_m;

            // The "area" returned is the vessel diameter. The outlet area is a square one metre
            // wider than the diameter for each absorber.
            area = zincOxideVesselDiameter;
            outletArea = (zincOxideVesselDiameter + 1) * (zincOxideVesselDiameter + 1) *
                         absorbersCount;
        }

        /// <summary>
        /// Counts vessels whose bed is three diameters long. Floor(0.999 + x) raises any fractional
        /// count to the next whole number, while an exact whole number stays unchanged.
        /// </summary>
        private int GetAbsorbersCount(double zincOxideVolume_m3, double diameter_m)
        {
            return Convert.ToInt32(Math.Floor(0.999 + zincOxideVolume_m3 / (Math.Pow(diameter_m, 3) * Math.PI * 3.0 / 4.0)));
        }

        /// <summary>
        /// Bed length per vessel from volume and cross-section, plus a fixed 0.8 m allowance.
        /// </summary>
        private double GetAbsorberLength_m(double zincOxideVolume_m3, double diameter_m, int absorbersCount)
        {
            return zincOxideVolume_m3 / absorbersCount * 4.0 / (Math.Pow(diameter_m, 2.0) * Math.PI) + 0.8;
        }

        /// <summary>
        /// Daily H2S mass removed from per-train flow and the ppm drop. For example, 20 MMscf/d
        /// from 100 down to 5 ppm gives 20 × 34 ÷ 836.7534 × 95, about 77.2 kg/day.
        /// </summary>
        private double RemovedH2SKgPerDay(double flowGas, double H2SContent, double H2SLeft)
        {
            double removed_kg_per_day = flowGas * 34 / 836.7534 * (H2SContent - H2SLeft);

            // A target above the inlet content gives a negative value, which is clamped to zero.
            removed_kg_per_day = Math.Max(0, removed_kg_per_day);
            return removed_kg_per_day;
        }
        #endregion

        /// <summary>
        /// Sizes the solvent contactor from a flooding-based diameter and an NTU-based height, then
        /// stores its weight, height and diameter in fields for the regenerator sizing. The
        /// returned "area" is the diameter.
        /// </summary>
        private void CalculateContactorWeight(double actualFlow, double designPressure, double gasDensity, double liquidDensity, double NTU, out double contactorArea)
        {
            // Flooding term from actual flow and the density contrast between liquid and gas.
            double flood = 1.3 * actualFlow * Math.Pow(gasDensity / (liquidDensity - gasDensity), 0.5);
            double percentOfFlood = 0.0;
            double heightOverDiameterRatio = 0.0;
            int maxDesignPressure = 0;
            double trayVolume = 0.0;

            if (_column == Column.Tray)
            {
                percentOfFlood = 0.055;
                // Tray height steps in 0.6 m units. With NTU 14, floor(1 + 23.33) × 0.6 gives 14.4
                // m.
                heightOverDiameterRatio = Math.Floor(1 + NTU / 0.6) * 0.6;
                maxDesignPressure = 40;
            }
            else
            {
                // Packed height uses a height per unit that grows with the natural log of gas
                // density.
                double ksValue = 0;
                percentOfFlood = 0.1;
                ksValue = (120.0 + 20.0 * Math.Log(gasDensity)) / 250.0;
                heightOverDiameterRatio = NTU * ksValue + 0.2;
                maxDesignPressure = 20;

            }

            // Diameter from a flooding-limited cross-section: 5.5 percent for trays and 10 percent
            // for packing.
            double contactorDiameter = Math.Pow(4.0 * flood / (Math.PI * percentOfFlood), 0.5);

            // Packing volume, used only to add packing weight at 0.3 per m3.
            if (_column == Column.Packed)
            {
                trayVolume = heightOverDiameterRatio * Math.PI * Math.Pow(contactorDiameter, 2.0) / 4.0;
            }

            // Height is extended by 1.2 diameters with an inlet scrubber, or by 2.4 diameters plus
            // 1 m without one.
            if (_scrubber)
            {
                heightOverDiameterRatio = heightOverDiameterRatio + 1.2 * contactorDiameter;
            }
            else
            {
                heightOverDiameterRatio = heightOverDiameterRatio + 2.4 * contactorDiameter + 1.0;
            }

            // The last argument is the limit taken from the column type: 40 for trays and 20 for
            // packing.
            double vesselsWeight_te = GasProcessing.VesselWeightTe(designPressure, contactorDiameter, heightOverDiameterRatio, maxDesignPressure);

            _contactorWeight = vesselsWeight_te + trayVolume * 0.3;
            _contactorHeight = heightOverDiameterRatio;
            _contactorDiameter = contactorDiameter;

            contactorArea = _contactorDiameter;
        }

        /// <summary>
        /// Sizes the solvent regeneration train around the per-train solvent rate: flash vessel,
        /// sump, separators or filters, pump, stripper, reflux drum, coolers and reboiler. It sets
        /// _AGRegenWeight, _powerRequirement and AmineRegeneratorDutyMw, and returns a plot area
        /// built from two summed vessel widths.
        /// </summary>
        private void CalculateAmineRegenerator(AcidGasRemovalProcess process, Column ColumnType, bool IsOffshore, int NumberOfTrains, double DesignCapacityPercent, double GasFlow, double OperatingPressure, double OperatingTemperature, double ContentCO2Percent, double LeftCO2Percent, double ContentH2Sppm, double LeftH2Sppm, double AmineMW, double SolventRho, double AmineSol, double AminePickup, double RegenDuty, double ContactorHeight_m, double ContactorDiameter_m, out double RegenArea)
        {
            // Solvent rate per train. Every vessel below is sized from it, and it throws for zinc
            // oxide or an unknown process.
            double Selex = CalculateSelexolRatePerTrain(process, ColumnType, GasFlow, OperatingPressure, OperatingTemperature, ContentCO2Percent, LeftCO2Percent, ContentH2Sppm, LeftH2Sppm, AmineMW, SolventRho, AmineSol, AminePickup, ContactorDiameter_m);

            double vessels1Diameter = 0;
            double vessels2Diameter = 0;
            double maximumVesselDiameter = 0;
            double maxDesignPressure = 0;
            // flash
            double flashWeightTe = GetFlashVesselWeight(Selex, OperatingPressure, out maxDesignPressure, out maximumVesselDiameter);

            // The flash vessel returns zero sizes at 30 bara or below, and then nothing is added
            // here.
            if (maxDesignPressure > 0 && maximumVesselDiameter > 0)
            {
                vessels2Diameter = maximumVesselDiameter * 1.3;
                vessels1Diameter = maxDesignPressure * 1.1;
            }

            // Each sized vessel adds 1.1 times its diameter plus 2 m of spacing to the running
            // widths.
            vessels2Diameter = vessels2Diameter + ContactorDiameter_m * 1.1 + 2.0;

            // sump tank
            double sumpTankWeight_te = GetSumpVesselWeight(Selex);
            // Flash and sump vessel weights are needed by every solvent process.
            double vesselsWeight_te = flashWeightTe + sumpTankWeight_te;

            // Reuses maxDesignPressure as a cube-root vessel size for the Selexol separators'
            // width allowance.
            maxDesignPressure = Math.Pow(Selex * 0.2 * 4 / Math.PI * 0.25, 0.333);

            // Selexol adds intermediate and low pressure separators. Other processes instead add
            // three filters.
            if (process == AcidGasRemovalProcess.Selexol)
            {
            // IP Sep Vessel

                double iPSepWeight_te = GetIPSepWeight(Selex, OperatingPressure);

            // The same allowance is added twice, once for each separator.
            vessels1Diameter = vessels1Diameter + maxDesignPressure * 1.1 + 2.0;
            double lpSepWeight_te = GetLPSepWeight(Selex);
            vessels1Diameter = vessels1Diameter + maxDesignPressure * 1.1 + 2.0;

                vesselsWeight_te = vesselsWeight_te + iPSepWeight_te + lpSepWeight_te;
            }
            else
            {
                // filters
                maxDesignPressure = Math.Pow(0.15 * Selex / 10.0 * 5 / Math.PI, 0.5);
                // Filter width allowance from a square-root size based on solvent rate.
                vessels1Diameter = vessels1Diameter + maxDesignPressure * 1.1 + 2.0;

                double filterWeight_te = GetFilterWeight(Selex, OperatingPressure);

                // The filter weight is counted three times.
                vesselsWeight_te = vesselsWeight_te + filterWeight_te * 3.0;

            }
            double circulationRate = 0;

            // With a zero solvent rate the circulation rate stays 0, and the negative power in the
            // efficiency formula is never evaluated.
            if (Selex > 0)
            {
                // Efficiency from solvent rate, clamped to between 0.35 and 0.8. For example,
                // Selex 10 gives 1 − 1.6 × 44^−0.27, about 0.42.
                circulationRate = 1.0 - 1.6 * Math.Pow(Selex * 4.4, -0.27);

                if (circulationRate < 0.35)
                {
                    circulationRate = 0.35;
                }

                if (circulationRate > 0.8)
                {
                    circulationRate = 0.8;
                }

                // Pump load rises with the lift from near atmospheric to operating pressure plus
                // the static head of solvent over the contactor height, divided by the clamped
                // efficiency.
                circulationRate = (OperatingPressure - 1.1 + ContactorHeight_m * SolventRho * 0.000098) * Selex / (36 * circulationRate);
            }

            // Pump weight is looked up from the full circulation rate before the high pressure
            // adjustment.
            double pumpWeight_te = GasProcessing.PumpWt.GetWeight_te(circulationRate);

            double pumpCapacity = 0;

            // Above 50 bara, half the circulation rate counts toward power and the pump weight is
            // scaled by 0.8.
            if (OperatingPressure > 50.0)
            {
                pumpCapacity = circulationRate * 0.5;
                pumpWeight_te = pumpWeight_te * 0.8;
            }
            else
            {
                pumpCapacity = circulationRate;
            }

            // stripper
            double stripperDiameter = 0;
            // The stripper is sized for a gas mol weight of 44 at the operating pressure and
            // temperature. Its diameter adds to the second width.
            double stripperWeight_te = GetStripperWeight(Selex, SolventRho, out stripperDiameter, 44.0, OperatingPressure, OperatingTemperature);

            vessels2Diameter = vessels2Diameter + stripperDiameter * 1.1 + 2.0;

            // Plot area is three times the product of the two accumulated widths.
            RegenArea = vessels2Diameter * vessels1Diameter * 3.0;

            // reflux drum
            double refluxDrumWeight_te = GetRefluxDrumWeight(Selex);

            // Air cooling is fixed here, so every cooler factor and the cooling power below take
            // their air branches.
            CoolerType coolerType = CoolerType.Air;

            double flowWater = 0;
            double aircoolerWeight = 0;

            // Selexol has no first cooler. Other processes get one sized from a water flow of
            // 32.24 per unit of solvent rate, with a factor of 1.3 for air cooling.
            if (process != AcidGasRemovalProcess.Selexol)
            {
                flowWater = 32.24 * Selex;

                aircoolerWeight = flowWater * 0.5 / 1000;

                if (coolerType == CoolerType.Air)
                {
                    aircoolerWeight = aircoolerWeight * 1.3;
                }
            }

            // Per-train reboiler duty is the per-process amineSolutionRate constant times solvent
            // rate.
            double reboilerDutyMw = RegenDuty * Selex;

            double totalReboilerDutyMw = CalculateTotalReboilerDuty_kW(reboilerDutyMw, NumberOfTrains, DesignCapacityPercent);

            // The heater type decides whether the duty is reported as heating medium demand
            // (Direct) or as electrical power (Electric).
            HeaterType heaterType = CalculateHeaterType(IsOffshore, totalReboilerDutyMw);

            if (heaterType == HeaterType.Direct)
            {
                AmineRegeneratorDutyMw = totalReboilerDutyMw / 1000;
            }
            else
            {
                AmineRegeneratorDutyMw = 0.0;
            }

            // Reboiler weight scales with per-train duty and is 50 percent heavier for a
            // direct-fired heater.
            double reboilerWeight = reboilerDutyMw * 0.8 / 1000;

            if (heaterType == HeaterType.Direct)
            {
                reboilerWeight *= 1.5;
            }

            double steamGenerationWeight = 48.35 * Selex * 0.4 / 1000;

            double flowWater2 = 16.12 * Selex;

            double aircoolerWeight2 = flowWater2 * 0.5 / 1000;

            if (coolerType == CoolerType.Air)
            {
                aircoolerWeight2 = aircoolerWeight2 * 1.3;
            }
            // Cooler and heating equipment weights summed into the process equipment weight below.
            double aircoolerWeights = aircoolerWeight + reboilerWeight + steamGenerationWeight + aircoolerWeight2;

            double reboilerPower = 0;
            // Only an electric reboiler adds to power. A direct heater leaves reboilerPower at
            // zero and reports its duty through AmineRegeneratorDutyMw instead.
            switch (heaterType)
            {
                case HeaterType.Electric:
                    reboilerPower = reboilerDutyMw;
                    break;
            }


            double coolingWaterNeeded = 0;

            // Air cooler fan power is taken as one hundredth of both cooler water flows.
            if (coolerType == CoolerType.Air)
            {
                coolingWaterNeeded = (flowWater + flowWater2) / 100;
            }

            double processWeight = stripperWeight_te + refluxDrumWeight_te + aircoolerWeights;

            // Solvent processes always carry stripper, reflux drum and coolers. Selexol carries
            // them only when inlet H2S is above 50 ppm; otherwise it keeps just the vessels and
            // pump.
            if (process != AcidGasRemovalProcess.Selexol)
            {
                vesselsWeight_te = vesselsWeight_te + pumpWeight_te + processWeight;
            }
            else
            {
                if (_H2SContent > 50.0)
                {
                    vesselsWeight_te = vesselsWeight_te + pumpWeight_te + processWeight;
                }
                else
                {
                    vesselsWeight_te = vesselsWeight_te + pumpWeight_te;
                }
            }
            _AGRegenWeight = vesselsWeight_te;

            // Power in kW, converted to MW by CalculateWeights.
            double powerRequirement = pumpCapacity + reboilerPower + coolingWaterNeeded;

            _powerRequirement = powerRequirement;
        }

        /// <summary>
        /// Solvent circulation per train from the acid gas absorbed, never below a floor tied to
        /// contactor cross-section. Amines and Sulfinol share one mass-balance formula, while
        /// Selexol sums separate CO2 and H2S loadings from CalcAcidGasLoading.
        /// </summary>
        private double CalculateSelexolRatePerTrain(AcidGasRemovalProcess process, Column ColumnType, double GasFlowPerTrainMMscd, double OperatingPressureBara, double OperatingTemperatureDegC,
                                                    double ContentCO2percent, double LeftCO2percent, double ContentH2Sppm, double LeftH2Sppm,
                                                    double AmineMW, double SolventDensity, double AmineSol, double AminePickup, double ContactorDiameter_m)
        {
            double absRate = 0;
            // If we follow the old COSTAGRI code, we calculate the acid gas loadings as follows:
            // - For amines: only loading for the species being removed (H2S or CO2) is determined.
            // - For SELEXOL: the total loading is determined, i.e. adding all acid gas level together (H2S & CO2).

            switch (process)
            {
                // The amine cases fall through to the Sulfinol formula. The H2S ppm drop is
                // divided by 10000 to put it in the same percent terms as CO2.
                case AcidGasRemovalProcess.AmineMEA:
                case AcidGasRemovalProcess.AmineDEA:
                case AcidGasRemovalProcess.AmineMDEA:

                case AcidGasRemovalProcess.Sulfinol:
                    // Formula: ( [Q [MMscf/d] X 10^6 / 20072.556] X [yi % H2S loss -yf % H2S loss] X AmineMW [kg/kmol]) / [AminePickup [0.162] X AmineSol / (Solvent density [kg/m3]) X 100] 
                    // Specific to CO2: The CO2 levels are defined in % mass percentages to convert to mass ppm / 10000, since the percentage mass / 100 is value fraction
                    absRate = GasFlowPerTrainMMscd * 1000000 / 20072.556 *
                        (ContentCO2percent - LeftCO2percent + (ContentH2Sppm - LeftH2Sppm) / 10000) / 100 * AmineMW /
                        (AminePickup * AmineSol * SolventDensity);
                    break;
                // Selexol loading depends on pressure and temperature through CalcAcidGasLoading,
                // which reads the _pressure and _temperature fields rather than arguments.
                case AcidGasRemovalProcess.Selexol:
                    // Calculation for CO2
                    double acidGasLoadingCO2 = CalcAcidGasLoading(AcidGasType.CO2, ContentCO2percent, LeftCO2percent,
                                                                  GasFlowPerTrainMMscd, AmineMW, SolventDensity);

                    // Calculation for H2S  
                    // The H2S levels are defined in mass ppm hence the removal rate (0.000001 is the value fraction)
                    double acidGasLoadingH2S = CalcAcidGasLoading(AcidGasType.H2S, ContentH2Sppm, LeftH2Sppm,
                                                                  GasFlowPerTrainMMscd, AmineMW, SolventDensity);
                    //Get the absorbing rate
                    absRate = (acidGasLoadingCO2 + acidGasLoadingH2S) / AmineSol;

                    break;
                case AcidGasRemovalProcess.ZincOxide:
                    // Zinc oxide and any unrecognised value throw. The exception reaches the catch
                    // in Calculate, which zeroes the component.
                    throw new ArgumentOutOfRangeException("process", process, "Zinc oxide process invalid for CalculateSelexolRatePerTrain");
                default:
                    throw new ArgumentOutOfRangeException("process", process, "Unrecognised process in CalculateSelexolRatePerTrain");
            }

            // Minimum rate is 0.75 per m2 of contactor cross-section, doubled for packed columns.
            // The larger of this floor and the absorbed rate is returned.
            double minimumAbsRate = (Math.Pow(ContactorDiameter_m, 2) * Math.PI / 4) * 0.75;

            switch (ColumnType)
            {
                case Column.Packed:
                    minimumAbsRate *= 2.0;
                    break;
                case Column.Tray:
                    minimumAbsRate *= 1.0;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("ColumnType", ColumnType, "Unknown column type in CalculateSelexolRatePerTrain");
            }

            if (minimumAbsRate > absRate)
            {
                absRate = minimumAbsRate;
            }

            return absRate;
        }

        /// <summary>
        /// Loading for one acid gas: moles absorbed from flow and content drop, scaled by a
        /// removal-fraction term and a pressure and temperature term, times mol weight over solvent
        /// density. CO2 content is in percent and H2S in ppm, which is why the divisors differ.
        /// </summary>
        private double CalcAcidGasLoading(AcidGasType gasType, double acidGasContent, double acidGasLeft, double flow, double amineMW, double solventRho)
        {
            // ( [Q [MMscf/d] X 10^6 / 20072.556] X [yi % acid gas loss -yf % acid gas loss] X 0.000001 X Solvent density [kg/m3]) 
            // NB: ( [acid gas %(vapor) in - out] gives the absolute removal in actual flow; value fraction of the deviation for percentages 
            // gives the removal rate on a value fraction basis
            double acidgasAbsorbed = 0;

            if (gasType == AcidGasType.CO2)
            {
                acidgasAbsorbed = flow * 1000000 / 20072.556 *
                                    (acidGasContent - acidGasLeft) / 100; // % mole removed
            }
            else
            {
                acidgasAbsorbed = flow * 1000000 / 20072.556 *
                                    (acidGasContent - acidGasLeft) / 1000000; // ppm mole removed
            }

            // Fraction of the inlet gas removed. For example, 5 to 0.5 percent gives 0.9. A zero
            // inlet content gives NaN or an infinite value, which fails the positive test, so the
            // loading is 0.
            double molRatio = (acidGasContent - acidGasLeft) / acidGasContent;

            double loading = 0;

            // A target at or above the inlet gives a ratio of zero or less, and the loading is 0.
            if (molRatio > 0)
            {
                // CO2 loading is defined by the %age of mole of gas in the actual flow removed
                double tauPressure = 1.0 / (0.6374 - 2.4137 * Math.Log(molRatio));

                // Co2 Loading is further defined by the influence of pressure and temperature
                double tauPTerm = 0;
                // The two gases use different coefficients in the same form: the pressure term
                // falls with P·ln P and the temperature term rises linearly with temperature in
                // °C.
                if (gasType == AcidGasType.CO2)
                {
                    tauPTerm = 1.0 / (0.2253 + 0.008177 * _pressure * Math.Log(_pressure));
                    tauPTerm *= (0.5 + 0.0383 * _temperature);
                }
                else
                {
                    tauPTerm = 1.0 / (1.321 + 0.0719 * _pressure * Math.Log(_pressure));
                    tauPTerm *= (0.5 + 0.0438 * _temperature);
                }

                //The final result is the mole loading per solvent (autgoing solvent so taking into account the presence of acid gas) in actual flow
                //Hence the removal has to be adjusted for the presence of gas in the outgoing solvent (molRatio [1 - yi]/[yi - yf])
                loading = acidgasAbsorbed * tauPTerm * tauPressure * amineMW / solventRho;
            }
            else
            {
                loading = 0;
            }
            return loading;
        }

        #region AGR - vessels weight functions

        /// <summary>
        /// Flash vessel sized from solvent rate only when operating pressure exceeds 30 bara;
        /// otherwise it returns zero weight and sizes. Note the out order (diameter, then length)
        /// when reading the caller's variables.
        /// </summary>
        private double GetFlashVesselWeight(double selex, double operatingPressure, out double diameter, out double length)
        {
            const double treshold = 30.0;
            const double gamma = 1.5;
            double weight_te = 0;
            if (operatingPressure > treshold)
            {
                // Diameter from a cube-root volume on solvent rate. Length is five diameters.
                diameter = Math.Pow(selex * 0.2 * 4.0 / Math.PI * 1.0 / 12.0, 0.333);
                length = 5.0 * diameter;

                double maxDesignPressure = 0;

                if (_process == AcidGasRemovalProcess.Selexol)
                {
                    // Flash pressure is reduced from operating pressure with a cube root for
                    // Selexol and a square root otherwise. For example, 80 bara gives 80 ÷ √53.3,
                    // about 10.95 bar, in the square-root case.
                    maxDesignPressure = operatingPressure / Math.Pow(operatingPressure / gamma, 0.333);
                }
                else
                {
                    maxDesignPressure = operatingPressure / Math.Pow(operatingPressure / gamma, 0.5);
                }
                var designPressure = GasProcessing.DesignPressure(maxDesignPressure);
                const int designFactor = 15;
                weight_te = GasProcessing.VesselWeightTe(designPressure, diameter, length, designFactor);
            }
            else
            {
                diameter = 0.0;
                length = 0.0;
                weight_te = 0;
            }
            return weight_te;
        }

        /// <summary>
        /// Sump, separators and reflux drum share one pattern: a cube-root diameter from solvent
        /// rate, length as a multiple of diameter, and a design pressure derived from a low working
        /// pressure.
        /// </summary>
        private double GetSumpVesselWeight(double selex)
        {
            double diameter = Math.Pow(selex * 0.2 * 4.0 / Math.PI * 1.0 / 4.0, 0.333);
            double length = 5.0 * diameter;
            double maxDesignPressure = 1.0 * 1.5;
            var designPressure = GasProcessing.DesignPressure(maxDesignPressure);
            const double designFactor = 15.0;
            return GasProcessing.VesselWeightTe(designPressure, diameter, length, designFactor);
        }

        private double GetIPSepWeight(double selex, double operatingPressure)
        {
            double diameter = Math.Pow(selex * 0.2 * 4.0 / Math.PI * 1.0 / 4.0, 0.333);
            double length = 4.0 * diameter;
            // The intermediate separator's pressure grows with the cube root of operating pressure
            // ÷ 1.5, so it sits between the 1.5 bar low pressure vessels and the contactor.
            double maxDesignPressure = 1.0 * 1.5 * Math.Pow(operatingPressure / 1.5, 0.333);
            var designPressure = GasProcessing.DesignPressure(maxDesignPressure);
            const double designFactor = 15.0;
            return GasProcessing.VesselWeightTe(designPressure, diameter, length, designFactor);
        }

        private double GetLPSepWeight(double selex)
        {
            double diameter = Math.Pow(selex * 0.2 * 4.0 / Math.PI * 1.0 / 4.0, 0.333);
            double length = 3.0 * diameter;
            double maxDesignPressure = 1.0 * 1.5;
            var designPressure = GasProcessing.DesignPressure(maxDesignPressure);
            const double designFactor = 15.0;
            return GasProcessing.VesselWeightTe(designPressure, diameter, length, designFactor);
        }

        /// <summary>
        /// Filter vessel of fixed 1.5 m length. Its design pressure follows operating pressure but
        /// is capped at 30 bar.
        /// </summary>
        private double GetFilterWeight(double selex, double operatingPressure)
        {
            const double length = 1.5;
            const double treshold = 30.0;
            double diameter = Math.Pow(0.15 * selex / 10.0 * 4.0 / Math.PI, 0.5);
            double maxDesignPressure = operatingPressure;
            if (maxDesignPressure > treshold)
                maxDesignPressure = treshold;
            var designPressure = GasProcessing.DesignPressure(maxDesignPressure);
            const double designFactor = 15.0;
            return GasProcessing.VesselWeightTe(designPressure, diameter, length, designFactor);
        }

        /// <summary>
        /// Stripper sized for 14 trays or their packed equivalent. It returns its weight and passes
        /// its diameter out for the regenerator plot width. Both column types enforce a minimum
        /// diameter of 0.5 m.
        /// </summary>
        private double GetStripperWeight(double selex, double solventRho, out double stripperDiameter, double gasMW, double pressure_bara, double temperature_degC)
        {
            double designFactor = 40.0;
            double stripperDiameter2 = 0.0;
            double height_m4 = 0.0;
            double temporary = 0.0;
            int trayNumber = 14;
            double stripperWeight;

            if (_column == Column.Packed)
            {
                // Packed height per stage uses a fixed gas density of 2.6 rather than the computed
                // stream density.
                double ksValue = (120.0 + 20.0 * Math.Log(2.6)) / 250.0;
                double height_m = trayNumber * ksValue + 0.2;
                designFactor = 15.0;
                stripperDiameter2 = Math.Pow(selex * 4.0 / (280.0 * Math.PI), 0.5);

                if (stripperDiameter2 < 0.5)
                {
                    stripperDiameter2 = 0.5;
                }

                // Extra height for solvent hold-up, spread over the column cross-section.
                height_m4 = height_m + 0.2 * 1.0 / 6.0 * selex * 4.0 / (Math.PI * stripperDiameter2);
                // Packing volume, added to the weight at 0.36 per m3 after the shell is weighed.
                temporary = height_m * Math.PI * Math.Pow(stripperDiameter2, 2.0) / 4.0;
            }
            else
            {
                // Tray case. Gas density from the real-gas law in field units: bar to psia, °C to
                // Rankine, R = 10.73, then lb/ft3 to kg/m3.
                double compressibility = GasHCCompressibility.Calculate(gasMW, temperature_degC, pressure_bara, CompressibilityCalculationType.MakogonMethod);
                double gasDensity = gasMW * (pressure_bara * 14.5) / (compressibility * (10.73) * (temperature_degC * 1.8 + 32.0 + 459.67)) * 16.01846;
                double solventLoadingRate = selex * solventRho;

                // Vapour-liquid load limit from the densities. It sets the solvent flow per unit
                // area, and from that the diameter.
                double constantLimit = Math.Sqrt(1.4 * (gasDensity * (solventRho - gasDensity) / (258.336 * Math.Pow(33.8, 0.1))));
                double SolventRateLimit = solventLoadingRate / (constantLimit * 3600.0);

                stripperDiameter2 = Math.Sqrt((4.0 * SolventRateLimit) / Math.PI);

                if (stripperDiameter2 < 0.5)
                {
                    stripperDiameter2 = 0.5;
                }

                double ksValue;

                // Tray spacing grows in steps with stripper diameter.
                if (stripperDiameter2 < 1.2)
                {
                    ksValue = 0.45;
                }
                else if (stripperDiameter2 < 2.5)
                {
                    ksValue = 0.6;
                }
                else if (stripperDiameter2 < 4.2)
                {
                    ksValue = 0.7;
                }
                else
                {
                    ksValue = 0.9;
                }
                double height_m = 1.2 * ksValue + (ksValue * (trayNumber / 0.7) - 1.0);
                height_m4 = height_m + 0.2 * 1.0 / 6.0 * selex * 4.0 / (Math.PI * stripperDiameter2);
                designFactor = 40.0;
            }

            // Design pressure is 1.5 bar plus the static head of solvent over the stripper height,
            // about 0.000098 bar per metre per kg/m3.
            var designPressure = GasProcessing.DesignPressure(1.5 + height_m4 * solventRho * 0.000098);

            stripperWeight = GasProcessing.VesselWeightTe(designPressure, stripperDiameter2, height_m4, designFactor);
            if (_column == Column.Packed)
            {
                stripperWeight = stripperWeight + temporary * 0.36;
            }
            stripperDiameter = stripperDiameter2;

            return stripperWeight;

        }

        /// <summary>
        /// Reflux drum two diameters long, sized on half the solvent rate and designed for 1.5 bar.
        /// </summary>
        private double GetRefluxDrumWeight(double selex)
        {
            const double gamma = 1.5;
            double diameter = Math.Pow(0.2 * selex * 1.0 / 2.0 * 4.0 / Math.PI * 1.0 / 12.0, 0.333);
            double length = 2.0 * diameter;
            var designPressure = GasProcessing.DesignPressure(gamma);
            const double designFactor = 15.0;
            return GasProcessing.VesselWeightTe(designPressure, diameter, length, designFactor);
        }
        #endregion
        #region AGR - flash

        /// <summary>
        /// Builds the conventional outlet and acid gas streams from the inlet and the removal
        /// targets. It returns with no streams when there is no adapter, and throws when the inlet
        /// has no gas flow, which Calculate catches.
        /// </summary>
        private void Flash()
        {
            if (_adapter == null)
            {
                return;
            }

            if (ConventionalInputStream.GasMassFlow == 0)
            {
                throw new Exception("There is no gas flow into the Acid Gas unit. This component's weights will be set to zero.");
            }

            // Targets converted to fractions: percent ÷ 100 and ppm ÷ 1000000.
            var co2Left = _qPropTE[PropertyName.CO2LeftPercent].ToDouble(QUnitID.Gas_concentration_Percentage) / 100.0;
            var h2sLeft = _qPropTE[PropertyName.H2SLeftppm].ToDouble(QUnitID.Gas_concentration_Parts_per_million) / 1000000.0;
            var acidGasStream = ConventionalInputStream;

            // The treated gas is the inlet with acid gas taken out down to the targets.
            acidGasStream = acidGasStream.ExtractAcidGas(co2Left, h2sLeft);

            var pressureDrop = _qPropTE[PropertyName.Process].ToInt() ==
                               (int)AcidGasRemovalProcess.ZincOxide
                                   ? 3.0
                                   : 1.0;  // This is used to reduce pressure of free water knockout to slightly less than input
            // The outlet pressure is the inlet pressure minus 3 bar for zinc oxide or 1 bar for
            // other processes.
            acidGasStream.Pressure = ConventionalInputStream.Pressure - pressureDrop;
            _conventionalOutputStream = acidGasStream;

            // The removed acid gas is built separately from the untouched inlet stream, then
            // flashed at its own temperature.
            _conventionalAcidGasStream = ConventionalInputStream.AcidGasStream( co2Left, h2sLeft);

            _conventionalAcidGasStream = _conventionalAcidGasStream.Flash(_conventionalAcidGasStream.Temperature);
        }
        #endregion flash

        #endregion

        /// <summary>
        /// Marks the conventional stage as selected whenever the inlet, possibly membrane-treated,
        /// still has more CO2 or more H2S than its target. For example, 5 percent CO2 against 0.5
        /// selects it even when H2S is below its target.
        /// </summary>
        private void CalculateConventionalProcessSelection()
        {
            var propConventionalSelection = _qPropTE[PropertyName.ConventionalSelection];

            var maxCO2 = _qPropTE[PropertyName.CO2LeftPercent].ToDouble(QUnitID.Gas_concentration_Percentage);
            var co2SelectionLimit = ConventionalInputStream.CO2Percentage > maxCO2;

            var maxH2S = _qPropTE[PropertyName.H2SLeftppm].ToDouble(QUnitID.Gas_concentration_Parts_per_million);
            var h2sSelectionLimit = ConventionalInputStream.H2Sppm > maxH2S;

            propConventionalSelection.Parse(co2SelectionLimit || h2sSelectionLimit);
        }

        #region IQTechnicalEngine Members

        /// <summary>
        /// The set handed out is _qPropTE itself, so values written through it are seen by every
        /// method here.
        /// </summary>
        RalnoTo.Questor.Core.QProperties IQTechnicalEngine.Properties
        {
            get { return _qPropTE; }
            set { _qPropTE = value; }
        }

        /// <summary>
        /// Runs the whole calculation in order; the list in the file overview applies. Any
        /// exception zeroes the weights and power, passes the inlet straight through as output, and
        /// reports the message instead of propagating.
        /// </summary>
        void IQTechnicalEngine.Calculate()
        {
            try
            {
                // The adapter's QValues are added by reference, so this engine and the adapter
                // share the same value objects. Edits on either side, and the automatic process
                // choice, show up in both.
                _qPropTE.AddQValueByRef(_adapter.CO2MembraneSelectionProperty);
                _qPropTE.AddQValueByRef(_adapter.CO2MembraneSpecProperty);
                _qPropTE.AddQValueByRef(_adapter.CO2MembraneProcessProperty);
                // _adapter properties need to be added so the the valid options are triggered
                _qPropTE.AddQValueByRef(_adapter.ConventionalSelectionProperty);
                _qPropTE.AddQValueByRef(_adapter.CO2Left);
                _qPropTE.AddQValueByRef(_adapter.H2SLeft);
                _qPropTE.AddQValueByRef(_adapter.Process);
                _qPropTE.AddQValueByRef(_adapter.Trains);
                _qPropTE.AddQValueByRef(_adapter.DesignCapPerTrain);
                // Duty and power are reset before the run, so paths that skip the regenerator
                // report zero for both.
                AmineRegeneratorDutyMw = 0.0;
                // The membrane is calculated first because ConventionalInputStream returns its
                // output whenever the membrane is selected.
                _co2Membrane.Calculate();
                _powerRequirement = 0.0;

                if (_adapter != null)
                {
                    CopyAdapterValues();
                }

                // Must follow CopyAdapterValues, which may lower the CO2 target this comparison
                // reads.
                CalculateConventionalProcessSelection();

                // Sets the column type before Flash and the sizing methods need it.
                SetDefauts();

                if (_adapter != null)
                {
                    Flash();
                }

                // Runs after Flash and before the process choice, because SelectSweeteningProcess
                // reads the per-train flow and the contents loaded here.
                RetreiveQValues();

                SetDefaultProcess();

                // Read back after SetDefaultProcess so the sizing uses the newly chosen process.
                _process = (AcidGasRemovalProcess)_qPropTE[PropertyName.Process].ToInt();
                CalculateWeights();
            }
            catch (Exception e)
            {
                ZeroThisComponent();

                this.RaiseCalculationFailureMessage(e.Message);
            }
        }

        /// <summary>
        /// Leaves the component with zero weights and power, and an outlet equal to the inlet, so
        /// downstream units still receive gas after a failure.
        /// </summary>
        private void ZeroThisComponent()
        {
            ResetWeights();
            _qPropTE[PropertyName.Power].Parse(0.0, QUnitID.Mechanical_power_Megawatts);
            _conventionalOutputStream = new QStream();

            if (Adapter != null)
            {
                _conventionalOutputStream.CopyStreamData(ConventionalInputStream);
            }
        }
        #endregion IQTechnicalEngine Members

        #region adapter

        /// <summary>
        /// Replaces the adapter without registering this instance as its child, unlike the
        /// constructor.
        /// </summary>
        public IAcidGasAdapter Adapter
        {
            get { return _adapter; }
            set { _adapter = value; }
        }
        #endregion adapter

        #region Get & Set for properties

        /// <summary>
        /// Flow of one train at its design capacity, from the whole-flow property and not the
        /// per-train _flow field. For example, 20 MMscf/d at 50 percent gives 10. It is zero when
        /// there is no conventional stage.
        /// </summary>
        internal double FlareRate_MMscfd
        {
            get
            {
                if (!IsConventionalSelected)
                {
                    return 0.0;
                }

                var flow = _qPropTE["Flow"].ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
                var designCapPerTrain = _qPropTE[PropertyName.DesignCapPerTrain].ToDouble();
                return flow * designCapPerTrain / 100.0;
            }
        }

        /// <summary>
        /// Input to the conventional stage: the membrane's treated gas when the membrane is
        /// selected, otherwise the adapter inlet.
        /// </summary>
        private QStream ConventionalInputStream
        {
            get
            {
                return IsCO2MembraneSelected ? _co2Membrane.OutputStream : Adapter.InputStream;
            }
        }

        /// <summary>
        /// With no conventional stage, the unit's outlet is the membrane outlet.
        /// </summary>
        public QStream OutputStream
        {
            get
            {
                if (IsConventionalSelected)
                {
                    return _conventionalOutputStream;
                }

                return _co2Membrane.OutputStream;
            }
        }

        /// <summary>
        /// Acid gas leaving the unit. With both stages it is the membrane's acid gas combined with
        /// the conventional stage's; with one stage it is that stage's stream alone.
        /// </summary>
        public QStream AcidGasStream
        {
            get
            {
                if (IsConventionalSelected)
                {
                    if (IsCO2MembraneSelected)
                    {
                        var from_membrane = _co2Membrane.AcidGasStream;

                        // A membrane that produced no acid gas stream leaves only the conventional
                        // stream.
                        if (from_membrane == null)
                        {
                            return _conventionalAcidGasStream;
                        }
                        else
                        {
                            return new QStream(from_membrane) + _conventionalAcidGasStream;
                        }
                    }
                    else
                    {
                        return _conventionalAcidGasStream;
                    }
                }
                else
                {
                    return _co2Membrane.AcidGasStream;
                }
            }
        }

        /// <summary>
        /// Both selection flags read properties that Calculate links from the adapter, so they
        /// reflect the adapter's current options.
        /// </summary>
        public bool IsCO2MembraneSelected
        {
            get
            {
                return _qPropTE[PropertyName.CO2MembraneSelection].ToBoolean();
            }
        }

        public bool IsConventionalSelected
        {
            get
            {
                return _qPropTE[PropertyName.ConventionalSelection].ToBoolean();
            }
        }
        public double CO2PreTreatmentSystemWeight_te
        {
            get
            {
                return _qPropTE[PropertyName.CO2MembranePreTreatWeight].ToDouble(QUnitID.Mass_Tonnes);
            }
        }

        public double CO2MembraneSystemWeight_te
        {
            get
            {
                return _qPropTE[PropertyName.CO2MembraneWeight].ToDouble(QUnitID.Mass_Tonnes);
            }
        }

        /// <summary>
        /// Membrane pre-treatment weight plus membrane weight, plus the two-stage compressor total
        /// weight when that system exists.
        /// </summary>
        public double CO2TotalWeight_te
        {
            get
            {
                var compWeight = 0.0;
                if (CO2MembraneTwoStageCompressionSystem != null)
                {
                    compWeight = ((IQTechnicalEngine)CO2MembraneTwoStageCompressionSystem).Properties["TotalWeight"].ToDouble(QUnitID.Mass_Tonnes);
                }
                return CO2PreTreatmentSystemWeight_te + CO2MembraneSystemWeight_te + compWeight;
            }
        }

        public GasCompGeneral CO2MembraneTwoStageCompressionSystem
        {
            get
            {
                if (_co2Membrane != null)
                {
                    return _co2Membrane.TwoStageCompressionSystem;
                }

                return null;
            }
        }

        internal double CO2MembraneHeaterWeightTe
        {
            get
            {
                if (_co2Membrane != null)
                {
                    return _co2Membrane.HeaterWeightTe;
                }

                return 0.0;
            }
        }

        /// <summary>
        /// Heating medium duty in MW from a direct-fired regenerator. It is zero for electric
        /// heating, zinc oxide, no conventional stage, or before a run.
        /// </summary>
        private double AmineRegeneratorDutyMw { get; set; }

        /// <summary>
        /// Regenerator duty plus the membrane heater duty, both in MW.
        /// </summary>
        internal double HeatingMediumDutyMw
        {
            get
            {
                double duty_mw = this.AmineRegeneratorDutyMw;

                if (_co2Membrane != null)
                {
                    duty_mw += _co2Membrane.HeaterDutyMw;
                }

                return duty_mw;
            }
        }

        #endregion Get & Set for properties

        #region AcidGas Enums
        /// <summary>
        /// Packed is used offshore and Tray onshore, as set in SetDefauts.
        /// </summary>
        private enum Column
        {
            Packed,
            Tray
        }

        /// <summary>
        /// Only Air is assigned in the regenerator sizing shown.
        /// </summary>
        private enum CoolerType
        {
            Air,
            Once,
            ThroughCirculating
        }

        /// <summary>
        /// CalculateHeaterType returns only Electric or Direct.
        /// </summary>
        private enum HeaterType
        {
            Electric,
            Direct,
            HotOil,
            Steam
        }

        /// <summary>
        /// Selects the CO2 or H2S branch of CalcAcidGasLoading, which differ in units and
        /// coefficients.
        /// </summary>
        private enum AcidGasType
        {
            H2S,
            CO2
        }
        #endregion
    }
}
