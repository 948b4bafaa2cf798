/*
 * Declares what the topside quarters component reads from its owner: which functions the topsides
 * performs, the active trains and pumps of each process, which oil and gas treatments are
 * selected, compression powers, export pump weight, the control system, the substructure and its
 * sub-type, the semisub generation and the drilling rigs. Being internal, it can be used only
 * within its own assembly.
 */
using System.Linq;
using RalnoTo.Questor.QuestorShared;
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The values the component reads from its owner; implemented by TopsideQuartersAdapter.
    /// </summary>
    internal interface ITopsideQuartersAdapter : ICompAdapter
    {
        bool QuartersOnly { get; }
        bool FunctionWellhead { get; }
        bool FunctionQuarters { get; }
        PowerShared Power { get; }
        bool FunctionDrilling { get; }
        /// <summary>
        /// These are counts of active trains and pumps for each process; the flags further down say
        /// whether each process is selected at all.
        /// </summary>
        int NumGasExportTrainsActive { get; }
        int NumGasInjectionTrainsActive { get; }
        int NumLiftGasTrainsActive { get; }
        int NumWaterInjectionPumps { get; }
        int NumWellBays { get; }
        int NumSeparationTrainsActive { get; }
        int NumGasSweeteningTrainsActive { get; }
        int NumGasDehydrationTrainsActive { get; }
        bool Separation { get; }
        bool Dehydration { get; }
        bool GasCooling { get; }
        bool GasSweeteningConventional { get; }
        bool GasSweeteningMembrane { get; }
        bool GasDehydration { get; }
        bool GasDewpointing { get; }
        bool IsCo2ProcessingOccurring { get; }
        double GasExportCompPower_MW { get; }
        double GasInjectionCompPower_MW { get; }
        double GasLiftCompPower_MW { get; }
        double OilExportPumpWt_te { get; }
        int WI_Deaerator { get; }
        int WI_FineFilters { get; }
        /// <summary>
        /// These members use types nested in TopsideControlAndCommunications and Topside, so the
        /// quarters component's control and substructure choices depend on those classes.
        /// </summary>
        TopsideControlAndCommunications.MonitoringAndControl ControlSystem { get; }
        Topside.TopsideSubstructureType Substructure { get; }
        Topside.TopsideSubstructureSubType SubstructureSubType { get; }
        SemisubGen SemisubGeneration { get; }
        bool IntegrateExistingSystems { get; }
        int NumberOfRigs { get; }
        DrillingFacilitiesRigType RigType { get; }
        bool IsHighPressureEnvironment { get; }
    }
}
