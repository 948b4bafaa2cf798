/*
 * Derives technical properties of a subsea development: electrical heating and multiphase pump
 * values, project-wide lookups of links and flowlines, and the default values for a new component.
 * The lookups are lazy LINQ queries over every component of the sub-project, which must be a
 * QProject. The heated-flowline helpers narrow these in stages: links to flowlines, then flowlines
 * with heating selected, then one technology and optionally one lay vessel. CalculateDefaultValues
 * first caches the production profile properties, then runs the Calculate steps in a fixed order,
 * because several steps read values that earlier steps write, such as the HIPPS flag, trawler
 * protection and wellhead shut-in pressure.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;

using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component.Licensing;
using RalnoTo.Questor.Domain.Component.Metrics;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.Offshore;
using RalnoTo.Questor.QuestorShared;
using RalnoTo.Questor.QuestorShared.PipelinesAndFlowlines;
using RalnoTo.Questor.QuestorShared.PipelinesAndFlowlines.ElectricalHeating;


namespace RalnoTo.Questor.Domain.Component
{
  /// <summary>Subsea development</summary>
  public partial class Subsea : QFieldDevComponent, IQTechnicalEngine, IQCostEngine, IContainerComponent, IComponentGasLift, IComponentSubsea, IComponentMetricsSectionProvider, IScheduleComponent, ILicensedComponent, IVersionCompatibilityMissingQValue, IQDecommDefaultCostEngine, IRecalculable, ISubComponentCostSheetHost
  {
    #region Methods

    #region Electrical Heating related

    /// <summary>
    /// Gives a value only for DEHS heating. The continuous and intermittent powers are added in kW
    /// and mapped to a voltage, which is then snapped to the closest selectable kV value. For any
    /// other technology the property is cleared, so a stale voltage does not remain after the
    /// technology changes.
    /// </summary>
    private QValueList CalculateElectricalHeatingVoltageDeh()
    {
      QValue qValue = _qPropTE["ElectricalHeatingVoltageDeh"];

      if (_qPropTE["ElectricalHeatingTechnology"].ToInt() == (int)HeatedFlowlineTechnology.Dehs)
      {
        double power = _qPropTE["ElectricalHeatingPowerContinuous"].ToDouble(QUnitID.Mechanical_power_Kilowatts)
          + _qPropTE["ElectricalHeatingPowerIntermittent"].ToDouble(QUnitID.Mechanical_power_Kilowatts);
        double v = DehVoltage.GetVoltageForPower_kV(power);
        qValue.Parse(DehVoltage.SelectClosestVoltage_kV(v), QUnitID.Voltage_kiloVolts);
      }
      else
      {
        qValue.ResetToNull();
      }
      return new QValueList(qValue);
    }

    #endregion

    #region MPP Voltage related

    /// <summary>
    /// returns a display list of MPP voltages for the MS.
    /// </summary>
    /// <param name="displayUnit">Unit of the display list.</param>
    /// <returns>display list of MPP voltages for the MS</returns>
    public static ListDictionary GetMppVoltageDisplayList(QUnitID displayUnit)
    {
      // Reads the pump's own selectable voltage table, so this list and
      // CalculateMultiphasePumpingVoltage use the same set of values.
      return SubseaMultiphasePump.MppVoltage_kV.GetDisplayList(displayUnit);
    }

    #endregion

    #region MPP Power Requirement related

    /// <summary>
    /// Adds TotalPumpPower_MW across every pump in the project. With no pumps the sum is 0 MW.
    /// </summary>
    private QValueList CalculateMultiphasePumpingPower()
    {
      QValue qValue = _qPropTE["MultiphasePumpingPower"];

      double sumOfMppPower = GetMultiphasePumps().Sum(mpp => mpp.TotalPumpPower_MW);

      qValue.Parse(sumOfMppPower, QUnitID.Mechanical_power_Megawatts);

      return new QValueList(qValue);
    }
    /// <summary>
    /// A locked value keeps the user's choice but is moved to the nearest selectable voltage, using
    /// ForceParse. An unlocked value follows the highest pump voltage, or falls back to the v006_6
    /// entry of the table when the project has no pumps.
    /// </summary>
    private QValueList CalculateMultiphasePumpingVoltage()
    {
      QValue qValueMPPVoltage = _qPropTE["MultiphasePumpingVoltage"];

      if (qValueMPPVoltage.IsLocked)
      {
        // If the main screen value is locked then just round to the nearest selectable value
        var roundedVoltage = SubseaMultiphasePump.MppVoltage_kV.SelectClosest(qValueMPPVoltage);
        qValueMPPVoltage.ForceParse(roundedVoltage, QUnitID.Voltage_kiloVolts);
      }
      else
      {
        // Each call to GetSubseaMultiphasePumps re-runs the query over the project components, so
        // the pump list is enumerated twice here.
        var maxMppVoltage = GetSubseaMultiphasePumps().Any() 
          ? GetSubseaMultiphasePumps().Max(mpp => mpp.Voltage_kV)
          : SubseaMultiphasePump.MppVoltage_kV[SubseaMultiphasePumpVoltage.v006_6];

        qValueMPPVoltage.Parse(maxMppVoltage, QUnitID.Voltage_kiloVolts);
      }
      return new QValueList(qValueMPPVoltage);
    }

    public IEnumerable<QuestorShared.IMultiphasePump> GetMultiphasePumps()
    {
      return this.GetSubseaMultiphasePumps();
    }

    internal IEnumerable<SubseaMultiphasePump> GetSubseaMultiphasePumps()
    {
      // Searches every component of the project, not only those linked to this subsea. Hosts
      // without a pump are dropped, so the result can be empty but never contains null. The cast
      // throws if SubProject is not a QProject.
      return ((QProject)SubProject).Components.OfType<ISubseaMultiphasePumpHost>()
        .Select(mppHost => new { mppHost, mpp = mppHost.SubseaMultiphasePump })
        .Where(c => c.mpp != null).Select(c => c.mpp);
    }

    #endregion

    #region Link component related
    internal IEnumerable<SubseaLink> GetLinks()
    {
      // Returns every SubseaLink in the project. The trailing Select leaves the elements
      // unchanged.
      return ((QProject)SubProject).Components.OfType<SubseaLink>().Select(link => link);
    }

    internal IEnumerable<SubseaLink> GetLinksByLayVessel(LinePipeLayVessel layVessel)
    {
      // Selects links whose flowline lay vessel compares equal, with ==, to the given one.
      return ((QProject)SubProject).Components.OfType<SubseaLink>().Where(l => l.FlowlineLayVessel == layVessel);
    }


    private IEnumerable<SubseaFlowline> GetFlowlines()
    {
      // Flattens each link's flowlines into one sequence. The heated-flowline queries below all
      // build on this.
      return GetLinks().SelectMany(l => l.GetFlowlines());
    }

    private IEnumerable<SubseaFlowline> GetFlowlinesByLayVessel(LinePipeLayVessel layVessel)
    {
      return GetLinksByLayVessel(layVessel).SelectMany(l => l.GetFlowlines());
    }

    #endregion link component related

    #region Electrical Heating related

    /// <summary>
    /// These four wrappers only fix the technology, DEHS or EHT, optionally together with a lay
    /// vessel.
    /// </summary>
    internal IEnumerable<IHeatedFlowline> GetElectricallyHeatedDehFlowlines()
    {
      return GetElectricallyHeatedFlowlines(HeatedFlowlineTechnology.Dehs);
    }

    internal IEnumerable<IHeatedFlowline> GetElectricallyHeatedDehFlowlines(LinePipeLayVessel layVessel)
    {
      return GetElectricallyHeatedFlowlines(layVessel, HeatedFlowlineTechnology.Dehs);
    }

    internal IEnumerable<IHeatedFlowline> GetElectricallyHeatedEhtfFlowlines()
    {
      return GetElectricallyHeatedFlowlines(HeatedFlowlineTechnology.Eht);
    }

    internal IEnumerable<IHeatedFlowline> GetElectricallyHeatedEhtfFlowlines(LinePipeLayVessel layVessel)
    {
      return GetElectricallyHeatedFlowlines(layVessel, HeatedFlowlineTechnology.Eht);
    }

    /// <summary>
    /// Filters the heated flowlines by technology after the IsHeatingSelected filter has been
    /// applied.
    /// </summary>
    internal IEnumerable<IHeatedFlowline> GetElectricallyHeatedFlowlines(HeatedFlowlineTechnology technology)
    {
      return GetElectricallyHeatedFlowlines().Where(f => f.Technology == technology);
    }

    internal IEnumerable<IHeatedFlowline> GetElectricallyHeatedFlowlines(LinePipeLayVessel layVessel, HeatedFlowlineTechnology technology)
    {
      return GetElectricallyHeatedFlowlines(layVessel).Where(f => f.Technology == technology);
    }


    internal IEnumerable<IHeatedFlowline> GetElectricallyHeatedFlowlines()
    {
      // Keeps only flowlines that implement IHeatedFlowline and have heating selected. A
      // heated-capable flowline with heating off is excluded from every count below.
      return GetFlowlines().OfType<IHeatedFlowline>().Where(f => f.IsHeatingSelected);
    }

    internal IEnumerable<IHeatedFlowline> GetElectricallyHeatedFlowlines(LinePipeLayVessel layVessel)
    {
      return GetFlowlinesByLayVessel(layVessel).OfType<IHeatedFlowline>().Where(f => f.IsHeatingSelected);
    }


    internal int GetElectricalHeatingDehCount()
    {
      // Each flowline entry can stand for several parallel lines, so NumberOfFlowlines is summed.
      // Entries that are not SubseaFlowline add nothing.
      return GetElectricallyHeatedDehFlowlines().OfType<SubseaFlowline>().Sum(f => f.NumberOfFlowlines);
    }

    internal int GetElectricalHeatingDehCableCount()
    {
      // Adds the DEH cable count of each heated DEHS flowline. This total drives the riser count
      // below.
      return GetElectricallyHeatedDehFlowlines().Sum(f => f.DehElectricalCableCount);
    }

    internal int GetElectricalHeatingDehCableCount(LinePipeLayVessel layVessel)
    {
      return GetElectricallyHeatedDehFlowlines(layVessel).Sum(f => f.DehElectricalCableCount);
    }

    internal int GetElectricalHeatingDehSectionCount()
    {
      return GetElectricallyHeatedDehFlowlines().Sum(f => f.DehSectionCount);
    }

    internal int GetDehElectricalHeatingRiserCount()
    {
      // Allows one riser per started group of four cables. Dividing by 4.0 avoids integer
      // division: 6 cables give 1.5, which Maths.RoundUp turns into 2, whereas 6 / 4 would give 1.
      // Without a riser the result is 0.
      return !IsRiserPresent ? 0 : Maths.RoundUp(GetElectricalHeatingDehCableCount() / 4.0);
    }
 
    internal int GetDehElectricalHeatingRiserCountByLayVessel(LinePipeLayVessel riserLayVessel)
    {
      // Uses the same rule as above, limited to cables on flowlines laid by the given vessel.
      return !IsRiserPresent ? 0 : Maths.RoundUp(GetElectricalHeatingDehCableCount(riserLayVessel) / 4.0);
    }

    internal int GetEHtfElectricalHeatingRiserCount()
    {
      // EHT needs at most one riser, however many EHT flowlines there are, and only when a riser
      // is present.
      return (IsRiserPresent && GetElectricalHeatingEhtfCount() > 0) ? 1 : 0;
    }

    internal int GetElectricalHeatingEhtfCount()
    {
      return GetElectricallyHeatedEhtfFlowlines().OfType<SubseaFlowline>().Sum(f => f.NumberOfFlowlines);
    }

    internal int GetElectricalHeatingEhtfMidpointCount()
    {
      // Adds the midpoint count of each heated EHT flowline.
      return GetElectricallyHeatedEhtfFlowlines().Sum(f => f.EhtfMidpointCount);
    }

    internal double GetTotalEhtfFlowlineLengthKm()
    {
      // The length is weighted by the number of parallel lines. For example, 2 lines of 10 km plus
      // 1 of 5 km give 25 km.
      return GetElectricallyHeatedEhtfFlowlines().OfType<SubseaFlowline>().Sum(f => f.NumberOfFlowlines * f.Length_km);
    }

    internal double GetTotalEhtfFlowlineLengthKm(LinePipeLayVessel layVessel)
    {
      return GetElectricallyHeatedEhtfFlowlines(layVessel).OfType<SubseaFlowline>().Sum(f => f.NumberOfFlowlines * f.Length_km);
    }

    #endregion Electrical Heating related

    /// <summary>Calculation of default values for a new component</summary>
    private void CalculateDefaultValues()
    {
      // Caches the profile properties in a field before any other step, since later steps such as
      // CalculateAcidGas read _ProductionProfileProperties.
      _ProductionProfileProperties = _ProductionProfile.Properties;

      _qPropTE["MainProduct"].Assign(_ProductionProfileProperties["MainProduct"]);

      _qPropTE["ResLength"].Assign(_ProductionProfileProperties["ResLength"]);
      _qPropTE["ResWidth"].Assign(_ProductionProfileProperties["ResWidth"]);
      _qPropTE["DrillingCentres"].Assign(_ProductionProfileProperties["DrillingCentres"]);
      _qPropTE["DrillingCentresCols"].Assign(_ProductionProfileProperties["DrillingCentresCols"]);
      _qPropTE["DrillingCentresRows"].Assign(_ProductionProfileProperties["DrillingCentresRows"]);
      _qPropTE["MaximumDrillingStepout"].Assign(_ProductionProfileProperties["MaximumDrillingStepout"]);


      _qPropTE["OilDensity"].Assign(_ProductionProfileProperties["OilDensity"]);
      _qPropTE["GasMW"].Assign(_ProductionProfileProperties["GasMW"]);
      // The calculated GOR and LGR from the profile feed this component's GOR and LGR.
      _qPropTE["GOR"].Assign(_ProductionProfileProperties["GorCalculated"]);
      _qPropTE["LGR"].Assign(_ProductionProfileProperties["LgrCalculated"]);

      _qPropTE["PrimaryDistanceToDP"].Assign(_ProductionProfileProperties["PrimaryDistanceToDP"]);

      // The order below matters. Water depth, main product and gas lift are read by the riser
      // pressure step, the shut-in pressure is read by the design pressure step, and trawler
      // protection is read by the buried-lines step.
      CalculateWellNumbers();
      CalculateWaterDepth();
      CalculateAcidGas();
      CalculateIsHippsSelected();
      CalculateHippsMinimumFlowlineLength();
      CalculateChemicalInjection();
      CalculateGasOilRatio();
      CalculateLiquidGasRatio();

      CalculateProductionFlowrate();
      CalculateWaterInjectionFlowrate();
      CalculateGasInjectionFlowrate();
      CalculateGasLift();
      CalculateControlSystem();
      CalculateControlTubeMaterial();
      CalculateChemicalTubeMaterial();
      CalculateDefaultTopOfRiserPressures();
      CalculateDevelopmentType();
      CalculateDiverlessConnection();
      CalculateWellheadShutInPressure();
      CalculateDesignPressure();

      CalculateWellheadTemperature();
      CalculateInfieldFlowlineLength();

      CalculateUmbilicalLayVessel();
      CalculateInhibitorChemicals();
      CalculateElectricalSignalCables();
      CalculateOpticalSignalCablesSelected();
      CalculateInterventionTools();
      CalculateMaximumWellsPerItem();
      CalculateRetrievableModules();

      CalculateSoilCondition();
      CalculateThroughPigging();
      CalculateMultiphaseMetering();
      CalculateTestService();
      CalculateTrawlerProtection();
      CalculateBuriedLines();

      CalculateSpareSlots();
      CalculateSpareSlotsType();
    }

    private void CalculateAcidGas()
    {
      QValue qValue = _qPropTE["Acidgas"];
      // The decision comes from the profile CO2 content checked against the global technical
      // database.
      bool isAcidGas = AcidGasSelector.IsAcidicByCO2Percent(_ProductionProfileProperties["CO2Content"], TechnicalGlobalDatabase);
      qValue.Parse(isAcidGas);
    }

    private void CalculateIsHippsSelected()
    {
      // HIPPS defaults to off, so the next step clears the minimum flowline length for a new
      // component.
      _qPropTE["Hipps"].Parse(false);
    }

    private void CalculateHippsMinimumFlowlineLength()
    {
      if (_qPropTE["Hipps"].ToBoolean())
      {
        // Reads the minimum flowline length from the technical database only when HIPPS is on.
        double minimumLength = TechnicalDatabase.GetItem(DataItem.HippsMinimumFlowlineLength, QUnitID.Length_Kilometres);
        _qPropTE["HippsMinimumFlowlineLength"].Parse(minimumLength, QUnitID.Length_Kilometres);
      }
      else
      {
        _qPropTE["HippsMinimumFlowlineLength"].ResetToNull();
      }
    }

    private void CalculateBuriedLines()
    {
      bool isTrawlerProtected = _qPropTE["Trawlprot"].ToBoolean();
      // All lines are buried exactly when trawler protection is selected. This relies on
      // CalculateTrawlerProtection having run first.
      _qPropTE["AllLinesBuried"].Parse(isTrawlerProtected);
    }

    private void CalculateChemicalInjection()
    {
      QValue qValue = _qPropTE["ChemicalInjectionService"];
      bool isInjectingChemicals = false;
      // Chemical injection service defaults to off.
      qValue.Parse(isInjectingChemicals);
    }

    private void CalculateControlSystem()
    {
      QValue qValue = _qPropTE["ControlSystem"];
      // The default control system is electro-hydraulic, stored as the enum's integer value.
      ControlSystems controlSystem = ControlSystems.ElectroHydraulic;
      qValue.Parse((int)controlSystem);
    }
    private QValueList CalculateControlTubeMaterial()
    {
      QValue qValue = _qPropTE["MaterialControlTube"];
      // Stores material option 2 as the control tube default. The chemical tube below uses the
      // same option.
      qValue.Parse(2);
      return new QValueList(qValue);
    }

    private QValueList CalculateChemicalTubeMaterial()
    {
      QValue qValue = _qPropTE["MaterialChemicalTube"];
      qValue.Parse(2);
      return new QValueList(qValue);
    }

    private void CalculateDefaultTopOfRiserPressures()
    {
      // MainProduct is read as a boolean and treated as the oil case when true. This selects which
      // database pressure applies to production.
      bool isOilCase = _qPropTE["MainProduct"].ToBoolean();
      double reservoirDepth_m = _ProductionProfileProperties["ResDepthTop"].ToDouble(QUnitID.Length_Metres);
      double reservoirPressure_bara = _ProductionProfileProperties["ResPressure"].ToDouble(QUnitID.Pressure_Bars_absolute);
      // The lean gas molecular weight, together with the MEG tubing and perforation losses, feeds
      // both the gas injection and the gas lift defaults.
      double leanGasMW = _ProductionProfile.GetLeanGasMW();

      double tubingLoss_bara = TechnicalGlobalDatabase.GetItem(DataItem.DefaultMonoethyleneGlycolInjectionTubingLossBara, QUnitID.Pressure_Bars_absolute);
      double perforationLoss_bara = TechnicalGlobalDatabase.GetItem(DataItem.DefaultMonoethyleneGlycolInjectionPerforationLossBara, QUnitID.Pressure_Bars_absolute);

      double productionDefaultTopOfRiserPressure_bara;
      if (isOilCase)
      {
        productionDefaultTopOfRiserPressure_bara = TechnicalGlobalDatabase.GetItem(DataItem.ProductionDefaultTopOfRiserOilCasePressure, QUnitID.Pressure_Bars_absolute);
      }
      else
      {
        productionDefaultTopOfRiserPressure_bara = TechnicalGlobalDatabase.GetItem(DataItem.ProductionDefaultTopOfRiserGasCasePressure, QUnitID.Pressure_Bars_absolute);
      }

      // The water injection default depends only on reservoir pressure.
      double waterInjectionPressure_bara = WaterInjectionPressure.DefaultPressureBara(reservoirPressure_bara);
      double gasInjectionPressure_bara = GasInjectionPressure.DefaultPressureBara(isOilCase, reservoirPressure_bara, reservoirDepth_m, leanGasMW, tubingLoss_bara, perforationLoss_bara);
      // Test service uses the same top-of-riser pressure as production.
      double testServiceDefaultTopOfRiserPressure_bara = productionDefaultTopOfRiserPressure_bara;

      QValue productionTopOfRiserPressure_bara = _qPropTE["ProductionTopOfRiserPressure"];
      QValue waterInjectionTopOfRiserPressure_bara = _qPropTE["WaterInjectionTopOfRiserPressure"];
      QValue gasInjectionTopOfRiserPressure_bara = _qPropTE["GasInjectionTopOfRiserPressure"];
      QValue testServiceTopOfRiserPressure_bara = _qPropTE["TestServiceTopOfRiserPressure"];

      productionTopOfRiserPressure_bara.Parse(productionDefaultTopOfRiserPressure_bara, QUnitID.Pressure_Bars_absolute);
      waterInjectionTopOfRiserPressure_bara.Parse(waterInjectionPressure_bara, QUnitID.Pressure_Bars_absolute);
      gasInjectionTopOfRiserPressure_bara.Parse(gasInjectionPressure_bara, QUnitID.Pressure_Bars_absolute);
      testServiceTopOfRiserPressure_bara.Parse(testServiceDefaultTopOfRiserPressure_bara, QUnitID.Pressure_Bars_absolute);

      double waterDepth_m = _qPropTE["WaterDepth"].ToDouble(QUnitID.Length_Metres);
      bool wellGasLift = _qPropTE["GasLiftService"].ToBoolean();
      // Reads back the production pressure just stored, in bara, because gas lift depends on it.
      double prodTieInPointPressure_bara = productionTopOfRiserPressure_bara.ToDouble(QUnitID.Pressure_Bars_absolute);

      double gasLiftTieInPointPressureBara = CalculateGasLiftTieInPointPressureBara(isOilCase, wellGasLift, 
        reservoirPressure_bara, reservoirDepth_m, leanGasMW, tubingLoss_bara, perforationLoss_bara,
        waterDepth_m, prodTieInPointPressure_bara);

      // Gas lift uses the depth- and production-based value computed below, rather than its own
      // database default alone.
      _qPropTE["GasLiftTopOfRiserPressure"].Parse(gasLiftTieInPointPressureBara, QUnitID.Pressure_Bars_absolute);
    }

    private static double CalculateGasLiftTieInPointPressureBara(bool isOilCase, bool wellGasLift, double reservoirPressure_bara, double reservoirDepth_m, double leanGasMW, double tubingLoss_bara, double perforationLoss_bara, double waterDepth_m, double prodTieInPointPressure_bara)
    {
      // This well-based default only counts when there is well gas lift. Otherwise it is replaced
      // by the non-well value.
      double gasLiftTieInPointPressureBara = GasLiftPressure.DefaultPressureBara(isOilCase, reservoirPressure_bara, reservoirDepth_m, leanGasMW, tubingLoss_bara, perforationLoss_bara);

      // if no well gas lift, this will always be the Maximum pressure required.
      double nonWellGasLiftPressure_bara = CalculateNonWellGasLiftTieInPointPressureBara(waterDepth_m, prodTieInPointPressure_bara);
      if (wellGasLift)
      {
        // With well gas lift, the larger of the two pressures is kept, so the result never falls
        // below the non-well requirement.
        gasLiftTieInPointPressureBara = Math.Max(gasLiftTieInPointPressureBara, nonWellGasLiftPressure_bara);
      }
      else
      {
        gasLiftTieInPointPressureBara = nonWellGasLiftPressure_bara;
      }

      return gasLiftTieInPointPressureBara;
    }

    private static double CalculateNonWellGasLiftTieInPointPressureBara(double waterDepth_m, double prodTieInPointPressure_bara)
    {
      // Trace for a water depth of 100 m and a production pressure of 20 bara: 981000 Pa becomes
      // about 9.81 bar, and the tubing loss is 130. This gives 1.5 × (9.81 + 20 + 0.0075 × 130) =
      // 1.5 × 30.785 ≈ 46.18 bara.
      double nonWellGasLiftPressure_Pa = 9810.0 * waterDepth_m;
      double nonWellGasLiftPressure_bara = CoreUnitDatabase.Convert(QUnitCategoryID.Pressure, QUnitID.Pressure_Newtons_per_square_metre, QUnitID.Pressure_Bars_absolute, nonWellGasLiftPressure_Pa);
      double tubingLoss_bara = 1.3 * waterDepth_m;
      return 1.5 * (nonWellGasLiftPressure_bara + prodTieInPointPressure_bara + 0.0075 * tubingLoss_bara);
    }

    private void CalculateDevelopmentType()
    {
      // A protected configuration is left untouched, including the ItemType value and the
      // new-configuration flag.
      if (!((IComponentSubsea)this).IsConfigurationProtected)
      {
        int productionWells = _qPropTE["ProductionWells"].ToInt();
        int waterInjectionWells = _qPropTE["WaterInjectionWells"].ToInt();
        int gasInjectionWells = _qPropTE["GasInjectionWells"].ToInt();
        int spareSlots = _qPropTE["SpareSlots"].ToInt();

        // Spare slots count as wells. More than three in total, with no vertical drilling profile,
        // gives a cluster: 2 production, 1 water injection and 1 spare slot (4) give a cluster,
        // while 1 + 1 + 1 (3) gives a satellite.
        int noWells = productionWells + waterInjectionWells + gasInjectionWells + spareSlots;

        // Increased number to 3 as it was being classified as a cluster when there was only 1 production 1 water injection and 1 gas injection well
        SubseaConfigItemType defaultConfiguration = noWells > 3 && !_drillingInformation.IsAnyDrillingProfileVertical
          ? SubseaConfigItemType.WellCluster
          : SubseaConfigItemType.WellSatellite;

        QValue qValue = _qPropTE["ItemType"];
        // A locked item type is kept as it is and never raises the new-configuration flag.
        if (!qValue.IsLocked)
        {
          // this complicated bit of code evaluates if the new default configuration is different from the existing one. If it is, then a new configuration is required.
          var currentConfiguration = (SubseaConfigItemType)qValue.ToInt();

          // A satellite caused by a vertical profile raises the flag when the current type
          // differs. A satellite chosen only because the well count is small leaves the flag
          // unchanged.
          if (defaultConfiguration == SubseaConfigItemType.WellSatellite)
          {
            if (_drillingInformation.IsAnyDrillingProfileVertical)
            {
              if (currentConfiguration != SubseaConfigItemType.WellSatellite)
                _isNewConfigurationRequired = true;
            }
          }
          else
          {
            // A cluster default raises the flag only when the current type is a satellite.
            if (!_drillingInformation.IsAnyDrillingProfileVertical)
            {
              if (currentConfiguration == SubseaConfigItemType.WellSatellite)
                _isNewConfigurationRequired = true;
            }
          }

          // The default is stored whether or not the flag was raised. The flag is only ever set to
          // true here, never cleared.
          qValue.Parse((int)defaultConfiguration);
        }
      
      }
    }

    private void CalculateWellheadShutInPressure()
    {
      // Takes the drilling components linking into this subsea and uses the highest shut-in
      // pressure among them. With none, the pressure is computed from reservoir depth, water
      // depth, gas MW and reservoir pressure.
      var wells = InboundLinks.OfType<IComponentOffshoreDrilling>().Select(d => d);

      double shutInPressure = wells.Any() 
        ? wells.Max(drilling => drilling.WellheadShutInPressureBara)
        : WellheadShutInPressure.CalculateBara(true, 
          _ProductionProfile.Properties["ResDepthTop"].ToDouble(QUnitID.Length_Metres), 
          _qPropTE["WaterDepth"].ToDouble(QUnitID.Length_Metres), 
          _ProductionProfile.Properties["GasMW"].ToDouble(QUnitID.Dimensionless_Dimensionless), 
          _ProductionProfile.Properties["ResPressure"].ToDouble(QUnitID.Pressure_Bars_absolute));

      _qPropTE["WellheadShutInPressure"].Parse(shutInPressure, QUnitID.Pressure_Bars_absolute);
    }

    private void CalculateDesignPressure()
    {
      IEnumerable<IComponentOffshoreDrilling> wells = InboundLinks.OfType<IComponentOffshoreDrilling>().Select(d => d);
      double designPressure;
      if (wells.Any())
      {
        // With linked drilling, the highest design pressure in psig is used. Otherwise the rating
        // is derived from the shut-in pressure stored by the step before.
        designPressure = wells.Max(drilling => drilling.DesignPressurePsig());
      }
      else
      {
        var shutinPressue = _qPropTE["WellheadShutInPressure"].ToDouble(QUnitID.Pressure_Bars_absolute);
        designPressure = WellheadDesignPressureRating.CalculatePsig(shutinPressue);
      }
      
      _qPropTE["DesignPressure"].Parse(designPressure, QUnitID.Design_pressure_Pounds_per_square_inch_gauge);
    }

    private void CalculateDiverlessConnection()
    {
      QValue waterDepth = _qPropTE["WaterDepth"];
      QValue connection = _qPropTE["Diverless"];

      double depthInM = waterDepth.ToDouble(QUnitID.Length_Metres);

      OffshoreInstallation.DiverConnections conn = new OffshoreInstallation.DiverConnections(TechnicalDatabase);

      // Whether a diverless connection is needed depends only on water depth, using limits from
      // the technical database.
      bool diverlessConnection = conn.IsDiverlessConnectionNecessaryDueToWaterDepth(depthInM);
      connection.Parse(diverlessConnection);
    }

    #endregion
  }
}
