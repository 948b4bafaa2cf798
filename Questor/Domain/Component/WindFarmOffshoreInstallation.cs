/*
 * Models the installation stage of an offshore wind farm as a container whose sub project holds
 * one component per installation vessel type. These components are created at construction and
 * found later by name and by sub type. Calculate first writes the distance to operations base,
 * taken from the adapter, and the weather downtime percentage, taken from the technical database,
 * into its own properties. After each of the two, it recalculates the matching property on every
 * vessel, and then it calculates the whole sub project. Recalculate runs the same per-property
 * step when one of those two properties changes, and it returns every value it touched. Vessels
 * read these properties back through their own adapters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component.WindFarmOffshoreInstallationVessels;
using RalnoTo.Questor.Domain.Project;

namespace RalnoTo.Questor.Domain.Component
{
    public class WindFarmOffshoreInstallation : QFieldDevSubComponent, IContainerComponent, IQTechnicalEngine, IRecalculable
    {
        internal WindFarmOffshoreInstallation(string name, IWindFarmOffshoreInstallationAdapter adapter) : base(name)
        {
            Adapter = adapter;
            // Passes the nested PropertyName class, whose constants carry the QValueDefinition
            // attributes, to the base class's attribute-driven initialisation.
            InitCapexPropertiesFromAttributes(typeof(PropertyName));
            // The sub project must exist before CreateConfiguration runs, because that method
            // looks up and adds vessels in it.
            SubProject = new QFieldDevSubProject($"{name}{ID}{nameof(SubProject)}");
            ((IContainerComponent)this).CreateConfiguration();
        }

        internal IWindFarmOffshoreInstallationAdapter Adapter { get; }
        /// <summary>
        /// Reads the value stored in the property rather than the adapter's figure, so it reflects
        /// the last run of CalculateDistanceToOperationsBase.
        /// </summary>
        internal double DistanceToOperationsBaseKm => _qPropTE["DistanceToOperationsBase"].ToDouble((QUnitID.Length_Kilometres));

        public QFieldDevComponent GetVessel(WindFarmOffshoreInstallationSubComponent vesselType)
        {
            // Matches on the SubComponentSubType set in CreateSubComponent. It returns null when
            // no vessel of that type is in the sub project, and it searches only
            // WindFarmOffshoreInstallationVessel components.
            return GetVessels().FirstOrDefault((c) => c.SubComponentSubType == (int)vesselType);
        }

        internal double GetVesselTotalDuration_days(WindFarmOffshoreInstallationSubComponent vesselType)
        {
            // A missing vessel yields 0 days rather than an exception; otherwise the vessel's
            // total is passed through Maths.RoundUp.
            return GetVessel(vesselType) is WindFarmOffshoreInstallationVessel vessel ? Maths.RoundUp(vessel.Total_days) : 0;
        }

        #region Calculation methods

        private QValueList CalculateDistanceToOperationsBase()
        {
            QValue qProp = _qPropTE["DistanceToOperationsBase"];
            // Overwrites the stored property with the adapter's distance in kilometres, so any
            // value held before is replaced on every calculation.
            qProp.ParseWithinLimits(Adapter.DistanceToOperationsBase_km, (QUnitID.Length_Kilometres));
            var values = new QValueList(qProp);
            // Each vessel's transit loadout depends on this distance, so it is recalculated
            // straight after, and its changed values are returned along with the distance itself.
            values.Append(CalculateTransitLoadoutForVessels());
            return values;
        }

        private QValueList CalculateTransitLoadoutForVessels()
        {
            var values = new QValueList();
            foreach (var vessel in GetVessels())
            {
                IQTechnicalEngine vesselTe = vessel;
                IRecalculable vesselRecalculable = vessel;
                values.Append(vesselRecalculable.Recalculate(vesselTe.Properties["TransitLoadout"]));
            }
            return values;
        }

        private QValueList CalculateWeatherDowntimePercentage()
        {
            QValue qProp = _qPropTE["WeatherDowntimePercentage"];
            // The percentage is taken from the technical database default rather than from the
            // adapter, and it is then written into the property.
            double defaultValue = TechnicalDatabase.GetItem(DataItem.WindFarmOffshore_InstlnVsl_DefaultWthrDwntm_Pcnt, QUnitID.Dimensionless_Dimensionless);
            qProp.ParseWithinLimits(defaultValue, QUnitID.Dimensionless_Dimensionless);
            var values = new QValueList(qProp);
            values.Append(CalculateWeatherDowntimeForVessels());
            return values;
        }

        /// <summary>
        /// Works like CalculateTransitLoadoutForVessels but recalculates each vessel's
        /// WeatherDowntime property, which depends on the percentage set just before.
        /// </summary>
        private QValueList CalculateWeatherDowntimeForVessels()
        {
            var values = new QValueList();
            foreach (var vessel in GetVessels())
            {
                IQTechnicalEngine vesselTe = vessel;
                IRecalculable vesselRecalculable = vessel;
                values.Append(vesselRecalculable.Recalculate(vesselTe.Properties["WeatherDowntime"]));
            }
            return values;
        }

        #endregion // Calculation methods

        #region Private helper methods

        /// <summary>
        /// Each vessel gets its own adapter instance wrapping this installation, and the vessel
        /// reads installation data through that narrower interface. A type with no case in the
        /// switch returns null and gets no sub type, while every key in VesselNames does have a
        /// case here.
        /// </summary>
        private QFieldDevSubComponent CreateSubComponent(WindFarmOffshoreInstallationSubComponent subComponentType, string name)
        {
            QFieldDevSubComponent component = null;
            IWindFarmOffshoreInstallationVesselAdapter vesselAdapter = new WindFarmOffshoreInstallationVesselAdapter(this);
            switch (subComponentType)
            {
                case WindFarmOffshoreInstallationSubComponent.Barge:
                    component = new WindFarmOffshoreInstallationVessels.Barge(name, vesselAdapter);
                    break;
                case WindFarmOffshoreInstallationSubComponent.LargeAHTS:
                    component = new LargeAhts(name, vesselAdapter);
                    break;
                case WindFarmOffshoreInstallationSubComponent.MediumAHTS:
                    component = new MediumAhts(name, vesselAdapter);
                    break;
                case WindFarmOffshoreInstallationSubComponent.LightCSV:
                    component = new LightCsv(name, vesselAdapter);
                    break;
                case WindFarmOffshoreInstallationSubComponent.HLV:
                    component = new HeavyLiftVessel(name, vesselAdapter);
                    break;
                case WindFarmOffshoreInstallationSubComponent.CableLayVessel:
                    component = new CableLay(name, vesselAdapter);
                    break;
                case WindFarmOffshoreInstallationSubComponent.Trench:
                    component = new Trench(name, vesselAdapter);
                    break;
                case WindFarmOffshoreInstallationSubComponent.RockInstall:
                    component = new RockInstall(name, vesselAdapter);
                    break;
                case WindFarmOffshoreInstallationSubComponent.Survey:
                    component = new Survey(name, vesselAdapter);
                    break;
            }

            if (component != null)
            {
                // Stored as the enum's integer so that GetVessel can find the component by type
                // later.
                component.SubComponentSubType = (int)subComponentType;
            }

            return component;
        }

        private IEnumerable<WindFarmOffshoreInstallationVessel> GetVessels()
        {
            // Filters the sub project's components by runtime type, so every vessel loop in this
            // class skips any component that is not a WindFarmOffshoreInstallationVessel.
            return SubProject.Components.OfType<WindFarmOffshoreInstallationVessel>();
        }

        #endregion // Private helper methods

        #region IContainerComponent

        void IContainerComponent.SubProjectCalculatedHandler(QFieldDevComponent[] subComponents)
        {
            throw new NotSupportedException();
        }

        QFieldDevSubComponent IContainerComponent.CreateSubComponent(int subComponentType, string name)
        {
            return CreateSubComponent((WindFarmOffshoreInstallationSubComponent)subComponentType, name);
        }

        void IContainerComponent.RemoveInvalidSubComponentProxies() { }

        /// <summary>
        /// Repeated calls add only the vessels whose name is not already in the sub project, so no
        /// duplicates are made. Lookup is by display name, so changing a name in VesselNames leaves
        /// any component under the old name unmatched.
        /// </summary>
        void IContainerComponent.CreateConfiguration()
        {
            foreach (var vessel in VesselNames)
            {
                QFieldDevComponent component = SubProject.FindComponentByName(vessel.Value);
                if (component is null)
                {
                    component = CreateSubComponent(vessel.Key, vessel.Value);
                    SubProject.AddComponent(component);
                }
            }
        }

        #endregion // IContainerComponent

        #region IQTechnicalEngine

        void IQTechnicalEngine.Calculate()
        {
            CalculateDistanceToOperationsBase();
            CalculateWeatherDowntimePercentage();

            // Vessels must be calculated after adapter properties
            SubProject.CalculateAll();
        }

        #endregion // IQTechnicalEngine

        #region IRecalculable

        QValueList IRecalculable.Recalculate(QValue ValueToRecalculate)
        {
            var values = new QValueList();
            // Property names other than the two PropertyName constants fall through and return an
            // empty list.
            switch (ValueToRecalculate.Name)
            {
                case PropertyName.DistanceToOperationsBase:
                    values.Append(CalculateDistanceToOperationsBase());
                    break;
                case PropertyName.WeatherDowntimePercentage:
                    values.Append(CalculateWeatherDowntimePercentage());
                    break;
            }
            return values;
        }

        #endregion // IRecalculable

        #region IQTechnicalEngine implementation

        /// <summary>
        /// Exposes the shared _qPropTE bag that the calculation methods and
        /// DistanceToOperationsBaseKm index by name, so replacing it through the setter changes
        /// what they read.
        /// </summary>
        QProperties IQTechnicalEngine.Properties
        {
            get { return _qPropTE; }
            set { _qPropTE = value; }
        }

        #endregion // IQTechnicalEngine implementation

        #region VesselNames

        /// <summary>
        /// Each entry's text is both the name given to the created vessel and the key that
        /// CreateConfiguration searches for in the sub project.
        /// </summary>
        private static readonly IReadOnlyDictionary<WindFarmOffshoreInstallationSubComponent, string> VesselNames =
            new Dictionary<WindFarmOffshoreInstallationSubComponent, string>
            {
                { WindFarmOffshoreInstallationSubComponent.Barge, "Barge" },
                { WindFarmOffshoreInstallationSubComponent.LargeAHTS, "Large AHTS vessel" },
                { WindFarmOffshoreInstallationSubComponent.MediumAHTS, "Medium AHTS vessel" },
                { WindFarmOffshoreInstallationSubComponent.LightCSV, "Light CSV" },
                { WindFarmOffshoreInstallationSubComponent.HLV, "Heavy lift vessel" },
                { WindFarmOffshoreInstallationSubComponent.CableLayVessel, "Cable lay vessel" },
                { WindFarmOffshoreInstallationSubComponent.Trench, "Trench vessel" },
                { WindFarmOffshoreInstallationSubComponent.RockInstall, "Rock install vessel" },
                { WindFarmOffshoreInstallationSubComponent.Survey, "Survey vessel" },
            };

        #endregion // VesselNames

        /// <summary>
        /// The constant values are the property names used as keys in _qPropTE and matched in
        /// Recalculate. DistanceToOperationsBase also carries a static range validator with a 0 km
        /// limit.
        /// </summary>
        public static class PropertyName
        {
            [QValueDefinition(nameof(DistanceToOperationsBase), "Distance to operations base", QValueType.Real, QUnitCategoryID.LengthLong)]
            [QValueStaticRangeValidator(QUnitID.Length_Kilometres, 0, "Must be #limit# or above.")]
            public const string DistanceToOperationsBase = nameof(DistanceToOperationsBase);

            [QValueDefinition(nameof(WeatherDowntimePercentage), "Weather downtime percentage", QValueType.Real)]
            public const string WeatherDowntimePercentage = nameof(WeatherDowntimePercentage);
        }
    }
}
