/*
 * Models the two end PLETs of a flowline as a container component that owns a sub-project holding
 * one Plet sub-component per end, each bound to one of the adapter's two PLET adapters. The
 * constructor must build the sub-project and its configuration before resetting costs, because the
 * cost sync reaches each Plet through FindPlet, which throws when a Plet is missing. The cost run
 * calculates each child first, then rebuilds a root cost group from the children's root costs.
 * Install durations read vessel data from technical databases, compute days per enabled end, and
 * multiply by the line count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Project;

namespace RalnoTo.Questor.Offshore
{
    /// <summary>
    /// Encapsulates the calculation logic for pipeline End PLETs.
    /// </summary>
    public class FlowlinePlets : QFieldDevSubComponent, IContainerComponent, IQTechnicalEngine, IQCostEngine
    {
        /// <summary>
        /// Kept with its concrete adapter interface type, although the same object is also passed
        /// to the base constructor.
        /// </summary>
        private IFlowlinePletsAdapter _adapter;

        public FlowlinePlets(string displayName, IFlowlinePletsAdapter adapter)
            : base(displayName, adapter)
        {
            _adapter = adapter;
            // The sub-project name joins the display name and ID, so each instance gets its own
            // name; the configuration and the cost reset that follow both depend on this
            // sub-project existing.
            SubProject = new QFieldDevSubProject(displayName + ID + "SubProject");
            (this as IContainerComponent).CreateConfiguration();
            ResetQCostValues();
        }

        public IFlowlinePletsAdapter Adapter
        {
            get
            {
                return _adapter;
            }
        }

        /// <summary>
        /// Looks up the sub-project Plet whose adapter is the same reference as Adapter.Plet1; this
        /// throws InvalidOperationException if CreateConfiguration has not added it.
        /// </summary>
        public Plet Plet1
        {
            get
            {
                return FindPlet(Adapter.Plet1);
            }
        }

        public Plet Plet2
        {
            get
            {
                return FindPlet(Adapter.Plet2);
            }
        }

        /// <summary>
        /// Adds Count only for enabled ends, so Plet1 enabled with Count 3 and Plet2 disabled with
        /// Count 3 gives 3.
        /// </summary>
        public int PletCount
        {
            get
            {
                var count = 0;
                if (Plet1.Enabled)
                {
                    count += Plet1.Count;
                }

                if (Plet2.Enabled)
                {
                    count += Plet2.Count;
                }

                return count;
            }
        }

        /// <summary>
        /// Walks the whole cost tree from the root and returns only mass quantities, in tonnes.
        /// </summary>
        public double GetCostTotalWeight_te()
        {
            return SumCostWeight_te(_qcvalRoot);
        }

        #region Overrides of QFieldDevSubComponent

        public override ComponentLocationType ComponentLocation
        {
            get { return ComponentLocationType.LocationTypeOffshore; }
        }

        public override bool HasCostSheet
        {
            get
            {
                return _adapter.HasCostSheet;
            }
        }

        #endregion

        #region IContainerComponent

        void IContainerComponent.SubProjectCalculatedHandler(QFieldDevComponent[] subComponents)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Clearing first means a repeated call replaces the two Plets instead of adding a second
        /// pair; each Plet takes its name from its own adapter.
        /// </summary>
        void IContainerComponent.CreateConfiguration()
        {
            SubProject.Clear();
            // The cast to Plet holds because both accepted sub-component types construct a Plet.
            var c = (Plet)(this as IContainerComponent).CreateSubComponent((int)SubComponent.Plet1, Adapter.Plet1.Name);
            SubProject.AddComponent(c);

            c = (Plet)(this as IContainerComponent).CreateSubComponent((int)SubComponent.Plet2, Adapter.Plet2.Name);
            SubProject.AddComponent(c);
        }

        /// <summary>
        /// Maps the private enum values 1000 and 2000 to a Plet bound to the matching adapter and
        /// stores the raw int as SubComponentSubType; any other value throws ArgumentException.
        /// </summary>
        QFieldDevSubComponent IContainerComponent.CreateSubComponent(int subComponentType, string name)
        {
            QFieldDevSubComponent subComponent;
            switch ((SubComponent)subComponentType)
            {
                case SubComponent.Plet1:
                    subComponent = new Plet(name, Adapter.Plet1);
                    break;

                case SubComponent.Plet2:
                    subComponent = new Plet(name, Adapter.Plet2);
                    break;

                default:
                    throw new ArgumentException("Invalid flowline PLET sub component", "subComponentType");
            }

            subComponent.SubComponentSubType = subComponentType;
            return subComponent;
        }

        void IContainerComponent.RemoveInvalidSubComponentProxies()
        {
            // This component contains no proxies so far
        }
        #endregion
        #region calculateInstall logic
        /// <summary>
        /// Returns 0 when neither end is enabled. Otherwise the database values are read once and
        /// shared by both ends.
        /// </summary>
        public double CalculatePletSupportVesselInstallationDurationDays()
        {
            double totalInstallDurationDays = 0;
            if (IsPletEnabledAtAtLeastOneEnd == true)
            {
                // Pull vessel technical database items
                double transitLoadout_hrs = CalculateTransitTimeHrs() * 2 + 12;
                double prepTimeAndConnectionSuctionPileLift_hrs = GetPletTechnicalGlobalInstallationDurationInHours(DataItem.JTI30104105);
                double productivityFactor = TechnicalDatabase.GetItem(DataItem.JTI60600, QUnitID.Dimensionless_Dimensionless);     // unitless factor
                double speedOfLowering_m_per_s = GetTechnicalDatabaseSpeedInMetresPerSecond(DataItem.JTI60200);
                double seabedApproach_hrs = GetPletTechnicalGlobalInstallationDurationInHours(DataItem.JTI30104104);
                double speedOfRetrievalEmpty_m_per_s = GetTechnicalDatabaseSpeedInMetresPerSecond(DataItem.JTI60400);
                double speedOfRetrievalLoaded_m_per_s = GetTechnicalDatabaseSpeedInMetresPerSecond(DataItem.JTI60300);
                double hookUpJumperToCraneHooks_hrs = GetPletTechnicalGlobalInstallationDurationInHours(DataItem.JTI30104107);
                double flexibleJumperPositioning_hrs = GetPletTechnicalGlobalInstallationDurationInHours(DataItem.JTI30104109);
                // Diverless mode applies to both ends if any enabled end is diverless, whereas the
                // lay-vessel path checks each PLET's own flag.
                bool systemIsDiverless = (Plet1.Enabled && Plet1.Adapter.Diverless) || (Plet2.Enabled && Plet2.Adapter.Diverless);

                double singlePletInstallTimePlet1_days = CalculateSinglePletSupportVesselInstallationDurationDays(
                    Plet1, systemIsDiverless, transitLoadout_hrs, prepTimeAndConnectionSuctionPileLift_hrs, productivityFactor, speedOfLowering_m_per_s,
                    seabedApproach_hrs, speedOfRetrievalEmpty_m_per_s, speedOfRetrievalLoaded_m_per_s, hookUpJumperToCraneHooks_hrs, flexibleJumperPositioning_hrs);

                double singlePletInstallTimePlet2_days = CalculateSinglePletSupportVesselInstallationDurationDays(
                    Plet2, systemIsDiverless, transitLoadout_hrs, prepTimeAndConnectionSuctionPileLift_hrs, productivityFactor, speedOfLowering_m_per_s,
                    seabedApproach_hrs, speedOfRetrievalEmpty_m_per_s, speedOfRetrievalLoaded_m_per_s, hookUpJumperToCraneHooks_hrs, flexibleJumperPositioning_hrs);

                // Plet1 at 1.5 days, Plet2 at 1.2 days and 2 lines give 2 × 2.7 = 5.4 days.
                totalInstallDurationDays = NumberOfLines * (singlePletInstallTimePlet1_days + singlePletInstallTimePlet2_days);
            }
            return totalInstallDurationDays;
        }

        /// <summary>
        /// The durations are passed by value, so the diverless scaling below does not carry over to
        /// the caller or to the other end's call.
        /// </summary>
        private double CalculateSinglePletSupportVesselInstallationDurationDays(Plet plet, bool diverlessSystem,
            double transitLoadout_hrs, double prepTimeAndConnectionSuctionPileLift_hrs, double productivityFactor, double speedOfLowering_m_per_s,
                    double seabedApproach_hrs, double speedOfRetrievalEmpty_m_per_s, double speedOfRetrievalLoaded_m_per_s, double hookUpJumperToCraneHooks_hrs,
            double flexibleJumperPositioning_hrs)
        {
            // A disabled end contributes nothing to the caller's sum.
            if (plet.Enabled == false)
            {
                return 0;
            }
            var waterDepth = plet.Adapter.WaterDepth_m;
            var waterDepthFactor = CalculateWaterDepthFactor(waterDepth);

            double deadCutCsPiles_hrs = 4; // Not an AV input
            double tagAndPingLine_hrs = 4; // Not an AV input

            // Diverless work lengthens the steps: prep ×1.3, seabed approach ×2, tag-and-ping ×3,
            // flexible jumper positioning ×1.5.
            if (diverlessSystem)
            {
                prepTimeAndConnectionSuctionPileLift_hrs *= 1.3;
                seabedApproach_hrs *= 2;
                tagAndPingLine_hrs *= 3;
                flexibleJumperPositioning_hrs *= 1.5;
            }

            // Depth divided by speed gives seconds, and dividing by 3600 gives hours: 1000 m at
            // 0.5 m/s is about 0.556 h, so the fourfold lowering term is about 2.22 h. Steps
            // divided by the depth factor, which is below 1, take longer in deep water.
            var hrsLoweringAndSeabedApproachAndRetrievalAndScaleByProductivty =
                (2.0 * (prepTimeAndConnectionSuctionPileLift_hrs / productivityFactor)) +
                (4.0 * (waterDepth / speedOfLowering_m_per_s / 3600)) +
                (2.0 * (seabedApproach_hrs / waterDepthFactor)) +
                (2.0 * (waterDepth / speedOfRetrievalEmpty_m_per_s / 3600)) +
                (2.0 * (waterDepth / speedOfRetrievalLoaded_m_per_s) / 3600) +
                (deadCutCsPiles_hrs / waterDepthFactor);

            // The jumper step depends on the jumper type; if the type is neither Rigid nor
            // Flexible, it stays 0.
            var hrsWaterDepthRigidOrFlexible = 0.0;
            if (plet.Jumper == Plet.JumperType.Rigid)
            {
                double rigidJumperUnderDeckRetrieval_hrs = TechnicalDatabase.GetItem(DataItem.JTI60700, QUnitID.Time_Hours);
                hrsWaterDepthRigidOrFlexible = hookUpJumperToCraneHooks_hrs +
                                        waterDepth / speedOfLowering_m_per_s / 3600 +
                                        seabedApproach_hrs / waterDepthFactor + tagAndPingLine_hrs / waterDepthFactor +
                                        waterDepth / speedOfRetrievalEmpty_m_per_s / 3600 +
                                        rigidJumperUnderDeckRetrieval_hrs;
            }
            if (plet.Jumper == Plet.JumperType.Flexible)
            {
                hrsWaterDepthRigidOrFlexible = hookUpJumperToCraneHooks_hrs +
                                        waterDepth / speedOfLowering_m_per_s / 3600 +
                                        seabedApproach_hrs / waterDepthFactor + flexibleJumperPositioning_hrs / waterDepthFactor +
                                        waterDepth / speedOfRetrievalEmpty_m_per_s / 3600;
            }

            const int daysToHrs = 24;
            // The diving support vessel productivity scales both work blocks but not the transit
            // and loadout hours.
            if (diverlessSystem)
            {
                double divingSupportVesselProductivity = TechnicalDatabase.GetItem(DataItem.JTI60500, QUnitID.Dimensionless_Dimensionless);
                hrsLoweringAndSeabedApproachAndRetrievalAndScaleByProductivty /= divingSupportVesselProductivity;
                hrsWaterDepthRigidOrFlexible /= divingSupportVesselProductivity;
            }
            var hrsToInstallPletPair = transitLoadout_hrs + hrsLoweringAndSeabedApproachAndRetrievalAndScaleByProductivty + hrsWaterDepthRigidOrFlexible;
            // The pair total is used unchanged as the figure for this one PLET, and the EHTF value
            // is then added to it as days.
            var daysToInstallPletPair = hrsToInstallPletPair / daysToHrs;
            var daysToInstallOnePlet = daysToInstallPletPair;
            var hrsEhtfDeploymentPerPlet = CalculateAdditionalEhtfActivePletInstallDays(plet, waterDepthFactor);
            return daysToInstallOnePlet + hrsEhtfDeploymentPerPlet;
        }

        /// <summary>
        /// Unlike the support-vessel path, this omits transit and applies diverless scaling
        /// separately for each PLET.
        /// </summary>
        public double CalculatePletLayVesselInstallationDurationDays()
        {
            double installDurationDays = 0;
            if (IsPletEnabledAtAtLeastOneEnd == true)
            {
                // Pull vessel technical database items
                double pletWeldingDuration_hrs = GetPletTechnicalGlobalInstallationDurationInHours(DataItem.JTI30104103);
                double seabedApproach_hrs = GetPletTechnicalGlobalInstallationDurationInHours(DataItem.JTI30104104);
                double speedOfLowering_m_per_s = GetTechnicalDatabaseSpeedInMetresPerSecond(DataItem.JTI60200);
                double speedOfRetrievalEmpty_m_per_s = GetTechnicalDatabaseSpeedInMetresPerSecond(DataItem.JTI60400);
                double connectionPletToDpaDuration_hrs = GetPletTechnicalGlobalInstallationDurationInHours(DataItem.JTI30104106);

                // Calculate time to install each Plet
                double singlePletInstallTimePlet1_days = CalculateSinglePletLayVesselInstallationDurationDays(Plet1,
                    pletWeldingDuration_hrs, seabedApproach_hrs, speedOfLowering_m_per_s, speedOfRetrievalEmpty_m_per_s, connectionPletToDpaDuration_hrs);
                double singlePletInstallTimePlet2_days = CalculateSinglePletLayVesselInstallationDurationDays(Plet2,
                    pletWeldingDuration_hrs, seabedApproach_hrs, speedOfLowering_m_per_s, speedOfRetrievalEmpty_m_per_s, connectionPletToDpaDuration_hrs);

                installDurationDays = NumberOfLines * (singlePletInstallTimePlet1_days + singlePletInstallTimePlet2_days);
            }
            return installDurationDays;
        }

        private double CalculateSinglePletLayVesselInstallationDurationDays(Plet plet, double pletWeldingDuration_hrs,
            double seabedApproach_hrs, double speedOfLowering_m_per_s, double speedOfRetrievalEmpty_m_per_s, double connectionPletToDpaDuration_hrs)
        {
            if (plet.Enabled == false)
            {
                return 0;
            }

            var waterDepth = plet.Adapter.WaterDepth_m;
            var waterDepthFactor = CalculateWaterDepthFactor(waterDepth);

            // Dividing by 0.75 lengthens welding by a third: 6 h becomes 8 h.
            if (plet.Adapter.Diverless == true)
            {
                pletWeldingDuration_hrs /= 0.75;  // More time needed
                connectionPletToDpaDuration_hrs *= 1.5; // More time needed
                seabedApproach_hrs *= 2; // More time needed
            }

            // Lowering, seabed approach, DPA connection, welding and empty retrieval in hours; no
            // general productivity factor is applied here.
            double installTimeBeforeProductivityFactor = (waterDepth / speedOfLowering_m_per_s / 3600) +
                                       (seabedApproach_hrs / waterDepthFactor) + (connectionPletToDpaDuration_hrs / waterDepthFactor) +
                                       pletWeldingDuration_hrs +
                                       (waterDepth / speedOfRetrievalEmpty_m_per_s / 3600);

            const int daysToHrs = 24;
            double installTimeHrs;
            if (plet.Adapter.Diverless == true)
            {
                double divingSupportVesselProductivity = TechnicalDatabase.GetItem(DataItem.JTI60500, QUnitID.Dimensionless_Dimensionless);     // unitless factor

                installTimeHrs = installTimeBeforeProductivityFactor / divingSupportVesselProductivity;
            }
            else
            {
                installTimeHrs = installTimeBeforeProductivityFactor;
            }

            var daysForOnePlet = installTimeHrs / daysToHrs;
            double hrsEhtfDeploymentPerPlet = CalculateAdditionalEhtfActivePletInstallDays(plet, waterDepthFactor);
            return daysForOnePlet + hrsEhtfDeploymentPerPlet;
        }

        /// <summary>
        /// Returns 0.25 divided by the depth factor only when EHTF costs are included, and
        /// diverless then multiplies it by 1.3. With a factor of 0.92 this gives about 0.272, or
        /// about 0.353 when diverless; without EHTF it is 0 either way.
        /// </summary>
        private static double CalculateAdditionalEhtfActivePletInstallDays(Plet plet, double waterDepthFactor)
        {
            var hrsEhtfDeploymentPerPlet = 0.0;
            if (plet.Adapter.IncludeEhtfCosts)
            {
                hrsEhtfDeploymentPerPlet = 0.25 / waterDepthFactor;
            }
            if (plet.Adapter.Diverless)
            {
                hrsEhtfDeploymentPerPlet *= 1.3;
            }

            return hrsEhtfDeploymentPerPlet;
        }

        /// <summary>
        /// Quadratic in depth, rounded to two decimals. At 0 m it is 0.9942, rounding to 0.99; at
        /// 1000 m it is 0.004 − 0.08 + 0.9942 = 0.9182, rounding to 0.92. The quadratic has no real
        /// roots and its minimum is about 0.594 at 10000 m, so the divisor stays positive for any
        /// depth.
        /// </summary>
        private static double CalculateWaterDepthFactor(double waterDepth_m)
        {
            const int roundingDecimalPlaces = 2; //.XX
            return Math.Round((4e-9 * Math.Pow(waterDepth_m, 2)) - (8e-5 * waterDepth_m) + 0.9942,
                              roundingDecimalPlaces);
        }

        /// <summary>
        /// Reads a speed in km/h and converts it to m/s, so 1.8 km/h becomes 0.5 m/s.
        /// </summary>
        private static double GetTechnicalDatabaseSpeedInMetresPerSecond(DataItem dataItem)
        {
            double speedDb = JetDBReader.Technical.GetItem(dataItem, QUnitID.Speed_Kilometres_per_hour);
            return CoreUnitDatabase.Convert(CoreUnitCategoryID.Speed, QUnitID.Speed_Kilometres_per_hour, QUnitID.Speed_Metres_per_second, speedDb);
        }

        private static double GetPletTechnicalGlobalInstallationDurationInHours(DataItem dataItem)
        {
            return JetDBReader.TechnicalGlobal.GetItem(dataItem, QUnitID.Time_Hours);
        }

        /// <summary>
        /// One-way transit hours, for example 60 miles at 10 mph gives 6 hours. A zero or negative
        /// vessel speed returns 0 instead of dividing.
        /// </summary>
        private double CalculateTransitTimeHrs()
        {
            double distanceToOpsBase = _adapter.DistanceToOperationsBase_miles;  //miles
            double speed = JetDBReader.Technical.GetItem(DataItem.JTI60100, QUnitID.Speed_Miles_per_hour);   //mph
            if (speed > 0)
            {
                return distanceToOpsBase / speed; //Hours
            }
            return 0;
        }
        #endregion

        private bool IsPletEnabledAtAtLeastOneEnd
        {
            get { return Plet1.Enabled || Plet2.Enabled; }
        }

        /// <summary>
        /// Takes Plet1's Count if it is enabled, otherwise Plet2's, and does not sum them: Plet1
        /// enabled with Count 2 and Plet2 with Count 3 gives 2 lines.
        /// </summary>
        private int NumberOfLines
        {
            get
            {
                if (Plet1.Enabled)
                {
                    return Plet1.Count;
                }

                if (Plet2.Enabled)
                {
                    return Plet2.Count;
                }

                return 0;
            }
        }

        /// <summary>
        /// Replaces the root with a fresh group-total node and then attaches the two Plets' cost
        /// trees.
        /// </summary>
        private void ResetQCostValues()
        {
            _qcvalRoot = new QCostValue();
            _qcvalRoot.Init("TotalCost", "TOTAL COST", QCostValue.QCostValueType.GroupTotal);
            SyncCostsWithPlets();
        }

        /// <summary>
        /// Clears the root's line items and the base indexed list first, so repeated calls
        /// re-attach each Plet's current root cost without duplicates.
        /// </summary>
        private void SyncCostsWithPlets()
        {
            _qcvalRoot.LineItems.Clear();
            base.CostValueIndexedListClear();
            AddPletCosts(_qcvalRoot, Plet1);
            AddPletCosts(_qcvalRoot, Plet2);
        }

        private void AddPletCosts(QCostValue parentCost, Plet plet)
        {
            QCostValue rootCost = (plet as IQCostEngine).RootCostValue;
            parentCost.AddLineItem(rootCost);
        }

        /// <summary>
        /// A unit-rate leaf returns its quantity in tonnes when its unit category is mass and 0
        /// otherwise; any other node sums its line items recursively. Leaves of 5 te and 2000 kg
        /// give 7.
        /// </summary>
        private double SumCostWeight_te(QCostValue cv)
        {
            if (cv.Type == QCostValue.QCostValueType.UnitRateQuantity)
            {
                if (CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(cv.QuantityUnitCategoryID).CoreCategoryID == CoreUnitCategoryID.Mass)
                {
                    return cv.ToDoubleQuantity(QUnitID.Mass_Tonnes);
                }
                return 0;
            }

            double totalWeight = 0;
            foreach (QCostValue lineItem in cv.LineItems.Values)
            {
                totalWeight += SumCostWeight_te(lineItem);
            }

            return totalWeight;
        }

        /// <summary>
        /// A linear scan comparing adapter references; two adapters with equal contents but
        /// different instances do not match.
        /// </summary>
        private Plet FindPlet(IPletAdapter adapter)
        {
            foreach (var plet in SubProject.Components.OfType<Plet>())
            {
                if (plet.Adapter == adapter)
                {
                    return plet;
                }
            }

            throw new InvalidOperationException("Cannot find Plet.");
        }

        /// <summary>
        /// These values are passed as the int sub-component type and stored on each created Plet.
        /// </summary>
        private enum SubComponent
        {
            Plet1 = 1000,
            Plet2 = 2000
        }

        #region IQTechnicalEngine

        /// <summary>
        /// Sets the alias to the host name followed by " PLETs", then calculates every component in
        /// the sub-project.
        /// </summary>
        void IQTechnicalEngine.Calculate()
        {
            Alias = string.Format("{0} PLETs", Adapter.HostName);
            SubProject.CalculateAll();
        }

        #endregion

        #region IQTechnicalEngine members

        QProperties IQTechnicalEngine.Properties
        {
            get { return _qPropTE; }
            set { _qPropTE = value; }
        }

        #endregion

        #region IQCostEngine members

        /// <summary>
        /// Children are calculated first, so the rebuilt root links to the children's root cost
        /// values as they stand after their calculation.
        /// </summary>
        void IQCostEngine.Calculate()
        {
            foreach (var component in SubProject.Components.OfType<IQCostEngine>())
            {
                component.Calculate();
            }

            SyncCostsWithPlets();
        }

        #endregion

        #region IQCostEngine members

        QCostValue IQCostEngine.RootCostValue
        {
            get { return _qcvalRoot; }
            set { _qcvalRoot = value; }
        }

        #endregion

        #region IQCostEngine members

        IDictionary<SummaryCostType, CostSummaryInfo> IQCostEngine.CapexCostSummary
        {
            get { return CapexCostSummary; }
        }

        #endregion
    }
}
