using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component.Calculation;
using RalnoTo.Questor.Offshore;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// One vessel of a spar buoy installation: the days it spends on each installation activity,
    /// its weather downtime, mob/demob and total. Which activities a vessel does follows from its
    /// type (SubComponentSubType).
    /// </summary>
    internal class SparBuoyInstallationVessel : QFieldDevSubComponent, IQTechnicalEngine, IRecalculable
    {
        public static class PropertyName
        {
            [QValueDefinition(AnchorInstallation, "Anchor installation duration", QValueType.Real, QUnitCategoryID.DurationDays)]
            public const string AnchorInstallation = nameof(AnchorInstallation);
            [QValueDefinition(HullTransportToSite, "Hull transport to site duration", QValueType.Real, QUnitCategoryID.DurationDays)]
            public const string HullTransportToSite = nameof(HullTransportToSite);
            [QValueDefinition(HullInstallation, "Hull installation duration", QValueType.Real, QUnitCategoryID.DurationDays)]
            public const string HullInstallation = nameof(HullInstallation);
            [QValueDefinition(MooringAttachment, "Mooring attachment duration", QValueType.Real, QUnitCategoryID.DurationDays)]
            public const string MooringAttachment = nameof(MooringAttachment);
            [QValueDefinition(WeatherDowntime, "Weather downtime duration", QValueType.Real, QUnitCategoryID.DurationDays)]
            public const string WeatherDowntime = nameof(WeatherDowntime);
            [QValueDefinition(MobDemob, "Mobilization / demobilization duration", QValueType.Real, QUnitCategoryID.DurationDays)]
            public const string MobDemob = nameof(MobDemob);
            [QValueDefinition(Total, "Total installation duration", QValueType.Real, QUnitCategoryID.DurationDays)]
            public const string Total = nameof(Total);
        }

        /// <summary>Tow speed of the hull to site: 5 knots, in km per day.</summary>
        private const double TowSpeed_km_per_day = 5 * 1.852 * 24;
        /// <summary>Hull upending and ballasting: tonnes of hull steel per day.</summary>
        private const double HullInstallationRate_te_per_day = 2500;
        /// <summary>Hook-up of one pre-laid mooring line to the hull.</summary>
        private const double MooringAttachmentPerLine_days = 0.5;

        private readonly SparBuoyInstallation _installation;

        internal SparBuoyInstallationVessel(string name, SparBuoyInstallation installation, SparBuoyInstallationVesselType vesselType)
            : base(name)
        {
            _installation = installation;
            SubComponentSubType = (int)vesselType;
            InitCapexPropertiesFromAttributes(typeof(PropertyName));
            InitTechnicalCalculations<ISparBuoyInstallationAdapter>(typeof(SparBuoyInstallationVessel), () => _installation.Adapter);
        }

        private SparBuoyInstallationVesselType VesselType => (SparBuoyInstallationVesselType)SubComponentSubType;

        private bool Is(params SparBuoyInstallationVesselType[] types) => System.Array.IndexOf(types, VesselType) >= 0;

        private double Days(string name) => _qPropTE[name].IsNull ? 0.0 : _qPropTE[name].ToDouble(QUnitID.Time_Days);

        private double ActivityTime_days => Days(PropertyName.AnchorInstallation) + Days(PropertyName.HullTransportToSite)
            + Days(PropertyName.HullInstallation) + Days(PropertyName.MooringAttachment);

        public double Total_days => Days(PropertyName.Total);

        /// <summary>Days to mobilise and demobilise the vessel once it has work.</summary>
        private double MobDemobDuration_days
        {
            get
            {
                switch (VesselType)
                {
                    case SparBuoyInstallationVesselType.HeavyLiftVessel: return 10;
                    case SparBuoyInstallationVesselType.LargeAhts:
                    case SparBuoyInstallationVesselType.Msv: return 3;
                    default: return 2;
                }
            }
        }

        /// <summary>Each activity is rounded up to one decimal, so 2.01 days becomes 2.1.</summary>
        private static void SetDays(QValue result, double days) => result.Parse(Maths.RoundUp(days, 1), QUnitID.Time_Days);

        /// <summary>
        /// The mooring vessel lays the anchors and lines: a medium AHTS for drag anchors, the MSV
        /// (with its crane) for suction piles.
        /// </summary>
        [QValueCalculation(PropertyName.AnchorInstallation)]
        private void CalculateAnchorInstallation(IQValueCalculationArgs<ISparBuoyInstallationAdapter> args)
        {
            bool dragAnchors = args.Adapter.AnchorType == MooringCalc.AnchorType.DragEmbedded;
            bool lays = dragAnchors ? VesselType == SparBuoyInstallationVesselType.MediumAhts : VesselType == SparBuoyInstallationVesselType.Msv;
            SetDays(args.Result, lays ? args.Adapter.MooringInstallationDuration_days : 0.0);
        }

        /// <summary>The hull goes out on the barge, towed by the large AHTS.</summary>
        [QValueCalculation(PropertyName.HullTransportToSite)]
        private void CalculateHullTransportToSite(IQValueCalculationArgs<ISparBuoyInstallationAdapter> args)
        {
            bool tows = Is(SparBuoyInstallationVesselType.Barge, SparBuoyInstallationVesselType.LargeAhts);
            SetDays(args.Result, tows ? args.Adapter.DistanceToSite_km / TowSpeed_km_per_day : 0.0);
        }

        /// <summary>The heavy lift vessel upends the hull, the large AHTS holds it on station.</summary>
        [QValueCalculation(PropertyName.HullInstallation)]
        private void CalculateHullInstallation(IQValueCalculationArgs<ISparBuoyInstallationAdapter> args)
        {
            bool installs = Is(SparBuoyInstallationVesselType.HeavyLiftVessel, SparBuoyInstallationVesselType.LargeAhts);
            SetDays(args.Result, installs ? args.Adapter.HullWeight_te / HullInstallationRate_te_per_day : 0.0);
        }

        /// <summary>The large AHTS hooks the pre-laid lines up to the hull.</summary>
        [QValueCalculation(PropertyName.MooringAttachment)]
        private void CalculateMooringAttachment(IQValueCalculationArgs<ISparBuoyInstallationAdapter> args)
        {
            bool attaches = VesselType == SparBuoyInstallationVesselType.LargeAhts;
            SetDays(args.Result, attaches ? args.Adapter.NumberOfMooringLines * MooringAttachmentPerLine_days : 0.0);
        }

        /// <summary>The installation's weather downtime percentage of the working days.</summary>
        [QValueCalculation(PropertyName.WeatherDowntime, PropertyName.AnchorInstallation, PropertyName.HullTransportToSite, PropertyName.HullInstallation, PropertyName.MooringAttachment)]
        private void CalculateWeatherDowntime(IQValueCalculationArgs<ISparBuoyInstallationAdapter> args)
        {
            SetDays(args.Result, ActivityTime_days * _installation.WeatherDowntime_pct / 100.0);
        }

        /// <summary>A vessel with no work is not mobilised.</summary>
        [QValueCalculation(PropertyName.MobDemob, PropertyName.AnchorInstallation, PropertyName.HullTransportToSite, PropertyName.HullInstallation, PropertyName.MooringAttachment)]
        private void CalculateMobDemob(IQValueCalculationArgs<ISparBuoyInstallationAdapter> args)
        {
            SetDays(args.Result, ActivityTime_days > 0 ? MobDemobDuration_days : 0.0);
        }

        [QValueCalculation(PropertyName.Total, PropertyName.AnchorInstallation, PropertyName.HullTransportToSite, PropertyName.HullInstallation, PropertyName.MooringAttachment, PropertyName.WeatherDowntime, PropertyName.MobDemob)]
        private void CalculateTotal(IQValueCalculationArgs<ISparBuoyInstallationAdapter> args)
        {
            SetDays(args.Result, ActivityTime_days + Days(PropertyName.WeatherDowntime) + Days(PropertyName.MobDemob));
        }

        #region IQTechnicalEngine, IRecalculable

        void IQTechnicalEngine.Calculate() => TechnicalCalculationManager.Calculate();

        QProperties IQTechnicalEngine.Properties
        {
            get => _qPropTE;
            set => _qPropTE = value;
        }

        QValueList IRecalculable.Recalculate(QValue ValueToRecalculate) => TechnicalCalculationManager.Calculate(ValueToRecalculate.Name);

        #endregion
    }
}
