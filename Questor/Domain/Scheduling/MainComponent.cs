/*
 * Chooses the single component of a network from which scheduling spreads. The choice runs through
 * a fixed chain of rules, one for each kind of component, and stops at the first rule that returns
 * anything. Each rule picks the largest component of its kind by its own measure, such as wells,
 * flow, diameter, cost or capacity, and most of them fall back to the first component of that
 * kind. The offshore and onshore chains each fall back once to the other chain. A last rule takes
 * the costliest schedulable component. The result is kept only if it implements
 * IScheduleComponent, and it is read through MainScheduleComponent.
 */
using RalnoTo.Questor.Domain.Component;
using System.Collections.Generic;
using System.Linq;

namespace RalnoTo.Questor.Domain.Scheduling
{
    internal class MainComponent
    {
        /// <summary>
        /// Set once by the constructor; null when no rule finds a component or the one found is not
        /// IScheduleComponent.
        /// </summary>
        private QFieldDevComponent _main;

        internal MainComponent(IList<QFieldDevComponent> components, bool oilCase, bool offshoreCase)
        {
            // Copies the list into an array so that both constructors share one search over
            // arrays.
            QFieldDevComponent[] arrayOfComponents = ConvertListToArray(components);
            _main = FindMainComponent(arrayOfComponents, oilCase, offshoreCase);
        }

        internal MainComponent(QFieldDevComponent[] components, bool oilCase, bool offshoreCase)
        {
            _main = FindMainComponent(components, oilCase, offshoreCase);
        }

        private QFieldDevComponent[] ConvertListToArray(IList<QFieldDevComponent> listComponents)
        {
            QFieldDevComponent[] arrayOfComponents = new QFieldDevComponent[listComponents.Count];
            listComponents.CopyTo(arrayOfComponents, 0);
            return arrayOfComponents;
        }

        /// <summary>
        /// Starts the offshore or onshore chain, passing true so that chain may fall back once to
        /// the other.
        /// </summary>
        private QFieldDevComponent FindMainComponent(QFieldDevComponent[] components, bool oilCase, bool offshoreCase)
        {
            QFieldDevComponent oMainComponent = null;
            if (offshoreCase)
            {
                oMainComponent = MainOffshoreComponent(components, oilCase, offshoreCase);
            }
            else
            {
                oMainComponent = MainOnshoreComponent(components, oilCase, !offshoreCase);
            }
            // A component picked by an earlier rule that is not IScheduleComponent makes the
            // result null; no later rule is tried.
            if (oMainComponent is IScheduleComponent)
            {
                return oMainComponent;
            }
            return null;
        }

        /// <summary>
        /// Tries topside, subsea, offshore drilling, offshore pipeline, offshore wind farm, power
        /// cable, substructure, offshore loading and bridge link, in that order. The first rule
        /// that gives a component wins.
        /// </summary>
        private QFieldDevComponent MainOffshoreComponent(QFieldDevComponent[] components, bool oilCase, bool offshoreCase)
        {
            QFieldDevComponent oMainComponent = GetMainComponentTopside(components, oilCase);
            if (oMainComponent == null)
            {
                oMainComponent = GetMainComponentSubsea(components, oilCase);
            }
            if (oMainComponent == null)
            {
                oMainComponent = GetMainComponentDrilling(components, oilCase, true);
            }
            if (oMainComponent == null)
            {
                oMainComponent = GetMainComponentPipeline(components, oilCase, true);
            }
            if (oMainComponent == null)
            {
                oMainComponent = GetMainComponentWindFarmOffshore(components);
            }
            if (oMainComponent == null)
            {
                oMainComponent = GetMainComponentPowerCable(components);
            }
            if (oMainComponent == null)
            {
                oMainComponent = GetMainComponentSubstructure(components, oilCase);
            }
            if (oMainComponent == null)
            {
                oMainComponent = GetMainComponentOffLoad(components, oilCase);
            }
            if (oMainComponent == null)
            {
                oMainComponent = GetMainComponentBridgeLink(components);
            }
            // offshoreCase is true only when this chain starts from FindMainComponent. The onshore
            // chain is then called with false, so it cannot call back here, and recursion stops
            // after one fallback.
            if (offshoreCase && oMainComponent == null)
            {
                oMainComponent = MainOnshoreComponent(components, oilCase, !offshoreCase);
            }
            // All cost engine classes are scheduleable at the moment so this is a safety check to protect
            // against adding any in and forgetting to add code to the class MainComponent
            if (oMainComponent == null)
            {
                oMainComponent = AnyScheduleableComponent(components, oilCase);
            }
            return oMainComponent;
        }

        private QFieldDevComponent GetMainComponentTopside(QFieldDevComponent[] components, bool oilCase)
        {
            // Among superstructures, any whose export method is on the accepted list replaces the
            // earlier pick, so the last such one in array order wins. For example, if the second
            // and third of three topsides both export to Shore, the third is chosen. If none
            // qualifies, the first superstructure is used.
            QFieldDevComponent firstTopsideComponent = null;
            QFieldDevComponent mainTopsideComponent = null;
            foreach (QFieldDevComponent qfdc in components)
            {
                if (qfdc is IComponentSuperstructure)
                {
                    if (firstTopsideComponent == null)
                    {
                        firstTopsideComponent = qfdc;
                    }

                    IComponentSuperstructure superstructure = qfdc as IComponentSuperstructure;
                    if (oilCase)
                    {
                        SelectedOilExportMethod method = superstructure.OilExportType();
                        if (method == SelectedOilExportMethod.OffshoreLoading ||
                            method == SelectedOilExportMethod.PipelineTieIn ||
                            method == SelectedOilExportMethod.Shore)
                        {
                            mainTopsideComponent = qfdc;
                        }
                    }
                    else
                    {
                        SelectedGasExportMethod method = superstructure.GasExportType();
                        if (method == SelectedGasExportMethod.PipelineTieIn ||
                            method == SelectedGasExportMethod.Shore ||
                            method == SelectedGasExportMethod.LNG)
                        {
                            mainTopsideComponent = qfdc;
                        }
                    }
                }
            }

            if (mainTopsideComponent == null)
            {
                mainTopsideComponent = firstTopsideComponent;
            }
            return mainTopsideComponent;
        }

        private QFieldDevComponent GetMainComponentSubsea(QFieldDevComponent[] components, bool oilCase)
        {
            QFieldDevComponent firstSubseaComponent = null;
            QFieldDevComponent mainSubseaComponent = null;
            // Starts at 0, so a subsea component must report at least one production well to beat
            // it. If all report 0, the first subsea component is returned instead.
            int maxWells = 0;
            foreach (QFieldDevComponent qfdc in components)
            {
                IComponentSubsea subsea = qfdc as IComponentSubsea;
                if (subsea != null)
                {
                    if (firstSubseaComponent == null)
                    {
                        firstSubseaComponent = qfdc;
                    }
                    int wells = subsea.WellsProduction(SubseaTerminationType.All);
                    if (wells > maxWells)
                    {
                        maxWells = wells;
                        mainSubseaComponent = qfdc;
                    }
                }
            }
            if (mainSubseaComponent == null)
            {
                mainSubseaComponent = firstSubseaComponent;
            }
            return mainSubseaComponent;
        }

        /// <summary>
        /// Looks only at drilling components whose offshore-drilling flag matches
        /// offshoreComponents. With true, only IComponentOffshoreDrilling components count; with
        /// false, only drilling components without that interface count. The most production wells
        /// win, and the first match is the fallback.
        /// </summary>
        private QFieldDevComponent GetMainComponentDrilling(QFieldDevComponent[] components, bool oilCase, bool offshoreComponents)
        {
            QFieldDevComponent firstActiveDrillingComponent = null;
            QFieldDevComponent mainActiveDrillingComponent = null;
            int maxWells = 0;
            foreach (QFieldDevComponent qfdc in components)
            {
                IComponentDrilling drilling = qfdc as IComponentDrilling;
                if ((drilling != null) && (qfdc is IComponentOffshoreDrilling == offshoreComponents))
                {
                    if (firstActiveDrillingComponent == null)
                    {
                        firstActiveDrillingComponent = qfdc;
                    }
                    if (drilling.WellsProductionAll() > maxWells)
                    {
                        maxWells = drilling.WellsProductionAll();
                        mainActiveDrillingComponent = qfdc;
                    }
                }
            }
            if (mainActiveDrillingComponent == null)
            {
                mainActiveDrillingComponent = firstActiveDrillingComponent;
            }
            return mainActiveDrillingComponent;
        }

        /// <summary>
        /// With offshoreComponents true, only components of type PIPELINE count; with false, only
        /// pipeline components of any other type count. The largest outer diameter wins, and the
        /// first match is the fallback.
        /// </summary>
        private QFieldDevComponent GetMainComponentPipeline(QFieldDevComponent[] components, bool oilCase,  bool offshoreComponents)
        {
            QFieldDevComponent firstPipeline = null;
            QFieldDevComponent mainPipeline = null;
            double maxDiameter = 0;
            foreach (QFieldDevComponent qfdc in components)
            {
                // Pipeline System is only a bridge link if the connecting components are field to hub so will not be main component
                IComponentPipeline pipeline = qfdc as IComponentPipeline;
                if (pipeline != null && (qfdc.ComponentType == ComponentType.PIPELINE) == offshoreComponents)
                {
                    if (firstPipeline == null)
                    {
                        firstPipeline = qfdc;
                    }
                    if (pipeline.DiameterOuterInch() > maxDiameter)
                    {
                        maxDiameter = pipeline.DiameterOuterInch();
                        mainPipeline = qfdc;
                    }
                }
            }
            if (mainPipeline == null)
            {
                mainPipeline = firstPipeline;
            }
            return mainPipeline;
        }

        /// <summary>
        /// Offshore wind farms that also implement IQCostEngine are compared by the capex cost of
        /// their root cost value. No fallback is needed, because Aggregate always returns one of
        /// them.
        /// </summary>
        private QFieldDevComponent GetMainComponentWindFarmOffshore(QFieldDevComponent[] components)
        {
            var windfarms = components.Select(component => new { component, windFarmCE = component as IQCostEngine })
                .Where(c => c.component.ComponentType == ComponentType.WINDFARMOFFSHORE && c.windFarmCE != null)
                .Select(c => c.windFarmCE);
            if (windfarms.Any())
            {
                // On equal capex, the ternary returns wf2, so the later wind farm in array order
                // wins a tie. The winner is cast back to the component type it came from.
                return (QFieldDevComponent)windfarms.Aggregate((wf1, wf2) => wf1.RootCostValue.CapexCost > wf2.RootCostValue.CapexCost ? wf1 : wf2);
            }
            return null;
        }

        /// <summary>
        /// The offshore power cable with the highest Power_MW wins, with ties going to the earlier
        /// one. If none is above 0 MW, the first power cable is used.
        /// </summary>
        private QFieldDevComponent GetMainComponentPowerCable(QFieldDevComponent[] components)
        {
            QFieldDevComponent firstPowerCable = null;
            QFieldDevComponent mainPowerCable = null;
            double maxPower = 0;
            foreach (QFieldDevComponent qfdc in components)
            {
                IComponentPowerCableOffshore powercable = qfdc as IComponentPowerCableOffshore;
                if (powercable != null)
                {
                    if (firstPowerCable == null)
                    {
                        firstPowerCable = qfdc;
                    }
                    if (powercable.Power_MW > maxPower)
                    {
                        maxPower = powercable.Power_MW;
                        mainPowerCable = qfdc;
                    }
                }
            }
            if (mainPowerCable == null)
            {
                mainPowerCable = firstPowerCable;
            }
            return mainPowerCable;
        }

        /// <summary>
        /// Substructures that also implement IQCostEngine are compared by their root cost value.
        /// One without a cost engine can only be returned as the first-found fallback.
        /// </summary>
        private QFieldDevComponent GetMainComponentSubstructure(QFieldDevComponent[] components, bool oilCase)
        {
            QFieldDevComponent firstComponentSubstructure = null;
            QFieldDevComponent mainComponentSubstructure = null;
            double maxVarSubstructureCost = 0;           
            foreach (QFieldDevComponent qfdc in components)
            {
                if (qfdc is IComponentSubstructure)
                {
                    if (firstComponentSubstructure == null)
                    {
                        firstComponentSubstructure = qfdc;
                    }
                    IQCostEngine ce = qfdc as IQCostEngine;
                    if (ce != null)
                    {
                        double maxVarSubstructureCostValue = (double)ce.RootCostValue.CostValue;
                        if (maxVarSubstructureCostValue > maxVarSubstructureCost)
                        {
                            maxVarSubstructureCost = maxVarSubstructureCostValue;
                            mainComponentSubstructure = qfdc;
                        }
                    }
                }
            }
            if (mainComponentSubstructure == null)
            {
                mainComponentSubstructure = firstComponentSubstructure;
            }
            return mainComponentSubstructure;
        }

        /// <summary>
        /// The offshore loading with the highest root cost value wins. If none is above 0, the
        /// first offshore loading is used.
        /// </summary>
        private QFieldDevComponent GetMainComponentOffLoad(QFieldDevComponent[] components, bool oilCase)
        {
            QFieldDevComponent firstComponentOffLoad = null;
            QFieldDevComponent mainComponentOffLoad = null;
            double maxVarCost = 0;
            foreach (QFieldDevComponent qfdc in components)
            {
                if (qfdc.ComponentType == ComponentType.OFFSHORELOADING)
                {
                    if (firstComponentOffLoad == null)
                    {
                        firstComponentOffLoad = qfdc;
                    }
                    // Assumes every offshore loading implements IQCostEngine.
                    double maxVarCostValue = (double)(qfdc as IQCostEngine).RootCostValue.CostValue;
                    if (maxVarCostValue > maxVarCost)
                    {
                        maxVarCost = maxVarCostValue;
                        mainComponentOffLoad = qfdc;
                    }
                }
            }
            if (mainComponentOffLoad == null)
            {
                mainComponentOffLoad = firstComponentOffLoad;
            }
            return mainComponentOffLoad;
        }

        /// <summary>
        /// The bridge link with the greatest length in metres wins. If every length is 0 or less,
        /// the first bridge link is used.
        /// </summary>
        private QFieldDevComponent GetMainComponentBridgeLink(QFieldDevComponent[] components)
        {
            QFieldDevComponent firstFixedPlatform = null;
            QFieldDevComponent mainFixedPlatform = null;
            double maxBridgeLinkLength = 0;
            foreach (QFieldDevComponent qfdc in components)
            {
                if (qfdc.ComponentType == ComponentType.BRIDGELINK)
                {
                    if (firstFixedPlatform == null)
                    {
                        firstFixedPlatform = qfdc;
                    }
                    // Assumes every BRIDGELINK implements IComponentBridgeLink; the largest
                    // bridge link length is chosen.
                    double cost = (qfdc as IComponentBridgeLink).BridgeLinkLength_m();
                    if (cost > maxBridgeLinkLength)
                    {
                        maxBridgeLinkLength = cost;
                        mainFixedPlatform = qfdc;
                    }
                }
            }
            if (mainFixedPlatform == null)
            {
                mainFixedPlatform = firstFixedPlatform;
            }
            return mainFixedPlatform;
        }

        // Currently areas of ambiguitiy:
        // How to factor number of wells, wellsite wells do not have the same number of connections as Subsea wells, 
        // probably best to separate into drilling and production categories
        private QFieldDevComponent MainOnshoreComponent(QFieldDevComponent[] components, bool oilCase, bool onshoreCase)
        {
            // Production Facility
            QFieldDevComponent oMainComponent = GetMainComponentProductionFacility(components, oilCase);

            // if No production facility then pick option with highest flow
            if (oMainComponent == null)
            {
                oMainComponent = GetMainComponentTerminalFacility(components);
            }

            // Activity scheduling might as well use the number of drilling centers. As such length and guessed number of wells mean nothing apart from the component with the most wells
            // schedule with it - which does not replicate rules for oil and gas separation
            if (oMainComponent == null)
            {
                oMainComponent = GetMainComponentWellpadGroup(components);
            }

            if (oMainComponent == null)
            {
                oMainComponent = GetMainComponentDrilling(components, oilCase, false);
            }

            if (oMainComponent == null)
            {
                oMainComponent = GetMainComponentLiquefactionOnshore(components);
            }

            if (oMainComponent == null)
            {
                oMainComponent = GetMainComponentRegasOnshore(components);
            }

            // if no production facilty then schedule with pipline with most capital cost
            if (oMainComponent == null)
            {
                oMainComponent = GetMainComponentPipeline(components, oilCase, false);
            }

            if (oMainComponent == null)
            {
                oMainComponent = GetMainComponentInfrastructure(components);
            }

            // onshoreCase is true only when this chain starts from FindMainComponent. The offshore
            // chain is called with false, so control cannot come back here.
            if (onshoreCase && oMainComponent == null)
            {
                oMainComponent = MainOffshoreComponent(components, oilCase, !onshoreCase);
            }

            // All cost engine classes are scheduleable at the moment so this is a safety check to protect
            // against adding any in and forgetting to add code to the class MainComponent
            if (oMainComponent == null)
            {
                oMainComponent = AnyScheduleableComponent(components, oilCase);
            }
            return oMainComponent;
        }

        /// <summary>
        /// Production facilities are compared by hydrocarbon liquid export flow in the oil case,
        /// and by gas export flow in the gas case. Each facility is read as an IComponentExport. If
        /// no flow is above 0, the first facility is returned.
        /// </summary>
        private QFieldDevComponent GetMainComponentProductionFacility(QFieldDevComponent[] components, bool oilCase)
        {
            QFieldDevComponent firstComponent = null;
            QFieldDevComponent mainComponent = null;
            double maxFlow = 0;
            foreach (QFieldDevComponent qfdc in components)
            {
                if (qfdc is IComponentProductionFacility)
                {
                    if (firstComponent == null)
                    {
                        firstComponent = qfdc;
                    }
                    IComponentExport componentExport = qfdc as IComponentExport;
                    if (oilCase)
                    {
                        // Use HC liquids instead of Liquids to do get around liquids coming from the water injection licensee paying for maximum liquid but no oil. 
                        if (componentExport.LiquidExportStreamHCLiquid().Flow_m_bbl_per_day > maxFlow)
                        {
                            maxFlow = componentExport.LiquidExportStreamHCLiquid().Flow_m_bbl_per_day;
                            mainComponent = qfdc;
                        }
                    }
                    else
                    {
                        if (componentExport.GasExportStream().Flow_mm_scf_per_day > maxFlow)
                        {
                            maxFlow = componentExport.GasExportStream().Flow_mm_scf_per_day;
                            mainComponent = qfdc;
                        }
                    }
                }
            }
            if (mainComponent == null)
            {
                mainComponent = firstComponent;
            }
            return mainComponent;
        }

        /// <summary>
        /// Picks the terminal with the greatest liquids capacity per hour. There is no fallback, so
        /// if every terminal has a capacity of 0 or less, null is returned and the chain goes on.
        /// </summary>
        private QFieldDevComponent GetMainComponentTerminalFacility(QFieldDevComponent[] components)
        {
            double maxFlow = 0;
            QFieldDevComponent mainComponent = null;
            foreach (QFieldDevComponent qfdc in components)
            {
                IComponentTerminal terminal = qfdc as IComponentTerminal;
                if (terminal != null && (terminal.CapacityLiquidsBblPerHour) > maxFlow)
                {
                    maxFlow = terminal.CapacityLiquidsBblPerHour;
                    mainComponent = qfdc;
                }
            }
            return mainComponent;
        }

        /// <summary>
        /// Components of type ONSHOREWELL are compared by their number of producers. A group with 0
        /// producers is never chosen, so if all have 0, the result is null.
        /// </summary>
        private QFieldDevComponent GetMainComponentWellpadGroup(QFieldDevComponent[] components)
        {
            int maxWellCount = 0;
            QFieldDevComponent mainComponentWellPadGroup = null;
            foreach (QFieldDevComponent qfdc in components)
            {
                if (qfdc.ComponentType == ComponentType.ONSHOREWELL)
                {
                    int wellCount = (qfdc as IComponentWellpadGroup).NumberOfProducers();
                    if (wellCount > maxWellCount)
                    {
                        maxWellCount = wellCount;
                        mainComponentWellPadGroup = qfdc;
                    }
                }
            }
            return mainComponentWellPadGroup;
        }

        private QFieldDevComponent GetMainComponentInfrastructure(QFieldDevComponent[] components)
        {
            // Starting at double.MinValue means the first ONSHOREINFRA component is always taken,
            // even with a cost of zero or below; later ones replace it only with a strictly higher
            // cost.
            double maxVarCost = double.MinValue;
            QFieldDevComponent mainComponentInfrastructure = null;
            foreach (QFieldDevComponent qfdc in components)
            {
                if (qfdc.ComponentType == ComponentType.ONSHOREINFRA)
                {
                    double maxVarCostValue = System.Convert.ToDouble((qfdc as IQCostEngine).RootCostValue.CostValue);
                    if (maxVarCostValue > maxVarCost)
                    {
                        maxVarCost = maxVarCostValue;
                        mainComponentInfrastructure = qfdc;
                    }
                }
            }
            return mainComponentInfrastructure;
        }

        private QFieldDevComponent GetMainComponentLiquefactionOnshore(QFieldDevComponent[] components)
        {
            // The start just below zero lets a liquefaction plant with a capacity of exactly 0 be
            // chosen, while any negative capacity is not.
            double capacity = -double.Epsilon;
            QFieldDevComponent mainComponentLiquefactionOnshore = null;
            foreach (QFieldDevComponent qfdc in components)
            {
                if (qfdc.ComponentType == ComponentType.LNGLIQONSHORE)
                {
                    IComponentLngLiquefactionOnshore lngLiquefation = qfdc as IComponentLngLiquefactionOnshore;
                    if (lngLiquefation.GasCapacityBScfPerYear > capacity)
                    {
                        capacity = lngLiquefation.GasCapacityBScfPerYear;
                        mainComponentLiquefactionOnshore = qfdc;
                    }
                }
            }
            return mainComponentLiquefactionOnshore;
        }

        private QFieldDevComponent GetMainComponentRegasOnshore(QFieldDevComponent[] components)
        {
            // Starting at 0, a regas plant needs a positive LNG capacity to be chosen; otherwise
            // null is returned and the chain goes on.
            double capacity = 0;
            QFieldDevComponent mainComponentRegasOnshore = null;
            foreach (QFieldDevComponent qfdc in components)
            {
                IComponentLngRegasOnshore regas = qfdc as IComponentLngRegasOnshore;
                if (regas != null)
                {
                    if (regas.LngCapacityMMbblPerYear > capacity)
                    {
                        capacity = regas.LngCapacityMMbblPerYear;
                        mainComponentRegasOnshore = qfdc;
                    }
                }
            }
            return mainComponentRegasOnshore;
        }

        /// <summary>
        /// Final fallback for both chains. Starting at double.MinValue, it returns the costliest
        /// IScheduleComponent, reading its cost through IQCostEngine. It gives null only when no
        /// component implements IScheduleComponent.
        /// </summary>
        private QFieldDevComponent AnyScheduleableComponent(QFieldDevComponent[] components, bool oilCase)
        {
            QFieldDevComponent scheduleableComponent = null;
            double maxVarCost = double.MinValue;
            foreach (QFieldDevComponent qfdc in components)
            {
                if (qfdc is IScheduleComponent)
                {
                    double maxVarCostValue = (double)(qfdc as IQCostEngine).RootCostValue.CostValue;
                    if (maxVarCostValue > maxVarCost)
                    {
                        maxVarCost = maxVarCostValue;
                        scheduleableComponent = qfdc;
                    }
                }
            }
            return scheduleableComponent;
        }

        /// <summary>
        /// Null when no main component was found; LinkComponents then skips the network.
        /// </summary>
        internal QFieldDevComponent MainScheduleComponent
        {
            get
            {
                return _main;
            }
        }
    }
}
