using System;
using RalnoTo.Questor.Core.Technical.Calculations;

namespace RalnoTo.Questor.Core.Technical
{
    /// <summary>
    /// A process stream: molar flows (kmol/s) of the named components, of an oil pseudo-component
    /// (stock tank oil of a given gravity) and of free water, at a temperature (deg C) and
    /// pressure (bara). The hydrocarbon (components and oil) is split into gas and liquid by a
    /// Peng-Robinson TP flash (FlashWrapper); free water stays a phase of its own. The split is
    /// worked out when first needed and kept: setting Temperature or Pressure only relabels the
    /// stream, Flash gives a stream flashed at new conditions. Flows are kmol/s, kg/s and m3/s,
    /// densities kg/m3, heat J/s.
    /// </summary>
    public class QStream
    {
        #region Constants

        private const int ComponentCount = 11;

        /// <summary>
        /// Dflash component ID used for each ChemicalComponents member. Isomers share the normal
        /// paraffin's ID; nitrogen, which the flash does not know, goes with methane.
        /// </summary>
        private static readonly int[] FlashID = { 1, 9, 8, 1, 2, 3, 4, 4, 5, 5, 6 };

        /// <summary>
        /// Molecular weight (kg/kmol) of each ChemicalComponents member, as the flash uses it.
        /// </summary>
        private static readonly double[] MolWeight =
        {
            28.0134,
            global::QFlash.Component.CO2.MW_gpermol,
            global::QFlash.Component.H2S.MW_gpermol,
            global::QFlash.Component.C1.MW_gpermol,
            global::QFlash.Component.C2.MW_gpermol,
            global::QFlash.Component.C3.MW_gpermol,
            global::QFlash.Component.C4.MW_gpermol,
            global::QFlash.Component.C4.MW_gpermol,
            global::QFlash.Component.C5.MW_gpermol,
            global::QFlash.Component.C5.MW_gpermol,
            global::QFlash.Component.C6.MW_gpermol
        };

        /// <summary>
        /// The normal paraffins a hydrocarbon gas of a given molecular weight is blended from.
        /// </summary>
        private static readonly ChemicalComponents[] GasBlend =
        {
            ChemicalComponents.methane, ChemicalComponents.ethane, ChemicalComponents.propane,
            ChemicalComponents.nbutane, ChemicalComponents.npentane, ChemicalComponents.hexane
        };

        private const double WaterMolWeight = 18.01528;
        private const double WaterSpecificHeat_JperkgK = 4186.0;
        private const double ReferenceTemperature_degC = 25.0;

        /// <summary>
        /// Standard conditions (60 deg F, 1.01325 bara) as GasVolumetricFlow uses them; one kmol
        /// of gas fills about 23.69 m3 there.
        /// </summary>
        private const double StandardMolarVolume_m3perkmol = 8.314462618 * 288.71 / 101325.0 * 1000.0;
        private const double CubicFeetPerCubicMetre = 35.3146667;
        private const double CubicMetresPerBarrel = 0.158987295;
        private const double SecondsPerDay = 86400.0;

        #endregion

        #region Fields

        private double[] _moles = new double[ComponentCount];
        private double _oilMoles;
        private double _oilGravity;
        private double _oilMW;
        private double _waterMoles;
        private double _temperature;
        private double _pressure;
        private double _saltContent;

        // Phase split of the hydrocarbon; the last entry of _x and _y is the oil.
        private bool _split;
        private double _vapourFraction;
        private double[] _x = new double[ComponentCount + 1];
        private double[] _y = new double[ComponentCount + 1];
        private double _gasDensity;
        private double _liquidDensity;
        private double _gasEnthalpy;
        private double _liquidEnthalpy;

        #endregion

        #region Constructors

        /// <summary>
        /// An empty stream: no flow at 0 deg C and 0 bara.
        /// </summary>
        public QStream()
        {
        }

        /// <summary>
        /// A copy of another stream, phase split included.
        /// </summary>
        public QStream(QStream stream)
        {
            CopyStreamData(stream);
        }

        /// <summary>
        /// A stream of water only.
        /// </summary>
        public QStream(double waterFlow_m3s, double temperature_degC, double pressure_bara)
        {
            _temperature = temperature_degC;
            _pressure = pressure_bara;
            _waterMoles = WaterMolesFromVolume(waterFlow_m3s, temperature_degC);
        }

        /// <summary>
        /// A gas of the given molar flow (kmol/s) and molecular weight, holding H2S (mole ppm) and
        /// CO2 (mole %), plus free water. The field kind does not change a gas stream.
        /// </summary>
        public QStream(double temperature_degC, double pressure_bara, double molarFlow_kmols, double molWeight,
                       double h2S_ppm, double cO2_percent, double waterFlow_m3s, bool isOilField)
        {
            _temperature = temperature_degC;
            _pressure = pressure_bara;
            AddGas(molarFlow_kmols, molWeight, h2S_ppm, cO2_percent);
            _waterMoles = WaterMolesFromVolume(waterFlow_m3s, temperature_degC);
        }

        /// <summary>
        /// A well stream: stock tank oil (m3/s of the given gravity, kg/m3), its gas by gas/oil
        /// ratio, and water. On an oil field the ratio is scf of gas per bbl of oil; on a gas field
        /// it is bbl of liquid per MMscf of gas. A ratio of 0 or less gives no gas. The gas has the
        /// given molecular weight, H2S (mole ppm) and CO2 (mole %).
        /// </summary>
        public QStream(double temperature_degC, double pressure_bara, double oilGravity_kgm3, double gasMolWeight,
                       double h2S_ppm, double cO2_percent, double waterFlow_m3s, double gasOilRatio,
                       double oilFlow_m3s, double saltContent, bool isOilField)
        {
            _temperature = temperature_degC;
            _pressure = pressure_bara;
            _saltContent = saltContent;
            _waterMoles = WaterMolesFromVolume(waterFlow_m3s, temperature_degC);

            if (oilFlow_m3s > 0.0)
            {
                SetOilGravity(oilGravity_kgm3);
                _oilMoles = oilFlow_m3s * oilGravity_kgm3 / _oilMW;
            }

            double oil_bblpd = oilFlow_m3s * SecondsPerDay / CubicMetresPerBarrel;
            double gas_scfpd = 0.0;
            if (gasOilRatio > 0.0)
            {
                gas_scfpd = isOilField ? gasOilRatio * oil_bblpd : oil_bblpd / gasOilRatio * 1.0e6;
            }
            double gasMoles = gas_scfpd / CubicFeetPerCubicMetre / SecondsPerDay / StandardMolarVolume_m3perkmol;
            AddGas(gasMoles, gasMolWeight, h2S_ppm, cO2_percent);
        }

        #endregion

        #region Conditions and composition

        public double Temperature
        {
            get { return _temperature; }
            set { _temperature = value; }
        }

        public double Pressure
        {
            get { return _pressure; }
            set { _pressure = value; }
        }

        public double SaltContent
        {
            get { return _saltContent; }
            set { _saltContent = value; }
        }

        /// <summary>
        /// All moles, water included. Setting it scales every flow and keeps the composition.
        /// </summary>
        public double TotalMolarFlow
        {
            get { return HCMoles + _waterMoles; }
            set { Scale(value, TotalMolarFlow); }
        }

        /// <summary>
        /// Mole fraction of the stream in the hydrocarbon liquid.
        /// </summary>
        public double LiquidMoleFraction
        {
            get { return TotalMolarFlow > 0.0 ? LiquidMoles / TotalMolarFlow : 0.0; }
        }

        /// <summary>
        /// CO2 in mole % of the dry stream (water left out).
        /// </summary>
        public double CO2Percentage
        {
            get { return HCMoles > 0.0 ? 100.0 * _moles[(int)ChemicalComponents.CO2] / HCMoles : 0.0; }
        }

        /// <summary>
        /// H2S in mole ppm of the dry stream (water left out).
        /// </summary>
        public double H2Sppm
        {
            get { return HCMoles > 0.0 ? 1.0e6 * _moles[(int)ChemicalComponents.H2S] / HCMoles : 0.0; }
        }

        public double ChemicalGasMolFraction(ChemicalComponents component)
        {
            EnsureSplit();
            return _y[(int)component];
        }

        public double ChemicalLiquidMolFraction(ChemicalComponents component)
        {
            EnsureSplit();
            return _x[(int)component];
        }

        public double ChemicalMolWeight(ChemicalComponents component)
        {
            return MolWeight[(int)component];
        }

        /// <summary>
        /// Molecular weight of the hydrocarbon part of a gas of the given molecular weight, H2S
        /// (mole ppm) and CO2 (mole %).
        /// </summary>
        public static double GetHCMoleWeight(double molWeight, double h2S_ppm, double cO2_percent)
        {
            double h2S = h2S_ppm / 1.0e6;
            double cO2 = cO2_percent / 100.0;
            double hc = 1.0 - h2S - cO2;
            if (hc <= 0.0)
            {
                return 0.0;
            }
            return (molWeight - h2S * MolWeight[(int)ChemicalComponents.H2S] - cO2 * MolWeight[(int)ChemicalComponents.CO2]) / hc;
        }

        #endregion

        #region Flows and properties

        public double TotalMassFlow
        {
            get { return HCMassFlow + WaterMassFlow; }
        }

        public double HCMassFlow
        {
            get
            {
                double mass = _oilMoles * _oilMW;
                for (int i = 0; i < ComponentCount; i++)
                {
                    mass += _moles[i] * MolWeight[i];
                }
                return mass;
            }
        }

        public double WaterMassFlow
        {
            get { return _waterMoles * WaterMolWeight; }
        }

        public double TotalMW
        {
            get { return TotalMolarFlow > 0.0 ? TotalMassFlow / TotalMolarFlow : 0.0; }
        }

        public double GasMW
        {
            get { EnsureSplit(); return PhaseMW(_y); }
        }

        public double LiquidMW
        {
            get { EnsureSplit(); return PhaseMW(_x); }
        }

        public double GasMassFlow
        {
            get { return GasMoles * GasMW; }
        }

        /// <summary>
        /// Mass flow of the hydrocarbon liquid. Setting it scales every flow and keeps the
        /// composition.
        /// </summary>
        public double LiquidMassFlow
        {
            get { return LiquidMoles * LiquidMW; }
            set { Scale(value, LiquidMassFlow); }
        }

        public double GasDensity
        {
            get { EnsureSplit(); return _gasDensity; }
        }

        public double LiquidDensity
        {
            get { EnsureSplit(); return _liquidDensity; }
        }

        public double WaterDensity
        {
            get { return Technical.WaterDensity.Calculate(_temperature); }
        }

        /// <summary>
        /// Density of the stream's hydrocarbon liquid: the stock tank oil gravity where the stream
        /// carries oil, else the liquid density at stream conditions.
        /// </summary>
        public double HCDensity
        {
            get { return _oilMoles > 0.0 ? _oilGravity : LiquidDensity; }
        }

        /// <summary>
        /// Actual gas volume flow. Setting it scales every flow and keeps the composition.
        /// </summary>
        public double GasVolumeFlow
        {
            get { return GasDensity > 0.0 ? GasMassFlow / GasDensity : 0.0; }
            set { Scale(value, GasVolumeFlow); }
        }

        /// <summary>
        /// Actual volume flow of the hydrocarbon liquid (free water not included).
        /// </summary>
        public double LiquidVolumeFlow
        {
            get { return LiquidDensity > 0.0 ? LiquidMassFlow / LiquidDensity : 0.0; }
        }

        /// <summary>
        /// Hydrocarbon liquid volume flow: the stock tank oil where the stream carries oil, else
        /// the liquid at stream conditions.
        /// </summary>
        public double HCVolumeFlow
        {
            get { return _oilMoles > 0.0 ? _oilMoles * _oilMW / _oilGravity : LiquidVolumeFlow; }
        }

        public double WaterVolumeFlow
        {
            get { return WaterMassFlow / WaterDensity; }
        }

        public double TotalDensity
        {
            get
            {
                double volume = GasVolumeFlow + LiquidVolumeFlow + WaterVolumeFlow;
                return volume > 0.0 ? TotalMassFlow / volume : 0.0;
            }
        }

        /// <summary>
        /// Z factor of the gas phase at stream conditions, from its flashed density.
        /// </summary>
        public double GasCompressibility
        {
            get
            {
                if (GasDensity <= 0.0)
                {
                    return 0.0;
                }
                return Conversions.Pressures.BaraToNm2(_pressure) * GasMW / (GasDensity * 8314.462618 * Conversions.Temperatures.CtoK(_temperature));
            }
        }

        /// <summary>
        /// Standard gas flow: the stream's components other than oil and water, all taken as gas
        /// at standard conditions (the gas of a gas/oil ratio).
        /// </summary>
        public double GasStandardVolumeFlowMMSCFperDay
        {
            get { return ToMMscfd(HCMoles - _oilMoles); }
        }

        /// <summary>
        /// The whole dry stream, oil included, as gas at standard conditions.
        /// </summary>
        public double GasEquivalentFlowMMScfperDay
        {
            get { return ToMMscfd(HCMoles); }
        }

        /// <summary>
        /// Enthalpy flow (W) of the stream; its change between two states of one stream is the
        /// heat duty. The hydrocarbon enthalpy is the flash's, free water's is taken from 25 deg C.
        /// </summary>
        public double TotalHeatDuty
        {
            get
            {
                EnsureSplit();
                return GasMassFlow * _gasEnthalpy + LiquidMassFlow * _liquidEnthalpy
                       + WaterMassFlow * WaterSpecificHeat_JperkgK * (_temperature - ReferenceTemperature_degC);
            }
        }

        #endregion

        #region Stream operations

        public QStream Clone()
        {
            return new QStream(this);
        }

        /// <summary>
        /// Makes this stream a copy of the given one, so holders of this object see its data.
        /// </summary>
        public void CopyStreamData(QStream stream)
        {
            _moles = (double[])stream._moles.Clone();
            _oilMoles = stream._oilMoles;
            _oilGravity = stream._oilGravity;
            _oilMW = stream._oilMW;
            _waterMoles = stream._waterMoles;
            _temperature = stream._temperature;
            _pressure = stream._pressure;
            _saltContent = stream._saltContent;
            _split = stream._split;
            _vapourFraction = stream._vapourFraction;
            _x = (double[])stream._x.Clone();
            _y = (double[])stream._y.Clone();
            _gasDensity = stream._gasDensity;
            _liquidDensity = stream._liquidDensity;
            _gasEnthalpy = stream._gasEnthalpy;
            _liquidEnthalpy = stream._liquidEnthalpy;
        }

        /// <summary>
        /// The stream flashed at its temperature and the given pressure (bara).
        /// </summary>
        public QStream Flash(double pressure_bara)
        {
            return Flash(_temperature, pressure_bara);
        }

        /// <summary>
        /// The stream flashed at the given temperature (deg C) and pressure (bara); this stream
        /// is left as it is.
        /// </summary>
        public QStream Flash(double temperature_degC, double pressure_bara)
        {
            QStream flashed = Clone();
            flashed._temperature = temperature_degC;
            flashed._pressure = pressure_bara;
            flashed._split = false;
            flashed.EnsureSplit();
            return flashed;
        }

        /// <summary>
        /// The gas phase of this stream, at its conditions.
        /// </summary>
        public QStream Gas()
        {
            EnsureSplit();
            return Phase(_y, GasMoles, 1.0, 0.0);
        }

        /// <summary>
        /// The hydrocarbon liquid of this stream with its free water, at its conditions.
        /// </summary>
        public QStream Liquid()
        {
            EnsureSplit();
            return Phase(_x, LiquidMoles, 0.0, _waterMoles);
        }

        /// <summary>
        /// This stream with its free water cut down to the given fraction of its hydrocarbon
        /// liquid volume (or left as it is, if there is less).
        /// </summary>
        public QStream ExtractWaterByVolumeFraction(double fraction)
        {
            QStream stream = Clone();
            stream._waterMoles = _waterMoles - ExtractedWaterMoles(fraction);
            return stream;
        }

        /// <summary>
        /// The water that ExtractWaterByVolumeFraction takes out, as a water stream at this
        /// stream's conditions.
        /// </summary>
        public QStream GetExtractedWaterByVolumeFraction(double fraction)
        {
            QStream stream = new QStream();
            stream._temperature = _temperature;
            stream._pressure = _pressure;
            stream._saltContent = _saltContent;
            stream._split = true;
            stream._waterMoles = ExtractedWaterMoles(fraction);
            return stream;
        }

        /// <summary>
        /// This stream with its water taken out (the stream carries no water in its gas phase
        /// apart from its free water).
        /// </summary>
        public QStream ExtractAllWaterFromGasPhase()
        {
            QStream stream = Clone();
            stream._waterMoles = 0.0;
            return stream;
        }

        public QStream ExtractAcidGas(double cO2Fraction, double h2SFraction)
        {
            return ExtractAcidGas(cO2Fraction, h2SFraction, 1.0);
        }

        /// <summary>
        /// The treated stream: the given fraction of every other component is kept, and CO2 and
        /// H2S are taken down to the given mole fractions of the dry outlet (those already below
        /// stay as they are). Water stays with the treated stream.
        /// </summary>
        public QStream ExtractAcidGas(double cO2Fraction, double h2SFraction, double hydrocarbonRecovery)
        {
            int co2 = (int)ChemicalComponents.CO2;
            int h2s = (int)ChemicalComponents.H2S;
            double other = (HCMoles - _moles[co2] - _moles[h2s]) * hydrocarbonRecovery;

            // With both at their targets the dry outlet is other / (1 - xCO2 - xH2S); a component
            // already below its target keeps its moles and the other is solved for again.
            double keptCO2, keptH2S;
            double total = other / Math.Max(1.0 - cO2Fraction - h2SFraction, 1e-12);
            keptCO2 = cO2Fraction * total;
            keptH2S = h2SFraction * total;
            if (keptCO2 > _moles[co2])
            {
                keptCO2 = _moles[co2];
                keptH2S = h2SFraction * (other + keptCO2) / Math.Max(1.0 - h2SFraction, 1e-12);
            }
            if (keptH2S > _moles[h2s])
            {
                keptH2S = _moles[h2s];
                keptCO2 = Math.Min(_moles[co2], cO2Fraction * (other + keptH2S) / Math.Max(1.0 - cO2Fraction, 1e-12));
            }

            QStream treated = Clone();
            for (int i = 0; i < ComponentCount; i++)
            {
                treated._moles[i] = _moles[i] * hydrocarbonRecovery;
            }
            treated._oilMoles = _oilMoles * hydrocarbonRecovery;
            treated._moles[co2] = keptCO2;
            treated._moles[h2s] = keptH2S;
            treated._split = false;
            return treated;
        }

        public QStream AcidGasStream(double cO2Fraction, double h2SFraction)
        {
            return AcidGasStream(cO2Fraction, h2SFraction, 1.0, _temperature, _pressure);
        }

        /// <summary>
        /// What ExtractAcidGas takes out of this stream (acid gas and lost hydrocarbon, no
        /// water), at the given temperature (deg C) and pressure (bara).
        /// </summary>
        public QStream AcidGasStream(double cO2Fraction, double h2SFraction, double hydrocarbonRecovery,
                                     double temperature_degC, double pressure_bara)
        {
            QStream treated = ExtractAcidGas(cO2Fraction, h2SFraction, hydrocarbonRecovery);
            QStream acidGas = Clone();
            for (int i = 0; i < ComponentCount; i++)
            {
                acidGas._moles[i] = Math.Max(_moles[i] - treated._moles[i], 0.0);
            }
            acidGas._oilMoles = Math.Max(_oilMoles - treated._oilMoles, 0.0);
            acidGas._waterMoles = 0.0;
            acidGas._temperature = temperature_degC;
            acidGas._pressure = pressure_bara;
            acidGas._split = false;
            return acidGas;
        }

        /// <summary>
        /// The two streams mixed: flows add, the oil gravities blend by volume, and the mix takes
        /// the mass-weighted temperature and the lower pressure. Flash the result for its split.
        /// </summary>
        public static QStream operator +(QStream a, QStream b)
        {
            if (b.TotalMolarFlow <= 0.0)
            {
                return a.Clone();
            }
            if (a.TotalMolarFlow <= 0.0)
            {
                return b.Clone();
            }

            QStream mix = a.Clone();
            for (int i = 0; i < ComponentCount; i++)
            {
                mix._moles[i] += b._moles[i];
            }
            double oilMassA = a._oilMoles * a._oilMW;
            double oilMassB = b._oilMoles * b._oilMW;
            if (oilMassA + oilMassB > 0.0)
            {
                double oilVolume = (oilMassA > 0.0 ? oilMassA / a._oilGravity : 0.0) + (oilMassB > 0.0 ? oilMassB / b._oilGravity : 0.0);
                mix._oilGravity = (oilMassA + oilMassB) / oilVolume;
                mix._oilMoles = a._oilMoles + b._oilMoles;
                mix._oilMW = (oilMassA + oilMassB) / mix._oilMoles;
                mix._saltContent = (a._saltContent * oilMassA + b._saltContent * oilMassB) / (oilMassA + oilMassB);
            }
            mix._waterMoles += b._waterMoles;

            double massA = a.TotalMassFlow;
            double massB = b.TotalMassFlow;
            mix._temperature = (a._temperature * massA + b._temperature * massB) / (massA + massB);
            mix._pressure = Math.Min(a._pressure, b._pressure);
            mix._split = false;
            return mix;
        }

        #endregion

        #region Private helpers

        private double HCMoles
        {
            get
            {
                double moles = _oilMoles;
                for (int i = 0; i < ComponentCount; i++)
                {
                    moles += _moles[i];
                }
                return moles;
            }
        }

        private double GasMoles
        {
            get { EnsureSplit(); return HCMoles * _vapourFraction; }
        }

        private double LiquidMoles
        {
            get { EnsureSplit(); return HCMoles * (1.0 - _vapourFraction); }
        }

        private double WaterMolesFromVolume(double waterFlow_m3s, double temperature_degC)
        {
            return waterFlow_m3s * Technical.WaterDensity.Calculate(temperature_degC) / WaterMolWeight;
        }

        private void SetOilGravity(double oilGravity_kgm3)
        {
            _oilGravity = oilGravity_kgm3;
            // The flash's own oil correlation gives the molecular weight; like FlashWrapper it
            // holds the gravity within the range the correlation takes.
            _oilMW = new global::QFlash.Component(Math.Min(Math.Max(oilGravity_kgm3, 200.0), 958.0)).MW_gpermol;
        }

        /// <summary>
        /// Adds a gas: H2S and CO2 as given, the hydrocarbon blended from the normal paraffins,
        /// each a fixed share of the one before, to its own molecular weight.
        /// </summary>
        private void AddGas(double moles, double molWeight, double h2S_ppm, double cO2_percent)
        {
            if (moles <= 0.0)
            {
                return;
            }
            _split = false;
            double h2S = moles * h2S_ppm / 1.0e6;
            double cO2 = moles * cO2_percent / 100.0;
            double hc = Math.Max(moles - h2S - cO2, 0.0);
            _moles[(int)ChemicalComponents.H2S] += h2S;
            _moles[(int)ChemicalComponents.CO2] += cO2;

            double hcMW = GetHCMoleWeight(molWeight, h2S_ppm, cO2_percent);
            // Each paraffin holds a fixed ratio of the moles of the one before it, the ratio found
            // by halving between 0 (all methane) and 100 (nearly all hexane) till the blend has the
            // gas's molecular weight, so a rich gas carries heavier ends that a dewpoint condenses.
            double low = 0.0, high = 100.0, ratio = 0.0, total = 0.0;
            for (int n = 0; n < 60; n++)
            {
                ratio = 0.5 * (low + high);
                double share = 1.0, blendMW = 0.0;
                total = 0.0;
                for (int k = 0; k < GasBlend.Length; k++, share *= ratio)
                {
                    total += share;
                    blendMW += share * MolWeight[(int)GasBlend[k]];
                }
                if (blendMW / total < hcMW)
                {
                    low = ratio;
                }
                else
                {
                    high = ratio;
                }
            }
            double part = hc / total;
            for (int k = 0; k < GasBlend.Length; k++, part *= ratio)
            {
                _moles[(int)GasBlend[k]] += part;
            }
        }

        private void Scale(double newValue, double oldValue)
        {
            if (oldValue <= 0.0)
            {
                return;
            }
            double factor = newValue / oldValue;
            for (int i = 0; i < ComponentCount; i++)
            {
                _moles[i] *= factor;
            }
            _oilMoles *= factor;
            _waterMoles *= factor;
        }

        private double PhaseMW(double[] composition)
        {
            double mw = composition[ComponentCount] * _oilMW;
            for (int i = 0; i < ComponentCount; i++)
            {
                mw += composition[i] * MolWeight[i];
            }
            return mw;
        }

        private double ExtractedWaterMoles(double fraction)
        {
            double kept = WaterMolesFromVolume(fraction * LiquidVolumeFlow, _temperature);
            return Math.Max(_waterMoles - kept, 0.0);
        }

        private static double ToMMscfd(double moles)
        {
            return moles * StandardMolarVolume_m3perkmol * CubicFeetPerCubicMetre * SecondsPerDay / 1.0e6;
        }

        /// <summary>
        /// A stream of one phase of this one: the given moles with the phase's composition.
        /// </summary>
        private QStream Phase(double[] composition, double moles, double vapourFraction, double waterMoles)
        {
            QStream phase = Clone();
            for (int i = 0; i < ComponentCount; i++)
            {
                phase._moles[i] = composition[i] * moles;
            }
            phase._oilMoles = composition[ComponentCount] * moles;
            phase._waterMoles = waterMoles;
            phase._vapourFraction = vapourFraction;
            if (vapourFraction > 0.0)
            {
                phase._x = new double[ComponentCount + 1];
                phase._liquidDensity = 0.0;
            }
            else
            {
                phase._y = new double[ComponentCount + 1];
                phase._gasDensity = 0.0;
            }
            return phase;
        }

        /// <summary>
        /// Splits the hydrocarbon into gas and liquid at the stream's conditions, unless that is
        /// done. Components sharing a flash ID are flashed as one and given back in their feed
        /// proportions. A stream of oil alone is taken as liquid at its stock tank gravity.
        /// </summary>
        private void EnsureSplit()
        {
            if (_split)
            {
                return;
            }
            _x = new double[ComponentCount + 1];
            _y = new double[ComponentCount + 1];
            _vapourFraction = 0.0;
            _gasDensity = _liquidDensity = _gasEnthalpy = _liquidEnthalpy = 0.0;

            double hcMoles = HCMoles;
            if (hcMoles <= 0.0)
            {
                _split = true;
                return;
            }

            // Gather the feed by flash component, in the order the IDs first appear.
            int[] ids = new int[ComponentCount];
            double[] feed = new double[ComponentCount];
            int[] slot = new int[ComponentCount];
            int n = 0;
            for (int i = 0; i < ComponentCount; i++)
            {
                slot[i] = -1;
                if (_moles[i] <= 0.0)
                {
                    continue;
                }
                int k = Array.IndexOf(ids, FlashID[i], 0, n);
                if (k < 0)
                {
                    k = n++;
                    ids[k] = FlashID[i];
                }
                feed[k] += _moles[i] / hcMoles;
                slot[i] = k;
            }

            if (n == 0)
            {
                _x[ComponentCount] = 1.0;
                _liquidDensity = _oilGravity;
                _liquidEnthalpy = 1000.0 * OilSpecificHeatCapacity.Calculate(_oilGravity, _temperature) * (_temperature - ReferenceTemperature_degC);
                _split = true;
                return;
            }

            int[] compID = new int[n];
            double[] compMoles = new double[n];
            Array.Copy(ids, compID, n);
            Array.Copy(feed, compMoles, n);
            double[] gasMoles = new double[n + 2];
            double[] liquidMoles = new double[n + 2];
            double tempOut = 0, gasFraction = 0, gasDensity = 0, gasMW = 0, gasEnthalpy = 0;
            double liquidFraction = 0, liquidDensity = 0, liquidMW = 0, liquidEnthalpy = 0;
            int error = 0;

            FlashWrapper.Flasher(2, n, compID, compMoles, _oilMoles / hcMoles, _oilGravity,
                                 Conversions.Temperatures.CtoK(_temperature), _pressure, _pressure,
                                 ref tempOut, ref gasFraction, ref gasDensity, ref gasMW, ref gasEnthalpy, gasMoles,
                                 ref liquidFraction, ref liquidDensity, ref liquidMW, ref liquidEnthalpy, liquidMoles,
                                 ref error);

            for (int i = 0; i < ComponentCount; i++)
            {
                if (slot[i] < 0)
                {
                    continue;
                }
                double share = _moles[i] / hcMoles / feed[slot[i]];
                _y[i] = gasMoles[slot[i]] * share;
                _x[i] = liquidMoles[slot[i]] * share;
            }
            // FlashWrapper hands the oil back in the last entry.
            _y[ComponentCount] = gasMoles[n + 1];
            _x[ComponentCount] = liquidMoles[n + 1];

            _vapourFraction = gasFraction;
            _gasDensity = gasDensity;
            _liquidDensity = liquidDensity;
            _gasEnthalpy = gasEnthalpy;
            _liquidEnthalpy = liquidEnthalpy;
            _split = true;
        }

        #endregion
    }
}
