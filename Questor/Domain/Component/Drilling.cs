/*
 * Builds and maintains the per-well child components of a drilling component and rolls their
 * counts up into the component's own property set. Calculate is the entry point: it takes water
 * depth from the assigned production profile and derives a rig code from the linked topsides or
 * subsea component. Unless the drilling profile is protected, it then removes every child well and
 * regenerates the set through Tranching, which creates each well with BuildDrillPerWellCollection.
 * After each child well is recalculated, the per-type and per-host-group counts become wellhead,
 * tree, completion, DHPTG, ESP and service quantities. Profile must be assigned before Calculate
 * runs or any well is built, because water depth and completion type are read from it without a
 * null check. The rig-code-to-rig-category mapping appears in both SetRigType and
 * BuildDrillPerWellCollection, so the two must be kept in step.
 */
#region using

using System;
using System.Collections;
using System.ComponentModel;
using System.Text;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using RalnoTo.Common.Persistence;
using RalnoTo.Common.Persistence.Attribute.Xml;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain;
using RalnoTo.Questor.Domain.Component.Licensing;
using RalnoTo.Questor.Domain.Component.Metrics;
using RalnoTo.Questor.Domain.Project;
using ProductionProfileProperties = RalnoTo.Questor.Domain.Component.ProductionProfile.PropertyName;

#endregion

namespace RalnoTo.Questor.Domain.Component
{
    public partial class Drilling
    {
        /// <summary>
        /// Overwrites the original well type of every entry in subProject.SubComponents with
        /// Exploration and leaves the current WellType untouched. It is reached only through the
        /// Exploration getter, when the rig type is an exploration or appraisal type.
        /// </summary>
        private void SetDefaultExplorationTypes()
        {
            foreach (var well in subProject.SubComponents)
            {
                (well as IQTechnicalEngine).Properties[DrillProperties.OriginalWellType].Parse((int)DrillingWellType.Exploration);
            }
        }

        /// <summary>
        /// Relabels two component properties from the current rig type. AppraisalJU gives
        /// "Appraisal wells" and "Appraisal wellhead"; any development rig type gives "Exploration
        /// / Appraisal wells" and "Exploration / Appraisal wellhead". SetRigType and the end of
        /// Calculate both call this so the labels follow the rig.
        /// </summary>
        private void SetExplorationAppraisalDisplayName()
        {
            String displayName = ExplorationAppraisalDisplayString(RigSpecificType);
            _qPropTE[DrillProperties.ExplorationAppraisalWells].DisplayName = displayName + " wells";
            _qPropTE[DrillProperties.ExpAppWellheadCount].DisplayName = displayName + " wellhead";
        }

        /// <summary>
        /// True for the four exploration and appraisal rig types and false for the six development
        /// rig types. Any other stored rig code throws ArgumentOutOfRangeException, so Exploration
        /// and ExplorationScenarioPre9_5 also fail on an unrecognised RigSpecific2 value.
        /// </summary>
        public bool IsExplorationType
        {
            get
            {
                switch (RigSpecificType)
                {
                    case DrillingRigSpecificType.FixedPlatformFull:
                    case DrillingRigSpecificType.FixedPlatformTSV:
                    case DrillingRigSpecificType.TLPSparPlatform:
                    case DrillingRigSpecificType.FixedPlatformJU:
                    case DrillingRigSpecificType.SubseaWellsJU:
                    case DrillingRigSpecificType.SubseaWellsFloat:
                        return false;
                    case DrillingRigSpecificType.ExplorationFloater:
                    case DrillingRigSpecificType.ExplorationJU:
                    case DrillingRigSpecificType.AppraisalJU:
                    case DrillingRigSpecificType.AppraisalFloater:
                        return true;
                    default:
                        throw new ArgumentOutOfRangeException("Drilling rig type", RigSpecificType, "Unknown drilling rig specific type");
                }
            }
        }

        /// <summary>
        /// Unlike IsExplorationType, reading this property has a side effect. When the rig is an
        /// exploration type, it resets the original well type of every sub-component to Exploration
        /// before returning true.
        /// </summary>
        public bool Exploration
        {
            get
            {
                var isexploratory = IsExplorationType;
                if (isexploratory)
                {
                    SetDefaultExplorationTypes();
                }
                return isexploratory;
            }
        }

        /// <summary>
        /// Detects a mismatch between the stored well types and the rig type. any records that at
        /// least one well is Exploration; all records that at least one well is not. The result is
        /// true when the wells are mixed, when no well is Exploration but the rig is an exploration
        /// type, or when every well is Exploration but the rig is not. With no wells both flags
        /// stay false, and the result is false without Exploration being read. Otherwise reading
        /// Exploration can rewrite original well types.
        /// </summary>
        public bool ExplorationScenarioPre9_5
        {
            get
            {
                var any = false;
                var all = false;
                foreach (QFieldDevSubComponent iwell in base.SubProject.SubComponents)
                {
                    // The well type is read by the literal key "WellType". Every sub-component is
                    // expected to implement IQTechnicalEngine, because a failed as-cast leaves
                    // null and the property access then throws.
                    var WellType = (iwell as IQTechnicalEngine).Properties["WellType"].ToInt();

                    if (WellType == (int)DrillingWellType.Exploration)
                    {
                        any = true;
                    }
                    else
                    {
                        all = true;
                    }
                }

                // Example: two wells, one Exploration and one Production, set both flags and
                // return true here whatever the rig type.
                if (any && all)
                {
                    return true;
                }

                if (!any && all && Exploration)
                {
                    return true;
                }

                if (any && !all && !Exploration)
                {
                    return true;
                }
                return false;
            }
        }

        // Property that must change
        // when QProject or Field is changed
        // So it's set from the Drilling-providor
        [RalnoTo.Common.Persistence.Attribute.Xml.XmlIgnoreAttribute]
        public ProductionProfile Profile
        {
            // Write-only. DefaultWaterDepth_m, Calculate and BuildDrillPerWellCollection read the
            // stored profile without a null check, so it must be assigned before any of them runs.
            set { _projectProfile = value; }
        }

        /// <summary>
        /// The field WaterDepth (for mDC sets).
        /// </summary>
        public double DefaultWaterDepth_m
        {
            // Converts the profile's water depth to metres. Calculate copies this into the
            // component's WaterDepth property on every run, so a value placed directly in
            // WaterDepth is overwritten.
            get { return _projectProfile.Properties.Items(ProductionProfileProperties.WaterDepth).ToDouble(QUnitID.Length_Metres); }
        }

        /// <summary>
        /// DecommAdapter supplied by Technical Library.
        /// </summary>
        public ICompDecommValuesAdapter DecommAdapter
        {
            get { return _DecommAdapter; }
            set { _DecommAdapter = value; }
        }

        /// <summary>
        /// Scrap steel weight [t].
        /// </summary>
        public double ScrapSteelWeightTe()
        {
            return 0;
        }

        public IEnumerable<DrillingPerWell> AllWells
        {
            // Returns an empty list when there is no sub-project, so the counts built on it are
            // zero instead of throwing. Sub-components that are not DrillingPerWell are skipped,
            // and the sequence is re-evaluated on every enumeration.
            get { return SubProject == null ? new List<DrillingPerWell>(0) : SubProject.SubComponents.OfType<DrillingPerWell>(); }
        }

        /// <summary>
        /// Enumerates AllWells each time it is read.
        /// </summary>
        public int TotalWellCount { get { return AllWells.Count(); } }

        /// <summary>
        /// Wells drilled ahead by a mobile rig (jack-up or floater) and completed from the platform.
        /// </summary>
        public int NumberOfPreDrilledWells
        {
            // A well counts when its DrillingRig is anything other than Platform while its
            // CompletionRig is Platform. Wells created by BuildDrillPerWellCollection or updated
            // by SetRigType get the same value in both properties, so this count stays zero until
            // a well's two rig properties are set to different values.
            get { return AllWells.Count(well => WellRig(well, DrillingPerWell.PropertyName.DrillingRig) != DrillingRigType.Platform && WellRig(well, DrillingPerWell.PropertyName.CompletionRig) == DrillingRigType.Platform); }
        }

        /// <summary>
        /// One conductor per well completed from the platform (dry tree).
        /// </summary>
        public int NumberOfConductors
        {
            // Counts every well whose CompletionRig is Platform, whatever rig drilled it, so the
            // pre-drilled wells counted above are included here too.
            get { return AllWells.Count(well => WellRig(well, DrillingPerWell.PropertyName.CompletionRig) == DrillingRigType.Platform); }
        }

        private static DrillingRigType WellRig(DrillingPerWell well, string rigProperty)
        {
            // Reads the named integer property of a well and casts it to DrillingRigType without
            // checking that the value is a defined member.
            return (DrillingRigType)((IQTechnicalEngine)well).Properties[rigProperty].ToInt();
        }

        private int CountOfWells(DrillingWellType drillingWellType)
        {
            // Compares DrillWellType on each DrillingPerWell. For example, three Production wells
            // and one Exploration well give 3 for Production and 0 for GasInjection.
            return AllWells == null ? 0 : AllWells.Count(well => well.DrillWellType == drillingWellType);
        }

        public double GetMaximumTVD_m()
        {
            // Takes the largest TVD over DrillingPerWell children only.
            return AllWells.Max(well => well.TVD);
        }

        /// <summary>
        /// Maps the specific rig type to a rig category: FixedPlatformFull, FixedPlatformTSV and
        /// TLPSparPlatform go to Platform, the four JU types to JackUp, and the three floater types
        /// to SemiSub. An unlisted value keeps the Platform default. The category is written to the
        /// current and original drilling and completion rig of every sub-component, and then the
        /// labels are refreshed. BuildDrillPerWellCollection repeats this mapping for new wells, so
        /// both switches must change together.
        /// </summary>
        public void SetRigType(DrillingRigSpecificType drillingRigSpecificType)
        {
            var rigType = DrillingRigType.Platform;
            switch (drillingRigSpecificType)
            {
                case DrillingRigSpecificType.FixedPlatformFull:
                case DrillingRigSpecificType.FixedPlatformTSV:
                case DrillingRigSpecificType.TLPSparPlatform:
                    rigType = DrillingRigType.Platform;
                    break;
                case DrillingRigSpecificType.FixedPlatformJU:
                case DrillingRigSpecificType.SubseaWellsJU:
                case DrillingRigSpecificType.ExplorationJU:
                case DrillingRigSpecificType.AppraisalJU:
                    rigType = DrillingRigType.JackUp;
                    break;
                case DrillingRigSpecificType.SubseaWellsFloat:
                case DrillingRigSpecificType.ExplorationFloater:
                case DrillingRigSpecificType.AppraisalFloater:
                    rigType = DrillingRigType.SemiSub;
                    break;
            }

            foreach (var well in subProject.SubComponents)
            {
                var properties = (well as IQTechnicalEngine).Properties;
                properties[DrillProperties.DrillingRig].Parse((int)rigType);
                properties[DrillProperties.OriginalDrillingRig].Parse((int)rigType);
                properties[DrillProperties.CompletionRig].Parse((int)rigType);
                properties[DrillProperties.OriginalCompletionRig].Parse((int)rigType);
            }

            SetExplorationAppraisalDisplayName();
        }

        /// <summary>
        /// Returns one entry per element of CurveDrillingDepth_m, in the same order. Each metre
        /// value is converted to the requested length unit and passed through Maths.Round with -1
        /// digits; the source array is not modified.
        /// </summary>
        public static double[] CurveDrillingDepths(QUnitID QUnitLengthId)
        {
            var DrillingDepths = new List<double>();
            for (int i = 0; i < CurveDrillingDepth_m.Length; i++)
            {
                var DrillingDepth = Maths.Round(
                    CoreUnitDatabase.Convert(CoreUnitCategoryID.Length, QUnitID.Length_Metres, QUnitLengthId,
                        CurveDrillingDepth_m[i]), -1);
                DrillingDepths.Add(DrillingDepth);
            }
            return DrillingDepths.ToArray();
        }

        /// <summary>
        /// Defaults to the combined label, so every development rig type gets "Exploration /
        /// Appraisal". Only the two appraisal types and the two exploration types narrow it.
        /// </summary>
        public static string ExplorationAppraisalDisplayString(DrillingRigSpecificType drillingRigSpecificType)
        {
            string toReturn = "Exploration / Appraisal";
            if (drillingRigSpecificType == (DrillingRigSpecificType.AppraisalFloater) ||
                drillingRigSpecificType == (DrillingRigSpecificType.AppraisalJU))
            {
                toReturn = "Appraisal";
            }
            else if (drillingRigSpecificType == (DrillingRigSpecificType.ExplorationFloater) ||
                     drillingRigSpecificType == (DrillingRigSpecificType.ExplorationJU))
            {
                toReturn = "Exploration";
            }
            return toReturn;
        }

        /// <summary>
        /// Short report form: only the two appraisal types give "App.", and every other rig type,
        /// development ones included, gives "Exp.".
        /// </summary>
        internal static string ExplorationAppraisalReportString(DrillingRigSpecificType drillingRigSpecificType)
        {
            string toReturn = "Exp.";
            if (drillingRigSpecificType == (DrillingRigSpecificType.AppraisalFloater) ||
                drillingRigSpecificType == (DrillingRigSpecificType.AppraisalJU))
            {
                toReturn = "App.";
            }
            return toReturn;
        }

        /// <summary>
        /// Builds a metrics section under the component alias with two ratios of the schedule cost.
        /// Example: a cost of 120 with 4 wells gives 30 per well, and a total measured depth of
        /// 12000 in the default medium length unit gives 0.01 per unit. A zero well count or zero
        /// depth leaves the ratio at 0 instead of dividing by zero.
        /// </summary>
        internal MetricsSection GetMetrics(ComponentMetricsSectionArgs args)
        {
            var section = new MetricsSection(Alias);

            var cost = ((IScheduleComponent)this).ComponentCost();

            // Lengths are reported in the default unit of the LengthMedium category, and the
            // measured depth is totalled in that same unit so the ratio and its label agree.
            var lengthUnit = CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(QUnitCategoryID.LengthMedium).DefaultQUnit;
            string qUnitLengthName = lengthUnit.Name;
            string qUnitLengthAbbreviation = lengthUnit.Abbr;
            QUnitID qUnitLengthId = lengthUnit.ID;

            var numberOfWells = TotalWellCount;
            var costPerWell = 0.0;
            if (numberOfWells != 0)
            {
                costPerWell = cost / numberOfWells;
            }

            var costPerWellMetric = new MetricsItem(
                "CostPerWell",
                $"Cost/well",
                costPerWell,
                $"{args.CurrencySymbol}/well",
                "Total cost / total number of wells");
            section.AddMetricsItem(costPerWellMetric);

            var measuredDepth = TotalMeasuredDepth(qUnitLengthId);
            // The variable is reused for the cost per length. It is reset here so that a zero
            // depth reports 0 rather than the per-well figure.
            costPerWell = 0.0;
            if (measuredDepth != 0)
            {
                costPerWell = cost / measuredDepth;
            }

            var measuredDepthMetric = new MetricsItem(
                "CostPerLength",
                $"Cost/{qUnitLengthName}",
                costPerWell,
                $"{args.CurrencySymbol}/{qUnitLengthAbbreviation}",
                "Total cost / sum of the measured depths");
            section.AddMetricsItem(measuredDepthMetric);
            return section;
        }

        /// <summary>
        /// Reads the stored RigSpecific2 code as the rig enum. CalculateRigType writes that code,
        /// so this reflects the last Calculate run or a direct edit.
        /// </summary>
        private DrillingRigSpecificType RigSpecificType { get { return (DrillingRigSpecificType)_qPropTE[DrillProperties.RigSpecific2].ToInt(); } }

        /// <summary>
        /// Creates the child wells from the counts held in qprop and adds them to dr. Producer,
        /// water injector and gas injector counts below zero are clamped to zero. The exploration
        /// and HostWells counts are not clamped, but a negative value just runs no loop iterations.
        /// One running counter numbers the wells in this order: gas injectors, interleaved
        /// producers and water injectors, exploration wells, then Production_SegregationPlug wells.
        /// </summary>
        public void Tranching(Drilling dr, QProperties qprop)
        {
            int prodW = SafeWellNumber(qprop[DrillProperties.ProductionWells].ToInt());
            int WIW = SafeWellNumber(qprop[DrillProperties.WIWells].ToInt());
            int GIW = SafeWellNumber(qprop[DrillProperties.GIWells].ToInt());
            int rgspec = qprop[DrillProperties.RigSpecific2].ToInt();
            int expapp = qprop[DrillProperties.ExplorationAppraisalWells].ToInt();
            int hostW = qprop[DrillProperties.HostWells].ToInt(); // 630027

            // allWells comes from CountOfWells() rather than from the sum of the counts read
            // above. It is stored and used to set Tranches before any well is built, because each
            // new well copies both values.
            int allWells = CountOfWells();
            qprop[DrillProperties.AllWells].Parse(allWells);
            SetTranches(allWells, qprop[DrillProperties.Tranches]);

            int counter = 0;

            // The first gas injector, if any, gets firstWell true because counter is then 1. A
            // later group sees counter == 1 only when every earlier group was empty.
            for (int i = 1; i < GIW + 1; i++)
            {
                counter++;
                BuildDrillPerWellCollection(dr, DrillingWellType.GasInjection, DrillProperties.Well + " " + counter.ToString(), counter, allWells, counter == 1);
            }

            // Tranching of inject and prod wells

            double tmpQw = Convert.ToDouble(prodW);
            // tmpQw is producers per water injector. With no water injectors it stays equal to the
            // producer count, so all producers are built in the first branch with no injectors
            // between them.
            if (WIW > 0)
            {
                tmpQw = tmpQw / WIW;
            }
            int Qw = 0;
            int cnt1 = 0;
            int cnt2 = 0;
            int cnt3 = 0;

            // Producers are at least as many as injectors. Qw becomes the whole part of the ratio:
            // the value is rounded, then stepped down when the rounded value exceeds the ratio.
            // Example with prodW 7 and WIW 2: ratio 3.5, Qw 3, remainder cnt3 1. The outer loop
            // builds P P P W, then P P P W, and the remainder loop adds a final P, for 7 producers
            // and 2 injectors.
            if (tmpQw >= 1)
            {
                Qw = System.Convert.ToInt32(Maths.Round(tmpQw, 0));
                if (Qw > tmpQw)
                {
                    Qw--;
                }
                cnt3 = prodW % Qw;
                for (int i = 1; i < prodW + 1 - cnt3; i++)
                {
                    cnt2 = 1;
                    for (; cnt2 < Qw + 1; cnt2++)
                    {
                        counter++;
                        BuildDrillPerWellCollection(dr, DrillingWellType.Production, DrillProperties.Well + " " + counter.ToString(), counter, allWells, counter == 1);
                    }
                    if (WIW > 0)
                    {
                        counter++;
                        BuildDrillPerWellCollection(dr, DrillingWellType.WaterInjection, DrillProperties.Well + " " + counter.ToString(), counter, allWells, counter == 1);
                        WIW--;
                    }
                    // Together with the loop's own increment, this moves i forward by Qw, so the
                    // outer loop runs once per full group of Qw producers.
                    i = i + Qw - 1;
                }
                // Appends the leftover producers that did not fill a whole group at the end of the
                // interleaved run.
                cnt1 = 1;
                for (; cnt1 < cnt3 + 1; cnt1++)
                {
                    counter++;
                    BuildDrillPerWellCollection(dr, DrillingWellType.Production, DrillProperties.Well + " " + counter.ToString(), counter, allWells, counter == 1);
                }

            }
            else
            {
                // Fewer producers than water injectors, or no injectors at all with no producers.
                // The ratio is inverted to injectors per producer. With no producers it stays
                // zero, Qw becomes 0 and cnt3 takes every injector, so the group loop does nothing
                // and the remainder loop builds all injectors. Example with prodW 2 and WIW 5:
                // inverse 2.5, Qw 2, cnt3 1, giving W W P W W P and then a final W.
                if (tmpQw != 0)
                {
                    tmpQw = 1 / tmpQw;
                }
                Qw = System.Convert.ToInt32(Maths.Round(tmpQw, 0));
                if (Qw > tmpQw)
                {
                    Qw--;
                }
                if (Qw == 0)
                {
                    cnt3 = WIW;
                }
                else
                {
                    cnt3 = WIW % Qw;
                }
                // Mirror of the first branch with the roles swapped: groups of Qw injectors, each
                // followed by one producer while producers remain.
                for (int i = 1; i < WIW + 1 - cnt3; i++)
                {
                    cnt2 = 1;
                    for (; cnt2 < Qw + 1; cnt2++)
                    {
                        counter++;
                        BuildDrillPerWellCollection(dr, DrillingWellType.WaterInjection, DrillProperties.Well + " " + counter.ToString(), counter, allWells, counter == 1);
                    }
                    if (prodW > 0)
                    {
                        counter++;
                        BuildDrillPerWellCollection(dr, DrillingWellType.Production, DrillProperties.Well + " " + counter.ToString(), counter, allWells, counter == 1);
                        prodW--;
                    }
                    i = i + Qw - 1;
                }
                cnt1 = 1;
                for (; cnt1 < cnt3 + 1; cnt1++)
                {
                    counter++;
                    BuildDrillPerWellCollection(dr, DrillingWellType.WaterInjection, DrillProperties.Well + " " + counter.ToString(), counter, allWells, counter == 1);
                }
            }

            // firstWell is taken from i here, so the first exploration well and the first
            // segregation-plug well are each treated as a first well even when earlier groups
            // exist.
            for (int i = 1; i < expapp + 1; i++)
            {
                counter++;
                BuildDrillPerWellCollection(dr, DrillingWellType.Exploration, DrillProperties.Well + " " + counter.ToString(), counter, allWells, i == 1);
            }

            for (int i = 1; i < hostW + 1; i++)
            {
                counter++;
                BuildDrillPerWellCollection(dr, DrillingWellType.Production_SegregationPlug, DrillProperties.Well + " " + counter.ToString(), counter, allWells, i == 1);
            }
        }

        /// <summary>
        /// Clamps a negative count to zero; zero and positive counts pass through unchanged.
        /// </summary>
        private int SafeWellNumber(int numberOfWells)
        {
            if (numberOfWells < 0)
            {
                return 0;
            }
            else
            {
                return numberOfWells;
            }
        }

        /// <summary>
        /// For more than one well, the tranche count is (-3 + sqrt(|9 - 12n|)) / 6, passed to
        /// Maths.RoundUp with 0 digits; zero or one well gives 1. For n above 1, 9 - 12n is
        /// negative, so Math.Abs turns it into 12n - 9. Example n = 10: 111, square root about
        /// 10.54, minus 3 gives 7.54, divided by 6 gives about 1.26 before rounding.
        /// </summary>
        public void SetTranches(int allWells, QValue propTranches)
        {
            double tranches = 1;
            if (allWells > 1)
            {
                tranches = Math.Abs(9 - 12 * allWells);
                tranches = -3 + Math.Pow(tranches, 0.5);
                tranches = tranches / 6;
                tranches = Maths.RoundUp(tranches, 0);
            }
            propTranches.Parse(tranches);
        }

        /// <summary>
        /// Stores the host displacement and depth in fields, then builds the well through the
        /// shorter overload. The fields are read only for Host wells and keep their values for
        /// later calls, so a Host well built through the shorter overload reuses the most recent
        /// host geometry.
        /// </summary>
        public void BuildDrillPerWellCollection(Drilling dr, DrillingWellType dwt, string name, int wellNo, int allWells, bool firstWell, double hostHorizDisp_m, double hostsDepth_m)
        {
            _hostHorizDisp_m = hostHorizDisp_m;
            _hostsDepth_m = hostsDepth_m;

            BuildDrillPerWellCollection(dr, dwt, name, wellNo, allWells, firstWell);
        }

        /// <summary>
        /// Creates one child well bound to this component through a DrillingPerWellAdapter. It
        /// seeds the well's properties from this component and the project profile, zeros its
        /// geometry, switches calculation on and adds it to dr's sub-project. Defaults come from
        /// this instance while the well goes to dr; Calculate passes the component itself as dr
        /// through Tranching.
        /// </summary>
        public void BuildDrillPerWellCollection(Drilling dr, DrillingWellType dwt, string name, int wellNo, int allWells, bool firstWell)
        {
            var adapter = new DrillingPerWellAdapter(this);
            var drillingPerWell = new DrillingPerWell(name, adapter);

            var properties = drillingPerWell.Properties;
            // QValues
            properties[DrillProperties.WellNo].Parse(wellNo);
            // Both the current and the original well type start as the requested type.
            properties[DrillProperties.OriginalWellType].Parse((int)dwt);
            properties[DrillProperties.WellType].Parse((int)dwt);

            // locks and minor prep
            if (dwt == DrillingWellType.Host)
            {
                // Host wells get their type locked and take the host geometry stored by the longer
                // overload, in metres.
                properties[DrillProperties.WellType].IsLocked = true;
                properties[DrillProperties.HorizontalDisplacement].Parse(this._hostHorizDisp_m, QUnitID.Length_Metres);
                properties[DrillProperties.HostsDepth].Parse(this._hostsDepth_m, QUnitID.Length_Metres);
            }
            // AllWells and Tranches are copied from the caller and the component, so every well
            // built in one pass carries the same totals.
            properties[DrillProperties.AllWells].Parse(allWells);
            properties[DrillProperties.Tranches].Parse(_qPropTE[DrillProperties.Tranches].ToInt());
            properties[DrillProperties.WaterDepth].Parse(_qPropTE[DrillProperties.WaterDepth].ToDouble(QUnitID.Length_Metres), QUnitID.Length_Metres);
            properties[DrillProperties.ReservoirDepth].Assign(_qPropTE[DrillProperties.ReservoirDepth]);
            properties[DrillProperties.LongestStepout].Assign(_qPropTE[DrillProperties.LongestStepout]);

            // WellType was set to dwt just above, so this branch runs exactly when the requested
            // type is Exploration. The component's ExplorationAppraisalWells is then set to
            // allWells, the total passed in by the caller.
            if (properties[DrillProperties.WellType].ToInt() == (int)DrillingWellType.Exploration)
            {
                // setting the values for Exploration wells.
                dwt = DrillingWellType.Exploration;
                properties[DrillProperties.WellType].Parse((int)dwt);
                _qPropTE[DrillProperties.ExplorationAppraisalWells].Parse(allWells);
                SetProductionWellsAndFlowQValuesToNull();
            }
            else
            {
                // Setting the total exploration-wells to null on production wells. This to avoid errors (wrong values) in some UI-cases.

                SetExplorationWellsQValuesToNull();
            }

            _qPropTE[DrillProperties.ReservoirDepth].ToDouble(QUnitID.Length_Metres);
            _qPropTE[DrillProperties.WaterDepth].ToDouble(QUnitID.Length_Metres);

            DrillingProfileType drillingProfileType = DrillingProfileType.Vertical;
            // The first well and exploration wells accept only Custom or Vertical. Any other profile
            // type falls back to Vertical. Later wells copy the component's profile type as it is.
            if (firstWell || (dwt == DrillingWellType.Exploration))
            {
                if (_qPropTE[DrillProperties.WellProfile].ToInt() == (int)DrillingProfileType.Custom)
                {
                    drillingProfileType = DrillingProfileType.Custom;
                }
                else
                {
                    drillingProfileType = DrillingProfileType.Vertical;
                }
            }
            else
            {
                drillingProfileType = (DrillingProfileType)_qPropTE[DrillProperties.WellProfile].ToInt();
            }

            properties[DrillProperties.WellProfile].Parse((int)drillingProfileType);
            properties[DrillProperties.OriginalWellProfile].Parse((int)drillingProfileType);

            // Applies the same rig-category mapping as SetRigType to this well only. All four rig
            // properties get the same value, so a new well starts with matching drilling and
            // completion rigs.
            var drillingRigSpecificType = RigSpecificType;
            var rigType = DrillingRigType.Platform;
            switch (drillingRigSpecificType)
            {
                case DrillingRigSpecificType.FixedPlatformFull:
                case DrillingRigSpecificType.FixedPlatformTSV:
                case DrillingRigSpecificType.TLPSparPlatform:
                    rigType = DrillingRigType.Platform;
                    break;
                case DrillingRigSpecificType.FixedPlatformJU:
                case DrillingRigSpecificType.SubseaWellsJU:
                case DrillingRigSpecificType.ExplorationJU:
                case DrillingRigSpecificType.AppraisalJU:
                    rigType = DrillingRigType.JackUp;
                    break;
                case DrillingRigSpecificType.SubseaWellsFloat:
                case DrillingRigSpecificType.ExplorationFloater:
                case DrillingRigSpecificType.AppraisalFloater:
                    rigType = DrillingRigType.SemiSub;
                    break;
            }

            properties[DrillProperties.DrillingRig].Parse((int)rigType);
            properties[DrillProperties.OriginalDrillingRig].Parse((int)rigType);
            properties[DrillProperties.CompletionRig].Parse((int)rigType);
            properties[DrillProperties.OriginalCompletionRig].Parse((int)rigType);

            // Completion type comes from the project profile, which must already be assigned
            // through Profile.
            var drillingCompletionType = (ProductionProfile.DrillingCompletionType)_projectProfile.Properties[ProductionProfileProperties.DrillingCompletionType].ToInt();
            properties[DrillProperties.CompletionType].Parse((int)drillingCompletionType);
            properties[DrillProperties.OriginalCompletionType].Parse((int)drillingCompletionType);

            // Trip speed is read and written in metres per hour, so no unit change happens between
            // the component and the well.
            properties[DrillProperties.TripSpeed].Parse(_qPropTE[DrillProperties.TripSpeed].ToDouble(QUnitID.Speed_Metres_per_hour), QUnitID.Speed_Metres_per_hour);

            // Derived depth and geometry values start at zero before calculation is switched on
            // for the well.
            properties[DrillProperties.HorizontalDisplacement].Parse(0, QUnitID.Length_Metres);
            properties[DrillProperties.HorizontalSection].Parse(0, QUnitID.Length_Metres);
            properties[DrillProperties.MaximumDeviation].Parse(0, QUnitID.Dimensionless_Dimensionless);
            properties[DrillProperties.MeasuredDepth].Parse(0, QUnitID.Length_Metres);
            properties[DrillProperties.TotalMeasuredDepth].Parse(0, QUnitID.Length_Metres);

            // adding the new component and calculating it / No well profile template file is available
            drillingPerWell.CalculationOn();
            ((QProject)dr.subProject).AddComponent(drillingPerWell);
        }

        /// <summary>
        /// Sets the well counts based on the profile.
        /// </summary>
        public void SetWellsFromDrillingProfile()
        {
            // Acts only when the drilling profile is protected. In that case the component counts
            // are rebuilt from the existing child wells instead of the wells being rebuilt from
            // the counts. Host, Production and Production_SegregationPlug wells all count as
            // production. Example: 2 Production, 1 Host, 1 WaterInjection and 1 Exploration give
            // production 3, WI 1, GI 0, expapp 1 and AllWells 5. Well types missing from the
            // switch are left out of every count, AllWells included.
            int production = 0;
            int WI = 0;
            int GI = 0;
            int expapp = 0;

            if (_qPropTE[DrillProperties.ProtectedDrillingProfile].ToBoolean())
            {
                foreach (DrillingPerWell well in AllWells)
                {
                    switch ((DrillingWellType)((IQTechnicalEngine)well).Properties[DrillProperties.WellType].ToInt())
                    {
                        case DrillingWellType.Host:           // BUGFIX 630027
                        case DrillingWellType.Production:
                        case DrillingWellType.Production_SegregationPlug:
                            production = production + 1;
                            break;
                        case DrillingWellType.GasInjection:
                            GI = GI + 1;
                            break;
                        case DrillingWellType.WaterInjection:
                            WI = WI + 1;
                            break;
                        case DrillingWellType.Exploration:
                            expapp = expapp + 1;
                            break;
                    }
                }

                // BUGFIX 630027
                _qPropTE[DrillProperties.GIWells].ForceParse(GI);
                _qPropTE[DrillProperties.WIWells].ForceParse(WI);
                _qPropTE[DrillProperties.ProductionWells].ForceParse(production);
                _qPropTE[DrillProperties.ExplorationAppraisalWells].ForceParse(expapp);
                _qPropTE[DrillProperties.AllWells].Parse(WI + GI + production + expapp);

                SetFlowRates();
            }
        }

        private void CalculateRigType()
        {
            // Calculation of Rig type
            _qPropTE.Items(DrillProperties.RigSpecific2).Parse(0);
            // The code was just reset to 0, so with no outbound links it stays 0. Links are
            // scanned in order. A TOPSIDES link sets the code and the scan continues, so a later
            // link can overwrite it. The first SUBSEA link sets the code and returns at once.
            // Links of any other type are ignored.
            if (base.OutboundLinks.Count > 0)
            {
                for (int i = 0; i < base.OutboundLinks.Count; i++)
                {
                    QFieldDevComponent obl = base.OutboundLinks[i];
                    if (obl.ComponentType == ComponentType.TOPSIDES)
                    {
                        QFieldDevComponent subStruct = (obl as IComponentSuperstructure).SubStructure();
                        // A missing substructure leaves the type at NOTSELECTED, so it takes the
                        // non-jacket branch.
                        ComponentType tmpSubStructType = ComponentType.NOTSELECTED;
                        if (subStruct != null)
                        {
                            tmpSubStructType = subStruct.ComponentType;
                        }

                        if (tmpSubStructType == ComponentType.JACKET)
                        {
                            if ((obl as IComponentSuperstructure).functionDrilling())
                            {
                                _qPropTE[DrillProperties.RigSpecific2].Parse(0);           // Fixed Platform / Full work-over
                            }
                            else
                            {
                                // Steel jacket or Steel platform "and" no drilling facilities
                                var maxDepth = base.TechnicalDatabase.GetItem(Constants_Drilling.ConstIDDepthRigLimit, QUnitID.Length_Metres);
                                // A water depth equal to the rig depth limit counts as within the
                                // limit.
                                if (_qPropTE[DrillProperties.WaterDepth].ToDouble(QUnitID.Length_Metres) <= maxDepth)
                                {
                                    _qPropTE[DrillProperties.RigSpecific2].Parse(2);       // TSV Fixed Platform
                                }
                                else
                                {
                                    _qPropTE[DrillProperties.RigSpecific2].Parse(0);       // No compatible rig
                                }
                            }
                        }
                        else
                        {
                            _qPropTE[DrillProperties.RigSpecific2].Parse(5); // None pure jacket / platform structures
                        }
                    }
                    else if (obl.ComponentType == ComponentType.SUBSEA)
                    {
                        var tmpMaxDepth = base.TechnicalDatabase.GetItem(Constants_Drilling.ConstIDDepthRigLimit, QUnitID.Length_Metres);
                        // A depth equal to the limit is not greater than it, so it gets code 4.
                        if (_qPropTE[DrillProperties.WaterDepth].ToDouble(QUnitID.Length_Metres) > tmpMaxDepth)
                        {
                            _qPropTE[DrillProperties.RigSpecific2].Parse(3);               // Floater
                            return;
                        }
                        else
                        {
                            _qPropTE[DrillProperties.RigSpecific2].Parse(4);               // JackUp
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Water depth is taken from the profile first because CalculateRigType compares it with
        /// the rig depth limit. MigrateRigSpecific runs before CalculateRigType resets and
        /// recomputes the rig code. Child wells are regenerated only when the profile is not
        /// protected. The equipment counts are derived only after every child well has been
        /// recalculated and HostWells has run.
        /// </summary>
        void IQTechnicalEngine.Calculate()
        {
            _qPropTE[DrillProperties.WaterDepth].Parse(DefaultWaterDepth_m, QUnitID.Length_Metres);

            // Migration 8.8 => 9.1
            MigrateRigSpecific();

            // Calculation of Rig type
            CalculateRigType();

            CalculateNptFactorDrilling();
            CalculateNptFactorCompletion();
            CalculateNptFactorExploration();


            // Loading discrete curve Drilling Factors.
            foreach (DrillingCurveType factor in Enum.GetValues(typeof(DrillingCurveType)))
            {
                // Iterates every DrillingCurveType member, so each curve factor is refreshed on
                // every calculation.
                Recalculate(CurveFactorQValue(factor));
            }

            // A protected flag that has never been set defaults to false, so a new component has
            // its wells regenerated. The flag is then locked when true and unlocked when false.
            var ProtectedDrillingProfile = _qPropTE[DrillProperties.ProtectedDrillingProfile];
            if (ProtectedDrillingProfile.IsNull)
            {
                ProtectedDrillingProfile.Parse(false);
            }

            LoadDefaults();

            CalculateGasLift();

            CalculateWowPercentPlatform();
            CalculateWowPercentJackup();
            CalculateWowPercentFloater();

            var LockProfile = ProtectedDrillingProfile.ToBoolean();
            ProtectedDrillingProfile.IsLocked = LockProfile;

            // Add tranches
            if (!LockProfile)
            {
                // Every existing sub-component is removed and the wells are rebuilt from the
                // component counts, so per-well edits are discarded whenever the profile is not
                // protected.
                foreach (QFieldDevSubComponent well in base.SubProject.SubComponents)
                {
                    ((QProject)base.SubProject).RemoveComponent((QFieldDevComponent)well);
                }
                Tranching(this, _qPropTE);
            }

            // Runs whether or not the wells were regenerated.
            SetFlowRates();

            CalculateTubingMaterial(_qPropTE[DrillProperties.TubingMaterial]);

            // Migration of data to all child-wells
            foreach (QFieldDevSubComponent well in base.SubProject.SubComponents)
            {
                // Each well gets the component's tranche count before its own calculation, so
                // wells in a protected profile also pick up a changed tranche count.
                var comp = (QFieldDevComponent)well;

                // THIS SECTION SETS UP ALL THE CHILD WELL PROPERTIES
                (comp as IQTechnicalEngine).Properties[DrillProperties.Tranches].Parse(_qPropTE[DrillProperties.Tranches].ToInt());

                // AND THEN CALCULTES THE CHILD WELL COSTS
                comp.CalculateMeOnly();
            }

            HostWells();

            SpecificType = SpecificType.NotApplicable;

            var wellCountExp = 0;
            var wellCountGasInjection = 0;
            var wellCountWaterInjection = 0;
            var wellCountProduction = 0;
            var wellCountSegregationProduction = 0;
            var wellCountHost = 0;

            // Counts every sub-component by its current WellType, which can differ from the type
            // it was built with.
            foreach (QFieldDevSubComponent well in base.SubProject.SubComponents)
            {
                switch ((DrillingWellType)(well as IQTechnicalEngine).Properties[DrillProperties.WellType].ToInt())
                {
                    case DrillingWellType.Exploration:
                        wellCountExp++;
                        break;
                    case DrillingWellType.WaterInjection:
                        wellCountWaterInjection++;
                        break;
                    case DrillingWellType.GasInjection:
                        wellCountGasInjection++;
                        break;
                    case DrillingWellType.Production:
                        wellCountProduction++;
                        break;
                    case DrillingWellType.Production_SegregationPlug:
                        wellCountSegregationProduction++;
                        break;
                    case DrillingWellType.Host:
                        wellCountHost++;
                        break;
                }
            }

            CalculateDesignPressurePsig();
            FloaterCategory();
            Installation();

            bool isSubsea = IsSubsea();
            bool useEsps = _qPropTE[DrillProperties.UseESPs].ToBoolean();

            bool requiresDhptg = IsDhptgRequired();

            // Topside Xmas trees are zero for subsea developments, while wellheads and completions
            // still count one per production well. DHPTG and ESP counts follow the production
            // count only when their conditions hold. Example: 6 subsea production wells with ESPs
            // on and no DHPTG give trees 0, wellheads 6, completions 6, DHPTG 0 and ESPs 6.
            var cntProductionXmasTreeTopsides = isSubsea? 0 : wellCountProduction;
            var cntProductionWellhead = wellCountProduction;
            var cntProductionCompletion = wellCountProduction;
            var cntDhptg = requiresDhptg ? wellCountProduction : 0;
            var cntDownholeEsps = useEsps ? wellCountProduction : 0;

            _qPropTE[DrillProperties.ProductionWellsXmasTree]
                .Parse(cntProductionXmasTreeTopsides, QUnitID.Dimensionless_Dimensionless);
            _qPropTE[DrillProperties.ProductionWellsWellhead].Parse(cntProductionWellhead, QUnitID.Dimensionless_Dimensionless);
            _qPropTE[DrillProperties.ProductionWellsCompletion].Parse(cntProductionCompletion, QUnitID.Dimensionless_Dimensionless);
            _qPropTE[DrillProperties.ProductionWellsDhptg].Parse(cntDhptg, QUnitID.Dimensionless_Dimensionless);
            _qPropTE[DrillProperties.ProductionWellsDownholeESP].Parse(cntDownholeEsps, QUnitID.Dimensionless_Dimensionless);

            // expApp starts with updating the values of QPropTE[DrillProperties.ExpAppWellheadCount]
            int expApp = 0;
            // Only exploration and appraisal rig types carry exploration wellheads. Every
            // development rig type writes 0, even when ExplorationAppraisalWells holds a value.
            switch (RigSpecificType)
            {
                case DrillingRigSpecificType.ExplorationFloater:
                case DrillingRigSpecificType.ExplorationJU:
                    expApp = _qPropTE[DrillProperties.ExplorationAppraisalWells].ToInt();
                    break;
                case DrillingRigSpecificType.AppraisalFloater:
                case DrillingRigSpecificType.AppraisalJU:
                    expApp = _qPropTE[DrillProperties.ExplorationAppraisalWells].ToInt();
                    break;
                default:
                    expApp = 0;
                    break;
            }

            _qPropTE[DrillProperties.ExpAppWellheadCount].Parse(expApp, QUnitID.Dimensionless_Dimensionless);

            // Each entry in _hostFourMulti counts as one wellhead and five completions. ESPs
            // follow completions and DHPTG follow wellheads. Example: 2 entries, not subsea, with
            // ESPs and DHPTG both on, give trees 2, wellheads 2, completions 10, DHPTG 2 and ESPs
            // 10.
            var cntHostFourWellTrees = isSubsea ? 0 : _hostFourMulti.Count;
            var cntHostFourWellheads = _hostFourMulti.Count;
            var cntHostFourCompletion = cntHostFourWellheads * 5;
            var cntDhptgHFour = requiresDhptg ? cntHostFourWellheads : 0;
            var cntDownholeEspsHFour = useEsps ? cntHostFourCompletion : 0;

            _qPropTE[DrillProperties.HostFourWellsXmasTree].Parse(cntHostFourWellTrees, QUnitID.Dimensionless_Dimensionless);
            _qPropTE[DrillProperties.HostFourWellsWellhead].Parse(cntHostFourWellheads, QUnitID.Dimensionless_Dimensionless);
            _qPropTE[DrillProperties.HostFourWellsCompletion].Parse(cntHostFourCompletion, QUnitID.Dimensionless_Dimensionless);
            _qPropTE[DrillProperties.HostFourWellsDhptg].Parse(cntDhptgHFour, QUnitID.Dimensionless_Dimensionless);
            _qPropTE[DrillProperties.HostFourWellsDownholeESP].Parse(cntDownholeEspsHFour, QUnitID.Dimensionless_Dimensionless);

            // Same pattern as above, with four completions per entry.
            var cntHostThreeXmasTree = isSubsea ? 0 : _hostThreeMulti.Count;
            var cntHostThreeWellheads = _hostThreeMulti.Count;
            var cntHostThreeCompletions = cntHostThreeWellheads * 4;
            var cntDhptgHThree = requiresDhptg ? cntHostThreeWellheads : 0;
            var cntDownholeEspsHThree = useEsps ? cntHostThreeCompletions : 0;

            _qPropTE[DrillProperties.HostThreeWellsXmasTree].Parse(cntHostThreeXmasTree, QUnitID.Dimensionless_Dimensionless);
            _qPropTE[DrillProperties.HostThreeWellsWellhead].Parse(cntHostThreeWellheads, QUnitID.Dimensionless_Dimensionless);
            _qPropTE[DrillProperties.HostThreeWellsCompletion].Parse(cntHostThreeCompletions, QUnitID.Dimensionless_Dimensionless);
            _qPropTE[DrillProperties.HostThreeWellsDhptg].Parse(cntDhptgHThree, QUnitID.Dimensionless_Dimensionless);
            _qPropTE[DrillProperties.HostThreeWellsDownholeESP].Parse(cntDownholeEspsHThree, QUnitID.Dimensionless_Dimensionless);

            // Same pattern, with three completions per entry.
            var cntHostTwoWellTrees = isSubsea ? 0 : _hostTwoMulti.Count;
            var cntHostTwoWellheads = _hostTwoMulti.Count;
            var cntHostTwoCompletions = cntHostTwoWellheads * 3;
            var cntDhptgHTwo = requiresDhptg ? cntHostTwoWellheads : 0;
            var cntDownholeEspsHTwo = useEsps ? cntHostTwoCompletions : 0;

            _qPropTE[DrillProperties.HostTwoWellsXmasTree].Parse(cntHostTwoWellTrees, QUnitID.Dimensionless_Dimensionless);
            _qPropTE[DrillProperties.HostTwoWellsWellhead].Parse(cntHostTwoWellheads, QUnitID.Dimensionless_Dimensionless);
            _qPropTE[DrillProperties.HostTwoWellsCompletion].Parse(cntHostTwoCompletions, QUnitID.Dimensionless_Dimensionless);
            _qPropTE[DrillProperties.HostTwoWellsDhptg].Parse(cntDhptgHTwo, QUnitID.Dimensionless_Dimensionless);
            _qPropTE[DrillProperties.HostTwoWellsDownholeESP].Parse(cntDownholeEspsHTwo, QUnitID.Dimensionless_Dimensionless);

            // Same pattern, with two completions per entry.
            var cntHostOneWellTrees = isSubsea ? 0 : _hostOneMulti.Count;
            var cntHostOneWellheads = _hostOneMulti.Count;
            var cntHostOneCompletions = cntHostOneWellheads * 2;
            var cntDhptgHOne = requiresDhptg ? cntHostOneWellheads : 0;
            var cntDownholeEspsHOne = useEsps ? cntHostOneCompletions : 0;

            _qPropTE[DrillProperties.HostOneWellsXmasTree].Parse(cntHostOneWellTrees, QUnitID.Dimensionless_Dimensionless);
            _qPropTE[DrillProperties.HostOneWellsWellhead].Parse(cntHostOneWellheads, QUnitID.Dimensionless_Dimensionless);
            _qPropTE[DrillProperties.HostOneWellsCompletion].Parse(cntHostOneCompletions, QUnitID.Dimensionless_Dimensionless);
            _qPropTE[DrillProperties.HostOneWellsDhptg].Parse(cntDhptgHOne, QUnitID.Dimensionless_Dimensionless);
            _qPropTE[DrillProperties.HostOneWellsDownholeESP].Parse(cntDownholeEspsHOne, QUnitID.Dimensionless_Dimensionless);

            // One completion per entry, so completions equal wellheads.
            var cntHostNoneWellTrees = isSubsea ? 0 : _hostNoneMulti.Count;
            var cntHostNoneWellheads = _hostNoneMulti.Count;
            var cntHostNoneCompletions = cntHostNoneWellheads;
            var cntDhptgHNone = requiresDhptg ? cntHostNoneWellheads : 0;
            var cntDownholeEspsHNone = useEsps ? cntHostNoneCompletions : 0;

            _qPropTE[DrillProperties.HostNoneWellsXmasTree].Parse(cntHostNoneWellTrees, QUnitID.Dimensionless_Dimensionless);
            _qPropTE[DrillProperties.HostNoneWellsWellhead].Parse(cntHostNoneWellheads, QUnitID.Dimensionless_Dimensionless);
            _qPropTE[DrillProperties.HostNoneWellsCompletion].Parse(cntHostNoneCompletions, QUnitID.Dimensionless_Dimensionless);
            _qPropTE[DrillProperties.HostNoneWellsDhptg].Parse(cntDhptgHNone, QUnitID.Dimensionless_Dimensionless);
            _qPropTE[DrillProperties.HostNoneWellsDownholeESP].Parse(cntDownholeEspsHNone, QUnitID.Dimensionless_Dimensionless);

            // Injection wells get no DHPTG or ESP counts, and their trees also drop to zero when
            // subsea.
            _qPropTE[DrillProperties.GasInjectionWellsXmasTree].Parse(isSubsea ? 0 : wellCountGasInjection, QUnitID.Dimensionless_Dimensionless);
            _qPropTE[DrillProperties.GasInjectionWellsWellhead].Parse(wellCountGasInjection, QUnitID.Dimensionless_Dimensionless);
            _qPropTE[DrillProperties.GasInjectionWellsCompletion].Parse(wellCountGasInjection, QUnitID.Dimensionless_Dimensionless);

            _qPropTE[DrillProperties.WaterInjectionWellsXmasTree].Parse(isSubsea ? 0 : wellCountWaterInjection, QUnitID.Dimensionless_Dimensionless);
            _qPropTE[DrillProperties.WaterInjectionWellsWellhead].Parse(wellCountWaterInjection, QUnitID.Dimensionless_Dimensionless);
            _qPropTE[DrillProperties.WaterInjectionWellsCompletion].Parse(wellCountWaterInjection, QUnitID.Dimensionless_Dimensionless);

            // Logging, testing and coring scale with the ExplorationAppraisalWells value;
            // cementing scales with the total from CountOfWells().
            var wellCountExpApp = _qPropTE[DrillProperties.ExplorationAppraisalWells].ToInt();
            var wellCountTotal = CountOfWells();

            _qPropTE[DrillProperties.SpecialistServicesLogging].Parse(wellCountExpApp, QUnitID.Dimensionless_Dimensionless);
            _qPropTE[DrillProperties.SpecialistServicesCementing].Parse(wellCountTotal, QUnitID.Dimensionless_Dimensionless);
            _qPropTE[DrillProperties.SpecialistServicesTesting].Parse(wellCountExpApp, QUnitID.Dimensionless_Dimensionless);
            _qPropTE[DrillProperties.WellCoringServices].Parse(wellCountExpApp, QUnitID.Dimensionless_Dimensionless);



            CalculateDesignAndProjectManagement();

            // The labels are refreshed last so they match the rig code computed in this run.
            SetExplorationAppraisalDisplayName();
        }

        /// <summary>
        /// Writes Alloy825 into the given value when InHphtRegion() holds and CarbonSteel
        /// otherwise, then wraps that same value in a QValueList.
        /// </summary>
        private QValueList CalculateTubingMaterial(QValue tubingMaterial)
        {
            TubingMaterialType typeOfMaterial;
            if (InHphtRegion())
            {
                typeOfMaterial = TubingMaterialType.Alloy825;
            }
            else
            {
                typeOfMaterial = TubingMaterialType.CarbonSteel;
            }

            tubingMaterial.Parse((int) typeOfMaterial);

            return new QValueList(tubingMaterial);
        }
    }
}
