/*
 * Exposes one Subsea component to riser code as an ISubseaRiserAdapter. Simple values come from
 * the property collection, and most line, cable and heating figures are recalculated by the
 * component each time they are read. The DEH conductor cross-section adds the component's
 * continuous and intermittent heating power and sizes it at the DEH voltage. The EHTF branch count
 * walks each subsea link into the root component, together with all its upstream links, looking
 * for selected EHTF heating.
 */
namespace RalnoTo.Questor.Domain.Component
{
    using System.Collections.Generic;
    using System.Linq;
    using Questor.Core;
    using Questor.Offshore;
    using QuestorShared.PipelinesAndFlowlines.ElectricalHeating;

    /// <summary>
    /// Provides a view on a subsea riser by exposing properties and methods for use outside of Subsea domain entities.
    /// </summary>
    internal class SubseaRiserAdapter : ISubseaRiserAdapter, ICompAdapter
    {
        /// <summary>
        /// Component used for delegated calculations and for reaching the root component.
        /// </summary>
        private readonly Subsea _subseaComponent;
        private readonly QProperties _subseaProperties;

        internal SubseaRiserAdapter(Subsea component)
        {
            _subseaComponent = component;
            _subseaProperties = ((IQTechnicalEngine)component).Properties;
        }

        /// <summary>
        /// Tube material codes are cast to UmbilicalTubeMaterial without checking.
        /// </summary>
        UmbilicalTubeMaterial ISubseaRiserAdapter.ControlTubeMaterial =>
            (UmbilicalTubeMaterial) _subseaProperties["MaterialControlTube"].ToInt();

        UmbilicalTubeMaterial ISubseaRiserAdapter.ChemicalTubeMaterial =>
            (UmbilicalTubeMaterial)_subseaProperties["MaterialChemicalTube"].ToInt();

        /// <summary>
        /// Length is taken from the root component, not from this component.
        /// </summary>
        double ISubseaRiserAdapter.UmbilicalRiserLengthM => _subseaComponent.GetRootComponent().UmbilicalRiserLengthM;

        bool ISubseaRiserAdapter.IsDiverlessConnectionsSelected => _subseaComponent.IsDiverlessConnectionsSelected;

        double ISubseaRiserAdapter.RiserBaseWaterDepthM => _subseaComponent.RiserBaseWaterDepthM;

        LineDetailsCollection ISubseaRiserAdapter.RiserFlowlineDetailsCollection => _subseaComponent.RiserFlowlineDetailsCollection;

        /// <summary>
        /// These members call Calculate methods, so each read computes a new result.
        /// </summary>
        LineDetailsCollection ISubseaRiserAdapter.RiserUmbilicalControlTubeDetailsCollection => _subseaComponent.CalculateRiserUmbilicalControlTubeDetailsCollection();

        LineDetailsCollection ISubseaRiserAdapter.RiserUmbilicalChemicalTubeDetailsCollection => _subseaComponent.CalculateRiserUmbilicalChemicalTubeDetailsCollection();

        IEnumerable<PowerCablesInfo> ISubseaRiserAdapter.StandardPowerCables => _subseaComponent.CalculateRiserStandardPowerCables();

        IEnumerable<PowerCablesInfo> ISubseaRiserAdapter.HighLoadPowerCables => _subseaComponent.CalculateRiserHighLoadPowerCables();

        int ISubseaRiserAdapter.NumberOfElectricalSignalCables => _subseaComponent.CalculateNumberOfRiserElectricalSignalCables();

        int ISubseaRiserAdapter.RiserOpticalSignalCableNumber => _subseaComponent.CalculateRiserOpticalSignalCableNumber();

        double ISubseaRiserAdapter.DesignPressurePsig => _subseaProperties["DesignPressure"].ToDouble(QUnitID.Design_pressure_Pounds_per_square_inch_gauge);

        TerminationTypeSpecific ISubseaRiserAdapter.SubseaTerminationTypeSpecific => _subseaComponent.SubseaTerminationTypeSpecific;

        int ISubseaRiserAdapter.ElectricalHeatingDehCableCount => _subseaComponent.GetElectricalHeatingDehCableCount();

        double ISubseaRiserAdapter.ElectricalHeatingDehVoltage_kV =>
            _subseaProperties["ElectricalHeatingVoltageDeh"].ToDouble(QUnitID.Voltage_kiloVolts);

        double ISubseaRiserAdapter.ElectricalHeatingDehXsa_mm2
        {
            get
            {
                // The local interface variables let the getter reach
                // ElectricalHeatingDehVoltage_kV, which is implemented explicitly, and the power
                // demand members exposed on IComponentSubsea.
                ISubseaRiserAdapter riserAdapter = this;
                IComponentSubsea component = _subseaComponent;

                // Total power is continuous plus intermittent demand: 3 MW and 1 MW give 4 MW.
                // HeatedFlowline.GetXsa_mm2 sizes this at the DEH voltage.
                double powerMW = component.ElectricalHeatingContinuousPowerDemand_MW +
                                 component.ElectricalHeatingIntermittentPowerDemand_MW;
                
                return HeatedFlowline.GetXsa_mm2(powerMW, riserAdapter.ElectricalHeatingDehVoltage_kV);
            }
        }

        int ISubseaRiserAdapter.ElectricalHeatingEhtfCount => _subseaComponent.GetElectricalHeatingEhtfCount();

        int ISubseaRiserAdapter.ElectricalHeatingEhtfBranchCount
        {
            get
            {
                int count = 0;
                // Each SubseaLink arriving at the root counts as one branch. Inbound links of
                // other types are skipped by OfType.
                foreach (var rootInboundLink in _subseaComponent.GetRootComponent().InboundLinks.OfType<SubseaLink>())
                {
                    // A branch counts once if any flowline on its root link, or on any link
                    // upstream of it, is a heated flowline with heating selected and EHTF
                    // technology. Three inbound links with EHTF heating on two of them give 2.
                    if (_subseaComponent.GetAllUpstreamLinks(rootInboundLink)
                        .Prepend(rootInboundLink)
                        .SelectMany(l => l.GetFlowlines().OfType<IHeatedFlowline>())
                        .Where(f => f.IsHeatingSelected && f.Technology == HeatedFlowlineTechnology.EHTF)
                        .Any())
                    {
                        ++count;
                    }
                }

                return count;
            }
        }
    }
}
