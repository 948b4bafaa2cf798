/*
 * Works out the riser, flowline termination and installation data of a subsea development whose
 * network ends at a root manifold. CalculateRiserPart1 migrates a legacy riser type and picks a
 * default specific termination type from the tieback or host substructure type. It then walks
 * every flowline of every SubseaLink entering the root, calculating its termination, writing the
 * end pressure back to the flowline and collecting riser rows in _riserFlowlineDetails and
 * _riserFlowlineDetailsByLayVessel. CalculateRiserPart2 then calculates the riser component.
 * Umbilical tube, cable and bundle totals are summed from links feeding the root or connected to
 * the riser. The installation part creates or migrates the installation subcomponent, calculates
 * it and links it from the root; most values move through QProperties bags by string key.
 */
using RalnoTo.Questor.DataAccess;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component.Metrics;
using RalnoTo.Questor.Domain.Component.PipeSize;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.Offshore;
using RalnoTo.Questor.QuestorShared;
using RiserTypes = RalnoTo.Questor.Offshore.RiserTypes;

namespace RalnoTo.Questor.Domain.Component
{
    public partial class Subsea : QFieldDevComponent, IComponentSubsea, IQDecommDefaultCostEngine
    {
        /// <summary>
        /// Returns true if the link runs from a single item to the root component
        /// </summary>
        private bool IsLinkFromOnlyItemToRootComponent(QFieldDevComponent Link)
        {
            // Stays false unless all three checks pass: the link has at least one outbound item,
            // IsLinkFromOnlyItem holds, and that first outbound item carries the root manifold's
            // name.
            bool IsNominated = false;
            if (Link.OutboundLinks.Count > 0)
            {
                if (IsLinkFromOnlyItem(Link))
                {
                    //Need to find the root component
                    SubseaManifold RootComponent = GetRootComponent();
                    QFieldDevComponent Item = Link.OutboundLinks[0];
                    // Matching is by Name, not by reference, so any component that shares the
                    // root's name also counts as the root.
                    if (RootComponent.Name == Item.Name)
                    {
                        IsNominated = true;
                    }
                }
            }
            return IsNominated;
        }

        /// <summary>
        /// Returns true if the root component's flowline termination type is a shore approach
        /// </summary>
        private bool IsShoreApproach()
        {
            // Compares the stored integer of the root's single general setting against the enum
            // value; every other general type gives false.
            if (RootComponentGeneralTermination.ToInt() == (int)RalnoTo.Questor.Offshore.TerminationTypeGeneral.ShoreApproach)
                return true;
            return false;
        }

        /// <summary>
        /// True if root component's termination type is a SubseaTieIn
        /// </summary>
        private bool IsSubseaTieIn()
        {
            // Like IsShoreApproach, this reads the root's general setting afresh through
            // RootComponentGeneralTermination rather than looking at per-flowline terminations.
            if (RootComponentGeneralTermination.ToInt() == (int)RalnoTo.Questor.Offshore.TerminationTypeGeneral.SubseaTieIn)
                return true;
            return false;
        }

        /// <summary>
        /// True if any termination assigned to the root manifold is the given type
        /// </summary>
        private bool IsAnyTerminationOfType(TerminationTypeGeneral type)
        {
            // Unlike the checks above, this inspects each flowline termination of the root; a
            // missing root or missing terminations give false through the null-conditional chain,
            // and an empty list gives false through Any.
            var terminations = GetRootComponent()?.FlowlineTerminations;
            return terminations != null && terminations.FlowlineTerminationsOrderedList.Any(ft => ft.GeneralTerminationType == type);
        }

        private bool IsGeneralTerminationTypeLocked()
        {
            // The lock tells whether the general termination type was pinned;
            // CalculateDefaultSubseaTerminationType needs it to decide the subsea well case.
            return RootComponentGeneralTermination.IsLocked;
        }

        internal bool IsOutboundLinkConnected(QFieldDevComponent itemOrManifold)
        {
            // A stub link counts as not connected; any other related link counts as connected.
            if (GetRelatedLink(itemOrManifold).IsStub)
                return false;
            return true;
        }

        /// <summary>
        /// The general termination type value of the root component
        /// </summary>
        private QValue RootComponentGeneralTermination
        {
            get
            {
                // Fetched from the root's property bag on every access, so it always reflects the
                // current root setting; the cast to IQTechnicalEngine is what exposes Properties.
                return ((IQTechnicalEngine)GetRootComponent()).Properties["SubseaTerminationTypeGeneral"];
            }
        }

        /// <summary>
        /// The step to be performed before UMB can generate its data. Part 1.
        /// </summary>
        internal void CalculateRiserPart1()
        {
            // Order matters here: the riser component is refreshed and lock state adjusted first,
            // then the legacy riser type is migrated and the default specific termination written,
            // and only then does the pressure-drop pass build terminations and riser rows.
            UpdateRiserComponent();
            CheckRiser();
            CalculateSubseaTermination();
            CalculateRiserPressureDrop();

            return;
        }

        /// <summary>
        /// The step to be performed before UMB can generate its data. Part 2.
        /// </summary>
        internal void CalculateRiserPart2()
        {
            // Does nothing when there is no riser that implements IQTechnicalEngine, see
            // CalculateRiserComponent.
            CalculateRiserComponent();
        }

        private void CheckRiser()
        {
            // _t is the root manifold's property bag, so the tieback type and the specific
            // termination type are both read from the root, not from this component.
            QProperties _t = ((IQTechnicalEngine)GetRootComponent()).Properties;
            QValue _TieBackType = _t["TieBackType"];
            QValue _qvstt = _t["SubseaTerminationTypeSpecific"];
            TerminationTypeSpecific _stt = (TerminationTypeSpecific)_qvstt.ToInt();
            // Example: a SemiSub tieback with an SSIV guide funnel, can-pull or hinged collar
            // keeps its locks; a SemiSub with any other specific type is unlocked before
            // CalculateSubseaTermination runs next in CalculateRiserPart1. Non-SemiSub tiebacks
            // are never touched.
            if (
                (_TieBackType.ToInt() == (int)SpecificType.SemiSub) &&
                (_stt != TerminationTypeSpecific.SsivGuideFunnel && _stt != TerminationTypeSpecific.SsivCanPull && _stt != TerminationTypeSpecific.SsivHingedCollar)
                )
            {
                // The lock is cleared both in _qPropTE and in the root's bag, as the two values
                // may be different objects.
                _qPropTE["SubseaTerminationTypeSpecific"].IsLocked = false;
                _qvstt.IsLocked = false;
            }
        }

        private void CalculateDefaultFlowlineFlowrates()
        {
            // Delegates to each SubseaLink in this component's subproject; other subcomponent
            // types are skipped.
            foreach (QFieldDevComponent _item in SubProject.SubComponents)
            {
                if (_item is SubseaLink)
                {
                    ((SubseaLink)_item).CalculateDefaultFlowlineFlowrates();
                }
            }
        }

        private void CalculateDefaultFlowlinePletSelection()
        {
            // All six PLET selection properties are parsed from the same Diverless flag, so they
            // change together whenever it flips.
            bool diverless = _qPropTE["Diverless"].ToBoolean();

            _qPropTE["ProductionFlowlinePletSelection"].Parse(diverless);
            _qPropTE["WaterInjectionFlowlinePletSelection"].Parse(diverless);
            _qPropTE["GasInjectionFlowlinePletSelection"].Parse(diverless);
            _qPropTE["TestServiceFlowlinePletSelection"].Parse(diverless);
            _qPropTE["GasLiftFlowlinePletSelection"].Parse(diverless);
            _qPropTE["ChemicalInjectionFlowlinePletSelection"].Parse(diverless);
        }

        /// <summary>
        /// Converts any legacy riser type and calculates the default subsea termination type
        /// </summary>
        private void CalculateSubseaTermination()
        {
            // Migration comes first so a legacy RiserType value and its lock have reached
            // SubseaTerminationTypeSpecific before the default calculation runs.
            CheckForAndAssignLegacyRiserType();
            CalculateDefaultSubseaTerminationType();
        }

        private void CalculateDefaultSubseaTerminationType()
        {
            TerminationTypeSpecific terminationTypeSpecific = TerminationTypeSpecific.RiserFlexibleLazyS;
            // Read from the root manifold; for NotApplicable or Standard it may be replaced below
            // by the host substructure type.
            SpecificType tieBackType = GetRootComponent().TieBackType;

            // For no tieback or a standard tieback, the substructure type of the topsides the
            // subsea ties back to replaces tieBackType. If the substructure is null, the original
            // value stays.
            if (
                (tieBackType == SpecificType.NotApplicable ||
                 tieBackType == SpecificType.Standard))
            //if we don't have a tieback installation type, get it from the host's substructure
            {
                // Only a topsides outbound target supplies a substructure; otherwise tieBackType
                // stays as it is, so NotApplicable falls to the initial flexible riser and
                // Standard maps to the connector hub below, unless the flexible rule applies.
                if (SubseaOutboundLink() == ComponentType.TOPSIDES)
                {
                    // This assumes the first outbound link is the topsides.
                    IComponentSuperstructure CI = (IComponentSuperstructure)OutboundLinks[0];
                    QFieldDevComponent _CTE = CI.SubStructure();
                    if (_CTE != null)
                    {
                        // Example: a Standard tieback to a topsides standing on a FourLeggedJacket
                        // becomes FourLeggedJacket, which below gives a flexible lazy-S riser.
                        tieBackType = _CTE.SpecificType;
                    }
                }
            }

            // Flexible lines on all relevant fluids force a flexible riser, except for gravity
            // bases, subsea well and reinjection well, which always go through the switch.
            if (CalculateIsFlexibleSetForAllRelevantFluidTypes() && 
                tieBackType != SpecificType.GBSConv && 
                tieBackType != SpecificType.GBSMono && 
                tieBackType != SpecificType.SubseaWell &&
                tieBackType != SpecificType.ReinjectionWell)
            {
                terminationTypeSpecific = TerminationTypeSpecific.RiserFlexibleLazyS;
            }
            else
            {
                // Types not listed keep the initial flexible riser.
                switch (tieBackType)
                {
                    // Small wellhead platform: a fixed steel riser clamped to the jacket.
                    case SpecificType.LightWeightJacket:
                        terminationTypeSpecific = TerminationTypeSpecific.RiserSteelFixed;
                        break;
                    case SpecificType.TensionLeg:
                        // Tension leg tiebacks use the water-depth rule of
                        // CalculateDefaultTerminationTypeSpecificForASemiSubTieback rather than
                        // one fixed type.
                        terminationTypeSpecific = CalculateDefaultTerminationTypeSpecificForASemiSubTieback();
                        break;
                    // Tension leg platforms, fixed wellhead platforms (jackets) and compliant towers.
                    case SpecificType.TLP:
                    case SpecificType.MiniTLP:
                    case SpecificType.ThreeLeggedJacket:
                    case SpecificType.FourLeggedJacket:
                    case SpecificType.SixLeggedJacket:
                    case SpecificType.EightLeggedJacket:
                    case SpecificType.BracedMonotower:
                    case SpecificType.GuyedCaisson:
                    case SpecificType.CaissonSpar:
                    case SpecificType.TrussSpar:
                    case SpecificType.CellSpar:
                        terminationTypeSpecific = TerminationTypeSpecific.RiserFlexibleLazyS;
                        break;
                    // Subsea structures: the rigid flowline ties in at a connector hub.
                    case SpecificType.Standard:
                    case SpecificType.SubseaManifold:
                    case SpecificType.BiconicalMudMat:
                    case SpecificType.TemplateWithoutIntegratedWellhead:
                    case SpecificType.TemplateWithIntegratedWellhead:
                    case SpecificType.FloatingTubingHead:
                    case SpecificType.FloatingProductionWellhead:
                        terminationTypeSpecific = TerminationTypeSpecific.SubseaTieInConnectorHub;
                        break;
                    case SpecificType.R650:
                    case SpecificType.R850:
                        terminationTypeSpecific = TerminationTypeSpecific.SuctionAnchorFlowline;
                        break;
                    // Gravity bases carry their risers in J-tubes.
                    case SpecificType.GBSConv:
                    case SpecificType.GBSMono:
                        terminationTypeSpecific = TerminationTypeSpecific.RiserJTube;
                        break;
                    case SpecificType.SubseaWell:
                        // A subsea tie-in only gives the well template when the user locked the
                        // general termination type. An unlocked subsea tie-in falls through to the
                        // shore approach check, then to a flexible riser.
                        if (IsSubseaTieIn() && IsGeneralTerminationTypeLocked())
                        {
                            terminationTypeSpecific = TerminationTypeSpecific.SubseaTieInConnectorHub;
                        }
                        else if (IsShoreApproach())
                        {
                            terminationTypeSpecific = TerminationTypeSpecific.ShoreApproachShelvingBeach;
                        }
                        else
                        {
                            terminationTypeSpecific = TerminationTypeSpecific.RiserFlexibleLazyS;
                        }
                        break;
                    case SpecificType.ReinjectionWell:
                        // Reinjection wells always tie in at a connector hub, with no lock or
                        // shore approach check, unlike SubseaWell above.
                        terminationTypeSpecific = TerminationTypeSpecific.SubseaTieInConnectorHub;
                        break;
                }
            }
            // The chosen type is stored as its integer value in this component's
            // SubseaTerminationTypeSpecific property, the same value
            // CheckForAndAssignLegacyRiserType writes.
            _qPropTE["SubseaTerminationTypeSpecific"].Parse((int)terminationTypeSpecific);
        }

        private TerminationTypeSpecific CalculateDefaultTerminationTypeSpecificForASemiSubTieback()
        {
            TerminationTypeSpecific result;
            // The 400 m threshold is inclusive: exactly 400 m gives a steel catenary riser, 399 m
            // gives a flexible riser.
            if (RiserBaseWaterDepthM >= 400)
            {
                result = TerminationTypeSpecific.RiserSteelCatenary;
            }
            else
            {
                result = TerminationTypeSpecific.RiserFlexibleLazyS;
            }

            return result;
        }

        private void CheckForAndAssignLegacyRiserType()
        {
            // One-time migration: RiserType is removed afterwards, so later runs find no such item
            // and skip this block.
            if (_qPropTE.ItemExists("RiserType"))
            {
                QValue _qv = _qPropTE["RiserType"];
                TerminationTypeSpecific newRiserType = RiserTypes.MapLegacySubseaRiserType(_qv);
                _qPropTE["SubseaTerminationTypeSpecific"].Parse((int)newRiserType);
                // The legacy lock state is carried over, so a legacy riser type that was fixed
                // stays fixed under the new property.
                _qPropTE["SubseaTerminationTypeSpecific"].IsLocked = _qv.IsLocked;
                _qPropTE.RemoveProperty("RiserType");
            }
        }

        internal int CalculateNumberOfRiserUmbilicalBundles()
        {
            // Sums NumberOfUmbilicalBundles over the SubseaLink inbound links of the root; other
            // inbound component types are ignored, and no links give 0.
            return GetRootComponent().InboundLinks.OfType<SubseaLink>().Sum(link => link.NumberOfUmbilicalBundles);
        }

        private void AddRiserFlowlineDetails(QProperties terminationProperties, FlowlineFluidType riserFluidType, TerminationTypeGeneral generalTerminationType, TerminationTypeSpecific specificTerminationType, LinePipeLayVessel layVessel, bool riserBaseGasLift)
        {
            // Only riser terminations add rows. Every other general type leaves the riser
            // collections untouched.
            if (generalTerminationType == TerminationTypeGeneral.Riser)
            {
                // Each value is read in a fixed unit (OD, wall and cladding thickness in
                // millimetres, length in metres), so the rows hold the same numbers whatever units
                // the properties were entered in.
                double diameter = DiameterHandler.GetNominalSteelDiameterInches(terminationProperties["Diameter"]);
                int numberOfFlowlines = terminationProperties["NumberOfFlowlines"].ToInt();
                double od = terminationProperties["StandardOD"].ToDouble(QUnitID.Length_Millimetres);
                Material material = (Material)terminationProperties["Material"].ToInt();
                double length = terminationProperties["Length"].ToDouble(QUnitID.Length_Metres);
                double wallThickness = terminationProperties["WallThickness"].ToDouble(QUnitID.Length_Millimetres);
                double claddingThickness = terminationProperties["CladdingThickness"].ToDouble(QUnitID.Length_Millimetres);
                bool cathodicProtection = terminationProperties["CathodicProtection"].ToBoolean();
                bool coatingYN = terminationProperties["CoatingYN"].ToBoolean();
                InsulationSpecificType insulationSpecificType = (InsulationSpecificType)terminationProperties["InsulationSpecificType"].ToInt();

                // The same row goes into both collections, and only the second also records the
                // lay vessel. Both are cleared at the start of CalculateRiserPressureDrop, so each
                // pass rebuilds them rather than adding to the last pass's rows.
                _riserFlowlineDetails.Add(diameter, numberOfFlowlines, od, riserFluidType, material, length, wallThickness, claddingThickness, cathodicProtection, coatingYN, insulationSpecificType, specificTerminationType, riserBaseGasLift, terminationProperties);

                _riserFlowlineDetailsByLayVessel.Add(diameter, numberOfFlowlines, od, riserFluidType, material, length, wallThickness, claddingThickness, cathodicProtection, coatingYN, insulationSpecificType, specificTerminationType, riserBaseGasLift, terminationProperties, layVessel);
            }
        }

        internal LineDetailsCollection CalculateRiserUmbilicalControlTubeDetailsCollection()
        {
            // Each SubseaLink feeding the root adds two entries, its first and second control tube
            // groups, each as a size in millimetres converted with _prc3SF plus a count.
            LineDetailsCollection result = new LineDetailsCollection();

            foreach (SubseaLink link in GetRootComponent().InboundLinks.OfType<SubseaLink>())
            {
                QProperties linkProperties = link.Properties;

                int controlTubeNum = linkProperties["ControlTubeNumber"].ToInt();
                double controlTubeSize = linkProperties["ControlTubeSize"].ToDouble(_prc3SF, QUnitID.Length_Millimetres);
                int controlTubeNum2 = linkProperties["ControlTubeNumber2"].ToInt();
                double controlTubeSize2 = linkProperties["ControlTubeSize2"].ToDouble(_prc3SF, QUnitID.Length_Millimetres);

                // Both groups are added unconditionally, including groups whose count is zero.
                result.Add(controlTubeSize, controlTubeNum);
                result.Add(controlTubeSize2, controlTubeNum2);
            }

            return result;
        }

        internal LineDetailsCollection CalculateRiserUmbilicalChemicalTubeDetailsCollection()
        {
            // Mirrors the control tube method using the inhibitor chemical tube properties, again
            // two entries per link.
            LineDetailsCollection result = new LineDetailsCollection();

            foreach (SubseaLink link in GetRootComponent().InboundLinks.OfType<SubseaLink>())
            {
                QProperties linkProperties = link.Properties;

                int chemicalTubeNum = linkProperties["InhibitorChemicalTubeNumber"].ToInt();
                double chemicalTubeSize = linkProperties["InhibitorChemicalTubeSize"].ToDouble(_prc3SF, QUnitID.Length_Millimetres);
                int chemicalTubeNum2 = linkProperties["InhibitorChemicalTubeNumber2"].ToInt();
                double chemicalTubeSize2 = linkProperties["InhibitorChemicalTubeSize2"].ToDouble(_prc3SF, QUnitID.Length_Millimetres);

                result.Add(chemicalTubeSize, chemicalTubeNum);
                result.Add(chemicalTubeSize2, chemicalTubeNum2);
            }

            return result;
        }

        /// <summary>
        /// Returns a list of standard umbilical cables used by all links connected to the riser
        /// </summary>
        internal IEnumerable<PowerCablesInfo> CalculateRiserStandardPowerCables()
        {
            // Unlike the tube methods, this scans every SubseaLink in this component's subproject
            // and keeps those that CalculateIsLinkConnectedToRiser accepts and whose standard
            // cable set is Selected.
            List<PowerCablesInfo> standardCables = new List<PowerCablesInfo>();

            foreach (SubseaLink link in SubProject.SubComponents.OfType<SubseaLink>())
            {
                if (CalculateIsLinkConnectedToRiser(link) && link.StandardPowerCables.Selected)
                {
                    standardCables.Add(link.StandardPowerCables);
                }
            }

            return standardCables;
        }

        /// <summary>
        /// Returns a list of high load umbilical cables used by all links connected to the riser
        /// </summary>
        internal IEnumerable<PowerCablesInfo> CalculateRiserHighLoadPowerCables()
        {
            // Same filter as for standard cables, applied to each link's HighLoadPowerCables.
            List<PowerCablesInfo> highLoadCables = new List<PowerCablesInfo>();

            foreach (SubseaLink link in SubProject.SubComponents.OfType<SubseaLink>())
            {
                if (CalculateIsLinkConnectedToRiser(link) && link.HighLoadPowerCables.Selected)
                {
                    highLoadCables.Add(link.HighLoadPowerCables);
                }
            }

            return highLoadCables;
        }

        /// <summary>
        /// Returns the total number of electrical signal cables used by all links connected to the riser
        /// </summary>
        internal int CalculateNumberOfRiserElectricalSignalCables()
        {
            // Adds NumberOfElectricalSignalCables of each riser-connected SubseaLink in the
            // subproject; the result is 0 when none are connected.
            int result = 0;

            foreach (SubseaLink link in SubProject.SubComponents.OfType<SubseaLink>())
            {
                if (CalculateIsLinkConnectedToRiser(link))
                {
                    result += link.NumberOfElectricalSignalCables;
                }
            }

            return result;
        }

        /// <summary>
        /// Returns # of Optical Signal Cables (affect riser, # of optical cables to add for riser.)
        ///  An additional cable is required for every three individual cable within the control umbilical and no less than 2 shall be
        ///  supplied.
        /// </summary>
        internal int CalculateRiserOpticalSignalCableNumber()
        {
            // Total optical cables across the riser-connected links in this component's
            // subproject.
            int iNumberOfLinkOpticalSignalCables = SubProject
                .SubComponents
                .OfType<SubseaLink>()
                .Where(CalculateIsLinkConnectedToRiser)
                .Sum(link => link.OpticalSignalCableNumber);

            int iNumberOfOpticalRiserCables = 0;
            // No optical cables in the links means none on the riser; otherwise one riser cable
            // per three link cables with a floor of 2, e.g. 9 link cables give 9 / 3.0 = 3, and 3
            // give Max(2, 1) = 2.
            if (iNumberOfLinkOpticalSignalCables > 0)
                iNumberOfOpticalRiserCables = Math.Max(2, Maths.RoundUp(iNumberOfLinkOpticalSignalCables / 3.0));

            return iNumberOfOpticalRiserCables;
        }

        private void CalculateRiserPressureDrop()
        {
            // 1) Create the flowline specific riser flowline
            // 2) Update the pressures

            //clear the collections that will be filled with riser flowline sizing info 
            SubseaManifold _RootComponent = GetRootComponent();

            // Both collections are rebuilt from scratch on each call; AddRiserFlowlineDetails and
            // AddRiserBaseGasLiftRiser refill them below.
            _riserFlowlineDetails.Clear();
            _riserFlowlineDetailsByLayVessel.Clear();

            //Compute the default production fluid tie in point delivery temperature, overriding the default 
            //value for fluid type 1 using the previously computed value for its assigned group number.
            SetDefaultProductionFluidTieInPointDeliveryTemp();

            // Terminations must exist before the loop, as GetFlowlineTermination looks each one up
            // by link and flowline.
            CalculateFlowlineTerminationCollection();

            // Nested walk: every SubseaLink entering the root, then every SubseaFlowline in that
            // link's subproject.
            foreach (SubseaLink _SubseaLink in _RootComponent.InboundLinks.OfType<SubseaLink>())
            {
                //loop over all the flowlines
                foreach (SubseaFlowline _SubseaFlowline in ((QFieldDevComponent)_SubseaLink).SubProject.SubComponents.OfType<SubseaFlowline>())
                {
                    QProperties _SubseaFlowlineProperties = _SubseaFlowline.Properties;
                    FlowlineFluidType _ft = _SubseaFlowline.FlowlineFluidType;
                    // Filled by the fluid switch: PropInput names the pressure at the host end of
                    // the line, PropOutput its default counterpart.
                    string PropInput = "";
                    string PropOutput = "";

                    // Production and test service flow to the host; the other lines flow out to the wells.
                    switch (_ft)
                    {
                        case FlowlineFluidType.Production:
                        case FlowlineFluidType.TestService:
                            PropInput = "PressureOut";
                            PropOutput = "DefaultOutletPressure";
                            break;
                        case FlowlineFluidType.WaterInjection:
                        case FlowlineFluidType.GasInjection:
                        case FlowlineFluidType.GasLift:
                        case FlowlineFluidType.ChemicalInjection:
                            PropInput = "PressureIn";
                            PropOutput = "DefaultInletPressure";
                            break;
                        default:
                            // Any fluid type outside these six stops the whole calculation with an
                            // exception.
                            throw new ArgumentOutOfRangeException(_ft.ToString(), "Unknown flow type parameter in Subsea CalculateRiserPressureDrop");
                    }

                    QProperties _subseaFlowlineTerminationProperty = _SubseaFlowlineProperties;
                    // Fallback source for AddRiserFlowlineDetails when the flowline has no
                    // termination: a clone of the flowline's properties rather than the live bag,
                    // whose pressures are overwritten below.
                    QProperties _propfluidTypes = (QProperties)_subseaFlowlineTerminationProperty.Clone();

                    string _subseaFlowlineComponentName = (_SubseaFlowline as QFieldDevComponent).Name;
                    FlowlineFluidType _riserFlowlineFluidType = _SubseaFlowline.FlowlineFluidType;

                    CalculateTieInPointPressureBara(_riserFlowlineFluidType);

                    double _dPressure = 0d;

                    TerminationTypeGeneral _eTerminationTypeGeneral;
                    TerminationTypeSpecific _eTerminationTypeSpecific;

                    // Matched by link ID and flowline ID against the root's termination
                    // collection; null when the collection is missing or nothing matches.
                    SubseaFlowlineTermination _subseaFlowlineTermination = GetFlowlineTermination(_SubseaLink.ID, _SubseaFlowline.ID);

                    if (_subseaFlowlineTermination != null)
                    {
                        // Calculated here, before its EndPressureBara and type properties are
                        // read, so they reflect the current inputs.
                        _subseaFlowlineTermination.Calculate();
                        _propfluidTypes = _subseaFlowlineTermination.Properties;

                        _dPressure = _subseaFlowlineTermination.EndPressureBara;
                        _eTerminationTypeGeneral = (TerminationTypeGeneral) _propfluidTypes["GeneralTerminationType"].ToInt();
                        _eTerminationTypeSpecific = (TerminationTypeSpecific) _propfluidTypes["SpecificTerminationType"].ToInt();
                    }
                    else
                    {
                        // Without a termination the types come from the root's general setting and
                        // this component's specific setting, and _dPressure stays 0, so both
                        // pressure properties below are set to 0 bara.
                        _eTerminationTypeGeneral = (TerminationTypeGeneral) RootComponentGeneralTermination.ToInt();
                        _eTerminationTypeSpecific = SubseaTerminationTypeSpecific;
                    }

                    // Only riser general types add rows; the false flag marks an ordinary line
                    // rather than the riser base gas lift line.
                    AddRiserFlowlineDetails(_propfluidTypes, _riserFlowlineFluidType, _eTerminationTypeGeneral, _eTerminationTypeSpecific, 
                        _SubseaLink.FlowlineLayVessel, false);

                    // Input and default pressures get the same end pressure; only the default one
                    // is unlocked first, and the input keeps its lock state.
                    _SubseaFlowlineProperties[PropOutput].IsLocked = false;
                    _SubseaFlowlineProperties[PropInput].Parse(_dPressure, QUnitID.Pressure_Bars_absolute);
                    _SubseaFlowlineProperties[PropOutput].Parse(_dPressure, QUnitID.Pressure_Bars_absolute);

                    int iNumberOfFlowlines = 0;

                    // The count comes from the component name: production and both injection lines
                    // always count 1, the optional lines count 1 only when the link has that
                    // service and 0 otherwise; any other name throws.
                    switch (_subseaFlowlineComponentName)
                    {
                        case "ProductionFlowline":
                        case "WaterInjectionFlowline":
                        case "GasInjectionFlowline":
                            iNumberOfFlowlines = 1;
                            break;
                        case "TestServiceFlowline":
                            if (_SubseaLink.HasATestServiceLine)
                                iNumberOfFlowlines = 1;
                            break;
                        case "GasLiftFlowline":
                            if (_SubseaLink.HasAGasLiftLine)
                                iNumberOfFlowlines = 1;
                            break;
                        case "ChemicalInjectionFlowline":
                            if (_SubseaLink.HasAChemicalInjectionLine)
                                iNumberOfFlowlines = 1;
                            break;
                        default:
                            throw new ArgumentOutOfRangeException(_SubseaFlowline.Name, "Unhandled flowline name in Subsea.CalculateRiserPressureDrop()");
                    }

                    _SubseaFlowline.NumberOfFlowlines = iNumberOfFlowlines;

                    // Sizing runs after NumberOfFlowlines and the pressures are set, so it works
                    // from this pass's values.
                    _SubseaFlowline.CalculateFlowlineSize();
                    // The tie-in point takes the outlet temperature this sizing works out.
                    CalculateMaxProductionFluidTieInPointDeliveryTemp(_subseaFlowlineTerminationProperty, _propfluidTypes, _subseaFlowlineComponentName);

                    // Only the production flowline triggers the link's service selection update,
                    // and only after the production line has been sized.
                    if (_SubseaFlowline.Name == "ProductionFlowline")
                    {
                        _SubseaLink.CalculateImpactOnFlowlinesOfServiceSelection();
                    }
                }
            }

            // The riser base gas lift row is added last, after the rows of every link.
            AddRiserBaseGasLiftRiser();
        }

        private void CalculateFlowlineTerminationCollection()
        {
            // This must be run **before** SubseaManifold.CalculateFlowlineTerminations(), as the daisy-chained injection flowlines
            // needs to be appropriately sized as being "Daisy-Chained".
            CalculateNewDaisyChainInjectionFlowlinesToRootNode();

            GetRootComponent().CalculateFlowlineTerminations();
        }

        /// <summary>
        /// Sizes the water and gas injection flowlines of daisy-chained links connected to the root node
        /// </summary>
        private void CalculateNewDaisyChainInjectionFlowlinesToRootNode()
        {
            // Only runs when a new configuration is flagged; otherwise no injection flowline is
            // resized here.
            if (_isNewConfigurationRequired )
            {
                foreach (SubseaLink _link in GetRootComponent().InboundLinks.OfType<SubseaLink>())
                {
                    if (_link.IsDaisyChained)
                    {
                        foreach (SubseaFlowline _SubseaFlowline in
                            _link.SubProject.SubComponents.OfType<SubseaFlowline>())
                        {
                            if (_SubseaFlowline.FlowlineFluidType == FlowlineFluidType.WaterInjection ||
                                _SubseaFlowline.FlowlineFluidType == FlowlineFluidType.GasInjection)
                            {
                                _SubseaFlowline.CalculateFlowlineSize();
                            }
                        }
                    }
                }
            }
        }

        private SubseaFlowlineTerminationCollection GetFlowlineTerminationCollection()
        {
            // Delegates to the root manifold, so every termination lookup goes through the root's
            // collection.
            return GetRootComponent().GetFlowlineTerminationCollection();
        }

        private SubseaFlowlineTermination GetFlowlineTermination(string associatedLinkGuid, string associatedFlowlineGuid)
        {
            SubseaFlowlineTerminationCollection collection = GetFlowlineTerminationCollection();

            // Linear search over the collection's termination subcomponents; the first match on
            // both IDs wins.
            if (collection != null)
            {
                foreach (SubseaFlowlineTermination _subseaFlowlineTermination in collection.SubProject.SubComponents.OfType<SubseaFlowlineTermination>())
                {
                    if (_subseaFlowlineTermination.AssociatedLinkGuid == associatedLinkGuid &&
                        _subseaFlowlineTermination.AssociatedFlowlineGuid == associatedFlowlineGuid)
                    {
                        return _subseaFlowlineTermination;
                    }
                }
            }

            return null;
        }

        private void AddRiserBaseGasLiftRiser()
        {
            SubseaManifold manifold = GetRootComponent();

            // Needs riser base gas lift enabled and at least one inbound link, since the lay
            // vessel is taken from InboundLinks[0].
            if (manifold.RiserBaseGasLift && manifold.InboundLinks.Count > 0)
            {
                // The gas lift riser has no real link or flowline, so its termination is stored
                // under fixed pseudo IDs; the collection must hold it whenever this branch runs,
                // as the result is used straight away.
                SubseaFlowlineTermination _subseaFlowlineTermination = GetFlowlineTermination("PseudoRbglLinkId", "PseudoRbglFlowlineId");

                _subseaFlowlineTermination.Calculate();
                QProperties properties = _subseaFlowlineTermination.Properties;

                TerminationTypeGeneral terminationTypeGeneral = (TerminationTypeGeneral)properties["GeneralTerminationType"].ToInt();
                TerminationTypeSpecific terminationTypeSpecific = (TerminationTypeSpecific)properties["SpecificTerminationType"].ToInt();

                //use the laying vessel selected for the the first link connected to the riser
                LinePipeLayVessel layVessel = ((SubseaLink)manifold.InboundLinks[0]).FlowlineLayVessel;
                // The true flag marks this row as the riser base gas lift line.
                AddRiserFlowlineDetails(properties, FlowlineFluidType.GasLift, terminationTypeGeneral, terminationTypeSpecific, layVessel, true);
            }
        }

        private void CalculateRiserComponent()
        {
            // GetRiser's result is calculated only if it implements IQTechnicalEngine; otherwise
            // nothing happens.
            IQTechnicalEngine riser = GetRiser() as IQTechnicalEngine;
            if (riser != null)
            {
                riser.Calculate();
            }
        }

        private QValueList CalculateUmbilicalLayVessel()
        {
            // The UmbilicalLayVessel value is overwritten with the chosen default on every call
            // and returned wrapped in a QValueList.
            QValue Qval = _qPropTE["UmbilicalLayVessel"];
            LinePipeLayVessel _umblayvess = LinePipeLayVessel.SLay;
            // The pipe lay vessel (S-lay, the default pipe lay vessel) is preferred. The reel lay
            // vessel, which lays umbilicals off its reel, is used only when the pipe vessel is not
            // among the valid UI choices.
            if (!OffshoreInstallationTechnical.UIValidLayVessels().Contains(LinePipeLayVessel.SLay))
            {
                _umblayvess = LinePipeLayVessel.ReelShipSteel;
            }
            Qval.Parse((int)_umblayvess);

            return new QValueList(Qval);
        }

        private QValueList CalculateElectricalSignalCables()
        {
            QValue Qval = _qPropTE["ElectricalSignalCablesSelected"];
            // Electrical signal cables default to selected; the value is overwritten on every
            // call.
            Qval.Parse(true);
            return new QValueList(new QValue[] { Qval });
        }


        private QValueList CalculateOpticalSignalCablesSelected()
        {
            QValue Qval = _qPropTE["OpticalSignalCablesSelected"];
            // Optical signal cables default to not selected, the opposite of the electrical
            // default.
            Qval.Parse(false);
            return new QValueList(Qval);
        }

        private void CalculateEquipment()
        {
            // CalculateMeOnly is called on each equipment subcomponent, in subproject order.
            foreach (SubseaEquipment _subequi in SubProject.SubComponents.OfType<SubseaEquipment>())
            {
                (_subequi as QFieldDevComponent).CalculateMeOnly();
            }
        }

        private void CalculateInstallation()
        {
            // An existing installation subcomponent gets its legacy array data migrated; a missing
            // one is created and added, so after this block one exists either way.
            SubseaInstallation subseaInstallation = InstallationSubComponent;

            if (subseaInstallation != null)
            {
                ConvertLegacyInstallationArraysToQValues();
            }
            else //otherwise define the installation subcomponent and simply use it later
            {
                ISubseaInstallationAdapter _installationSubComponentAtRoot = new SubseaInstallationAdapter(this);
                subseaInstallation = new SubseaInstallation("SubseaInstallation", _installationSubComponentAtRoot);
                SubProject.AddComponent(subseaInstallation);
            }

            // Calculated before AddInstallationToTheNetwork links it into the network.
            subseaInstallation.CalculateMeOnly();

            AddInstallationToTheNetwork();
        }

        /// <summary>
        /// Installation must be added in network for installation material element to work in vessel strategy
        /// </summary>
        private void AddInstallationToTheNetwork()
        {
            bool alreadyExists = false;

            QFieldDevComponent root = GetRootComponent();
            QFieldDevComponent subseaInstallation = InstallationSubComponent;

            // Any SubseaInstallation among the root's outbound links counts as already linked,
            // even a different instance, so a call creates at most one link.
            foreach (QFieldDevComponent _comp in root.OutboundLinks)
            {
                if (_comp is SubseaInstallation)
                {
                    alreadyExists = true;
                    break;
                }
            }

            if (!alreadyExists)
            {
                SubProject.CreateLink(root, subseaInstallation);
            }
        }

        private void LockInstallationDurationToValue(QValue qval, double duration_days)
        {
            // Sets the duration in days and locks it, so the migrated figure is held as a fixed
            // value.
            qval.Parse(duration_days, QUnitID.Time_Days);
            qval.IsLocked = true;
        }

        private void MigratePre97VesselDurations(SubseaInstallationSubComponent vesselType, string legacyArray, string legacyVesselTotalDurationName, string newCostValueName)
        {
            // Migration runs only for a vessel whose legacy total duration exists and is locked;
            // unlocked legacy totals are left in place.
            if (_qPropTE.ItemExists(legacyVesselTotalDurationName) && _qPropTE[legacyVesselTotalDurationName].IsLocked)
            {
                double[] _contentarray = (double[])_qPropTE[legacyArray].ToArray();
                double[] _nums = CheckForLegacyArray(_contentarray);
                // Durations go only to a vessel that GetVessel returns as an IQTechnicalEngine;
                // the cost value step below runs either way.
                if (InstallationSubComponent.GetVessel(vesselType) is IQTechnicalEngine vesselTechnical)
                {
                    QProperties vesselProperties = vesselTechnical.Properties;
                    // Positions 6 and 10 to 13 are not copied, and index 14 is read, so _nums
                    // needs at least 15 entries.
                    LockInstallationDurationToValue(vesselProperties["Template"], _nums[0]);
                    LockInstallationDurationToValue(vesselProperties["Satellite"], _nums[1]);
                    LockInstallationDurationToValue(vesselProperties["Cluster"], _nums[2]);
                    LockInstallationDurationToValue(vesselProperties["Manifold"], _nums[3]);
                    LockInstallationDurationToValue(vesselProperties["Riser"], _nums[4]);
                    LockInstallationDurationToValue(vesselProperties["Flowline"], _nums[5]);
                    LockInstallationDurationToValue(vesselProperties["Umbilical"], _nums[7]);
                    LockInstallationDurationToValue(vesselProperties["Trenching"], _nums[8]);
                    LockInstallationDurationToValue(vesselProperties["Surveying"], _nums[9]);
                    LockInstallationDurationToValue(vesselProperties["MobDemob"], _nums[14]);
                }

                QCostValue newCostValue = _qcvalRoot.ReturnQCostValue(newCostValueName);
                // A locked cost quantity equal to the old total under Maths.Equal is unlocked; a
                // different locked quantity stays locked.
                if (newCostValue.LockQuantity)
                {
                    var oldDuration = _qPropTE[legacyVesselTotalDurationName].ToDouble(QUnitID.Time_Days);
                    var newDuration = newCostValue.Quantity;
                    if (Maths.Equal(oldDuration, newDuration))
                    {
                        newCostValue.LockQuantity = false;
                    }
                }

                // Removing the legacy total makes the migration one-time for this vessel, since
                // the ItemExists check fails on later runs.
                _qPropTE.RemoveProperty(legacyVesselTotalDurationName);
            }
        }

        private void ConvertLegacyInstallationArraysToQValues()
        {
            // Each call pairs a vessel with its legacy array name, its legacy total property and
            // its cost value name.
            MigratePre97VesselDurations(SubseaInstallationSubComponent.DiverSupportVessel, "DSVArray", "DSV", "DSVTieIns");
            MigratePre97VesselDurations(SubseaInstallationSubComponent.SubseaConstructionVessel, "SSCVArray", "SSCV", "SSCV");
            MigratePre97VesselDurations(SubseaInstallationSubComponent.SubseaDiverVessel, "SSDVArray", "SSDV", "SSDV");

            // The stored LayVessel choice selects both the installation lay vessel and its cost
            // value name through the LayVessels and LayVesselCostValues lookups.
            LinePipeLayVessel _installationvessel = (LinePipeLayVessel)_qPropTE["LayVessel"].ToInt();
            MigratePre97VesselDurations(SubseaInstallation.LayVessels[_installationvessel], "LaybargeArray", "Laybarge", LayVesselCostValues[_installationvessel]);
            MigratePre97VesselDurations(SubseaInstallationSubComponent.TrenchingVessel, "TrenchArray", "Trench", "Trench");
            MigratePre97VesselDurations(SubseaInstallationSubComponent.SurveyVessel, "SurveyArray", "Surveying", "Surveying");
        }
    }
}
