/*
 * Builds offshore loading components for a field development project and attaches two private
 * adapters to each one. The first adapter works out sizing inputs (water depth, oil design rate,
 * distance to the platform) from whatever feeds the component. The second supplies decommissioning
 * cost splits. Both Create overloads construct the component, attach the sizing adapter and then
 * the decommissioning adapter, and return the component. The adapters keep only references to the
 * project and the component and recompute every value on each read, so later changes to inbound
 * links or project properties show up without rebuilding them. Most sizing values depend on a link
 * status: an inbound oil pipeline takes priority over a topsides, and with neither the project's
 * field profile supplies the inputs.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Project;
namespace RalnoTo.Questor.Domain.Factory
{
    internal class OffshoreLoadingFactory : ComponentFactory
    {
        internal OffshoreLoadingFactory() : base()
        {
        }
        /// <summary>
        /// Differs from the overload below only in not passing an ID to the OffshoreLoading
        /// constructor; the wiring steps after construction are identical.
        /// </summary>
        public override QFieldDevComponent Create(string DisplayName, QFieldDevProject Project, object componentSpecific)
        {
            OffshoreLoading offLoad = new OffshoreLoading(DisplayName);
            // The adapter constructors only store references and read nothing, so swapping these
            // two steps would not change any value the adapters later return.
            this.SetOffshoreLoadingDetails(offLoad, Project, componentSpecific);
            this.SetDecommAdapter(offLoad, Project);
            return offLoad;
        }
        public override QFieldDevComponent Create(string DisplayName, string ID, QFieldDevProject Project, object componentSpecific)
        {
            OffshoreLoading offLoad = new OffshoreLoading(DisplayName, ID);
            this.SetOffshoreLoadingDetails(offLoad, Project, componentSpecific);
            this.SetDecommAdapter(offLoad, Project);
            return offLoad;
        }
        /// <summary>
        /// Attaches the sizing adapter; componentSpecific is passed on only to
        /// SetOffshoreLoadingType.
        /// </summary>
        private void SetOffshoreLoadingDetails(OffshoreLoading offLoad, QFieldDevProject project, object componentSpecific)
        {
            this.SetOffshoreLoadingAdapter(offLoad, project);
            this.SetOffshoreLoadingType(offLoad, componentSpecific);
        }
        private void SetOffshoreLoadingAdapter(OffshoreLoading offLoad, QFieldDevProject project)
        {
            // The adapter and the component refer to each other: the adapter reads the component's
            // InboundLinks on every property access, so links added after creation are still taken
            // into account.
            OffshoreLoadingAdapter adapter = new OffshoreLoadingAdapter(project, offLoad);
            offLoad.Adapter = adapter;
        }
        private void SetOffshoreLoadingType(OffshoreLoading offLoad, object componentSpecific)
        {
            if (componentSpecific != null)
            {
                if (componentSpecific.ToString() == System.String.Empty)
                {
                }
            }
        }
        private void SetDecommAdapter(OffshoreLoading offshoreLoading, QFieldDevProject Project)
        {
            OffshoreLoadingDecommAdapter adapter = new OffshoreLoadingDecommAdapter(Project, offshoreLoading);
            offshoreLoading.DecommAdapter = adapter;
        }
        /// <summary>
        /// Implements the interface explicitly, so its properties are reachable only through
        /// IOffshoreLoadingAdapter. Most getters first call LinkStatus and then pick a data source:
        /// the project's field profile, the last inbound Topside, or inbound oil pipelines.
        /// </summary>
        private class OffshoreLoadingAdapter : IOffshoreLoadingAdapter
        {
            private QFieldDevProject _project;
            private OffshoreLoading _offshoreLoading;
            /// <summary>
            /// NotLinked is 0 and is the starting value in LinkStatus. The default branches in the
            /// getters throw for any other value, which only a cast of an out-of-range integer
            /// could produce.
            /// </summary>
            private enum linkStatus
            {
                NotLinked = 0,
                TopsidesLink,
                PipelineLink
            }
            public OffshoreLoadingAdapter(QFieldDevProject project, OffshoreLoading offshoreLoading)
            {
                _project = project;
                _offshoreLoading = offshoreLoading;
            }
            double IOffshoreLoadingAdapter.WaterDepth_m
            {
                get
                {
                    // Stays 0 if the chosen source yields nothing, for example TopsidesLink with
                    // no Topside found or PipelineLink with no oil pipeline left in the links.
                    double result = 0;
                    linkStatus status = this.LinkStatus();
                    switch (status)
                    {
                        case linkStatus.NotLinked:
                            result = _project.FieldDevProfile.Properties["WaterDepth"].ToDouble(QUnitID.Length_Metres);
                            break;
                        case linkStatus.TopsidesLink:
                            // This case finds the topsides the same way LinkStatus does, by
                            // scanning from the end of the list.
                            Topside topsides = this.FindTopsides();
                            if (topsides != null) //this should always happen
                            {
                                result = topsides.Properties["WaterDepth"].ToDouble(QUnitID.Length_Metres);
                            }
                            break;
                        case linkStatus.PipelineLink:
                            // Unlike LinkStatus, this loop scans from the first link forward. With
                            // two oil pipelines, the status comes from the last one, but the depth
                            // is taken from the first one whose FlowType is Oil.
                            int inbounds = _offshoreLoading.InboundLinks.Count;
                            for (int i = 0; i < inbounds; ++i)
                            {
                                Pipeline pipeline = _offshoreLoading.InboundLinks[i] as Pipeline;
                                if (pipeline != null)
                                {
                                    QProperties props = pipeline.Properties;
                                    if (props["FlowType"].ToInt() == (int)Component.PipeSize.FlowType.Oil)
                                    {
                                        result = props["ReceivingEndRiserWaterDepth"].ToDouble(QUnitID.Length_Metres); //in metres
                                        // This break leaves only the for loop. The switch is then
                                        // exited by the break that follows the loop.
                                        break;
                                    }
                                }
                            }
                            break;
                        default:
                            throw new System.ArgumentOutOfRangeException("LinkStatus", status, "Unknown link status in OffshoreLoadingFactory.IOffshoreLoadingAdapter.WaterDepth_m");
                    }
                    return result;
                }
            }
            /// <summary>
            /// Matches WaterDepth_m except in the PipelineLink case, which returns the field
            /// profile's WaterDepth rather than a pipeline's ReceivingEndRiserWaterDepth.
            /// </summary>
            double IOffshoreLoadingAdapter.WaterDepthAtPlatform_m
            {
                get
                {
                    double result = 0;
                    linkStatus status = this.LinkStatus();
                    switch (status)
                    {
                        case linkStatus.NotLinked:
                            result = _project.FieldDevProfile.Properties["WaterDepth"].ToDouble(QUnitID.Length_Metres);
                            break;
                        case linkStatus.TopsidesLink:
                            // This finds the topsides the same way as WaterDepth_m.
                            Topside topsides = this.FindTopsides();
                            if (topsides != null) //this should always happen
                            {
                                result = topsides.Properties["WaterDepth"].ToDouble(QUnitID.Length_Metres);
                            }
                            break;
                        case linkStatus.PipelineLink: //platform is at the end of a pipeline - probably a pointless case
                            result = _project.FieldDevProfile.Properties["WaterDepth"].ToDouble(QUnitID.Length_Metres);
                            break;
                        default:
                            throw new System.ArgumentOutOfRangeException("LinkStatus", status, "Unknown link status in OffshoreLoadingFactory.IOffshoreLoadingAdapter.WaterDepth_m");
                    }
                    return result;
                }
            }
            /// <summary>
            /// False only when an inbound oil pipeline exists. NotLinked and TopsidesLink both give
            /// true, and so does a component fed only by gas pipelines, because LinkStatus reports
            /// NotLinked in that case.
            /// </summary>
            bool IOffshoreLoadingAdapter.HasFlexiblePipeline
            {
                get
                {
                    bool result = true;
                    linkStatus status = this.LinkStatus();
                    if (status == linkStatus.PipelineLink)
                    {
                        result = false;
                    }
                    return result;
                }
            }
            /// <summary>
            /// Constant 1, whatever the link status.
            /// </summary>
            int IOffshoreLoadingAdapter.FlexibleNumber
            {
                get
                {
                    return 1;
                }
            }
            /// <summary>
            /// Each branch reads its rate with the barrels-per-day unit, so the value returned is
            /// in that unit.
            /// </summary>
            double IOffshoreLoadingAdapter.OilProdDesignRate_Mbbl_per_day
            {
                get
                {
                    double result = 0;
                    linkStatus status = this.LinkStatus();
                    switch (status)
                    {
                        case linkStatus.NotLinked: //the platform will still need to be sized
                            {
                                QProperties profile = _project.FieldDevProfile.Properties;
                                // A true MainProduct selects OilProductionDesignRate; false
                                // selects AssociatedLiquidDesignRate. Items("MainProduct") reads
                                // the same property set that profile refers to.
                                if (_project.FieldDevProfile.Properties.Items("MainProduct").ToBoolean()) //main product is oil
                                {
                                    result = profile["OilProductionDesignRate"].ToDouble(QUnitID.Liquid_volume_flow_Barrels_per_day);
                                }
                                else //main product is gas
                                {
                                    result = profile["AssociatedLiquidDesignRate"].ToDouble(QUnitID.Liquid_volume_flow_Barrels_per_day);
                                }
                            }
                            break;
                        case linkStatus.TopsidesLink: //platform export flow rates passed on by the top-sides
                            {
                                // This finds the topsides the same way as WaterDepth_m.
                                Topside topsides = this.FindTopsides();
                                if (topsides != null) //this should always happen
                                {
                                    // The explicit cast lets a null sub-component through, so the
                                    // else branch below is taken when the topsides has no
                                    // OilExport.
                                    OilExport export = (OilExport)topsides.GetSubComponent(Topside.TopsidesSubComponent.OilExport);
                                    if (export != null) //topsides has a dedicated oil export
                                    {
                                        result = export.Properties["MeteringCapacity"].ToDouble(QUnitID.Liquid_volume_flow_Barrels_per_day); //in bpd
                                    }
                                    else //no oil export (same thing: assumes oil export is made up of a single pump?)
                                    {
                                        result = topsides.Properties["OilProcCapacity"].ToDouble(QUnitID.Liquid_volume_flow_Barrels_per_day);
                                    }
                                }
                            }
                            break;
                        case linkStatus.PipelineLink:
                            // Sums HCLiquidFlow over every inbound oil pipeline rather than taking
                            // the first one. Example: oil lines carrying 20,000 and 15,000 bpd
                            // plus a gas line give 35,000; the gas line adds nothing.
                            int inbounds = _offshoreLoading.InboundLinks.Count;
                            for (int i = 0; i < inbounds; ++i)
                            {
                                Pipeline pipeline = _offshoreLoading.InboundLinks[i] as Pipeline;
                                if (pipeline != null)
                                {
                                    QProperties props = pipeline.Properties;
                                    if (props["FlowType"].ToInt() == (int)Component.PipeSize.FlowType.Oil)
                                    {
                                        result += props["HCLiquidFlow"].ToDouble(QUnitID.Liquid_volume_flow_Barrels_per_day); //in bpd
                                    }
                                }
                            }
                            break;
                        default:
                            throw new System.ArgumentOutOfRangeException("LinkStatus", status, "Unknown link status in OffshoreLoadingFactory.IOffshoreLoadingAdapter.OilProdDesignRate_Mbbl_per_day");
                    }
                    return result;
                }
            }
            /// <summary>
            /// Every branch reads its distance in kilometres, and the return statement scales it to
            /// metres. Example: a PrimaryDistanceToDP of 12.5 km returns 12,500.
            /// </summary>
            double IOffshoreLoadingAdapter.DistanceToPlatform_metres
            {
                get
                {
                    double result = 0;
                    linkStatus status = this.LinkStatus();
                    switch (status)
                    {
                        case linkStatus.NotLinked:
                        // A topsides link uses the same field-profile distance as an unlinked
                        // component; MainProduct chooses between the primary and secondary
                        // distances.
                        case linkStatus.TopsidesLink:
                            if (_project.FieldDevProfile.Properties.Items("MainProduct").ToBoolean()) //main product is oil
                            {
                                result = _project.FieldDevProfile.Properties.Items("PrimaryDistanceToDP").ToDouble(QUnitID.Length_Kilometres); //in km
                            }
                            else
                            {
                                result = _project.FieldDevProfile.Properties.Items("SecondaryDistanceToDP").ToDouble(QUnitID.Length_Kilometres); //in km
                            }
                            break;
                        case linkStatus.PipelineLink:
                            int inbounds = _offshoreLoading.InboundLinks.Count;
                            for (int i = 0; i < inbounds; ++i)
                            {
                                Pipeline pipeline = _offshoreLoading.InboundLinks[i] as Pipeline;
                                if (pipeline != null)
                                {
                                    result = pipeline.Properties["Length"].ToDouble(QUnitID.Length_Kilometres); //in km
                                    break;
                                }
                            }
                            break;
                        default:
                            throw new System.ArgumentOutOfRangeException("LinkStatus", status, "Unknown link status in OffshoreLoadingFactory.IOffshoreLoadingAdapter.DistanceToPlatform_metres");
                    }
                    // The fall-through result of 0 scales to 0, so an empty lookup still returns 0
                    // metres.
                    return result * 1000; //in metres
                }
            }
            /// <summary>
            /// Constant 10, whatever the link status.
            /// </summary>
            double IOffshoreLoadingAdapter.DaysStorage
            {
                get
                {
                    return 10;
                }
            }
            /// <summary>
            /// Scans from the last link back to the first and returns the last Topside in
            /// InboundLinks, or null if there is none. LinkStatus and every TopsidesLink branch
            /// rely on this single search, so they always agree on which topsides is used.
            /// </summary>
            private Topside FindTopsides()
            {
                for (int i = _offshoreLoading.InboundLinks.Count - 1; i >= 0; --i)
                {
                    Topside topside = _offshoreLoading.InboundLinks[i] as Topside;
                    if (topside != null)
                    {
                        return topside;
                    }
                }
                return null;
            }
            /// <summary>
            /// Worked cases: no links gives NotLinked; [Topside, oil Pipeline] gives PipelineLink;
            /// [Topside, gas Pipeline] gives TopsidesLink; [gas Pipeline] alone gives NotLinked,
            /// because a gas line counts neither as a pipeline link nor as a topsides link.
            /// </summary>
            private linkStatus LinkStatus()
            {
                linkStatus result = linkStatus.NotLinked;
                int count = _offshoreLoading.InboundLinks.Count;
                if (count == 0)
                {
                    result = linkStatus.NotLinked;
                }
                else //has an inbound link
                {
                    bool foundpipeline = false;
                    // Only pipelines whose FlowType is Oil count; the loop stops at the last such
                    // pipeline in the list.
                    for (int i = count - 1; i >= 0; --i)
                    {
                        Pipeline pipeline = _offshoreLoading.InboundLinks[i] as Pipeline;
                        if (pipeline != null)
                        {
                            if (pipeline.Properties["FlowType"].ToInt() == (int)Component.PipeSize.FlowType.Oil) //infield oil line
                            {
                                foundpipeline = true;
                                result = linkStatus.PipelineLink;
                                break;
                            }
                        }
                    }
                    // The topsides is considered only when no oil pipeline was found, which is why
                    // an oil pipeline outranks a topsides.
                    if (!foundpipeline)
                    {
                        if (FindTopsides() != null)
                        {
                            result = linkStatus.TopsidesLink;
                        }
                    }
                }
                return result;
            }
        }
        /// <summary>
        /// The Capex getters read each cost category from the component's root cost value. The
        /// Percentage getters read the same category keys from the project's offshore
        /// decommissioning defaults for this component type. For example, "HUC" serves both
        /// CapexHookupAndCom and PercentageHookupAndCom. Every value is looked up again on each
        /// access.
        /// </summary>
        private class OffshoreLoadingDecommAdapter : ICompDecommValuesAdapter
        {
            private QFieldDevProject _project;
            private OffshoreLoading _OffshoreLoading;
            /// <summary>
            /// Set once per adapter from the enum member's name. Every decommissioning-defaults
            /// lookup below uses it as the component-type key.
            /// </summary>
            private string ComponentTypeName = Component.ComponentType.OFFSHORELOADING.ToString();

            public OffshoreLoadingDecommAdapter(QFieldDevProject Project, OffshoreLoading OffshoreLoading)
            {
                _project = Project;
                _OffshoreLoading = OffshoreLoading;
            }
            bool ICompDecommValuesAdapter.ComponentTypeDetailedDecommissioning
            {
                get
                {
                    return _project.DecommissioningDefaultsOffshore.ComponentTypeDetailedDecommissioning(ComponentTypeName);
                }
            }
            double ICompDecommValuesAdapter.CapexEquipment
            {
                get
                {
                    // The component is cast to IQCostEngine to reach its cost tree; ExtractCost is
                    // given the category key, here "Equipment".
                    return ((IQCostEngine)_OffshoreLoading).RootCostValue.ExtractCost("Equipment");
                }
            }
            double ICompDecommValuesAdapter.CapexMaterials
            {
                get
                {
                    return ((IQCostEngine)_OffshoreLoading).RootCostValue.ExtractCost("Materials");
                }
            }
            double ICompDecommValuesAdapter.CapexPrefabrication
            {
                get
                {
                    return ((IQCostEngine)_OffshoreLoading).RootCostValue.ExtractCost("Prefabrication");
                }
            }
            double ICompDecommValuesAdapter.CapexFabrication
            {
                get
                {
                    return ((IQCostEngine)_OffshoreLoading).RootCostValue.ExtractCost("Fabrication");
                }
            }
            double ICompDecommValuesAdapter.CapexConstruction
            {
                get
                {
                    return ((IQCostEngine)_OffshoreLoading).RootCostValue.ExtractCost("Construction");
                }
            }
            double ICompDecommValuesAdapter.CapexInstallation
            {
                get
                {
                    return ((IQCostEngine)_OffshoreLoading).RootCostValue.ExtractCost("Installation");
                }
            }
            double ICompDecommValuesAdapter.CapexHookupAndCom
            {
                get
                {
                    return ((IQCostEngine)_OffshoreLoading).RootCostValue.ExtractCost("HUC");
                }
            }
            double ICompDecommValuesAdapter.CapexDesignAndPm
            {
                get
                {
                    return ((IQCostEngine)_OffshoreLoading).RootCostValue.ExtractCost("DesignProjMan");
                }
            }
            double ICompDecommValuesAdapter.CapexInsuranceAndCertification
            {
                get
                {
                    return ((IQCostEngine)_OffshoreLoading).RootCostValue.ExtractCost("InsCert");
                }
            }
            double ICompDecommValuesAdapter.CapexContingency
            {
                get
                {
                    return ((IQCostEngine)_OffshoreLoading).RootCostValue.ExtractCost("ContingTot");
                }
            }
            double ICompDecommValuesAdapter.PercentageEquipment
            {
                get
                {
                    // Same category key as CapexEquipment, looked up under this component type's
                    // name.
                    return _project.DecommissioningDefaultsOffshore.GetValue(ComponentTypeName, "Equipment");
                }
            }
            double ICompDecommValuesAdapter.PercentageMaterials
            {
                get
                {
                    return _project.DecommissioningDefaultsOffshore.GetValue(ComponentTypeName, "Materials");
                }
            }
            double ICompDecommValuesAdapter.PercentagePrefabrication
            {
                get
                {
                    return _project.DecommissioningDefaultsOffshore.GetValue(ComponentTypeName, "Prefabrication");
                }
            }
            double ICompDecommValuesAdapter.PercentageFabrication
            {
                get
                {
                    return _project.DecommissioningDefaultsOffshore.GetValue(ComponentTypeName, "Fabrication");
                }
            }
            double ICompDecommValuesAdapter.PercentageConstruction
            {
                get
                {
                    return _project.DecommissioningDefaultsOffshore.GetValue(ComponentTypeName, "Construction");
                }
            }
            double ICompDecommValuesAdapter.PercentageInstallation
            {
                get
                {
                    return _project.DecommissioningDefaultsOffshore.GetValue(ComponentTypeName, "Installation");
                }
            }
            double ICompDecommValuesAdapter.PercentageHookupAndCom
            {
                get
                {
                    return _project.DecommissioningDefaultsOffshore.GetValue(ComponentTypeName, "HUC");
                }
            }
            double ICompDecommValuesAdapter.PercentageDesignAndPm
            {
                get
                {
                    return _project.DecommissioningDefaultsOffshore.GetValue(ComponentTypeName, "DesignProjMan");
                }
            }
            double ICompDecommValuesAdapter.PercentageInsuranceAndCertification
            {
                get
                {
                    return _project.DecommissioningDefaultsOffshore.GetValue(ComponentTypeName, "InsCert");
                }
            }
            double ICompDecommValuesAdapter.PercentageContingency
            {
                get
                {
                    return _project.DecommissioningDefaultsOffshore.GetValue(ComponentTypeName, "ContingTot");
                }
            }
            double ICompDecommValuesAdapter.ScrapMaterialWeight_te
            {
                get
                {
                    // The weight comes from the component itself; ScrapMaterialRate_per_te
                    // supplies the matching per-tonne rate.
                    return _OffshoreLoading.ScrapSteelWeightTe();
                }
            }
            bool ICompDecommValuesAdapter.IsMaterialScrapped
            {
                get
                {
                    // Exact double comparison: only a stored Scrap value of exactly 1 gives true,
                    // while values such as 0 or 0.5 give false.
                    if (_project.DecommissioningDefaultsOffshore.GetValue(ComponentTypeName, "Scrap") == 1)
                    {
                        return true;
                    }
                    return false;
                }
            }
            double ICompDecommValuesAdapter.ScrapMaterialRate_per_te
            {
                // Reads the SteelPriceLatest item from the component's cost database and requests
                // it per tonne, which matches the unit of ScrapMaterialWeight_te.
                get { return _OffshoreLoading.CostDatabase.GetItem(RalnoTo.Questor.DataAccess.DataItem.SteelPriceLatest, QUnitID.Mass_Tonnes); }
            }
        }
    }
}
