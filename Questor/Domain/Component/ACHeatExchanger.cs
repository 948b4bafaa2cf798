using System;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Sizes one train of an air-cooled (fin-fan) exchanger: finned surface from U, LMTD and the
    /// pass correction, tube count, number of bays (units), fan power for the air flow, and dry
    /// weight and foundation area per unit.
    /// </summary>
    internal class ACHeatExchanger : HeatExchangerMain
    {
        // Overall coefficient on the finned surface, as the ACHEU default.
        private const double HeatTransferCoeffFinned = 14.0;
        // Finned over bare tube area for 5/8" high aluminium fins, 10 per inch.
        private const double FinRatio = 21.4;
        private const double FinThickness_m = 0.0004;
        private const double AluminiumDensity = 2700.0;
        private const double TubeWall_m = 0.00211;
        private const double BayWidth_m = 3.0;
        private const int TubeRowsPerBay = 4;
        private const double AirSpecificHeat = 1005.0;
        private const double AirGasConstant = 287.05;
        private const double AtmosphericPressure = 101325.0;
        private const double FanStaticPressure_Pa = 250.0;
        private const double FanAndDriveEfficiency = 0.55;
        // Headers, plenums, fans, drives and structure on top of tubes and fins.
        private const double StructureFactor = 2.0;

        private int _units;
        private double _power;

        public ACHeatExchanger(DBReader techGlobal) : base(techGlobal)
        {
        }

        public double TubesidePitch
        {
            get { return Pt; }
            set { Pt = value; }
        }

        public double TubesideLength
        {
            get { return L; }
            set { L = value; }
        }

        public double TubesideOuterDiameter
        {
            get { return do_t; }
            set { do_t = value; }
        }

        /// <summary>Number of bays in one train.</summary>
        public int NoACHEUnits
        {
            get { return _units; }
        }

        /// <summary>Fan power of one bay, W.</summary>
        public double Power
        {
            get { return _power; }
        }

        public override void Calculate()
        {
            double dutyW = Math.Abs(Q_s);

            lmtd = CalcLMTD();
            CalcFt(1);
            U = HeatTransferCoeffFinned;
            Area = dutyW / (U * Ft * lmtd);

            double bareAreaPerTube = Math.PI * do_t * L;
            Nt = Math.Ceiling(Area / (FinRatio * bareAreaPerTube));
            int tubesPerBay = (int)Math.Floor(BayWidth_m / Pt) * TubeRowsPerBay;
            _units = Nt > 0 ? Maths.RoundUp(Nt / tubesPerBay) : 0;

            // Air flow from the duty and the air temperature rise, at the inlet density.
            double airRise = Math.Abs(Tout_s - Tin_s);
            double airMass = airRise > 0 ? dutyW / (AirSpecificHeat * airRise) : 0;
            double airDensity = AtmosphericPressure / (AirGasConstant * Tin_s);
            double totalPower = airMass / airDensity * FanStaticPressure_Pa / FanAndDriveEfficiency;
            _power = _units > 0 ? totalPower / _units : 0;

            // Weight of one bay: steel tubes, aluminium fins (both faces counted in the finned
            // area), then headers and structure.
            double steelDensity = _dbTechGlobal.GetItem(DataItem.QUENUMB_SteelDensity, QUnitID.Solid_density_Kilograms_per_cubic_metre);
            double di = do_t - 2 * TubeWall_m;
            double tubes = tubesPerBay * Math.PI / 4 * (do_t * do_t - di * di) * L * steelDensity;
            double fins = tubesPerBay * (FinRatio - 1) * bareAreaPerTube / 2 * FinThickness_m * AluminiumDensity;
            Wt_d = _units > 0 ? (tubes + fins) * StructureFactor : 0;

            // Plan area of one bay.
            F_A = _units > 0 ? BayWidth_m * L : 0;
        }
    }
}
