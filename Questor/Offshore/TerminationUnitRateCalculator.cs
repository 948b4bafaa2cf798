/*
 * Works out per-unit cost rates for offshore riser and pipeline tie-in termination items, mostly
 * from single items or diameter-keyed table lookups in JetDBReader.Cost. Many public methods first
 * check the termination type and return zero for types the item does not apply to.
 * Material-dependent rates pass the material through RateMaterial, pick a base cost or factor item
 * for its group, and multiply it by a diameter-based table value. The two line pipe paths also
 * write a display name into the supplied CostValueHandler under costValueName, so calling them
 * changes handler state as well as returning a rounded rate. Buoyancy module helpers take a module
 * outside diameter from built-in size tables and derive the annular area a module encloses around
 * the riser or its insulation.
 */
using System;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical.Calculations;
using RalnoTo.Questor.Domain.Component.PipeSize;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.QuestorShared;
using static RalnoTo.Questor.Domain.Component.PipeSize.PipelineSizing;

namespace RalnoTo.Questor.Offshore
{
    /// <summary>
    /// The class holds no fields, so each result depends only on the arguments and on what
    /// JetDBReader.Cost returns at the time of the call. Where a method takes a QUnitID, that
    /// argument names the unit the returned rate is read in.
    /// </summary>
    public static class TerminationUnitRateCalculator
    {
        /// <summary>
        /// The riser rate groups below are keyed by material family: the program's carbon steel
        /// grades, duplex and clad pipe take the steel rates, flexible and HDPE pipe the composite
        /// pipe rates; other materials stand for themselves.
        /// </summary>
        private static Material RateMaterial(Material material)
        {
            // CRA and the lined grades are not listed here and pass through unchanged, which is
            // why the callers' switches list them by name next to Steel. Any material that is
            // neither mapped here nor listed by a caller reaches that caller's default branch and
            // throws.
            switch (material)
            {
                case Material.CarbonSteelX52:
                case Material.CarbonSteelX60:
                case Material.CarbonSteelX65:
                case Material.CarbonSteelX70:
                case Material.CarbonSteelX80:
                case Material.Duplex:
                case Material.Clad316Stainless:
                case Material.Clad825Alloy:
                    return Material.Steel;
                case Material.Flexible:
                case Material.HDPE:
                    return Material.CompositePipe;
                default:
                    return material;
            }
        }

        public static double CalculateRiserLinePipeUnitRate(TerminationLocation terminationLocation, TerminationTypeSpecific terminationTypeSpecific, Material riserMaterial, double designPressure_psig,
                                                            double nominalRiserDiameter_in, double outerDiameter_in, double wallThickness_in, double claddingThickness_in,
                                                            QUnitID riserLinePipeLengthUnitId, CostValueHandler costValueHandler, string costValueName)
        {
            // Rigid riser types are tested first. From this method only the flexible lazy-S type
            // reaches the flexible branch; the flexible method is public, so other types can reach
            // it directly.
            if (RiserTypes.IsTerminationSpecificTypeANonFlexibleRiser(terminationTypeSpecific))
            {
                return CalculateRigidRiserLinePipeUnitRate(terminationTypeSpecific, riserMaterial, nominalRiserDiameter_in, outerDiameter_in,
                                                           wallThickness_in, claddingThickness_in, riserLinePipeLengthUnitId, costValueHandler, costValueName);
            }

            if (terminationTypeSpecific == TerminationTypeSpecific.RiserFlexibleLazyS)
            {
                return CalculateFlexibleRiserLinePipeUnitRate(terminationTypeSpecific, designPressure_psig, nominalRiserDiameter_in,
                                                              riserLinePipeLengthUnitId, costValueHandler, costValueName);
            }

            // Zero means this termination type has no line pipe cost here, and the handler's
            // display name for costValueName is left as it was.
            return 0.0;
        }


        private static double CalculateRigidRiserLinePipeUnitRate(TerminationTypeSpecific terminationTypeSpecific, Material riserMaterial, double nominalRiserDiameter_in,
                                                                  double outerRiserDiameter_in,
                                                                  double wallThickness_in, double claddingThickness_in, QUnitID riserLinePipeLengthUnitId,
                                                                  CostValueHandler costValueHandler, string costValueName)
        {
            // The requested length unit goes straight into the lookup, so no conversion step
            // follows. The flexible path differs: it asks for metres and converts afterwards.
            double rigidRiserLinePipeUnitRate = LinePipeUnitRate.GetUnitRate_PerLength(JetDBReader.Cost, nominalRiserDiameter_in, outerRiserDiameter_in, 
                                                                                       wallThickness_in, claddingThickness_in, riserMaterial, false, 
                                                                                       riserLinePipeLengthUnitId);

            // Diameter and wall thickness are formatted with different unit categories, short
            // length and pipeline diameter. Both arrive in inches but may be shown in different
            // default units.
            string nominalRiserDiameterString = UnitHandler.ValueInDefaultUnitDisplayString(nominalRiserDiameter_in, QUnitID.Length_Inches, QUnitCategoryID.LengthShort);
            string wallThicknessString = UnitHandler.ValueInDefaultUnitDisplayString(wallThickness_in, QUnitID.Length_Inches, QUnitCategoryID.PipelineDiameter);
            string materialDescription = MaterialTypeStringEn(riserMaterial);
            string displayName = GenerateRigidLinePipeDisplayString(terminationTypeSpecific, nominalRiserDiameterString, wallThicknessString, materialDescription);
            // The label is set before the rate is returned, so it describes this riser even if the
            // caller ignores the rate. A single-leg hybrid gives "Rigid linepipe (D = …, t = …,
            // material)" and every other rigid type gives "Riser linepipe (…)".
            costValueHandler.SetDisplayName(costValueName, displayName);

            // Rounding is applied only to the returned rate, after the lookup.
            return Maths.Round(rigidRiserLinePipeUnitRate);
        }

        private static string GenerateRigidLinePipeDisplayString(TerminationTypeSpecific terminationTypeSpecific, string diameterDefaultUnitString,
                                                                 string wallThicknessDefaultUnitString, string materialString)
        {
            string lineType = "Riser";
            // Only the single-leg hybrid swaps the prefix to "Rigid". This matches the "Flexible"
            // prefix the flexible label uses for the same type, so the two line pipe entries of
            // that riser get different names.
            if (terminationTypeSpecific == TerminationTypeSpecific.RiserSingleLegHybrid)
            {
                lineType = "Rigid";
            }
            return $"{lineType} linepipe (D = {diameterDefaultUnitString}, t = {wallThicknessDefaultUnitString}, {materialString})";
        }

        public static double CalculateFlexibleRiserLinePipeUnitRate(TerminationTypeSpecific terminationTypeSpecific, double designPressure_psig,
                                                                    double nominalRiserDiameter_in, QUnitID riserLinePipeLengthUnitId, CostValueHandler costValueHandler, string costValueName)
        {
            // Lazy-S and single-leg hybrid both get a rate when called directly. Any other type
            // returns zero and leaves the handler's display name untouched.
            if (terminationTypeSpecific == TerminationTypeSpecific.RiserFlexibleLazyS || terminationTypeSpecific == TerminationTypeSpecific.RiserSingleLegHybrid)
            {
                // The design pressure and nominal diameter choose the database rate, which is
                // requested per metre. The conversion on the next step must keep using metres as
                // its source unit to stay consistent with this request.
                double flexibleRiserLinePipeUnitRate = FlexibleFlowlineCosts.FlexibleRiserUnitRate(JetDBReader.Cost, designPressure_psig,
                                                                                                   nominalRiserDiameter_in, QUnitID.Length_Metres);

                // A unit rate converts inversely to a length. For example, 1000 per metre
                // corresponds to 304.8 per foot, because one foot is 0.3048 m.
                double flexiblePipeRateInDisplayUnits = CoreUnitDatabase.ConvertUnitRate(CoreUnitCategoryID.Length, QUnitID.Length_Metres, riserLinePipeLengthUnitId, flexibleRiserLinePipeUnitRate);
                string nominalRiserDiameterString = UnitHandler.ValueInDefaultUnitDisplayString(nominalRiserDiameter_in, QUnitID.Length_Inches, QUnitCategoryID.LengthShort);
                string displayString = GenerateFlexibleLinePipeDisplayString(terminationTypeSpecific, nominalRiserDiameterString);
                costValueHandler.SetDisplayName(costValueName, displayString);

                // Rounding happens after the conversion, so the rounded figure is in the caller's
                // unit and not in metres.
                return Maths.Round(flexiblePipeRateInDisplayUnits);
            }
            return 0.0;
        }

        private static string GenerateFlexibleLinePipeDisplayString(TerminationTypeSpecific terminationTypeSpecific, string diameterDefaultUnitString)
        {
            // Single-leg hybrid gets "Flexible" and every other type "Riser", as in "Flexible
            // linepipe (D = …)". Unlike the rigid label, this one has no wall thickness or
            // material.
            string lineType = "Riser";
            if (terminationTypeSpecific == TerminationTypeSpecific.RiserSingleLegHybrid)
            {
                lineType = "Flexible";
            }
            return $"{lineType} linepipe (D = {diameterDefaultUnitString})";
        }

        public static double CalculateRiserCoatingUnitRate(TerminationTypeSpecific terminationTypeSpecific, double riserNominalDiameter_in,
                                                           QUnitID riserCoatingUnitId)
        {
            // The termination type is not consulted, insulation is fixed to None, and null is
            // passed for the following argument. Every riser with the same nominal diameter and
            // unit therefore gets the same coating rate.
            return CoatingHandler.CalculateOffshoreCoatingUnitRate(JetDBReader.Cost, InsulationSpecificType.None, null,
                                                                   riserNominalDiameter_in, riserCoatingUnitId);
        }

        public static double CalculateRiserInsulationUnitRate()
        {
            // A constant zero for all inputs, so no insulation cost comes from this method.
            return 0.0;
        }

        public static double CalculateRiserAnodeUnitRate(TerminationTypeSpecific terminationTypeSpecific, QUnitID anodeWeightUnitId)
        {
            // A single flat item read in anodeWeightUnitId. Neither diameter nor termination type
            // changes the value.
            return JetDBReader.Cost.GetItem(DataItem.Cost_pivAlCoupledSteelPipelinesCalcAnodeMass, anodeWeightUnitId);
        }

        public static double CalculateRiserDistributedBuoyancyModulesUnitRate(TerminationTypeSpecific terminationTypeSpecific, double riserNominalDiameter_in,
                                                                              QUnitID requiredUnitId)
        {
            // Only steel lazy-wave risers get a distributed buoyancy module rate; every other type
            // returns zero.
            if (terminationTypeSpecific == TerminationTypeSpecific.RiserSteelLazyWave)
            {
                // The nominal diameter in inches is matched against the table's OuterDiameter
                // column, and the UnitRate column is read in requiredUnitId. The result then goes
                // to Maths.Round with 0 as its second argument.
                return Maths.Round(JetDBReader.Cost.GetItemFromTable(DataItem.Cost_pipRiserBuoyancyModulesDistributedCost, riserNominalDiameter_in,
                                                                     TabRiserBuoyancyModules.OuterDiameter, QUnitID.Length_Inches,
                                                                     TabRiserBuoyancyModules.UnitRate, requiredUnitId), 0);
            }
            return 0.0;
        }

        public static double CalculateBuoyancyModuleCrossSectionalArea_m2(double riserNominalDiameter_in, double buoyancyModuleOutsideDiameter_in, 
                                                                          InsulationGeneralType insulationType = InsulationGeneralType.None,
                                                                          double wetPUFoamThickness_mm = 0.0, double pipCarrierPipeWallThickness_mm = 0.0, double pipCarrierPipeNominalDiameter_in = 0.00)
        {
            // Each insulation type selects one layout. None subtracts the bare riser from the
            // module disc, WetPuFoam subtracts the riser plus its foam, and PipPuFoam subtracts
            // the carrier pipe. Any other insulation type leaves all three terms at zero, so the
            // method returns 0.
            bool pipSelected = insulationType == InsulationGeneralType.PipPuFoam;

            bool pufSelected = insulationType == InsulationGeneralType.WetPuFoam;

            // The actual OD comes from the nominal size and is turned from inches into metres with
            // 0.0254, and area = π(OD/2)². For example, an actual OD of 6.625 in gives 0.168275 m
            // and 0.02224 m².
            double riserODinMeters = PipelineSizing.GetActualODFromNominal(riserNominalDiameter_in, QUnitID.Length_Inches) * 0.0254;
            double riserCrossSectionalArea = Math.PI * Math.Pow(riserODinMeters / 2.0, 2.0);
            // The module OD is used as passed, in inches, and is not looked up here. A 24 in
            // module gives 0.6096 m and a gross disc of 0.29186 m².
            double bmODinMeters = buoyancyModuleOutsideDiameter_in * 0.0254;

            //calculate PUF gross area using buoyancy module
            double pufGrossCrossSectionalArea = insulationType == InsulationGeneralType.None /*end type = modules*/
                                                ? Math.PI * Math.Pow(bmODinMeters / 2.0, 2.0) - riserCrossSectionalArea
                                                : 0;

            //calculate pu_m
            double pufThicknessInMeters = pufSelected
                                          ? wetPUFoamThickness_mm / 1000.0
                                          : 0;

            //calculate pufnom
            double pufODinMeters = pufSelected
                                   ? riserODinMeters + pufThicknessInMeters * 2.0
                                   : 0;

            // Carrier-pipe values stay zero unless PipPuFoam is selected, so without it the inner
            // diameter below works out as 0 − 0 = 0.
            double pipCarrierPipeWallThicknessMeters = pipSelected ? pipCarrierPipeWallThickness_mm / 1000.0 : 0;

            // The ternary skips the OD lookup entirely when PipPuFoam is not selected. The default
            // carrier nominal of 0.00 is therefore only looked up when a carrier pipe is in use.
            double pipCarrierPipeODinMeters = pipSelected ? PipelineSizing.GetActualODFromNominal(pipCarrierPipeNominalDiameter_in, QUnitID.Length_Inches) * 0.0254 : 0;

            // Inner diameter is the OD minus twice the wall. For example, a 0.3239 m OD with a
            // 15.9 mm wall gives 0.3239 − 0.0318 = 0.2921 m.
            double pipCarrierPipeIDinMeters = pipCarrierPipeODinMeters - 2.0 * pipCarrierPipeWallThicknessMeters;

            //outer dia of PUF or the inner dia of the carrier pipe to find the cross sectional area
            double pufCrossSectionalAreaOd = pufSelected
                                               ? pufODinMeters
                                               : pipSelected
                                                  ? pipCarrierPipeIDinMeters
                                                  : 0.0;

            // For wet foam this is the disc out to the foam surface, which the no-carrier term
            // subtracts from the module disc. For example, a 6.625 in riser with 50 mm of foam has
            // a foam OD of 0.268275 m and a disc of 0.05653 m². A 24 in module then encloses
            // 0.29186 − 0.05653 = 0.23534 m².
            double pufCrossSectionalArea = Math.PI * Math.Pow(pufCrossSectionalAreaOd / 2.0, 2.0);

            //calc outer area of carrier pipe
            double pipCarrierPipeOuterCrossSectionalArea = Math.PI * Math.Pow(pipCarrierPipeODinMeters / 2.0, 2.0);

            //calc PUF gross cross sectional area for no carrier pipe as end product
            double pufGrossCrossSectionalAreaNoCarrirePipe = pufSelected
                                                              ? Math.PI * Math.Pow(bmODinMeters / 2.0, 2.0) - pufCrossSectionalArea
                                                              : 0;

            //calc PUF gross cross sectional area for carrier pipe as end product
            double pufGrossCrossSectionalAreaCarrierPipe = pipSelected
                                                            ? Math.PI * Math.Pow(bmODinMeters / 2.0, 2.0) - pipCarrierPipeOuterCrossSectionalArea
                                                            : 0;

            // The three terms are mutually exclusive, so the sum equals whichever one applies. For
            // example, with None, a 6.625 in actual riser OD and a 24 in module give 0.29186 −
            // 0.02224 = 0.26962 m².
            return pufGrossCrossSectionalArea + pufGrossCrossSectionalAreaNoCarrirePipe + pufGrossCrossSectionalAreaCarrierPipe;
        }


        //============================================================================== 
        // The buoyancy module Outside Diameter (OD) is proposed without insulation 
        // and with 9.0" insulation layer. 
        //==============================================================================

        private static double GetBuoyancyModuleDiameterWithInsulation_in(double nominalDiameter_in)
        {
            // These are parallel arrays: entry i of the nominal sizes pairs with entry i of the
            // outside diameters. Both hold 37 values in ascending order and must keep the same
            // length and order when edited.
            double[] buoyancyModuleNominalPipeDiametersInches =
            {
                2.0,  3.0,  4.0,  6.0,  8.0,  10.0,  12.0,  14.0,  16.0,  18.0,
                20.0, 22.0, 24.0, 26.0, 28.0, 30.0,  32.0,  34.0,  36.0,  38.0,
                40.0, 42.0, 44.0, 46.0, 48.0, 50.0,  52.0,  54.0,  56.0,  58.0,
                60.0, 62.0, 64.0, 66.0, 68.0, 70.0,  72.0
            };

            // Each value equals the no-insulation value one size larger; for example, 6 in gives
            // 32 here against 24 without insulation. The last entry breaks the pattern: 72 in
            // gives 138, only 2 in above the no-insulation 136.
            double[] buoyancyModuleOutsideDiametersWithInsulationInches =
            {
                14.0,  18.0,  24.0,  32.0,  40.0,  48.0,  50.0,  52.0,  54.0,  56.0,
                58.0,  60.0,  62.0,  64.0,  66.0,  68.0,  70.0,  72.0,  74.0,  76.0,
                78.0,  80.0,  84.0,  88.0,  92.0,  96.0,  100.0, 104.0, 108.0, 112.0,
                116.0, 120.0, 124.0, 128.0, 132.0, 136.0, 138.0
            };

            // The nominal diameter is matched in inches; no unit conversion takes place in this
            // helper.
            return Lookup.NextLargest(buoyancyModuleNominalPipeDiametersInches, buoyancyModuleOutsideDiametersWithInsulationInches, nominalDiameter_in);
        }

        private static double GetBuoyancyModuleDiameterNoInsulation_in(double nominalDiameter_in)
        {
            // This nominal size list must stay identical to the one in the insulated helper, so a
            // given size picks the same row in both tables.
            double[] buoyancyModuleNominalPipeDiametersInches =
            {
                2.0,  3.0,  4.0,  6.0,  8.0,  10.0,  12.0,  14.0,  16.0,  18.0,
                20.0, 22.0, 24.0, 26.0, 28.0, 30.0,  32.0,  34.0,  36.0,  38.0,
                40.0, 42.0, 44.0, 46.0, 48.0, 50.0,  52.0,  54.0,  56.0,  58.0,
                60.0, 62.0, 64.0, 66.0, 68.0, 70.0,  72.0
            };

            // With no insulation, a 2 in pipe gets a 10 in module and a 6 in pipe a 24 in module.
            double[] bouyancyModuleOutsideDiametersWithoutInsulationInches =
            {
                10.0,  14.0,  18.0,  24.0,  32.0,  40.0,  48.0,  50.0,  52.0,  54.0,
                56.0,  58.0,  60.0,  62.0,  64.0,  66.0,  68.0,  70.0,  72.0,  74.0,
                76.0,  78.0,  80.0,  84.0,  88.0,  92.0,  96.0,  100.0, 104.0, 108.0,
                112.0, 116.0, 120.0, 124.0, 128.0, 132.0, 136.0
            };

            return Lookup.NextLargest(buoyancyModuleNominalPipeDiametersInches, bouyancyModuleOutsideDiametersWithoutInsulationInches, nominalDiameter_in);
        }

        public static double CalculateBuoyancyModuleOutsideDiameter_in(double nominalDiameter_in, bool insulationUsed = false)
        {
            // Both table lookups run on every call, and insulationUsed only chooses which result
            // is returned. For example, 6 in returns 24 in by default and 32 in when
            // insulationUsed is true.
            double bmODWithoutInsulation_in = GetBuoyancyModuleDiameterNoInsulation_in(nominalDiameter_in);
            double bmODWithInsulation_in = GetBuoyancyModuleDiameterWithInsulation_in(nominalDiameter_in);

            return insulationUsed ? bmODWithInsulation_in : bmODWithoutInsulation_in;
        }

        public static double CalculateRiserClampsUnitRate(TerminationTypeSpecific terminationTypeSpecific, double riserNominalDiameter_in, QUnitID clampLengthUnitId)
        {
            // Clamps are costed only for fixed and retrofit steel risers; every other type returns
            // zero. The clamp column of the steel riser table is read at the row matched by
            // nominal diameter in inches, in clampLengthUnitId.
            if (terminationTypeSpecific == TerminationTypeSpecific.RiserSteelFixed || terminationTypeSpecific == TerminationTypeSpecific.RiserSteelRetrofit)
            {
                return JetDBReader.Cost.GetItemFromTable(DataItem.Cost_pivRiserDiameter, riserNominalDiameter_in, (int)TabPLSteelRiser.PL_RiserDiam,
                                                         QUnitID.Length_Inches, (int)TabPLSteelRiser.PL_SteelRiserClamps, clampLengthUnitId);
            }
            return 0.0;
        }

        public static double CalculateRiserStrakesUnitRate(double riserNominalDiameter_in, QUnitID strakeLengthUnitId)
        {
            // There is no termination type check here, unlike the clamp rate. Every caller gets
            // the strake column of the same steel riser diameter table.
            return JetDBReader.Cost.GetItemFromTable(DataItem.Cost_pivRiserDiameter, riserNominalDiameter_in, (int)TabPLSteelRiser.PL_RiserDiam, 
                                                     QUnitID.Length_Inches, (int)TabPLSteelRiser.PL_SteelScrStrakes, strakeLengthUnitId);
        }

        public static double CalculateRiserBuoyancyUnitRate()
        {
            // Returns zero for all inputs.
            return 0.0;
        }

        public static double CalculateRiserFlexJointUnitRate(Material riserMaterial, double riserNominalDiameter_in)
        {
            DataItem costUnitRateDataItem;
            // After normalisation, carbon steel grades, duplex and clad pipe take the Steel item,
            // and flexible and HDPE take the composite pipe item. A material outside all listed
            // groups throws ArgumentOutOfRangeException, with the material name passed as the
            // parameter name.
            switch (RateMaterial(riserMaterial))
            {
                case Material.ThermoplasticLined:
                case Material.CRA:
                case Material.TitaniumLined:
                case Material.Steel:
                case Material.GRE_Lined_Steel:
                    costUnitRateDataItem = DataItem.Cost_pipRiserFlexibleJointUnitRateSteel;
                    break;
                case Material.Fiberglass:
                    costUnitRateDataItem = DataItem.Cost_pipRiserFlexibleJointUnitRateFibreglass;
                    break;
                case Material.Titanium:
                    costUnitRateDataItem = DataItem.Cost_pipRiserFlexibleJointUnitRateCRA_Ti;
                    break;
                case Material.Aluminium:
                    costUnitRateDataItem = DataItem.Cost_pipRiserFlexibleJointUnitRateAluminium;
                    break;
                case Material.CompositePipe:
                    costUnitRateDataItem = DataItem.Cost_pipRiserFlexibleJointUnitRateCompositePipe;
                    break;
                default:
                    throw new ArgumentOutOfRangeException(riserMaterial.ToString(), "Unhandled material type in TerminationUnitRateCalculator.CalculateRiserFlexJointUnitRate()");
            }

            // The base cost is read without a unit argument and the size factor is requested as
            // dimensionless, so the product carries the unit the base item is stored in.
            double riserFlexJointBaseCost = JetDBReader.Cost.GetItem(costUnitRateDataItem);

            // The row is chosen by nominal diameter in inches and the column is the flex joint
            // factor. For example, a base of 200,000 with a factor of 1.25 gives 250,000.
            double sizeingFactor = JetDBReader.Cost.GetItemFromTable(DataItem.Cost_pivRiserDiameterSizeFactorTable,
                                                                     riserNominalDiameter_in,
                                                                     (int)TabPLJointsEtc.PL_PipelineDiam,
                                                                     QUnitID.Length_Inches,
                                                                     (int)TabPLJointsEtc.PL_MatScrFlexJoint,
                                                                     QUnitID.Dimensionless_Dimensionless);

            return riserFlexJointBaseCost * sizeingFactor;
        }

        public static double CalculateRiserTensioningEquipmentUnitRate(TerminationTypeSpecific terminationTypeSpecific, double riserNominalDiameter_in)
        {
            // The tension column of the size factor table is returned directly. No base cost is
            // multiplied in, unlike the flex joint and assembly rates that read the same table.
            return JetDBReader.Cost.GetItemFromTable(DataItem.Cost_pivRiserDiameterSizeFactorTable,
                                                     riserNominalDiameter_in,
                                                     (int)TabPLJointsEtc.PL_PipelineDiam,
                                                     QUnitID.Length_Inches,
                                                     (int)TabPLJointsEtc.PL_MatTtrTension,
                                                     QUnitID.Dimensionless_Dimensionless);
        }

        public static double CalculateRiserUpperAssemblyUnitRate(Material riserMaterial, double riserNominalDiameter_in)
        {
            DataItem costUnitRateDataItem;
            // Uses the same material grouping and exception rule as the flex joint rate; only the
            // base cost items and the upper assembly column differ.
            switch (RateMaterial(riserMaterial))
            {
                case Material.ThermoplasticLined:
                case Material.CRA:
                case Material.TitaniumLined:
                case Material.Steel:
                case Material.GRE_Lined_Steel:
                    costUnitRateDataItem = DataItem.Cost_pipRiserUpperAssemblyUnitRateSteel;
                    break;
                case Material.Fiberglass:
                    costUnitRateDataItem = DataItem.Cost_pipRiserUpperAssemblyUnitRateFibreglass;
                    break;
                case Material.Titanium:
                    costUnitRateDataItem = DataItem.Cost_pipRiserUpperAssemblyUnitRateCRA_Ti;
                    break;
                case Material.Aluminium:
                    costUnitRateDataItem = DataItem.Cost_pipRiserUpperAssemblyUnitRateAluminium;
                    break;
                case Material.CompositePipe:
                    costUnitRateDataItem = DataItem.Cost_pipRiserUpperAssemblyUnitRateCompositePipe;
                    break;
                default:
                    throw new ArgumentOutOfRangeException(riserMaterial.ToString(), "Unhandled material type in TerminationUnitRateCalculator.CalculateRiserUpperAssemblyUnitRate()");
            }

            double riserUpperAssemblyBaseCost = JetDBReader.Cost.GetItem(costUnitRateDataItem);

            // A factor below 1 lowers the rate. For example, 0.8 on a base of 100,000 gives
            // 80,000.
            double sizeingFactor = JetDBReader.Cost.GetItemFromTable(DataItem.Cost_pivRiserDiameterSizeFactorTable,
                                                                     riserNominalDiameter_in,
                                                                     (int)TabPLJointsEtc.PL_PipelineDiam,
                                                                     QUnitID.Length_Inches,
                                                                     (int)TabPLJointsEtc.PL_MatSlhrUpper,
                                                                     QUnitID.Dimensionless_Dimensionless);

            return riserUpperAssemblyBaseCost * sizeingFactor;
        }

        public static double CalculateRiserBuoyancyCansUnitRate(TerminationTypeSpecific terminationTypeSpecific, QUnitID buoyancyCansUnitId)
        {
            // Only top-tensioned risers have their own item. Every other type, not just single-leg
            // hybrid, falls back to the single-leg hybrid item, read in buoyancyCansUnitId.
            if (terminationTypeSpecific == TerminationTypeSpecific.RiserTopTension)
            {
                return JetDBReader.Cost.GetItem(DataItem.Cost_pivRiserBuoyancyCansTopTensionedRiserOptionalCost, buoyancyCansUnitId);
            }
            return JetDBReader.Cost.GetItem(DataItem.Cost_pivRiserBuoyancyCansSingleLegHybridRiserOptionalCost, buoyancyCansUnitId);
        }

        public static double CalculateRiserLowerAssemblyUnitRate(TerminationTypeSpecific terminationTypeSpecific, Material riserMaterial, double riserNominalDiameter_in)
        {
            // Uses the same two-way split as the buoyancy cans: top tension on one side, and every
            // other type on the single-leg hybrid assembly.
            if (terminationTypeSpecific == TerminationTypeSpecific.RiserTopTension)
            {
                return CalculateTopTensionRiserLowerAssemblyUnitRate(riserMaterial, riserNominalDiameter_in);
            }

            return CalculateSingleLegHybridRiserLowerAssemblyUnitRate(riserMaterial, riserNominalDiameter_in);
        }

        private static double CalculateTopTensionRiserLowerAssemblyUnitRate(Material riserMaterial, double riserNominalDiameter_in)
        {
            DataItem costUnitRateDataItem;
            // The base cost by material group is multiplied by the top-tension lower assembly
            // factor at the riser's diameter row.
            switch (RateMaterial(riserMaterial))
            {
                case Material.ThermoplasticLined:
                case Material.CRA:
                case Material.TitaniumLined:
                case Material.Steel:
                case Material.GRE_Lined_Steel:
                    costUnitRateDataItem = DataItem.Cost_pipRiserLowerAssemblyUnitRateSteel;
                    break;
                case Material.Fiberglass:
                    costUnitRateDataItem = DataItem.Cost_pipRiserLowerAssemblyUnitRateFibreglass;
                    break;
                case Material.Titanium:
                    costUnitRateDataItem = DataItem.Cost_pipRiserLowerAssemblyUnitRateCRA_Ti;
                    break;
                case Material.Aluminium:
                    costUnitRateDataItem = DataItem.Cost_pipRiserLowerAssemblyUnitRateAluminium;
                    break;
                case Material.CompositePipe:
                    costUnitRateDataItem = DataItem.Cost_pipRiserLowerAssemblyUnitRateCompositePipe;
                    break;
                default:
                    throw new ArgumentOutOfRangeException(riserMaterial.ToString(), "Unhandled material type in TerminationUnitRateCalculator.CalculateRiserLowerAssemblyUnitRate()");
            }

            double lowerAssemblyBaseCost = JetDBReader.Cost.GetItem(costUnitRateDataItem);

            double sizeingFactor = JetDBReader.Cost.GetItemFromTable(DataItem.Cost_pivRiserDiameterSizeFactorTable,
                                                                     riserNominalDiameter_in,
                                                                     (int)TabPLJointsEtc.PL_PipelineDiam,
                                                                     QUnitID.Length_Inches,
                                                                     (int)TabPLJointsEtc.PL_MatTtrLower,
                                                                     QUnitID.Dimensionless_Dimensionless);

            return lowerAssemblyBaseCost * sizeingFactor;
        }

        private static double CalculateSingleLegHybridRiserLowerAssemblyUnitRate(Material riserMaterial, double riserNominalDiameter_in)
        {
            DataItem costUnitRateDataItem;
            // Uses the same grouping and size factor table as the top-tension version, but with
            // single-leg hybrid base items and the single-leg hybrid lower assembly column.
            switch (RateMaterial(riserMaterial))
            {
                case Material.ThermoplasticLined:
                case Material.CRA:
                case Material.TitaniumLined:
                case Material.Steel:
                case Material.GRE_Lined_Steel:
                    costUnitRateDataItem = DataItem.Cost_pipRiserSingleLegHybridLowerAssemblyUnitRateSteel;
                    break;
                case Material.Fiberglass:
                    costUnitRateDataItem = DataItem.Cost_pipRiserSingleLegHybridLowerAssemblyUnitRateFibreglass;
                    break;
                case Material.Titanium:
                    costUnitRateDataItem = DataItem.Cost_pipRiserSingleLegHybridLowerAssemblyUnitRateCRA_Ti;
                    break;
                case Material.Aluminium:
                    costUnitRateDataItem = DataItem.Cost_pipRiserSingleLegHybridLowerAssemblyUnitRateAluminium;
                    break;
                case Material.CompositePipe:
                    costUnitRateDataItem = DataItem.Cost_pipRiserSingleLegHybridLowerAssemblyUnitRateCompositePipe;
                    break;
                default:
                    throw new ArgumentOutOfRangeException(riserMaterial.ToString(), "Unhandled material type in TerminationUnitRateCalculator.CalculateRiserLowerAssemblyUnitRate()");
            }

            double lowerAssemblyBaseCost = JetDBReader.Cost.GetItem(costUnitRateDataItem);

            double sizeingFactor = JetDBReader.Cost.GetItemFromTable(DataItem.Cost_pivRiserDiameterSizeFactorTable,
                                                                     riserNominalDiameter_in,
                                                                     (int)TabPLJointsEtc.PL_PipelineDiam,
                                                                     QUnitID.Length_Inches,
                                                                     (int)TabPLJointsEtc.PL_MatSlhrLower,
                                                                     QUnitID.Dimensionless_Dimensionless);

            return lowerAssemblyBaseCost * sizeingFactor;
        }

        public static double CalculateRiserFoundationUnitRate(TerminationTypeSpecific terminationTypeSpecific, QUnitID foundationUnitId)
        {
            // Splits top tension from everything else, as with the buoyancy cans; the chosen item
            // is read in foundationUnitId.
            if (terminationTypeSpecific == TerminationTypeSpecific.RiserTopTension)
            {
                return JetDBReader.Cost.GetItem(DataItem.Cost_pivRiserFoundationOptionalCostTopTensionedRiser, foundationUnitId);
            }
            return JetDBReader.Cost.GetItem(DataItem.Cost_pivRiserFoundationOptionalCostSingleLegHybridRiser, foundationUnitId);
        }

        public static double CalculatePipelineTieInUnitRate(TerminationTypeGeneral terminationTypeGeneral, TerminationTypeSpecific terminationTypeSpecific,
                                                            double riserNominalDiameter_in, bool isHighPressureLine)
        {
            // Both the general and the specific type must match. A hot tap specific type under any
            // other general type returns 0.
            if (terminationTypeGeneral == TerminationTypeGeneral.PipelineTieIn && terminationTypeSpecific == TerminationTypeSpecific.PipelineTieInHotTap)
            {
                // The ANSI 900 valve column is used by default, and the ANSI 1500 column when
                // isHighPressureLine is true.
                int costDataItemTablePhrase = (int)TabPLJointsEtc.PL_MatHotTapValveAnsi900;
                if (isHighPressureLine)
                {
                    costDataItemTablePhrase = (int)TabPLJointsEtc.PL_MatHotTapValveAnsi1500;
                }
                // The table entry itself is the rate, requested as dimensionless from the same
                // size factor table the riser assemblies use.
                return JetDBReader.Cost.GetItemFromTable(DataItem.Cost_pivRiserDiameterSizeFactorTable,
                                                         riserNominalDiameter_in,
                                                         (int)TabPLJointsEtc.PL_PipelineDiam,
                                                         QUnitID.Length_Inches,
                                                         costDataItemTablePhrase,
                                                         QUnitID.Dimensionless_Dimensionless);
            }
            return 0;
        }

        public static double CalculateRiserSystemsUnitRate(TerminationTypeSpecific terminationTypeSpecific, double nominalRiserDiameter_in)
        {
            // The flexible riser table is looked up by nominal diameter. The termination type is
            // not consulted, so every type with the same diameter gets the same figure.
            return JetDBReader.Cost.GetItemFromTable(DataItem.Cost_pivCost_pipRiserDiameter, nominalRiserDiameter_in, (int)TabRiserFlex.PL_FlexRiserDiam,
                                                     QUnitID.Length_Inches, (int)TabRiserFlex.PL_FlexRiserSystem, QUnitID.Dimensionless_Dimensionless);
        }

        public static double CalculateSpoolsFlangesAndFittingsUnitRate(TerminationTypeGeneral terminationTypeGeneral, double riserNominalDiameter_in,
                                                                       Material riserMaterial,
                                                                       bool isHighPressureLine, bool isDiverlessConnection)
        {
            // Only riser and pipeline tie-in terminations get this rate. Other general types
            // return 0 before any lookup or material check, so they never throw for an unlisted
            // material.
            if (terminationTypeGeneral == TerminationTypeGeneral.Riser || terminationTypeGeneral == TerminationTypeGeneral.PipelineTieIn)
            {
                return CalculateSpoolsFlangesAndFittingsUnitRate(riserNominalDiameter_in, riserMaterial, isHighPressureLine, isDiverlessConnection);
            }

            return 0.0;
        }

        private static double CalculateSpoolsFlangesAndFittingsUnitRate(double riserNominalDiameter_in, Material riserMaterial, bool isHighPressurePipeline,
                                                                         bool isDiverlessConnection)
        {
            // The key column is always the fittings diameter; only the value column changes with
            // pressure and connection type.
            int dataItemFieldToLookupForSpoolFlangeAndFittingsMaterialCost = (int)TabPLFittings.PL_FittingsDiameter;
            int dataItemFieldToLookupForSpoolFlangeAndFittingUnitRate = 0;

            // Each of the four flag combinations sets the value column exactly once: low pressure
            // with diver, low pressure diverless, high pressure diverless and high pressure with
            // diver. Because every combination is covered, the initial 0 never reaches the lookup.
            if (!isHighPressurePipeline && !isDiverlessConnection)
            {
                dataItemFieldToLookupForSpoolFlangeAndFittingUnitRate = (int)TabPLFittings.PL_ESDVFittingsDiverLoP;
            }

            if (!isHighPressurePipeline & isDiverlessConnection)
            {
                dataItemFieldToLookupForSpoolFlangeAndFittingUnitRate = (int)TabPLFittings.PL_ESDVFittingsDiverlessL;
            }

            if (isHighPressurePipeline & isDiverlessConnection)
            {
                dataItemFieldToLookupForSpoolFlangeAndFittingUnitRate = (int)TabPLFittings.PL_ESDVFittingsDiverlessH;
            }

            if (isHighPressurePipeline & !isDiverlessConnection)
            {
                dataItemFieldToLookupForSpoolFlangeAndFittingUnitRate = (int)TabPLFittings.PL_ESDVFittingsDiverHiP;
            }

            // The result is the diameter-based fittings rate times the material factor. For
            // example, a table rate of 50,000 with a factor of 1.2 gives 60,000.
            double spoolsFlangesAndFittingsUnitRate = JetDBReader.Cost.GetItemFromTable(DataItem.Cost_pivSpoolsFlangesAndFittingsDiameterTable,
                                                                                        riserNominalDiameter_in,
                                                                                        dataItemFieldToLookupForSpoolFlangeAndFittingsMaterialCost, QUnitID.Length_Inches,
                                                                                        dataItemFieldToLookupForSpoolFlangeAndFittingUnitRate,
                                                                                        QUnitID.Dimensionless_Dimensionless);

            double spoolsFlangesAndFittingsMaterialFactor;

            // Uses the same material grouping as the riser assembly rates, but each group reads a
            // fittings factor instead of a base cost.
            switch (RateMaterial(riserMaterial))
            {
                case Material.Steel:
                case Material.TitaniumLined:
                case Material.ThermoplasticLined:
                case Material.CRA:
                case Material.GRE_Lined_Steel:
                    spoolsFlangesAndFittingsMaterialFactor =
                        JetDBReader.Cost.GetItem(DataItem.Cost_pivSpoolsFlangesAndFittingsMaterialFactorCRAInconelCladSteel);
                    break;
                case Material.Aluminium:
                    spoolsFlangesAndFittingsMaterialFactor =
                        JetDBReader.Cost.GetItem(DataItem.Cost_pivSpoolsFlangesAndFittingsMaterialFactorCRAAluminium);
                    break;
                case Material.CompositePipe:
                    spoolsFlangesAndFittingsMaterialFactor =
                        JetDBReader.Cost.GetItem(DataItem.Cost_pivSpoolsFlangesAndFittingsMaterialFactorCompositePipe);
                    break;
                case Material.Fiberglass:
                    spoolsFlangesAndFittingsMaterialFactor =
                        JetDBReader.Cost.GetItem(DataItem.Cost_pivSpoolsFlangesAndFittingsMaterialFactorCRAFibreglass);
                    break;
                case Material.Titanium:
                    spoolsFlangesAndFittingsMaterialFactor =
                        JetDBReader.Cost.GetItem(DataItem.Cost_pivSpoolsFlangesAndFittingsMaterialFactorCRATitanium);
                    break;
                default:
                    throw new ArgumentOutOfRangeException(riserMaterial.ToString(), "Unhandled pipeline material in TerminationUnitRateCalculator.CalculateSpoolsFlangesAndFittingsUnitRate()");
            }

            return spoolsFlangesAndFittingsUnitRate * spoolsFlangesAndFittingsMaterialFactor;
        }

        public static double CalculateSubseaEmergencyShutDownValueSystemsUnitRate(double riserNominalDiameter_in, Material riserMaterial, bool isHighPressurePipeline)
        {
            // Reads the same fittings table as the spools rate, and only pressure chooses between
            // the low and high pressure valve columns. There is no termination type or diverless
            // check.
            int dataItemFieldToLookupForEmergencyShutDownValueMaterialCost = (int)TabPLFittings.PL_FittingsDiameter;
            int dataItemFieldToLookupForEmergencyShutDownValueUnitRate;

            if (!isHighPressurePipeline)
            {
                dataItemFieldToLookupForEmergencyShutDownValueUnitRate = (int)TabPLFittings.PL_ESDVLoP;
            }
            else
            {
                dataItemFieldToLookupForEmergencyShutDownValueUnitRate = (int)TabPLFittings.PL_ESDVHiP;
            }

            double spoolsFlangesAndFittingsUnitRate = JetDBReader.Cost.GetItemFromTable(DataItem.Cost_pivSpoolsFlangesAndFittingsDiameterTable,
                                                                                        riserNominalDiameter_in,
                                                                                        dataItemFieldToLookupForEmergencyShutDownValueMaterialCost,
                                                                                        QUnitID.Length_Inches,
                                                                                        dataItemFieldToLookupForEmergencyShutDownValueUnitRate,
                                                                                        QUnitID.Dimensionless_Dimensionless);

            double materialFactor;
            // The material factor follows the same grouping as the spools rate, and an unlisted
            // material throws ArgumentOutOfRangeException.
            switch (RateMaterial(riserMaterial))
            {
                case Material.Steel:
                case Material.TitaniumLined:
                case Material.ThermoplasticLined:
                case Material.CRA:
                case Material.GRE_Lined_Steel:
                    materialFactor = JetDBReader.Cost.GetItem(DataItem.Cost_pivEmergencyShutDownValueCostFactorCRAInconelCladSteel);
                    break;
                case Material.Aluminium:
                    materialFactor = JetDBReader.Cost.GetItem(DataItem.Cost_pivEmergencyShutDownValueCostFactorCRAAluminium);
                    break;
                case Material.CompositePipe:
                    materialFactor = JetDBReader.Cost.GetItem(DataItem.Cost_pivEmergencyShutDownValueCostFactorCompositePipe);
                    break;
                case Material.Fiberglass:
                    materialFactor = JetDBReader.Cost.GetItem(DataItem.Cost_pivEmergencyShutDownValueCostFactorCRAFibreglass);
                    break;
                case Material.Titanium:
                    materialFactor = JetDBReader.Cost.GetItem(DataItem.Cost_pivEmergencyShutDownValueCostFactorCRATitanium);
                    break;
                default:
                    throw new ArgumentOutOfRangeException(riserMaterial.ToString(), "Unhandled pipeline material in TerminationUnitRateCalculator.CalculateEmergencyShutDownValveUnitRate()");
            }
            // For example, a table value of 80,000 with a factor of 1.1 gives 88,000.
            return spoolsFlangesAndFittingsUnitRate * materialFactor;
        }

        //Pipe Bend Stiffener & Bend Restrictor Cost
        public static double BendStiffenerCostUnitRate(double nominalDiameter_in, QUnitID bendStiffenerLengthUnitID)
        {
            // The nominal diameter in inches selects the row, and the cost column comes back in
            // bendStiffenerLengthUnitID with no rounding or material adjustment.
            double lookupValue = nominalDiameter_in;
            double bendStiffenerUnitRate = JetDBReader.Cost.GetItemFromTable(DataItem.Cost_FlexibleRiserAssemblyLoadingArmInstallAssemblies,
                                                                             lookupValue, TabLpBendStiffener.Diameter,
                                                                             QUnitID.Length_Inches, TabLpBendStiffener.Cost,
                                                                             bendStiffenerLengthUnitID);
            return bendStiffenerUnitRate;
        }

        public static double BendRestrictorCostUnitRate(double nominalDiameter_in, QUnitID bendRestrictorLengthUnitID)
        {
            // Uses the same lookup shape as the bend stiffener, against the bend restrictor
            // diameter and cost columns, in bendRestrictorLengthUnitID.
            double lookupValue = nominalDiameter_in;
            double bendRestrictorUnitRate = JetDBReader.Cost.GetItemFromTable(DataItem.Cost_BendStrengthUsefulRange,
                                                                              lookupValue, TabLpBendRestrictor.Diameter,
                                                                              QUnitID.Length_Inches, TabLpBendRestrictor.Cost,
                                                                              bendRestrictorLengthUnitID);
            return bendRestrictorUnitRate;
        }
    }
}
