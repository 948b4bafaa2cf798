using System;
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component
{
    class Nozzle
    {
        public const int FEED = 0;
        public const int GASOUT = 1;
        public const int LIQ1OUT = 2;
        public const int LIQ2OUT = 3;

        public const int NO_PHASE = 0;
        public const int GAS_PHASE = 101;
        public const int LHC_PHASE = 201;
        public const int LH20_PHASE = 301;
        public const int LMIX_PHASE = 401;
        public const int GASLIQ_PHASE = 501;

        public const double MAX_VEL_THRU_NOZZLE = 1.5; //impacts sizing - everything gets bigger

        /// <summary>
        /// Ascending outer diameters in inches. RoundUpNozzleSize relies on this order to pick the
        /// first larger size, and maxSize reads the last entry.
        /// </summary>
        private readonly double[] _nozzleSizes = new double[]{2.375, 3.5, 4.5, 
            6.625, 8.625, 10.75, 12.75, 14, 16, 18, 20, 22, 24, 26, 28, 30,
            32, 34, 36, 38, 40, 42, 48};    //size in inches

        private int _type;                  //0 feed, 1 gas, 2&3 liquid
        private int _flowType;              //type - liquid/gas of the nozzle
        private int _number;                //number of nozzles 
        private bool _baffled;
        private bool _tooBig;               //indicates whether the nozzle is > available nozzles

        private double _maxVel;            // m/s based on maximum allowable discharge velocity 

        private double _liqFlowVol;         // liquid actual volumetric flow rate, m3/s
        private double _liqDensity;         // liquid density, kg/m3
        private double _gasFlowVol;         // gas actual volumetric flow rate, m3/s
        private double _gasDensity;         // gas density, kg/m3

        private double _diameter;       // nozzle diameter in m
        
        private QProperties _prop;

        private double _maxGasFlow;
        private double _maxHCFlow, _maxWaterFlow;
        private int _separatorType;
        private string _internalsType;
        
        /// <summary>The nozzles of a separator, in the order of its nozzle array.</summary>
        internal enum NozzleType
        {
            FEED = Nozzle.FEED,
            GAS = GASOUT,
            HYDROCARBON = LIQ1OUT,
            WATER = LIQ2OUT
        }

        internal Nozzle(int nozzleType)
        {
            _type = nozzleType;
        }

        internal Nozzle(NozzleType nozzleType) : this((int)nozzleType)
        {
        }
        
        #region Properties
        public double maxSize           //Max supported size in m - given in inches
        {
            get { return MaximumNozzleSize();   }
        }

        public bool tooBig
        {
            get { return _tooBig; }
        }

        public double diameter
        {
            get { return _diameter; }
        }
        #endregion

        public void CalculateDiameter(QProperties qp, string internalsType, 
            int separatorType, double maxGasFlow, double maxHCFlow, double maxWaterFlow)
        {
            _prop = qp;
            _separatorType = separatorType;
            _internalsType = internalsType;
            _maxGasFlow = maxGasFlow;
            _maxHCFlow = maxHCFlow;
            _maxWaterFlow = maxWaterFlow;

            // Order matters. InitialiseNozzle sets _flowType, _number and _maxVel, PutInFlow reads
            // _flowType, and the diameter step reads both. Every call recomputes _diameter and
            // _tooBig from the arguments passed in.
            InitialiseNozzle();
            PutInFlow();
            NozzleDiameterCalculation();
        }

        private void InitialiseNozzle()
        {
            switch (_type)
            {
                case FEED:
                    _flowType = GASLIQ_PHASE;
                    _number = NoOfInlets();
                    break;
                case GASOUT:
                    _flowType = GAS_PHASE;
                    _number = NoOfGasOutlets();
                    break;
                case LIQ1OUT:
                    _number = NoOfHCOutlets();
                    _maxVel = Nozzle.MAX_VEL_THRU_NOZZLE;
                    break;
                case LIQ2OUT:
                    _number = NoOfH20Outlets();
                    _maxVel = Nozzle.MAX_VEL_THRU_NOZZLE;
                    break;
            }

            // _internalsType is dereferenced here, so a null internals type throws for every
            // nozzle type. Baffling only changes the rho divisor in the feed calculation.
            if ((_separatorType != (int)Separator.SeparatorTypes.Vertical) && _internalsType.Equals("MIST MAT"))
                _baffled = true;
            else
                _baffled = false;
            
            //Determine Flow Type for a given separator type configuration
            if (_type == LIQ1OUT || _type == LIQ2OUT)
                switch ((Separator.SeparatorTypes)_separatorType)
                {
                    case Separator.SeparatorTypes.Horizontal_2Phase_1Feed:
                    case Separator.SeparatorTypes.Horizontal_2Phase_2Feed:
                    case Separator.SeparatorTypes.Vertical:
                        // On two-phase and vertical types the second liquid nozzle gets _flowType
                        // = FEED, which is 0 and so equals NO_PHASE. PutInFlow then zeroes its
                        // flows and NozzleDiameterCalculation returns diameter 0.
                        _flowType = (_type == LIQ1OUT ? LMIX_PHASE : FEED);
                        break;
                    case Separator.SeparatorTypes.Horizontal_3Phase_1Feed:
                    case Separator.SeparatorTypes.Horizontal_3Phase_Boot:
                    case Separator.SeparatorTypes.Horizontal_3Phase_1Feed_Weir:
                    case Separator.SeparatorTypes.Horizontal_3Phase_2Feed_Weir:
                        _flowType = (_type == LIQ1OUT ? LHC_PHASE : LH20_PHASE);
                        break;
                }
        }

        private void PutInFlow()
        {
            switch (_flowType)
            {
                case NO_PHASE:
                    _liqFlowVol = 0;
                    _liqDensity = 0;
                    _gasFlowVol = 0;
                    _gasDensity = 0;
                    break;
                case GAS_PHASE:
                    _liqFlowVol = 0;
                    _liqDensity = 0;
                    _gasFlowVol = _maxGasFlow;
                    _gasDensity = _prop["Gas_Density"].ToDouble(QUnitID.Gas_density_Kilograms_per_cubic_metre);
                    break;
                case LHC_PHASE:
                    _liqFlowVol = _maxHCFlow;
                    _liqDensity = _prop["HC_Density"].ToDouble(QUnitID.Liquid_density_Kilograms_per_cubic_metre);
                    _gasFlowVol = 0;
                    _gasDensity = 0;
                    break;
                case LH20_PHASE:
                    _liqFlowVol = _maxWaterFlow;
                    _liqDensity = _prop["Water_Density"].ToDouble(QUnitID.Liquid_density_Kilograms_per_cubic_metre);
                    _gasFlowVol = 0;
                    _gasDensity = 0;
                    break;
                case LMIX_PHASE:
                    _liqFlowVol = _maxHCFlow + _maxWaterFlow;
                    // The mixed-liquid density is a fixed 1.0 and is not used in sizing. The
                    // liquid branch of NozzleDiameterCalculation uses only flow and _maxVel.
                    _liqDensity = 1.0;
                    _gasFlowVol = 0;
                    _gasDensity = 0;
                    break;
                case GASLIQ_PHASE:
                    _liqFlowVol = _maxHCFlow + _maxWaterFlow;
                    // Volume-weighted liquid density. When both liquid flows are zero this divides
                    // 0 by 0 and gives NaN, which then sits unused because
                    // NozzleDiameterCalculation falls back to _gasDensity when _liqFlowVol is 0.
                    _liqDensity = (_maxHCFlow * _prop["HC_Density"].ToDouble(QUnitID.Liquid_density_Kilograms_per_cubic_metre) +
                        _maxWaterFlow * _prop["Water_Density"].ToDouble(QUnitID.Liquid_density_Kilograms_per_cubic_metre)) / _liqFlowVol;
                    _gasFlowVol = _maxGasFlow;
                    _gasDensity = _prop["Gas_Density"].ToDouble(QUnitID.Gas_density_Kilograms_per_cubic_metre);
                    break;
            }
        }
        
        private void NozzleDiameterCalculation()
        {
            // This function determines the nozzle diameter based on
            // "Separator Sizing and Selection", SPE 102829, 2006
            // This adjusts California Safety code 3939, Class IV formula 10

            // In two phase flow, momentum is independent of the quality (QL / (QL + QG))
            // as long as the flow is distributed evenly between all different two phase
            // flow regiems i.e. we don't encounter slug flow etc. This is to make sure
            // that we are always in the annular flow regiem.
            //
            // We should use the highest quality for sizing
            // the nozzle. The reason is that if we use liquid rich fluid, liquid will
            // rush to the separator and make the gas rail above the nozzle (also the
            // phenomenon of gas slugs) and thus, causing a bigger impact force which
            // requires a bigger nozzle size. 

            double flowArea, nozzleDiameter = 0;
            
            switch (_flowType)
            {
                case NO_PHASE:
                    nozzleDiameter = 0;
                    break;
                case GAS_PHASE:
                    // Gas-only momentum area: A = Qg·(ρg/3750)^0.5. Example: 1 m³/s at 37.5 kg/m³
                    // gives 0.1 m².
                    flowArea = _gasFlowVol * Math.Pow(_gasDensity / 3750, 0.5);
                    nozzleDiameter = NewNozzleDiameter(flowArea);
                    break;
                case LHC_PHASE:
                case LH20_PHASE:
                case LMIX_PHASE:
                    //Min flow area = QLOil/Max_Velocity
                    flowArea = _liqFlowVol / _maxVel; //min area for low momentum
                    nozzleDiameter = NewNozzleDiameter(flowArea);

                    break;
                case GASLIQ_PHASE:
                    double qTotal = _liqFlowVol + _gasFlowVol;

                    //calc mixture density to get the highest quality 
                    double mixtureDensity;
                    // With no liquid the mixture density is taken to be the gas density. This
                    // avoids dividing by qTotal when qTotal might be zero.
                    if (_liqFlowVol > 0)
                        mixtureDensity = (_liqFlowVol * _liqDensity + _gasFlowVol * _gasDensity) / qTotal;
                    else
                        mixtureDensity = _gasDensity;

                    //Min flow area = Qtotal(PM/6000)^0.5
                    double area1, area2, rho;
                    // rho is the momentum divisor in A = Q·(ρm/rho)^0.5. Its value depends on
                    // _baffled; a larger value gives a smaller area.
                    if (_baffled) 
                        rho = 6000.0;
                    else
                        rho = 1000.0;

                    area1 = qTotal * Math.Pow(mixtureDensity / rho, 0.5);
                    area2 = _gasFlowVol * Math.Pow(_gasDensity / 3750, 0.5);

                    // The feed nozzle is sized on the larger of the mixture-momentum area and the
                    // gas-only area, so it is never smaller than a gas outlet sized on the same
                    // gas flow.
                    if (area2 > area1)
                        flowArea = area2;
                    else
                        flowArea = area1;

                    nozzleDiameter = NewNozzleDiameter(flowArea);
                    break;
                default:
                    break;
            }

            double Size;

            // NO_PHASE is forced to 0 here so it skips rounding, because RoundUpNozzleSize would
            // otherwise turn 0 into the smallest table size.
            if (_flowType != NO_PHASE)
                Size = RoundUpNozzleSize(nozzleDiameter);
            else
                Size = 0;

            _diameter = Size;
        }

        private int NoOfInlets()
        {
            switch ((Separator.SeparatorTypes)_separatorType)
            {
                case Separator.SeparatorTypes.Horizontal_2Phase_1Feed:
                case Separator.SeparatorTypes.Horizontal_3Phase_1Feed:
                case Separator.SeparatorTypes.Horizontal_3Phase_Boot:
                case Separator.SeparatorTypes.Horizontal_3Phase_1Feed_Weir:
                case Separator.SeparatorTypes.Horizontal_3Phase_2Feed_Weir:
                case Separator.SeparatorTypes.Vertical:
                    return 1;
                case Separator.SeparatorTypes.Horizontal_2Phase_2Feed:
                    return 2;
                default:
                    return -1;
            }
        }

        private int NoOfGasOutlets()                
        {
            switch ((Separator.SeparatorTypes)_separatorType)
            {
                case Separator.SeparatorTypes.Horizontal_2Phase_1Feed:
                case Separator.SeparatorTypes.Horizontal_2Phase_2Feed:
                case Separator.SeparatorTypes.Horizontal_3Phase_1Feed:
                case Separator.SeparatorTypes.Horizontal_3Phase_Boot:
                case Separator.SeparatorTypes.Horizontal_3Phase_1Feed_Weir:
                case Separator.SeparatorTypes.Vertical:
                    return 1;
                case Separator.SeparatorTypes.Horizontal_3Phase_2Feed_Weir:
                    return 2;
            }
            // Separator types not listed fall through to one outlet here, unlike NoOfInlets, which
            // returns -1.
            return 1;
        }

        private int NoOfHCOutlets()                
        {
            switch ((Separator.SeparatorTypes)_separatorType)
            {
                case Separator.SeparatorTypes.Horizontal_2Phase_1Feed:
                case Separator.SeparatorTypes.Horizontal_2Phase_2Feed:
                case Separator.SeparatorTypes.Vertical:
                    return 1;
                case Separator.SeparatorTypes.Horizontal_3Phase_1Feed:
                case Separator.SeparatorTypes.Horizontal_3Phase_Boot:
                case Separator.SeparatorTypes.Horizontal_3Phase_1Feed_Weir:
                    return 1;
                case Separator.SeparatorTypes.Horizontal_3Phase_2Feed_Weir:
                    return 2;
            }
            return 1;
        }

        private int NoOfH20Outlets()                
        {
            switch ((Separator.SeparatorTypes)_separatorType)
            {
                case Separator.SeparatorTypes.Horizontal_2Phase_1Feed:
                case Separator.SeparatorTypes.Horizontal_2Phase_2Feed:
                case Separator.SeparatorTypes.Vertical:
                    return 0;
                case Separator.SeparatorTypes.Horizontal_3Phase_1Feed:
                case Separator.SeparatorTypes.Horizontal_3Phase_Boot:
                case Separator.SeparatorTypes.Horizontal_3Phase_1Feed_Weir:
                    return 1;
                case Separator.SeparatorTypes.Horizontal_3Phase_2Feed_Weir:
                    return 2;
            }
            return 1;
        }

        private double NewNozzleDiameter(double flowArea)
        {
            //area to diameter
            double singleFlowArea = 0;
            
            // When _number is zero or negative (NoOfInlets returns -1 for an unlisted separator
            // type, NoOfH20Outlets returns 0 for two-phase types), the area stays 0 and the
            // diameter is 0. RoundUpNozzleSize then still turns that into the smallest table size,
            // 2.375 in.
            if (_number > 0)
                singleFlowArea = flowArea / _number;

            // Splits the total flow area evenly across _number nozzles and inverts A = πd²/4.
            // Example: 0.01 m² over 2 nozzles gives 0.005 m² each, so d = 0.0798 m.
            return Math.Pow(4 * singleFlowArea / Math.PI, 0.5);
        }

        private double RoundUpNozzleSize(double original)
        {
            int n = 0;
            // Converts metres to inches (÷0.0254) before the table lookup. Example: 0.1 m gives
            // 3.94 in, which rounds up to 4.5 in and returns 0.1143 m.
            double ret = (original * 100) / 2.54;
            bool found = false;

            while (n < _nozzleSizes.Length && !found)
            {
                // The comparison is strictly greater, so a diameter exactly on a table size moves
                // up one size. Example: 0.0889 m (3.5 in) returns 4.5 in.
                if (_nozzleSizes[n] > ret)
                {
                    ret = _nozzleSizes[n];
                    found = true;
                }
                n++;
            }

            // If no table entry is larger, the inch value is kept unrounded and is converted back
            // to metres, so the result equals the original diameter. tooBig is then set instead of
            // clamping to maxSize.
            _tooBig = (!found);
            return (ret * 2.54 / 100);
        }

        private double MaximumNozzleSize()
        {
            return (_nozzleSizes[_nozzleSizes.Length - 1] * 2.54 / 100); //In metres
        }
    }
    
    class SeparatorPressureQValueValidator : IQValueValidator
    {
        private readonly Separator _separator;

        public SeparatorPressureQValueValidator(Separator separator)
        {
            _separator = separator;
        }

        public void Validate(QValueValidatorOptions e)
        {
            // The status is set to Good first and is overwritten only if Flash throws. Any
            // exception from Flash is reported as an invalid pressure.
            e.StatusLevel = QValueStatusLevel.Normal;
            try
            {
                _separator.Flash();
            }
            catch (Exception)
            {
                e.StatusText = "Pressure is invalid";
                e.StatusLevel = QValueStatusLevel.Critical;
            }
        }
    }

    class NumberOfTrainsQValueValidator : IQValueValidator
    {
        private readonly QProperties _qProp;
        private readonly Separator _separator;

        public NumberOfTrainsQValueValidator(Separator separator)
        {
            _separator = separator;
            _qProp = (_separator as IQTechnicalEngine).Properties;
        }

        public void Validate(QValueValidatorOptions e)
        {
            // Zero and negative train counts are both rejected, and the method returns before the
            // status is set to Good.
            if (_qProp["NumberOfTrains"].ToInt() <= 0)
            {
                e.StatusLevel = QValueStatusLevel.Critical;
                e.StatusText = "Separator must have at least one train";
                return;
            }

            e.StatusLevel = QValueStatusLevel.Normal;
            return;
        }
    }

    class WaterContentInOilValidator : IQValueValidator
    {
        private readonly QProperties _qProp;
        private readonly Separator _separator;
        
        public WaterContentInOilValidator(Separator separator)
        {
            _separator = separator;
            _qProp = (_separator as IQTechnicalEngine).Properties;
        }

        public void Validate(QValueValidatorOptions e)
        {
            double WaterContent = _qProp["WaterContentInOil"].ToDouble(QUnitID.Dimensionless_Dimensionless);
            // The range 0 to 100 is inclusive at both ends, so exactly 0% and 100% pass.
            if (WaterContent < 0.0)
            {
                e.StatusLevel = QValueStatusLevel.Critical;
                e.StatusText = "Water content in oil must be >= 0%";
                return;
            }
            if (WaterContent > 100.0)
            {
                e.StatusLevel = QValueStatusLevel.Critical;
                e.StatusText = "Water content in oil must be <= 100%";
                return;
            }
            e.StatusLevel = QValueStatusLevel.Normal;
        }
    }

    /// <summary>
    /// What a separator type (Separator.SeparatorTypes, stored as an int) implies: orientation,
    /// number of phases and an oil weir.
    /// </summary>
    internal static class SeparatorChecks
    {
        internal static bool SeparatorIsVertical(int separatorType)
        {
            return separatorType == (int)Separator.SeparatorTypes.Vertical;
        }

        internal static bool SeparatorIsHorizontal(int separatorType)
        {
            return !SeparatorIsVertical(separatorType);
        }

        /// <summary>Gas and one liquid; the vertical separator is a two phase vessel.</summary>
        internal static bool Separator2Phase(int separatorType)
        {
            return separatorType == (int)Separator.SeparatorTypes.Horizontal_2Phase_1Feed
                || separatorType == (int)Separator.SeparatorTypes.Horizontal_2Phase_2Feed
                || separatorType == (int)Separator.SeparatorTypes.Vertical;
        }

        /// <summary>Gas, oil and water.</summary>
        internal static bool Separator3Phase(int separatorType)
        {
            return !Separator2Phase(separatorType);
        }

        internal static bool SeparatorWithWeir(int separatorType)
        {
            return separatorType == (int)Separator.SeparatorTypes.Horizontal_3Phase_1Feed_Weir
                || separatorType == (int)Separator.SeparatorTypes.Horizontal_3Phase_2Feed_Weir;
        }
    }

    /// <summary>
    /// Sizing relations shared by the horizontal and vertical separator: the gas load factor and
    /// internals allowance of each mist eliminator, shell and head volumes, and the circular
    /// segment relation between liquid height and flow area of a horizontal vessel.
    /// </summary>
    internal static class SeparatorGeneralCalcs
    {
        /// <summary>
        /// Souders-Brown gas load factor K (m/s) of the mist eliminator; a horizontal vessel takes
        /// the higher value its longer gas path allows. No (or an unknown) internals type takes the
        /// gravity settling value.
        /// </summary>
        internal static double CalculateKValue(bool horizontal, string internalsType)
        {
            switch (internalsType)
            {
                case Separator.MIST: return horizontal ? 0.13 : 0.107;
                case Separator.VANE: return horizontal ? 0.2 : 0.15;
                case Separator.MULT: return 0.25;
                default: return horizontal ? 0.08 : 0.06;
            }
        }

        /// <summary>
        /// Weight of the internals (inlet device, mist eliminator, and for a horizontal vessel
        /// the baffles and weir) in percent of the shell weight.
        /// </summary>
        internal static double CalculateInternalsPercent(bool horizontal, string internalsType)
        {
            double percent;
            switch (internalsType)
            {
                case Separator.MIST: percent = 8; break;
                case Separator.VANE: percent = 10; break;
                case Separator.MULT: percent = 15; break;
                default: percent = 5; break;
            }
            return horizontal ? percent + 2 : percent;
        }

        /// <summary>
        /// Volume (m3) of one head of the given diameter (m): hemispherical pi.D3/12, 2:1
        /// ellipsoidal (and any other type) pi.D3/24.
        /// </summary>
        internal static double CalculateHeadVolume(double diameter, string headType)
        {
            double hemisphere = Math.PI * Math.Pow(diameter, 3) / 12.0;
            return headType == Separator.HEMI ? hemisphere : hemisphere / 2.0;
        }

        /// <summary>
        /// Volume (m3) of the shell between the tangent lines (diameter and length in m) and its
        /// two heads.
        /// </summary>
        internal static double CalculateShellVolume(double diameter, string headType, double length)
        {
            return Math.PI * diameter * diameter / 4.0 * length + 2.0 * CalculateHeadVolume(diameter, headType);
        }

        /// <summary>
        /// Fraction of the circular cross section below a level at h/D (0 to 1): the segment
        /// area (theta - sin theta) / 2pi with theta = 2.acos(1 - 2h/D).
        /// </summary>
        internal static double FractionAreaFromHD(double heightOverDiameter)
        {
            double x = Math.Min(Math.Max(heightOverDiameter, 0.0), 1.0);
            double theta = 2.0 * Math.Acos(1.0 - 2.0 * x);
            return (theta - Math.Sin(theta)) / (2.0 * Math.PI);
        }

        /// <summary>
        /// The level h/D whose segment holds the given fraction of the cross section; the inverse
        /// of FractionAreaFromHD, found by bisection.
        /// </summary>
        internal static double FractionHDFromArea(double areaFraction)
        {
            double fraction = Math.Min(Math.Max(areaFraction, 0.0), 1.0);
            double low = 0.0, high = 1.0;
            for (int i = 0; i < 60; i++)
            {
                double mid = (low + high) / 2.0;
                if (FractionAreaFromHD(mid) < fraction)
                    low = mid;
                else
                    high = mid;
            }
            return (low + high) / 2.0;
        }

        /// <summary>
        /// What sets the diameter of a vertical separator: the gas or the liquid settling
        /// diameter, or the height limits where the vessel had to be made wider than both.
        /// </summary>
        internal static string LimitingPhase(double diameter, double gasDiameter, double liquidDiameter)
        {
            if (diameter > Math.Max(gasDiameter, liquidDiameter) + 1e-6)
                return "Vessel height";
            return liquidDiameter > gasDiameter ? "Liquid Phase" : "Gas Phase";
        }
    }

    /// <summary>
    /// The height zones of a vertical separator, top to bottom: 0 top head tangent to mist
    /// eliminator, 1 mist eliminator, 2 mist eliminator to inlet nozzle, 3 inlet nozzle, 4 inlet
    /// nozzle to high liquid level, 5 high to normal level (surge), 6 normal to low level
    /// (hold-up), 7 low level to bottom tangent. Where the height or slenderness limit is not met,
    /// the diameter grows and the zones are calculated again.
    /// </summary>
    internal static class SeparatorHeightCalcs
    {
        /// <summary>Diameter step (m) of each resizing pass.</summary>
        private const double DiameterStep_m = 0.05;

        /// <summary>Largest height to diameter ratio of a vertical vessel.</summary>
        private const double MaximumAspectRatio = 4.0;

        internal static void CalculateHeights(ref double[] heights, string internalsType, ref double diameter,
            double timeAboveNLL_s, double liquidFlow_m3s, double slugVolume_m3, double timeBelowNLL_s,
            double gasDiameter, double feedNozzleDiameter)
        {
            double area = Math.PI * diameter * diameter / 4.0;
            bool internals = !string.IsNullOrEmpty(internalsType) && internalsType != Separator.NONE;

            double padThickness;
            switch (internalsType)
            {
                case Separator.MIST: padThickness = 0.15; break;
                case Separator.VANE: padThickness = 0.3; break;
                case Separator.MULT: padThickness = 0.5; break;
                default: padThickness = 0.0; break;
            }

            heights[0] = internals ? 0.3 : 0.0;
            heights[1] = padThickness;
            // Disengagement above the inlet: half the diameter, at least 0.6 m below a mist
            // eliminator and 0.9 m (or a full diameter) without one.
            heights[2] = internals ? Math.Max(0.6, 0.5 * diameter) : Math.Max(0.9, diameter);
            heights[3] = feedNozzleDiameter;
            heights[4] = Math.Max(0.3, 0.5 * feedNozzleDiameter + 0.3);
            heights[5] = Math.Max(0.15, (liquidFlow_m3s * timeAboveNLL_s + slugVolume_m3) / area);
            heights[6] = Math.Max(0.15, liquidFlow_m3s * timeBelowNLL_s / area);
            heights[7] = 0.3;
        }

        internal static double CalculateSeparatorHeight(double[] heights)
        {
            double height = 0.0;
            foreach (double zone in heights)
                height += zone;
            return height;
        }

        /// <summary>
        /// Above the maximum height (m) the diameter grows a step and the zones are calculated
        /// again; within it the sizing is done (done set).
        /// </summary>
        internal static void CheckTotalHeight(ref double[] heights, ref double diameter, ref bool done, double maximumHeight_m)
        {
            if (CalculateSeparatorHeight(heights) > maximumHeight_m)
                diameter += DiameterStep_m;
            else
                done = true;
        }

        /// <summary>
        /// A vessel more slender than the maximum height to diameter ratio grows a diameter step;
        /// otherwise the sizing is done (done set).
        /// </summary>
        internal static void CheckAspectRatio(ref double[] heights, ref double diameter, ref bool done)
        {
            if (diameter <= 0.0 || CalculateSeparatorHeight(heights) / diameter > MaximumAspectRatio)
                diameter += DiameterStep_m;
            else
                done = true;
        }
    }
}
