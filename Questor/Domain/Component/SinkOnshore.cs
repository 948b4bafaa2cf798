/*
 * Models an onshore sink with two properties, elevation and sink type, which it keeps in the
 * property set _qPropTE and derives from an adapter. The constructors only parse fixed starting
 * values. Setting Adapter, or calling Calculate, runs LoadDefaults, which puts in a default
 * adapter when none is set and then derives both values from the adapter. Recalculate recomputes
 * one property by name, and the onshore interfaces read the stored values back.
 */
using System;
using System.Collections.Specialized;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Onshore;

namespace RalnoTo.Questor.Domain.Component {
    public class SinkOnshore : QFieldDevComponent, IQTechnicalEngine, IRecalculable, IOnshoreComponent, IOnshoreSink {
        /// <summary>
        /// Loaded once for the type in the static constructor from the embedded resource, using the
        /// names declared in PropertyName.
        /// </summary>
        private static QProperties _PropertyListForType; // Property list for object of current class
        private ISinkOnshoreAdapter _Adapter = null;

        public static class PropertyName {
            public const string Elevation = "Elevation";
            public const string Type = "Type";
        }

        static SinkOnshore() {
            _PropertyListForType = GetPropertiesFromResource("RalnoTo.Questor.Domain.Component.QProperties.xml", typeof(PropertyName));
        } // static

        /// <summary>
        /// Called in each constructor before SetDefaults, passing the type-wide property list
        /// shared by every instance.
        /// </summary>
        private void InitPropertiesInstance()
            => base.RefreshUnitCategoriesForProperties(_PropertyListForType, null);

        public SinkOnshore(string DisplayName)
            : base(DisplayName) {
            InitPropertiesInstance();
            SetDefaults();
        }

        public SinkOnshore(string DisplayName, string ID)
            : base(DisplayName, ID) {
            InitPropertiesInstance();
            SetDefaults();
        }

        private void SetDefaults() {
            ResetQValues();
        }

        private void LoadDefaults() {
            // Puts in the default adapter so the calculations below always have one. Because of
            // this, assigning null to Adapter also ends up using the default.
            if (_Adapter == null)
            {
                _Adapter = new DefaultSinkOnshoreAdapter();
            }
            CalculateElevation();
            CalculateTypeSelected();
        }

        private void ResetQValues() {
            // Starting values before any adapter applies: 0 m and ProductionFacility. The default
            // adapter later yields different values, 100 m and Generic.
            _qPropTE[PropertyName.Elevation].Parse(0.0, QUnitID.Length_Metres);
            _qPropTE[PropertyName.Type].Parse((int)OnshoreSinkTypes.ProductionFacility);
        }

        public ISinkOnshoreAdapter Adapter {
            get => _Adapter;
            set {
                // Each assignment at once recomputes elevation and type from the new adapter.
                _Adapter = value;
                LoadDefaults();
            }
        }

        #region Input data
        /// <summary>
        /// Any value other than the four named members throws ArgumentOutOfRangeException.
        /// </summary>
        public static string SinkTypeStringEn(OnshoreSinkTypes sinkType) {
            return sinkType switch {
                OnshoreSinkTypes.GasGrid => "Gas grid",
                OnshoreSinkTypes.Generic => "Generic sink",
                OnshoreSinkTypes.ProductionFacility => "Production facility",
                OnshoreSinkTypes.TerminalFacility => "Terminal facility",
                 _ => throw new ArgumentOutOfRangeException("OnshoreSinkType", sinkType, "SinkTypeStringEn passed incorrect parameter."),
            };
        }


        /// <summary>
        /// Builds a new list that maps each sink type's integer value to its English text, kept in
        /// insertion order.
        /// </summary>
        public static ListDictionary UIOnshoreSinkTypes() {
            ListDictionary SinkTypes = new ListDictionary();

            SinkTypes.Add((int)OnshoreSinkTypes.GasGrid, SinkTypeStringEn(OnshoreSinkTypes.GasGrid));
            SinkTypes.Add((int)OnshoreSinkTypes.Generic, SinkTypeStringEn(OnshoreSinkTypes.Generic));
            SinkTypes.Add((int)OnshoreSinkTypes.ProductionFacility, SinkTypeStringEn(OnshoreSinkTypes.ProductionFacility));
            SinkTypes.Add((int)OnshoreSinkTypes.TerminalFacility, SinkTypeStringEn(OnshoreSinkTypes.TerminalFacility));

            return SinkTypes;
        }
        #endregion

        #region IQTechnicalEngine implementations
        /// <summary>
        /// Recomputes both properties from the adapter, then sets SpecificType to NotApplicable.
        /// </summary>
        void IQTechnicalEngine.Calculate() {
            LoadDefaults();
            SpecificType = SpecificType.NotApplicable;
        }

        QProperties IQTechnicalEngine.Properties {
            get => _qPropTE;
            set { _qPropTE = value; }
        }
        #endregion

        public override bool CheckSpecialCases() => false;
        override public ComponentLocationType ComponentLocation => ComponentLocationType.LocationTypeOnshore;

        /// <summary>
        /// Only the component type is checked and the direction is ignored. Any type not listed is
        /// rejected.
        /// </summary>
        protected override bool ValidateLink(QFieldDevComponent component, LinkDirection direction) {
            bool ret = false;

            switch (component.ComponentType) {
                case ComponentType.ONSHOREPIPE:
                case ComponentType.ONSHOREWELL:
                case ComponentType.GasLiftLine:
                case ComponentType.Gathering:
                    ret = true;
                    break;
            }
            return ret;
        }

        #region IRecalculable Members
        /// <summary>
        /// Returns a list holding the updated value for Elevation or Type. Any other name returns
        /// null.
        /// </summary>
        public QValueList Recalculate(QValue ValueToRecalculate) {
            QValueList ret = null;

            switch (ValueToRecalculate.Name) {
                case PropertyName.Elevation:
                    ret = CalculateElevation();
                    break;

                case PropertyName.Type:
                    ret = CalculateTypeSelected();
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Expects _Adapter to be set, as LoadDefaults ensures. It overwrites the stored elevation
        /// with the adapter's value in metres.
        /// </summary>
        private QValueList CalculateElevation() {
            QValue qv = _qPropTE[PropertyName.Elevation];
            qv.Parse(_Adapter.Elevation_m, QUnitID.Length_Metres);
            return new QValueList(qv);
        }

        /// <summary>
        /// An all-gas inbound set wins over the production-facility flag, and with neither flag the
        /// type is Generic. For example, the default adapter has both flags false, which gives
        /// Generic. TerminalFacility is never chosen here.
        /// </summary>
        private QValueList CalculateTypeSelected() {
            QValue qv = _qPropTE[PropertyName.Type];
            OnshoreSinkTypes type = OnshoreSinkTypes.Generic;

            if (_Adapter.AreAllInboundPipelinesGas) {
                type = OnshoreSinkTypes.GasGrid;
            } else if (_Adapter.IsProductionFacility) {
                type = OnshoreSinkTypes.ProductionFacility;
            }
            qv.Parse((int)type);
            return new QValueList(qv);
        }

        #endregion

        #region IOnshoreComponent Members

        /// <summary>
        /// Both man-hour figures are fixed at zero for this component.
        /// </summary>
        double IOnshoreComponent.Prefab_Manhours => 0.0;

        double IOnshoreComponent.Construction_Manhours => 0.0;

        /// <summary>
        /// Read straight from the adapter each time, not from a stored property.
        /// </summary>
        TerrainType IOnshoreComponent.Terrain => Adapter.Terrain;

        /// <summary>
        /// Read back in metres, so it reflects the last calculation or the 0 m starting value.
        /// </summary>
        double IOnshoreComponent.Elevation_m => _qPropTE[PropertyName.Elevation].ToDouble(QUnitID.Length_Metres);

        #endregion

        #region IOnshoreSink Members

        /// <summary>
        /// Casts the stored integer back to the enum that CalculateTypeSelected or ResetQValues
        /// parsed.
        /// </summary>
        OnshoreSinkTypes IOnshoreSink.OnshoreSink => (OnshoreSinkTypes)_qPropTE[PropertyName.Type].ToInt();

        #endregion
    }
}
