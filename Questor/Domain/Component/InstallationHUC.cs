/*
 * Estimates how many days each installation vessel is needed for a topside and what each vessel
 * costs per unit. It also works out how many hook-up and commissioning manhours fall at shore, in
 * shore and offshore. Inputs come from _prop (taken from the topside at construction), the
 * topside's weights, and the technical and cost regional databases, and every result is written
 * back into _prop. Calculate runs the vessel steps first. It then fills the three HUC split
 * percentages, lets RecalcAutoHUCSplit turn the selected one into the remainder, and only then
 * reads the percentages back to work out the manhours. Lift weight and the chain from module count
 * to lifts to barges drive most vessel figures.
 */
using System;

using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Offshore;

namespace RalnoTo.Questor.Domain.Component;

public class InstallationHUC : IQTechnicalEngine
{
    /// <summary>
    /// Units in which the vessel days, hook-up hours, weights and rates are read and written.
    /// </summary>
    private static class Units
    {
        public const QUnitID time = QUnitID.Time_Days;
        public const QUnitID labour = QUnitID.Man_time_Man_hours;
        public const QUnitID mass = QUnitID.Mass_Tonnes;
        public const QUnitID manhourRate = QUnitID.Man_time_Man_hours;
    }

    /// <summary>
    /// The numeric values matter: "HUCAutoCalculate" stores one of them as an int, and Calculate
    /// compares that int directly with 0, 1 and 2 to decide which split percentage to leave for
    /// RecalcAutoHUCSplit.
    /// </summary>
    public enum HUCType
    {
        Atshore = 0,
        Offshore = 1,
        InShore = 2
    }

    private readonly Topside _topside;
    /// <summary>
    /// Technical regional data (durations, splits, factors) comes from here, and cost data (unit
    /// rates) from costRegion. Both are static readers chosen in the constructor, not taken from
    /// the topside.
    /// </summary>
    private readonly DBReader techRegion;
    private readonly DBReader costRegion;
    /// <summary>
    /// Not readonly because the IQTechnicalEngine.Properties setter can swap it. Every reader and
    /// writer in this class goes through whichever set is current.
    /// </summary>
    private QProperties _prop;

    /// <summary>
    /// Used two ways: NumberOfBarges divides the lift count by it, and each activity formula
    /// multiplies DurationPerLiftDays by it to get the lifting time per barge, so the per-barge
    /// figures ignore the actual lift count.
    /// </summary>
    private const double NumberOfLiftedItemsOnABarge = 1.5;
    /// <summary>
    /// Splits the AHTS work: a lift weight above this uses the large AHTS activity formula, and a
    /// weight at or below it uses the medium one, so only one of the two activity figures is
    /// non-zero.
    /// </summary>
    private const double AhtsVesselSelectionWeight_te = 1500;
    private const int TransferToSiteDurationDays = 10;
    private const int OnsitePositioningAndSecuringForLiftDurationDays = 3;
    private const int ReturnToBaseDurationDays = 3;
    private const double DurationPerLiftDays = 1.5;
    /// <summary>
    /// Vessel counts per barge for each stage. Each stage's duration is multiplied by its count
    /// before summing, so they act as vessel-day multipliers.
    /// </summary>
    private const int LargeAhtsVesselsPerBargeForTransport = 3;
    private const int LargeAhtsVesselsPerBargeForOnsiteActivities = 2;
    private const int LargeAhtsVesselsPerBargeForReturnToBase = 2;
    private const int LargeAhtsVesselsPerBargeForMobDemob = 3;
    private const int MediumAhtsVesselsPerBargeForActivities = 2;
    private const int MediumAhtsVesselsPerBargeForMobDemob = 2;

    public InstallationHUC(Topside topside)
    {
        _topside = topside;
        _prop = ((IQTechnicalEngine)topside).Properties;
        techRegion = JetDBReader.Technical;
        costRegion = JetDBReader.Cost;
    }

    /// <summary>
    /// Integrated example: one deck lift, plus one with quarters, plus one per rig, so quarters and
    /// 2 rigs give 1 + 1 + 2 = 4. Pre-assembled units and pancake decks give 0, leaving any lift to
    /// the flare term in NumberOfLifts.
    /// </summary>
    private int NumberOfModules
    {
        get
        {
            int numberOfModules;
            switch (DeckConfiguration)
            {
                case Topside.DeckConfiguration.PreAssembledUnits:
                case Topside.DeckConfiguration.Pancake:
                    numberOfModules = 0;
                    break;
                case Topside.DeckConfiguration.Integrated:
                    numberOfModules = 1; // one for integrated deck;
                    if (Quarters)
                    {
                        numberOfModules++;
                    }

                    numberOfModules += NoRigs; // assume one HUC per rig;
                    break;
                case Topside.DeckConfiguration.Compact:
                    numberOfModules = 1; // single integrated deck only one lift
                    break;
                case Topside.DeckConfiguration.Modular:
                    // Only 60% of the primary steel is taken off, as bracing that is not part of a
                    // module.
                    var primarySteelAndBracing = _topside.PrimarySteelMaterialWeightTe * 0.6;
                    // Example: dry 5000, quarters 500, drilling 800, flare 100 and 1000 te primary
                    // steel give 5000 - 500 - 800 - 100 - 600 = 3000 te. With a 1200 te module
                    // weight that is 2.5, rounded up to 3. Quarters, one rig and the flare then
                    // add 3 more, for 6.
                    var nonModularFacilitiesWeight = _topside.DryWeight - _topside.QuartersWeight - _topside.DrillingFacilitiesWeight - _topside.FlareWeight - primarySteelAndBracing;
                    var moduleWeightTe = ModuleWeightTe;

                    // A zero module weight would make the division below meaningless, so one
                    // module is assumed instead.
                    if (moduleWeightTe == 0)
                    {
                        numberOfModules = 1;
                    }
                    else
                    {
                        numberOfModules = Maths.RoundUp(nonModularFacilitiesWeight / moduleWeightTe);
                        numberOfModules = Math.Max(numberOfModules, 1); // must at least be one module, even for topsides that are all modular facilities. This is because the roundup of topsides above 4000te and HUC requirements for small modular topsides will be different.
                    }

                    if (Quarters)
                    {
                        numberOfModules++;
                    }

                    numberOfModules += NoRigs; // assume one HUC per rig;
                    numberOfModules++; //Flare
                    break;
                default:
                    throw new ArgumentOutOfRangeException("DeckConfiguration", DeckConfiguration, "Unknown deck configuration in NumberOfModules");
            }

            return numberOfModules;
        }
    }

    private double ModuleWeightTe => _prop["ModWtDouble"].ToDouble(Units.mass);

    /// <summary>
    /// The drilling sub-component returns the rig count as a quantity that may be null. Null counts
    /// as no rigs, so no extra lifts are added.
    /// </summary>
    private int NoRigs
    {
        get
        {
            var rigsString = _topside.GetQuantityFromSubComponent(Topside.TopsidesSubComponent.DrillingFacilities, "Rigs", null);
            return rigsString?.ToInt() ?? 0;
        }
    }

    // All topside subassemblies for the DF need to be lifted onto the site in the order
    // DF > Drilling > Topsides as each lift is relative to the deck as it is installed The
    // difference relates to the number of lifts

    private int NumberOfLifts => NumberOfModules + (_topside.FlareWeight > 10 ? 1 : 0);

    /// <summary>
    /// Example: 6 lifts / 1.5 = 4 barges, and 4 lifts give 2.67, rounded up to 3. Zero lifts would
    /// round to 0, so the Max keeps at least one barge and the mob/demob figures never drop to zero
    /// from the barge count.
    /// </summary>
    private int NumberOfBarges => Math.Max(Maths.RoundUp(NumberOfLifts / NumberOfLiftedItemsOnABarge), 1);

    /// <summary>
    /// All three must hold: a jacket substructure, the lightweight jacket subtype, and a dry weight
    /// under 500 te. Such topsides skip barge activity and get a fixed 2 HLV days.
    /// </summary>
    private bool LightWeightJacketLessThan500te => SubStructure == Topside.TopsideSubstructureType.Jacket && SubStructureSubType == Topside.TopsideSubstructureSubType.JacketLightweight && _topside.DryWeight < 500;

    /// <summary>
    /// This weight picks the AHTS class and sets the mass-dependent barge and HLV rates.
    /// Pre-assembled and pancake decks give 0, which always falls to the medium AHTS path. Modular
    /// decks use a single module's weight, not the whole topside.
    /// </summary>
    private double InstallationLiftWeightTe
    {
        get
        {
            double liftWeight;
            switch (DeckConfiguration)
            {
                case Topside.DeckConfiguration.PreAssembledUnits:
                case Topside.DeckConfiguration.Pancake:
                    liftWeight = 0;
                    break;
                case Topside.DeckConfiguration.Integrated:
                case Topside.DeckConfiguration.Compact:
                    liftWeight = _topside.DryWeight;
                    break;
                case Topside.DeckConfiguration.Modular:
                    liftWeight = ModuleWeightTe;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("DeckConfiguration", DeckConfiguration, "Unknown deck configuration in InstallationLiftWeightTe");
            }

            return liftWeight;
        }
    }

    #region Installation vessel

    private void CalculateBargeActivity()
    {
        // Barge Transport, Onsite Position and Returning to Base

        int bargeActivityDays;

        // Topsides installed off site cover tankers, semi-subs, spar buoys and barges but not
        // TLPs, so a TLP still gets barge days.
        if (TopsidesInstalledOffSite || LightWeightJacketLessThan500te)
        {
            bargeActivityDays = 0;
        }
        else
        {
            var transportDays = TransferToSiteDurationDays;
            var onsitePositioningDays = OnsitePositioningAndSecuringForLiftDurationDays;
            var returningToBaseDays = ReturnToBaseDurationDays;

            var durationTransferLiftReturn = DurationPerLiftDays * NumberOfLiftedItemsOnABarge;

            // Per barge: 10 + 3 + 1.5 × 1.5 + 3 = 18.25 days. Two barges give 36.5, rounded
            // up to 37.
            bargeActivityDays = Maths.RoundUp((transportDays + onsitePositioningDays + returningToBaseDays + durationTransferLiftReturn) * NumberOfBarges);
        }

        _prop["InstallBargeActivityDays"].Parse(bargeActivityDays, Units.time);
    }

    private void CalculateBargeMobDemob()
    {
        // Not gated on off-site installation or lift weight, so barge mob/demob days are written
        // even when barge activity is 0. The database time is scaled by the barge count before
        // rounding.
        var bargeMobDemobDays = Maths.RoundUp(techRegion.GetItem(DataItem.BargeMobDemobTimeWithPersonnel, Units.time) * NumberOfBarges);
        _prop["InstallBargeMobDemobDays"].Parse(bargeMobDemobDays, Units.time);
    }

    private void CalculateLargeAhtsActivity()
    {
        int largeAhtsActivityDays;

        // Example per barge: transport 3 × 10 = 30, onsite (3 + 1.5 × 1.5) × 2 = 10.5, and return
        // 3 × 2 = 6, which is 46.5 days. Two barges give 93.
        if (InstallationLiftWeightTe > AhtsVesselSelectionWeight_te)
        {
            var durationLifts = DurationPerLiftDays * NumberOfLiftedItemsOnABarge;
            var durationTransport = (double)LargeAhtsVesselsPerBargeForTransport * TransferToSiteDurationDays;
            var durationOnsite = (OnsitePositioningAndSecuringForLiftDurationDays + durationLifts) * LargeAhtsVesselsPerBargeForOnsiteActivities;
            var durationReturn = ReturnToBaseDurationDays * (double)LargeAhtsVesselsPerBargeForReturnToBase;

            largeAhtsActivityDays = Maths.RoundUp((durationTransport + durationOnsite + durationReturn) * NumberOfBarges);
        }
        else
        {
            largeAhtsActivityDays = 0;
        }

        _prop["InstallLargeAhtsActivityDays"].Parse(largeAhtsActivityDays, Units.time);
    }

    private void CalculateLargeAhtsMobDemob()
    {
        // Written for every topside whatever the lift weight, unlike the activity figure, which is
        // zero at or below 1500 te.
        var largeAhtsMobDemobTime = techRegion.GetItem(DataItem.LargeAhtsMobDemobTime, Units.time);
        var largeAhtsMobDemobDays = Maths.RoundUp((double)LargeAhtsVesselsPerBargeForMobDemob * largeAhtsMobDemobTime * NumberOfBarges);
        _prop["InstallLargeAhtsMobDemobDays"].Parse(largeAhtsMobDemobDays, Units.time);
    }

    private void CalculateMediumAhtsActivity()
    {
        int mediumAhtsActivityDays;

        // Example per barge: (10 + 3 + 2.25 + 3) × 2 vessels = 36.5. One barge rounds up to 37
        // days, and two give 73.
        if (InstallationLiftWeightTe <= AhtsVesselSelectionWeight_te)
        {
            //Under 1500te lift
            mediumAhtsActivityDays = Maths.RoundUp(((double)TransferToSiteDurationDays + OnsitePositioningAndSecuringForLiftDurationDays + DurationPerLiftDays * NumberOfLiftedItemsOnABarge + ReturnToBaseDurationDays) * MediumAhtsVesselsPerBargeForActivities * NumberOfBarges);
        }
        else
        {
            mediumAhtsActivityDays = 0;
        }

        _prop["InstallMediumAhtsActivityDays"].Parse(mediumAhtsActivityDays, Units.time);
    }

    private void CalculateMediumAhtsMobDemob()
    {
        var mediumAhtsMobDemobTime = techRegion.GetItem(DataItem.LargeAhtsMobDemobTime, Units.time);
        // Like the large AHTS mob/demob, this is not gated on lift weight, so both mob/demob
        // figures are written for every topside.
        var mediumAhtsMobDemobDays = Maths.RoundUp((double)MediumAhtsVesselsPerBargeForMobDemob * mediumAhtsMobDemobTime * NumberOfBarges);
        _prop["InstallMediumAhtsMobDemobDays"].Parse(mediumAhtsMobDemobDays, Units.time);
    }

    private void CalculateHeavyLiftVesselActivity()
    {
        int heavyLiftVesselActivityDays;

        // Three cases in priority order: floaters installed off site need no HLV days, small
        // lightweight jackets get a fixed 2 days, and everything else pays transport plus lifting.
        if (TopsidesInstalledOffSite)
        {
            heavyLiftVesselActivityDays = 0; //No HLV required
        }
        else if (LightWeightJacketLessThan500te)
        {
            heavyLiftVesselActivityDays = 2;
        }
        else
        {
            var transport = techRegion.GetItem(DataItem.HLVTransportTime, Units.time);
            // Unlike the barge and AHTS formulas, this uses the actual lift count. For example, a
            // 5 day transport and 4 lifts give 5 + 6 = 11 days.
            var install = DurationPerLiftDays * NumberOfLifts;
            heavyLiftVesselActivityDays = Maths.RoundUp(transport + install);
        }

        _prop["InstallHeavyLiftVesselActivityDays"].Parse(heavyLiftVesselActivityDays, Units.time);
    }

    private void CalculateHeavyLiftVesselMobDemob()
    {
        // The installation vessels have a transport element
        double heavyLiftVesselMobDemobDays;
        // Decided only by substructure, independent of the activity branches above, so off-site
        // floaters still get the database mob/demob days.
        if (IsHeavyLiftVesselMobDemobRequired())
        {
            heavyLiftVesselMobDemobDays = techRegion.GetItem(DataItem.HLVMobDemob, Units.time);
        }
        else
        {
            heavyLiftVesselMobDemobDays = 0;
        }

        _prop["InstallHeavyLiftVesselMobDemobDays"].Parse(heavyLiftVesselMobDemobDays, Units.time);
    }

    private bool IsHeavyLiftVesselMobDemobRequired()
    {
        // false if jacket
        return !(SubStructure == Topside.TopsideSubstructureType.Jacket);
    }

    /// <summary>
    /// Barge and heavy lift vessel rates vary with InstallationLiftWeightTe through the offshore
    /// installation cost model, while both AHTS rates are flat reads from the cost database.
    /// </summary>
    private void CalcInstallationUnitRates()
    {
        var cost = new OffshoreInstallation.Cost(costRegion);

        var installBargeUnitRate =
            cost.CalculateMassDependent(InstallVesselType.Barge, InstallationLiftWeightTe);
        _prop["InstallBargeUnitRate"].Parse(installBargeUnitRate, Units.time);

        var mediumAhtsUnitRate = costRegion.GetItem(DataItem.MediumAhtsUnitRate, Units.time);
        _prop["InstallMediumAhtsUnitRate"].Parse(mediumAhtsUnitRate, Units.time);

        var largeAhtsUnitRate = costRegion.GetItem(DataItem.LargeAhtsVesselUnitRate, Units.time);
        _prop["InstallLargeAhtsUnitRate"].Parse(largeAhtsUnitRate, Units.time);

        var heavyLiftVesselUnitRate =
            cost.CalculateMassDependent(InstallVesselType.SSCV, InstallationLiftWeightTe);
        _prop["InstallHeavyLiftVesselUnitRate"].Parse(heavyLiftVesselUnitRate, Units.time);
    }

    #endregion

    #region Hook Up and commissioning

    /// <summary>
    /// Main HUC weight is dry weight less the quicker items (drilling, quarters, electrical
    /// building), the flare and the primary and secondary steel, floored at 0. Example: 5000 - 1500
    /// - 100 - 2000 = 1400 te.
    /// </summary>
    private double GetMainWeightHUC()
    {
        var steelWeights = _topside.PrimarySteelWeight + _topside.SecondarySteelWeight;
        var otherWeights = _topside.DryWeight - GetQuickerWeightHUC() - GetZeroHUCWeight();
        return Math.Max(0, otherWeights - steelWeights);
    }

    /// <summary>
    /// This weight is costed separately in GetHUCManhours, scaled by the quicker-weight factor from
    /// the technical database.
    /// </summary>
    private double GetQuickerWeightHUC()
    {
        var tmp = _topside.DrillingFacilitiesWeight;
        var tmp2 = _topside.QuartersWeight;
        var tmp3 = _topside.ElectricBuildingWeight;
        return tmp + tmp2 + tmp3;
    }

    /// <summary>
    /// Flare weight is only subtracted from the main weight and never costed, so the flare adds no
    /// HUC manhours.
    /// </summary>
    private double GetZeroHUCWeight()
    {
        return _topside.FlareWeight;
    }

    /// <summary>
    /// Checks run in a fixed priority: wellhead-only platforms, then floaters (TLP included here),
    /// then integrated decks, then a table keyed by NumberOfModules. Only Offshore has its own
    /// rate, so at-shore and in-shore share the same value.
    /// </summary>
    private double GetHUCLabourRate(HUCType type)
    {
        double HUCLabourRate;

        // Wellhead
        if (Wellhead && !Production)
        {
            if (type == HUCType.Offshore)
            {
                HUCLabourRate = costRegion.GetItem(DataItem.WellHeadHUCRateOffshore, Units.manhourRate);
            }
            else
            {
                HUCLabourRate = costRegion.GetItem(DataItem.WellHeadHUCRateNotOffshore, Units.manhourRate);
            }
        }
        else if (Floater)
        {
            if (type == HUCType.Offshore)
            {
                HUCLabourRate = costRegion.GetItem(DataItem.FloaterHUCRateOffshore, Units.manhourRate);
            }
            else
            {
                HUCLabourRate = costRegion.GetItem(DataItem.FloaterHUCRateNotOffshore, Units.manhourRate);
            }
        }
        else if (DeckConfiguration == Topside.DeckConfiguration.Integrated)
        {
            if (type == HUCType.Offshore)
            {
                HUCLabourRate = costRegion.GetItem(DataItem.IntegratedDeckHUCRateOffshore, Units.manhourRate);
            }
            else
            {
                HUCLabourRate = costRegion.GetItem(DataItem.IntegratedDeckHUCRateNotOffshore, Units.manhourRate);
            }
        }
        else
        {
            if (type == HUCType.Offshore)
            {
                // The module count picks the table row, and the trailing argument differs between
                // offshore (3) and the other HUC types (2).
                HUCLabourRate = costRegion.GetItemFromTable(DataItem.HUCRateByModules, NumberOfModules, 1, 3, Units.manhourRate);
            }
            else
            {
                HUCLabourRate = costRegion.GetItemFromTable(DataItem.HUCRateByModules, NumberOfModules, 1, 2, Units.manhourRate);
            }
        }

        return HUCLabourRate;
    }

    /// <summary>
    /// The split is a percentage, so it is divided by 100. Example: split 60, main 1400 te, rate
    /// 10, quicker 1500 te and factor 1.2 give 0.6 × (14000 + 18000) = 19200 manhours.
    /// </summary>
    private double GetHUCManhours(double HUCSplit, double HUCMainWeight, double HUCLabourRate, double HUCDQWeight, double HUCDQFactor)
    {
        return ((HUCSplit / 100) * ((HUCMainWeight * HUCLabourRate) + (HUCDQWeight * HUCLabourRate * HUCDQFactor)));
    }

    /// <summary>
    /// An HUCType outside the three cases falls through the switch and returns 0 rather than
    /// throwing.
    /// </summary>
    internal double GetHUCSplit(HUCType type)
    {
        double result = 0;
        var deckConfiguration = DeckConfiguration;
        var subStructure = SubStructure;
        switch (type)
        {
            case HUCType.Atshore:
                result = GetAtShoreHUCSplit(deckConfiguration, subStructure);
                break;
            case HUCType.InShore:
                result = GetInShoreHUCSplit(deckConfiguration, subStructure);
                break;
            case HUCType.Offshore:
                result = GetOffshoreHUCSplit(deckConfiguration, subStructure);
                break;
        }

        return result;
    }

    /// <summary>
    /// The data item is chosen from the substructure and deck configuration, and its dimensionless
    /// split is read from the technical database. Only jackets distinguish Compact decks, and
    /// cylindrical hulls ignore the deck configuration.
    /// </summary>
    private double GetAtShoreHUCSplit(Topside.DeckConfiguration deckConfiguration, Topside.TopsideSubstructureType subStructure)
    {
        DataItem dataItem;
        switch (subStructure)
        {
            case Topside.TopsideSubstructureType.Tanker:
            case Topside.TopsideSubstructureType.SemiSub:
            case Topside.TopsideSubstructureType.Barge:
                if (deckConfiguration == Topside.DeckConfiguration.Integrated)
                {
                    dataItem = DataItem.FloaterIntegratedAtShore;
                }
                else
                {
                    dataItem = DataItem.FloaterSeparateAtShore;

                    // Some regions have no separate-deck floater value, so the integrated-deck
                    // item is used instead of a missing one.
                    if (!techRegion.IsDataItemPresent(dataItem, QUnitID.Dimensionless_Dimensionless))
                    {
                        dataItem = DataItem.FloaterIntegratedAtShore;
                    }
                }

                break;
            case Topside.TopsideSubstructureType.CylindricalHull:
                dataItem = DataItem.CylindricalHullAtShore;
                break;
            case Topside.TopsideSubstructureType.GBS:
                if (deckConfiguration == Topside.DeckConfiguration.Integrated)
                {
                    dataItem = DataItem.GBSIntegratedAtShore;
                }
                else
                {
                    dataItem = DataItem.GBSSeparateAtShore;
                }

                break;
            case Topside.TopsideSubstructureType.Jacket:
                if (deckConfiguration == Topside.DeckConfiguration.Integrated)
                {
                    dataItem = DataItem.JacketIntegratedAtShore;
                }
                else if (deckConfiguration == Topside.DeckConfiguration.Compact)
                {
                    dataItem = DataItem.JacketCompactAtShore;
                }
                else
                {
                    dataItem = DataItem.JacketSeparateAtShore;
                }

                break;
            case Topside.TopsideSubstructureType.SparBuoy:
                if (deckConfiguration == Topside.DeckConfiguration.Integrated)
                {
                    dataItem = DataItem.SparIntegratedAtShore;
                }
                else
                {
                    dataItem = DataItem.SparSeparateAtShore;
                }

                break;
            case Topside.TopsideSubstructureType.TLP:
                if (deckConfiguration == Topside.DeckConfiguration.Integrated)
                {
                    dataItem = DataItem.TLPIntegratedAtShore;
                }
                else
                {
                    dataItem = DataItem.TLPSeparateAtShore;
                }

                break;
            default:
                // Reached for any substructure value outside the listed cases, since SubStructure
                // is a plain cast from a stored int.
                throw new ApplicationException("Unknown substructure type passed into GetAtShoreHUCSplit");
        }

        return techRegion.GetItem(dataItem, QUnitID.Dimensionless_Dimensionless);
    }

    /// <summary>
    /// Same selection rules as the at-shore split, including the floater fallback, but reading the
    /// in-shore data items.
    /// </summary>
    private double GetInShoreHUCSplit(Topside.DeckConfiguration deckConfiguration, Topside.TopsideSubstructureType subStructure)
    {
        DataItem dataItem;
        switch (subStructure)
        {
            case Topside.TopsideSubstructureType.Tanker:
            case Topside.TopsideSubstructureType.SemiSub:
            case Topside.TopsideSubstructureType.Barge:
                if (deckConfiguration == Topside.DeckConfiguration.Integrated)
                {
                    dataItem = DataItem.FloaterIntegratedInShore;
                }
                else
                {
                    dataItem = DataItem.FloaterSeparateInShore;

                    if (!techRegion.IsDataItemPresent(dataItem, QUnitID.Dimensionless_Dimensionless))
                    {
                        dataItem = DataItem.FloaterIntegratedInShore;
                    }
                }

                break;
            case Topside.TopsideSubstructureType.CylindricalHull:
                dataItem = DataItem.CylindricalHullInShore;
                break;
            case Topside.TopsideSubstructureType.GBS:
                if (deckConfiguration == Topside.DeckConfiguration.Integrated)
                {
                    dataItem = DataItem.GBSIntegratedInShore;
                }
                else
                {
                    dataItem = DataItem.GBSSeparateInShore;
                }

                break;
            case Topside.TopsideSubstructureType.Jacket:
                if (deckConfiguration == Topside.DeckConfiguration.Integrated)
                {
                    dataItem = DataItem.JacketIntegratedInShore;
                }
                else if (deckConfiguration == Topside.DeckConfiguration.Compact)
                {
                    dataItem = DataItem.JacketCompactInShore;
                }
                else
                {
                    dataItem = DataItem.JacketSeparateInShore;
                }

                break;
            case Topside.TopsideSubstructureType.SparBuoy:
                if (deckConfiguration == Topside.DeckConfiguration.Integrated)
                {
                    dataItem = DataItem.SparIntegratedInShore;
                }
                else
                {
                    dataItem = DataItem.SparSeparateInShore;
                }

                break;
            case Topside.TopsideSubstructureType.TLP:
                if (deckConfiguration == Topside.DeckConfiguration.Integrated)
                {
                    dataItem = DataItem.TLPIntegratedInShore;
                }
                else
                {
                    dataItem = DataItem.TLPSeparateInShore;
                }

                break;
            default:
                throw new ApplicationException("Unknown substructure type passed into GetInShoreHUCSplit");
        }

        return techRegion.GetItem(dataItem, QUnitID.Dimensionless_Dimensionless);
    }

    /// <summary>
    /// Same selection rules as the at-shore split, including the floater fallback, but reading the
    /// offshore data items.
    /// </summary>
    private double GetOffshoreHUCSplit(Topside.DeckConfiguration deckConfiguration, Topside.TopsideSubstructureType subStructure)
    {
        DataItem dataItem;
        switch (subStructure)
        {
            case Topside.TopsideSubstructureType.Tanker:
            case Topside.TopsideSubstructureType.SemiSub:
            case Topside.TopsideSubstructureType.Barge:
                if (deckConfiguration == Topside.DeckConfiguration.Integrated)
                {
                    dataItem = DataItem.FloaterIntegratedOffshore;
                }
                else
                {
                    dataItem = DataItem.FloaterSeparateOffshore;

                    if (!techRegion.IsDataItemPresent(dataItem, QUnitID.Dimensionless_Dimensionless))
                    {
                        dataItem = DataItem.FloaterIntegratedOffshore;
                    }
                }

                break;
            case Topside.TopsideSubstructureType.CylindricalHull:
                dataItem = DataItem.CylindricalHullOffshore;
                break;
            case Topside.TopsideSubstructureType.GBS:
                if (deckConfiguration == Topside.DeckConfiguration.Integrated)
                {
                    dataItem = DataItem.GBSIntegratedOffshore;
                }
                else
                {
                    dataItem = DataItem.GBSSeparateOffshore;
                }

                break;
            case Topside.TopsideSubstructureType.Jacket:
                if (deckConfiguration == Topside.DeckConfiguration.Integrated)
                {
                    dataItem = DataItem.JacketIntegratedOffshore;
                }
                else if (deckConfiguration == Topside.DeckConfiguration.Compact)
                {
                    dataItem = DataItem.JacketCompactOffshore;
                }
                else
                {
                    dataItem = DataItem.JacketSeparateOffshore;
                }

                break;
            case Topside.TopsideSubstructureType.SparBuoy:
                if (deckConfiguration == Topside.DeckConfiguration.Integrated)
                {
                    dataItem = DataItem.SparIntegratedOffshore;
                }
                else
                {
                    dataItem = DataItem.SparSeparateOffshore;
                }

                break;
            case Topside.TopsideSubstructureType.TLP:
                if (deckConfiguration == Topside.DeckConfiguration.Integrated)
                {
                    dataItem = DataItem.TLPIntegratedOffshore;
                }
                else
                {
                    dataItem = DataItem.TLPSeparateOffshore;
                }

                break;
            default:
                throw new ApplicationException("Unknown substructure type passed into GetOffshoreHUCSplit");
        }

        return techRegion.GetItem(dataItem, QUnitID.Dimensionless_Dimensionless);
    }

    /// <summary>
    /// The type named by "HUCAutoCalculate" gets 100 minus the other two percentages, floored at 0,
    /// and the total is then stored. Example: 30 and 50 leave 20, for a total of 100. But 70 and 50
    /// give -20, clamped to 0, so the total reads 120.
    /// </summary>
    internal void RecalcAutoHUCSplit()
    {
        var hucItem = (HUCType)_prop.Items("HUCAutoCalculate").ToInt();
        QValue item1;
        double num;
        switch (hucItem)
        {
            case HUCType.Atshore:
                item1 = _prop["HUCAtshorePercent"];
                num = 100.0 - _prop["HUCInshorePercent"].ToDouble(QUnitID.Dimensionless_Dimensionless) - _prop["HUCOffshorePercent"].ToDouble(QUnitID.Dimensionless_Dimensionless);
                break;
            case HUCType.InShore:
                item1 = _prop["HUCInshorePercent"];
                num = 100.0 - _prop["HUCAtshorePercent"].ToDouble(QUnitID.Dimensionless_Dimensionless) - _prop["HUCOffshorePercent"].ToDouble(QUnitID.Dimensionless_Dimensionless);
                break;
            case HUCType.Offshore:
                item1 = _prop["HUCOffshorePercent"];
                num = 100.0 - _prop["HUCAtshorePercent"].ToDouble(QUnitID.Dimensionless_Dimensionless) - _prop["HUCInshorePercent"].ToDouble(QUnitID.Dimensionless_Dimensionless);
                break;
            default:
                // Any stored value other than 0, 1 or 2 ends here, which also stops Calculate
                // after the splits have been written.
                throw new ArgumentException("Unknown HUC item chosen for auto calculation");
        }

        if (num < 0.0)
        {
            num = 0.0;
        }

        // The remainder item is unlocked before it is written, and it stays unlocked afterwards.
        item1.IsLocked = false;
        item1.Parse(num, QUnitID.Dimensionless_Dimensionless);

        var hucTotalPercent = _prop["HUCAtshorePercent"].ToDouble(QUnitID.Dimensionless_Dimensionless) + _prop["HUCInshorePercent"].ToDouble(QUnitID.Dimensionless_Dimensionless) + _prop["HUCOffshorePercent"].ToDouble(QUnitID.Dimensionless_Dimensionless);
        _prop["HUCTotalPercent"].Parse(hucTotalPercent, QUnitID.Dimensionless_Dimensionless);
    }

    #endregion

    #region IQTechnicalEngine interface

    QProperties IQTechnicalEngine.Properties
    {
        get => _prop;
        set => _prop = value;
    }

    /// <summary>
    /// The vessel steps only read inputs and write their own outputs, so their order among
    /// themselves does not matter. The split section must run in the order shown, because the
    /// manhour lines read back the percentages that RecalcAutoHUCSplit finishes.
    /// </summary>
    void IQTechnicalEngine.Calculate()
    {
        CalculateBargeActivity();
        CalculateBargeMobDemob();
        CalculateLargeAhtsActivity();
        CalculateLargeAhtsMobDemob();
        CalculateMediumAhtsActivity();
        CalculateMediumAhtsMobDemob();
        CalculateHeavyLiftVesselActivity();
        CalculateHeavyLiftVesselMobDemob();
        CalcInstallationUnitRates();

        // values based on substructure
        var atShoreSplit = GetAtShoreHUCSplit(DeckConfiguration, SubStructure);
        var inShoreSplit = GetInShoreHUCSplit(DeckConfiguration, SubStructure);
        var offshoreSplit = GetOffshoreHUCSplit(DeckConfiguration, SubStructure);

        var autoCalc = _prop.Items("HUCAutoCalculate").ToInt();
        // Each database split is written unless its type is the one named by autoCalc (0 at shore,
        // 2 in shore, 1 offshore). That type keeps its old value until RecalcAutoHUCSplit replaces
        // it with the remainder.
        if (autoCalc != 0)
        {
            _prop["HUCAtshorePercent"].Parse(atShoreSplit);
        }

        if (autoCalc != 2)
        {
            _prop["HUCInshorePercent"].Parse(inShoreSplit);
        }

        if (autoCalc != 1)
        {
            _prop["HUCOffshorePercent"].Parse(offshoreSplit);
        }

        // Must run after the three writes above, so the remainder is taken from the freshly stored
        // splits.
        RecalcAutoHUCSplit();

        var HUCMainWeight = GetMainWeightHUC();
        var HUCQuickerWeight = GetQuickerWeightHUC();

        var HUCLabourRateAtShore = GetHUCLabourRate(HUCType.Atshore);
        var HUCLabourRateInShore = GetHUCLabourRate(HUCType.InShore);
        var HUCLabourRateOffshore = GetHUCLabourRate(HUCType.Offshore);

        // Delta Q factor manhours calculation
        var HUCDQFactor = techRegion.GetItem(DataItem.QuickerWeightHUCFactor, QUnitID.Dimensionless_Dimensionless);

        var HUCAtShore = GetHUCManhours(_prop["HUCAtshorePercent"].ToDouble(QUnitID.Dimensionless_Dimensionless), HUCMainWeight, HUCLabourRateAtShore, HUCQuickerWeight, HUCDQFactor);
        var HUCInShore = GetHUCManhours(_prop["HUCInshorePercent"].ToDouble(QUnitID.Dimensionless_Dimensionless), HUCMainWeight, HUCLabourRateInShore, HUCQuickerWeight, HUCDQFactor);
        var HUCOffshore = GetHUCManhours(_prop["HUCOffshorePercent"].ToDouble(QUnitID.Dimensionless_Dimensionless), HUCMainWeight, HUCLabourRateOffshore, HUCQuickerWeight, HUCDQFactor);

        var hucMultiplicationFactor = techRegion.GetItem(DataItem.NormalHUCMultiplicationFactor, QUnitID.Dimensionless_Dimensionless);

        // Only the offshore manhours are scaled by this factor, and it is applied after the split,
        // so the at-shore and in-shore figures are unaffected.
        HUCOffshore *= hucMultiplicationFactor;

        _prop["HUCAtshoreMhrs"].Parse(HUCAtShore, Units.labour);
        _prop["HUCInshoreMhrs"].Parse(HUCInShore, Units.labour);
        _prop["HUCOffshoreMhrs"].Parse(HUCOffshore, Units.labour);
        // Flotel days are always reset to 0, while the flotel unit rate is still filled below.
        _prop["HUCFlotelDays"].Parse(0, Units.time);

        // This GetItem overload takes the target property, so the unit rate is written without a
        // local variable.
        costRegion.GetItem(DataItem.HUCRateAtShore, _prop["HUCAtshoreUnitRate"]);

        costRegion.GetItem(DataItem.HUCRateInShore, _prop["HUCInshoreUnitRate"]);

        costRegion.GetItem(DataItem.HUCRateOffshore, _prop["HUCOffshoreUnitRate"]);

        costRegion.GetItem(DataItem.HUCRateFlotel, _prop["HUCFlotelUnitRate"]);
    }

    #endregion

    #region Properties

    /// <summary>
    /// A stored int outside the enum makes NumberOfModules and InstallationLiftWeightTe throw
    /// ArgumentOutOfRangeException.
    /// </summary>
    private Topside.DeckConfiguration DeckConfiguration => (Topside.DeckConfiguration)_prop["Configuration"].ToInt();

    private bool Quarters => _prop["Quarters"].ToBoolean();

    private bool Production => _prop["Production"].ToBoolean();

    private bool Wellhead => _prop["Wellhead"].ToBoolean();

    /// <summary>
    /// Includes TLPs, unlike TopsidesInstalledOffSite, so a TLP uses the floater labour rate while
    /// still getting barge and HLV activity days.
    /// </summary>
    private bool Floater
    {
        get
        {
            return SubStructure == Topside.TopsideSubstructureType.Tanker ||
                   SubStructure == Topside.TopsideSubstructureType.SemiSub ||
                   SubStructure == Topside.TopsideSubstructureType.TLP ||
                   SubStructure == Topside.TopsideSubstructureType.SparBuoy ||
                   SubStructure == Topside.TopsideSubstructureType.Barge;
        }
    }

    /// <summary>
    /// Excludes TLPs and cylindrical hulls, so those still get barge, AHTS and full HLV activity
    /// days.
    /// </summary>
    private bool TopsidesInstalledOffSite
    {
        get
        {
            return SubStructure == Topside.TopsideSubstructureType.Tanker ||
                   SubStructure == Topside.TopsideSubstructureType.SemiSub ||
                   SubStructure == Topside.TopsideSubstructureType.SparBuoy ||
                   SubStructure == Topside.TopsideSubstructureType.Barge;
        }
    }

    /// <summary>
    /// The substructure is read from "SubstructureType1", and any value outside the split switches
    /// throws ApplicationException there.
    /// </summary>
    private Topside.TopsideSubstructureType SubStructure => (Topside.TopsideSubstructureType)_prop["SubstructureType1"].ToInt();

    private Topside.TopsideSubstructureSubType SubStructureSubType => (Topside.TopsideSubstructureSubType)_prop["SubstructureSubType"].ToInt();

    #endregion
}
