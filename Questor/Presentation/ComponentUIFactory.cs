/*
 * Picks, for one field development component, the sheet used to edit it and the three help topics
 * shown beside that sheet, and packs them into an immutable ComponentUIDetail. Both factory
 * methods switch on the component's ComponentType, construct a new sheet object around the
 * component, and pair it with help topics. Most topics are SchematicHelp members, but the wind
 * farm and LNG cases use literal relative .htm paths. GetComponentDetail serves the ordinary input
 * sheets for offshore, onshore and LNG types, while GetComponentDecommDetail serves
 * decommissioning sheets for a narrower set. No state is kept between calls. Apart from the help
 * topics, only the topside and onshore production facility cases read anything beyond the
 * component: the current project held by DomainManager.
 */
using System;

using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Presentation.CustomControl;
using RalnoTo.Questor.QuestorShared;
using RalnoTo.Questor.Domain;
using RalnoTo.Questor.Presentation.TerminalUI;
using RalnoTo.Questor.Presentation.WellpadGroupUI;

namespace RalnoTo.Questor.Presentation
{
    /// <summary>
    /// Bundles the input sheet for one component with the three help topics shown beside it: the
    /// input page, the cost sheet page and the default (description) page. Fields are readonly, so
    /// a detail is fixed once built.
    /// </summary>
    internal struct ComponentUIDetail
    {
        /// <summary>
        /// Holds a reference to the sheet built for one component. Copying this struct copies only
        /// that reference, so every copy of a detail points at the same sheet object.
        /// </summary>
        private readonly QValueInputSheetBase _inputSheet;
        /// <summary>
        /// Topic strings are stored exactly as given: SchematicHelp members or relative paths such
        /// as those under .\QUESTOR_LNG. Nothing here checks that they are non-null or that the
        /// file exists.
        /// </summary>
        private readonly string _helpTopicInputSheet;
        private readonly string _helpTopicCostSheet;
        private readonly string _helpTopicDefault;

        /// <summary>
        /// No validation happens, so a null sheet or topic is kept as it is. Because this is a
        /// struct, default(ComponentUIDetail) also exists with a null sheet and null topics, so
        /// code that gets a detail from anywhere other than the factory cannot assume it has a
        /// sheet.
        /// </summary>
        public ComponentUIDetail(QValueInputSheetBase inputSheet, string helpTopicInputSheet, string helpTopicCostSheet, string helpTopicDefault)
        {
            _inputSheet = inputSheet;
            _helpTopicInputSheet = helpTopicInputSheet;
            _helpTopicCostSheet = helpTopicCostSheet;
            _helpTopicDefault = helpTopicDefault;
        }

        /// <summary>
        /// These are getters only, with no setters, so the four values read back are exactly those
        /// passed to the constructor.
        /// </summary>
        public QValueInputSheetBase InputSheet {get {return _inputSheet;}}
        public string HelpTopicInputSheet {get {return _helpTopicInputSheet;}}
        public string HelpTopicCostSheet {get {return _helpTopicCostSheet;}}
        public string HelpTopicDefault { get { return _helpTopicDefault; } }
    }


    /// <summary>
    /// Maps each component type to its input sheet and help pages. Adding a ComponentType without a
    /// case here makes both methods throw ArgumentOutOfRangeException when that component is
    /// opened.
    /// </summary>
    internal static class ComponentUIFactory
    {
        /// <summary>
        /// Builds a new input sheet on every call; the sheet is bound to the component passed in,
        /// so callers should not reuse a detail across components.
        /// </summary>
        public static ComponentUIDetail GetComponentDetail(QFieldDevComponent component)
        {
            // Reading ComponentType dereferences the component, so a null argument raises
            // NullReferenceException here before any sheet is built. Every case returns, so no
            // case falls through to the next.
            switch (component.ComponentType)
            {
                // In each case the arguments go in this order: sheet, input topic, cost topic,
                // default topic, matching the constructor. Swapping two topic strings still
                // compiles but shows the wrong page in that slot.
                case ComponentType.BARGE:
                    return new ComponentUIDetail(
                        new QInputSheetBarge(component)
                        , SchematicHelp.BargeInputs
                        , SchematicHelp.BargeEquipmentCosts
                        , SchematicHelp.BargeDescription
                        );

                // The bridge link follows the equipment pattern of the barge: an inputs topic, an
                // equipment-costs topic and a description topic.
                case ComponentType.BRIDGELINK:
                    return new ComponentUIDetail(
                        new QInputSheetBridgeLink(component)
                        , SchematicHelp.BridgeLinkInputs
                        , SchematicHelp.BridgeLinkEquipmentCosts
                        , SchematicHelp.BridgeLinkDescription
                        );

                // Structural types such as this hull, GBS, jacket, spar buoy and TLP pass a
                // materials-costs topic in the cost slot. Equipment types such as barge or
                // drilling pass an equipment-costs topic there instead, but the slot means the
                // same either way.
                case ComponentType.CYLINDRICALHULL:
                    return new ComponentUIDetail(
                        new QInputSheetCylindricalHull(component)
                        , SchematicHelp.CylindricalHullInputs
                        , SchematicHelp.CylindricalHullMaterialsCosts
                        , SchematicHelp.CylindricalHullDescription
                        );

                case ComponentType.DRILLING:
                    return new ComponentUIDetail(
                        new QInputSheetDrilling(component)
                        , SchematicHelp.OffshoreDrillingInputs
                        , SchematicHelp.OffshoreDrillingEquipmentCosts
                        , SchematicHelp.OffshoreDrillingDescription
                        );

                case ComponentType.GBS:
                    return new ComponentUIDetail(
                        new QInputSheetGBS(component)
                        , SchematicHelp.GBSInputs
                        , SchematicHelp.GBSMaterialsCosts
                        , SchematicHelp.GBSDescription
                        );

                case ComponentType.JACKET:
                    return new ComponentUIDetail(
                        new QInputSheetJacket(component)
                        , SchematicHelp.JacketInputs
                        , SchematicHelp.JacketMaterialsCosts
                        , SchematicHelp.JacketDescription
                        );

                case ComponentType.OFFSHORELOADING:
                    return new ComponentUIDetail(
                        new QInputSheetOffshoreLoading(component)
                        , SchematicHelp.OffshoreLoadingInputs
                        , SchematicHelp.OffshoreLoadingEquipmentCosts
                        , SchematicHelp.OffshoreLoadingDescription
                        );

                // The pipeline's input slot gets the sizing topic rather than an inputs topic; the
                // onshore pipeline case below does the same.
                case ComponentType.PIPELINE:
                    return new ComponentUIDetail(
                        new QInputSheetPipeline(component)
                        , SchematicHelp.OffshorePipelineSizing
                        , SchematicHelp.OffshorePipelineMaterialsCosts
                        , SchematicHelp.OffshorePipelineDescription
                        );

                case ComponentType.POWERCABLEOFFSHORE:
                    return new ComponentUIDetail(
                        new QInputSheetPowerCableOffshore(component)
                        , SchematicHelp.OffshorePowerCableInputs
                        , SchematicHelp.OffshorePowerCableMaterialsCosts
                        , SchematicHelp.OffshorePowerCableDescription
                        );

                case ComponentType.SEMISUB:
                    return new ComponentUIDetail(
                        new QInputSheetSemiSub(component)
                        , SchematicHelp.SemisubInputs
                        , SchematicHelp.SemisubIEquipmentCosts
                        , SchematicHelp.SemisubIDescription
                        );

                case ComponentType.SPARBUOY:
                    return new ComponentUIDetail(
                        new QInputSheetSpar(component)
                        , SchematicHelp.SparBuoyInputs
                        , SchematicHelp.SparBuoyMaterialsCosts
                        , SchematicHelp.SparBuoyDescription
                        );

                case ComponentType.SUBSEA:
                    return new ComponentUIDetail(
                        new QInputSheetSubsea(component)
                        , SchematicHelp.SubseaInputs
                        , SchematicHelp.SubseaEquipmentCosts
                        , SchematicHelp.SubseaDescription
                        );

                case ComponentType.TANKER:
                    return new ComponentUIDetail(
                        new QInputSheetTanker(component)
                        , SchematicHelp.TankerInputs
                        , SchematicHelp.TankerEquipmentCosts
                        , SchematicHelp.TankerDescription
                        );

                // Topside and onshore production facilities also take the current project from
                // DomainManager, so a project must be loaded before these sheets are created.
                case ComponentType.TOPSIDES:
                    // The project is fetched from the DomainManager singleton on each call, so the
                    // sheet gets whatever project DomainManager holds at the moment the detail is
                    // requested.
                    return new ComponentUIDetail(
                        new QInputSheetTopsideMain(component, DomainManager.Instance().Project)
                        , SchematicHelp.TopsideInputs
                        , SchematicHelp.TopsideEquipmentCosts
                        , SchematicHelp.TopsideDescription
                        );

                case ComponentType.TLP:
                    return new ComponentUIDetail(
                        new QInputSheetTlp(component)
                        , SchematicHelp.TLPInputs
                        , SchematicHelp.TLPMaterialsCosts
                        , SchematicHelp.TLPDescription
                        );          
              
                // The user-defined component has no separate inputs page, so its description topic
                // fills both the input and default slots. The true flag here and false in the
                // onshore case are passed straight to the sheet constructors.
                case ComponentType.USERDEFINED:
                    return new ComponentUIDetail(
                        new QInputSheetUserDefinedLibrary(component, true),
                        SchematicHelp.OffshoreUserDefinedDescription,
                        SchematicHelp.OffshoreUserDefinedCostEstimate,
                        SchematicHelp.OffshoreUserDefinedDescription);

                // WindFarmOffshore is cast to its concrete type because its sheet needs the
                // subclass; a component reporting this type must really be a WindFarmOffshore or
                // the cast throws InvalidCastException. Its help paths are relative to the working
                // directory rather than SchematicHelp constants.
                case ComponentType.WINDFARMOFFSHORE:
                    return new ComponentUIDetail(
                          new QInputSheetWindFarmOffshore((WindFarmOffshore)component)
                        , @".\QUESTOR_Offshore\Offshore_Components\Offshore_Wind_Farm\Offshore_Wind_Farm_Primary_Inputs.htm"
                        , @".\QUESTOR_Offshore\Offshore_Components\Offshore_Wind_Farm\Offshore_Wind_Farm_Equipment_Costs.htm"
                        , @".\QUESTOR_Offshore\Offshore_Components\Offshore_Wind_Farm\Offshore_Wind_Farm_About.htm");
                   
                  

                // Onshore types put a cost-estimate topic in the cost slot. Onshore drilling also
                // puts a details topic, not an inputs topic, in the input slot.
                case ComponentType.ONSHOREDRILL:
                    return new ComponentUIDetail(
                        new QInputSheetDrillingOnshore(component),
                        SchematicHelp.OnshoreDrillingDetails,
                        SchematicHelp.OnshoreDrillingCostEstimate,
                        SchematicHelp.OnshoreDrillingDescription);

                case ComponentType.ONSHOREINFRA:
                    return new ComponentUIDetail(
                        new QInputSheetInfrastructure(component)
                        , SchematicHelp.OnshoreInfrastructureInputs
                        , SchematicHelp.OnshoreInfrastructureCostEstimate
                        , SchematicHelp.OnshoreInfrastructureDescription);

                case ComponentType.ONSHOREPIPE:
                     return new ComponentUIDetail(
                        new QInputSheetPipelineOnshore(component)
                        , SchematicHelp.OnshorePipelineSizing
                        , SchematicHelp.OnshorePipelineCostEstimate
                        , SchematicHelp.OnshorePipelineDescription); 

                case ComponentType.ONSHOREPRODFAC:
                    return new ComponentUIDetail(
                        new QInputSheetProductionFacilities(component, DomainManager.Instance().Project)
                        , SchematicHelp.OnshoreProductionFacilityInputs
                        , SchematicHelp.OnshoreProductionFacilityCostEstimate
                        , SchematicHelp.OnshoreProductionFacilityDescription);

                case ComponentType.ONSHORETERMFAC:
                    return new ComponentUIDetail(
                        new QInputSheetTerminal(component)
                        , SchematicHelp.OnshoreTerminalInputs
                        , SchematicHelp.OnshoreTerminalCostEstimate
                        , SchematicHelp.OnshoreTerminalDescription);

                // Onshore user-defined components use a different library sheet class from the
                // offshore user-defined case, though the help topics follow the same
                // description-in-two-slots layout.
                case ComponentType.ONSHOREUSER:
                    return new ComponentUIDetail(
                        new QInputSheetUserDefinedOnshoreLibrary(component, false),
                        SchematicHelp.OnshoreUserDefinedDescription,
                        SchematicHelp.OnshoreUserDefinedCostEstimate,
                        SchematicHelp.OnshoreUserDefinedDescription);

                // ONSHOREWELL opens a wellpad group sheet from the WellpadGroupUI namespace
                // imported at the top, with the wellpad group help pages.
                case ComponentType.ONSHOREWELL:
                    return new ComponentUIDetail(
                        new QInputSheetWellpadGroup(component)
                        , SchematicHelp.OnshoreWellpadGroupInputs
                        , SchematicHelp.OnshoreWellpadGroupCostEstimate
                        , SchematicHelp.OnshoreWellpadGroupDescription);

                // LNG regasification takes its help from literal paths under .\QUESTOR_LNG. Like
                // the wind farm paths above, these resolve against the working directory.
                case ComponentType.LNGREGASONSHORE:
                   return new ComponentUIDetail(
                        new QInputSheetLngRegasOnshore(component),
                        @".\QUESTOR_LNG\Regasification_Onshore\RTF_-_Primary_Inputs.htm",
                        @".\QUESTOR_LNG\Regasification_Onshore\RTF_-_Equipment_Costs.htm",
                        @".\QUESTOR_LNG\Regasification_Onshore\About_Regasification_Terminal_Facilities.htm");

                // Liquefaction uses the same regasification help pages as LngRegasOnshore, so both
                // LNG types open identical help.
                case ComponentType.LNGLIQONSHORE:
                    return new ComponentUIDetail(
                         new QInputSheetLngLiquefactionOnshore(component),
                         @".\QUESTOR_LNG\Regasification_Onshore\RTF_-_Primary_Inputs.htm",
                         @".\QUESTOR_LNG\Regasification_Onshore\RTF_-_Equipment_Costs.htm",
                         @".\QUESTOR_LNG\Regasification_Onshore\About_Regasification_Terminal_Facilities.htm");

                // Passing the type as the actual value puts the unhandled enum member into the
                // exception message.
                default:
                    throw new ArgumentOutOfRangeException("component",component.ComponentType, "No UI available for component type");
            }
        }


        /// <summary>
        /// Only Jacket, Pipeline and Topside have decommissioning sheets; every other type throws,
        /// so callers must check the type first. The decommissioning help page is used for both the
        /// input and the default topic.
        /// </summary>
        public static ComponentUIDetail GetComponentDecommDetail(QFieldDevComponent component)
        {
            // A null component behaves as in GetComponentDetail and throws when ComponentType is
            // read. In each case below, the cost slot receives the decommissioning cost-sheet
            // topic for that type.
            switch (component.ComponentType)
            {
                case ComponentType.JACKET:
                    // Each decommissioning case builds a QDecommSheet class rather than the
                    // QInputSheet class that GetComponentDetail returns for the same type. A
                    // caller that needs both sheets for a jacket therefore calls both methods and
                    // gets two separate sheet objects bound to the same component.
                    return new ComponentUIDetail(
                        new QDecommSheetJacket(component)
                        , SchematicHelp.JacketDecommissioning
                        , SchematicHelp.JacketDecommissioningCostSheet
                        , SchematicHelp.JacketDecommissioning
                        );

                case ComponentType.PIPELINE:
                    return new ComponentUIDetail(
                        new QDecommSheetPipeline(component)
                        , SchematicHelp.OffshorePipelineDecommissioning
                        , SchematicHelp.OffshorePipelineDecommissioningCostSheet
                        , SchematicHelp.OffshorePipelineDecommissioning
                        );

                case ComponentType.TOPSIDES:
                    return new ComponentUIDetail(
                        new QDecommSheetTopside(component)
                        , SchematicHelp.TopsideDecommissioning
                        , SchematicHelp.TopsideDecommissioningCostSheet
                        , SchematicHelp.TopsideDecommissioning
                        );

                default:
                    // This message differs from the one in GetComponentDetail, so the exception
                    // text shows which of the two factory methods found no sheet. The parameter
                    // name and the unhandled type value are passed the same way in both.
                    throw new ArgumentOutOfRangeException("component", component.ComponentType, "No decommissioning UI available for component type");
            }
        }
    }
}
