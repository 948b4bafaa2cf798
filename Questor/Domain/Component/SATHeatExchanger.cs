using System;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Sizes one train of a shell-and-tube exchanger: medium flow from the duty, surface area from
    /// U, LMTD and the pass correction, tube count and bundle/shell diameter, wall thicknesses from
    /// the working stresses, then dry weight and foundation area.
    /// </summary>
    internal class SATHeatExchanger : HeatExchangerMain
    {
        // Bundle diameter constants Db = do * (Nt / K1)^(1 / n1), by tube pattern (row) and tube
        // passes (column).
        private static readonly double[,] _K1 =
        {
            { (int)SATTubePattern.Triagular, 1, 0.319 }, { (int)SATTubePattern.Triagular, 2, 0.249 },
            { (int)SATTubePattern.Triagular, 4, 0.175 }, { (int)SATTubePattern.Triagular, 6, 0.0743 },
            { (int)SATTubePattern.Triagular, 8, 0.0365 },
            { (int)SATTubePattern.Square, 1, 0.215 }, { (int)SATTubePattern.Square, 2, 0.156 },
            { (int)SATTubePattern.Square, 4, 0.158 }, { (int)SATTubePattern.Square, 6, 0.0402 },
            { (int)SATTubePattern.Square, 8, 0.0331 },
        };
        private static readonly double[,] _n1 =
        {
            { (int)SATTubePattern.Triagular, 1, 2.142 }, { (int)SATTubePattern.Triagular, 2, 2.207 },
            { (int)SATTubePattern.Triagular, 4, 2.285 }, { (int)SATTubePattern.Triagular, 6, 2.499 },
            { (int)SATTubePattern.Triagular, 8, 2.675 },
            { (int)SATTubePattern.Square, 1, 2.207 }, { (int)SATTubePattern.Square, 2, 2.291 },
            { (int)SATTubePattern.Square, 4, 2.263 }, { (int)SATTubePattern.Square, 6, 2.617 },
            { (int)SATTubePattern.Square, 8, 2.643 },
        };

        private const double JointEfficiency = 0.85;
        private const double CorrosionAllowance_m = 0.003;
        private const double MinimumTubeWall_m = 0.00165;
        private const double ShellClearance_m = 0.015;
        // Tubesheets, channels, baffles and nozzles on top of shell and tubes.
        private const double InternalsFactor = 1.3;

        private double _shellWorkingStress;
        private double _tubeWorkingStress;
        private double _designPressureShell;

        public SATHeatExchanger(DBReader techGlobal) : base(techGlobal)
        {
            // Tube geometry of the SATdo_t, SATPt and SATL defaults: 3/4" tubes on a 1" pitch,
            // 16 ft long.
            do_t = 0.0191;
            Pt = 0.0254;
            L = 4.88;
        }

        /// <summary>Tube-side design pressure, Pa; passed through unchanged.</summary>
        public double DesignPressure
        {
            get { return P_t; }
            set { P_t = value; }
        }
        private double P_t;

        /// <summary>Overall heat transfer coefficient, W/m2K.</summary>
        public double HeatTransferCoeff
        {
            get { return U; }
            set { U = value; }
        }

        public double ShellWorkingStress { set { _shellWorkingStress = value; } }
        public double TubeWorkingStress { set { _tubeWorkingStress = value; } }
        public double DesignPressureShell { set { _designPressureShell = value; } }

        /// <summary>A kettle has an enlarged shell to give the vapour space above the bundle.</summary>
        public bool IsKettle { get; set; }

        public double ShellInsideDiameter { get { return Di_s; } }
        public double SurfaceArea { get { return Area; } }

        public override void Calculate()
        {
            double dutyW = Math.Abs(Q_s);

            // The medium flow follows from the duty and its temperature change.
            double mediumDeltaT = Math.Abs(Tout_s - Tin_s);
            if (mediumDeltaT > 0 && Cp_s > 0)
                W_s = dutyW / (Cp_s * mediumDeltaT);

            lmtd = CalcLMTD();
            CalcFt(Nps);
            if (U <= 0)
                throw new ApplicationException("Heat transfer coefficient must be greater than zero.");
            Area = dutyW / (U * Ft * lmtd);

            // Tubes and bundle
            Nt = Math.Ceiling(Area / (Math.PI * do_t * L));
            SATTubePattern pattern = Pt / do_t < 1.3 ? SATTubePattern.Triagular : SATTubePattern.Square;
            int passes = Npt <= 1 ? 1 : Npt <= 2 ? 2 : Npt <= 4 ? 4 : Npt <= 6 ? 6 : 8;
            double db = Nt > 0 ? do_t * Math.Pow(Nt / MapTableToRC(_K1, (int)pattern, passes), 1.0 / MapTableToRC(_n1, (int)pattern, passes)) : 0;
            Di_s = IsKettle ? 1.6 * db : db + ShellClearance_m;

            // Walls: shell from its design pressure, tubes from the tube-side design pressure.
            Tt = Math.Max(MinimumTubeWall_m, P_t * do_t / (2 * (_tubeWorkingStress * JointEfficiency + 0.4 * P_t)));
            Di_t = do_t - 2 * Tt;
            double ts = _designPressureShell * Di_s / 2 / (_shellWorkingStress * JointEfficiency - 0.6 * _designPressureShell) + CorrosionAllowance_m;

            double steelDensity = _dbTechGlobal.GetItem(DataItem.QUENUMB_SteelDensity, QUnitID.Solid_density_Kilograms_per_cubic_metre);
            Wt_t = Nt * Math.PI / 4 * (do_t * do_t - Di_t * Di_t) * L * steelDensity;
            Wt_ts = Math.PI * (Di_s + ts) * ts * L * steelDensity;
            Wt_d = (Wt_t + Wt_ts) * InternalsFactor;

            // Footprint of the shell plus a metre of access round it.
            F_A = (L + 1.0) * (Di_s + 1.0);
        }
    }
}
