/*
 * Supplies the Subsea component's cost factors, persisted annotations, sub-component factory, link
 * rules, subsea queries and schedule activities. Shore approach materials and onshore construction
 * costs take a single-line cost from the cost database and scale it by a factor chosen from the
 * number of flowlines reaching that approach type. Annotations are kept in an in-memory list and
 * are written to and read back from indexed technical properties plus a NumberOfAnnotations count,
 * so PersistAnnotations and ReadAnnotations must use the same names. The IComponentSubsea members
 * answer well counts, flows and pressures from the technical properties, the flowline termination
 * collection and the sub-project's items, links and manifolds. Schedule activities are built in a
 * fixed order because each new activity's link is made from the ones already added.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical.Calculations;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component.Licensing;
using RalnoTo.Questor.Domain.Component.Metrics;
using RalnoTo.Questor.Offshore;
using RalnoTo.Questor.QuestorShared;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace RalnoTo.Questor.Domain.Component
{
    public partial class Subsea : QFieldDevComponent, IQTechnicalEngine, IQCostEngine, IContainerComponent, IComponentGasLift, IComponentSubsea,
        IComponentMetricsSectionProvider, IScheduleComponent, ILicensedComponent, IVersionCompatibilityMissingQValue,
        IQDecommDefaultCostEngine, IRecalculable, ISubComponentCostSheetHost
    {
        #region Shore Approach Calculations

        /// <summary>
        /// Scales the single-line materials cost for the given approach type by a multi-line
        /// factor. The factor comes from how many flowlines end at that approach type, looked up
        /// against a table of flowline counts.
        /// </summary>
        private double CalculateCostOnlyShoreApproachMaterials(TerminationTypeSpecific shoreApproachType)
        {
            // Cost of shore approach materials for multiple lines comes from a lookup table
            var nLinesReference = new[] { 1, 3, 6, 7 };
            // Read in pairs by position with nLinesReference, so both arrays must keep the same
            // length and order: counts 1, 3, 6 and 7 pair with factors 1, 1.05, 1.12 and 1.17.
            var approachReference = new[] { 1, 1.05, 1.12, 1.17 };

            var nLines = CalculateNumberOfFlowlinesToShoreApproachType(shoreApproachType);
            // Lookup.NextLargest chooses the factor for nLines from the paired arrays above.
            var approachMat = Lookup.NextLargest(nLinesReference, approachReference, nLines);
            // Worked example: a single-line cost of 100 with a factor of 1.12 gives 112.
            return GetShoreApproachMaterialsCost(shoreApproachType) * approachMat;
        }

        /// <summary>
        /// Returns the single-line materials cost for one approach type. The table column depends
        /// on the approach type, and the row is found from the largest flowline diameter, in
        /// inches, that reaches that approach type.
        /// </summary>
        private double GetShoreApproachMaterialsCost(TerminationTypeSpecific shoreApproachType)
        {
            // Single line shore approach materials cost comes from a lookup table keyed on the flowline diameter
            var dmmt = CalculateFlowlineMaxDiamInchToShoreApproachType(shoreApproachType);

            // Only the three shore approach types have a materials column. Any other
            // TerminationTypeSpecific throws, so callers must pass one of these three.
            var dataItem = shoreApproachType switch
            {
                TerminationTypeSpecific.ShoreApproachShelvingBeach => tblMatShoreApproach.ShoreApproachMaterialsBeachApproach,
                TerminationTypeSpecific.ShoreApproachCliffSeaWall => tblMatShoreApproach.ShoreApproachMaterialsHighCliffSeawallApproach,
                TerminationTypeSpecific.ShoreApproachFjord => tblMatShoreApproach.ShoreApproachMaterialsFjordApproach,
                _ => throw new ArgumentOutOfRangeException(nameof(shoreApproachType), shoreApproachType, "Unhandled shore approach type"),
            };

            // The row key is dmmt in inches, and the chosen column is read as a dimensionless cost
            // value.
            return CostDatabase.GetItemFromTable(DataItem.ShoreApproachMaterials, dmmt, tblMatShoreApproach.ShoreApproachMaterialsEightInchLine, QUnitID.Length_Inches, dataItem, QUnitID.Dimensionless_Dimensionless);
        }

        /// <summary>
        /// Each approach type has its own cost entry with the common CostCalculationArgs signature.
        /// Here the approach type is fixed by the method itself and the args value does not affect
        /// the result.
        /// </summary>
        private double CalculateCostOnlyShoreApproachOnConstrShelvingBeach(CostCalculationArgs args)
        {
            // Fixed to the shelving beach approach.
            return CalculateCostOnlyShoreApproachOnshoreConstruction(TerminationTypeSpecific.ShoreApproachShelvingBeach);
        }

        private double CalculateCostOnlyShoreApproachOnConstrCliffSeaWall(CostCalculationArgs args)
        {
            // Fixed to the cliff or sea wall approach.
            return CalculateCostOnlyShoreApproachOnshoreConstruction(TerminationTypeSpecific.ShoreApproachCliffSeaWall);
        }

        private double CalculateCostOnlyShoreApproachOnConstrFjord(CostCalculationArgs args)
        {
            // Fixed to the fjord approach.
            return CalculateCostOnlyShoreApproachOnshoreConstruction(TerminationTypeSpecific.ShoreApproachFjord);
        }

        /// <summary>
        /// Follows the same pattern as the materials cost but uses its own factor table. The
        /// flowline count for the approach type picks a factor, which then multiplies the
        /// single-line onshore construction cost.
        /// </summary>
        private double CalculateCostOnlyShoreApproachOnshoreConstruction(TerminationTypeSpecific shoreApproachType)
        {
            // Cost of shore approach construction for multiple lines comes from a lookup table
            var nLinesReference = new[] { 1, 3, 6, 7 };
            // Paired by position with nLinesReference: counts 1, 3, 6 and 7 pair with factors 1,
            // 1.1, 1.15 and 1.2. For example, a base cost of 200 with factor 1.15 gives 230.
            var approachReference = new[] { 1, 1.1, 1.15, 1.2 };

            var nLines = CalculateNumberOfFlowlinesToShoreApproachType(shoreApproachType);
            var approachConstr = Lookup.NextLargest(nLinesReference, approachReference, nLines);
            return GetShoreApproachOnshoreConstructionCost(shoreApproachType) * approachConstr;
        }

        /// <summary>
        /// Unlike the materials cost, this is a single database item for each approach type, with
        /// no diameter lookup.
        /// </summary>
        private double GetShoreApproachOnshoreConstructionCost(TerminationTypeSpecific terminationTypeSpecific)
        {
            // Only the three shore approach types are mapped. Any other value throws
            // ArgumentOutOfRangeException.
            var dataItem = terminationTypeSpecific switch
            {
                TerminationTypeSpecific.ShoreApproachShelvingBeach => DataItem.ShoreApproachOnshoreConstructionBeach,
                TerminationTypeSpecific.ShoreApproachCliffSeaWall => DataItem.ShoreApproachOnshoreConstructionCliffSeawall,
                TerminationTypeSpecific.ShoreApproachFjord => DataItem.ShoreApproachOnshoreConstructionFjord,
                _ => throw new ArgumentOutOfRangeException(nameof(terminationTypeSpecific), terminationTypeSpecific, "Unhandled shore approach termination type."),
            };
            return CostDatabase.GetItem(dataItem, QUnitID.Dimensionless_Dimensionless);
        }
        #endregion

        #region Distribution and Taxes, Fees and Insurance

        /// <summary>
        /// The freight, certification and insurance percentages are read straight from the cost
        /// database and do not depend on the args value.
        /// </summary>
        private double CalculateCostPercentageEquipmentFreight(CostCalculationArgs args)
        {
            return CostDatabase.GetItem(DataItem.EquipFreight);
        }

        private double CalculateCostPercentageMaterialFreight(CostCalculationArgs args)
        {
            return CostDatabase.GetItem(DataItem.MaterialFreight);
        }

        private double CalculateCostPercentageCertification(CostCalculationArgs args)
        {
            return CostDatabase.GetItem(DataItem.EquipCertification);
        }

        private double CalculateCostPercentageInsurance(CostCalculationArgs args)
        {
            return CostDatabase.GetItem(DataItem.InsuranceAndBond);
        }

        private double CalculateCostPercentageContingency(CostCalculationArgs args)
        {
            // Contingency is worked out by the ProjectContingency object against the cost database
            // rather than read as a plain item.
            return ProjectContingency().Calculate(CostDatabase, DataItem.ProjectContingency);
        }

        #endregion

        #region IComponentDef Interface

        /// <summary>
        /// Reads and writes through defaultDecommEngine. Calculate creates that engine on first use
        /// if it is still null.
        /// </summary>
        QCostValue IQDecommDefaultCostEngine.RootCostValue
        {
            get => defaultDecommEngine.DecommCosts;
            set => defaultDecommEngine.DecommCosts = value;
        }

        /// <summary>
        /// The adapter and the engine are created only if they are still null, so earlier
        /// decommissioning costs held by the engine are kept between calls. The adapter is assigned
        /// again on every call before the engine calculates.
        /// </summary>
        void IQDecommDefaultCostEngine.Calculate()
        {
            _DecommAdapter ??= new DecommissionDefaultAdapter();
            defaultDecommEngine ??= new Decommission(Name, true, true, false, false, true, false, false);
            defaultDecommEngine.Adapter = _DecommAdapter;
            defaultDecommEngine.CostEngineCalculate();
        }

        #endregion IComponentDef Interface

        #region Annotations

        /// <summary>
        /// Writes the in-memory annotation list into technical properties named AnnotationText,
        /// AnnotationXPosition and AnnotationYPosition with indices 0, 1, 2 and so on. The number
        /// written is stored in NumberOfAnnotations, which ReadAnnotations uses to read them back.
        /// </summary>
        public void PersistAnnotations()
        {
            // Old indexed properties are removed first. Otherwise a shorter list would leave stale
            // entries behind: going from 3 annotations to 1 would leave AnnotationText1 and
            // AnnotationText2 in place.
            ClearAnnotationProperties();
            var i = 0;

            foreach (SubseaAnnotation a in _annotationList)
            {
                var aText = _qPropTE.CreateProperty("AnnotationText" + i, QValueType.Text);
                var aXPos = _qPropTE.CreateProperty("AnnotationXPosition" + i, QValueType.Integer);
                var aYPos = _qPropTE.CreateProperty("AnnotationYPosition" + i, QValueType.Integer);

                // The text is escaped before it is stored, so that any angle brackets in it are
                // saved as plain text.
                aText.Parse(EscapeAnnotationXml(a.Text));
                aXPos.Parse(a.XPosition);
                aYPos.Parse(a.YPosition);

                i++;
            }

            // After the loop, i equals the number of annotations written, and it is 0 when the
            // list is empty.
            _qPropTE["NumberOfAnnotations"].Parse(i);
        }

        public void AddAnnotation(string text, int xPosition, int yPosition)
        {
            var newAnnotation = new SubseaAnnotation(text, xPosition, yPosition);
            // Changes only the in-memory list. Nothing is saved until PersistAnnotations runs.
            _annotationList.Add(newAnnotation);
        }

        public void ClearAnnotationList()
        {
            _annotationList.Clear();
        }

        /// <summary>
        /// Exposes the live list itself, so callers that change it change what PersistAnnotations
        /// will write.
        /// </summary>
        public ArrayList AnnotationList => _annotationList;

        /// <summary>
        /// Removes every property whose name contains one of the three annotation prefixes,
        /// whatever its index.
        /// </summary>
        private void ClearAnnotationProperties()
        {
            foreach (QValue property in _qPropTE)
            {
                if (property.Name.Contains("AnnotationText") ||
                    property.Name.Contains("AnnotationXPosition") ||
                    property.Name.Contains("AnnotationYPosition"))
                {
                    _qPropTE.RemoveProperty(property.Name);
                }
            }
        }

        /// <summary>
        /// Rebuilds the in-memory list from the indexed properties, in the reverse of
        /// PersistAnnotations.
        /// </summary>
        private void ReadAnnotations()
        {
            // The list is cleared first so that reading twice does not duplicate the annotations.
            ClearAnnotationList();

            // The stored count sets how many indexed property triples are read. When it is 0, the
            // list stays empty.
            var NumberOfAnnotations = _qPropTE["NumberOfAnnotations"].ToInt();

            for (var i = 0; i < NumberOfAnnotations; i++)
            {
                // The text is unescaped on reading to undo EscapeAnnotationXml. For example,
                // "a&lt;b&gt;" comes back as "a<b>".
                var text = UnescapeAnnotationXml(_qPropTE["AnnotationText" + i].ToString());
                var xPosition = _qPropTE["AnnotationXPosition" + i].ToInt();
                var yPosition = _qPropTE["AnnotationYPosition" + i].ToInt();
                var newAnnotation = new SubseaAnnotation(text, xPosition, yPosition);

                _annotationList.Add(newAnnotation);
            }
        }

        /// <summary>
        /// User-entered text may contain some XML characters, i.e. "<Signature>", that would screw up the persistent XML file.
        /// We need to "Escape" these special XML characters so that they appear in the XML file format safely as plain text.
        /// </summary>
        private static string EscapeAnnotationXml(string text)
        {
            // Only angle brackets are replaced: "<Signature>" becomes "&lt;Signature&gt;".
            return text.Replace("<", "&lt;").Replace(">", "&gt;");
        }

        private static string UnescapeAnnotationXml(string xmlText)
        {
            // This reverses EscapeAnnotationXml in the same two replacements.
            return xmlText.Replace("&lt;", "<").Replace("&gt;", ">");
        }

        #endregion Annotations

        #region IContainerComponent

        /// <summary>
        /// The layout a new subsea starts from: generated from its inputs now (the root at least),
        /// and again at its first calculation, when the wells are known.
        /// </summary>
        void IContainerComponent.CreateConfiguration()
        {
            // The layout is generated from the subsea's outbound link. The flag then asks for it
            // to be generated again at the next calculation.
            _subseaConfiguration.GenerateNewConfiguration(SubseaOutboundLink());
            _isNewConfigurationRequired = true;
        }

        /// <summary>
        /// Maps a SpecificType value to a new sub-component and its adapter. Most adapters are
        /// given this component, but the equipment adapter is given the technical property
        /// collection. Because the default case throws, the method never returns null.
        /// </summary>
        QFieldDevSubComponent IContainerComponent.CreateSubComponent(int subComponentType, string name)
        {
            QFieldDevSubComponent subComponentProxy = null;
            switch (subComponentType)
            {
                case (int)SpecificType.SubseaItem:
                    var itemAdapter = new SubseaItemAdapter(this);
                    subComponentProxy = new SubseaItem(name, itemAdapter);
                    break;

                case (int)SpecificType.SubseaEquipment:
                    var eqpmntAdapter = new SubseaEquipmentAdapter(_qPropTE);
                    subComponentProxy = new SubseaEquipment(name, eqpmntAdapter);
                    break;

                case (int)SpecificType.SubseaSimpleNode:
                    var simpleNodeAdapter = new SubseaSimpleNodeAdapter(this);
                    subComponentProxy = new SubseaSimpleNode(name, simpleNodeAdapter);
                    break;

                case (int)SpecificType.SubseaLink:
                    var lnkAdapter = new SubseaLinkAdapter(this);
                    subComponentProxy = new SubseaLink(name, lnkAdapter);
                    break;

                case (int)SpecificType.SubseaManifold:
                    // Tie-back and commingling manifolds use the same class and adapter; the
                    // manifold sets its own SpecificType from its tie-back type.
                    var manifoldAdapter = new SubseaManifoldAdapter(this);
                    subComponentProxy = new SubseaManifold(name, manifoldAdapter);
                    break;

                case (int)SpecificType.SubseaRiser:
                    var riserAdapter = new SubseaRiserAdapter(this);
                    subComponentProxy = new SubseaRiser(name, riserAdapter);
                    break;

                case (int)SpecificType.SubseaInstallation:
                    var installationAdapter = new SubseaInstallationAdapter(this);
                    subComponentProxy = new SubseaInstallation(name, installationAdapter);
                    break;

                default:
                    // An unknown type is reported with its numeric value as the parameter name.
                    throw new ArgumentOutOfRangeException(subComponentType.ToString(), "Unhandled subcomponent type in Subsea IContainerComponent.CreateSubComponent");
            }
            return subComponentProxy;
        }

        void IContainerComponent.RemoveInvalidSubComponentProxies()
        {
            // Passes the SpecificType enum so that the base class can check the proxies against
            // the sub-component types this container knows.
            RemoveInvalidSubComponentProxies(typeof(SpecificType));
        }

        /// <summary>
        /// Nothing is done when the sub-project has been calculated.
        /// </summary>
        void IContainerComponent.SubProjectCalculatedHandler(QFieldDevComponent[] subComponents)
        {
        }

        #endregion IContainerComponent

        #region QFieldDevComponent

        /// <summary>
        /// Override the inherited QFieldDevComponent.ComponentLocation (which defaults to ComponentLocationType.Unknown)
        /// and return the appropriate ComponentLocationType value for this component.
        /// </summary>
        public override ComponentLocationType ComponentLocation => ComponentLocationType.LocationTypeOffshore;

        /// <summary>
        /// Decides whether a link to the given component is allowed. An outbound link is checked
        /// only while there are no outbound links yet, so at most one outbound link can be valid.
        /// Inbound links are always checked. For example, a first outbound link to TOPSIDES is
        /// valid, but a second outbound link to a SINK is refused because the count is already 1.
        /// </summary>
        protected override bool ValidateLink(QFieldDevComponent component, LinkDirection direction)
        {
            bool validLink = false;

            // When outbound links already exist and the direction is OUTPUT, the switch is skipped
            // and the method returns false.
            if (base.OutboundLinks.Count == 0 || (direction == LinkDirection.INPUT))
            {
                switch (component.ComponentType)
                {
                    case ComponentType.PIPELINE:
                        // This branch is only reached for an inbound pipeline or when there are no
                        // outbound links yet. Either way a pipeline is valid only as the first
                        // outbound link.
                        if (base.OutboundLinks.Count > 0)
                            return false;

                        if (direction == LinkDirection.OUTPUT)
                            validLink = true;
                        break;

                    case ComponentType.DRILLING:
                        // Drilling (whose wells the subsea items carry) is the only component
                        // accepted as an inbound link. Sinks, offshore sources (a gas field's gas
                        // line), landfalls, topsides and user-defined components are accepted only
                        // as outbound links.
                        if (direction == LinkDirection.INPUT)
                            validLink = true;
                        break;

                    case ComponentType.SINK:
                    case ComponentType.SOURCE:
                    case ComponentType.LANDFALL:
                        if (direction == LinkDirection.OUTPUT)
                            validLink = true;
                        break;

                    case ComponentType.TOPSIDES:
                    case ComponentType.USERDEFINED:
                        if (direction == LinkDirection.OUTPUT)
                            validLink = true;
                        break;

                    // Above are the only explicitly valid inbound and outbound links
                    default:
                        break;
                }
            }

            return validLink;
        }

        #endregion QFieldDevComponent

        #region IComponentSubsea

        double IComponentSubsea.WaterDepthM()
        {
            // Water depth is always returned in metres, whatever unit it was entered in.
            return (this as IQTechnicalEngine).Properties["WaterDepth"].ToDouble(QUnitID.Length_Metres);
        }

        QValue IComponentSubsea.QWellsProduction()
        {
            return (this as IQTechnicalEngine).Properties["ProductionWells"];
        }

        QValue IComponentSubsea.QWellsGasInjection()
        {
            return (this as IQTechnicalEngine).Properties["GasInjectionWells"];
        }

        QValue IComponentSubsea.QWellsWaterInjection()
        {
            return (this as IQTechnicalEngine).Properties["WaterInjectionWells"];
        }

        /// <summary>
        /// The stored ProtectedConfiguration property is the source of truth for both reading and
        /// writing.
        /// </summary>
        bool IComponentSubsea.IsConfigurationProtected
        {
            get => _qPropTE["ProtectedConfiguration"].ToBoolean();
            set
            {
                var protectedConfiguration = _qPropTE["ProtectedConfiguration"];
                // The lock is lifted before parsing and then set again from the stored value.
                // Afterwards the property is locked exactly when the configuration is protected.
                protectedConfiguration.IsLocked = false;
                protectedConfiguration.Parse(value);
                bool isLocked = protectedConfiguration.ToBoolean();
                protectedConfiguration.IsLocked = isLocked;
                ((IRecalculable)this).Recalculate(protectedConfiguration);
            }
        }

        /// <summary>
        /// The well counters differ only in the fluid type they pass to the shared counting method.
        /// </summary>
        int IComponentSubsea.WellsProduction(SubseaTerminationType subseaTerminationType)
        {
            return NumberOfWellsBySubseaTerminationType(subseaTerminationType, FlowlineFluidType.Production);
        }

        int IComponentSubsea.WellsGasInjection(SubseaTerminationType subseaTerminationType)
        {
            return NumberOfWellsBySubseaTerminationType(subseaTerminationType, FlowlineFluidType.GasInjection);
        }

        int IComponentSubsea.WellsWaterInjection(SubseaTerminationType subseaTerminationType)
        {
            return NumberOfWellsBySubseaTerminationType(subseaTerminationType, FlowlineFluidType.WaterInjection);
        }

        int IComponentSubsea.WellsGasLift(SubseaTerminationType subseaTerminationType)
        {
            // Gas lift is counted per production well: when GasLiftService is off, the count is 0,
            // and when it is on, it equals the production well count for the same termination
            // type.
            if (_qPropTE["GasLiftService"].ToBoolean())
                return (this as IComponentSubsea).WellsProduction(subseaTerminationType);
            else
                return 0;
        }

        /// <summary>
        /// The riser counts differ only in fluid type and do not depend on a termination type.
        /// </summary>
        int IComponentSubsea.RemoteProdRisers()
        {
            return CalculateNumberOfRisersByFluidType(FlowlineFluidType.Production);
        }

        int IComponentSubsea.RemoteWaterInjRisers()
        {
            return CalculateNumberOfRisersByFluidType(FlowlineFluidType.WaterInjection);
        }

        int IComponentSubsea.RemoteGasInjRisers()
        {
            return CalculateNumberOfRisersByFluidType(FlowlineFluidType.GasInjection);
        }

        int IComponentSubsea.RemoteGasLiftRisers()
        {
            return CalculateNumberOfRisersByFluidType(FlowlineFluidType.GasLift);
        }

        /// <summary>
        /// Sums the production terminations selected for the termination type, with the result in
        /// barrels per day.
        /// </summary>
        double IComponentSubsea.FlowOilBblPerDay(SubseaTerminationType subseaTerminationType)
        {
            var flow = 0.0;

            var terminations = GetFlowTermsByGenTypeAndFluidType(subseaTerminationType, FlowlineFluidType.Production);

            // When MainProduct is true, the liquid flows are summed directly. Otherwise, gas flow
            // is converted to liquid using LGR.
            if (_qPropTE["MainProduct"].ToBoolean())
            {
                flow = terminations.Sum(ft => ft.TotalHcLiquidFlowBblPerDay);
            }
            else
            {
                var lgr = _qPropTE["LGR"].ToDouble(QUnitID.Liquid_gas_ratio_Barrels_per_million_standard_cubic_feet);
                // Worked example: 20 MMscf/d of gas with an LGR of 50 bbl/MMscf gives 1000 bbl/d.
                flow = terminations.Sum(ft => ft.TotalGasFlowMMScfPerDay) * lgr;
            }

            return flow;
        }

        double IComponentSubsea.FlowWaterInjectionBblPerDay(SubseaTerminationType subseaTerminationType)
        {
            return GetFlowTermsByGenTypeAndFluidType(subseaTerminationType, FlowlineFluidType.WaterInjection)
                .Sum(ft => ft.TotalWaterFlowBblPerDay);
        }

        double IComponentSubsea.FlowGasMMscfd(SubseaTerminationType subseaTerminationType)
        {
            var flow = 0.0;

            var terminations = GetFlowTermsByGenTypeAndFluidType(subseaTerminationType, FlowlineFluidType.Production);

            // When MainProduct is true, gas is derived from the liquid flow and GOR. Otherwise,
            // the gas flows are summed directly.
            if (_qPropTE["MainProduct"].ToBoolean())
            {
                var gor = _qPropTE["GOR"].ToDouble(QUnitID.Gas_oil_ratio_Standard_cubic_feet_per_barrel);
                // GOR is in scf/bbl, so dividing by 1e6 gives MMscf/d. For example, 10000 bbl/d at
                // 800 scf/bbl gives 8,000,000 scf/d, which is 8 MMscf/d.
                flow = terminations.Sum(ft => ft.TotalHcLiquidFlowBblPerDay) * gor / 1e6;
            }
            else
            {
                flow = terminations.Sum(ft => ft.TotalGasFlowMMScfPerDay);
            }

            return flow;
        }

        double IComponentSubsea.FlowGasLiftMMscfd(SubseaTerminationType subseaTerminationType)
        {
            return GetFlowTermsByGenTypeAndFluidType(subseaTerminationType, FlowlineFluidType.GasLift).Sum(ft => ft.TotalGasFlowMMScfPerDay);
        }

        double IComponentSubsea.FlowGasInjectionMMscfd(SubseaTerminationType subseaTerminationType)
        {
            return GetFlowTermsByGenTypeAndFluidType(subseaTerminationType, FlowlineFluidType.GasInjection)
                .Sum(ft => ft.TotalGasFlowMMScfPerDay);
        }

        /// <summary>
        /// For each selected termination, finds the root component's inbound SubseaLinks whose ID
        /// matches the termination's associated link, then adds up the wells upstream of each. A
        /// termination with no matching link adds 0, and an empty selection gives 0.
        /// </summary>
        private int NumberOfWellsBySubseaTerminationType(SubseaTerminationType subseaTerminationType, FlowlineFluidType fluidType)
        {
            return GetFlowTermsByGenTypeAndFluidType(subseaTerminationType, fluidType)
                .SelectMany(termination => GetRootComponent().InboundLinks.OfType<SubseaLink>().Where(l => l.ID == termination.AssociatedLinkGuid))
                .Sum(link => CalculateNumberOfWellsUpstreamFromALink(link, fluidType));
        }

        /// <summary>
        /// Returns a lazy query over the ordered terminations, filtered by fluid type and, unless
        /// All is given, by general termination type. It is evaluated only when a caller enumerates
        /// it, for example in Sum.
        /// </summary>
        private IEnumerable<SubseaFlowlineTermination> GetFlowTermsByGenTypeAndFluidType(SubseaTerminationType subseaTerminationType, FlowlineFluidType fluidType)
        {
            var terminations = GetFlowlineTerminationCollection();

            if (terminations != null)
            {
                var selectedTerminations = terminations.FlowlineTerminationsOrderedList
                    .Where(ft => ft.FluidType == fluidType);

                // All is handled here, before the mapping below is called, because
                // GetGenTermTypeBySubseaTermType throws for All.
                if (subseaTerminationType == SubseaTerminationType.All)
                {
                    return selectedTerminations;
                }
                else
                {
                    var generalTerminationType = GetGenTermTypeBySubseaTermType(subseaTerminationType);
                    return selectedTerminations.Where(ft => ft.GeneralTerminationType == generalTerminationType);
                }
            }
            else
            {
                // return empty enumerable to avoid exceptions in Sum-calculations
                return Enumerable.Empty<SubseaFlowlineTermination>();
            }
        }

        private static TerminationTypeGeneral GetGenTermTypeBySubseaTermType(SubseaTerminationType subseaTerminationType)
        {
            // Each subsea termination type maps to its general type. Any other value throws.
            return subseaTerminationType switch
            {
                SubseaTerminationType.Riser => TerminationTypeGeneral.Riser,
                SubseaTerminationType.ShoreApproach => TerminationTypeGeneral.ShoreApproach,
                SubseaTerminationType.SubseaTieIn => TerminationTypeGeneral.SubseaTieIn,
                _ => throw new ArgumentOutOfRangeException(nameof(subseaTerminationType), subseaTerminationType, "Unknown subseaTerminationType in Subsea.GetGenTermTypeBySubseaTermType"),
            };
        }

        double IComponentSubsea.ProductionFluidTieInPointTemperatureDegC()
        {
            return _qPropTE["ProductionTieInPointTemperature"].ToDouble(QUnitID.Temperature_Degrees_Centigrade);
        }

        /// <summary>
        /// Number of subsea items of a type (SubseaConfigItemType) and, when a slot count is
        /// given, of that size.
        /// </summary>
        private int GetSubseaItemTypeCount(int itemType, int slots = -1)
        {
            return SubProject.SubComponents.OfType<SubseaItem>().Count(item =>
                (int)item.Type == itemType &&
                (slots < 0 || item.Properties[SubseaItem.PropertyName.Size].ToInt() == slots));
        }

        int IComponentSubsea.Satellites()
        {
            return GetSubseaItemTypeCount((int)SubseaConfigItemType.WellSatellite);
        }

        int IComponentSubsea.WellTemplates4()
        {
            return GetSubseaItemTypeCount((int)SubseaConfigItemType.WellTemplate, 4);
        }

        int IComponentSubsea.WellTemplates6()
        {
            return GetSubseaItemTypeCount((int)SubseaConfigItemType.WellTemplate, 6);
        }

        int IComponentSubsea.WellTemplates8()
        {
            return GetSubseaItemTypeCount((int)SubseaConfigItemType.WellTemplate, 8);
        }

        int IComponentSubsea.WellTemplates10()
        {
            return GetSubseaItemTypeCount((int)SubseaConfigItemType.WellTemplate, 10);
        }

        int IComponentSubsea.WellTemplates12()
        {
            return GetSubseaItemTypeCount((int)SubseaConfigItemType.WellTemplate, 12);
        }

        int IComponentSubsea.WellClusters4()
        {
            return GetSubseaItemTypeCount((int)SubseaConfigItemType.WellCluster, 4);
        }

        int IComponentSubsea.WellClusters6()
        {
            return GetSubseaItemTypeCount((int)SubseaConfigItemType.WellCluster, 6);
        }

        int IComponentSubsea.WellClusters8()
        {
            return GetSubseaItemTypeCount((int)SubseaConfigItemType.WellCluster, 8);
        }

        int IComponentSubsea.WellClusters10()
        {
            return GetSubseaItemTypeCount((int)SubseaConfigItemType.WellCluster, 10);
        }

        int IComponentSubsea.WellClusters12()
        {
            return GetSubseaItemTypeCount((int)SubseaConfigItemType.WellCluster, 12);
        }

        /// <summary>
        /// Counts the sub-components whose runtime type is exactly SubseaManifold, leaving out
        /// those that IsTieBack reports as tie-backs.
        /// </summary>
        int IComponentSubsea.Manifolds()
        {
            int count = 0;
            foreach (object o in subProject.SubComponents)
            {
                // Because the check compares exact types, instances of types derived from
                // SubseaManifold are not counted.
                if (o.GetType() == typeof(SubseaManifold) && !IsTieBack((QFieldDevComponent)o))
                    count++;
            }
            return count;
        }

        int IComponentSubsea.Trenched()
        {
            // Returns number of trenched flowlines in Field - single trench by definition
            int buryFlags = 0;
            if (_qPropTE["AllLinesBuried"].ToBoolean())
                buryFlags = 1;
            return buryFlags;
        }

        /// <summary>
        /// Adds up the Length property of every SubseaLink sub-component, converting each length to
        /// feet before adding.
        /// </summary>
        double IComponentSubsea.TotalUmbilicalLengthIN()
        {
            var totalLength = 0.0;

            // sum length of all subsea flowlines
            foreach (QFieldDevSubComponent comp in SubProject.SubComponents)
            {
                if (comp is SubseaLink)
                {
                    var l = (comp as IQTechnicalEngine).Properties["Length"];
                    var length = l.ToDouble(QUnitID.Length_Feet);
                    totalLength += length;
                }
            }

            return totalLength;
        }

        double IComponentSubsea.TopOfRiserProductionPressureBara()
        {
            return _qPropTE["ProductionTopOfRiserPressure"].ToDouble(QUnitID.Pressure_Bars_absolute);
        }

        double IComponentSubsea.TopOfRiserTestPressureBara()
        {
            return _qPropTE["TestServiceTopOfRiserPressure"].ToDouble(QUnitID.Pressure_Bars_absolute);
        }

        double IComponentSubsea.TopOfRiserWaterInjectionPressureBara()
        {
            return _qPropTE["WaterInjectionTopOfRiserPressure"].ToDouble(QUnitID.Pressure_Bars_absolute);
        }

        double IComponentSubsea.TopOfRiserGasInjectionPressureBara()
        {
            return _qPropTE["GasInjectionTopOfRiserPressure"].ToDouble(QUnitID.Pressure_Bars_absolute);
        }

        /// <summary>
        /// The pressure at the tie-in point (the top of the riser) for the fluid; a fluid with no
        /// top-of-riser pressure of its own (chemical injection) gives 0.
        /// </summary>
        internal double CalculateTieInPointPressureBara(FlowlineFluidType fluidType)
        {
            // The property name is built from the enum member's name. For example, Production
            // gives "ProductionTopOfRiserPressure", the same property
            // TopOfRiserProductionPressureBara reads. Renaming either the enum member or the
            // property breaks this match.
            string name = fluidType + "TopOfRiserPressure";
            // If no property has that name, the method returns 0 instead of failing on a missing
            // item.
            return _qPropTE.ItemExists(name) ? _qPropTE[name].ToDouble(QUnitID.Pressure_Bars_absolute) : 0d;
        }

        double IComponentSubsea.ProdTestTieInPointDesignPressureBarg()
        {
            return _qPropTE["ProdTsTieInPointDesignPressure"].ToDouble(QUnitID.Design_pressure_Bar_gauge);
        }

        void IComponentSubsea.SetIsNewConfigurationRequiredFlag(bool isNewConfigurationRequired)
        {
            // This flag is also set by CreateConfiguration and asks for the layout to be generated
            // again at the next calculation.
            _isNewConfigurationRequired = isNewConfigurationRequired;
        }

        bool IComponentSubsea.IsThroughPiggingSelected => _qPropTE["Pigging"].ToBoolean();

        /// <summary>
        /// Collects the distinct production line diameters from the riser flowline details. It is
        /// empty when no riser is present.
        /// </summary>
        IEnumerable<double> IComponentSubsea.ProductionRiserDiametersInch
        {
            get
            {
                // The HashSet drops duplicates, so risers of 10, 10 and 12 in give two values, 10
                // and 12. The order of the values is not defined.
                var list = new HashSet<double>();

                if (IsRiserPresent)
                {
                    foreach (RiserFlowlineDetails details in _riserFlowlineDetails)
                    {
                        if (details.FluidType == FlowlineFluidType.Production)
                            list.Add(details.LineDiameterIn);
                    }
                }

                return list;
            }
        }

        /// <summary>
        /// True when at least one of the root component's inbound SubseaLinks has a test service
        /// line.
        /// </summary>
        bool IComponentSubsea.HasATestLineOut
        {
            get
            {
                var inboundLinksAreTestService = from link in GetRootComponent().InboundLinks.OfType<SubseaLink>()
                                                 where link.HasATestServiceLine
                                                 select link;
                return inboundLinksAreTestService.Any();
            }
        }

        double IComponentSubsea.ElectricalHeatingContinuousPowerDemand_MW => _qPropTE["ElectricalHeatingPowerContinuous"].ToDouble(QUnitID.Mechanical_power_Megawatts);

        double IComponentSubsea.ElectricalHeatingIntermittentPowerDemand_MW => _qPropTE["ElectricalHeatingPowerIntermittent"].ToDouble(QUnitID.Mechanical_power_Megawatts);

        double IComponentSubsea.MultiphasePumpingPowerDemand_MW => _qPropTE["MultiphasePumpingPower"].ToDouble(QUnitID.Mechanical_power_Megawatts);

        /// <summary>
        /// For each multiphase pump system, adds the pump and motor rate times the non-spare pump
        /// count to one control module rate. For example, a pump rate of 2 with 3 pumps and a
        /// module rate of 1 gives 7 for that system.
        /// </summary>
        double IComponentSubsea.OpexTotalCostOfReconditionItems =>
            GetSubseaMultiphasePumps().Sum(mpp => mpp.PumpAndMotorUnitRate_perpump(QUnitID.Dimensionless_Dimensionless) * mpp.NonSparePumpCount + mpp.SubseaControlModuleUnitRate_permodule(QUnitID.Dimensionless_Dimensionless));

        /// <summary>
        /// For each system, the pump and motor installation duration is added to the control module
        /// installation duration. The total over all systems is then doubled: 10 h and 5 h give 30
        /// h.
        /// </summary>
        double IComponentSubsea.OpexMultiphasePumpingSupportVesselRepairDuration_hrs =>
            GetSubseaMultiphasePumps().Sum(mpp => (mpp.PumpAndMotorSupportVesselInstallationDuration_hrs + mpp.SubseaControlModuleSupportVesselInstallationDuration_hrs)) * 2;

        /// <summary>
        /// The three topsides weights are the tonne quantities stored on named cost sheet items.
        /// </summary>
        double IComponentSubsea.TopsidesEquipmentDehWeight_te =>
            _costValueHandler.GetQuantityFromCostSheet("TopsidesEquipmentDehPowerControlUnit", QUnitID.Mass_Tonnes);

        double IComponentSubsea.TopsidesEquipmentEhtfWeight_te =>
            _costValueHandler.GetQuantityFromCostSheet("TopsidesEquipmentEhtfPowerControlUnit", QUnitID.Mass_Tonnes);

        double IComponentSubsea.TopsidesEquipmentMppWeight_te =>
            _costValueHandler.GetQuantityFromCostSheet("TopsidesEquipmentMppProcessControlModule", QUnitID.Mass_Tonnes);

        #endregion IComponentSubsea

        #region IScheduleComponent

        ScheduleActivitiesDictionary IScheduleComponent.ScheduleActivities()
        {
            // The dictionary is keyed by SchedulingActivityCode, so each code can be added only
            // once.
            var activities = new ScheduleActivitiesDictionary();

            var offshoreActivity = new ScheduleActivity(this, SchedulingActivityCode.ProjManage);
            // The project management activity is the only one given a fixed start, day 0. Each activity is
            // added to the dictionary before the next is created, so the link built for a new
            // activity can find all earlier ones.
            offshoreActivity.StartDay = 0;
            activities.Add(SchedulingActivityCode.ProjManage, offshoreActivity);

            // The installation survey runs as the design activity.
            var isrActivity = CreateNewActivity(SchedulingActivityCode.Design, activities);
            activities.Add(SchedulingActivityCode.Design, isrActivity);

            // The equipment is booked to the drilling activity and the materials to the well
            // completion activity, as the subsea's durations, lags and activity costs read them.
            var fabrication = CreateNewActivity(SchedulingActivityCode.Drilling, activities);
            activities.Add(SchedulingActivityCode.Drilling, fabrication);

            // The delivery step is booked to the install and commission activity, and the hook-up
            // to the installation activity.
            var delivery = CreateNewActivity(SchedulingActivityCode.InstallCommission, activities);
            activities.Add(SchedulingActivityCode.InstallCommission, delivery);

            var hook = CreateNewActivity(SchedulingActivityCode.Installation, activities);
            activities.Add(SchedulingActivityCode.Installation, hook);

            // The tie-in activity is created last, after all the others are already in the
            // dictionary.
            var TieBacks = CreateNewActivity(SchedulingActivityCode.TieIn, activities);
            activities.Add(SchedulingActivityCode.TieIn, TieBacks);

            return activities;
        }

        /// <summary>
        /// Builds an activity whose duration comes from SchedulingGetDuration and whose link is
        /// made from the activities already in the dictionary. The method does not add the new
        /// activity to the dictionary, so the caller has to.
        /// </summary>
        private ScheduleActivity CreateNewActivity(SchedulingActivityCode activityCode, ScheduleActivitiesDictionary activities)
        {
            return
                new ScheduleActivity(this, activityCode)
                {
                    Duration = SchedulingGetDuration(activityCode),
                    LinkedToActivity = CreateNewScheduleActivityLink(activityCode, activities),
                };
        }

        #endregion IScheduleComponent
    }
}
