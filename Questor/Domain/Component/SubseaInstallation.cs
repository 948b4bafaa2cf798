/*
 * Keeps one sub-component per vessel type in its own sub-project, created when missing and found
 * again by name or by sub-type. Calculate first creates any missing vessels. It then sets the
 * distances from the adapter and the weather downtimes from the technical database, except where
 * the user has locked a value, and finally calculates every vessel. Recalculate handles a change
 * to one of those four values: it pushes the value to the vessels that depend on it and returns
 * all values that changed. Every duration accessor reads a vessel's Total_days and gives 0 when
 * that vessel is absent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.Offshore;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The offshore installation of a subsea development: one sub-component per vessel type, each
    /// working out its own durations; the development prices the vessel totals at their day
    /// rates.
    /// </summary>
    public class SubseaInstallation : QFieldDevSubComponent, IQTechnicalEngine, IContainerComponent, IRecalculable
    {
        /// <summary>
        /// The property keys of the installation, bound by name on its form.
        /// </summary>
        public static class PropertyName
        {
            /// <summary>
            /// Each key is a literal string, and the attribute takes that same constant as the
            /// property's name.
            /// </summary>
            [QValueDefinition(DistanceToSupplyBase, "Distance to supply base", QValueType.Real, QUnitCategoryID.LengthLong)]
            public const string DistanceToSupplyBase = "DistanceToSupplyBase";
            [QValueDefinition(DistanceToSpoolbase, "Distance to spoolbase", QValueType.Real, QUnitCategoryID.LengthLong)]
            public const string DistanceToSpoolbase = "DistanceToSpoolbase";
            [QValueDefinition(WeatherDowntimePercentageSmallVessel, "Weather downtime small vessel (%)", QValueType.Real)]
            public const string WeatherDowntimePercentageSmallVessel = "WeatherDowntimePercentageSmallVessel";
            [QValueDefinition(WeatherDowntimePercentageLargeVessel, "Weather downtime large vessel (%)", QValueType.Real)]
            public const string WeatherDowntimePercentageLargeVessel = "WeatherDowntimePercentageLargeVessel";
        }

        #region Construction

        internal SubseaInstallation(string name, ISubseaInstallationAdapter adapter)
            : base(name, adapter)
        {
            Adapter = adapter;
            SubComponentSubType = (int)SpecificType.SubseaInstallation;
            // Uses the property list built once for the type from PropertyName.
            RefreshUnitCategoriesForProperties(_PropertyListForType, null);

            // The sub-project name joins the component name, its ID and "SubProject".
            SubProject = new QFieldDevSubProject(name + ID + "SubProject");
            ((IContainerComponent)this).CreateConfiguration();
        }

        #endregion

        #region Properties

        internal ISubseaInstallationAdapter Adapter { get; }

        /// <summary>
        /// Converted to miles on every read, whatever unit the value was entered in.
        /// </summary>
        internal double DistanceToSupplyBase_miles => _qPropTE[PropertyName.DistanceToSupplyBase].ToDouble(QUnitID.Length_Miles);

        internal double DistanceToSpoolbase_miles => _qPropTE[PropertyName.DistanceToSpoolbase].ToDouble(QUnitID.Length_Miles);

        /// <summary>
        /// Read as plain numbers without unit conversion. The labels present them as percentages.
        /// </summary>
        internal double WeatherDowntimePercentageSmallVessel => _qPropTE[PropertyName.WeatherDowntimePercentageSmallVessel].ToDouble();

        internal double WeatherDowntimePercentageLargeVessel => _qPropTE[PropertyName.WeatherDowntimePercentageLargeVessel].ToDouble();

        /// <summary>
        /// The lay vessel sub-component of each lay vessel type.
        /// </summary>
        public static readonly IReadOnlyDictionary<LinePipeLayVessel, SubseaInstallationSubComponent> LayVessels =
            new Dictionary<LinePipeLayVessel, SubseaInstallationSubComponent>
            {
                { LinePipeLayVessel.ReelShipSteel, SubseaInstallationSubComponent.ReellayVessel },
                { LinePipeLayVessel.SLay, SubseaInstallationSubComponent.SpoolLayVessel },
                { LinePipeLayVessel.SLayDP, SubseaInstallationSubComponent.DPSlayVessel },
                { LinePipeLayVessel.JLay, SubseaInstallationSubComponent.JLayVessel },
                { LinePipeLayVessel.Solitaire, SubseaInstallationSubComponent.UltraDeepVessel }
            };

        /// <summary>
        /// The vessel names; CreateConfiguration finds existing vessels by these names.
        /// </summary>
        private static readonly IReadOnlyDictionary<SubseaInstallationSubComponent, string> VesselNames =
            new Dictionary<SubseaInstallationSubComponent, string>
            {
                { SubseaInstallationSubComponent.ReellayVessel, OffshoreInstallation.LayVesselTypeStringEn(LinePipeLayVessel.ReelShipSteel) },
                { SubseaInstallationSubComponent.SpoolLayVessel, OffshoreInstallation.LayVesselTypeStringEn(LinePipeLayVessel.SLay) },
                { SubseaInstallationSubComponent.DPSlayVessel, OffshoreInstallation.LayVesselTypeStringEn(LinePipeLayVessel.SLayDP) },
                { SubseaInstallationSubComponent.JLayVessel, OffshoreInstallation.LayVesselTypeStringEn(LinePipeLayVessel.JLay) },
                { SubseaInstallationSubComponent.UltraDeepVessel, OffshoreInstallation.LayVesselTypeStringEn(LinePipeLayVessel.Solitaire) },
                { SubseaInstallationSubComponent.DiverSupportVessel, "DSV" },
                { SubseaInstallationSubComponent.ConstructionSupportVessel, "CSV" },
                { SubseaInstallationSubComponent.SubseaConstructionVessel, "SSCV" },
                { SubseaInstallationSubComponent.SubseaDiverVessel, "SSDV" },
                { SubseaInstallationSubComponent.TrenchingVessel, "Trench vessel" },
                { SubseaInstallationSubComponent.SurveyVessel, "Survey vessel" },
                { SubseaInstallationSubComponent.DredgerVessel, "Dredge vessel" },
                { SubseaInstallationSubComponent.RockDumpingVessel, "Rock install vessel" },
                { SubseaInstallationSubComponent.SupplyVessel, "Supply vessel" },
                { SubseaInstallationSubComponent.Barge, "Barge" },
                { SubseaInstallationSubComponent.MediumAHTSVessel, "Medium AHTS" }
            };

        /// <summary>
        /// The vessel of the type, found by its sub-type; null when there is none.
        /// </summary>
        public QFieldDevComponent GetVessel(SubseaInstallationSubComponent vesselType)
        {
            // Matches on SubComponentSubType, which CreateSubComponent stamps on each vessel,
            // whereas CreateConfiguration matches by name. If two vessels share a type, the first
            // one wins.
            return SubProject.Components.OfType<SubseaInstallationVessel>()
                .FirstOrDefault(vessel => vessel.SubComponentSubType == (int)vesselType);
        }

        private double GetVesselTotalDuration_days(SubseaInstallationSubComponent vesselType)
        {
            // A missing vessel, or a component of another class, counts as 0 days instead of
            // throwing.
            return GetVessel(vesselType) is SubseaInstallationVessel vessel ? vessel.Total_days : 0;
        }

        internal double TotalLayVesselInstallationDuration_days(LinePipeLayVessel layVessel)
        {
            // A lay vessel type with no entry in LayVessels gives 0 days.
            return LayVessels.TryGetValue(layVessel, out var vesselType) ? GetVesselTotalDuration_days(vesselType) : 0;
        }

        /// <summary>
        /// Each of these accessors reads one vessel's Total_days and gives 0 when that vessel is
        /// absent.
        /// </summary>
        internal double TotalDsvTieInsDurationDays => GetVesselTotalDuration_days(SubseaInstallationSubComponent.DiverSupportVessel);
        internal double TotalCsvDurationDays => GetVesselTotalDuration_days(SubseaInstallationSubComponent.ConstructionSupportVessel);
        internal double TotalSscvInstallationDuration_days => GetVesselTotalDuration_days(SubseaInstallationSubComponent.SubseaConstructionVessel);
        internal double TotalSsdvInstallationDuration_days => GetVesselTotalDuration_days(SubseaInstallationSubComponent.SubseaDiverVessel);
        internal double TotalTrenchInstallationDuration_days => GetVesselTotalDuration_days(SubseaInstallationSubComponent.TrenchingVessel);
        internal double TotalSurveyInstallationDuration_days => GetVesselTotalDuration_days(SubseaInstallationSubComponent.SurveyVessel);
        internal double TotalDredgeVesselInstallationDuration_days => GetVesselTotalDuration_days(SubseaInstallationSubComponent.DredgerVessel);
        internal double TotalRockDumpVesselInstallationDuration_days => GetVesselTotalDuration_days(SubseaInstallationSubComponent.RockDumpingVessel);
        internal double TotalSupplyVesselInstallationDuration_days => GetVesselTotalDuration_days(SubseaInstallationSubComponent.SupplyVessel);
        internal double TotalBargeInstallationDuration_days => GetVesselTotalDuration_days(SubseaInstallationSubComponent.Barge);
        internal double TotalMediumAhtsInstallationDuration_days => GetVesselTotalDuration_days(SubseaInstallationSubComponent.MediumAHTSVessel);

        /// <summary>
        /// The testing and commissioning equipment is hired for as long as any vessel tests and
        /// commissions: the sum of the vessels' testing and commissioning days.
        /// </summary>
        internal double TestingAndCommissioningEquipmentDurationDays()
        {
            // With no vessels in the sub-project the sum is 0.
            return SubProject.Components.OfType<SubseaInstallationVessel>().Sum(vessel => vessel.ActivityTimeTestingAndCommissioning_days);
        }

        /// <summary>
        /// Support vessel days to test and commission the subsea wells' lines: each link flowline
        /// is tested once per line, by its diameter and length, rounded up to whole days.
        /// </summary>
        internal double SupportVesselTestAndCommDays
        {
            get
            {
                // Walks every FlowlineFluidType value, gathers the link flowlines of each, skips
                // those with no lines, and adds Count times the days for each line. For example, 2
                // lines at 1.5 days plus 1 line at 0.8 days gives 3.8, which rounds up to 4.
                var days = Enum.GetValues(typeof(FlowlineFluidType)).Cast<FlowlineFluidType>()
                    .SelectMany(fluidType => Adapter.GetLinkFlowlines(fluidType))
                    .Where(flowline => flowline.Count > 0)
                    .Sum(flowline => flowline.Count * SubseaInstallationCalculations.CalculateLineTestAndCommissioningDays(TechnicalDatabase, flowline.NominalDiameter_in, flowline.Length_km));
                return Maths.RoundUp(days, 0);
            }
        }

        #endregion

        #region Calculations

        private QValueList CalculateDistance(string propertyName, double distance_miles)
        {
            QValue valObj = _qPropTE[propertyName];
            // A locked distance keeps the user's value. Otherwise the adapter's distance is
            // written in miles.
            if (!valObj.IsLocked)
            {
                valObj.Parse(distance_miles, QUnitID.Length_Miles);
            }
            // The list holds the distance first, then what each vessel's TransitLoadout
            // recalculation returns. Every vessel is included, because the selector accepts all of
            // them.
            var retVal = new QValueList(valObj);
            retVal.Append(RecalculateVessels(SubseaInstallationVesselPropertyName.TransitLoadout, vessel => true));
            return retVal;
        }

        private QValueList CalculateWeatherDowntimePercentage(string propertyName, DataItem defaultItem, SubseaInstallationVessel.VesselSize vesselSize)
        {
            QValue valObj = _qPropTE[propertyName];
            // A locked percentage keeps the user's value. Otherwise the database default is
            // written as a dimensionless number.
            if (!valObj.IsLocked)
            {
                valObj.Parse(TechnicalDatabase.GetItem(defaultItem, QUnitID.Dimensionless_Dimensionless));
            }
            var retVal = new QValueList(valObj);
            // Only vessels whose downtime size matches are recalculated, so a change to the
            // small-vessel percentage leaves large vessels alone.
            retVal.Append(RecalculateVessels(SubseaInstallationVesselPropertyName.WeatherDowntime, vessel => vessel.WeatherDowntimeVesselSize == vesselSize));
            return retVal;
        }

        /// <summary>
        /// The supply base distance takes the adapter's operations base distance.
        /// </summary>
        private QValueList CalculateDistanceToSupplyBase() =>
            CalculateDistance(PropertyName.DistanceToSupplyBase, Adapter.DistanceToOperationsBase_miles);

        /// <summary>
        /// The spoolbase is taken to be as far away as the operations base unless the user sets it.
        /// </summary>
        private QValueList CalculateDistanceToSpoolbase() =>
            CalculateDistance(PropertyName.DistanceToSpoolbase, Adapter.DistanceToOperationsBase_miles);

        private QValueList CalculateWeatherDowntimePercentageSmallVessel() =>
            CalculateWeatherDowntimePercentage(PropertyName.WeatherDowntimePercentageSmallVessel,
                DataItem.OffshorePipelineInstallation_WeatherDowntimePercentageSmallVessel, SubseaInstallationVessel.VesselSize.Small);

        private QValueList CalculateWeatherDowntimePercentageLargeVessel() =>
            CalculateWeatherDowntimePercentage(PropertyName.WeatherDowntimePercentageLargeVessel,
                DataItem.OffshorePipelineInstallation_WeatherDowntimePercentageLargeVessel, SubseaInstallationVessel.VesselSize.Large);

        /// <summary>
        /// Recalculates each selected vessel from its own property with the given name, and gathers
        /// the changed values in sub-project order.
        /// </summary>
        private QValueList RecalculateVessels(string vesselPropertyName, Func<SubseaInstallationVessel, bool> selector)
        {
            var retVal = new QValueList();
            foreach (var vessel in SubProject.Components.OfType<SubseaInstallationVessel>().Where(selector))
            {
                var property = ((IQTechnicalEngine)vessel).Properties[vesselPropertyName];
                retVal.Append(((IRecalculable)vessel).Recalculate(property));
            }
            return retVal;
        }

        #endregion

        #region IQTechnicalEngine

        QProperties IQTechnicalEngine.Properties
        {
            get { return _qPropTE; }
            set { _qPropTE = value; }
        }

        /// <summary>
        /// The vessels are created first, the installation values are set next and the vessels
        /// are calculated last, so every vessel reads the new distances and downtimes.
        /// </summary>
        void IQTechnicalEngine.Calculate()
        {
            ((IContainerComponent)this).CreateConfiguration();

            // These return lists are not needed here. Each call also recalculates the dependent
            // vessels, and CalculateAll then calculates every vessel in full.
            CalculateDistanceToSupplyBase();
            CalculateDistanceToSpoolbase();
            CalculateWeatherDowntimePercentageSmallVessel();
            CalculateWeatherDowntimePercentageLargeVessel();

            SubProject.CalculateAll();
        }

        #endregion

        #region IContainerComponent

        void IContainerComponent.CreateConfiguration()
        {
            // Only names not yet present in the sub-project are created. Calling this again
            // therefore adds nothing, which lets both the constructor and Calculate use it.
            foreach (var item in VesselNames)
            {
                // Vessels already loaded from a project file are reused.
                if (SubProject.FindComponentByName(item.Value) == null)
                {
                    var subComponent = ((IContainerComponent)this).CreateSubComponent((int)item.Key, item.Value);
                    SubProject.AddComponent(subComponent);
                }
            }
        }

        QFieldDevSubComponent IContainerComponent.CreateSubComponent(int subComponentType, string name)
        {
            // All vessels share one adapter onto this installation.
            var vesselAdapter = new SubseaInstallationVesselAdapter(this);
            var vesselType = (SubseaInstallationSubComponent)subComponentType;
            QFieldDevSubComponent subComponent;
            switch (vesselType)
            {
                case SubseaInstallationSubComponent.ReellayVessel:
                case SubseaInstallationSubComponent.SpoolLayVessel:
                case SubseaInstallationSubComponent.DPSlayVessel:
                case SubseaInstallationSubComponent.JLayVessel:
                case SubseaInstallationSubComponent.UltraDeepVessel:
                    // The lay vessel enum is the LayVessels key whose value is this vessel type.
                    // First cannot fail here, because all five cases have an entry.
                    subComponent = new SubseaLayVessel(name, vesselAdapter, LayVessels.First(layVessel => layVessel.Value == vesselType).Key);
                    break;
                case SubseaInstallationSubComponent.DiverSupportVessel:
                case SubseaInstallationSubComponent.ConstructionSupportVessel:
                case SubseaInstallationSubComponent.SubseaConstructionVessel:
                case SubseaInstallationSubComponent.SubseaDiverVessel:
                    subComponent = new SubseaSupportVessel(name, vesselAdapter, vesselType);
                    break;
                case SubseaInstallationSubComponent.TrenchingVessel:
                case SubseaInstallationSubComponent.SurveyVessel:
                case SubseaInstallationSubComponent.DredgerVessel:
                case SubseaInstallationSubComponent.RockDumpingVessel:
                case SubseaInstallationSubComponent.Barge:
                case SubseaInstallationSubComponent.MediumAHTSVessel:
                    subComponent = new SubseaAdditionalWorkVessel(name, vesselAdapter, vesselType);
                    break;
                case SubseaInstallationSubComponent.SupplyVessel:
                    subComponent = new SubseaSupplyVessel(name, vesselAdapter);
                    break;
                default:
                    // Any type outside the sixteen handled above throws ArgumentException, and
                    // nothing is added.
                    throw new ArgumentException(string.Format("Invalid subsea installation sub component ({0})", subComponentType), nameof(subComponentType));
            }
            // Stamped so GetVessel finds the vessel by type.
            subComponent.SubComponentSubType = subComponentType;
            return subComponent;
        }

        void IContainerComponent.RemoveInvalidSubComponentProxies()
        {
        }

        void IContainerComponent.SubProjectCalculatedHandler(QFieldDevComponent[] subComponents)
        {
        }

        #endregion

        #region IRecalculable

        QValueList IRecalculable.Recalculate(QValue ValueToRecalculate)
        {
            // Only the four installation properties are handled. Any other name returns null, not
            // an empty list.
            switch (ValueToRecalculate.Name)
            {
                case PropertyName.DistanceToSupplyBase:
                    return CalculateDistanceToSupplyBase();
                case PropertyName.DistanceToSpoolbase:
                    return CalculateDistanceToSpoolbase();
                case PropertyName.WeatherDowntimePercentageSmallVessel:
                    return CalculateWeatherDowntimePercentageSmallVessel();
                case PropertyName.WeatherDowntimePercentageLargeVessel:
                    return CalculateWeatherDowntimePercentageLargeVessel();
                default:
                    return null;
            }
        }

        #endregion

        /// <summary>
        /// Built once per type from the PropertyName attributes. The constructor uses it to refresh
        /// the unit categories.
        /// </summary>
        private static readonly QProperties _PropertyListForType = GetPropertiesFromAttributes(typeof(PropertyName));
    }
}
