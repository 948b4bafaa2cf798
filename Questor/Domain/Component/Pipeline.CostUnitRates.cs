/*
 * Computes the unit rates behind a pipeline's cost lines for its export-end and receiving-end
 * terminations and for its installation and support vessels; each method takes CostCalculationArgs
 * and returns a double. The two ends use parallel methods. These read selections and material from
 * _qPropTE and diameters from either _qPropTE or that end's riser property set. They turn
 * diameters into nominal steel inches through DiameterHandler and pass the work to
 * TerminationUnitRateCalculator or InsulationHandler. The insulation methods also set the cost
 * row's display name when they produce a rate. Vessel and support rates come from
 * _installationCost or CostDatabase.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component.Metrics;
using RalnoTo.Questor.Domain.Component.PipeSize;
using RalnoTo.Questor.Offshore;
using RalnoTo.Questor.QuestorShared;


namespace RalnoTo.Questor.Domain.Component
{
    public partial class Pipeline : QFieldDevComponent, IQTechnicalEngine, IQCostEngine, IComponentPipeline, IScheduleComponent, Licensing.ILicensedComponent, IVersionCompatibilityMissingQValue, IQDecommTechnicalEngine, IQDecommCostEngine, IQDecommDefaultCostEngine, IRecalculable, IContainerComponent, IComponentMetricsSectionProvider, ISubComponentCostSheetHost
    {
        /// <summary>
        /// Main insulation rate for the export-end riser. The selection is stored in _qPropTE as an
        /// integer and cast back, so the stored number must match an InsulationSpecificType member.
        /// A type of None gives 0 and leaves the ExportEndInsulation display name as it was.
        /// </summary>
        private double CalculateCostUnitRateExportEndInsulation(Offshore.CostCalculationArgs args)
        {
            var exportEndInsulationSpecificType = (InsulationSpecificType)_qPropTE["ExportEndInsulationSpecificType"]
                .ToInt();

            // Stays zero unless an insulation type is selected.
            double result = 0;

            if (exportEndInsulationSpecificType != InsulationSpecificType.None)
            {
                // Riser geometry comes from the export-end riser property set, not from the line's
                // own Diameter. StandardOD is read in inches and Length in metres, the units
                // InsulationHandler is given below.
                double riserDiameterNominalSteelInches = DiameterHandler.GetNominalSteelDiameterInches(_exportEndRiserProperties["Diameter"]);
                double standardOD = _exportEndRiserProperties["StandardOD"].ToDouble(QUnitID.Length_Inches);
                double riserLength = _exportEndRiserProperties["Length"].ToDouble(QUnitID.Length_Metres);

                // The rate is worked out per metre (the last argument). The carrier pipe and
                // packing dimensions held in _exEndRiserCarrierPipeAndPackingDimensions feed it as
                // they stand at call time.
                double exportEndMainInsulationUnitRate = InsulationHandler.CalculateOffshoreInsulationUnitRate(
                    CostDatabase,
                    exportEndInsulationSpecificType,
                    _exEndRiserCarrierPipeAndPackingDimensions,
                    riserDiameterNominalSteelInches,
                    standardOD,
                    riserLength,
                    QUnitID.Length_Metres);

                // Restates the per-metre rate in the length unit the caller asked for. For
                // example, with feet as the required unit, 100 per metre becomes 30.48 per foot,
                // because one foot is 0.3048 m.
                result = CoreUnitDatabase.ConvertUnitRate(
                    CoreUnitCategoryID.Length,
                    QUnitID.Length_Metres,
                    args.RequiredUnit,
                    exportEndMainInsulationUnitRate);

                // The label comes from the insulation type and is written under the fixed key
                // ExportEndInsulation, so the cost sheet shows the type that was last costed.
                string costValueDisplayName = GetExportEndMainInsulationCostValueDisplayName(exportEndInsulationSpecificType);
                SetCostValueDisplayName("ExportEndInsulation", costValueDisplayName);
            }

            return result;
        }

        /// <summary>
        /// Packing is costed only for types that InsulationHandler.IsPipeInPipeInsulation accepts.
        /// Any other type, None included, returns 0 and leaves the ExportEndInsulationPacking label
        /// unchanged.
        /// </summary>
        private double CalculateCostUnitRateExportEndInsulationPacking(Offshore.CostCalculationArgs args)
        {
            var exportEndInsulationSpecificType = (InsulationSpecificType)_qPropTE["ExportEndInsulationSpecificType"]
                .ToInt();

            double result = 0;

            if (InsulationHandler.IsPipeInPipeInsulation(exportEndInsulationSpecificType))
            {
                double riserDiameterNominalSteelInches = DiameterHandler.GetNominalSteelDiameterInches(_exportEndRiserProperties["Diameter"]);

                // Packing is priced per metre from the insulation type and the nominal steel
                // diameter alone. Unlike the main insulation rate, it uses no OD, no length and no
                // carrier dimensions.
                double exportEndInsulationPackingUnitRate = InsulationHandler.CalculatePipeInPipePackingUnitRate(
                    CostDatabase,
                    exportEndInsulationSpecificType,
                    riserDiameterNominalSteelInches,
                    QUnitID.Length_Metres);

                // Same per-metre to requested-unit conversion as the main insulation rate, so both
                // rows come out in one unit.
                result = CoreUnitDatabase.ConvertUnitRate(
                    CoreUnitCategoryID.Length,
                    QUnitID.Length_Metres,
                    args.RequiredUnit,
                    exportEndInsulationPackingUnitRate);

                // StandardOD is read here only to build the label text, which combines the type,
                // the OD and the carrier pipe and packing dimensions.
                double standardOD = _exportEndRiserProperties["StandardOD"].ToDouble(QUnitID.Length_Inches);

                string costValueDisplayName = InsulationHandler.CostSheetInsulationDisplayString(
                    exportEndInsulationSpecificType,
                    standardOD,
                    _exEndRiserCarrierPipeAndPackingDimensions);

                SetCostValueDisplayName("ExportEndInsulationPacking", costValueDisplayName);
            }

            return result;
        }

        /// <summary>
        /// The anode rate depends only on the specific termination type and the requested unit; no
        /// diameter is involved.
        /// </summary>
        private double CalculateCostUnitRateExportEndAnodes(Offshore.CostCalculationArgs args)
        {
            return TerminationUnitRateCalculator.CalculateRiserAnodeUnitRate(
                (TerminationTypeSpecific)_qPropTE["ExportEndTerminationTypeSpecific"].ToInt(),
                args.RequiredUnit);
        }

        /// <summary>
        /// Both the termination type and the diameter are read from _exportEndRiserProperties. Most
        /// neighbouring methods take the type from _qPropTE instead, so the riser set must carry an
        /// ExportEndTerminationTypeSpecific entry.
        /// </summary>
        private double CalculateCostUnitRateExportEndDistributedBuoyancyModules(Offshore.CostCalculationArgs args)
        {
            var exportEndTerminationTypeSpecific = _exportEndRiserProperties["ExportEndTerminationTypeSpecific"].ToInt();
            double riserDiameterNominalSteelInches = DiameterHandler.GetNominalSteelDiameterInches(_exportEndRiserProperties["Diameter"]);

            return TerminationUnitRateCalculator.CalculateRiserDistributedBuoyancyModulesUnitRate(
                (TerminationTypeSpecific)exportEndTerminationTypeSpecific,
                riserDiameterNominalSteelInches,
                args.RequiredUnit);
        }

        /// <summary>
        /// Clamps take their inputs from two sources: the specific termination type from _qPropTE
        /// and the diameter from the export-end riser set.
        /// </summary>
        private double CalculateCostUnitRateExportEndClamps(Offshore.CostCalculationArgs args)
        {
            var exportEndTerminationTypeSpecific = _qPropTE["ExportEndTerminationTypeSpecific"].ToInt();
            double riserDiameterNominalSteelInches = DiameterHandler.GetNominalSteelDiameterInches(_exportEndRiserProperties["Diameter"]);

            return TerminationUnitRateCalculator.CalculateRiserClampsUnitRate(
                (TerminationTypeSpecific)exportEndTerminationTypeSpecific,
                riserDiameterNominalSteelInches,
                args.RequiredUnit);
        }

        /// <summary>
        /// Strakes are priced from the riser diameter and the requested unit only; the termination
        /// type is not consulted.
        /// </summary>
        private double CalculateCostUnitRateExportEndStrakes(Offshore.CostCalculationArgs args)
        {
            double riserDiameterNominalSteelInches = DiameterHandler.GetNominalSteelDiameterInches(_exportEndRiserProperties["Diameter"]);

            return TerminationUnitRateCalculator.CalculateRiserStrakesUnitRate(riserDiameterNominalSteelInches, args.RequiredUnit);
        }

        /// <summary>
        /// args is not read, and the calculator call takes no parameters, so nothing about this
        /// pipeline or the requested unit reaches the result.
        /// </summary>
        private static double CalculateCostUnitRateExportEndBuoyancy(Offshore.CostCalculationArgs args)
        {
            return TerminationUnitRateCalculator.CalculateRiserBuoyancyUnitRate();
        }

        /// <summary>
        /// The flex joint rate uses the line material and the export-end riser diameter.
        /// args.RequiredUnit is not passed, so the result is in whatever unit the calculator
        /// returns.
        /// </summary>
        private double CalculateCostUnitRateExportEndFlexJoint(Offshore.CostCalculationArgs args)
        {
            var material = (Material)_qPropTE["Material"].ToInt();
            double riserDiameterNominalSteelInches = DiameterHandler.GetNominalSteelDiameterInches(_exportEndRiserProperties["Diameter"]);

            return TerminationUnitRateCalculator.CalculateRiserFlexJointUnitRate(
                material,
                riserDiameterNominalSteelInches);
        }

        /// <summary>
        /// The upper assembly takes its diameter from the line's own Diameter in _qPropTE rather
        /// than from the riser set. It pairs that with the line material and passes no unit.
        /// </summary>
        private double CalculateCostUnitRateExportEndUpperAssembly(Offshore.CostCalculationArgs args)
        {
            var material = (Material)_qPropTE["Material"].ToInt();
            double riserDiameterNominalSteelInches = DiameterHandler.GetNominalSteelDiameterInches(_qPropTE["Diameter"]);

            return TerminationUnitRateCalculator.CalculateRiserUpperAssemblyUnitRate(
                material,
                riserDiameterNominalSteelInches);
        }

        /// <summary>
        /// The buoyancy cans rate is keyed only by the specific termination type and is expressed
        /// in the caller's unit.
        /// </summary>
        private double CalculateCostUnitRateExportEndBuoyancyCans(Offshore.CostCalculationArgs args)
        {
            return TerminationUnitRateCalculator.CalculateRiserBuoyancyCansUnitRate(
                (TerminationTypeSpecific)_qPropTE["ExportEndTerminationTypeSpecific"].ToInt(),
                args.RequiredUnit);
        }

        /// <summary>
        /// All three inputs (specific termination type, material and line diameter) come from
        /// _qPropTE. No unit is passed, so the calculator's own unit goes straight through.
        /// </summary>
        private double CalculateCostUnitRateExportEndLowerAssembly(Offshore.CostCalculationArgs args)
        {
            var exportEndTerminationTypeSpecific = _qPropTE["ExportEndTerminationTypeSpecific"].ToInt();
            var material = (Material)_qPropTE["Material"].ToInt();
            double riserDiameterNominalSteelInches = DiameterHandler.GetNominalSteelDiameterInches(_qPropTE["Diameter"]);

            return TerminationUnitRateCalculator.CalculateRiserLowerAssemblyUnitRate(
                (TerminationTypeSpecific)exportEndTerminationTypeSpecific,
                material,
                riserDiameterNominalSteelInches);
        }

        /// <summary>
        /// The foundation rate depends on the specific termination type and the requested unit
        /// alone.
        /// </summary>
        private double CalculateCostUnitRateExportEndFoundation(Offshore.CostCalculationArgs args)
        {
            return TerminationUnitRateCalculator.CalculateRiserFoundationUnitRate(
                (TerminationTypeSpecific)_qPropTE["ExportEndTerminationTypeSpecific"].ToInt(),
                args.RequiredUnit);
        }

        /// <summary>
        /// Spools, flanges and fittings are priced from the general termination type rather than
        /// the specific one. The other inputs are the line diameter, the material, the
        /// high-pressure flag and whether diverless connections are chosen.
        /// </summary>
        private double CalculateCostUnitRateExportEndSpoolsFlangesAndFittings(Offshore.CostCalculationArgs args)
        {
            double riserDiameterNominalSteelInches = DiameterHandler.GetNominalSteelDiameterInches(_qPropTE["Diameter"]);
            var material = (Material)_qPropTE["Material"].ToInt();
            var exportEndTerminationTypeGeneral = _qPropTE["ExportEndTerminationTypeGeneral"].ToInt();

            // The high-pressure flag is recomputed here instead of being passed in. Several rate
            // methods in this class call CalculateIsHighPressurePipeline on their own.
            bool isHighPressurePipeline = CalculateIsHighPressurePipeline();
            bool exportEndTerminationDiverlessConnections = _qPropTE["ExportEndTerminationDiverlessConnections"].ToBoolean();

            return TerminationUnitRateCalculator.CalculateSpoolsFlangesAndFittingsUnitRate(
                (TerminationTypeGeneral)exportEndTerminationTypeGeneral,
                riserDiameterNominalSteelInches,
                material,
                isHighPressurePipeline,
                exportEndTerminationDiverlessConnections);
        }

        /// <summary>
        /// The valve system rate mixes the export-end riser diameter with the line material and the
        /// pressure flag. No unit argument is given.
        /// </summary>
        private double CalculateCostUnitRateExportEndSubseaEmergencyShutdownValveSystem(Offshore.CostCalculationArgs args)
        {
            double riserDiameterNominalSteelInches = DiameterHandler.GetNominalSteelDiameterInches(_exportEndRiserProperties["Diameter"]);
            var material = (Material)_qPropTE["Material"].ToInt();
            bool isHighPressurePipeline = CalculateIsHighPressurePipeline();

            return TerminationUnitRateCalculator.CalculateSubseaEmergencyShutDownValueSystemsUnitRate(
                riserDiameterNominalSteelInches,
                material,
                isHighPressurePipeline);
        }

        /// <summary>
        /// The bend stiffener uses the line's Diameter from _qPropTE, not the riser set, and is
        /// returned in the requested unit.
        /// </summary>
        private double CalculateCostUnitRateExportEndBendStiffener(Offshore.CostCalculationArgs args)
        {
            return TerminationUnitRateCalculator.BendStiffenerCostUnitRate(
                DiameterHandler.GetNominalSteelDiameterInches(_qPropTE["Diameter"]),
                args.RequiredUnit);
        }

        /// <summary>
        /// Takes the same inputs as the bend stiffener but is priced through
        /// BendRestrictorCostUnitRate.
        /// </summary>
        private double CalculateCostUnitRateExportEndBendRestrictor(Offshore.CostCalculationArgs args)
        {
            return TerminationUnitRateCalculator.BendRestrictorCostUnitRate(
                DiameterHandler.GetNominalSteelDiameterInches(_qPropTE["Diameter"]),
                args.RequiredUnit);
        }

        /// <summary>
        /// The riser systems rate takes the specific termination type and the export-end riser
        /// diameter, with no unit argument.
        /// </summary>
        private double CalculateCostUnitRateExportEndRiserSystems(Offshore.CostCalculationArgs args)
        {
            var exportEndTerminationTypeSpecific = _qPropTE["ExportEndTerminationTypeSpecific"].ToInt();
            double riserDiameterNominalSteelInches = DiameterHandler.GetNominalSteelDiameterInches(_exportEndRiserProperties["Diameter"]);

            return TerminationUnitRateCalculator.CalculateRiserSystemsUnitRate(
                (TerminationTypeSpecific)exportEndTerminationTypeSpecific,
                riserDiameterNominalSteelInches);
        }

        /// <summary>
        /// The tie-in rate receives both the general and the specific termination types, plus the
        /// line diameter from _qPropTE and the pressure flag. args is not read.
        /// </summary>
        private double CalculateCostUnitRateExportEndPipelineTieIn(Offshore.CostCalculationArgs args)
        {
            var exportEndTerminationTypeGeneral = _qPropTE["ExportEndTerminationTypeGeneral"].ToInt();
            var exportEndTerminationTypeSpecific = (TerminationTypeSpecific)_qPropTE["ExportEndTerminationTypeSpecific"].ToInt();
            bool isHighPressurePipeline = CalculateIsHighPressurePipeline();

            double lineDiameterNominalSteelInches = DiameterHandler.GetNominalSteelDiameterInches(_qPropTE["Diameter"]);

            return TerminationUnitRateCalculator.CalculatePipelineTieInUnitRate(
                (TerminationTypeGeneral)exportEndTerminationTypeGeneral,
                exportEndTerminationTypeSpecific,
                lineDiameterNominalSteelInches,
                isHighPressurePipeline);
        }

        /// <summary>
        /// Flexible pipe rate for a single-leg hybrid receiving end. Design pressure comes from
        /// CalculateDesignPressureRatingPsig in psig. The calculator receives _costValueHandler
        /// with the fixed name below instead of args.CostValueName, so the row name is tied to this
        /// method and not to the caller.
        /// </summary>
        private double CalculateCostUnitRateReceivingEndSingleLegHybridFlexiblePipe(Offshore.CostCalculationArgs args)
        {
            var receivingEndTerminationTypeSpecific = _qPropTE["ReceivingEndTerminationTypeSpecific"].ToInt();
            double lineDiameterNominalSteelInches = DiameterHandler.GetNominalSteelDiameterInches(_qPropTE["Diameter"]);
            double designPressureRatingPsig = CalculateDesignPressureRatingPsig();

            return TerminationUnitRateCalculator.CalculateFlexibleRiserLinePipeUnitRate(
                (TerminationTypeSpecific)receivingEndTerminationTypeSpecific,
                designPressureRatingPsig,
                lineDiameterNominalSteelInches,
                args.RequiredUnit,
                _costValueHandler,
                "ReceivingEndTerminationSingleLegHybridFlexiblePipe");
        }

        /// <summary>
        /// Receiving-end riser line pipe rate. Material, diameter, OD, wall thickness and cladding
        /// thickness all come from the receiving-end riser set, while the termination type comes
        /// from _qPropTE.
        /// </summary>
        private double CalculateCostUnitRateReceivingEndLinePipe(Offshore.CostCalculationArgs args)
        {
            var receivingEndTerminationTypeSpecific = (TerminationTypeSpecific)_qPropTE["ReceivingEndTerminationTypeSpecific"].ToInt();

            var receivingEndPipeMaterial = (Material)_receivingEndRiserProperties["Material"].ToInt();
            double receivingEndPipeDiameterInches = DiameterHandler.GetNominalSteelDiameterInches(_receivingEndRiserProperties["Diameter"]);

            // StandardOD is read with _prc3SF as an extra argument, unlike the wall and cladding
            // reads. All three dimensions end up in inches.
            double receivingEndPipeStandardOD = _receivingEndRiserProperties["StandardOD"].ToDouble(_prc3SF, QUnitID.Length_Inches);
            double receivingEndPipeWallThickness = _receivingEndRiserProperties["WallThickness"].ToDouble(QUnitID.Length_Inches);
            double receivingEndPipeCladdingThickness = _receivingEndRiserProperties["CladdingThickness"].ToDouble(QUnitID.Length_Inches);

            double designPressureRatingPsig = CalculateDesignPressureRatingPsig();

            // The dimension check runs before pricing and receives this component and the text
            // "receiving end", so any warning it raises is tied to this end.
            RiserWarningHandler.CheckRiserDimensions(this, receivingEndTerminationTypeSpecific, receivingEndPipeDiameterInches, "receiving end");

            // TerminationLocation.ReceivingEnd tells the shared calculator which end it is
            // pricing. _costValueHandler and args.CostValueName are forwarded so the calculator is
            // handed the name of the row being costed.
            return TerminationUnitRateCalculator.CalculateRiserLinePipeUnitRate(
                TerminationLocation.ReceivingEnd,
                receivingEndTerminationTypeSpecific,
                receivingEndPipeMaterial,
                designPressureRatingPsig,
                receivingEndPipeDiameterInches,
                receivingEndPipeStandardOD,
                receivingEndPipeWallThickness,
                receivingEndPipeCladdingThickness,
                args.RequiredUnit,
                _costValueHandler,
                args.CostValueName);
        }

        /// <summary>
        /// The coating rate uses the specific termination type from _qPropTE and the receiving-end
        /// riser diameter, in the requested unit.
        /// </summary>
        private double CalculateCostUnitRateReceivingEndCoating(Offshore.CostCalculationArgs args)
        {
            var receivingEndTerminationTypeSpecific = _qPropTE["ReceivingEndTerminationTypeSpecific"].ToInt();
            double receivingEndPipeDiameterInches = DiameterHandler.GetNominalSteelDiameterInches(_receivingEndRiserProperties["Diameter"]);

            return TerminationUnitRateCalculator.CalculateRiserCoatingUnitRate(
                (TerminationTypeSpecific)receivingEndTerminationTypeSpecific,
                receivingEndPipeDiameterInches,
                args.RequiredUnit);
        }

        /// <summary>
        /// Receiving-end counterpart of the export-end insulation rate. It reads the receiving-end
        /// type, riser set and _recEndRiserCarrierPipeAndPackingDimensions. None returns 0 and
        /// leaves the ReceivingEndInsulation label unchanged.
        /// </summary>
        private double CalculateCostUnitRateReceivingEndInsulation(Offshore.CostCalculationArgs args)
        {
            var receivingEndInsulationSpecificType = (InsulationSpecificType)_qPropTE["ReceivingEndInsulationSpecificType"].ToInt();

            double result = 0;

            if (receivingEndInsulationSpecificType != InsulationSpecificType.None)
            {
                // Diameter, OD and length come from the receiving-end riser set, with OD in inches
                // and length in metres.
                double riserDiameterNominalSteelInches = DiameterHandler.GetNominalSteelDiameterInches(_receivingEndRiserProperties["Diameter"]);
                double standardOD = _receivingEndRiserProperties["StandardOD"].ToDouble(QUnitID.Length_Inches);
                double riserLength = _receivingEndRiserProperties["Length"].ToDouble(QUnitID.Length_Metres);

                double receivingEndMainInsulationUnitRate = InsulationHandler.CalculateOffshoreInsulationUnitRate(
                    CostDatabase,
                    receivingEndInsulationSpecificType,
                    _recEndRiserCarrierPipeAndPackingDimensions,
                    riserDiameterNominalSteelInches,
                    standardOD,
                    riserLength,
                    QUnitID.Length_Metres);

                // Converts the per-metre rate to the requested unit. For example, metres leave it
                // unchanged, while kilometres multiply it by 1000.
                result = CoreUnitDatabase.ConvertUnitRate(
                    CoreUnitCategoryID.Length,
                    QUnitID.Length_Metres,
                    args.RequiredUnit,
                    receivingEndMainInsulationUnitRate);

                // The label is keyed ReceivingEndInsulation, so it is separate from the export
                // end's label.
                string costValueDisplayName = GetReceivingEndMainInsulationCostValueDisplayName(receivingEndInsulationSpecificType);
                SetCostValueDisplayName("ReceivingEndInsulation", costValueDisplayName);
            }

            return result;
        }

        /// <summary>
        /// Receiving-end packing is costed only for pipe-in-pipe types. Everything else returns 0
        /// with no label update.
        /// </summary>
        private double CalculateCostUnitRateReceivingEndInsulationPacking(Offshore.CostCalculationArgs args)
        {
            var receivingEndInsulationSpecificType = (InsulationSpecificType)_qPropTE["ReceivingEndInsulationSpecificType"].ToInt();

            double result = 0;

            if (InsulationHandler.IsPipeInPipeInsulation(receivingEndInsulationSpecificType))
            {
                double riserDiameterNominalSteelInches = DiameterHandler.GetNominalSteelDiameterInches(_receivingEndRiserProperties["Diameter"]);

                // Priced per metre from the type and the receiving-end riser diameter only.
                double receivingEndInsulationPackingUnitRate = InsulationHandler.CalculatePipeInPipePackingUnitRate(
                    CostDatabase,
                    receivingEndInsulationSpecificType,
                    riserDiameterNominalSteelInches,
                    QUnitID.Length_Metres);

                result = CoreUnitDatabase.ConvertUnitRate(
                    CoreUnitCategoryID.Length,
                    QUnitID.Length_Metres,
                    args.RequiredUnit,
                    receivingEndInsulationPackingUnitRate);

                // OD is needed only for the display string built next.
                double standardOD = _receivingEndRiserProperties["StandardOD"].ToDouble(QUnitID.Length_Inches);

                string costValueDisplayName = InsulationHandler.CostSheetInsulationDisplayString(
                    receivingEndInsulationSpecificType,
                    standardOD,
                    _recEndRiserCarrierPipeAndPackingDimensions);

                SetCostValueDisplayName("ReceivingEndInsulationPacking", costValueDisplayName);
            }

            return result;
        }

        /// <summary>
        /// The anode rate for the receiving end is keyed only by its specific termination type and
        /// the requested unit.
        /// </summary>
        private double CalculateCostUnitRateReceivingEndAnodes(Offshore.CostCalculationArgs args)
        {
            return TerminationUnitRateCalculator.CalculateRiserAnodeUnitRate(
                (TerminationTypeSpecific)_qPropTE["ReceivingEndTerminationTypeSpecific"].ToInt(),
                args.RequiredUnit);
        }

        /// <summary>
        /// As on the export end, the termination type is read from the riser property set
        /// (_receivingEndRiserProperties) rather than from _qPropTE.
        /// </summary>
        private double CalculateCostUnitRateReceivingEndDistributedBuoyancyModules(Offshore.CostCalculationArgs args)
        {
            var receivingEndTerminationTypeSpecific = _receivingEndRiserProperties["ReceivingEndTerminationTypeSpecific"].ToInt();
            double receivingEndPipeDiameterInches = DiameterHandler.GetNominalSteelDiameterInches(_receivingEndRiserProperties["Diameter"]);

            return TerminationUnitRateCalculator.CalculateRiserDistributedBuoyancyModulesUnitRate(
                (TerminationTypeSpecific)receivingEndTerminationTypeSpecific,
                receivingEndPipeDiameterInches,
                args.RequiredUnit);
        }

        /// <summary>
        /// The termination type comes from _qPropTE and the diameter from the receiving-end riser
        /// set.
        /// </summary>
        private double CalculateCostUnitRateReceivingEndClamps(Offshore.CostCalculationArgs args)
        {
            var receivingEndTerminationTypeSpecific = _qPropTE["ReceivingEndTerminationTypeSpecific"].ToInt();
            double receivingEndPipeDiameterInches = DiameterHandler.GetNominalSteelDiameterInches(_receivingEndRiserProperties["Diameter"]);

            return TerminationUnitRateCalculator.CalculateRiserClampsUnitRate(
                (TerminationTypeSpecific)receivingEndTerminationTypeSpecific,
                receivingEndPipeDiameterInches,
                args.RequiredUnit);
        }

        /// <summary>
        /// Strakes depend only on the receiving-end riser diameter and the requested unit.
        /// </summary>
        private double CalculateCostUnitRateReceivingEndStrakes(Offshore.CostCalculationArgs args)
        {
            double receivingEndPipeDiameterInches = DiameterHandler.GetNominalSteelDiameterInches(_receivingEndRiserProperties["Diameter"]);

            return TerminationUnitRateCalculator.CalculateRiserStrakesUnitRate(
                receivingEndPipeDiameterInches,
                args.RequiredUnit);
        }

        /// <summary>
        /// Reaches the same parameterless calculator call as the export-end buoyancy, so both ends
        /// get the same figure.
        /// </summary>
        private static double CalculateCostUnitRateReceivingEndBuoyancy(Offshore.CostCalculationArgs args)
        {
            return TerminationUnitRateCalculator.CalculateRiserBuoyancyUnitRate();
        }

        /// <summary>
        /// Line material plus receiving-end riser diameter. The result is not converted to
        /// args.RequiredUnit.
        /// </summary>
        private double CalculateCostUnitRateReceivingEndFlexJoint(Offshore.CostCalculationArgs args)
        {
            var material = (Material)_qPropTE["Material"].ToInt();
            double sloRiserDiameterNominalSteelInches = DiameterHandler.GetNominalSteelDiameterInches(_receivingEndRiserProperties["Diameter"]);

            return TerminationUnitRateCalculator.CalculateRiserFlexJointUnitRate(
                material,
                sloRiserDiameterNominalSteelInches);
        }

        /// <summary>
        /// Uses the line's Diameter from _qPropTE, not the receiving-end riser set, so both ends'
        /// upper assemblies get the same diameter.
        /// </summary>
        private double CalculateCostUnitRateReceivingEndUpperAssembly(Offshore.CostCalculationArgs args)
        {
            var material = (Material)_qPropTE["Material"].ToInt();
            double riserDiameterNominalSteelInches = DiameterHandler.GetNominalSteelDiameterInches(_qPropTE["Diameter"]);

            return TerminationUnitRateCalculator.CalculateRiserUpperAssemblyUnitRate(
                material,
                riserDiameterNominalSteelInches);
        }

        /// <summary>
        /// The buoyancy cans rate depends on the receiving end's specific termination type, in the
        /// requested unit.
        /// </summary>
        private double CalculateCostUnitRateReceivingEndBuoyancyCans(Offshore.CostCalculationArgs args)
        {
            return TerminationUnitRateCalculator.CalculateRiserBuoyancyCansUnitRate(
                (TerminationTypeSpecific)_qPropTE["ReceivingEndTerminationTypeSpecific"].ToInt(),
                args.RequiredUnit);
        }

        /// <summary>
        /// Inputs are the receiving-end specific type plus the line material and line diameter, all
        /// from _qPropTE.
        /// </summary>
        private double CalculateCostUnitRateReceivingEndLowerAssembly(Offshore.CostCalculationArgs args)
        {
            var receivingEndTerminationTypeSpecific = _qPropTE["ReceivingEndTerminationTypeSpecific"].ToInt();
            var material = (Material)_qPropTE["Material"].ToInt();
            double riserDiameterNominalSteelInches = DiameterHandler.GetNominalSteelDiameterInches(_qPropTE["Diameter"]);

            return TerminationUnitRateCalculator.CalculateRiserLowerAssemblyUnitRate(
                (TerminationTypeSpecific)receivingEndTerminationTypeSpecific,
                material,
                riserDiameterNominalSteelInches);
        }

        /// <summary>
        /// The foundation rate is keyed by the receiving end's specific termination type.
        /// </summary>
        private double CalculateCostUnitRateReceivingEndFoundation(Offshore.CostCalculationArgs args)
        {
            return TerminationUnitRateCalculator.CalculateRiserFoundationUnitRate(
                (TerminationTypeSpecific)_qPropTE["ReceivingEndTerminationTypeSpecific"].ToInt(),
                args.RequiredUnit);
        }

        /// <summary>
        /// Built from the receiving end's general termination type, the line diameter, the
        /// material, the pressure flag and the diverless choice.
        /// </summary>
        private double CalculateCostUnitRateReceivingEndSpoolsFlangesAndFittings(Offshore.CostCalculationArgs args)
        {
            double riserDiameterNominalSteelInches = DiameterHandler.GetNominalSteelDiameterInches(_qPropTE["Diameter"]);
            var material = (Material)_qPropTE["Material"].ToInt();
            var receivingEndTerminationTypeGeneral = _qPropTE["ReceivingEndTerminationTypeGeneral"].ToInt();

            bool isHighPressurePipeline = CalculateIsHighPressurePipeline();
            // Read as a boolean; the calculator receives it unchanged as the diverless-connections
            // switch.
            var receivingEndTerminationDiverlessConnections = _qPropTE["ReceivingEndTerminationDiverlessConnections"].ToBoolean();

            return TerminationUnitRateCalculator.CalculateSpoolsFlangesAndFittingsUnitRate(
                (TerminationTypeGeneral)receivingEndTerminationTypeGeneral,
                riserDiameterNominalSteelInches,
                material,
                isHighPressurePipeline,
                receivingEndTerminationDiverlessConnections);
        }

        /// <summary>
        /// Receiving-end riser diameter, line material and the recomputed pressure flag; no unit
        /// argument.
        /// </summary>
        private double CalculateCostUnitRateReceivingEndSubseaEmergencyShutdownValveSystem(Offshore.CostCalculationArgs args)
        {
            double riserDiameterNominalSteelInches = DiameterHandler.GetNominalSteelDiameterInches(_receivingEndRiserProperties["Diameter"]);
            var material = (Material)_qPropTE["Material"].ToInt();
            bool isHighPressurePipeline = CalculateIsHighPressurePipeline();

            return TerminationUnitRateCalculator.CalculateSubseaEmergencyShutDownValueSystemsUnitRate(
                riserDiameterNominalSteelInches,
                material,
                isHighPressurePipeline);
        }

        /// <summary>
        /// Line diameter from _qPropTE and the requested unit, so this gives the same result as the
        /// export-end bend stiffener.
        /// </summary>
        private double CalculateCostUnitRateReceivingEndBendStiffener(Offshore.CostCalculationArgs args)
        {
            return TerminationUnitRateCalculator.BendStiffenerCostUnitRate(
                DiameterHandler.GetNominalSteelDiameterInches(_qPropTE["Diameter"]),
                args.RequiredUnit);
        }

        /// <summary>
        /// Same inputs as the receiving-end bend stiffener, priced through
        /// BendRestrictorCostUnitRate.
        /// </summary>
        private double CalculateCostUnitRateReceivingEndBendRestrictor(Offshore.CostCalculationArgs args)
        {
            return TerminationUnitRateCalculator.BendRestrictorCostUnitRate(
                DiameterHandler.GetNominalSteelDiameterInches(_qPropTE["Diameter"]),
                args.RequiredUnit);
        }

        /// <summary>
        /// Specific termination type plus receiving-end riser diameter; args is not read.
        /// </summary>
        private double CalculateCostUnitRateReceivingEndRiserSystems(Offshore.CostCalculationArgs args)
        {
            var receivingEndTerminationTypeSpecific = _qPropTE["ReceivingEndTerminationTypeSpecific"].ToInt();
            double receivingEndPipeDiameterInches = DiameterHandler.GetNominalSteelDiameterInches(_receivingEndRiserProperties["Diameter"]);

            return TerminationUnitRateCalculator.CalculateRiserSystemsUnitRate(
                (TerminationTypeSpecific)receivingEndTerminationTypeSpecific,
                receivingEndPipeDiameterInches);
        }

        /// <summary>
        /// General and specific receiving-end types, line diameter and pressure flag. The
        /// calculator is the same one the export-end tie-in uses.
        /// </summary>
        private double CalculateCostUnitRateReceivingEndPipelineTieIn(Offshore.CostCalculationArgs args)
        {
            var receivingEndTerminationTypeGeneral = _qPropTE["ReceivingEndTerminationTypeGeneral"].ToInt();
            var receivingEndTerminationTypeSpecific = (TerminationTypeSpecific)_qPropTE["ReceivingEndTerminationTypeSpecific"].ToInt();
            bool isHighPressurePipeline = CalculateIsHighPressurePipeline();

            double lineDiameterNominalSteelInches = DiameterHandler.GetNominalSteelDiameterInches(_qPropTE["Diameter"]);

            return TerminationUnitRateCalculator.CalculatePipelineTieInUnitRate(
                (TerminationTypeGeneral)receivingEndTerminationTypeGeneral,
                receivingEndTerminationTypeSpecific,
                lineDiameterNominalSteelInches,
                isHighPressurePipeline);
        }

        /// <summary>
        /// The five lay vessel methods each pass one LinePipeLayVessel value to
        /// _installationCost.LayVesselEvenWhenInvalid and do not read args, so the requested unit
        /// has no effect on them.
        /// </summary>
        private double CalculateCostUnitRateReelLayDuration(Offshore.CostCalculationArgs args)
        {
            return _installationCost.LayVesselEvenWhenInvalid(Offshore.LinePipeLayVessel.ReelShipSteel);
        }

        /// <summary>
        /// The WithoutDp variant maps to LinePipeLayVessel.SLay.
        /// </summary>
        private double CalculateCostUnitRateSLayWithoutDpDuration(Offshore.CostCalculationArgs args)
        {
            return _installationCost.LayVesselEvenWhenInvalid(Offshore.LinePipeLayVessel.SLay);
        }

        /// <summary>
        /// The WithDp variant maps to LinePipeLayVessel.SLayDP, so the two S-lay rows can differ.
        /// </summary>
        private double CalculateCostUnitRateSLayWithDpDuration(Offshore.CostCalculationArgs args)
        {
            return _installationCost.LayVesselEvenWhenInvalid(Offshore.LinePipeLayVessel.SLayDP);
        }

        /// <summary>
        /// Uses LinePipeLayVessel.JLay.
        /// </summary>
        private double CalculateCostUnitRateJLayDuration(Offshore.CostCalculationArgs args)
        {
            return _installationCost.LayVesselEvenWhenInvalid(Offshore.LinePipeLayVessel.JLay);
        }

        /// <summary>
        /// Uses LinePipeLayVessel.Solitaire.
        /// </summary>
        private double CalculateCostUnitRateSolitaireDuration(Offshore.CostCalculationArgs args)
        {
            return _installationCost.LayVesselEvenWhenInvalid(Offshore.LinePipeLayVessel.Solitaire);
        }

        /// <summary>
        /// The DsvMobDemob item is read from CostDatabase in the caller's requested unit, so the
        /// result follows args.RequiredUnit.
        /// </summary>
        private double CalculateCostUnitRateDsvDuration(Offshore.CostCalculationArgs args)
        {
            return CostDatabase.GetItem(
                DataItem.DsvMobDemob,
                args.RequiredUnit);
        }

        /// <summary>
        /// The CsvMobDemob item is also read in the requested unit, the same way as the DSV row.
        /// </summary>
        private double CalculateCostUnitRateCsvDuration(Offshore.CostCalculationArgs args)
        {
            return CostDatabase.GetItem(
                DataItem.CsvMobDemob,
                args.RequiredUnit);
        }

        /// <summary>
        /// Fetched as a dimensionless value, so args is not read and the unit of the cost row plays
        /// no part.
        /// </summary>
        private double CalculateCostUnitRateTestCommEquip(Offshore.CostCalculationArgs args)
        {
            return CostDatabase.GetItem(
                DataItem.TestingCommissioningEquipment,
                QUnitID.Dimensionless_Dimensionless);
        }

        /// <summary>
        /// DredgeMobDemob is read as dimensionless and ignores args.RequiredUnit.
        /// </summary>
        private double CalculateCostUnitRateDredgeVesselDuration(Offshore.CostCalculationArgs args)
        {
            return CostDatabase.GetItem(
                DataItem.DredgeMobDemob,
                QUnitID.Dimensionless_Dimensionless);
        }

        /// <summary>
        /// RockInstallVslMobDemob is read as dimensionless, independent of the requested unit.
        /// </summary>
        private double CalculateCostUnitRateRockInstallVesselDuration(Offshore.CostCalculationArgs args)
        {
            return CostDatabase.GetItem(
                DataItem.RockInstallVslMobDemob,
                QUnitID.Dimensionless_Dimensionless);
        }

        /// <summary>
        /// SurveyMobDemob is read as dimensionless, independent of args.
        /// </summary>
        private double CalculateCostUnitRateSurveyDuration(Offshore.CostCalculationArgs args)
        {
            return CostDatabase.GetItem(
                DataItem.SurveyMobDemob,
                QUnitID.Dimensionless_Dimensionless);
        }
    }
}
