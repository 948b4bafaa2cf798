/*
 * Defines shared identifiers for the subsea component code: public enums and flowline name
 * strings, then internal enums and constants limited to the assembly. Several enums pin explicit
 * numbers, so for those the values themselves, not just member order, matter whenever they are
 * stored or cast.
 */
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component
{
    #region public enums

    public enum SubseaConfigItemType
    {
        WellCluster,
        WellTemplate,
        WellSatellite,
        RiserBase,
        ComminglingManifold,
        TieBack,
        Equipment,
        SimpleNode
    }

    /// <summary>
    /// Each value equals its constant's name without the Name suffix; keep that pattern when adding
    /// a flowline kind.
    /// </summary>
    public static class SubseaConstants
    {
        public const string ProductionFlowlineName = "ProductionFlowline";
        public const string WaterInjectionFlowlineName = "WaterInjectionFlowline";
        public const string GasInjectionFlowlineName = "GasInjectionFlowline";
        public const string TestServiceFlowlineName = "TestServiceFlowline";
        public const string GasLiftFlowlineName = "GasLiftFlowline";
        public const string ChemicalInjectionFlowlineName = "ChemicalInjectionFlowline";
    }

    public enum SubseaSubComponentType
    {
        Item,
        Manifold,
        Link,
        TieBack,
        Riser,
        Equipment,
        SimpleNode
    }

    #endregion
    #region internal enums

    /// <summary>
    /// CS is pinned to 0 and the rest follow as 1 to 3, so default(UmbilicalTubeMaterial) is CS.
    /// </summary>
    internal enum UmbilicalTubeMaterial
    {
        CS=0,
        Thermoplastic,
        Duplex,
        SuperDuplex
    }

    /// <summary>
    /// The values are explicit and non-contiguous, so 0, the value of an unset field, matches no
    /// member, and an int cast to this type can land on an unnamed value.
    /// </summary>
    internal enum SpareSlotsType
    {
        Production = 1123,
        WaterInjection = 2234,
        GasInjection = 3345
    }
    /// <summary>
    /// Explicit 0 to 2 fixes the order good, average, poor and makes SoilGood the default.
    /// </summary>
    internal enum SoilCondition
    {
        SoilGood=0,
        SoilAverage=1,
        SoilPoor=2,
    }

    internal static class InternalConstants
    {
        #region Component

        internal const string ItemName = "SubseaItem";
        internal const string EquipmentName = "SubseaEquipment";
        internal const string ComminglingManifoldName = "SubseaComminglingmanifold";
        internal const string RiserBaseName = "SubseaRiserBase";
        internal const string SimpleNodeName = "SubseaSimpleNode";
        internal const string LinkName = "SubseaLink";
        internal const string TiebackName = "SubseaTieBack";
        internal const string RiserName = "SubseaRiser";
        internal const string InstallationName = "SubseaInstallation";

        /// <summary>
        /// Each display name ends in a space, so appending a counter directly gives text such as
        /// Riser 2.
        /// </summary>
        internal const string ItemDisplayName = "Item ";
        internal const string EquipmentDisplayName = "Equipment ";
        internal const string ComminglingManifoldDisplayName = "Commingling ";
        internal const string RiserBaseDisplayName = "Riser base ";
        internal const string SimpleNodeDisplayName = "Simple node ";
        internal const string LinkDisplayName = "Link ";
        internal const string TiebackDisplayName = "Tie-back ";
        internal const string RiserDisplayName = "Riser ";
        #endregion

       internal const double InjAndLiftFluidTempDegC = 4; //arbitrary low level (ambient cold)

       internal const string PseudoRbglLinkId = "PseudoRbglLinkId";
       internal const string PseudoRbglFlowlineId = "PseudoRbglFlowlineId";
    }

    /// <summary>
    /// Members step by 10 from 10 to 70 with no 0 member, so an unset value names no level and a
    /// new level can sit between two others without renumbering.
    /// </summary>
    internal enum SubseaMultiphasePumpVoltage
    {
        v006_6 = 10,
        v011 = 20,
        v033 = 30,
        v052 = 40,
        v080 = 50,
        v120 = 60,
        v150 = 70
    }

    #endregion
}
