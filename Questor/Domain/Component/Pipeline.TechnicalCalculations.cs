using System;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component.Licensing;
using RalnoTo.Questor.Domain.Component.Metrics;
using RalnoTo.Questor.Domain.Component.PipeSize;
using RalnoTo.Questor.Domain.Concept;
using RalnoTo.Questor.Offshore;
using RalnoTo.Questor.QuestorShared;

namespace RalnoTo.Questor.Domain.Component
{
  public partial class Pipeline : QFieldDevComponent, IQTechnicalEngine, IQCostEngine, IComponentPipeline,
    IScheduleComponent, ILicensedComponent, IVersionCompatibilityMissingQValue, IQDecommTechnicalEngine,
    IQDecommCostEngine, IQDecommDefaultCostEngine, IRecalculable, IContainerComponent, IComponentMetricsSectionProvider,
    ISubComponentCostSheetHost
  {
    #region Calculation Methods

    /// <summary>
    /// Calculates the Default Lay Pipe Vessel.
    /// </summary>
    private void CalculateDefaultLayPipeVessel()
    {
      var defaultLayPipeVessel = LinePipeLayVessel.SLay;

      if (_qPropTE["Material"].ToInt() != (int)PipeSize.Material.AluminiumBs8494And8493)
      {
        var waterDepthM = _qPropTE["WaterDepth"].ToDouble(QUnitID.Length_Metres);
        var pipeLength = _qPropTE["Length"].ToDouble(QUnitID.Length_Kilometres);
        var pipeOuterDiameterInch = DiameterHandler.GetNominalSteelDiameterInches(_qPropTE["Diameter"]);

        var exEndRiserWaterDepth = _qPropTE.Items("ExEndRiserWaterDepth").ToDouble(QUnitID.Length_Metres);
        var recvEndRiserWaterDepth = _qPropTE.Items("ReceivingEndRiserWaterDepth").ToDouble(QUnitID.Length_Metres);

        // The vessel is sized for the deepest of the pipeline depth and the two riser depths. For
        // example, riser depths 120 m and 80 m with a pipeline depth of 95 m size the vessel for
        // 120 m.
        var deepestWaterDepth = Math.Max(Math.Max(exEndRiserWaterDepth, recvEndRiserWaterDepth), waterDepthM);

        var offshoreInstallationTechnical = new RalnoTo.Questor.Offshore.OffshoreInstallation.Tech(CostDatabase, TechnicalGlobalDatabase);
        var hasCoatWeight = _qPropTE["WeightCoatYN"].ToBoolean();
        defaultLayPipeVessel = offshoreInstallationTechnical.DefaultLayVessel(pipeOuterDiameterInch, deepestWaterDepth, pipeLength, hasCoatWeight, IsPipeInPipeInsulationSelected);
      }

      // Always written, so an aluminium pipeline gets the default S-lay vessel while other
      // materials get the vessel chosen from diameter, depth, length, coating and pipe-in-pipe.
      _qPropTE["LayVessel"].Parse((int)defaultLayPipeVessel, 0);
    }

    /// <summary>
    /// Calculates the number of pipeline crossings.
    /// </summary>
    private void CalculatePipelineCrossings()
    {
      var pipeLengthM = _qPropTE["Length"].ToDouble(QUnitID.Length_Kilometres);
      var receivingEndRiserWaterDepthM = _qPropTE.Items("ReceivingEndRiserWaterDepth").ToDouble(QUnitID.Length_Metres);
      var exEndRiserWaterDepthM = _qPropTE.Items("ExEndRiserWaterDepth").ToDouble(QUnitID.Length_Metres);

      var isDeepWater = IsDeepWater(receivingEndRiserWaterDepthM, exEndRiserWaterDepthM);
      double numCrossings = 0;

      // Deep-water pipelines always keep zero crossings, whatever their length.
      if (!isDeepWater)
      {
        var maxLayRate = TechnicalDatabase.GetItem(DataItem.StingerUlsBendingMoment, QUnitID.Length_Kilometres);

        // Pipelines shorter than a fifth of the database value get no crossings. With a value of
        // 50 km, anything under 10 km stays at zero.
        if (pipeLengthM >= maxLayRate * 0.2)
        {
          // Each full or part multiple of the database value adds one crossing. For example, 23 km
          // against 10 km rounds 2.3 up to 3 crossings.
          numCrossings = Maths.RoundUp(pipeLengthM / maxLayRate);
        }
      }

      // Zero is written as well, so a value left over from a previous shallow-water run is
      // replaced.
      _qPropTE.Items("NumberOfPipelineCrossings").Parse(numCrossings, 0);
    }

    /// <summary> Looks at the flow type and locks or unlocks the value of "Pipeline Pressure Locked". </summary>
    private void CalculatePipelinePressureLocking()
    {
      var pressureLocking = _qPropTE["PipelinePressureLocked"];
      var flowType = (PipeSize.FlowType)_qPropTE["FlowType"].ToInt();

      if (flowType is PipeSize.FlowType.GasInjection or PipeSize.FlowType.WaterInjection or
          PipeSize.FlowType.Methanol)
      {
        pressureLocking.Parse((int)PipeSize.PipelinePressureLocked.Inlet);
      }
      else
      {
        pressureLocking.Parse((int)PipeSize.PipelinePressureLocked.Outlet);
      }
    }

    /// <summary>Sets the pipeline material (316L stainless clad for acidic oil, else X60 carbon steel). </summary>
    private void CalculatePipelineMaterial()
    {
      var isGasSour = AcidGasSelector.IsAcidicByCO2Percent(_ProductionProfile.Properties["CO2Content"],
        TechnicalGlobalDatabase);
      var useMaterial = PipeSize.Material.CarbonSteelX60;

      if (Flow == PipeSize.FlowType.Oil && isGasSour)
      {
        useMaterial = PipeSize.Material.Clad316Stainless;
      }

      var qVal = _qPropTE["Material"];
      qVal.Parse((int)useMaterial);
      CreateDiameterList(qVal);
    }

    private void CreateDiameterList(QValue materialQValue)
    {
      var diaList = DiameterHandler.CreateDiameterList(materialQValue);
      diaList.ForceUnlockInvalidDiameter(_qPropTE["Diameter"]);

      DiameterList = diaList;
    }

    internal void CreateDecommDiameterList()
    {
      var qProps = ((IQDecommTechnicalEngine)this).Properties;
      var diaList = DiameterHandler.CreateDiameterList(qProps["Material"]);
      diaList.ForceUnlockInvalidDiameter(qProps["Diameter"]);

      DecommDiameterList = diaList;
    }

    /// <summary>  Calculates the pipeline pipe and insulation specs. </summary>
    private void CalculatePipelineSize()
    {
      // Topsides values must be absorbed first, because the sizing below reads flow type and
      // pressures from the pipeline properties.
      CalculateValuesFromTopsides();
      // The line is sized back from the delivery pressure at its receiving end, where the user has not given one.
      ParseUnlocked("PressureOut", PipelineSizing.DefaultDeliveryPressureBara(Flow, false), QUnitID.Pressure_Bars_absolute);

      // This runs before sizing so that a diameter no longer valid for the selected material is
      // unlocked, and sizing can then replace it.
      DiameterHandler.ForceUnlockInvalidDiameter(_qPropTE["Diameter"], _qPropTE["Material"]);

      // With pipe-in-pipe insulation, external-pressure wall thickness is left out and buckle
      // checking depends on the insulation type. Otherwise both are always included.
      if (IsPipeInPipeInsulationSelected)
      {
        var includeBuckleStress = InsulationHandler.CalculateIncludeBuckleStress(
          (InsulationSpecificType)_qPropTE["InsulationSpecificType"].ToInt());

        PipelineSizing.Calculate(
          _qPropTE,
          false,
          false,
          LineUsage.Offshore,
          IncludeWallThicknessCalculatedForInternalPressure.Yes,
          IncludeWallThicknessCalculatedForExternalPressure.No,
          includeBuckleStress,
          false);
      }
      else
      {
        PipelineSizing.Calculate(
          _qPropTE,
          false,
          false,
          LineUsage.Offshore,
          IncludeWallThicknessCalculatedForInternalPressure.Yes,
          IncludeWallThicknessCalculatedForExternalPressure.Yes,
          IncludeBuckleStress.Yes,
          false);
      }

      // The resize runs after sizing, so a diameter above the list maximum for the material is
      // corrected only once a size exists.
      DiameterSizingHelper.ResizeOffshorePipelineIfMaximumExceeded(_qPropTE, DiameterList);

      // Aluminium has no wall thickness or buckle arrestor results, so any values sizing produced
      // are cleared.
      if (_qPropTE["Material"].ToInt() == (int)PipeSize.Material.AluminiumBs8494And8493)
      {
        _qPropTE["WallThickness"].ResetToNull();
        _qPropTE["BuckleArrestors"].ResetToNull();
      }
    }

    private void CalculateReceivingEndTermination()
    {
      var receivingEndTerminationTypeGeneral = _qPropTE["ReceivingEndTerminationTypeGeneral"];
      var receivingEndTerminationTypeSpecific = _qPropTE["ReceivingEndTerminationTypeSpecific"];

      var terminationTypePair = CalculateTermination(OutBoundComponent, InBoundComponent, _qPropTE["ReceivingEndRiserWaterDepth"]);

      receivingEndTerminationTypeGeneral.Parse((int)terminationTypePair.General);
      receivingEndTerminationTypeSpecific.Parse((int)terminationTypePair.Specific);

      EnsureValidTerminationSpecificType(receivingEndTerminationTypeGeneral, receivingEndTerminationTypeSpecific);
    }

    private QValueList CalculateReceivingEndInsulation()
    {
      // A flexible riser at a sink end counts as not a sink for insulation purposes.
      var isReceivingEndTerminationTypeSink = _qPropTE["ReceivingEndTerminationTypeGeneral"].ToInt() == (int)TerminationTypeGeneral.Sink &&
                                          !(_qPropTE["ReceivingEndTerminationTypeSpecific"].ToInt() == (int)TerminationTypeSpecific.RiserFlexibleLazyS);

      var receivingEndInsulationGeneralType = _qPropTE["ReceivingEndInsulationGeneralType"];
      var receivingEndInsulationHeatTransferCoefficient = _qPropTE["ReceivingEndInsulationHeatTransferCoefficient"];
      var receivingEndInsulationSpecificType = _qPropTE["ReceivingEndInsulationSpecificType"];

      // The order matters: general type first, then the heat transfer coefficient from it, then
      // the specific type from both, then the carrier dimensions from the specific type.
      CalculateInsulationGeneralType(isReceivingEndTerminationTypeSink, receivingEndInsulationGeneralType);
      CalculateInsulationHeatTransferCoefficient(receivingEndInsulationHeatTransferCoefficient, receivingEndInsulationGeneralType);
      CalculateInsulationSpecificType(isReceivingEndTerminationTypeSink, receivingEndInsulationSpecificType, receivingEndInsulationGeneralType, receivingEndInsulationHeatTransferCoefficient);
      CalculateReceivingEndInsulationCarrierPipeAndPackingDimensions();

      return new QValueList(new[] { receivingEndInsulationGeneralType, receivingEndInsulationHeatTransferCoefficient, receivingEndInsulationSpecificType });
    }

    private void CalculateReceivingEndInsulationCarrierPipeAndPackingDimensions()
    {
      // This is cleared on every run, so the dimensions stay null unless the current specific type
      // is pipe-in-pipe.
      _recEndRiserCarrierPipeAndPackingDimensions = null;
      var selectedInsulationSpecific = (InsulationSpecificType)_qPropTE["ReceivingEndInsulationSpecificType"].ToInt();
      if (InsulationHandler.IsPipeInPipeInsulation(selectedInsulationSpecific))
      {
        // Reads the receiving-end riser property set, so the riser collections must be calculated
        // before this.
        // The carrier pipe is sized from the riser's outside diameter and wall thickness in inches.
        var carrierPipeOutsideDiameterIn = _receivingEndRiserProperties["StandardOD"].ToDouble(QUnitID.Length_Inches);
        var carrierPipeThicknessIn = _receivingEndRiserProperties["WallThickness"].ToDouble(QUnitID.Length_Inches);
        var carrierPipeWaterDepth = _receivingEndRiserProperties["WaterDepth"].ToDouble(QUnitID.Length_Metres);
        var isBuckleArrested = _receivingEndRiserProperties["BuckleArrestors"].ToBoolean();
        _recEndRiserCarrierPipeAndPackingDimensions = InsulationHandler.CalculateCarrierPipeAndPackingDimensions(selectedInsulationSpecific, carrierPipeOutsideDiameterIn, carrierPipeThicknessIn, 1, carrierPipeWaterDepth, isBuckleArrested);
      }

      // This runs even when no pipe-in-pipe dimensions were produced, so the validator always
      // reflects the current state.
      UpdateDiameterValidator();
    }

    private TerminationTypePair CalculateTerminationAtSink(QFieldDevComponent componentAtOtherEnd, QValue waterDepth)
    {
      var isFlowTypeOil = false;
      var isFlowTypeGas = false;
      var flowTypeSel = (PipeSize.FlowType)_qPropTE["FlowType"].ToInt();

      // Multiphase, oil and gas, and condensate are treated as oil here. Flow types other than these and
      // gas keep the default Sink with DummyProtection.
      if (flowTypeSel == PipeSize.FlowType.TwoPhase ||
          flowTypeSel == PipeSize.FlowType.OilAndGas ||
          flowTypeSel == PipeSize.FlowType.Condensate ||
          flowTypeSel == PipeSize.FlowType.Oil)
      {
        isFlowTypeOil = true;
      }
      else if (flowTypeSel == PipeSize.FlowType.Gas)
      {
        isFlowTypeGas = true;
      }

      var componentAtOtherEndAsSuperstructure =
        componentAtOtherEnd as IComponentSuperstructure;

      TerminationTypeGeneral termTypeGeneral = TerminationTypeGeneral.Sink;
      TerminationTypeSpecific termTypeSpecific = TerminationTypeSpecific.DummyProtection;

      // When the other end is a superstructure, its own export methods decide the result.
      // Otherwise the production profile decides.
      if (componentAtOtherEndAsSuperstructure != null)
      {
        if (isFlowTypeOil)
        {
          var oilExportType = componentAtOtherEndAsSuperstructure.OilExportType();
          switch (oilExportType)
          {
            case SelectedOilExportMethod.OffshoreLoading:
              termTypeGeneral = TerminationTypeGeneral.TurretTermination;
              termTypeSpecific = TerminationTypeSpecific.Turret;
              break;
            case SelectedOilExportMethod.ExistingPlatform:
              termTypeSpecific = CalculateRiserTypeAtExistingPlatform(waterDepth);
              break;
            case SelectedOilExportMethod.Shore:
              termTypeGeneral = TerminationTypeGeneral.ShoreApproach;
              termTypeSpecific = TerminationTypeSpecific.ShoreApproachShelvingBeach;
              break;
            case SelectedOilExportMethod.PipelineTieIn:
              termTypeGeneral = TerminationTypeGeneral.PipelineTieIn;
              termTypeSpecific = TerminationTypeSpecific.PipelineTieInHotTap;
              break;
            default:
              // Oil injected into the gas line needs no termination of its own.
              break;
          }
        }
        else if (isFlowTypeGas)
        {
          var gasExportType = componentAtOtherEndAsSuperstructure.GasExportType();
          switch (gasExportType)
          {
            case SelectedGasExportMethod.ExistingPlatform:
              termTypeSpecific = CalculateRiserTypeAtExistingPlatform(waterDepth);
              break;
            case SelectedGasExportMethod.Shore:
            case SelectedGasExportMethod.LNG:
            case SelectedGasExportMethod.Industrial:
              termTypeGeneral = TerminationTypeGeneral.ShoreApproach;
              termTypeSpecific = TerminationTypeSpecific.ShoreApproachShelvingBeach;
              break;
            case SelectedGasExportMethod.PipelineTieIn:
              termTypeGeneral = TerminationTypeGeneral.PipelineTieIn;
              termTypeSpecific = TerminationTypeSpecific.PipelineTieInHotTap;
              break;
            default:
              // Gas flared, used as fuel or injected keeps the default dummy end.
              break;
          }
        }
      }
      else
      {
        // Whether MainProduct is set changes which profile ID is read for oil versus gas. The
        // main-product case reads oil from the primary ID and gas from the secondary ID; the other
        // case reverses this.
        if (_ProductionProfile.Properties["MainProduct"].ToBoolean())
        {
          var primary = "PrimaryExportMethodID";
          var secondary = "SecondaryExportMethodID";
          if (isFlowTypeOil)
          {
            var oilExportType =
              (OffshoreOilExportMethod)_ProductionProfile.Properties[primary].ToInt();
            switch (oilExportType)
            {
              case OffshoreOilExportMethod.ExportToShore:
                termTypeGeneral = TerminationTypeGeneral.ShoreApproach;
                termTypeSpecific = TerminationTypeSpecific.ShoreApproachShelvingBeach;
                break;
              case OffshoreOilExportMethod.ExportToSPM:
                termTypeSpecific = TerminationTypeSpecific.RiserFlexibleLazyS;
                break;
              default:
                // Oil injected or not exported keeps the default dummy end.
                break;
            }
          }
          else if (isFlowTypeGas)
          {
            var gasDisposalType =
              (OffshoreGasDisposal)_ProductionProfile.Properties[secondary].ToInt();
            switch (gasDisposalType)
            {
              case OffshoreGasDisposal.ExportedAndSoldOrFlared:
                termTypeGeneral = TerminationTypeGeneral.ShoreApproach;
                termTypeSpecific = TerminationTypeSpecific.ShoreApproachShelvingBeach;
                break;
              case OffshoreGasDisposal.GasToDP:
                termTypeSpecific = CalculateRiserTypeAtExistingPlatform(waterDepth);
                break;
              default:
                // Gas reinjected, vented or burnt keeps the default dummy end.
                break;
            }
          }
        }
        else
        {
          var secondary = "SecondaryExportMethodID";
          var primary = "PrimaryExportMethodID";
          if (isFlowTypeOil)
          {
            var condensateDisposalType = (OffshoreCondensateDisposal)_ProductionProfile.Properties[secondary].ToInt();
            switch (condensateDisposalType)
            {
              case OffshoreCondensateDisposal.ShuttleTankerSmall:
              case OffshoreCondensateDisposal.ShuttleTankerLarge:
                termTypeSpecific = TerminationTypeSpecific.RiserFlexibleLazyS;
                break;
              case OffshoreCondensateDisposal.TransferViaPipeToTiebackPoint:
                termTypeGeneral = TerminationTypeGeneral.PipelineTieIn;
                termTypeSpecific = TerminationTypeSpecific.PipelineTieInHotTap;
                break;
              default:
                // Condensate stored, mixed or injected keeps the default dummy end.
                break;
            }
          }
          else if (isFlowTypeGas)
          {
            var gasExportType =
              (OffshoreGasExportMethod)_ProductionProfile.Properties[primary].ToInt();

            switch (gasExportType)
            {
              case OffshoreGasExportMethod.GasToDynamicPlatform:
                termTypeSpecific = CalculateRiserTypeAtExistingPlatform(waterDepth);
                break;
              default:
                // Gas injected, flared or sent to the producers keeps the default dummy end.
                break;
            }
          }
        }
      }

      return new TerminationTypePair(termTypeGeneral, termTypeSpecific);
    }

    /// <summary>
    /// Looks at the termination type and clears the riser water depth if bypass, else takes the pipeline water depth
    /// </summary>
    private void CalculateReceivingEndWaterDepth()
    {
      var receivingEndRiserWaterDepth = _qPropTE["ReceivingEndRiserWaterDepth"];
      var waterDepth = _qPropTE["WaterDepth"];

      var recEndTermGeneralVal = _qPropTE["ReceivingEndTerminationTypeGeneral"].ToInt();
      // A ByPass receiving end has no riser, so its depth is cleared. Any other termination copies
      // the pipeline water depth.
      if (recEndTermGeneralVal == ((int)TerminationTypeGeneral.ByPass))
      {
        receivingEndRiserWaterDepth.ResetToNull();
      }
      else
      {
        receivingEndRiserWaterDepth.Assign(waterDepth);
      }
    }

    /// <summary>
    /// Decides riser type for riser at export or receiving platform
    /// </summary>
    private TerminationTypeSpecific CalculateRiserTypeAtExistingPlatform(QValue waterDepth)
    {
      TerminationTypeSpecific riserType;
      // The limit is inclusive: a depth exactly equal to the maximum still gives a fixed platform
      // riser.
      if (waterDepth.ToDouble(QUnitID.Length_Metres) <= MAX_WATER_DEPTH_SINK_AS_FIXED_PLATFORM_M)
      {
        riserType = TerminationTypeSpecific.RiserSteelFixed;
      }
      else
      {
        riserType = TerminationTypeSpecific.RiserFlexibleLazyS;
      }

      return riserType;
    }

    private void CalculateRiserPropertiesCollections()
    {
      CalculateExportEndRiserPropertiesCollection();
      CalculateReceivingEndRiserPropertiesCollection();
    }

    private void CalculateExportEndRiserPropertiesCollection()
    {
      var exportEndRiserLengthM = CalculateExportEndRiserLengthM();

      var exportEndRiserWaterDepthM = _qPropTE["ExEndRiserWaterDepth"].ToDouble(QUnitID.Length_Metres);

      var subseaEmergencyShutdownValveSystemSelectionCostSheetRow = _qcvalRoot.ReturnQCostValue("ExportEndTerminationSESDVS");
      // A locked quantity on the shutdown valve cost row replaces the computed riser length.
      if (subseaEmergencyShutdownValveSystemSelectionCostSheetRow != null && subseaEmergencyShutdownValveSystemSelectionCostSheetRow.LockQuantity)
      {
        // esdv enhancement: overide riser length if user has locked esdv length.
        exportEndRiserLengthM = subseaEmergencyShutdownValveSystemSelectionCostSheetRow.Quantity;
      }

      var isFlexibleRiser = _qPropTE["ExportEndTerminationTypeSpecific"].ToInt() == (int)TerminationTypeSpecific.RiserFlexibleLazyS;

      var distanceFromSubseaExportEndTerminationToPlatformElevationDeckM = TechnicalDatabase.GetItem(DataItem.ReferenceHeight, QUnitID.Length_Metres);
      // At the export end, the deck is the outlet: the outlet height is the riser depth plus the
      // reference height, and the inlet is 0. The receiving end below reverses these.
      var outletElevationM = exportEndRiserWaterDepthM + distanceFromSubseaExportEndTerminationToPlatformElevationDeckM;

      _exportEndRiserProperties = CalculateRiserProperties(exportEndRiserWaterDepthM, outletElevationM, 0, exportEndRiserLengthM, isFlexibleRiser);
    }

    private void CalculateReceivingEndRiserPropertiesCollection()
    {
      var receivingEndRiserLengthM = CalculateReceivingEndRiserLengthM();

      var receivingEndRiserWaterDepthM = _qPropTE["ReceivingEndRiserWaterDepth"].ToDouble(QUnitID.Length_Metres);

      var subseaEmergencyShutdownValveSystemSelectionCostSheetRow = _qcvalRoot.ReturnQCostValue("ReceivingEndTerminationSESDVS");
      if (subseaEmergencyShutdownValveSystemSelectionCostSheetRow != null && subseaEmergencyShutdownValveSystemSelectionCostSheetRow.LockQuantity)
      {
        // esdv enhancement: overide riser length if user has locked esdv length.
        receivingEndRiserLengthM = subseaEmergencyShutdownValveSystemSelectionCostSheetRow.Quantity;
      }

      var isFlexibleRiser = _qPropTE["ReceivingEndTerminationTypeSpecific"].ToInt() == (int)TerminationTypeSpecific.RiserFlexibleLazyS;

      var distanceFromSubseaReceivingEndTerminationToPlatformElevationDeckM = TechnicalDatabase.GetItem(DataItem.ReferenceHeight, QUnitID.Length_Metres);
      var inletElevationM = receivingEndRiserWaterDepthM + distanceFromSubseaReceivingEndTerminationToPlatformElevationDeckM;

      // The inlet and outlet arguments are swapped compared with the export end, because flow
      // enters this riser at the deck.
      _receivingEndRiserProperties = CalculateRiserProperties(receivingEndRiserWaterDepthM, 0, inletElevationM, receivingEndRiserLengthM, isFlexibleRiser);
    }

    /// <summary>
    /// Ensures the PipelineSizing prop set is completed and then calcs Riser pipeline sizing against the original constant and pipeline sizing code.
    /// </summary>
    /// <remarks>Sets the BelowGround Length to the RiserLengthM and also sets PressureIn as the maximum of the incoming pressures,
    /// then calcs Riser Prop sets appropriate to the service expectations of that End.</remarks>
    /// <param name="waterDepth_m">Deck Elevation Water Depth to Platform</param>
    /// <param name="inletElevation_m">The Riser Deck Elevation</param>
    /// <param name="outletElevation_m">Relative to Riser Water Depth and the Inlet</param>
    private QProperties CalculateRiserProperties(double waterDepth_m, double inletElevation_m, double outletElevation_m, double riserLength_m, bool isFlexibleRiser)
    {
      // Riser (Flexible Jumper Hardware esDSV) does not have wall thickness or diameter so we do not need to calculate the properties of this riser property set.
      var riserProps = (QProperties)_qPropTE.Clone();

      if (!isFlexibleRiser)
      {
        //When computing the riser properties, we want some of the pipeline props
        //(like pressure) to be the same, but vary others (like length). 

        //Apply the new length (RiserLength).  The riser length is in m but this quantity defines it in km to match the structure of other calcs.
        var riserLength_km = riserLength_m / 1000;
        // ForceParse is used because these properties may be locked on the clone. The length is in
        // km, so for example a 150 m riser becomes 0.15.
        riserProps["Length"].ForceParse(riserLength_km, QUnitID.Length_Kilometres);
        //Calc max pressure
        var maxPressure_bara = CalculateMaximumPressureBara();
        // The higher of the inlet and outlet pressure is used, so the riser is sized for flow in
        // either direction. The pressure is then locked so sizing keeps it.
        riserProps["PressureIn"].ForceParse(maxPressure_bara, QUnitID.Pressure_Bars_absolute);
        riserProps["PipelinePressureLocked"].ForceParse((int)PipeSize.PipelinePressureLocked.Inlet);
        //Water Depth
        riserProps["WaterDepth"].ForceParse(waterDepth_m, QUnitID.Length_Metres);
        //When we do the calcs we want to respect any diameter choice
        riserProps["Diameter"].IsLocked = true;
        //We also want to mimic the UTS / Pipeline input selections
        riserProps["BuckleArrestors"].IsLocked = false;
        // These are unlocked so the riser sizing recalculates them, while the diameter stays
        // locked to the pipeline's choice.
        riserProps["CorrosionAllowance"].IsLocked = false;
        riserProps["WallThickness"].IsLocked = false;
        //Lastly on the risers we need to confirm thier height, so within the current system we can set this and the hydrostatic head will use it.
        riserProps["InletElevationm"].Parse(inletElevation_m, QUnitID.Length_Metres);
        // The elevations feed the hydrostatic head used in the riser sizing.
        riserProps["OutletElevationm"].Parse(outletElevation_m, QUnitID.Length_Metres);
        //Apply the constant / pipeline calc code.
        PipelineSizing.Calculate(riserProps, false, true, LineUsage.Riser);

        //Return the Riser Props to the caller (usually a table)
      }

      return riserProps;
    }

    /// <summary>
    /// Little Function to render a Max Pressure for flow in either direction at a Riser Input / Output
    /// </summary>
    private double CalculateMaximumPressureBara()
    {
      //Gets the values
      var pressureIn = _qPropTE["PressureIn"].ToDouble(QUnitID.Pressure_Bars_absolute);
      var pressureOut = _qPropTE["PressureOut"].ToDouble(QUnitID.Pressure_Bars_absolute);

      return Math.Max(pressureIn, pressureOut);
    }

    private double CalculateExportEndRiserLengthM()
    {
      double exportEndRiserLengthM;

      var exportEndRiserWaterDepthM = _qPropTE["ExEndRiserWaterDepth"].ToDouble(QUnitID.Length_Metres);
      var exportEndTerminationTypeSpecific = _qPropTE["ExportEndTerminationTypeSpecific"].ToInt();
      var diameterInches = DiameterHandler.GetNominalSteelDiameterInches(_qPropTE["Diameter"]);
      // The riser length depends on termination type, riser depth and nominal steel diameter. This
      // is read before any locked shutdown valve quantity overrides it.
      exportEndRiserLengthM = RiserLength.CalculateRiserLengthM((TerminationTypeSpecific)exportEndTerminationTypeSpecific, exportEndRiserWaterDepthM, diameterInches);

      return exportEndRiserLengthM;
    }

    private double CalculateReceivingEndRiserLengthM()
    {
      double receivingEndRiserLengthM;

      var receivingEndRiserWaterDepthM = _qPropTE["ReceivingEndRiserWaterDepth"].ToDouble(QUnitID.Length_Metres);
      var receivingEndTerminationTypeSpecific = _qPropTE["ReceivingEndTerminationTypeSpecific"].ToInt();
      var diameterInches = DiameterHandler.GetNominalSteelDiameterInches(_qPropTE["Diameter"]);
      receivingEndRiserLengthM = RiserLength.CalculateRiserLengthM((TerminationTypeSpecific)receivingEndTerminationTypeSpecific, receivingEndRiserWaterDepthM, diameterInches);

      return receivingEndRiserLengthM;
    }

    private void CalculateTerminationSubseaEmergencyShutdownValveSystemSelection()
    {
      CalculateExportEndTerminationSubseaEmergencyShutdownValveSelection();
      CalculateReceivingEndTerminationSubseaEmergencyShutdownValveSelection();
    }

    private void CalculateExportEndTerminationSubseaEmergencyShutdownValveSelection()
    {
      //Determine the selection of esdv for risers export/receiving
      var exportEndTerminationTypeSpecific = (TerminationTypeSpecific)_qPropTE["ExportEndTerminationTypeSpecific"].ToInt();
      var flowType = (PipeSize.FlowType)_qPropTE["FlowType"].ToInt();
      var isRiserExportEndAnSUT = false;

      // Only oil or gas flow can set the flag. All other flow types, including multiphase, always
      // get false.
      if (flowType == PipeSize.FlowType.Oil || flowType == PipeSize.FlowType.Gas)
      {
        // Only DummyProtection and FixedPlatformRiser terminations get the shutdown valve flag.
        if (exportEndTerminationTypeSpecific == TerminationTypeSpecific.DummyProtection ||
            exportEndTerminationTypeSpecific == TerminationTypeSpecific.RiserSteelFixed)
        {
          isRiserExportEndAnSUT = true;
        }
      }

      // Always written, so a change of termination or flow type clears an earlier true value.
      _qPropTE["ExportEndRiserESDValve"].Parse(isRiserExportEndAnSUT);
      // No diverless connections unless the user ticks them (the tick locks the value).
      _qPropTE["ExportEndTerminationDiverlessConnections"].Parse(false);
    }

    private void CalculateReceivingEndTerminationSubseaEmergencyShutdownValveSelection()
    {
      var receivingEndTerminationTypeSpecific = (TerminationTypeSpecific)_qPropTE["ReceivingEndTerminationTypeSpecific"].ToInt();
      var flowType = (PipeSize.FlowType)_qPropTE["FlowType"].ToInt();
      var isRiserReceivingEndAnSUT = false;

      if (flowType == PipeSize.FlowType.Oil || flowType == PipeSize.FlowType.Gas)
      {
        if (receivingEndTerminationTypeSpecific == TerminationTypeSpecific.DummyProtection ||
            receivingEndTerminationTypeSpecific == TerminationTypeSpecific.RiserSteelFixed)
        {
          isRiserReceivingEndAnSUT = true;
        }
      }

      // Mirrors the export end. It is always written, so a stale true value is cleared.
      _qPropTE["ReceivingEndRiserESDValve"].Parse(isRiserReceivingEndAnSUT);
      // No diverless connections unless the user ticks them (the tick locks the value).
      _qPropTE["ReceivingEndTerminationDiverlessConnections"].Parse(false);
    }

    #endregion Calculation Methods

  }
}
