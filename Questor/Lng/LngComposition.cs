/*
 * Derives an LNG gas composition of C1 to C5 hydrocarbons plus inerts, with its molecular weight,
 * higher heating value and Wobbe number, all held as named QValue properties in _qPropTE.
 * SpecifiedByType picks one of two inputs: a molecular weight plus inerts percent, from which
 * carbon percents are looked up in a regional technical table, or six percentage values. Either
 * path calls Normalise to scale unlocked percentages towards a total of 100, then copies results
 * into the Composition* and CalculatedMW properties, from which heating value and Wobbe number
 * follow. Calls cascade from phase type to composition type to compositions, each returning a
 * QValueList of the values it touched; Calculate drives this from defaults and Recalculate from
 * one edited value.
 */
using System;
using System.Collections.Specialized;

using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component;

namespace RalnoTo.Questor.Lng
{
    /// <summary>
    /// LngComposition represents that gas which enters the outside world, whereas Inlet Lng Stream has actually entered the Lng facility
    /// </summary>
    public class LngComposition : QFieldDevSubComponent, IQTechnicalEngine, IRecalculable
    {
        #region Enumerations and constants

        /// <summary>
        /// The numeric values are what gets stored, since the phase type is written with
        /// Parse((int)...) and read back with ToInt, so they must stay fixed for stored data to
        /// keep its meaning.
        /// </summary>
        public enum LngCompositionPhaseType
        {
            LiquidLng = 103,
            Gas = 123
        }

        /// <summary>
        /// Stored as an int in the SpecifiedByType property; CalculateCompositionType and
        /// CalculateCompositions compare against these exact numbers.
        /// </summary>
        public enum LngCompositionType
        {
            MolecularWeight = 55,
            Composition = 95
        }

        #endregion Enumerations and constants

        #region UI

        /// <summary>
        /// Keys are the enum values themselves, not their ints, and a ListDictionary enumerates in
        /// insertion order, so molecular weight is listed first.
        /// </summary>
        public static ListDictionary UICompositionTypeEN()
        {
            return new ListDictionary { { LngCompositionType.MolecularWeight, "Molecular weight" }, { LngCompositionType.Composition, "Composition" } };
        }

        #endregion UI

        #region Property names

        /// <summary>
        /// Each string is a key into _qPropTE and is also matched against QValue.Name in
        /// Recalculate, so renaming one changes both lookups.
        /// </summary>
        public static class PropertyName
        {
            public const string PhaseType = "PhaseType";

            // user input when specifying how to set the composition
            public const string SpecifiedByType = "SpecifiedByType";

            // either specify the MW
            public const string SpecifiedMW = "SpecifiedMW";
            public const string SpecifiedMWInertsPercent = "SpecifiedMWInertsPercent";

            // or specify the composition
            public const string SpecifiedCompositionCarbonC1Percent = "SpecifiedCompositionCarbonC1Percent";
            public const string SpecifiedCompositionCarbonC2Percent = "SpecifiedCompositionCarbonC2Percent";
            public const string SpecifiedCompositionCarbonC3Percent = "SpecifiedCompositionCarbonC3Percent";
            public const string SpecifiedCompositionCarbonC4Percent = "SpecifiedCompositionCarbonC4Percent";
            public const string SpecifiedCompositionCarbonC5Percent = "SpecifiedCompositionCarbonC5Percent";
            public const string SpecifiedCompositionInertsPercent = "SpecifiedCompositionInertsPercent";

            // composition
            public const string CompositionCarbonC1Percent = "CompositionCarbonC1Percent";
            public const string CompositionCarbonC2Percent = "CompositionCarbonC2Percent";
            public const string CompositionCarbonC3Percent = "CompositionCarbonC3Percent";
            public const string CompositionCarbonC4Percent = "CompositionCarbonC4Percent";
            public const string CompositionCarbonC5Percent = "CompositionCarbonC5Percent";
            public const string CompositionInertsPercent = "CompositionInertsPercent";
            public const string CompositionTotalPercent = "CompositionTotalPercent";

            // from composition
            public const string CalculatedMW = "CalculatedMW";
            public const string HigherHeatingValue = "HigherHeatingValue";
            public const string WobbeNumber = "WobbeNumber";
        }

        #endregion Property names

        #region Private data and functions

        /// <summary>
        /// Loaded once per process by the static constructor and shared by every instance.
        /// </summary>
        private static QProperties _PropertyListForType;
        /// <summary>
        /// Supplies the phase type and the component type used to pick the technical table;
        /// LoadDefaults fills it with a default adapter when none was given.
        /// </summary>
        private ILngCompositionAdapter _Adapter;

        /// <summary>
        /// Six values in the order C1, C2, C3, C4, C5, inerts; this order matches the index order
        /// of the constant tables in CalculateMolecularWeight and
        /// CalculateHigherHeatingValue_BtuScf.
        /// </summary>
        QValueList _SpecifiedCompositionList;
        /// <summary>
        /// Same six-slot order as the specified list, holding the output percentages that heating
        /// value and Wobbe number are computed from.
        /// </summary>
        QValueList _CalculatedCompositionList;
        /// <summary>
        /// Carbon-only view of five values taken from the same property names as the first five
        /// slots of _CalculatedCompositionList, so writing one updates what the other reads.
        /// </summary>
        QValueList _CalculatedCarbonList;

        /// <summary>
        /// Refreshes unit categories on the shared static property list rather than on a
        /// per-instance copy.
        /// </summary>
        private void InitPropertiesInstance()
        {
            // note static nature of the properties so the correct object is passed
            RefreshUnitCategoriesForProperties(_PropertyListForType, null);
        }

        #region Constructors

        static LngComposition()
        {
            // Property definitions come from an embedded XML resource, checked against the
            // PropertyName constants.
            _PropertyListForType = GetPropertiesFromResource("RalnoTo.Questor.Lng.LngComposition.QProperties.xml", typeof(PropertyName));
        }

        public LngComposition(string displayName)
            : base(displayName)
        {
            Init();
        }
        public LngComposition(string displayName, ILngCompositionAdapter adapter)
            : base(displayName, adapter as ICompAdapter)
        {
            // The base class receives the adapter through an as-cast, so it gets null if the
            // adapter does not also implement ICompAdapter.
            _Adapter = adapter;
            Init();
        }

        /// <summary>
        /// Must run after properties are initialised, because the three lists capture QValue
        /// objects from _qPropTE by name.
        /// </summary>
        private void Init()
        {
            InitPropertiesInstance();

            _SpecifiedCompositionList = new QValueList(
                _qPropTE[PropertyName.SpecifiedCompositionCarbonC1Percent],
                _qPropTE[PropertyName.SpecifiedCompositionCarbonC2Percent],
                _qPropTE[PropertyName.SpecifiedCompositionCarbonC3Percent],
                _qPropTE[PropertyName.SpecifiedCompositionCarbonC4Percent],
                _qPropTE[PropertyName.SpecifiedCompositionCarbonC5Percent],
                _qPropTE[PropertyName.SpecifiedCompositionInertsPercent]
                );

            _CalculatedCompositionList = new QValueList(
                _qPropTE[PropertyName.CompositionCarbonC1Percent],
                _qPropTE[PropertyName.CompositionCarbonC2Percent],
                _qPropTE[PropertyName.CompositionCarbonC3Percent],
                _qPropTE[PropertyName.CompositionCarbonC4Percent],
                _qPropTE[PropertyName.CompositionCarbonC5Percent],
                _qPropTE[PropertyName.CompositionInertsPercent]
                );

            _CalculatedCarbonList = new QValueList(
                _qPropTE[PropertyName.CompositionCarbonC1Percent],
                _qPropTE[PropertyName.CompositionCarbonC2Percent],
                _qPropTE[PropertyName.CompositionCarbonC3Percent],
                _qPropTE[PropertyName.CompositionCarbonC4Percent],
                _qPropTE[PropertyName.CompositionCarbonC5Percent]);
        }

        #endregion Constructors

        #region Properties

        private LngCompositionPhaseType PhaseType
        {
            // Reads the stored int and casts it back to the enum; an int outside the enum still
            // casts without error.
            get { return (LngCompositionPhaseType)_qPropTE.Items(PropertyName.PhaseType).ToInt(); }
        }

        private DBReader TechRegional
        {
            // Needs _Adapter to be set, either by the two-argument constructor or by LoadDefaults,
            // before any table lookup.
            get { return DataReader.Technical(_Adapter.SpecificComponentType); }
        }
        #endregion Properties

        /// <summary>
        /// Scales only unlocked entries so that their sum reaches targetTotal, leaving locked
        /// entries unchanged and reporting the unlocked sum reached in actualTotal. Example:
        /// unlocked 40, 30 and 10 with target 100 give a factor of 1.25, so the values become 50,
        /// 37.5 and 12.5 and actualTotal is 100.
        /// </summary>
        public static void Normalise(QValue[] compositionArray, double targetTotal, out double actualTotal)
        {
            double compositionPercent = 0.0;
            double totalOfNonLocked = 0.0;

            for (int i = 0; i < compositionArray.Length; i++)
            {
                if (!compositionArray[i].IsLocked)
                {
                    compositionPercent = compositionArray[i].ToDouble(QUnitID.Dimensionless_Dimensionless);
                    totalOfNonLocked += compositionPercent;
                }
            }

            // When every unlocked entry is zero, the divisor is zero and the factor is not finite.
            // No nonzero entry is then scaled, so actualTotal stays 0 and the fallback below runs.
            double normFactor = targetTotal / totalOfNonLocked;

            // A factor within 0.0005 of 1 counts as already normalised, so nothing is rewritten.
            if (Maths.Round(normFactor, 3) != 1.0)
            {
                actualTotal = 0.0;

                for (int i = 0; i < compositionArray.Length; i++)
                {
                    if (!compositionArray[i].IsLocked)
                    {
                        compositionPercent = compositionArray[i].ToDouble(QUnitID.Dimensionless_Dimensionless);

                        // Zero entries are left at zero so scaling never brings back a component
                        // the input omitted; products below zero are clamped to zero.
                        if (compositionPercent != 0.0)
                        {
                            compositionPercent *= normFactor;
                            compositionPercent = Math.Max(compositionPercent, 0.0);
                            compositionArray[i].Parse(compositionPercent, QUnitID.Dimensionless_Dimensionless);
                            actualTotal += compositionPercent;
                        }
                    }
                }

                // if still have not reached the target, use the last zero QValue
                if (Maths.Round(actualTotal, 3) == 0.0)
                {
                    // Scans from the end, so the last unlocked zero entry (inerts in a six-slot
                    // array) receives the whole target, clamped to at least zero; only one entry
                    // is filled.
                    for (int i = compositionArray.Length - 1; i >= 0; i--)
                    {
                        if (!compositionArray[i].IsLocked)
                        {
                            compositionPercent = compositionArray[i].ToDouble(QUnitID.Dimensionless_Dimensionless);

                            if (compositionPercent == 0.0)
                            {
                                targetTotal = Math.Max(targetTotal, 0.0);
                                compositionPercent = targetTotal;
                                compositionArray[i].Parse(compositionPercent, QUnitID.Dimensionless_Dimensionless);
                                actualTotal += compositionPercent;
                                break;
                            }
                        }
                    }
                }
            }
            else
            {
                // The input is treated as already at target, so actualTotal reports the target
                // rather than the exact sum.
                actualTotal = targetTotal;
            }
        }

        #region Calculate composition
        /// <summary>
        /// Weights each component's percent by its molecular weight from the table, indexed in the
        /// same C1 to C5, inerts order as the input. Example: 90% C1 and 10% C2 give 0.9 × 16.043 +
        /// 0.1 × 30.070 = 17.446. The array may be shorter than six but not longer.
        /// </summary>
        public static double CalculateMolecularWeight(QValue[] CompositionArray)
        {
            // these are the molecular weights for the normal hydrocarbons
            double[] MolecularWeights = {
				16.043, /* Methane - C1 */
				30.070, /* Ethane - C2 */
				44.097, /* Propane - C3 */
				58.124, /* Butane - C4 */
				72.151, /* Pentane - C5 */
				28.013  /* Inerts */ 
											};

            double MoleFraction, Component;
            double MMWgas = 0.0;

            for (int i = 0; i < CompositionArray.Length; i++)
            {
                double PercentOfCurrentCarbon = CompositionArray[i].ToDouble(QUnitID.Dimensionless_Dimensionless);
                MoleFraction = MolecularWeights[i];
                Component = PercentOfCurrentCarbon / 100.0 * MoleFraction;
                MMWgas += Component;
            }
            return MMWgas;
        }

        /// <summary>
        /// Determine what the heating value would be of the calculated composition
        /// </summary>
        /// <param name="CompositionArray"></param>
        /// <returns> BTU/SCF</returns>
        public static double CalculateHigherHeatingValue_BtuScf(QValue[] CompositionArray)
        {
            // these are the constant gross calorific values
            double[] GrossESLGasHeatingValue = {	1010.0,     /* Methane - C1 */
													1769.6,     /* Ethane - C2 */
													2516.1,     /* Propane - C3 */
													3262.3,     /* Butane - C4 */
													4008.9,     /* Pentane - C5 */
													0.0         /* Inerts */ 
											   };

            double MoleFraction;
            double HeatingValuePercentCarbon;
            double HeatingValueGas = 0.0;

            // Sums percent/100 × gross heating value per component; inerts contribute nothing.
            // Example: 100% methane gives 1010 BTU/SCF.
            for (int i = 0; i < CompositionArray.Length; i++)
            {
                double PercentOfCurrentCarbon = CompositionArray[i].ToDouble(QUnitID.Dimensionless_Dimensionless);
                MoleFraction = GrossESLGasHeatingValue[i];
                HeatingValuePercentCarbon = PercentOfCurrentCarbon / 100.0 * MoleFraction;
                HeatingValueGas += HeatingValuePercentCarbon;
            }
            return HeatingValueGas;
        }

        /// <summary>
        /// Work out wobbeNumber which is equal to Higher Heating Value / square root of the specific gravity
        /// </summary>
        /// <param name="CompositionArray"></param>
        /// <returns> BTU/SCF</returns>
        public static double CalculateWobbeNumber_BtuScf(QValue[] CompositionArray, double MolecularWeight)
        {
            // Dividing the molecular weight by 28.964 gives the specific gravity named in the
            // summary. Example: pure methane gives 16.043/28.964 = 0.5539, whose square root is
            // 0.7442, so 1010 / 0.7442 ≈ 1357. A molecular weight of zero or less returns 0
            // instead of dividing.
            double WobbeNumber = 0.0;

            if (MolecularWeight > 0.0)
            {
                WobbeNumber = CalculateHigherHeatingValue_BtuScf(CompositionArray) / Math.Pow((MolecularWeight / 28.964), 0.5);
            }

            return WobbeNumber;
        }



        /// <summary>
        /// Entry point for a full recalculation; ensures the adapter exists before any table lookup
        /// or phase type read.
        /// </summary>
        private void LoadDefaults()
        {
            // this means an adapter is not needed if this method is used
            if (_Adapter == null)
            {
                _Adapter = new DefaultLngCompositionAdapter();
            }

            CalculateDefaults();
        }

        /// <summary>
        /// Each step also cascades into the later ones, so compositions, heating value and Wobbe
        /// number end up computed from the current inputs.
        /// </summary>
        private void CalculateDefaults()
        {
            CalculatePhaseType(_qPropTE[PropertyName.PhaseType]);
            CalculateCompositionType(_qPropTE[PropertyName.SpecifiedByType]);
            CalculateCompositions();
        }

        /// <summary>
        /// Overwrites the stored phase type with the adapter's value on every call, so a stored
        /// value never survives a recalculation.
        /// </summary>
        private QValueList CalculatePhaseType(QValue phaseType)
        {
            // currently phase type is coming from lng train design
            phaseType.Parse((int)_Adapter.PhaseType);

            QValueList valueList = new QValueList(phaseType);
            valueList.Append(CalculateCompositionType(_qPropTE[PropertyName.SpecifiedByType]));
            return valueList;
        }

        /// <summary>
        /// The user can specify either the Composition or fields for the other
        /// he may also choose to specify either depending on whether adapter first shows MW or composition
        /// </summary>
        /// <param name="compositionType"></param>
        /// <returns></returns>
        private QValueList CalculateCompositionType(QValue compositionType)
        {
            // set default
            LngCompositionType compType = LngCompositionType.MolecularWeight;
            // Only an exact match with Composition keeps that mode; zero, unset or any other
            // number falls back to MolecularWeight.
            if (compositionType.ToInt() == (int)LngCompositionType.Composition)
            {
                compType = LngCompositionType.Composition;
            }

            // Any mode other than composition is set to molecular weight here, so a user's choice
            // of composition is kept.
            compositionType.Parse((int)compType);

            QValueList valueList = new QValueList(compositionType);
            valueList.Append(CalculateCompositions());
            return valueList;
        }

        /// <summary>
        /// Branches on the stored SpecifiedByType, which CalculateCompositionType has already
        /// limited to the two enum values.
        /// </summary>
        private QValueList CalculateCompositions()
        {
            QValueList valueList = new QValueList();

            // Heating value and Wobbe number are appended after the branch because both read the
            // calculated composition and CalculatedMW that the branch has just written.
            if (_qPropTE[PropertyName.SpecifiedByType].ToInt() == (int)LngCompositionType.MolecularWeight)
            {
                valueList.Append(CalculateCompositionsFromMolecularWeight());
            }
            else
            {
                valueList.Append(CalculateCompositionsFromSpecifiedValues());
            }
            // values that are in all cases output
            valueList.Append(CalculateHigherHeatingValue());
            valueList.Append(CalculateWobbeNumber());
            return valueList;
        }
        /// <summary>
        /// When no specified MW has been given, the MW and inerts default to 18 and 0 before they
        /// are read.
        /// </summary>
        private QValueList CalculateCompositionsFromMolecularWeight()
        {
            // set defaults
            // default to 18
            if (_qPropTE[PropertyName.SpecifiedMW].ToDouble() <= 0.0)
            {
                // A molecular weight of zero or less resets both inputs, so the inerts percent is
                // also cleared to 0.
                _qPropTE[PropertyName.SpecifiedMW].Parse(18);
                _qPropTE[PropertyName.SpecifiedMWInertsPercent].Parse(0.0);
            }

            double molecularWeight = _qPropTE[PropertyName.SpecifiedMW].ToDouble();

            // Only C1 to C4 come from the table; C5 is fixed at zero, so Normalise leaves it at
            // zero unless every carbon comes back zero and the fallback fills it.
            double[] compositionPercents = new double[5];
             compositionPercents[0] = CalculateCnPercent(molecularWeight, tblRtfOnComposition.CompositionC1Percent);
            compositionPercents[1] = CalculateCnPercent(molecularWeight, tblRtfOnComposition.CompositionC2Percent);
            compositionPercents[2] = CalculateCnPercent(molecularWeight, tblRtfOnComposition.CompositionC3Percent);
            compositionPercents[3] = CalculateCnPercent(molecularWeight, tblRtfOnComposition.CompositionC4Percent);
            compositionPercents[4] = 0.0;

            // Writes go into the five calculated carbon values; the calculated inerts slot is
            // filled separately by CopySpecifiedToCalculatedQProperties.
            QValue[] compositionArray = _CalculatedCarbonList.ToArray();

            SetCompositions(compositionPercents, compositionArray);

            double inertsPercent = _qPropTE[PropertyName.SpecifiedMWInertsPercent].ToDouble();
            inertsPercent = Math.Max(inertsPercent, 0.0);
            // Carbons share whatever inerts leave. Example: 5% inerts makes the carbon target 95,
            // and the total reported is the normalised carbon sum plus 5.
            double carbonsPercent = 100.0 - inertsPercent;

            double actualTotal;
            Normalise(compositionArray, carbonsPercent, out actualTotal);

            double compositionTotalPercent = actualTotal + inertsPercent;
            _qPropTE[PropertyName.CompositionTotalPercent].ForceParse(compositionTotalPercent);

            QValueList valueList = new QValueList(compositionArray);
            valueList.Append(new QValueList(
                _qPropTE[PropertyName.SpecifiedMW], 
                _qPropTE[PropertyName.SpecifiedMWInertsPercent],
                _qPropTE[PropertyName.CompositionTotalPercent]));
            // Makes the specified molecular weight and inerts the calculated ones, so this path
            // never derives the molecular weight from the percentages.
            valueList.Append(CopySpecifiedToCalculatedQProperties());
            return valueList;
        }
        /// <summary>
        /// Before normalising, this path writes table percentages looked up at a molecular weight
        /// of 18 into all six specified values through SetCompositions, with C5 and inerts set to
        /// zero.
        /// </summary>
        private QValueList CalculateCompositionsFromSpecifiedValues()
        {
            QValueList valueList =  null;

            double molecularWeight = 18.0;

            double[] compositionPercents = new double[6];
            compositionPercents[0] = CalculateCnPercent(molecularWeight, tblRtfOnComposition.CompositionC1Percent);
            compositionPercents[1] = CalculateCnPercent(molecularWeight, tblRtfOnComposition.CompositionC2Percent);
            compositionPercents[2] = CalculateCnPercent(molecularWeight, tblRtfOnComposition.CompositionC3Percent);
            compositionPercents[3] = CalculateCnPercent(molecularWeight, tblRtfOnComposition.CompositionC4Percent);
            compositionPercents[4] = 0.0;
            compositionPercents[5] = 0.0;

            QValue[] compositionArray = _SpecifiedCompositionList.ToArray();

            SetCompositions(compositionPercents, compositionArray);

            double inertsPercent = 0.0;
            double currentCarbonTotal = 0.0;
            // Every locked entry counts here, carbon or inerts. Example: C1 locked at 90 and
            // inerts locked at 2 give 92, so the unlocked entries are scaled to a total of 8.
            for (int i = 0; i < compositionArray.Length; i++)
            {
                if (compositionArray[i].IsLocked)
                {
                    inertsPercent = compositionArray[i].ToDouble(QUnitID.Dimensionless_Dimensionless);
                    inertsPercent = Math.Max(inertsPercent, 0.0);
                    currentCarbonTotal += inertsPercent;
                }
            }

            // first attempt to normalise is to get the total up to 100%
            double carbonsPercent = 100.0 - currentCarbonTotal;

            // adjust all other QValues until total equals 100
            double actualTotal;
            // Any negative locked value was clamped above, so the target cannot exceed 100.
            Normalise(compositionArray, carbonsPercent, out actualTotal);

            double compositionTotalPercent = actualTotal + currentCarbonTotal;
            _qPropTE[PropertyName.CompositionTotalPercent].ForceParse(compositionTotalPercent);

            valueList = new QValueList(compositionArray);
            valueList.Append(new QValueList(_qPropTE[PropertyName.CompositionTotalPercent]));
            // Copying happens after normalising, so the calculated values and CalculatedMW reflect
            // the adjusted percentages.
            valueList.Append(CopySpecifiedToCalculatedCompositions());

            return valueList;
        }

        /// <summary>
        /// Uses TechRegional's table keyed on molecular weight to return one column of carbon
        /// percentage, with the Wobbe number column passed as the input column identifier.
        /// </summary>
        private double CalculateCnPercent(double molecularWeight, tblRtfOnComposition compositionToReturn)
        {
            tblRtfInComposition wobbeNumber = tblRtfInComposition.WobbeNumber;

            double percentCn = TechRegional.GetItemFromTable(
                tblRtf.MwC1c2c3c4c5, molecularWeight, (int)wobbeNumber, QUnitID.Dimensionless_Dimensionless, (int)compositionToReturn, QUnitID.Dimensionless_Dimensionless);

            // if no data found, do not return a negative value
            return Math.Max(percentCn, 0.0);
        }

        /// <summary>
        /// Loops over compositionArray's length, so compositionPercents must have at least that
        /// many entries; the callers pair five with five and six with six.
        /// </summary>
        private void SetCompositions(double[] compositionPercents, QValue[] compositionArray)
        {
            for (int i = 0; i < compositionArray.Length; i++)
            {
                compositionArray[i].Parse(compositionPercents[i]);
            }
        }

        /// <summary>
        /// Returns both copied values so the caller can report them as changed.
        /// </summary>
        private QValueList CopySpecifiedToCalculatedQProperties()
        {
            _qPropTE[PropertyName.CalculatedMW].Assign(_qPropTE[PropertyName.SpecifiedMW]);
            _qPropTE[PropertyName.CompositionInertsPercent].Assign(_qPropTE[PropertyName.SpecifiedMWInertsPercent]);

            return new QValueList(_qPropTE[PropertyName.CalculatedMW], _qPropTE[PropertyName.CompositionInertsPercent]);
        }
        /// <summary>
        /// Slot-by-slot copy relies on both lists having the same six-entry order.
        /// </summary>
        private QValueList CopySpecifiedToCalculatedCompositions()
        {
            QValue[] specifiedCompositions = _SpecifiedCompositionList.ToArray();
            QValue[] calculatedCompositions = _CalculatedCompositionList.ToArray();

            for (int i = 0; i < specifiedCompositions.Length; i++)
            {
                calculatedCompositions[i].Assign(specifiedCompositions[i]);
            }

            QValueList valueList = new QValueList(calculatedCompositions);
            valueList.Append(CalculateMolecularWeightFromCompositions());
            return valueList;
        }
        /// <summary>
        /// Reads the specified list, which at this point holds the same values just copied into the
        /// calculated list.
        /// </summary>
        private QValueList CalculateMolecularWeightFromCompositions()
        {
            double molecularWeight = CalculateMolecularWeight(_SpecifiedCompositionList.ToArray());
            _qPropTE[PropertyName.CalculatedMW].Parse(molecularWeight, QUnitID.Dimensionless_Dimensionless);
            return new QValueList(_qPropTE[PropertyName.CalculatedMW]);
        }

        /// <summary>
        /// Uses the full six-slot calculated list; in the molecular weight path its inerts slot
        /// holds the copied specified inerts.
        /// </summary>
        private QValueList CalculateHigherHeatingValue()
        {
            double higherHeatingValue = CalculateHigherHeatingValue_BtuScf(_CalculatedCompositionList.ToArray());
            _qPropTE[PropertyName.HigherHeatingValue].Parse(higherHeatingValue, QUnitID.Heating_value_standard_volume_gas_British_thermal_unit_per_standard_cubic_foot);
            return new QValueList(_qPropTE[PropertyName.HigherHeatingValue]);
        }

        /// <summary>
        /// Depends on CalculatedMW having been set earlier in the same CalculateCompositions pass.
        /// </summary>
        private QValueList CalculateWobbeNumber()
        {
            double molecularWeight = _qPropTE[PropertyName.CalculatedMW].ToDouble();
            double wobbeNumber = CalculateWobbeNumber_BtuScf(_CalculatedCompositionList.ToArray(), molecularWeight);
            _qPropTE[PropertyName.WobbeNumber].Parse(wobbeNumber, QUnitID.Heating_value_standard_volume_gas_British_thermal_unit_per_standard_cubic_foot);
            return new QValueList(_qPropTE[PropertyName.WobbeNumber]);
        }
        #endregion Calculate composition
        #endregion Private data and functions
        #region IQTechnicalEngine Members


        /// <summary>
        /// Runs the full default cascade; there is no separate calculation for user input here.
        /// </summary>
        void IQTechnicalEngine.Calculate()
        {
            // we do not have a Calculate form as yet
            LoadDefaults();
        }

        /// <summary>
        /// Exposes the property set that every calculation reads and writes by name.
        /// </summary>
        QProperties IQTechnicalEngine.Properties
        {
            get { return _qPropTE; }
            set { _qPropTE = value; }
        }
        #endregion
        #region IRecalculable Members
        
        /// <summary>
        /// Returns the values changed by editing one property, for the caller to refresh; names not
        /// listed return null, meaning nothing was recalculated.
        /// </summary>
        public QValueList Recalculate(QValue valueToRecalculate)
        {
            QValueList valueListToRecalculate = null;

            switch (valueToRecalculate.Name)
            {
                // The composition type cascade also recomputes compositions, heating value and
                // Wobbe number.
                case LngComposition.PropertyName.SpecifiedByType:
                    // The value passed in is re-parsed inside CalculateCompositionType, keeping
                    // composition if chosen and otherwise molecular weight.
                    valueListToRecalculate = CalculateCompositionType(valueToRecalculate);
                    break;
                // Both molecular weight inputs rerun the whole composition step, which reads the
                // mode again rather than assuming the molecular weight path.
                case LngComposition.PropertyName.SpecifiedMW:
                case LngComposition.PropertyName.SpecifiedMWInertsPercent:
                    valueListToRecalculate = CalculateCompositions();
                    break;
                case LngComposition.PropertyName.SpecifiedCompositionCarbonC1Percent:
                case LngComposition.PropertyName.SpecifiedCompositionCarbonC2Percent:
                case LngComposition.PropertyName.SpecifiedCompositionCarbonC3Percent:
                case LngComposition.PropertyName.SpecifiedCompositionCarbonC4Percent:
                case LngComposition.PropertyName.SpecifiedCompositionCarbonC5Percent:
                case LngComposition.PropertyName.SpecifiedCompositionInertsPercent:
                    valueListToRecalculate = CalculateCompositions();
                    break;
                default:
                    valueListToRecalculate = null;
                    break;
            }

            return valueListToRecalculate;
        }

        #endregion
    }
}
