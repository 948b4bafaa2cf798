/*
 * Works out how many days an offshore pipeline installation vessel spends on a job and stores each
 * figure as a named value in the `_qPropTE` property table. Subclasses supply raw activity
 * durations through the virtual getters, the mob/demob duration and the vessel size. Each
 * calculation rounds its figure, parses it into its property and returns a list of every value it
 * changed. The list grows as one step chains into the next: an activity feeds transit/loadout,
 * which feeds weather downtime and mob/demob, each of which recomputes the total. A full
 * calculation sets a flag so that chain runs only once, after all nine activities are stored.
 */
using System;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Offshore;

namespace RalnoTo.Questor.Domain.Component
{
    internal abstract class PipelineOffshoreInstallationVessel : QFieldDevSubComponent, IQTechnicalEngine, IRecalculable
    {
        #region Fields

        /// <summary>
        /// Built once per type from the attributes of
        /// PipelineOffshoreInstallationVesselPropertyName and shared by every instance; each
        /// instance only refreshes unit categories against it.
        /// </summary>
        private static readonly QProperties _PropertyListForType =
            GetPropertiesFromAttributes(
                                      typeof (PipelineOffshoreInstallationVesselPropertyName));

        /// <summary>
        /// Flag to indicate whether a full installation vessel calculation is running.
        /// </summary>
        /// <remarks>
        /// The purpose of this is to avoid unnecessary calculations referring to
        /// the TransitLoadout property being calculated, which does not apply when
        /// performing a complete calculation.
        /// </remarks>
        private bool _performingFullCalculation;

        /// <summary>
        /// Handle to offshore shared adapter that provides pipeline data.
        /// </summary>
        protected IPipelineOffshoreInstallationVesselAdapter Adapter;

        #endregion
        #region construction

        /// <summary>
        ///   This method refreshes the unit categories of the properties of this type.
        /// </summary>
        private void InitPropertiesInstance()
        {
            // Runs from the constructor through Init, so unit categories are set before any
            // calculation reads or parses a property.
            RefreshUnitCategoriesForProperties(_PropertyListForType, null);
        }

        /// <summary>
        /// The adapter is only stored here; weather downtime and subclasses read from it later,
        /// when a calculation runs.
        /// </summary>
        internal PipelineOffshoreInstallationVessel(string name, IPipelineOffshoreInstallationVesselAdapter adapter)
            : base(name)
        {
            Adapter = adapter;
            Init();
        }

        private void Init()
        {
            InitPropertiesInstance();
        }

        #endregion
        #region privates

        /// <summary>
        /// These readers take the stored values from the property table in days, not the virtual
        /// getters, so they return whatever the last calculation or edit left there.
        /// </summary>
        private double ActivityTimePipelineLaying_days
        {
            get { return _qPropTE["PipelineLaying"].ToDouble(QUnitID.Time_Days); }
        }

        private double ActivityTimePipelineTieIns_days
        {
            get { return _qPropTE["PipelineTieIns"].ToDouble(QUnitID.Time_Days); }
        }

        private double ActivityTimePLET_days
        {
            get { return _qPropTE["PLET"].ToDouble(QUnitID.Time_Days); }
        }

        private double ActivityTimeTestingCommissioning_days
        {
            get { return _qPropTE["TestingCommissioning"].ToDouble(QUnitID.Time_Days); }
        }

        private double ActivityTimeTrenching_days
        {
            get { return _qPropTE["Trenching"].ToDouble(QUnitID.Time_Days); }
        }

        private double ActivityTimeSurveying_days
        {
            get { return _qPropTE["Surveying"].ToDouble(QUnitID.Time_Days); }
        }

        private double ActivityTimeDredging_days
        {
            get { return _qPropTE["Dredging"].ToDouble(QUnitID.Time_Days); }
        }

        private double ActivityTimeRockInstallation_days
        {
            get { return _qPropTE["RockInstallation"].ToDouble(QUnitID.Time_Days); }
        }

        private double ActivityTimeShoreApproach_days
        {
            get { return _qPropTE["ShoreApproach"].ToDouble(QUnitID.Time_Days); }
        }

        /// <summary>
        /// This is the total time taken to actually perform the activity
        /// and does not include mob/demob, transit, weather downtime etc.
        /// </summary>
        protected double ActivityTime_days
        {
            get
            {
                // Sums the nine stored activity values; for example, 10 days of laying plus 2 of
                // tie-ins with all other activities at 0 gives 12. Weather downtime, mob/demob and
                // total depend on this, so activities must be stored before those are worked out.
                return ActivityTimePipelineLaying_days + ActivityTimePipelineTieIns_days + ActivityTimePLET_days +
                       ActivityTimeTestingCommissioning_days + ActivityTimeTrenching_days + ActivityTimeSurveying_days +
                       ActivityTimeDredging_days + ActivityTimeRockInstallation_days + ActivityTimeShoreApproach_days;
            }
        }

        private double TransitLoadout_days
        {
            get { return _qPropTE["TransitLoadout"].ToDouble(QUnitID.Time_Days); }
        }

        private double WeatherDowntime_days
        {
            get { return _qPropTE["WeatherDowntime"].ToDouble(QUnitID.Time_Days); }
        }

        private double ModDemob_days
        {
            get { return _qPropTE["MobDemob"].ToDouble(QUnitID.Time_Days); }
        }

        /// <summary>
        /// Holds the value from the most recent CalculateTotal, which is the last step of every
        /// calculation chain.
        /// </summary>
        public double Total_days
        {
            get { return _qPropTE["Total"].ToDouble(QUnitID.Time_Days); }
        }

        /// <summary>
        /// Each getter defaults to 0, so an activity a subclass does not override adds nothing to
        /// the activity time.
        /// </summary>
        protected virtual double GetPipelineLaying_days { get { return 0; } }

        protected virtual double GetPipelineTieIns_days { get { return 0; } }

        protected virtual double GetPLET_days { get { return 0; } }

        protected virtual double GetTestingCommissioning_days { get { return 0; } }

        protected virtual double GetTrenching_days { get { return 0; } }

        protected virtual double GetSurveying_days { get { return 0; } }

        protected virtual double GetDredging_days { get { return 0; } }

        protected virtual double GetRockInstallation_days { get { return 0; } }

        protected virtual double GetShoreApproach_days { get { return 0; } }

        protected virtual double GetTransitLoadout_days { get { return 0; } }

        /// <summary>
        /// Rounds the raw duration with Maths.RoundUp at precision 1 and parses it into the given
        /// property, which goes first in the result. Outside a full calculation, the
        /// transit/loadout chain is appended so the caller also receives the refreshed weather
        /// downtime, mob/demob and totals.
        /// </summary>
        private QValueList CalculateActivity(QValue property, double duration_days)
        {
            var transitLoadout_days = Maths.RoundUp(duration_days, 1);
            property.Parse(transitLoadout_days, QUnitID.Time_Days);
            QValueList result = new QValueList(property);
            if(!_performingFullCalculation)
            {
                result.Append(CalculateTransitLoadout());
            }
            return result;
        }

        private QValueList CalculatePipelineLaying()
        {
            // Each wrapper pairs a property name with its getter; the name must match both the
            // stored entry and the Recalculate case.
            return CalculateActivity(_qPropTE["PipelineLaying"], GetPipelineLaying_days);
        }

        private QValueList CalculatePipelineTieIns()
        {
            return CalculateActivity(_qPropTE["PipelineTieIns"], GetPipelineTieIns_days);
        }

        private QValueList CalculatePLET()
        {
            return CalculateActivity(_qPropTE["PLET"], GetPLET_days);
        }

        private QValueList CalculateTestingCommissioning()
        {
            return CalculateActivity(_qPropTE["TestingCommissioning"], GetTestingCommissioning_days);
        }

        private QValueList CalculateTrenching()
        {
            return CalculateActivity(_qPropTE["Trenching"], GetTrenching_days);
        }

        private QValueList CalculateSurveying()
        {
            return CalculateActivity(_qPropTE["Surveying"], GetSurveying_days);
        }

        private QValueList CalculateDredging()
        {
            return CalculateActivity(_qPropTE["Dredging"], GetDredging_days);
        }

        private QValueList CalculateRockInstallation()
        {
            return CalculateActivity(_qPropTE["RockInstallation"], GetRockInstallation_days);
        }

        private QValueList CalculateShoreApproach()
        {
            return CalculateActivity(_qPropTE["ShoreApproach"], GetShoreApproach_days);
        }

        private QValueList CalculateTransitLoadout()
        {
            QValue qval = _qPropTE["TransitLoadout"];
            // Rounded up in the same way as the activities before it feeds weather downtime and
            // mob/demob.
            var transitLoadout_days = Maths.RoundUp(GetTransitLoadout_days, 1);
            qval.Parse(transitLoadout_days, QUnitID.Time_Days);
            QValueList result = new QValueList(qval);
            // Weather downtime goes first and reads the new transit value. The total it appends
            // still uses the previous mob/demob value, so the total appended by the mob/demob step
            // is the final one.
            result.Append(CalculateWeatherDowntime());
            result.Append(CalculateMobDemob());
            return result;
        }

        private QValueList CalculateWeatherDowntime()
        {
            QValue property = _qPropTE["WeatherDowntime"];
            // Example: 20 activity days plus 4 transit days give 24; a 25 percent figure then
            // yields 24 × 25 / 100 = 6.0 days of downtime.
            var activityTime_days = ActivityTime_days + TransitLoadout_days;
            double weatherDowntimePercentage;
            // VesselSize has no zero member, so a default or out-of-range value reaches the
            // throwing branch.
            switch (WeatherDowntimeVesselSize)
            {
                case VesselSize.Small:
                    weatherDowntimePercentage = Adapter.WeatherDowntimePercentageSmallVessel;
                    break;
                case VesselSize.Large:
                    weatherDowntimePercentage = Adapter.WeatherDowntimePercentageLargeVessel;
                    break;
                default:
                    throw new InvalidOperationException(
                        string.Format("Invalid vessel size for weather downtime {0}.", WeatherDowntimeVesselSize)
                    );
            }
            // The adapter percentages are treated as 0–100 values, hence the division by 100
            // before multiplying.
            var weatherDowntime = Maths.Round(activityTime_days*(weatherDowntimePercentage/100), 1);
            property.Parse(weatherDowntime, QUnitID.Time_Days);
            QValueList result = new QValueList(property);
            result.Append(CalculateTotal());
            return result;
        }

        private QValueList CalculateMobDemob()
        {
            QValue property = _qPropTE["MobDemob"];
            // When activity plus transit is zero, mob/demob is set to 0 so an idle vessel adds no
            // time. Otherwise the subclass's MobDemobDuration_days is rounded and stored.
            if(Maths.Equal(ActivityTime_days+TransitLoadout_days,0))
            {
                // no activity is performed so total mobdemob time is 0
                property.Parse(0, QUnitID.Time_Days);
            }
            else
            {
                var mobDemob = Maths.Round(MobDemobDuration_days, 1);
                property.Parse(mobDemob, QUnitID.Time_Days);    
            }
            
            QValueList result = new QValueList(property);
            result.Append(CalculateTotal());
            return result;
        }

        private QValueList CalculateTotal()
        {
            QValue property = _qPropTE["Total"];
            // Adds the four stored components; for example, 24 + 6.0 downtime + 3 mob/demob gives
            // 33.0.
            var total = Maths.Round(ActivityTime_days + TransitLoadout_days + WeatherDowntime_days + ModDemob_days, 1);
            property.Parse(total, QUnitID.Time_Days);
            return new QValueList(property);
        }

        #region IQTechnicalEngine Members

        void IQTechnicalEngine.Calculate()
        {
            // With the flag set, each activity step stores only its own value instead of running
            // the transit chain nine times.
            _performingFullCalculation = true;
            CalculatePipelineLaying();
            CalculatePipelineTieIns();
            CalculatePLET();
            CalculateTestingCommissioning();
            CalculateTrenching();
            CalculateSurveying();
            CalculateDredging();
            CalculateRockInstallation();
            CalculateShoreApproach();
            // Transit runs last because weather downtime and mob/demob read the sum of all nine
            // stored activities. It then produces downtime, mob/demob and the total.
            CalculateTransitLoadout();
            _performingFullCalculation = false;
        }

        /// <summary>
        /// Replacing the table changes what every reader and calculation in this class uses. It
        /// must therefore hold entries under every name indexed here.
        /// </summary>
        QProperties IQTechnicalEngine.Properties
        {
            get { return _qPropTE; }
            set { _qPropTE = value; }
        }

        #endregion

        #region IRecalculable Members

        /// <summary>
        /// Maps a property name to its calculation and returns the changed values in the order they
        /// were set. An activity name returns the activity, transit, weather downtime, total,
        /// mob/demob and total again. "Total" returns only itself.
        /// </summary>
        QValueList IRecalculable.Recalculate(QValue ValueToRecalculate)
        {
            switch (ValueToRecalculate.Name)
            {
                case "PipelineLaying":
                    return CalculatePipelineLaying();
                case "PipelineTieIns":
                    return CalculatePipelineTieIns();
                case "PLET":
                    return CalculatePLET();
                case "TestingCommissioning":
                    return CalculateTestingCommissioning();
                case "Trenching":
                    return CalculateTrenching();
                case "Surveying":
                    return CalculateSurveying();
                case "Dredging":
                    return CalculateDredging();
                case "RockInstallation":
                    return CalculateRockInstallation();
                case "ShoreApproach":
                    return CalculateShoreApproach();
                case "TransitLoadout":
                    return CalculateTransitLoadout();
                case "WeatherDowntime":
                    return CalculateWeatherDowntime();
                case "MobDemob":
                    return CalculateMobDemob();
                case "Total":
                    return CalculateTotal();
                default:
                    // Any name outside the thirteen handled cases is rejected, with the parameter
                    // named in the exception.
                    throw new ArgumentException("Unknown offshore pipeline installation vessel property for recalculation.",
                                                "ValueToRecalculate");
            }
        }

        #endregion

        #endregion

        #region changed properties
        /// <summary>
        /// Values start at 1, so default(VesselSize) matches neither member.
        /// </summary>
        public enum VesselSize
        {
            Small = 1,
            Large = 2
        }
        /// <summary>
        /// Read only when activity plus transit time is non-zero.
        /// </summary>
        protected abstract double MobDemobDuration_days { get; }
        /// <summary>
        /// Selects which adapter weather downtime percentage applies.
        /// </summary>
        public abstract VesselSize WeatherDowntimeVesselSize { get; }
        #endregion
    }
}
