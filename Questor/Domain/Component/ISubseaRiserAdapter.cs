using System.Collections.Generic;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Read-only riser inputs: every member is a getter, so consumers read these answers and never
    /// write them back. The unit suffixes in the names (M, Psig, kV, mm2) give the unit each value
    /// must be in.
    /// </summary>
    internal interface ISubseaRiserAdapter : ICompAdapter
    {
        #region Question Input Properties

        //Riser configurations
        UmbilicalTubeMaterial ControlTubeMaterial { get; }
        /// <summary>
        /// Control and chemical tubes each have their own material property, so the two can differ.
        /// </summary>
        UmbilicalTubeMaterial ChemicalTubeMaterial { get; }
        double UmbilicalRiserLengthM { get; }

        //flowline properties
        bool IsDiverlessConnectionsSelected { get; }
        double RiserBaseWaterDepthM { get; }
        LineDetailsCollection RiserFlowlineDetailsCollection { get; }

        //umbilical properties
        LineDetailsCollection RiserUmbilicalControlTubeDetailsCollection { get; }
        LineDetailsCollection RiserUmbilicalChemicalTubeDetailsCollection { get; }

        /// <summary>
        /// returns the number of power cables to transmit the power required for standard services such as heating, fluid injection, and multi-phase pumping to a process facility/production platform such as a SPAR, TLP, Semi-submersible platform, and an FPSO.
        /// </summary>
        IEnumerable<PowerCablesInfo> StandardPowerCables { get; }

        /// <summary>
        /// returns the number of power cables to transmit the power required for the large consumers such as compressors to a process facility/production platform such as a SPAR, TLP, Semi-submersible platform, and an FPSO.
        /// </summary>
        IEnumerable<PowerCablesInfo> HighLoadPowerCables { get; }

        /// <summary>
        /// The number of signal cables from an umbilical, and can be either a single cable for each umbilical or a signal highway depending on the field architecture. A decision will need to be made by the customer whether it is electric or OPTO.
        /// </summary>
        int NumberOfElectricalSignalCables { get; }

        /// <summary>
        /// if NumberOfElectricalSignalCables = 0, the riser return signal is optical
        /// </summary>
        int RiserOpticalSignalCableNumber { get; }

        /// <summary>
        /// Represents the maximum operating iser design pressure (dP) 
        /// </summary>
        double DesignPressurePsig { get; }

        /// <summary>
        /// Termination Type-Specific (used when Termination Type is "Distributed")
        /// </summary>
        Offshore.TerminationTypeSpecific SubseaTerminationTypeSpecific { get; }

        /// <summary>
        ///  number of EH/EHTF cables for Mutiphase pump
        /// </summary>
        int ElectricalHeatingDehCableCount { get; }
        /// <summary>
        /// Voltage is in kilovolts and the cross-section below is in square millimetres, as the
        /// name suffixes state.
        /// </summary>
        double ElectricalHeatingDehVoltage_kV { get; }
        double ElectricalHeatingDehXsa_mm2 { get; }

        /// <summary>
        ///  number of EH cables for Electrical Trace Heating
        /// </summary>
        int ElectricalHeatingEhtfCount { get; }

        /// <summary>
        /// Qoh_SubseaRiserSimple_Electrical
        /// </summary>
        int ElectricalHeatingEhtfBranchCount { get; }

        #endregion
    }
}
