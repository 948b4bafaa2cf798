using System;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Reboiled crude stabiliser column of the oil processing train. The oil from upstream is
    /// flashed at the column pressure and the reboiler temperature: the liquid leaves as stabilised
    /// oil, the vapour as gas. The reboiler duty heats the oil and boils off the gas; the column is
    /// sized from the vapour load, and the column and reboiler weights follow.
    /// </summary>
    public class ReboiledStabiliser : QFieldDevSubComponent, IQTechnicalEngine, IRecalculable
    {
        public static class PropertyName
        {
            [QValueDefinition(nameof(NumberOfTrains), "Number of trains", QValueType.Integer)]
            public const string NumberOfTrains = nameof(NumberOfTrains);
            [QValueDefinition(nameof(NumberOfTrays), "Number of trays", QValueType.Integer)]
            public const string NumberOfTrays = nameof(NumberOfTrays);
            [QValueDefinition(nameof(Pressure), "Column pressure", QValueType.Real, QUnitCategoryID.Pressure)]
            public const string Pressure = nameof(Pressure);
            [QValueDefinition(nameof(InptTemperature), "Inlet temperature", QValueType.Real, QUnitCategoryID.Temperature)]
            public const string InptTemperature = nameof(InptTemperature);
            [QValueDefinition(nameof(ReboilerTemperature), "Reboiler temperature", QValueType.Real, QUnitCategoryID.Temperature)]
            public const string ReboilerTemperature = nameof(ReboilerTemperature);
            [QValueDefinition(nameof(Duty), "Reboiler duty per train", QValueType.Real, QUnitCategoryID.HeatDuty)]
            public const string Duty = nameof(Duty);
            [QValueDefinition(nameof(Diameter), "Column diameter", QValueType.Real, QUnitCategoryID.LengthShort)]
            public const string Diameter = nameof(Diameter);
            [QValueDefinition(nameof(Height), "Column height", QValueType.Real, QUnitCategoryID.LengthMedium)]
            public const string Height = nameof(Height);
            [QValueDefinition(nameof(ColumnWeight), "Column weight per train", QValueType.Real, QUnitCategoryID.MassLarge)]
            public const string ColumnWeight = nameof(ColumnWeight);
            [QValueDefinition(nameof(ReboilerWeight), "Reboiler weight per train", QValueType.Real, QUnitCategoryID.MassLarge)]
            public const string ReboilerWeight = nameof(ReboilerWeight);
            [QValueDefinition(nameof(Weight), "Weight per train", QValueType.Real, QUnitCategoryID.MassLarge)]
            public const string Weight = nameof(Weight);
        }

        /// <summary>Oil heat capacity, J/(kg K), and the heat to boil off the light ends, J/kg.</summary>
        private const double OilHeatCapacity = 2200.0, VaporisationHeat = 350000.0;
        /// <summary>Souders-Brown factor for trays, m/s, and the share of flooding designed for.</summary>
        private const double SoudersBrownK = 0.06, FloodingFraction = 0.8;
        /// <summary>Tray spacing and the extra height of the column ends, m.</summary>
        private const double TraySpacing_m = 0.6, EndHeight_m = 6.0;
        /// <summary>Allowable shell stress (Pa), weld efficiency and corrosion allowance (m).</summary>
        private const double AllowableStress_Pa = 138e6, JointEfficiency = 0.85, CorrosionAllowance_m = 0.003;
        private const double SteelDensity_kgm3 = 7850.0;

        private readonly QStream _oilStream = new QStream();
        private readonly QStream _gasStream = new QStream();

        internal ReboiledStabiliser(string name, IReboiledStabiliserAdapter adapter)
            : base(name, adapter)
        {
            Adapter = adapter;
            adapter.ChildComponent = this;
            InitCapexPropertiesFromAttributes(typeof(PropertyName));
            _qPropTE[PropertyName.NumberOfTrains].Parse(1);
            _qPropTE[PropertyName.NumberOfTrays].Parse(15);
            _qPropTE[PropertyName.Pressure].Parse(7.0, QUnitID.Pressure_Bars_absolute);
            _qPropTE[PropertyName.ReboilerTemperature].Parse(150.0, QUnitID.Temperature_Degrees_Centigrade);
        }

        public IReboiledStabiliserAdapter Adapter { get; }

        public override ComponentLocationType ComponentLocation => ComponentLocationType.LocationTypeOffshore;

        /// <summary>The stabilised oil leaving the column bottom.</summary>
        public QStream OilStream => _oilStream;

        /// <summary>The light ends leaving the column top.</summary>
        public QStream GasStream => _gasStream;

        #region IQTechnicalEngine Members

        void IQTechnicalEngine.Calculate() => CalculateAll();

        QProperties IQTechnicalEngine.Properties
        {
            get => _qPropTE;
            set => _qPropTE = value;
        }

        #endregion

        #region IRecalculable Members

        /// <summary>Every input changes the flash, and everything else follows from it.</summary>
        public QValueList Recalculate(QValue ValueToRecalculate) => CalculateAll();

        #endregion

        private QValueList CalculateAll()
        {
            var list = new QValueList();
            QStream input = Adapter.InputStream;
            Set(list, PropertyName.InptTemperature, q => q.Parse(input.Temperature, QUnitID.Temperature_Degrees_Centigrade));

            double pressure_bara = _qPropTE[PropertyName.Pressure].ToDouble(QUnitID.Pressure_Bars_absolute);
            double reboiler_degC = _qPropTE[PropertyName.ReboilerTemperature].ToDouble(QUnitID.Temperature_Degrees_Centigrade);
            QStream flashed = input.Flash(reboiler_degC, pressure_bara);
            _oilStream.CopyStreamData(flashed.Liquid());
            _gasStream.CopyStreamData(flashed.Gas());

            int trains = Math.Max(1, _qPropTE[PropertyName.NumberOfTrains].ToInt());
            double heating_W = _oilStream.TotalMassFlow * OilHeatCapacity * Math.Max(0.0, reboiler_degC - input.Temperature);
            double boiling_W = _gasStream.TotalMassFlow * VaporisationHeat;
            double duty_MW = (heating_W + boiling_W) / 1e6 / trains;
            Set(list, PropertyName.Duty, q => q.Parse(duty_MW, QUnitID.Heat_duty_Megawatts));

            double diameter_m = ColumnDiameter_m(trains);
            double height_m = _qPropTE[PropertyName.NumberOfTrays].ToInt() * TraySpacing_m + EndHeight_m;
            Set(list, PropertyName.Diameter, q => q.Parse(diameter_m, QUnitID.Length_Metres));
            Set(list, PropertyName.Height, q => q.Parse(height_m, QUnitID.Length_Metres));

            diameter_m = _qPropTE[PropertyName.Diameter].ToDouble(QUnitID.Length_Metres);
            height_m = _qPropTE[PropertyName.Height].ToDouble(QUnitID.Length_Metres);
            double wall_m = Math.Max(0.01, pressure_bara * 1e5 * diameter_m / (2 * AllowableStress_Pa * JointEfficiency) + CorrosionAllowance_m);
            // Shell steel plus 20 % for heads, trays and internals.
            double column_te = 1.2 * Math.PI * diameter_m * height_m * wall_m * SteelDensity_kgm3 / 1000.0;
            // The reboiler: 2 te plus 5 te per MW of duty.
            double reboiler_te = 2.0 + 5.0 * _qPropTE[PropertyName.Duty].ToDouble(QUnitID.Heat_duty_Megawatts);
            Set(list, PropertyName.ColumnWeight, q => q.Parse(column_te, QUnitID.Mass_Tonnes));
            Set(list, PropertyName.ReboilerWeight, q => q.Parse(reboiler_te, QUnitID.Mass_Tonnes));
            Set(list, PropertyName.Weight, q => q.Parse(
                _qPropTE[PropertyName.ColumnWeight].ToDouble(QUnitID.Mass_Tonnes) + _qPropTE[PropertyName.ReboilerWeight].ToDouble(QUnitID.Mass_Tonnes), QUnitID.Mass_Tonnes));
            return list;
        }

        /// <summary>
        /// Souders-Brown: the vapour of one train at 80 % of the flooding velocity; 0.6 m at least.
        /// </summary>
        private double ColumnDiameter_m(int trains)
        {
            double gasDensity = _gasStream.GasDensity;
            double liquidDensity = _oilStream.LiquidDensity;
            if (gasDensity <= 0 || liquidDensity <= gasDensity)
            {
                return 0.6;
            }
            double velocity_ms = FloodingFraction * SoudersBrownK * Math.Sqrt((liquidDensity - gasDensity) / gasDensity);
            double area_m2 = _gasStream.GasVolumeFlow / trains / velocity_ms;
            return Math.Max(0.6, Math.Sqrt(4.0 * area_m2 / Math.PI));
        }

        private void Set(QValueList list, string name, Action<QValue> parse)
        {
            QValue qv = _qPropTE[name];
            if (!qv.IsLocked)
            {
                parse(qv);
            }
            list.Append(qv);
        }
    }
}
