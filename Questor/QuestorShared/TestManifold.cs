/*
 * Sizes a test manifold and reports its selection, design pressure, weight, plot area and
 * equipment-list entry through the Manifold base-class hooks. Unlike the production manifold, it
 * works on a per-inlet basis. GetSpecificWeight_te divides the oil, gas and gas-lift flows by the
 * inlet count and uses the well bay count as the header count before calling
 * CalculateTestManifoldWeight_te. Selection depends only on a minimum inlet count that varies
 * between offshore and onshore. The multiphase-meter validator is given the average liquid flow
 * per well.
 */
using System;

using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Core.Technical;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Component.EquipmentList;

namespace RalnoTo.Questor.QuestorShared
{
    /// <summary>
    /// This class calculates test manifold design pressure, weight and area
    /// </summary>
    public class TestManifold : Manifold, IManifoldMultiphaseMetering
    {
        private readonly double _manifoldArea_m2;

        public TestManifold(string Name, IManifoldAdapter adapter): base(Name, adapter)
        {
            // The delegate reads MultiphaseMeterLiquidFlow_Mbblpd each time the validator runs, so
            // the validator checks the current per-well flow.
            if (adapter.Offshore)
            {
                _qPropTE["MultiphaseMeterSelected"].Validator =
                    new MultiphaseMeterSelectedQValueValidator(CostDatabase, (DataItem)5051,
                    5071, delegate()
                    {
                        return MultiphaseMeterLiquidFlow_Mbblpd;
                    });
            }
            else
            {
                _qPropTE["MultiphaseMeterSelected"].Validator =
                    new MultiphaseMeterSelectedQValueValidator(CostOnshoreDatabase, (DataItem)9605901,
                    (int)tblOnMfmUnitCost.LiquidFlowrate, delegate()
                    {
                        return MultiphaseMeterLiquidFlow_Mbblpd;
                    });
            }
        }

        /// <summary>
        /// Offshore needs at least 5 inlets and onshore at least 2, and flow is not checked. For
        /// example, 4 inlets offshore gives false, while 2 inlets onshore gives true.
        /// </summary>
        protected override bool GetSpecificSelected()
        {
            bool ProcessRequired = false;

            int minNumberOfInlets = 2;
            if (_Adapter.Offshore)
            {
                minNumberOfInlets = 5;
            }

            if (_qPropTE["NumberOfInlets"].ToInt() >= minNumberOfInlets)
            {
                ProcessRequired = true;
            }

            return ProcessRequired;
        }

        protected override double GetSpecificDesignPressure_barg()
        {
            double SafetyPressureDesign = CalculateSafetyDesignPressureBarg();
            double RemotePressureDesign = CalculateRemoteDesignPressureBarg();

            // Wellhead design pressure is a candidate when there are platform wells or the remote
            // design pressure is zero. The largest candidate wins.
            bool _wellheadDesignPressureRequired = _qPropTE["PlatformWellCount"].ToInt() > 0 || RemotePressureDesign == 0.0;
            if (_wellheadDesignPressureRequired)
            {
                double _wellheadDesignPressureBarg_Calculated = CalculateWellheadDesignPressureBarg();
                return Math.Max(SafetyPressureDesign, Math.Max(RemotePressureDesign, _wellheadDesignPressureBarg_Calculated));
            }

            return Math.Max(SafetyPressureDesign, RemotePressureDesign);
        }

        protected override double GetSpecificWeight_te()
        {
            double TotalWeight = 0;

            if (_qPropTE["Selected"].ToBoolean() == true)
            {
                int NumberOfInlets = _qPropTE["NumberOfInlets"].ToInt();
                double OilFlow_MBbl_day = _qPropTE["HCLiquidFlow"].ToDouble(QUnitID.Liquid_volume_flow_Thousand_barrels_per_day);
                // Flows are converted to a per-inlet basis. For example, 20 thousand bbl/d over 4
                // inlets gives 5.
                OilFlow_MBbl_day /= NumberOfInlets;
                double GasFlow_MMscf_day = _qPropTE["GasFlow"].ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day);
                GasFlow_MMscf_day /= NumberOfInlets;
                double OilDensity_sg = ManifoldAdapter.OilDensity_sg;
                double GasMW = ManifoldAdapter.GasMW;
                double GasLiftFlow_MMscf_day = ManifoldAdapter.GasLiftFlow_MMscf_day;
                // Gas lift is split per inlet in the same way, so the gas blend below stays
                // consistent.
                GasLiftFlow_MMscf_day /= NumberOfInlets;
                double OperatingPressure_bara = _qPropTE["OperatingPressure"].ToDouble(QUnitID.Pressure_Bars_absolute);
                double DesignPressure_brag = _qPropTE["DesignPressure"].ToDouble(QUnitID.Design_pressure_Bar_gauge);
                // The header count comes from the adapter's well bay count, not from the
                // NumberOfManifolds property.
                int HeaderCount = ManifoldAdapter.WellBayCount;

                TotalWeight = CalculateTestManifoldWeight_te(OilFlow_MBbl_day, OilDensity_sg, GasMW,
                    GasFlow_MMscf_day, GasLiftFlow_MMscf_day, OperatingPressure_bara, DesignPressure_brag,
                    NumberOfInlets, HeaderCount);
            }

            return TotalWeight;
        }

        protected override double GetSpecificArea_m2()
        {
            double Area = 0;

            // Offshore always reports zero. Onshore, the multiphase meter's gross area is added
            // even when the manifold is not selected.
            if (_Adapter.Offshore == false)
            {
                if (_qPropTE["Selected"].ToBoolean() == true)
                {
                    Area = _manifoldArea_m2;
                }

                if (_qPropTE["MultiphaseMeterSelected"].ToBoolean() == true)
                {
                    Area += TechnicalOnshoreDatabase.GetItem((DataItem)TabOSOnshore.Equipment_Sizing_Parameters.S_Multiphase_meter_gross_area,
                                                QUnitID.Area_Square_metre);

                }
            }
            
            return Area;
        }

        protected override EquipmentItem GetSpecificEquipmentItem()
        {
            EquipmentItem eqItem = new EquipmentItem();

            //Type
            eqItem.AddData(EquipmentListColumn.Description, "Test manifold");

            //Quantity
            int numberManifolds = _qPropTE["NumberOfManifolds"].ToInt();
            // The guard avoids dividing by zero. For example, 2 manifolds gives 50% each.
            if (numberManifolds != 0)
            {
                double percentCapacity = 100.0 / numberManifolds;
                eqItem.AddData(EquipmentListColumn.ItemCount, numberManifolds);
                eqItem.AddData(EquipmentListColumn.CapacityPerItem_pct, percentCapacity);
            }

            //Design pressure
            eqItem.AddData(EquipmentListColumn.PressureDesign, _qPropTE["DesignPressure"]);

            //Operating pressure
            eqItem.AddData(EquipmentListColumn.PressureOperating, _qPropTE["OperatingPressure"]);

            //Weight
            eqItem.AddData(EquipmentListColumn.DryWeight, _qPropTE["Weight"]);

            return eqItem;
        }

        /// <summary>
        /// Returns the average liquid flow per well across platform and remote wells, and 0 when
        /// there are no wells. For example, 12 + 3 thousand bbl/d over 5 wells gives 3.
        /// </summary>
        public double MultiphaseMeterLiquidFlow_Mbblpd
        {
            get
            {
                double HCLiquidFlow = _qPropTE["HCLiquidFlow"].ToDouble(QUnitID.Liquid_volume_flow_Thousand_barrels_per_day);
                HCLiquidFlow += _qPropTE["WaterFlow"].ToDouble(QUnitID.Liquid_volume_flow_Thousand_barrels_per_day);

                int PlatformWellCount = _qPropTE["PlatformWellCount"].ToInt();
                int RemoteWellCount = _qPropTE["RemoteWellCount"].ToInt();
                int TotalWellCount = PlatformWellCount + RemoteWellCount;
                if (TotalWellCount == 0)
                {
                    return 0;
                }
                return HCLiquidFlow / TotalWellCount;
            }
        }

        /// <summary>
        /// Sizes the header from erosional-velocity and velocity-limit criteria on per-inlet flows
        /// and returns the sum of the manifold and accessory weights. As a side effect it sets
        /// NominalDiameter.
        /// </summary>
        private double CalculateTestManifoldWeight_te(
            double TestOilFlow_MBbl_day, double OilDensity_sg, double GasMW,
            double TestGasFlow_MMscf_day, double TestGasLiftFlow_MMscf_day,
            double OperatingPressure_bara, double DesignPressure_barg, int numberOfInlets,
            int HeaderCount)
        {
            double Pressure_bara = Pressure.ConvertDesignToAbsolute(DesignPressure_barg, QUnitID.Design_pressure_Bar_gauge, QUnitID.Pressure_Bars_absolute);

            // A single inlet or none returns 0 before any sizing is done, leaving NominalDiameter
            // unchanged.
            if (numberOfInlets <= 1)
            {
                return 0;
            }

            // At least one header is assumed before the count is passed to the weight routines.
            HeaderCount = (HeaderCount <= 0) ? 1 : HeaderCount;

            int FlowlineCount = ManifoldCalculations.GetFlowlineCount(numberOfInlets);

            //Flowline basis:
            double LiquidFlowlineOilFlow_bpd_flowline = TestOilFlow_MBbl_day;
            // Gross factor times oil flow, minus oil flow, gives the water flow. For example,
            // factor 2 and oil 5 gives water 5.
            double LiquidFlowlineGrossOilFlow_bpd_flowline = ManifoldAdapter.GrossLiquidsFlowFactor * LiquidFlowlineOilFlow_bpd_flowline - LiquidFlowlineOilFlow_bpd_flowline;

            double LiquidFlowlineWaterFlow_bpd_flowline = LiquidFlowlineGrossOilFlow_bpd_flowline;

            double LiquidMixtureDensity_sg = (LiquidFlowlineOilFlow_bpd_flowline * OilDensity_sg +
                              LiquidFlowlineWaterFlow_bpd_flowline * 1.0) /
                              (LiquidFlowlineOilFlow_bpd_flowline + LiquidFlowlineWaterFlow_bpd_flowline);

            double LiquidFlowlineMass_kg_day_flowline =
                (LiquidFlowlineOilFlow_bpd_flowline == 0.0) ? 0.0 : (LiquidFlowlineOilFlow_bpd_flowline + LiquidFlowlineWaterFlow_bpd_flowline) * 1000 *
                975 * LiquidMixtureDensity_sg / 543438.72;

            double LiquidFlowlineVolume_m3_day_flowline = (LiquidFlowlineOilFlow_bpd_flowline == 0.0) ? 0.0 : LiquidFlowlineMass_kg_day_flowline /
                                   (975 * LiquidMixtureDensity_sg);

            // When oil flow is zero, the liquid mass, volume and equivalent term all become 0.
            double LiquidFlowlineEquivalentDiameter_in = (LiquidFlowlineOilFlow_bpd_flowline == 0.0) ? 0.0 : LiquidFlowlineVolume_m3_day_flowline / ManifoldCalculations.MaxVelocityLiquid;


            //Flowline basis
            if (TestGasFlow_MMscf_day == 0.0)
            {
                // Zero gas is replaced by a small value so that the blend divisor below stays
                // nonzero.
                TestGasFlow_MMscf_day = 0.0001;
            }

            double GasFlowlineFlow_MMscf_day_flowline = TestGasFlow_MMscf_day;
            double GasFlowlineLiftFlow_MMscf_day_flowline = TestGasLiftFlow_MMscf_day;
            // Gas lift is added on top of the gas flow here, where ProductionManifold subtracts
            // it. For example, gas 4 and lift 1 gives 5 in total.
            double GasFlowlineFlowWithLift_MMscf_day_flowline = GasFlowlineFlow_MMscf_day_flowline + GasFlowlineLiftFlow_MMscf_day_flowline;

            double GasFlowlineMW = (GasFlowlineFlow_MMscf_day_flowline * GasMW + GasFlowlineLiftFlow_MMscf_day_flowline * ManifoldCalculations.MolWeightGasLift) /
                           (GasFlowlineFlowWithLift_MMscf_day_flowline);

            // No zero-flow guard is needed here, because the total gas includes the nonzero
            // replacement value above.
            double GasFlowlineMassKg_day_flowline = GasFlowlineFlowWithLift_MMscf_day_flowline * 1e6 * GasFlowlineMW /
                                          7.228303467264001e7;

            double GasCompressibility = GasHCCompressibility.Calculate(GasFlowlineMW, ManifoldCalculations.TemperatureGas,
                OperatingPressure_bara, CompressibilityCalculationType.AGA8);

            double GasFlowlineVolume_m3_day_flowline = GasFlowlineFlowWithLift_MMscf_day_flowline * 1e6 * GasCompressibility /
                              (OperatingPressure_bara * 35.3146 * 24 * 3600);

            double GasFlowlineEquivalentDiameter_in = GasFlowlineVolume_m3_day_flowline / ManifoldCalculations.MaxVelocityGas;

            //Flowline basis:
            double MixtureMassKg_day = (LiquidFlowlineMass_kg_day_flowline + GasFlowlineMassKg_day_flowline);


            double VelocityMixtureMs = (LiquidFlowlineVolume_m3_day_flowline + GasFlowlineVolume_m3_day_flowline);

            double MixDensity = MixtureMassKg_day / VelocityMixtureMs;

            //Maximum Erosional Velocity
            //API RP 14E, Section 2.3, Criteria #1

            //Constant for natural inhibitor present
            double C = 122;
            double MaxErosionalVelocity = C / Math.Pow(MixDensity, 0.5);

            //Convert to cubic meters per day
            double MaxErosionalFlowRateM3day = VelocityMixtureMs / (0.70 * MaxErosionalVelocity);

            // The velocity-limit term uses the full per-inlet volumes, again without dividing by
            // headers.
            double MaxVFlowM3Day = LiquidFlowlineEquivalentDiameter_in + GasFlowlineEquivalentDiameter_in;



            //Diameter in inches
            double Diameter_in_Calculated = 1000 * Math.Pow(4 * Math.Max(MaxErosionalFlowRateM3day,
                                                                         MaxVFlowM3Day) / Math.PI, 0.5) / 25.4;

            //Selecting a standard pipe diameter that is greater than calculated diameter

            double CorrosionAllowance = ManifoldCalculations.CorrosionAllowance(Manifolding.ManifoldingSubType.Test, ManifoldAdapter.AcidGas);

            double housing, nominalDiameter, schedule;

            Flowline.GetDimensions2ph(Pressure_bara, Diameter_in_Calculated, CorrosionAllowance,
                                          out housing,
                                          out nominalDiameter, out schedule);

            _qPropTE["NominalDiameter"].Parse(schedule, QUnitID.Length_Inches);

            double _manifoldLength_m = 0.0;
            double ManifoldWeight = ManifoldCalculations.WeightManifold(FlowlineCount, numberOfInlets,
                HeaderCount, housing, nominalDiameter, schedule, Pressure_bara, out _manifoldLength_m);

            // Accessories are sized on the full calculated header diameter rather than on a
            // per-inlet split.
            double InletDiameter_in_perFlowline = Diameter_in_Calculated;

            double housingAcc, nominalDiameterAcc, scheduleAcc;

            Flowline.GetDimensions(Pressure_bara, InletDiameter_in_perFlowline, CorrosionAllowance,
                                   out housingAcc,
                                   out nominalDiameterAcc, out scheduleAcc);

            double _manifoldWidth_m = 0.0;
            // The dimension returned through this out parameter is discarded after the call.
            double FlowlineAccWeight = ManifoldCalculations.WeightFlowlineAccessories(housingAcc, nominalDiameterAcc, scheduleAcc,
                FlowlineCount, numberOfInlets, Manifolding.ManifoldingSubType.Test, ManifoldData.FlowlineType.WellFlowlines,
                Pressure_bara, out _manifoldWidth_m);

            double TotalWeight = ManifoldWeight + FlowlineAccWeight;

            return TotalWeight;
        }


        public bool Selected
        {
            get
            {
                return _qPropTE["Selected"].ToBoolean();
            }
        }
    }
}
