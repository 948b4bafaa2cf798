using RalnoTo.Questor.DataAccess;
using System;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Subclasses fill the protected fields in Calculate; the public properties only store inputs
    /// or expose results, and setting one never recalculates.
    /// </summary>
    public abstract class HeatExchangerMain
    {
        #region Enums

        protected enum SATTubePattern { Square, Triagular };
        /// <summary>
        /// The explicit numbers let these values be stored and read back as integers.
        /// </summary>
        public enum FluidUnlock { FluidRate = 1, InletTemperature = 2, AverageSpecificHeat = 3, HeatDuty = 4 };
        public enum MediumUnlock { MediumRate = 1, InletTemperature = 2, AverageSpecificHeat = 3 };

        #endregion

        #region Member Variables

        protected FluidUnlock fluidUnlocked;
        protected MediumUnlock mediumUnlocked;
        protected double Q_t;
        protected double Q_s;
        protected double W_s;
        protected double W_t;
        protected double Tin_t;
        protected double Tin_s;
        protected double Tin_s_heater;
        protected double Tin_s_cooler;
        protected double Tout_t;
        protected double Tout_s;
        protected double Tout_s_heater;
        protected double Tout_s_cooler;
        protected double Cp_t;
        protected double Cp_s;
        protected double Cp_s_heater;
        protected double Cp_s_cooler;
        protected double rho_t;
        protected double rho_s;
        protected double rho_s_heater;
        protected double rho_s_cooler;
        protected double mu_t;
        protected double mu_s;
        protected double mu_s_heater;
        protected double mu_s_cooler;

        protected int Nps;
        protected int Npt;
        protected double P_;
        protected double R_;
        protected double CMTD;
        protected double Ft;
        protected double lmtd;
        protected double Area;
        protected double U;
        protected double Nt;
        protected double L;
        protected double Di_s;
        protected double Di_t;
        protected double Tt;
        protected double Re_t;
        protected double DeltaPn_t;
        protected double DeltaP_t;
        protected double Pt;
        protected double a;
        protected double B;
        protected double phi;
        protected double DeltaP_s;
        protected double Wt_t;
        protected double rho_mt;
        protected double rho_ms;
        protected double Wt_ts;
        protected double Wt_d;
        protected double Wt_sf;
        protected double Wt_f;
        protected double Wt_op;
        protected double F_A;
        protected double do_t;
        protected double Pin_t;

        protected DBReader _dbTechGlobal;

        #endregion



        #region Calculations

        /// <summary>
        /// The results read by DryWeight and FoundationArea are only meaningful after this has run.
        /// </summary>
        public abstract void Calculate();

        public HeatExchangerMain(DBReader techGlobal)
        {
            _dbTechGlobal = techGlobal;
        }

        public double FluidHeatCapacity
        {
            get
            {
                // A NaN heat capacity, for example one left by a failed calculation, is reported
                // as 0 so callers never see NaN. Values set through the setter are stored
                // unchanged.
                if (double.IsNaN(Cp_t)) return 0;
                return Cp_t;
            }
            set { Cp_t = value; }
        }

        /// <summary>
        /// LMTD calculation
        /// </summary>
        /// <returns>LMTD in degC</returns>
        protected double CalcLMTD()
        {
            double DeltaT1 = 0.0;
            double DeltaT2 = 0.0;

            if (Tin_t > Tin_s)
            {
                DeltaT1 = Tin_t - Tout_s;
                DeltaT2 = Tout_t - Tin_s;
            }
            else
            {
                DeltaT1 = Tin_s - Tout_t;
                DeltaT2 = Tout_s - Tin_t;
            }

            // Tin_t > Tin_s treats the tube side as the hot stream, so each terminal difference
            // pairs a hot end with the cold end opposite it (counter-current). Example: Tin_t 150,
            // Tout_t 90, Tin_s 30, Tout_s 80 gives DeltaT1 70 and DeltaT2 60.
            if (DeltaT1 == 0.0 || DeltaT2 == 0.0 || DeltaT1 / DeltaT2 < 0.0) // Cannot take the log of 0 or of -ve
            {
                // A zero end difference, or two ends of opposite sign (a temperature cross), has
                // no real log mean, so the caller gets an ApplicationException instead of a NaN or
                // infinity.
                throw new System.ApplicationException("LMTD could not be calculated for these temperatures.");
            }
            else if (DeltaT1 == DeltaT2) // Avoid divide by zero
            {
                return DeltaT1;
            }
            else
            {
                return (DeltaT1 - DeltaT2) / Math.Log(DeltaT1 / DeltaT2);
            }
        }

        /// <summary>
        /// Finds a value associated with a specified row and column value in an >= 3 column table and return this value.
        /// </summary>
        /// <param name="table">Two dimensional array of values, has to have dimensions of 3</param>
        /// <param name="row">Row Index</param>
        /// <param name="col">Coumn Index</param>
        /// <returns>double</returns>
        protected double MapTableToRC(double[,] table, int row, int col)
        {
            bool foundInTable = false;
            double output = 0.0;

            // Columns 0 and 1 are matched after Convert.ToInt32 rounding, so they should hold
            // whole numbers. No break is taken, so if several rows match, the last one wins.
            for (int i = 0; i <= table.GetUpperBound(0); i++)
            {
                if (row == Convert.ToInt32(table[i, 0]) && col == Convert.ToInt32(table[i, 1]))
                {
                    output = table[i, 2];
                    foundInTable = true;
                }
            }

            // A key pair missing from the table is an error, never a silent zero.
            if (!foundInTable)
                throw new ApplicationException("Cannot find item in table");
            else
                return output;
        }

        /// <summary>
        /// LMTD correction factor for a unit with the given number of shell passes and two or more
        /// tube passes (one tube pass is pure counter-current, factor 1). R and P are taken with
        /// whichever side is hot; N shells in series are reduced to one shell first.
        /// </summary>
        /// <returns>Ft, also kept in Ft, with R_ and P_</returns>
        protected double CalcFt(int shellPasses)
        {
            bool tubeHot = Tin_t > Tin_s;
            double hotIn = tubeHot ? Tin_t : Tin_s, hotOut = tubeHot ? Tout_t : Tout_s;
            double coldIn = tubeHot ? Tin_s : Tin_t, coldOut = tubeHot ? Tout_s : Tout_t;
            R_ = (hotIn - hotOut) / (coldOut - coldIn);
            P_ = (coldOut - coldIn) / (hotIn - coldIn);

            if (Npt <= 1)
                return Ft = 1.0;

            int n = Math.Max(1, shellPasses);
            double p = P_;
            if (n > 1)
            {
                if (Math.Abs(R_ - 1.0) < 1e-9)
                    p = P_ / (n - P_ * (n - 1));
                else
                {
                    double x = Math.Pow((1 - P_ * R_) / (1 - P_), 1.0 / n);
                    p = (1 - x) / (R_ - x);
                }
            }

            double s = Math.Sqrt(R_ * R_ + 1);
            if (Math.Abs(R_ - 1.0) < 1e-9)
                Ft = (p * Math.Sqrt(2) / (1 - p)) / Math.Log((2 - p * (2 - Math.Sqrt(2))) / (2 - p * (2 + Math.Sqrt(2))));
            else
                Ft = s * Math.Log((1 - p) / (1 - R_ * p)) / ((R_ - 1) * Math.Log((2 - p * (R_ + 1 - s)) / (2 - p * (R_ + 1 + s))));

            // A temperature cross leaves the logs undefined: the arrangement cannot do the duty.
            if (double.IsNaN(Ft) || double.IsInfinity(Ft) || Ft <= 0)
                throw new ApplicationException("LMTD correction factor could not be calculated for these temperatures.");
            return Ft;
        }

        #endregion



        public FluidUnlock FluidUnlockedValue
        {
            get { return fluidUnlocked; }
            set { fluidUnlocked = value; }
        }

        public MediumUnlock MediumUnlockedValue
        {
            get { return mediumUnlocked; }
            set { mediumUnlocked = value; }
        }

        /// <summary>
        /// Medium temperature in
        /// </summary>
        public double MediumTempIn
        {
            get { return Tin_s; }
            set { Tin_s = value; }
        }

        /// <summary>
        /// Medium temperature out
        /// </summary>
        public double MediumTempOut
        {
            get { return Tout_s; }
            set { Tout_s = value; }
        }

        /// <summary>
        /// Fluid temperature in
        /// </summary>
        public double FluidTempIn
        {
            get { return Tin_t; }
            set { Tin_t = value; }
        }

        /// <summary>
        /// Fluid temperature out
        /// </summary>
        public double FluidTempOut
        {
            get { return Tout_t; }
            set { Tout_t = value; }
        }

        /// <summary>
        /// Fluid mass flow
        /// </summary>
        public double CrudeFlowRate
        {
            get { return W_t; }
            set { W_t = value; }
        }

        /// <summary>
        /// Duty transfer on the shell side
        /// </summary>
        public double ShellDuty
        {
            get { return Q_s; }
            // The shell and tube duties are kept equal and opposite, so heat leaving one side is
            // gained by the other. Q_t has no setter of its own, so it only changes through this
            // property.
            set
            {
                Q_s = value;
                Q_t = -value;
            }
        }

        /// <summary>
        /// Number of fluid passes
        /// </summary>
        public int TubesidePasses
        {
            get { return Npt; }
            set { Npt = value; }
        }

        /// <summary>
        /// Number of medium passes
        /// </summary>
        public int ShellidePasses
        {
            get { return Nps; }
            set { Nps = value; }
        }

        /// <summary>
        /// The running pressure on the tube side
        /// </summary>
        public double InletPressure
        {
            get { return Pin_t; }
            set { Pin_t = value; }
        }

        public double DryWeight
        {
            get
            {
                // As with FluidHeatCapacity, a NaN weight is read as 0. FoundationArea returns F_A
                // with no such guard.
                if (double.IsNaN(Wt_d)) return 0;
                return Wt_d;
            }
        }

        public double FoundationArea
        {
            get { return F_A; }
        }

        public double FluidViscosity
        {
            get { return mu_t; }
            set { mu_t = value; }
        }

        public double FluidDensity
        {
            get { return rho_t; }
            set { rho_t = value; }
        }

        public double MediumViscosity
        {
            get { return mu_s; }
            set { mu_s = value; }
        }

        public double MediumDensity
        {
            get { return rho_s; }
            set { rho_s = value; }
        }

        public double MediumSpecificHeatCapacity
        {
            get { return Cp_s; }
            set { Cp_s = value; }
        }

        public double MediumFlowRate
        {
            get { return W_s; }
            set { W_s = value; }
        }
    }
}
