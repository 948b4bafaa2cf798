/*
 * Supplies a fixed set of subsea link inputs and answers. Every property and method in the
 * explicit ISubseaLinkAdapter implementation returns a constant, and no SubseaLink, fluid type or
 * name argument is ever read. The class has no fields, so no call changes what another call
 * returns, and the calls may come in any order. The void update and test-service flow methods do
 * nothing, and the gas, hydrocarbon liquid and water flow-per-link calculations each return zero.
 */
using System.Collections.Generic;
using System.Linq;
using RalnoTo.Questor.Domain.Component.PipeSize;
using RalnoTo.Questor.Offshore;
using RalnoTo.Questor.QuestorShared;
using RalnoTo.Questor.QuestorShared.PipelinesAndFlowlines.ElectricalHeating;
using RalnoTo.Questor.QuestorShared.Soil;

namespace RalnoTo.Questor.Domain.Component
{
  /// <summary>
  /// All members are explicit interface implementations, so callers reach them only through an
  /// ISubseaLinkAdapter reference, not through a DefaultSubseaLinkAdapter variable.
  /// </summary>
  internal class DefaultSubseaLinkAdapter : ISubseaLinkAdapter, ICompAdapter
  {
    /// <summary>
    /// The constructor is internal, so only code in this assembly can create an instance. Since
    /// there is no state, one instance can be reused for any number of links.
    /// </summary>
    internal DefaultSubseaLinkAdapter()
    {
    }

    bool ISubseaLinkAdapter.MainProduct
    {
      get { return true; }
    }

    double ISubseaLinkAdapter.OilDensityAPI
    {
      get { return 32.0; }
    }

    double ISubseaLinkAdapter.GasMolecularWeight
    {
      get { return 20.0; }
    }

    double ISubseaLinkAdapter.GasOilRatioScfPerBbl
    {
      get { return 20.0; }
    }

    double ISubseaLinkAdapter.LiquidGasRatioBblPerMMScf
    {
      get { return 10.0; }
    }

    double ISubseaLinkAdapter.GrossLiquidsFromHCLiquidFactor
    {
      get { return 1.1; }
    }

    /// <summary>
    /// This minimum equals TieBackLengthKm (15 km), so whether the default tieback meets the
    /// minimum depends on whether the caller tests with &gt;= or &gt;. IsHippsSelected returns
    /// false regardless.
    /// </summary>
    double ISubseaLinkAdapter.HippsMinimumFlowlineLengthKm
    {
      get { return 15.0; }
    }

    double ISubseaLinkAdapter.TieBackLengthKm
    {
      get { return 15.0; }
    }

    double ISubseaLinkAdapter.InfieldFlowlineLengthKm
    {
      get { return 1.0; }
    }

    /// <summary>
    /// The units differ here: the design pressure is in psig, while the shut-in and reservoir
    /// pressures below are in bara. Callers comparing them must convert first.
    /// </summary>
    double ISubseaLinkAdapter.DesignPressurePsig
    {
      get { return 3000.0; }
    }

    double ISubseaLinkAdapter.WellheadShutInPressureBara
    {
      get { return 300.0; }
    }

    double ISubseaLinkAdapter.WellheadTemperatureDegC
    {
      get { return 78.0; }
    }

    double ISubseaLinkAdapter.AverageWaterTemperatureDegC
    {
      get { return 10.0; }
    }

    double ISubseaLinkAdapter.ReservoirPressureBara
    {
      get { return 261.0; }
    }

    double ISubseaLinkAdapter.ReservoirTemperatureDegC
    {
      get { return 76.0; }
    }

    double ISubseaLinkAdapter.ReservoirDepthM
    {
      get { return 2390.0; }
    }

    bool ISubseaLinkAdapter.IsChemicalInjectionSelected
    {
      get { return false; }
    }

    bool ISubseaLinkAdapter.IsTestServiceSelected
    {
      get { return false; }
    }

    bool ISubseaLinkAdapter.IsTrawlerProtectionSelected
    {
      get { return false; }
    }

    bool ISubseaLinkAdapter.IsThroughPiggingSelected
    {
      get { return false; }
    }

    bool ISubseaLinkAdapter.IsGasLiftSelected
    {
      get { return false; }
    }

    bool ISubseaLinkAdapter.IsDiverlessConnection
    {
      get { return false; }
    }

    /// <summary>
    /// Exactly one power cable option is on: standard is true and high-load is false. Both signal
    /// cable options are false.
    /// </summary>
    bool ISubseaLinkAdapter.IsStandardPowerCablesSelected
    {
      get { return true; }
    }

    bool ISubseaLinkAdapter.IsHighLoadPowerCablesSelected
    {
      get { return false; }
    }

    bool ISubseaLinkAdapter.IsInhibitorChemicalsSelected
    {
      get { return true; }
    }

    bool ISubseaLinkAdapter.IsElectricalSignalCablesSelected
    {
      get { return false; }
    }

    bool ISubseaLinkAdapter.IsOpticalSignalCablesSelected
    {
      get { return false; }
    }

    /// <summary>
    /// This false is consistent with UseLegacyFlowlineQValueSetting, which also reports that no
    /// stored setting applies.
    /// </summary>
    bool ISubseaLinkAdapter.IsAnyLegacyFlowlineUserSettings
    {
      get { return false; }
    }

    /// <summary>
    /// The out parameter must be assigned before returning, so value is set to false. The false
    /// return tells the caller not to use value for any name or fluid type.
    /// </summary>
    bool ISubseaLinkAdapter.UseLegacyFlowlineQValueSetting(string qValueToSetName, FlowlineFluidType flowlinefluidType, out bool value)
    {
      value = false;
      return false;
    }

    LinePipeLayVessel ISubseaLinkAdapter.LayVessel
    {
      get { return LinePipeLayVessel.Standard; }
    }

    UmbilicalTubeMaterial ISubseaLinkAdapter.ControlTubeMaterial
    {
      get { return UmbilicalTubeMaterial.Duplex; }
    }

    UmbilicalTubeMaterial ISubseaLinkAdapter.ChemicalTubeMaterial
    {
      get { return UmbilicalTubeMaterial.Duplex; }
    }

    ControlSystems ISubseaLinkAdapter.ControlSystemType
    {
      get { return ControlSystems.ElectroHydraulic; }
    }
    
    Material ISubseaLinkAdapter.FlowlineMaterialProduction
    {
      get { return Material.CS; }
    }

    /// <summary>
    /// Only the production and test service flowlines get a material (CS); the other four return
    /// Material.None. The test service flowline has CS even though IsTestServiceSelected is false.
    /// </summary>
    Material ISubseaLinkAdapter.FlowlineMaterialWaterInjection
    {
      get { return Material.None; }
    }

    Material ISubseaLinkAdapter.FlowlineMaterialGasInjection
    {
      get { return Material.None; }
    }

    Material ISubseaLinkAdapter.FlowlineMaterialTestService
    {
      get { return Material.CS; }
    }

    Material ISubseaLinkAdapter.FlowlineMaterialGasLift
    {
      get { return Material.None; }
    }

    Material ISubseaLinkAdapter.FlowlineMaterialChemicalInjection
    {
      get { return Material.None; }
    }

    /// <summary>
    /// The three insulation flags are combined with a bitwise OR. Every fluid type, including those
    /// with Material.None, returns this same combination.
    /// </summary>
    InsulationGeneralType ISubseaLinkAdapter.FlowlineInsulationGeneralTypeProduction
    {
      get { return InsulationGeneralType.CoveringSystemType | InsulationGeneralType.PolyurethanFoam | InsulationGeneralType.SyntacticPolyurethane; }
    }

    InsulationGeneralType ISubseaLinkAdapter.FlowlineInsulationGeneralTypeWaterInjection
    {
      get { return InsulationGeneralType.CoveringSystemType | InsulationGeneralType.PolyurethanFoam | InsulationGeneralType.SyntacticPolyurethane; }
    }

    InsulationGeneralType ISubseaLinkAdapter.FlowlineInsulationGeneralTypeGasInjection
    {
      get { return InsulationGeneralType.CoveringSystemType | InsulationGeneralType.PolyurethanFoam | InsulationGeneralType.SyntacticPolyurethane; }
    }

    InsulationGeneralType ISubseaLinkAdapter.FlowlineInsulationGeneralTypeTestService
    {
      get { return InsulationGeneralType.CoveringSystemType | InsulationGeneralType.PolyurethanFoam | InsulationGeneralType.SyntacticPolyurethane; }
    }

    InsulationGeneralType ISubseaLinkAdapter.FlowlineInsulationGeneralTypeGasLift
    {
      get { return InsulationGeneralType.CoveringSystemType | InsulationGeneralType.PolyurethanFoam | InsulationGeneralType.SyntacticPolyurethane; }
    }

    InsulationGeneralType ISubseaLinkAdapter.FlowlineInsulationGeneralTypeChemicalInjection
    {
      get { return InsulationGeneralType.CoveringSystemType | InsulationGeneralType.PolyurethanFoam | InsulationGeneralType.SyntacticPolyurethane; }
    }

    /// <summary>
    /// All six fluid types use the same 2.0 W/m²K heat transfer coefficient.
    /// </summary>
    double ISubseaLinkAdapter.FlowlineInsulationHeatTransferCoefficientWPerM2KProduction
    {
      get { return 2.0; }
    }

    double ISubseaLinkAdapter.FlowlineInsulationHeatTransferCoefficientWPerM2KWaterInjection
    {
      get { return 2.0; }
    }

    double ISubseaLinkAdapter.FlowlineInsulationHeatTransferCoefficientWPerM2KGasInjection
    {
      get { return 2.0; }
    }

    double ISubseaLinkAdapter.FlowlineInsulationHeatTransferCoefficientWPerM2KTestService
    {
      get { return 2.0; }
    }

    double ISubseaLinkAdapter.FlowlineInsulationHeatTransferCoefficientWPerM2KGasLift
    {
      get { return 2.0; }
    }

    double ISubseaLinkAdapter.FlowlineInsulationHeatTransferCoefficientWPerM2KChemicalInjection
    {
      get { return 2.0; }
    }

    /// <summary>
    /// Both loading-case flags are false.
    /// </summary>
    bool ISubseaLinkAdapter.LoadingPre9_4Case
    {
      get { return false; }
    }

    bool ISubseaLinkAdapter.LoadingPre9_9Case
    {
      get { return false; }
    }

    TerminationTypeSpecific ISubseaLinkAdapter.SubseaTerminationTypeSpecific
    {
      get { return TerminationTypeSpecific.DeepWaterTree; }
    }

    Condition ISubseaLinkAdapter.ConditionOfSoil
    {
      get { return Condition.Clay; }
    }

    /// <summary>
    /// This distance is in miles, unlike the kilometre lengths above.
    /// </summary>
    double ISubseaLinkAdapter.DistanceToOperationsBaseMiles
    {
      get { return 50.0;}
    }

    /// <summary>
    /// The link argument is not read, so any value is accepted, including null.
    /// </summary>
    void ISubseaLinkAdapter.UpdateUserPressureChanges(SubseaLink link)
    {
      // can't do anything because this functionality needs other classes not under this one in the DOM hierarchy
    }

    /// <summary>
    /// Adapter method to handle the case when we do not have an instance of SubseaLink
    /// </summary>
    /// <param name="link">Subsea Link object</param>
    /// <returns>150 - universal default value for the Water Depth End for a well (SSDLink)</returns>
    double ISubseaLinkAdapter.WellEndWaterDepthM(SubseaLink link)
    {
      // The link is not read, so a null link gives 150.0 just as a real one does.
      return 150.0;
    }

    /// <summary>
    /// Adapter method to handle the case when we do not have an instance of SubseaLink
    /// </summary>
    /// <param name="link">Subsea link object</param>
    /// <returns>150 - universal default value for the Water Depth End for a Tieback link (SSTieBack)</returns>
    double ISubseaLinkAdapter.TiebackEndWaterDepthM(SubseaLink link)
    {
      return 150.0;
    }

    /// <summary>
    /// The link argument is unused here and in every query method below, so each of them also
    /// accepts null.
    /// </summary>
    bool ISubseaLinkAdapter.IsLinkATieback(SubseaLink Link)
    {
      return false; // assuming that a standard subsea link is not a tieback link (that fits the most normal use cases of the method)
    }

    bool ISubseaLinkAdapter.IsLinkConnectedDirectlyToRiserOrTieIn(SubseaLink link)
    {
      return false; // assume typical case that no subsea link is directly connected to a riser or a tie-in point to another facility
    }

    bool ISubseaLinkAdapter.IsFlowlineConnectedDirectlyToRiserOrTieIn(SubseaLink link, FlowlineFluidType fluidType)
    {
      return false; // assume typical case that no subsea link is directly connected to a riser or a tie-in point to another facility
    }

    bool ISubseaLinkAdapter.IsLinkConnectedToRiser(SubseaLink Link)
    {
      return false;  // assume typical case that no subsea link is connected from a well to a riser
    }

    bool ISubseaLinkAdapter.IsLinkBetweenManifoldsAndOrSimpleNodes(SubseaLink link)
    {
      return false; // assume typical case that no subsea link connects two manifolds manifolds or a manifold to a SSN
    }

    /// <summary>
    /// Both this count and the UTA-serviced upstream count below are 4, while the injection well
    /// count is 0.
    /// </summary>
    int ISubseaLinkAdapter.NumberOfWellsOrSlotsServedDirectly(SubseaLink Link)
    {
      return 4;  // Arbitrarily non-1 manifold size case
    }

    int ISubseaLinkAdapter.NumberOfUtaServicedWellsOrSlotsUpstream(SubseaLink subseaLink)
    {
      return 4;  // Arbitrarily non-1 manifold size case
    }

    int ISubseaLinkAdapter.NumberOfInjectionWellsUpstream(SubseaLink subseaLink)
    {
      return 0; // default assumption is no injection wells
    }

    /// <summary>
    /// These three update methods are empty, so calling them leaves every selection flag above
    /// unchanged.
    /// </summary>
    void ISubseaLinkAdapter.UpdateTestServiceSelection()
    {
    }

    void ISubseaLinkAdapter.UpdateGasLiftSelection()
    {
    }

    void ISubseaLinkAdapter.UpdateChemicalInjectionSelection()
    {
    }

    /// <summary>
    /// This factor is a nonzero 2.0, while the three flow calculations below return 0.0 whatever
    /// fluid type is passed.
    /// </summary>
    double ISubseaLinkAdapter.CalculateEquivalentProductionFlowFactor(SubseaLink Link)
    {
      return 2.0;
    }

    double ISubseaLinkAdapter.CalculateGasFlowPerLinkMMScfPerDay(SubseaLink Link, FlowlineFluidType flowlineFluidType)
    {
      return 0.0;
    }

    double ISubseaLinkAdapter.CalculateHCLiquidFlowPerLinkMbblPerDay(SubseaLink Link, FlowlineFluidType flowlineFluidType)
    {
      return 0.0; 
    }

    double ISubseaLinkAdapter.CalculateWaterFlowPerLinkMbblPerDay(SubseaLink Link, FlowlineFluidType flowlineFluidType)
    {
      return 0.0;
    }

    bool ISubseaLinkAdapter.IsPletsEnabled(FlowlineFluidType flowlineFluidType)
    {
      return false;
    }

    bool ISubseaLinkAdapter.IsHippsSelected(SubseaLink link)
    {
      return false;
    }

    /// <summary>
    /// This method is empty, so the call has no effect.
    /// </summary>
    void ISubseaLinkAdapter.CalculateTestServiceLineFlow(SubseaLink Link)
    {
    }

    bool ISubseaLinkAdapter.IsBuried
    {
      get { return false; }
    }

    /// <summary>
    /// Heating is off, and both the voltage and the cross-section below are 0.0.
    /// </summary>
    bool ISubseaLinkAdapter.IsElectricalHeatingSelected
    {
      get { return false; }
    }

    double ISubseaLinkAdapter.ElectricalHeatingDehVoltage_kV
    {
      get { return 0.0; }
    }

    double ISubseaLinkAdapter.ElectricalHeatingDehXsa_mm2
    {
      get { return 0.0; } 
    }

    /// <summary>
    /// SEH is returned even though IsElectricalHeatingSelected is false, so callers cannot infer
    /// that heating is selected from this value.
    /// </summary>
    HeatedFlowlineTechnology ISubseaLinkAdapter.HostSubseaHeatingTechnology
    {
      get { return HeatedFlowlineTechnology.SEH; }
    }

    IEnumerable<IMultiphasePump> ISubseaLinkAdapter.DownstreamMultiphasePumps(SubseaLink link)
    {
      // Enumerable.Empty<MultiphasePump>() converts to IEnumerable<IMultiphasePump> through
      // interface covariance. Callers get an empty sequence, never null, so a foreach over it runs
      // zero times.
      return Enumerable.Empty<MultiphasePump>();
    }

    /// <summary>
    /// This returns 0.0 km regardless of the link, while TieBackLengthKm reports 15 km and
    /// IsLinkATieback returns false.
    /// </summary>
    double ISubseaLinkAdapter.GetDistanceToTieBack_km(SubseaLink link)
    {
      return 0.0;
    }
  }
}
