/*
 * Holds the setup and derived properties of the subsea component. ResetQCostValues rebuilds the
 * cost tree in _qcvalRoot as Equipment, Materials, Installation, Design & PM, Insurance &
 * Certification and Contingency groups, drawing line items from the sub-project's subcomponents,
 * and then hands the component to _costValueHandler. Other methods attach validators to values in
 * the _qPropTE property set, upgrade settings loaded from older cases, and derive values such as
 * lay vessel, insulation flags, umbilical lengths and recalculation counts from the subcomponent
 * links. The legacy checks clear their own _loadingPre9_2Case and _loadingPre10_0Case flags, so
 * each upgrade step runs only once per load.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using RalnoTo.Questor.Core;
using static RalnoTo.Questor.Domain.Component.Drilling;
using RalnoTo.Questor.Domain.Component.Licensing;
using RalnoTo.Questor.Domain.Component.Metrics;
using RalnoTo.Questor.Offshore;
using RalnoTo.Questor.QuestorShared;

namespace RalnoTo.Questor.Domain.Component
{
    public partial class Subsea : QFieldDevComponent, IQTechnicalEngine, IQCostEngine, IContainerComponent, IComponentGasLift,
        IComponentSubsea, IComponentMetricsSectionProvider, IScheduleComponent, ILicensedComponent, IVersionCompatibilityMissingQValue, IQDecommDefaultCostEngine, IRecalculable, ISubComponentCostSheetHost
    {
        #region private member functions

        /// <summary>
        /// Rebuilds the whole cost tree from scratch on each call, so line items for subcomponents
        /// that were removed disappear and new ones appear. Besides building the tree, it assigns
        /// SpecificType on subsea items, links and the riser as a side effect.
        /// </summary>
        private void ResetQCostValues()
        {
            // When a group's counted line items reach this number, that group is given a page
            // break; the counts below are what it is compared against.
            const int columnDisplayLimit = 25;
            var equipmentItemCount = 0;
            var materialsItemCount = 0;
            // Replaces any earlier tree; every line item below hangs off this new root.
            _qcvalRoot = _costValueHandler.InitialiseRootCostValue();

            //EQUIPMENT
            var qcvalEqualNode = _qcvalRoot.AddLineItem("Equipment", "Equipment", QCostValue.QCostValueType.GroupTotal);
            // This variable is reused further down for the freight, materials subtotal and
            // percentage nodes; it always holds the most recently added node that still needs
            // configuring.
            var qcvalNode_subSeaEquip = qcvalEqualNode.AddLineItem("SubTotalEquipment", "SubTotal", QCostValue.QCostValueType.GroupTotal);

            // Order financial line items alphabetically by name
            var subseaComponents = new SortedList();
            if (SubProject != null)
            {
                foreach (QFieldDevSubComponent subseaComponent in SubProject.SubComponents)
                {
                    // Installation subcomponents are left out of the sorted list, so they never
                    // become equipment or materials lines here.
                    if (!(subseaComponent is SubseaInstallation))
                    {
                        subseaComponents.Add(subseaComponent.Name, subseaComponent);
                    }
                }
            }

            // Subsea items are listed first, then qualifying manifolds, then subsea equipment.
            // Within each pass the names come out in alphabetical order, so the sheet is grouped
            // by kind rather than by name alone.
            foreach (QFieldDevComponent subseaComponent in subseaComponents.Values)
            {
                if (subseaComponent is SubseaItem)
                {
                    // Each subsea item is stamped as trees capital cost while the sheet is built,
                    // whatever type it had before.
                    subseaComponent.SpecificType = SpecificType.SubseaTrees_CapitalCosts;
                    qcvalNode_subSeaEquip.AddLineItem(subseaComponent.Name, subseaComponent.Alias,
                        QCostValue.QCostValueType.CostOnlySubComponent);
                    equipmentItemCount++;
                }
            }

            foreach (QFieldDevComponent subseaComponent in subseaComponents.Values)
            {
                if (subseaComponent is SubseaManifold)
                {
                    // Only manifolds of these two capital-cost types get a line; a manifold of any
                    // other SpecificType, such as a tie-back root, adds nothing to the sheet.
                    switch (subseaComponent.SpecificType)
                    {
                        case SpecificType.SubseaTemplatesAndManifolds_CapitalCosts:
                        case SpecificType.SubseaProtectionAndStructures_CapitalCosts:
                            qcvalNode_subSeaEquip.AddLineItem(subseaComponent.Name, subseaComponent.Alias,
                                QCostValue.QCostValueType.CostOnlySubComponent);
                            equipmentItemCount++;
                            break;
                    }
                }
            }

            var subseaEquipment = subseaComponents.Values.OfType<SubseaEquipment>().ToList();

            // The "Equipment" group title is added only when at least one SubseaEquipment exists,
            // so an empty title never shows; each equipment line is indented one level under it.
            if (subseaEquipment.Any())
            {
                qcvalNode_subSeaEquip.AddLineItem("SubseaEquipment", "Equipment", QCostValue.QCostValueType.GroupTitle, QUnitCategoryID.Dimensionless);

                foreach (SubseaEquipment equipment in subseaEquipment)
                {
                    qcvalNode_subSeaEquip.AddLineItem(equipment.Name, equipment.Alias, QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.Dimensionless).IndentLevel = 1;
                    equipmentItemCount++;
                }
            }

            // Example: 18 items, 4 manifolds and 3 equipment lines give 25, which reaches the
            // limit and breaks the page at the Equipment group. The lines added after this check
            // (intervention tools, controls, topsides) are not counted.
            if (equipmentItemCount >= columnDisplayLimit)
            {
                qcvalEqualNode.PageBreak = true;
            }

            // The intervention tools line appears only when the InterventionTools property is
            // true.
            if (_qPropTE["InterventionTools"].ToBoolean())
            {
                qcvalNode_subSeaEquip.AddLineItem("InterventionTools", "Intervention tools", QCostValue.QCostValueType.CostOnly);
            }

            qcvalNode_subSeaEquip.AddLineItem("PlatformControlsMain", MainControlDisplayString, QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.Dimensionless);
            qcvalNode_subSeaEquip.AddLineItem("PlatformControlsAdditional", AdditionalControlDisplayString, QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.Dimensionless);

            // Topsides equipment is a fixed title with three indented lines measured in large mass
            // units; these are always added, whatever the configuration.
            qcvalNode_subSeaEquip.AddLineItem("TopsidesEquipment", "Topsides equipment", QCostValue.QCostValueType.GroupTitle, QUnitCategoryID.Dimensionless);
            qcvalNode_subSeaEquip.AddLineItem("TopsidesEquipmentDehPowerControlUnit", "DEH power control unit", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.MassLarge).IndentLevel = 1;
            qcvalNode_subSeaEquip.AddLineItem("TopsidesEquipmentEhtfPowerControlUnit", "EHTF power control unit", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.MassLarge).IndentLevel = 1;
            qcvalNode_subSeaEquip.AddLineItem("TopsidesEquipmentMppProcessControlModule", "Multiphase pumping process control module", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.MassLarge).IndentLevel = 1;
            
            // Freight is a percentage line that refers to the equipment subtotal by name, so
            // renaming "SubTotalEquipment" would break this reference.
            qcvalNode_subSeaEquip = qcvalEqualNode.AddLineItem("FreightEquipment", "Freight", QCostValue.QCostValueType.Percent);
            qcvalNode_subSeaEquip.PercentageOf = "SubTotalEquipment";

            //MATERIALS
            qcvalEqualNode = _qcvalRoot.AddLineItem("Materials", "Materials", QCostValue.QCostValueType.GroupTotal);
            // From here the reused variable points at the materials subtotal, and the link, riser
            // and riser-system lines attach to it.
            qcvalNode_subSeaEquip = qcvalEqualNode.AddLineItem("SubTotalMaterials", "SubTotal", QCostValue.QCostValueType.GroupTotal);

            foreach (QFieldDevComponent subseaComponent in subseaComponents.Values)
            {
                if (subseaComponent is SubseaLink)
                {
                    subseaComponent.SpecificType = SpecificType.Flowline_CapitalCosts;
                    // Stub links get the flowline cost type but no cost line and no count.
                    if (!(subseaComponent as SubseaLink).IsStub)
                    {
                        qcvalNode_subSeaEquip.AddLineItem(subseaComponent.Name, subseaComponent.Alias,
                            QCostValue.QCostValueType.CostOnlySubComponent);
                        materialsItemCount++;
                    }
                }
            }

            // IsRiserPresent is checked first because GetRiser is only called when a SubseaRiser
            // subcomponent exists.
            if (IsRiserPresent)
            {
                var riser = GetRiser();
                riser.SpecificType = SpecificType.Riser_CapitalCosts;
                qcvalNode_subSeaEquip.AddLineItem(riser.Name, riser.Alias, QCostValue.QCostValueType.CostOnlySubComponent);
                materialsItemCount++;
            }

            // The riser systems line is always added and counted, so materialsItemCount is at
            // least 1 by the time the freight line is added.
            qcvalNode_subSeaEquip.AddLineItem("RiserSystems", "Riser systems ( arch/buoy )", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.Dimensionless);
            materialsItemCount++;

            //Shore approach materials
            materialsItemCount += AddShoreApproachCostValue(qcvalEqualNode, "ShoreApproachMaterialsShelvingBeach", TerminationTypeSpecific.ShoreApproachShelvingBeach);
            materialsItemCount += AddShoreApproachCostValue(qcvalEqualNode, "ShoreApproachMaterialsCliffSeaWall", TerminationTypeSpecific.ShoreApproachCliffSeaWall);
            materialsItemCount += AddShoreApproachCostValue(qcvalEqualNode, "ShoreApproachMaterialsFjord", TerminationTypeSpecific.ShoreApproachFjord);

            // The Materials group breaks the page when equipment alone reached the limit, or when
            // both groups together do. Example: 20 equipment and 6 materials items give 26, which
            // is at least 25, so the page breaks.
            if (equipmentItemCount >= columnDisplayLimit || equipmentItemCount + materialsItemCount >= columnDisplayLimit)
            {
                qcvalEqualNode.PageBreak = true;
            }

            qcvalNode_subSeaEquip = qcvalEqualNode.AddLineItem("FreightMaterials", "Freight", QCostValue.QCostValueType.Percent);
            qcvalNode_subSeaEquip.PercentageOf = "SubTotalMaterials";

            // The riser systems line is always counted above, so this removal only happens if the
            // count becomes zero in some other way; when it does, the whole Materials group,
            // including its freight line, is dropped.
            if (materialsItemCount == 0)
            {
                _qcvalRoot.RemoveLineItem("Materials");
            }

            //INSTALLATION
            qcvalEqualNode = _qcvalRoot.AddLineItem("Installation", "Installation", QCostValue.QCostValueType.GroupTotal);

            // One day-rate line is added per entry in LayVesselCostValues. The entry's Value is
            // the line's name and its Key gives the display text.
            foreach (var layVesselCostValue in LayVesselCostValues)
            {
                qcvalEqualNode.AddLineItem(layVesselCostValue.Value, OffshoreInstallation.LayVesselTypeStringEn(layVesselCostValue.Key), QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.DurationDays);
            }

            qcvalEqualNode.AddLineItem("DSVTieIns", "Diving support vessel", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.DurationDays);
            qcvalEqualNode.AddLineItem("CSV", "Construction support vessel", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.DurationDays);
            qcvalEqualNode.AddLineItem("SSCV", "Semi-submersible crane vessel", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.DurationDays);
            qcvalEqualNode.AddLineItem("SSDV", "Semi-submersible drilling vessel", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.DurationDays);
            qcvalEqualNode.AddLineItem("SupplyVessel", "Supply vessel", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.DurationDays);
            qcvalEqualNode.AddLineItem("Barge", "Barge", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.DurationDays);
            qcvalEqualNode.AddLineItem("MediumAhts", "Medium AHTS", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.DurationDays);
            qcvalEqualNode.AddLineItem("Trench", "Trench vessel", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.DurationDays);
            qcvalEqualNode.AddLineItem("Surveying", "Survey vessel", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.DurationDays);
            qcvalEqualNode.AddLineItem("DredgeVessel", "Dredge vessel", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.DurationDays);
            qcvalEqualNode.AddLineItem("RockDumpVessel", "Rock install vessel", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.DurationDays);
            qcvalEqualNode.AddLineItem("TestCommEquip", "Testing & commissioning equipment", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.DurationDays);

            //Shore approach installation
            AddShoreApproachCostValue(qcvalEqualNode, "ShoreApproachOnConstrShelvingBeach", TerminationTypeSpecific.ShoreApproachShelvingBeach);
            AddShoreApproachCostValue(qcvalEqualNode, "ShoreApproachOnConstrCliffSeaWall", TerminationTypeSpecific.ShoreApproachCliffSeaWall);
            AddShoreApproachCostValue(qcvalEqualNode, "ShoreApproachOnConstrFjord", TerminationTypeSpecific.ShoreApproachFjord);

            //DESIGN & PM
            qcvalEqualNode = _qcvalRoot.AddLineItem("DesignProjMan", "Design & Project management", QCostValue.QCostValueType.GroupTotal);
            qcvalEqualNode.AddLineItem("Design", "Design", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.Dimensionless);
            qcvalEqualNode.AddLineItem("ProjMan", "Project management", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.Dimensionless);

            // Invisible marker line; Certification and Insurance refer to it by name through
            // PercentageOf.
            _qcvalRoot.AddLineItem("SubTotalMinusContingCert", "", QCostValue.QCostValueType.CostOnlyInvisible);

            //INSURANCE & CERT
            qcvalEqualNode = _qcvalRoot.AddLineItem("InsCert", "Insurance & Certification", QCostValue.QCostValueType.GroupTotal);
            qcvalNode_subSeaEquip = qcvalEqualNode.AddLineItem("Cert", "Certification", QCostValue.QCostValueType.Percent);
            qcvalNode_subSeaEquip.PercentageOf = "SubTotalMinusContingCert";

            qcvalNode_subSeaEquip = qcvalEqualNode.AddLineItem("Insurance", "Insurance", QCostValue.QCostValueType.Percent);
            qcvalNode_subSeaEquip.PercentageOf = "SubTotalMinusContingCert";

            // Second invisible marker, placed after Insurance & Certification; Contingency is a
            // percentage of it by name.
            _qcvalRoot.AddLineItem("SubTotalMinusConting", "", QCostValue.QCostValueType.CostOnlyInvisible);

            //CONTINGENCY
            qcvalEqualNode = _qcvalRoot.AddLineItem("ContingTot", "Contingency", QCostValue.QCostValueType.GroupTotal);
            qcvalNode_subSeaEquip = qcvalEqualNode.AddLineItem("Contingency", "Contingency", QCostValue.QCostValueType.Percent);
            qcvalNode_subSeaEquip.PercentageOf = "SubTotalMinusConting";
            // The handler is given the component only after the tree is complete.
            _costValueHandler.SetComponent(this);
        }

        /// <summary>
        /// Adds one cost-only line under parentCostValue when at least one termination of the given
        /// shore-approach type exists, and returns 1; otherwise it adds nothing and returns 0,
        /// which callers add to their item count.
        /// </summary>
        private int AddShoreApproachCostValue(QCostValue parentCostValue, string costValue, TerminationTypeSpecific shoreApproachType)
        {
            if (GetShoreApproachTerminationsOfType(shoreApproachType).Any())
            {
                // The caption depends on the name alone. Example: "ShoreApproachMaterialsFjord"
                // contains "Material" and gives "Shore approach materials (…)", while
                // "ShoreApproachOnConstrFjord" gives "Shore approach - onshore construction (…)".
                string materialOrConstruction = costValue.Contains("Material") ? "materials" : "- onshore construction";
                string shoreApproachTypeString = RiserTypes.TerminationSpecificTypeStringEn(shoreApproachType);
                parentCostValue.AddLineItem(
                    costValue,
                    "Shore approach " + materialOrConstruction + " (" + shoreApproachTypeString + ")",
                    QCostValue.QCostValueType.CostOnly,
                    QUnitCategoryID.Dimensionless);
                return 1;
            }

            return 0;
        }

        /// <summary>
        /// Attaches validators to the technical properties. Each validator is given the other
        /// QValues it checks against, as objects rather than copied numbers.
        /// </summary>
        private void InitCustomQValueValidators()
        {
            // Spare slots are validated against the three well counts and the maximum wells per
            // item.
            _qPropTE["SpareSlots"].Validator = new SubseaSpareSlotsQValueValidator(_qPropTE["ProductionWells"], _qPropTE["WaterInjectionWells"], _qPropTE["GasInjectionWells"], _qPropTE["MaximumWellsPerItem"]);
            QValue prodFlowQVal;
            // MainProduct true selects the liquid flow, and false selects the gas flow. The choice
            // is made once, when the validators are set up, and the same choice is used for both
            // production delivery and test service.
            if (_qPropTE["MainProduct"].ToBoolean())
                prodFlowQVal = _qPropTE["ProductionHCLiquidFlow"];
            else
                prodFlowQVal = _qPropTE["ProductionGasFlow"];
            _qPropTE["ProductionTopOfRiserPressure"].Validator = new SubseaTopOfRiserPressureQValueValidator("Production delivery", prodFlowQVal);
            _qPropTE["WaterInjectionTopOfRiserPressure"].Validator = new SubseaTopOfRiserPressureQValueValidator("Water injection", _qPropTE["WaterInjectionFlow"]);
            _qPropTE["GasInjectionTopOfRiserPressure"].Validator = new SubseaTopOfRiserPressureQValueValidator("Gas injection", _qPropTE["GasInjectionFlow"]);
            _qPropTE["TestServiceTopOfRiserPressure"].Validator = new SubseaTopOfRiserPressureQValueValidator("Test service delivery", prodFlowQVal);
            // Gas lift pressure is checked against the gas lift ratio and the gas lift service
            // setting instead of a flow value.
            _qPropTE["GasLiftTopOfRiserPressure"].Validator = new SubseaTopOfRiserPressureQValueValidator("Gas lift", _qPropTE["GasLiftRatio"], _qPropTE["GasLiftService"]);
            _qPropTE["ProductionHCLiquidFlow"].Validator = new SubseaProductionHCLiquidFlowQValueValidator();
            _qPropTE["ProductionGasFlow"].Validator = new SubseaProductionGasFlowQValueValidator();
            _qPropTE["ControlSystem"].Validator = new SubseaControlSystemQValueValidator(this);
            _qPropTE["LayVessel"].Validator = new SubseaLayVesselQValueValidator(this);
            _qPropTE["TieBackLength"].Validator = new SubseaLinkLengthQValueValidator(true);
            _qPropTE["ElectricalHeatingSelected"].Validator = new SubseaElectricalHeatingQValueValidator(_qPropTE["ElectricalHeatingTechnology"], _qPropTE["LayVessel"]);
        }

        private void CheckLegacyProtectedConfiguration()
        {
            //This is to check the case for some reason the case is loaded not with "ProtectedConfiguration" activated but the configuration is locked anyways.
            //Will check if the locks are still on but the flag is off and enable it in that case.
            Boolean prodLocked = _qPropTE.Items("ProductionWells").IsLocked;
            // Example: with MainProduct true, all three well counts must be locked to switch
            // protection on. With MainProduct false, a lock on production wells alone is enough.
            Boolean gasinjLocked = _qPropTE.Items("GasInjectionWells").IsLocked;
            Boolean wateinjLocked = _qPropTE.Items("WaterInjectionWells").IsLocked;
            Boolean mainprodis= _qPropTE["MainProduct"].ToBoolean();
            Boolean oilCaseWellsLocked = mainprodis && prodLocked && gasinjLocked && wateinjLocked;
            Boolean gasCaseProductionLocked = !mainprodis && prodLocked;
            if (oilCaseWellsLocked || gasCaseProductionLocked)
            {
                //missing lock. Enable protected configuration for the new features to work as intended.
                _qPropTE["ProtectedConfiguration"].Parse(true);
            }
            // The tie-back upgrade runs before the pre-9.2 flag is cleared, so it still belongs to
            // the same legacy load pass.
            CheckForLegacyTieback();
            _loadingPre9_2Case = false;
        }

        /// <summary>
        /// Upgrades a root manifold whose SpecificType is NotApplicable by reading its stored Type
        /// and TieBackType. A root that already has a specific type is left unchanged.
        /// </summary>
        private void CheckForLegacyTieback()
        {
            SubseaManifold rootComponent = GetRootComponent();
            if (rootComponent.SpecificType == SpecificType.NotApplicable)
            {
                QProperties rootComponentQProperties = ((IQTechnicalEngine)rootComponent).Properties;
                QValue typeQVal = rootComponentQProperties["Type"];
                QValue tieBackTypeQVal = rootComponentQProperties["TieBackType"];
                Boolean isLegacyTieBackType = IsTieBackAFixedPlatform((SpecificType)tieBackTypeQVal.ToInt());
                SpecificType type = (SpecificType)typeQVal.ToInt();

                // Example: Type SubseaManifold with a non-fixed-platform tie-back becomes a
                // templates-and-manifolds root. Any other Type is moved into TieBackType, and Type
                // and SpecificType become SubseaTieback.
                if (type == SpecificType.SubseaManifold && !isLegacyTieBackType)
                {
                    rootComponent.SpecificType = SpecificType.SubseaTemplatesAndManifolds_CapitalCosts;
                }
                else
                {
                    // TieBackType must be written from the old Type before Type is overwritten;
                    // the other order would lose the old value.
                    tieBackTypeQVal.Parse((int)type);
                    typeQVal.Parse((int)SpecificType.SubseaTieback);
                    rootComponent.SpecificType = SpecificType.SubseaTieback;
                }
            }
        }

        /// <summary>
        /// Applies only to unprotected configurations. It compares the stored outbound link type
        /// with the one computed now, and on a mismatch it sets _isNewConfigurationRequired. It
        /// never clears that flag.
        /// </summary>
        private void CheckForInvalidLegacyOutboundLink()
        {
            if (!IsConfigurationProtected)
            {
                ComponentType correctOutboundLink = SubseaOutboundLink();
                var outboundLink = (ComponentType)_qPropTE["SubseaOutboundLink"].ToInt();
                if (correctOutboundLink != outboundLink)
                {
                    _isNewConfigurationRequired = true;
                }
            }
        }

        private void CheckForLegacySubseaItemServices()
        {
            //For older cases the services Well integrity Test (fullbore access), Gas lift and Chemical injection are copied 
            //from the link to the SubseaItem it starts at, and the locks on the link are released.
            if (_loadingPre10_0Case)
            {
                // Runs only for pre-10.0 loads. Each non-stub link takes its first inbound
                // component as the item it starts at, so such links are expected to have at least
                // one inbound link.
                foreach (QFieldDevComponent comp in SubProject.SubComponents)
                {
                    if (comp is SubseaLink)
                    {
                        SubseaLink link = comp as SubseaLink;

                        if (!link.IsStub)
                        {
                            QFieldDevComponent loadingManifold = link.InboundLinks[0];
                            if (loadingManifold is SubseaItem)
                            {
                                //Move the information to SubseaItem
                                QProperties manifoldQProperties = (link as IQTechnicalEngine).Properties;
                                QValue tmpTestServices = manifoldQProperties["TestService"];
                                QValue tmpGasLift = manifoldQProperties["GasLift"];
                                QValue tmpChemInj = manifoldQProperties["ChemicalInjection"];
                                QProperties itemQProperties = (loadingManifold as IQTechnicalEngine).Properties;
                                QValue manTestServices = itemQProperties["TestService"];
                                QValue manGasLift = itemQProperties["GasLift"];
                                QValue manChemInj = itemQProperties["ChemicalInjection"];

                                // Values are assigned first and then the lock states are copied,
                                // so the subsea item ends with both the link's value and the
                                // link's lock.
                                manTestServices.Assign(tmpTestServices);
                                manGasLift.Assign(tmpGasLift);
                                manChemInj.Assign(tmpChemInj);
                                manTestServices.IsLocked = tmpTestServices.IsLocked;
                                manGasLift.IsLocked = tmpGasLift.IsLocked;
                                manChemInj.IsLocked = tmpChemInj.IsLocked;
                                //Release the locks on the link
                                tmpTestServices.IsLocked = false;
                                tmpGasLift.IsLocked = false;
                                tmpChemInj.IsLocked = false;
                            }

                        }

                    }
                }
                // Cleared after the loop so the move happens only once for a loaded case.
                _loadingPre10_0Case = false;
            }
        }

        #region configure components

        public ISubseaAdapter Adapter { get; set; }

        #endregion

        /// <summary>
        /// Backed by the HideAllLabels property, so it is stored and validated with the other
        /// technical properties.
        /// </summary>
        public bool HideAllLabels
        {
            get { return _qPropTE["HideAllLabels"].ToBoolean(); }
            set { _qPropTE["HideAllLabels"].Parse(value); }
        }

        internal bool IsRiserPresent
        {
            get
            {
                // False when there is no sub-project as well as when it has no riser.
                return SubProject != null && SubProject.SubComponents.OfType<SubseaRiser>().Any();
            }
        }

        private double WellGasLiftFlowRatePerWellMMScfPerDay
        {
            get { return _qPropTE["WellGasLiftFlowratePerWell"].ToDouble(QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day); }
        }

        /// <summary>
        /// Extra recalculation passes: 1 when any manifold is commingling or any simple node
        /// exists, otherwise 0.
        /// </summary>
        private int NumberOfReiterationsDueToCommingling
        {
            get
            {
                int numberOfRecalcs = 0;
                var subComponents = SubProject.SubComponents;
                if (subComponents.OfType<SubseaManifold>().Any(Manifolding.IsComminglingManifold) ||
                    subComponents.OfType<SubseaSimpleNode>().Any())
                {
                    numberOfRecalcs = 1;
                }
                return numberOfRecalcs;
            }
        }

        /// <summary>
        /// Four extra passes when a pressure-profile reiteration has been flagged, otherwise 0.
        /// </summary>
        private int NumberOfReiterationsDueToUserChanges
        {
            get
            {
                int numberOfRecalcs = 0;
                if (_isPressureProfileReiterationRequired)
                {
                    numberOfRecalcs = 4;
                }
                return numberOfRecalcs;
            }
        }

        /// <summary>
        /// Two extra passes when the HIPPS pressure profile needs reiterating, otherwise 0.
        /// </summary>
        private int NumberOfReiterationsDueToHipps
        {
            get
            {
                int numberOfRecalcs = 0;
                if (_isHippsPressureProfileReiterationRequired)
                {
                    numberOfRecalcs = 2;
                }
                return numberOfRecalcs;
            }
        }

        /// <summary>
        /// A root whose tie-back type is a landfall or a sink counts as sink or landfall, as does
        /// an outbound link to a sink or landfall component.
        /// </summary>
        private bool IsRootComponentSinkOrLandfall()
        {
            // The root's tie-back type is checked first; the outbound link type is the fallback.
            if (TieBackType == SpecificType.TiebackToLandfall ||
                TieBackType == SpecificType.TiebackToSink)
            {
                return true;
            }
            if (IsTiedbackToSink || IsTiedbackToLandfall)
            {
                return true;
            }
            return false;
        }

        private bool IsTiedbackToSink { get { return SubseaOutboundLink() == ComponentType.SINK; } }
        private bool IsTiedbackToLandfall { get { return SubseaOutboundLink() == ComponentType.LANDFALL; } }
        private bool IsTiedbackToTopsides { get { return SubseaOutboundLink() == ComponentType.TOPSIDES; } }
        private bool IsTiedbackToUserDefinedComponent { get { return SubseaOutboundLink() == ComponentType.USERDEFINED; } }

        /// <summary>
        /// Returns the SpecificType of the substructure under the topsides that the first outbound
        /// link points to. It returns NotApplicable when the link does not go to topsides or when
        /// there is no substructure.
        /// </summary>
        private SpecificType TopsideSubStructureSpecificType
        {
            get
            {
                if (SubseaOutboundLink() == ComponentType.TOPSIDES)
                {
                    QFieldDevComponent subStructure = (OutboundLinks[0] as IComponentSuperstructure).SubStructure();
                    if (subStructure != null)
                    {
                        return subStructure.SpecificType;
                    }
                }
                return SpecificType.NotApplicable;
            }
        }

        /// <summary>
        /// Recomputed on every read; nothing is cached.
        /// </summary>
        internal SpecificType DefaultTieBackType { get { return CalculateDefaultTieBackType(); } }

        internal bool IsDefaultTieBackAFixedPlatform
        {
            get
            {
                SpecificType defaultTieBackType = CalculateDefaultTieBackType();
                return IsTieBackAFixedPlatform(defaultTieBackType);
            }
        }

        private SpecificType TieBackType
        {
            get
            {
                return GetRootComponent().TieBackType;
            }
        }

        /// <summary>
        /// Picks the component-level lay vessel as the largest enum value among a baseline from
        /// zero diameter, depth and length, and one result per link. It then writes that into
        /// LayVessel, lets each link recalculate its own lay vessel, and returns LayVessel together
        /// with the electrical-heating result.
        /// </summary>
        private QValueList CalculateLayVessel()
        {
            var qval = _qPropTE["LayVessel"];
            // Weight coat and pipe-in-pipe are checked once across all links and the same flags
            // are passed to every DefaultLayVessel call.
            bool weightCoatIsSelected = IsWeightCoatSelectedAnywhere;
            bool pipeInPipeInsulationIsSelected = IsPipeInPipeInsulationSelectedAnywhere;
            int layVessel = (int)OffshoreInstallationTechnical.DefaultLayVessel(0, 0, 0, weightCoatIsSelected, pipeInPipeInsulationIsSelected);
            foreach (QFieldDevSubComponent subComponent in SubProject.SubComponents)
            {
                if (subComponent is SubseaLink)
                {
                    var link = (SubseaLink)subComponent;
                    double diameter = link.GetMaximumFlowlineOrCarrierPipeDiameterIn();
                    QProperties linkProperty = ((IQTechnicalEngine)link).Properties;
                    double seaDepth = linkProperty["WaterDepth"].ToDouble(QUnitID.Length_Metres);
                    double length = linkProperty["Length"].ToDouble(QUnitID.Length_Kilometres);
                    LinePipeLayVessel linkLayVessel = OffshoreInstallationTechnical.DefaultLayVessel(diameter, seaDepth, length, weightCoatIsSelected, pipeInPipeInsulationIsSelected);
                    // Example: baseline 1 with links giving 2 and 3 leaves layVessel at 3. The
                    // result depends only on the numeric order of LinePipeLayVessel values.
                    layVessel = Math.Max(layVessel, (int)linkLayVessel);
                }
            }
            // The component value is written before the per-link loop, which runs after it.
            qval.Parse(layVessel);
            foreach (var link in SubProject.SubComponents.OfType<SubseaLink>())
            {
                link.CalculateFlowlineLayVessel();
            }
            var result = new QValueList(qval);
            result.Append(CalculateElectricalHeatingSelected());
            return result;
        }

        /// <summary>
        /// True when any link has a weight-coated flowline for production, water injection, gas
        /// injection, gas lift or test service; chemical injection is not checked. The loop stops
        /// at the first match.
        /// </summary>
        internal bool IsWeightCoatSelectedAnywhere
        {
            get
            {
                bool isSelected = false;
                foreach (QFieldDevComponent subComponent in SubProject.SubComponents)
                {
                    if (subComponent is SubseaLink)
                    {
                        var link = subComponent as SubseaLink;
                        bool isProductionWeightCoated = link.GetIsFlowlineWeightCoated(FlowlineFluidType.Production);
                        bool isWaterInjectionWeightCoated = link.GetIsFlowlineWeightCoated(FlowlineFluidType.WaterInjection);
                        bool isGasInjectionWeightCoated = link.GetIsFlowlineWeightCoated(FlowlineFluidType.GasInjection);
                        bool isGasLiftWeightCoated = link.GetIsFlowlineWeightCoated(FlowlineFluidType.GasLift);
                        bool isTestServiceWeightCoated = link.GetIsFlowlineWeightCoated(FlowlineFluidType.TestService);
                        if (isProductionWeightCoated | isWaterInjectionWeightCoated | isGasInjectionWeightCoated | isGasLiftWeightCoated | isTestServiceWeightCoated)
                        {
                            isSelected = true;
                            break;
                        }
                    }
                }
                return isSelected;
            }
        }

        /// <summary>
        /// Component-level insulation types are checked before the links; either one being
        /// pipe-in-pipe is enough.
        /// </summary>
        internal bool IsPipeInPipeInsulationSelectedAnywhere
        {
            get
            {
                if (IsPipeInPipeSelectedAtComponentLevel())
                {
                    return true;
                }
                return IsPipeInPipeSelectedAtFlowlineLevel();
            }
        }

        /// <summary>
        /// Distance is read from the production profile in miles; it is 0 when there is no profile.
        /// </summary>
        internal double DistanceToOperationsBaseMiles
        {
            get
            {
                if (_ProductionProfile != null)
                {
                    return _ProductionProfile.Properties["DistanceToInfrastructure"].ToDouble(QUnitID.Length_Miles);
                }
                return 0;
            }
        }

        /// <summary>
        /// Seeding Aggregate with 0.0 gives 0 when there are no links, instead of an exception.
        /// </summary>
        internal double GetMaximumFlowlineOrCarrierPipeDiameterIn()
        {
            return SubProject.SubComponents.OfType<SubseaLink>()
                .Select(link => link.GetMaximumFlowlineOrCarrierPipeDiameterIn()).Aggregate(0.0, Math.Max);
        }

        internal bool IsConfigurationProtected
        {
            // Delegates to the explicit IComponentSubsea implementation so internal callers can
            // use it without a cast.
            get { return ((IComponentSubsea)this).IsConfigurationProtected; }
        }

        /// <summary>
        /// Returns total umbilical length in km, keyed by bundle diameter rounded to a whole inch,
        /// as bundles times link length. Links connected to the riser also include the root's
        /// umbilical riser length.
        /// </summary>
        internal IReadOnlyDictionary<Int32, double> UmbilicalDiameterInchLengthKm()
        {
            Dictionary<Int32, double> umbilicalDiamLengths = new Dictionary<int, double>();
            double umbRiserLengthKm = GetRootComponent().UmbilicalRiserLengthM;
            // The root's UmbilicalRiserLengthM is passed through CoreUnitDatabase.Convert with the
            // metre and kilometre unit IDs before being added to link lengths in km.
            double umbRiserLengthM = CoreUnitDatabase.Convert(CoreUnitCategoryID.Length, QUnitID.Length_Metres, QUnitID.Length_Kilometres, umbRiserLengthKm);

            foreach (var link in SubProject.SubComponents.OfType<SubseaLink>())
            {
                if (link.NumberOfUmbilicalBundles > 0)
                {
                    double umbilicalLinkLenKm = link.UmbilicalLengthKm;
                    umbilicalLinkLenKm += CalculateIsLinkConnectedToRiser(link) ? umbRiserLengthM : 0;
                    // Convert.ToInt32 rounds to the nearest even on ties, so 4.5 becomes 4, 5.5
                    // becomes 6, and 4.2 becomes 4.
                    int diamIn = Convert.ToInt32(link.UmbilicalBundlesDiameterIn);
                    if (!umbilicalDiamLengths.ContainsKey(diamIn))
                    {
                        // Example: two links of 4.2 in, with 2 bundles of 3 km and 1 bundle of 5
                        // km and no riser, give {4: 11}.
                        umbilicalDiamLengths.Add(diamIn, link.NumberOfUmbilicalBundles * umbilicalLinkLenKm);
                    }
                    else
                    {
                        umbilicalDiamLengths[diamIn] += link.NumberOfUmbilicalBundles * umbilicalLinkLenKm;
                    }
                }
            }

            return umbilicalDiamLengths;
        }

        /// <summary>
        /// Checks all six fluid types, including chemical injection, against the component-level
        /// insulation properties. It returns at the first pipe-in-pipe match.
        /// </summary>
        private bool IsPipeInPipeSelectedAtComponentLevel()
        {
            foreach (FlowlineFluidType fluid in Enum.GetValues(typeof(FlowlineFluidType)))
            {
                string componentLevelInsulationType;
                switch (fluid)
                {
                    case FlowlineFluidType.Production:
                        componentLevelInsulationType = "ProductionFlowlineInsulationSpecificType";
                        break;
                    case FlowlineFluidType.WaterInjection:
                        componentLevelInsulationType = "WaterInjectionFlowlineInsulationSpecificType";
                        break;
                    case FlowlineFluidType.GasInjection:
                        componentLevelInsulationType = "GasInjectionFlowlineInsulationSpecificType";
                        break;
                    case FlowlineFluidType.TestService:
                        componentLevelInsulationType = "TestServiceFlowlineInsulationSpecificType";
                        break;
                    case FlowlineFluidType.GasLift:
                        componentLevelInsulationType = "GasLiftFlowlineInsulationSpecificType";
                        break;
                    case FlowlineFluidType.ChemicalInjection:
                        componentLevelInsulationType = "ChemicalInjectionFlowlineInsulationSpecificType";
                        break;
                    default:
                        // A fluid type without a mapped property name throws here, so adding an
                        // enum value requires a new case.
                        throw new ArgumentOutOfRangeException(fluid.ToString(), "Unhandled flowline fluid type in Subsea.IsPipeInPipeSelectedAtComponentLevel");
                }
                if (InsulationHandler.IsPipeInPipeInsulation((InsulationSpecificType)_qPropTE[componentLevelInsulationType].ToInt()))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Per-link check over five fluid types, leaving out chemical injection. It returns true at
        /// the first link with any pipe-in-pipe flowline.
        /// </summary>
        private bool IsPipeInPipeSelectedAtFlowlineLevel()
        {
            foreach (QFieldDevComponent subComponent in SubProject.SubComponents)
            {
                if (subComponent is SubseaLink)
                {
                    var link = subComponent as SubseaLink;
                    bool isProductionPipeInPipeInsulated = link.GetIsFlowlinePipeInPipeInsulated(FlowlineFluidType.Production);
                    bool isWaterInjectionPipeInPipeInsulated = link.GetIsFlowlinePipeInPipeInsulated(FlowlineFluidType.WaterInjection);
                    bool isGasInjectionPipeInPipeInsulated = link.GetIsFlowlinePipeInPipeInsulated(FlowlineFluidType.GasInjection);
                    bool isGasLiftPipeInPipeInsulated = link.GetIsFlowlinePipeInPipeInsulated(FlowlineFluidType.GasLift);
                    bool isTestServicePipeInPipeInsulated = link.GetIsFlowlinePipeInPipeInsulated(FlowlineFluidType.TestService);
                    if (isProductionPipeInPipeInsulated | isWaterInjectionPipeInPipeInsulated | isGasInjectionPipeInPipeInsulated | isGasLiftPipeInPipeInsulated | isTestServicePipeInPipeInsulated)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        #endregion


        #region public member functions

        public SubseaInstallation InstallationSubComponent
        {
            get
            {
                // Found by the fixed name "SubseaInstallation"; the cast throws
                // InvalidCastException if a component with that name has another type.
                return (SubseaInstallation)SubProject.FindComponentByName("SubseaInstallation");
            }
        }

        /// <summary>
        /// Recalculated on every read.
        /// </summary>
        internal bool IsControlSystemSuitable
        {
            get
            {
                return CalculateSuitabilityOfControlSystem();
            }
        }

        /// <summary>
        /// Builds a new warning string on every read.
        /// </summary>
        internal string ControlSystemSuitabilityWarning
        {
            get
            {
                return CreateControlSystemSuitabilityWarning();
            }
        }

        internal LineDetailsCollection RiserFlowlineDetailsCollection
        {
            get
            {
                // Returns the stored collection itself rather than a copy, so callers see later
                // changes to it.
                return _riserFlowlineDetails;
            }
        }

        internal LineDetailsCollection RiserFlowlineDetailsByLayVesselCollection
        {
            get
            {
                return _riserFlowlineDetailsByLayVessel;
            }
        }

        internal double WellheadTemperatureDegC
        {
            get
            {
                // Read in degrees Celsius, whatever unit the property is stored in.
                return _qPropTE["WellheadTemperature"].ToDouble(QUnitID.Temperature_Degrees_Centigrade);
            }
        }

        internal double AverageWaterTemperatureDegC
        {
            get
            {
                // Comes from the production profile properties rather than from _qPropTE.
                return _ProductionProfileProperties["AverageSeawaterTemperature"].ToDouble(QUnitID.Temperature_Degrees_Centigrade);
            }
        }

        #endregion

    }
}
