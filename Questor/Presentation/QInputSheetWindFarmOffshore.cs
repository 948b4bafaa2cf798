/*
 * Binds the named properties of one WindFarmOffshore component to the input controls built in
 * InitializeComponent, spread across the primary, AEP, mooring, array cable and transport tabs.
 * The constructor has a required order: create the controls, keep the component, point qvalcntMain
 * at it for synchronisation, then bind each control to its property. Combo boxes with fixed
 * choices get their Items list before their QValue. Two header buttons open extra forms for the
 * power curve and the installation subcomponent.
 */
using System;
using System.Collections.Specialized;
using System.Windows.Forms;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Presentation.CustomControl;
using RalnoTo.Questor.Presentation.QValueControls;

namespace RalnoTo.Questor.Presentation
{
  internal partial class QInputSheetWindFarmOffshore : QValueInputSheetBase
  {
    /// <summary>
    /// The one component this sheet edits; it supplies every bound property and is also passed on
    /// to the mooring input and both extra forms.
    /// </summary>
    private readonly WindFarmOffshore _windFarm;

    // Constructor must contain the component so calculation can be executed.
    public QInputSheetWindFarmOffshore(WindFarmOffshore windFarm) : base(windFarm)
    {
      // Must run first, because it creates every control field that the lines below assign to.
      InitializeComponent();

      _windFarm = windFarm;

      // Ties the shared container to the same component whose values are bound below; the
      // power-curve handler later refreshes this same container.
      qvalcntMain.ComponentForSynchronisation = _windFarm;

      InitializeQValueControls();
    }

    private void InitializeQValueControls()
    {
      QProperties theProperties = _windFarm.Properties;
      qvaltxtTopsidesPowerDemand.QValue = theProperties["TopsidesPowerDemand"];
      qvaltxtPercentageToReplace.QValue = theProperties["PercentageToReplace"];
      qvaltxtOtherPowerDemand.QValue = theProperties["OtherPowerDemand"];
      qvaltxtRequiredWindPower.QValue = theProperties["RequiredWindPower"];
      qvaltxtDesignCapacityFactor.QValue = theProperties["DesignCapacityFactor"];

      // The choice list is built in the property's own UnitID, so the listed sizes are in the same
      // unit as the bound value, and Items is filled before QValue is assigned.
      QValue turbineSizeValue = theProperties["TurbineSize"];
      qvalcboTurbineSize.Items = GetTurbineSizeList(turbineSizeValue.UnitID);
      qvalcboTurbineSize.QValue = turbineSizeValue;
      qvaltxtTurbineCount.QValue = theProperties["TurbineCount"];

      qvaltxtRatedCapacity.QValue = theProperties["RatedCapacity"];

      // The designer sets UseEnumeration to false; it is switched on here, before the value is
      // bound. SubstructureType and TransportSubstructureMethod follow the same pattern.
      qvalcboLayout.UseEnumeration = true;
      qvalcboLayout.QValue = theProperties["Layout"];

      qvaltxtAvgAnnualPowerGenerated.QValue = theProperties["AvgAnnualPowerGenerated"];

      qvaltxtWaterDepth.QValue = theProperties["WaterDepth"];

      qvalcboSubstructureType.UseEnumeration = true;
      qvalcboSubstructureType.QValue = theProperties["SubstructureType"];

      qvaltxtAvgAirTemperatureSeaLevel.QValue = theProperties["AvgAirTemperatureSeaLevel"];

      qvaltxtAvgAirDensityHubHeight.QValue = theProperties["AvgAirDensityHubHeight"];

      qvaltxtTurbineAvailability.QValue = theProperties["TurbineAvailability"];
      qvaltxtWakeEffectLosses.QValue = theProperties["WakeEffectLosses"];
      qvaltxtEnvironmentalLosses.QValue = theProperties["EnvironmentalLosses"];
      qvaltxtElectricalTransmissionLosses.QValue = theProperties["ElectricalTransmissionLosses"];
      qvaltxtOtherLosses.QValue = theProperties["OtherLosses"];
      qvaltxtTotalAnnualEnergyProduction.QValue = theProperties["TotalAnnualEnergyProduction"];
      qvaltxtAvgCapacityFactor.QValue = theProperties["AvgCapacityFactor"];

      // Passes the component's mooring adapter, the shared lookup lists and the chain sizes in the
      // MooringChainSize property's unit to the mooring control in a single call.
      mooringInput.SetUpMooringInput(
                _windFarm.MooringAdapter,
                Offshore.MooringCalc.UIMooringLines(),
                Offshore.MooringCalc.UIAnchorTypesPerMooringType(),
                QuestorShared.Soil.UISoilTypes(),
                Offshore.Environment.UIConditions(),
                Offshore.MooringCalc.UIMooringChainSizes(theProperties["MooringChainSize"].UnitID),
                _windFarm);

      qvaltxtTurbineSpacing.QValue = theProperties["TurbineSpacing"];
      qvaltxtTurbineCountPerRow.QValue = theProperties["TurbineCountPerRow"];
      qvaltxtRowSpacing.QValue = theProperties["RowSpacing"];

      QValue cableVoltageValue = theProperties["CableVoltage"];
      qvalcboCableVoltage.Items = ArrayCableVoltage.GetDisplayList(cableVoltageValue.UnitID);
      qvalcboCableVoltage.QValue = cableVoltageValue;

      QValue cableConductorSizeValue = theProperties["CableConductorSize"];
      // Unlike the voltage list, which comes from a static ArrayCableVoltage method, the conductor
      // choices come from this component's own ConductorArea.
      qvalcboCableConductorSize.Items = _windFarm.ConductorArea.GetDisplayList(cableConductorSizeValue.UnitID);
      qvalcboCableConductorSize.QValue = cableConductorSizeValue;

      qvaltxtTotalCableLength.QValue = theProperties["CableLength"];
      qvalchkBurial.QValue = theProperties["CableBurial"];
      qvalchkRockInstallation.QValue = theProperties["CableRockInstallation"];

      qvaltxtTransportSubstructureDistance.QValue = theProperties["TransportSubstructureDistance"];
      qvalcboTransportSubstructureMethod.UseEnumeration = true;
      qvalcboTransportSubstructureMethod.QValue = theProperties["TransportSubstructureMethod"];
      qvaltxtTransportSubstructureTrips.QValue = theProperties["TransportSubstructureTripCount"];

      qvaltxtTransportTowerDistance.QValue = theProperties["TransportTowerDistance"];
      qvaltxtTransportTowerTrips.QValue = theProperties["TransportTowerTripCount"];

      qvaltxtTransportRotorDistance.QValue = theProperties["TransportRotorDistance"];
      qvaltxtTransportRotorTrips.QValue = theProperties["TransportRotorTripCount"];

      qvaltxtTransportNacelleDistance.QValue = theProperties["TransportNacelleDistance"];
      qvaltxtTransportNacelleTrips.QValue = theProperties["TransportNacelleTripCount"];
    }

    /// <summary>
    /// Each turbine size is used as both key and value; for example, a size of 5 gives the entry 5
    /// → 5. A repeated size would make ListDictionary.Add throw ArgumentException.
    /// </summary>
    private static ListDictionary GetTurbineSizeList(QUnitID unit)
    {
      ListDictionary lst = new ListDictionary();
      foreach (double turbineSize in WindFarmOffshore.TurbineSize.GetList(unit))
      {
        lst.Add(turbineSize, turbineSize);
      }
      return lst;
    }

    private void cmpcmdPowerCurve_Click(object sender, EventArgs e)
    {
      // The first delegate builds the power-curve form for this component, and the second
      // refreshes every value in qvalcntMain so the displayed values match the component again.
      ShowComponentExtraInputForm(() => new frmWindFarmPowerCurve(_windFarm), () =>
      {
        qvalcntMain.RefreshValues();
      });
    }

    private void cmpcmdInstallation_Click(object sender, EventArgs e)
    {
      // Hands over a selector for the installation subcomponent and a factory that builds its form
      // from that subcomponent together with the wind farm.
      ShowSubComponentForm(() => _windFarm.InstallationSubComponent,
                           subComponent => new frmWindFarmInstallation(subComponent, _windFarm));
    }
  }
}
