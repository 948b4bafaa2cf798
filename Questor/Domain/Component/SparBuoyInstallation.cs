using System.Collections.Generic;
using System.Linq;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Project;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>The vessels that install a spar buoy.</summary>
    public enum SparBuoyInstallationVesselType
    {
        Barge = 1,
        MediumAhts,
        LargeAhts,
        Msv,
        HeavyLiftVessel
    }

    /// <summary>
    /// Installation of a spar buoy: one weather downtime percentage and a sub-project holding one
    /// vessel per SparBuoyInstallationVesselType, whose durations follow from the spar's inputs.
    /// </summary>
    public class SparBuoyInstallation : QFieldDevSubComponent, IContainerComponent, IQTechnicalEngine, IRecalculable
    {
        public static class PropertyName
        {
            [QValueDefinition(WeatherDowntimePercentage, "Weather downtime (%)", QValueType.Real)]
            public const string WeatherDowntimePercentage = nameof(WeatherDowntimePercentage);
        }

        /// <summary>Display names, also the lookup keys in CreateConfiguration.</summary>
        private static readonly IReadOnlyDictionary<SparBuoyInstallationVesselType, string> VesselNames =
            new Dictionary<SparBuoyInstallationVesselType, string>
            {
                { SparBuoyInstallationVesselType.Barge, "Barge" },
                { SparBuoyInstallationVesselType.MediumAhts, "Medium AHTS vessel" },
                { SparBuoyInstallationVesselType.LargeAhts, "Large AHTS vessel" },
                { SparBuoyInstallationVesselType.Msv, "MSV" },
                { SparBuoyInstallationVesselType.HeavyLiftVessel, "Heavy lift vessel" },
            };

        internal SparBuoyInstallation(string name, ISparBuoyInstallationAdapter adapter) : base(name)
        {
            Adapter = adapter;
            InitCapexPropertiesFromAttributes(typeof(PropertyName));
            SubProject = new QFieldDevSubProject($"{name}{ID}{nameof(SubProject)}");
            ((IContainerComponent)this).CreateConfiguration();
        }

        internal ISparBuoyInstallationAdapter Adapter { get; }

        internal double WeatherDowntime_pct => _qPropTE[PropertyName.WeatherDowntimePercentage].IsNull ? 0.0 : _qPropTE[PropertyName.WeatherDowntimePercentage].ToDouble();

        /// <summary>The vessel of the given type, or null when the sub-project holds none.</summary>
        public QFieldDevComponent GetVessel(SparBuoyInstallationVesselType vesselType) =>
            GetVessels().FirstOrDefault(v => v.SubComponentSubType == (int)vesselType);

        /// <summary>Total days of one vessel, rounded up to whole days; 0 when it is missing.</summary>
        internal double GetVesselTotalDuration_days(SparBuoyInstallationVesselType vesselType) =>
            GetVessel(vesselType) is SparBuoyInstallationVessel vessel ? Maths.RoundUp(vessel.Total_days) : 0;

        private IEnumerable<SparBuoyInstallationVessel> GetVessels() => SubProject.Components.OfType<SparBuoyInstallationVessel>();

        /// <summary>
        /// Resets the percentage to the database default (a value the user set is locked and
        /// kept), then recalculates each vessel's weather downtime.
        /// </summary>
        private QValueList CalculateWeatherDowntimePercentage()
        {
            QValue qProp = _qPropTE[PropertyName.WeatherDowntimePercentage];
            qProp.Parse(TechnicalDatabase.GetItem(DataItem.OffshorePipelineInstallation_WeatherDowntimePercentageLargeVessel, QUnitID.Dimensionless_Dimensionless));
            var values = new QValueList(qProp);
            foreach (IRecalculable vessel in GetVessels())
            {
                values.Append(vessel.Recalculate(((IQTechnicalEngine)vessel).Properties[SparBuoyInstallationVessel.PropertyName.WeatherDowntime]));
            }
            return values;
        }

        #region IContainerComponent

        void IContainerComponent.SubProjectCalculatedHandler(QFieldDevComponent[] subComponents)
        {
        }

        QFieldDevSubComponent IContainerComponent.CreateSubComponent(int subComponentType, string name) =>
            new SparBuoyInstallationVessel(name, this, (SparBuoyInstallationVesselType)subComponentType);

        void IContainerComponent.RemoveInvalidSubComponentProxies() { }

        /// <summary>Creates any vessel that is missing, looked up by display name.</summary>
        void IContainerComponent.CreateConfiguration()
        {
            foreach (var vessel in VesselNames)
            {
                if (SubProject.FindComponentByName(vessel.Value) is null)
                {
                    SubProject.AddComponent(((IContainerComponent)this).CreateSubComponent((int)vessel.Key, vessel.Value));
                }
            }
        }

        #endregion

        #region IQTechnicalEngine, IRecalculable

        /// <summary>The percentage is set first, since the vessels read it while calculating.</summary>
        void IQTechnicalEngine.Calculate()
        {
            CalculateWeatherDowntimePercentage();
            SubProject.CalculateAll();
        }

        QProperties IQTechnicalEngine.Properties
        {
            get => _qPropTE;
            set => _qPropTE = value;
        }

        QValueList IRecalculable.Recalculate(QValue ValueToRecalculate) =>
            ValueToRecalculate.Name == PropertyName.WeatherDowntimePercentage ? CalculateWeatherDowntimePercentage() : new QValueList();

        #endregion
    }
}
