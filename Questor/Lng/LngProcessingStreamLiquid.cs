/*
 * Models a liquid LNG stream as a set of named properties: flows, temperature, pressure, a
 * six-part molar composition (C1 to C5 and inerts), molecular weight, heating value and Wobbe
 * number. Calculation starts from IQTechnicalEngine.Calculate, which supplies a default adapter if
 * needed, copies in the adapter's source stream, and then derives molecular weight, liquid flow,
 * heating value and Wobbe number in that order. Molar flows and composition are kept in step,
 * because setting MolarFlows_kgmolhr rewrites the composition and recalculates. Static helpers
 * convert between liquid mass flow and volume using fixed component molar masses and liquid
 * densities.
 */
using System;

using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical;

namespace RalnoTo.Questor.Lng
{
    /// <summary>
    /// LngProcessing stream class for liquid streams
    /// </summary>
    public class LngProcessingStreamLiquid : QFieldDevSubComponent, IQTechnicalEngine, IRecalculable
    {
        #region PropertyName

        /// <summary>
        /// Its type is handed to the property loader together with the resource, and the constants
        /// are the keys used with _qPropTE throughout this class.
        /// </summary>
        public static class PropertyName
        {
            public const string FlowrateLiquid = "FlowrateLiquid";
            public const string FlowrateGas = "FlowrateGas";
            public const string Temperature = "Temperature";
            public const string Pressure = "Pressure";

            public const string MolecularWeight = "MolecularWeight";

            public const string MolarFlowrateC1 = "MolarFlowrateC1";
            public const string MolarFlowrateC2 = "MolarFlowrateC2";
            public const string MolarFlowrateC3 = "MolarFlowrateC3";
            public const string MolarFlowrateC4 = "MolarFlowrateC4";
            public const string MolarFlowrateC5 = "MolarFlowrateC5";
            public const string MolarFlowrateN2 = "MolarFlowrateN2";
            public const string CompositionCarbonC1Percent = "CompositionCarbonC1Percent";
            public const string CompositionCarbonC2Percent = "CompositionCarbonC2Percent";
            public const string CompositionCarbonC3Percent = "CompositionCarbonC3Percent";
            public const string CompositionCarbonC4Percent = "CompositionCarbonC4Percent";
            public const string CompositionCarbonC5Percent = "CompositionCarbonC5Percent";
            public const string CompositionInertsPercent = "CompositionInertsPercent";

            public const string HigherHeatingValue = "HigherHeatingValue";
            public const string WobbeNumber = "WobbeNumber";

        }
        #endregion

        /// <summary>
        /// static reference to property list
        /// </summary>
        private static QProperties _PropertyListForType;
        /// <summary>
        /// Set only by the adapter constructor or by LoadDefaults; the other constructors leave it
        /// null until Calculate runs.
        /// </summary>
        private ILngProcessingStreamLiquidAdapter _Adapter;

        /// <summary>
        /// Loads the property definitions once for the whole type, before any instance is created.
        /// </summary>
        static LngProcessingStreamLiquid()
        {
            _PropertyListForType = QFieldDevComponent.GetPropertiesFromResource("RalnoTo.Questor.Lng.LngProcessing.StreamLiquid.QProperties.xml", typeof(PropertyName));
        }

        /// <summary>
        /// Works from the list loaded by the static constructor, which the language runs before the
        /// first instance is built.
        /// </summary>
        private void InitPropertiesInstance()
        {
            RefreshUnitCategoriesForProperties(_PropertyListForType, null);
        }

        public LngProcessingStreamLiquid(string displayName)
            : base(displayName)
        {
            Init();
        }

        /// <summary>
        /// The adapter is kept so that later calls to CalculateStreamLiquid can copy in its source
        /// stream.
        /// </summary>
        public LngProcessingStreamLiquid(string displayName, ILngProcessingStreamLiquidAdapter adapter)
            : base(displayName, adapter as ICompAdapter)
        {
            _Adapter = adapter;
            Init();
        }

        /// <summary>
        /// Builds a stream that holds only a composition and molecular weight, while flows,
        /// temperature and pressure stay as Init left them.
        /// </summary>
        public LngProcessingStreamLiquid(string displayName, LngComposition Composition)
            : base(displayName)
        {
            Init();

            // The composition's properties are read through its IQTechnicalEngine interface, using
            // its own key names.
            QProperties props = ((IQTechnicalEngine)Composition).Properties;

            // The composition is copied property by property. The molecular weight comes from the
            // composition's CalculatedMW.
            _qPropTE[PropertyName.CompositionCarbonC1Percent].Assign(props["CompositionCarbonC1Percent"]);
            _qPropTE[PropertyName.CompositionCarbonC2Percent].Assign(props["CompositionCarbonC2Percent"]);
            _qPropTE[PropertyName.CompositionCarbonC3Percent].Assign(props["CompositionCarbonC3Percent"]);
            _qPropTE[PropertyName.CompositionCarbonC4Percent].Assign(props["CompositionCarbonC4Percent"]);
            _qPropTE[PropertyName.CompositionCarbonC5Percent].Assign(props["CompositionCarbonC5Percent"]);
            _qPropTE[PropertyName.CompositionInertsPercent].Assign(props["CompositionInertsPercent"]);
            _qPropTE[PropertyName.MolecularWeight].Assign(props["CalculatedMW"]);
        }

        private void Init()
        {
            InitPropertiesInstance();
        }

        /// <summary>
        /// When no adapter was supplied, a default adapter is created and kept before the stream is
        /// calculated.
        /// </summary>
        private void LoadDefaults()
        {
            if (_Adapter == null)
            {
                _Adapter = new DefaultLngProcessingStreamLiquidAdapter();
            }

            CalculateStreamLiquid();
        }


        /// <summary>
        /// Density comes from converting a nominal 1 kg/hr to m3/hr at the current molar
        /// composition, so the result depends only on composition. An all-zero composition gives a
        /// zero total molecular weight and a NaN result.
        /// </summary>
        internal double LiquidDensity_kgm3 { get {
            double massFlow = 1; // kg

            // For pure C1 the volume is 1/422.6 m3, so the density comes out as 422.6 kg/m3.
            double volume = ConvertLiquidFlowKgHrToM3(massFlow, MolarCompositionPct);

            double density = massFlow / volume;

            return density;
        } }

        /// <summary>
        /// Copies by matching property names, so properties missing from the source keep their
        /// current values, and Alias is skipped so this stream keeps its own.
        /// </summary>
        public void Copy( LngProcessingStreamLiquid SourceStream )
        {
            QProperties qProp = ((IQTechnicalEngine)SourceStream).Properties;

            foreach (QValue val in _qPropTE)
            {
                string propname = val.Name;

                // Copy property.
                if (qProp.ItemExists(propname) && val.Name != "Alias")
                {
                    val.Assign(qProp[propname]);
                }
            }
        }

        /// <summary>
        /// Skips Alias in the same way that IsNull ignores it.
        /// </summary>
        public void ResetToNull()
        {
            foreach (QValue val in _qPropTE)
            {
                if (val.Name != "Alias")
                {
                    val.ResetToNull();
                }
            }
        }

        /// <summary>
        /// FlowrateLiquid_m3hr is derived from the molar flows and the stored molecular weight, so
        /// both must be current before this runs.
        /// </summary>
        public void CalculateLiquidFlowrate()
        {
            // The m3/hr value is derived from the molar flows and molecular weight, then stored
            // per day. For example, 10 m3/hr is stored as 240 m3/day.
            _qPropTE[PropertyName.FlowrateLiquid].Parse( FlowrateLiquid_m3hr * 24, QUnitID.Liquid_volume_flow_Cubic_metres_per_day );
        }

        public void CalculateGasFlowrate()
        {
            // The mass flow is built from the summed molar flows times the stored molecular
            // weight, so CalculateMolecularWeight must run before this.
            double flow = Flowrate_kghr;                                                                                    // kg/hr
            double M = _qPropTE[PropertyName.MolecularWeight].ToDouble(QUnitID.Dimensionless_Dimensionless); ;                                  // g/mol
            // The gas volume is taken at 15 degC and 1 atm.
            double T_degC = 15;                                                                                             // deg.C
            // One standard atmosphere converted to bara, about 1.013.
            double P_bara = Pressure.AtmospheresToBara.Calculate( 1 );                                                       // bara
            double mfInerts = _qPropTE[PropertyName.CompositionInertsPercent].ToDouble(QUnitID.Dimensionless_Dimensionless) / 100;            // mol/mol
            // Computed from the stored molecular weight and the inert fraction at the standard
            // conditions above.
            double FluidDensity = GasHCDensity.Calculate(M, T_degC, P_bara, 0, mfInerts, 0);                                // kg/m3
            // Mass flow divided by density gives m3/hr. Dividing by 1e6 and multiplying by 24
            // gives millions of m3 per day. For example, 1000 kg/hr at 0.75 kg/m3 gives 1333
            // m3/hr, or 0.032 mm3/day.
            double gasFlow = flow / FluidDensity / 1000000 * 24;                                                             // mm3/day
            
            _qPropTE[PropertyName.FlowrateGas].Parse( gasFlow, QUnitID.Gas_standard_flow_Million_standard_cubic_metres_per_day );
        }

        /// <summary>
        /// Reverses CalculateLiquidFlowrate: the stored daily liquid volume is turned back into
        /// mass flow, then into kgmol/hr, and split by the mole percentages.
        /// </summary>
        public void CalculateMolarFlows()
        {
            // FlowrateLiquid is stored per day, so it is divided by 24 to give the m3/hr the
            // converter expects.
            double flow_kghr = ConvertLiquidFlowM3ToKgHr(_qPropTE[PropertyName.FlowrateLiquid].ToDouble( QUnitID.Liquid_volume_flow_Cubic_metres_per_day ) / 24, MolarCompositionPct);
            // Read from the stored property, so the result depends on CalculateMolecularWeight
            // having run for the current composition.
            double mw = _qPropTE[PropertyName.MolecularWeight].ToDouble(QUnitID.Dimensionless_Dimensionless);
            double flow_kgmol = 0;

            // With no molecular weight, or a zero molar flow, the molar flow properties are left
            // unchanged rather than set to zero.
            if (mw > 0)
            {
                flow_kgmol = flow_kghr / mw;
            }

            if (flow_kgmol > 0)
            {
                // Each component gets the total kgmol/hr times its mole fraction. For example, 100
                // kgmol/hr at 90 percent C1 gives 90 kgmol/hr of C1.
                _qPropTE[PropertyName.MolarFlowrateC1].Parse(flow_kgmol * _qPropTE[PropertyName.CompositionCarbonC1Percent].ToDouble( QUnitID.Dimensionless_Dimensionless ) / 100, QUnitID.Molar_flow_Kilogram_moles_per_hour );
                _qPropTE[PropertyName.MolarFlowrateC2].Parse(flow_kgmol * _qPropTE[PropertyName.CompositionCarbonC2Percent].ToDouble(QUnitID.Dimensionless_Dimensionless) / 100, QUnitID.Molar_flow_Kilogram_moles_per_hour);
                _qPropTE[PropertyName.MolarFlowrateC3].Parse(flow_kgmol * _qPropTE[PropertyName.CompositionCarbonC3Percent].ToDouble(QUnitID.Dimensionless_Dimensionless) / 100, QUnitID.Molar_flow_Kilogram_moles_per_hour);
                _qPropTE[PropertyName.MolarFlowrateC4].Parse(flow_kgmol * _qPropTE[PropertyName.CompositionCarbonC4Percent].ToDouble(QUnitID.Dimensionless_Dimensionless) / 100, QUnitID.Molar_flow_Kilogram_moles_per_hour);
                _qPropTE[PropertyName.MolarFlowrateC5].Parse(flow_kgmol * _qPropTE[PropertyName.CompositionCarbonC5Percent].ToDouble(QUnitID.Dimensionless_Dimensionless) / 100, QUnitID.Molar_flow_Kilogram_moles_per_hour);
                // Nitrogen takes the whole inerts percentage.
                _qPropTE[PropertyName.MolarFlowrateN2].Parse(flow_kgmol * _qPropTE[PropertyName.CompositionInertsPercent].ToDouble(QUnitID.Dimensionless_Dimensionless) / 100, QUnitID.Molar_flow_Kilogram_moles_per_hour);
            }
        }

        /// <summary>
        /// The six composition values are passed in the order C1 to C5, then inerts; the stored
        /// result is later read by the flow and Wobbe calculations.
        /// </summary>
        public void CalculateMolecularWeight()
        {
            double mw = LngComposition.CalculateMolecularWeight(new QValue[] {_qPropTE[PropertyName.CompositionCarbonC1Percent],
                _qPropTE[PropertyName.CompositionCarbonC2Percent],
                _qPropTE[PropertyName.CompositionCarbonC3Percent],
                _qPropTE[PropertyName.CompositionCarbonC4Percent],
                _qPropTE[PropertyName.CompositionCarbonC5Percent],
                _qPropTE[PropertyName.CompositionInertsPercent]});

            _qPropTE[PropertyName.MolecularWeight].Parse(mw, QUnitID.Dimensionless_Dimensionless);
        }

        /// <summary>
        /// Uses the same six composition values in the same order, and the result is what
        /// IsWithinSpec reads for the HHV spec.
        /// </summary>
        public void CalculateHigherHeatingValue()
        {
            double hhv = LngComposition.CalculateHigherHeatingValue_BtuScf(new QValue[] {
                _qPropTE[PropertyName.CompositionCarbonC1Percent],
                _qPropTE[PropertyName.CompositionCarbonC2Percent],
                _qPropTE[PropertyName.CompositionCarbonC3Percent],
                _qPropTE[PropertyName.CompositionCarbonC4Percent],
                _qPropTE[PropertyName.CompositionCarbonC5Percent],
                _qPropTE[PropertyName.CompositionInertsPercent]});

            _qPropTE[PropertyName.HigherHeatingValue].Parse(hhv, QUnitID.Heating_value_standard_volume_gas_British_thermal_unit_per_standard_cubic_foot);
        }

        /// <summary>
        /// Reads the stored molecular weight, so CalculateMolecularWeight must run first;
        /// CalculateStreamLiquid keeps that order.
        /// </summary>
        public void CalculateWobbeNumber()
        {
            QValue[] values = new QValue[] {
                _qPropTE[PropertyName.CompositionCarbonC1Percent],
                _qPropTE[PropertyName.CompositionCarbonC2Percent],
                _qPropTE[PropertyName.CompositionCarbonC3Percent],
                _qPropTE[PropertyName.CompositionCarbonC4Percent],
                _qPropTE[PropertyName.CompositionCarbonC5Percent],
                _qPropTE[PropertyName.CompositionInertsPercent]};

            double mw = _qPropTE[PropertyName.MolecularWeight].ToDouble(QUnitID.Dimensionless_Dimensionless);
            double wn = LngComposition.CalculateWobbeNumber_BtuScf(values, mw);

            _qPropTE[PropertyName.WobbeNumber].Parse(wn, QUnitID.Heating_value_standard_volume_gas_British_thermal_unit_per_standard_cubic_foot);
        }

        public void NormaliseStream()
        {
            QValue[] values = new QValue[] {
                _qPropTE[PropertyName.CompositionCarbonC1Percent],
                _qPropTE[PropertyName.CompositionCarbonC2Percent],
                _qPropTE[PropertyName.CompositionCarbonC3Percent],
                _qPropTE[PropertyName.CompositionCarbonC4Percent],
                _qPropTE[PropertyName.CompositionCarbonC5Percent],
                _qPropTE[PropertyName.CompositionInertsPercent]};

            // Locked components keep their value, and the unlocked ones are scaled to fill what
            // remains of 100 percent. For example, with C1 locked at 80 the others are normalised
            // to a total of 20.
            double total = 100;
            double mass;

            foreach (QValue val in values)
            {
                // If every component is locked, total ends as 100 minus their sum, which can be
                // zero or negative.
                if (val.IsLocked)
                {
                    double percent = val.ToDouble(QUnitID.Dimensionless_Dimensionless);
                    total -= percent;
                }
            }

            LngComposition.Normalise(values, total, out mass);
        }

        /// <summary>
        /// Mixes two streams into this one by adding their component molar flows, and then sets
        /// temperature and pressure from the two inlets.
        /// </summary>
        public void CombineStreams(LngProcessingStreamLiquid Stream1, LngProcessingStreamLiquid Stream2)
        {
            // The result is reset only when both inputs are null. If just one is null, its molar
            // flows are still read and added as if they were valid.
            if (Stream1.IsNull && Stream2.IsNull)
            {
                // Clears this stream, so mixing two empty streams gives an empty result.
                ResetToNull();
            }
            else
            {
                LngStreamComponents composition_kgmolhr;
                LngStreamComponents stream1_molarFlow = Stream1.MolarFlows_kgmolhr;
                LngStreamComponents stream2_molarFlow = Stream2.MolarFlows_kgmolhr;

                composition_kgmolhr.C1 = stream1_molarFlow.C1 + stream2_molarFlow.C1;
                composition_kgmolhr.C2 = stream1_molarFlow.C2 + stream2_molarFlow.C2;
                composition_kgmolhr.C3 = stream1_molarFlow.C3 + stream2_molarFlow.C3;
                composition_kgmolhr.C4 = stream1_molarFlow.C4 + stream2_molarFlow.C4;
                composition_kgmolhr.C5 = stream1_molarFlow.C5 + stream2_molarFlow.C5;
                composition_kgmolhr.N2 = stream1_molarFlow.N2 + stream2_molarFlow.N2;

                // The component molar flows are summed by mole. Assigning MolarFlows_kgmolhr also
                // recomputes the composition and the derived values.
                double totalFlow = composition_kgmolhr.C1 + composition_kgmolhr.C2 + composition_kgmolhr.C3 + composition_kgmolhr.C4 + composition_kgmolhr.C5 + composition_kgmolhr.N2;

                // Temperature and pressure are written after this assignment, so a Copy from an
                // adapter source stream during its recalculation cannot overwrite them.
                MolarFlows_kgmolhr = composition_kgmolhr;

                double temp1 = Stream1.Temperature_degC;
                double temp2 = Stream2.Temperature_degC;

                // The temperature is a molar-flow weighted mean of the two inlets. For example,
                // 100 kgmol/hr at 20 degC mixed with 300 kgmol/hr at 40 degC gives 35 degC. A
                // total flow of zero gives NaN.
                double ratio1 = Stream1.Flowrate_kgmolhr/totalFlow;
                // Taken as the remainder, so the two weights always sum to one.
                double ratio2 = 1-ratio1;

                Temperature_degC = temp1 * ratio1 + temp2 * ratio2;

                double press1 = Stream1.Pressure_bara;
                double press2 = Stream2.Pressure_bara;

                // The mixed stream takes the lower of the two inlet pressures.
                Pressure_bara = Math.Min( press1, press2 );
            }
        }

        /// <summary>
        /// Reads the value last stored by CalculateWobbeNumber or CalculateHigherHeatingValue, so
        /// it reflects the stream only as of the last calculation.
        /// </summary>
        public bool IsWithinSpec( SalesGasSpecification SalesGasSpecType, double TargetSpec_BtuScf )
        {
            double specValue_BtuScf;

            if (SalesGasSpecType == SalesGasSpecification.WobbeNumber)
            {
                specValue_BtuScf = _qPropTE[PropertyName.WobbeNumber].ToDouble(QUnitID.Heating_value_standard_volume_gas_British_thermal_unit_per_standard_cubic_foot);
            }
            else
            {
                specValue_BtuScf = _qPropTE[PropertyName.HigherHeatingValue].ToDouble(QUnitID.Heating_value_standard_volume_gas_British_thermal_unit_per_standard_cubic_foot);
            }

            // The spec is met only when the value is strictly below the target, so a value equal
            // to the target fails. HHV is used for every spec type other than WobbeNumber.
            bool isWithinSpec = specValue_BtuScf < TargetSpec_BtuScf;

            return isWithinSpec;
        }

        #region Stream calculations

        /// <summary>
        /// Converts mol percent to mass fractions, splits the total mass flow by component, divides
        /// each by its liquid density and sums the volumes. The result is m3/hr.
        /// </summary>
        public static double ConvertLiquidFlowKgHrToM3(double Flowrate_kghr, LngStreamComponents CompositionMolPct)
        {
            LngStreamComponents molecularWeight;
            double totalMolecularWeight;

            CalcMolecularWeights( CompositionMolPct, out molecularWeight, out totalMolecularWeight );


            LngStreamComponents compositionMassPct;

            CalcMassComposition( molecularWeight, totalMolecularWeight, out compositionMassPct );


            LngStreamComponents compMassFlow_kghr;

            CalcMassFlowFromTotalMassFlow_kghr( compositionMassPct, Flowrate_kghr, out compMassFlow_kghr );


            LngStreamComponents compVolFlow_m3hr;
            CalcVolumetricFlowFromMassFlow_m3hr( compMassFlow_kghr, out compVolFlow_m3hr );

            // For example, 422.6 kg/hr of pure C1 gives 1 m3/hr.
            return compVolFlow_m3hr.C1 + compVolFlow_m3hr.C2 + compVolFlow_m3hr.C3 + compVolFlow_m3hr.C4 + compVolFlow_m3hr.C5 + compVolFlow_m3hr.N2;
        }

        /// <summary>
        /// Works the reverse way: the mass fractions are turned into a volume composition through
        /// the component densities. The volume flow is split by that composition, and each part is
        /// multiplied by its density to give mass.
        /// </summary>
        public static double ConvertLiquidFlowM3ToKgHr(double Flowrate_m3hr, LngStreamComponents CompositionMolPct)
        {
            LngStreamComponents molecularWeight;
            double totalMolecularWeight;

            CalcMolecularWeights( CompositionMolPct, out molecularWeight, out totalMolecularWeight );


            LngStreamComponents compositionMassPct;

            CalcMassComposition( molecularWeight, totalMolecularWeight, out compositionMassPct );


            LngStreamComponents compNominalVol;
            double totalNominalVol;

            CalcNominalVolume( compositionMassPct, out compNominalVol, out totalNominalVol );

			
            LngStreamComponents volComposition;

            CalcVolumeComposition( compNominalVol, totalNominalVol, out volComposition );


            LngStreamComponents compVolFlow_m3hr;

            CalcVolumetricFlowFromVolumeComposition( volComposition, Flowrate_m3hr, out compVolFlow_m3hr );


            LngStreamComponents compMassFlow_kghr;

            CalcMassFlowFromVolumetricFlow_kghr( compVolFlow_m3hr, out compMassFlow_kghr );

            // Each volume fraction is a mass fraction over its density, so the total mass is the
            // flow divided by the summed mass-fraction-over-density. That exactly inverts
            // ConvertLiquidFlowKgHrToM3 for any composition; for pure C1, 1 m3/hr gives 422.6
            // kg/hr.
            return compMassFlow_kghr.C1 + compMassFlow_kghr.C2 + compMassFlow_kghr.C3 + compMassFlow_kghr.C4 + compMassFlow_kghr.C5 + compMassFlow_kghr.N2;
        }

        #region Support functions

        /// <summary>
        /// The percentages are not normalised here. For example, 50 percent C1 and 50 percent C2
        /// gives 8.02 + 15.04 = 23.06 as the total.
        /// </summary>
        private static void CalcMolecularWeights(
            LngStreamComponents CompositionMolPct,
            out LngStreamComponents MolecularWeight,
            out double TotalMolecularWeight )
        {
            // Each term is the mole fraction times the component molar mass, so their sum is the
            // mixture molecular weight. Pure C1 gives 16.043.
            MolecularWeight.C1 = ( CompositionMolPct.C1 / 100 ) * 16.043;
            MolecularWeight.C2 = ( CompositionMolPct.C2 / 100 ) * 30.070;
            MolecularWeight.C3 = ( CompositionMolPct.C3 / 100 ) * 44.097;
            MolecularWeight.C4 = ( CompositionMolPct.C4 / 100 ) * 58.124;
            MolecularWeight.C5 = ( CompositionMolPct.C5 / 100 ) * 72.151;
            MolecularWeight.N2 = ( CompositionMolPct.N2 / 100 ) * 28.013;

            TotalMolecularWeight = MolecularWeight.C1 + MolecularWeight.C2 + MolecularWeight.C3 + MolecularWeight.C4 + MolecularWeight.C5 + MolecularWeight.N2;
        }

        /// <summary>
        /// With the 50/50 C1 and C2 mix, C1 is 8.02 / 23.06, about 34.8 percent by mass.
        /// </summary>
        private static void CalcMassComposition(
            LngStreamComponents MolecularWeight, 
            double TotalMolecularWeight,
            out LngStreamComponents MassCompositionPct )
        {
            // The total molecular weight is the divisor, so an all-zero composition yields NaN in
            // every component.
            MassCompositionPct.C1 = ( MolecularWeight.C1 / TotalMolecularWeight ) * 100;
            MassCompositionPct.C2 = ( MolecularWeight.C2 / TotalMolecularWeight ) * 100;
            MassCompositionPct.C3 = ( MolecularWeight.C3 / TotalMolecularWeight ) * 100;
            MassCompositionPct.C4 = ( MolecularWeight.C4 / TotalMolecularWeight ) * 100;
            MassCompositionPct.C5 = ( MolecularWeight.C5 / TotalMolecularWeight ) * 100;
            MassCompositionPct.N2 = ( MolecularWeight.N2 / TotalMolecularWeight ) * 100;
        }

        private static void CalcNominalVolume(
            LngStreamComponents MassCompositionPct, 
            out LngStreamComponents NominalVolume,
            out double TotalNominalVolume )
        {
            // The divisors are the component liquid densities in kg/m3. They must stay equal to
            // those in CalcVolumetricFlowFromMassFlow_m3hr and
            // CalcMassFlowFromVolumetricFlow_kghr, or the two conversions will not invert each
            // other.
            NominalVolume.C1 = (MassCompositionPct.C1 / 422.6);
            NominalVolume.C2 = (MassCompositionPct.C2 / 546.5);
            NominalVolume.C3 = (MassCompositionPct.C3 / 582);
            NominalVolume.C4 = (MassCompositionPct.C4 / 601.4);
            NominalVolume.C5 = (MassCompositionPct.C5 / 631);
	        NominalVolume.N2 = (MassCompositionPct.N2/808.6);

            // The total is in percent-over-density units, and only each part's ratio to it is
            // used, so its scale does not matter.
            TotalNominalVolume = NominalVolume.C1 + NominalVolume.C2 + NominalVolume.C3 + NominalVolume.C4 + NominalVolume.C5 + NominalVolume.N2;
        }

        /// <summary>
        /// Gives the percentage of nominal volume for each component, and every value is NaN when
        /// the total is zero.
        /// </summary>
        private static void CalcVolumeComposition(
            LngStreamComponents NominalVolume,
            double TotalNominalVolume,
            out LngStreamComponents VolumeCompositionPct )
        {
            VolumeCompositionPct.C1 = (NominalVolume.C1 / TotalNominalVolume) * 100;
            VolumeCompositionPct.C2 = (NominalVolume.C2 / TotalNominalVolume) * 100;
            VolumeCompositionPct.C3 = (NominalVolume.C3 / TotalNominalVolume) * 100;
            VolumeCompositionPct.C4 = (NominalVolume.C4 / TotalNominalVolume) * 100;
            VolumeCompositionPct.C5 = (NominalVolume.C5 / TotalNominalVolume) * 100;
	        VolumeCompositionPct.N2 = (NominalVolume.N2 / TotalNominalVolume) * 100;
        }

        /// <summary>
        /// Splits a total flow by volume percent, and the parts sum to the flow when the
        /// percentages sum to 100.
        /// </summary>
        private static void CalcVolumetricFlowFromVolumeComposition(
            LngStreamComponents VolumeCompositionPct,
            double VolumetricFlow,
            out LngStreamComponents ComponentVolumetricFlow )
        {
            ComponentVolumetricFlow.C1 = VolumetricFlow * VolumeCompositionPct.C1 / 100;
            ComponentVolumetricFlow.C2 = VolumetricFlow * VolumeCompositionPct.C2 / 100;
            ComponentVolumetricFlow.C3 = VolumetricFlow * VolumeCompositionPct.C3 / 100;
            ComponentVolumetricFlow.C4 = VolumetricFlow * VolumeCompositionPct.C4 / 100;
            ComponentVolumetricFlow.C5 = VolumetricFlow * VolumeCompositionPct.C5 / 100;
            ComponentVolumetricFlow.N2 = VolumetricFlow * VolumeCompositionPct.N2 / 100;
        }

        private static void CalcVolumetricFlowFromMassFlow_m3hr(
            LngStreamComponents ComponentMassFlow_kghr,
            out LngStreamComponents ComponentVolumetricFlow_m3hr )
        {
            // The same densities as in CalcNominalVolume. Mass divided by density gives volume.
            ComponentVolumetricFlow_m3hr.C1 = ComponentMassFlow_kghr.C1 / 422.6;
            ComponentVolumetricFlow_m3hr.C2 = ComponentMassFlow_kghr.C2 / 546.5;
            ComponentVolumetricFlow_m3hr.C3 = ComponentMassFlow_kghr.C3 / 582;
            ComponentVolumetricFlow_m3hr.C4 = ComponentMassFlow_kghr.C4 / 601.4;
            ComponentVolumetricFlow_m3hr.C5 = ComponentMassFlow_kghr.C5 / 631;
	        ComponentVolumetricFlow_m3hr.N2 = ComponentMassFlow_kghr.N2 / 808.6;
        }

        /// <summary>
        /// Inverse of CalcVolumetricFlowFromMassFlow_m3hr, using the same densities.
        /// </summary>
        private static void CalcMassFlowFromVolumetricFlow_kghr(
            LngStreamComponents ComponentVolumetricFlow_m3hr,
            out LngStreamComponents ComponentMassFlow_kghr )
        {
            ComponentMassFlow_kghr.C1 = ComponentVolumetricFlow_m3hr.C1 * 422.6;
            ComponentMassFlow_kghr.C2 = ComponentVolumetricFlow_m3hr.C2 * 546.5;
            ComponentMassFlow_kghr.C3 = ComponentVolumetricFlow_m3hr.C3 * 582;
            ComponentMassFlow_kghr.C4 = ComponentVolumetricFlow_m3hr.C4 * 601.4;
            ComponentMassFlow_kghr.C5 = ComponentVolumetricFlow_m3hr.C5 * 631;
	        ComponentMassFlow_kghr.N2 = ComponentVolumetricFlow_m3hr.N2 * 808.6;
        }

        /// <summary>
        /// Gives each component its share of the total mass flow from its mass percent, in the same
        /// units as the flow passed in.
        /// </summary>
        private static void CalcMassFlowFromTotalMassFlow_kghr(
            LngStreamComponents MassCompositionPct,
            double MassFlow,
            out LngStreamComponents ComponentMassFlow )
        {
            ComponentMassFlow.C1 = (MassCompositionPct.C1/100 * MassFlow);
            ComponentMassFlow.C2 = (MassCompositionPct.C2/100 * MassFlow);
            ComponentMassFlow.C3 = (MassCompositionPct.C3/100 * MassFlow);
            ComponentMassFlow.C4 = (MassCompositionPct.C4/100 * MassFlow);
            ComponentMassFlow.C5 = (MassCompositionPct.C5/100 * MassFlow);
	        ComponentMassFlow.N2 = (MassCompositionPct.N2/100 * MassFlow);
        }

        #endregion Support functions

        #endregion

        #region private

        /// <summary>
        /// Called from LoadDefaults and from the MolarFlows_kgmolhr setter.
        /// </summary>
        private void CalculateStreamLiquid()
        {
            // set values from adapter
            if (_Adapter != null)
            {
                // Values copied from the adapter's source stream overwrite every property except
                // Alias before anything is recalculated.
                LngProcessingStreamLiquid srcStream = _Adapter.SourceStream;

                // The cast to object makes this a reference test, bypassing any == operator the
                // stream type may define.
                if ((object)srcStream != null)
                {
                    Copy(srcStream);
                }
            }

            // calculate values
            if (!IsNull)
            {
                // Molecular weight goes first because CalculateLiquidFlowrate and
                // CalculateWobbeNumber read the stored value it writes.
                CalculateMolecularWeight();
                CalculateLiquidFlowrate();
                CalculateHigherHeatingValue();
                CalculateWobbeNumber();
            }
        }

        #endregion private

        #region public

        #region properties

        public bool IsNull
        {
            get
            {
                // A stream counts as null only if every property other than Alias is null.
                bool ret = true;

                // Stops at the first non-Alias property that holds a value.
                foreach (QValue val in _qPropTE)
                {
                    if (val.Name != "Alias" && !val.IsNull)
                    {
                        ret = false;
                        break;
                    }
                }

                return ret;
            }
        }

        public double Pressure_bara
        {
            get
            {
                return _qPropTE[PropertyName.Pressure].ToDouble(QUnitID.Pressure_Bars_absolute);
            }

            set
            {
                _qPropTE[PropertyName.Pressure].Parse(value, QUnitID.Pressure_Bars_absolute);
            }
        }

        public double Temperature_degC
        {
            get
            {
                return _qPropTE[PropertyName.Temperature].ToDouble(QUnitID.Temperature_Degrees_Centigrade);
            }

            set
            {
                _qPropTE[PropertyName.Temperature].Parse(value, QUnitID.Temperature_Degrees_Centigrade);
            }
        }

        public LngStreamComponents MolarFlows_kgmolhr
        {
            get
            {
                LngStreamComponents components;

                components.C1 = _qPropTE[PropertyName.MolarFlowrateC1].ToDouble(QUnitID.Molar_flow_Kilogram_moles_per_hour);
                components.C2 = _qPropTE[PropertyName.MolarFlowrateC2].ToDouble(QUnitID.Molar_flow_Kilogram_moles_per_hour);
                components.C3 = _qPropTE[PropertyName.MolarFlowrateC3].ToDouble(QUnitID.Molar_flow_Kilogram_moles_per_hour);
                components.C4 = _qPropTE[PropertyName.MolarFlowrateC4].ToDouble(QUnitID.Molar_flow_Kilogram_moles_per_hour);
                components.C5 = _qPropTE[PropertyName.MolarFlowrateC5].ToDouble(QUnitID.Molar_flow_Kilogram_moles_per_hour);
                components.N2 = _qPropTE[PropertyName.MolarFlowrateN2].ToDouble(QUnitID.Molar_flow_Kilogram_moles_per_hour);

                return components;
            }

            set
            {
                _qPropTE[PropertyName.MolarFlowrateC1].Parse(value.C1, QUnitID.Molar_flow_Kilogram_moles_per_hour);
                _qPropTE[PropertyName.MolarFlowrateC2].Parse(value.C2, QUnitID.Molar_flow_Kilogram_moles_per_hour);
                _qPropTE[PropertyName.MolarFlowrateC3].Parse(value.C3, QUnitID.Molar_flow_Kilogram_moles_per_hour);
                _qPropTE[PropertyName.MolarFlowrateC4].Parse(value.C4, QUnitID.Molar_flow_Kilogram_moles_per_hour);
                _qPropTE[PropertyName.MolarFlowrateC5].Parse(value.C5, QUnitID.Molar_flow_Kilogram_moles_per_hour);
                _qPropTE[PropertyName.MolarFlowrateN2].Parse(value.N2, QUnitID.Molar_flow_Kilogram_moles_per_hour);

                double total = value.C1 + value.C2 + value.C3 + value.C4 + value.C5 + value.N2;

                // The composition is only rewritten when the total flow is positive, so a zero
                // flow keeps the previous composition.
                if (total > 0)
                {
                    // Each flow is turned into its percentage of the total. For example, 90
                    // kgmol/hr of C1 and 10 of C2 give 90 and 10 percent.
                    _qPropTE[PropertyName.CompositionCarbonC1Percent].Parse(value.C1 / total * 100, QUnitID.Dimensionless_Dimensionless);
                    _qPropTE[PropertyName.CompositionCarbonC2Percent].Parse(value.C2 / total * 100, QUnitID.Dimensionless_Dimensionless);
                    _qPropTE[PropertyName.CompositionCarbonC3Percent].Parse(value.C3 / total * 100, QUnitID.Dimensionless_Dimensionless);
                    _qPropTE[PropertyName.CompositionCarbonC4Percent].Parse(value.C4 / total * 100, QUnitID.Dimensionless_Dimensionless);
                    _qPropTE[PropertyName.CompositionCarbonC5Percent].Parse(value.C5 / total * 100, QUnitID.Dimensionless_Dimensionless);
                    _qPropTE[PropertyName.CompositionInertsPercent].Parse(value.N2 / total * 100, QUnitID.Dimensionless_Dimensionless);
                }

                // Setting the molar flows triggers a full recalculation, including a Copy from the
                // adapter's source stream if there is one, and that Copy can overwrite the flows
                // just set.
                CalculateStreamLiquid();
            }
        }

        /// <summary>
        /// Total molar flow times the stored molecular weight. For example, 100 kgmol/hr at 17.5
        /// gives 1750 kg/hr, and a stale molecular weight gives a stale mass flow.
        /// </summary>
        public double Flowrate_kghr
        {
            get
            {
                double flow = Flowrate_kgmolhr;
                double mw = _qPropTE[PropertyName.MolecularWeight].ToDouble(QUnitID.Dimensionless_Dimensionless);
                double flow_kghr = flow * mw;

                return flow_kghr;
            }
        }

        /// <summary>
        /// Sum of the six component molar flows in kgmol/hr.
        /// </summary>
        public double Flowrate_kgmolhr
        {
            get
            {
                double flow_kgmolhr = 0;

                flow_kgmolhr += _qPropTE[PropertyName.MolarFlowrateC1].ToDouble(QUnitID.Molar_flow_Kilogram_moles_per_hour);
                flow_kgmolhr += _qPropTE[PropertyName.MolarFlowrateC2].ToDouble(QUnitID.Molar_flow_Kilogram_moles_per_hour);
                flow_kgmolhr += _qPropTE[PropertyName.MolarFlowrateC3].ToDouble(QUnitID.Molar_flow_Kilogram_moles_per_hour);
                flow_kgmolhr += _qPropTE[PropertyName.MolarFlowrateC4].ToDouble(QUnitID.Molar_flow_Kilogram_moles_per_hour);
                flow_kgmolhr += _qPropTE[PropertyName.MolarFlowrateC5].ToDouble(QUnitID.Molar_flow_Kilogram_moles_per_hour);
                flow_kgmolhr += _qPropTE[PropertyName.MolarFlowrateN2].ToDouble(QUnitID.Molar_flow_Kilogram_moles_per_hour);

                return flow_kgmolhr;
            }
        }

        /// <summary>
        /// The mass flow is converted to liquid volume at the current composition, so it is zero
        /// when all molar flows are zero.
        /// </summary>
        public double FlowrateLiquid_m3hr
        {
            get
            {
                double massFlow_kghr = Flowrate_kghr; // kg

                double volFlow_m3hr = ConvertLiquidFlowKgHrToM3(massFlow_kghr, MolarCompositionPct);

                return volFlow_m3hr;
            }
        }

        public double FlowrateGasLiquidEquivalent_m3hr
        {
            get
            {
                // Returns the same value as FlowrateLiquid_m3hr.
                return FlowrateLiquid_m3hr;
            }
        }

        /// <summary>
        /// The inerts percentage is reported in the N2 slot, matching how the conversion helpers
        /// use it.
        /// </summary>
        public LngStreamComponents MolarCompositionPct
        {
            get
            {
                LngStreamComponents components;

                components.C1 = _qPropTE[PropertyName.CompositionCarbonC1Percent].ToDouble(QUnitID.Dimensionless_Dimensionless);
                components.C2 = _qPropTE[PropertyName.CompositionCarbonC2Percent].ToDouble(QUnitID.Dimensionless_Dimensionless);
                components.C3 = _qPropTE[PropertyName.CompositionCarbonC3Percent].ToDouble(QUnitID.Dimensionless_Dimensionless);
                components.C4 = _qPropTE[PropertyName.CompositionCarbonC4Percent].ToDouble(QUnitID.Dimensionless_Dimensionless);
                components.C5 = _qPropTE[PropertyName.CompositionCarbonC5Percent].ToDouble(QUnitID.Dimensionless_Dimensionless);
                components.N2 = _qPropTE[PropertyName.CompositionInertsPercent].ToDouble(QUnitID.Dimensionless_Dimensionless);

                return components;
            }
        }

        #endregion properties

        #region IQTechnicalEngine Members

        /// <summary>
        /// Calculation entry point: makes sure an adapter exists, then recalculates the stream.
        /// </summary>
        void IQTechnicalEngine.Calculate()
        {
            LoadDefaults();
        }

        /// <summary>
        /// The setter replaces the whole property list, so later lookups by name work only if the
        /// new list contains every PropertyName key.
        /// </summary>
        QProperties IQTechnicalEngine.Properties
        {
            get { return _qPropTE; }
            set { _qPropTE = value; }
        }
        #endregion

        /// <summary>
        /// Always returns null and changes nothing.
        /// </summary>
        public QValueList Recalculate(QValue ValueToRecalculate)
        {
            return null;
        }

        #endregion public
    }
}
