namespace RalnoTo.Questor.Offshore {
    using RalnoTo.Questor.Core;
    using RalnoTo.Questor.DataAccess;
    using RalnoTo.Questor.Domain.Component;
    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;


    /// <summary> Moorings Calculations.
    /// </summary>
    /// <remarks>
    /// All references to data tables point to tables in the QOffshore database.
    /// </remarks>
    public class MooringCalc : QFieldDevSubComponent, IQTechnicalEngine {
        #region Enumerations

        /// <summary> Anchor Type options.
        /// </summary>
        /// <remarks>
        /// This enumeration is used in clauses designed to execute depending on the output of a function or method,
        /// therefore care must be taken if it changes that code which uses this enumeration is checked if any meaning
        /// is altered.
        /// </remarks>
        public enum AnchorType {
            /// <summary>
            /// </summary>
            SuctionPile = 1,

            /// <summary>
            /// </summary>
            DragEmbedded = 2
        }

        /// <summary> Mooring Line Type options.
        /// </summary>
        /// <remarks>
        /// This enumeration is used in clauses designed to execute depending on the output of a function or method,
        /// therefore care must be taken if it changes that code which uses this enumeration is checked if any meaning
        /// is altered.
        /// </remarks>
        public enum MooringLine {
            /// <summary>
            /// </summary>
            Chain = 0,

            /// <summary>
            /// </summary>
            ChainWire = 1,

            /// <summary>
            /// </summary>
            ChainPoly = 2
        }

        /// <summary>
        /// </summary>
        public enum MooringSizeType {
            /// <summary>
            /// </summary>
            TypeOne = 1,

            /// <summary>
            /// </summary>
            TypeTwo = 2,

            /// <summary>
            /// </summary>
            TypeThree = 3,

            /// <summary>
            /// </summary>
            TypeFour = 4
        }

        /// <summary>
        /// </summary>
        public enum MooringVesselTypes {
            /// <summary>
            /// </summary>
            Barge = 1,

            /// <summary>
            /// </summary>
            CALM = 2,

            /// <summary>
            /// </summary>
            FLP = 3,

            /// <summary>
            /// </summary>
            SALM = 4,

            /// <summary>
            /// </summary>
            SemiSub = 5,

            /// <summary>
            /// </summary>
            Spar = 6,

            /// <summary>
            /// </summary>
            TankerBuoyant = 7,

            /// <summary>
            /// </summary>
            TankerExternal = 8,

            /// <summary>
            /// </summary>
            TankerInternal = 9,

            /// <summary>
            /// </summary>
            TankerRiserTurret = 10,

            /// <summary>
            /// </summary>
            TankerSpread = 11,

            /// <summary>
            /// </summary>
            CylindricalHull = 12,

            /// <summary>
            /// </summary>
            WindFarmOffshoreSteelSpar = 101,

            /// <summary>
            /// </summary>
            WindFarmOffshoreSteelSemiSub = 102
        }
        #endregion Enumerations

        #region Members

        /// <summary>
        /// </summary>
        public const string AnchorType_DEA = "Drag embedded";

        /// <summary>
        /// </summary>
        public const string AnchorType_SPA = "Suction pile";

        /// <summary>
        /// </summary>
        public const string MoorLine_Chain = "Chain";

        /// <summary>
        /// </summary>
        public const string MoorLine_ChainWire = "Chain & wire";
        
        /// <summary>
        /// </summary>
        public const string MoorLine_ChainPoly = "Chain & rope";

        /// <summary>
        /// Legacy name needed for revert.
        /// </summary>
        public const string MoorLine_ChainPolyLegacy = "Chain & polyester"; 

        private const int EnvironmentalLookupCol = 5000000;
        private readonly IMooringAdapter _adapter;

        /// <summary>
        /// </summary>
        public const string Vessel_CALM = "CALM";

        /// <summary>
        /// </summary>
        public const string Vessel_FLP = "FLP";

        /// <summary>
        /// </summary>
        public const string Vessel_SALM = "SALM";

        private readonly bool _bSemiConversion; 
        private readonly int _nSemiGenerationType;
        /// <summary> Initialises a new instance of the MooringCalc class.
        /// </summary>
        /// <param name="name"> The name of the instance.
        /// </param>
        /// <param name="adapter"> The data adapter.
        /// </param>
        public MooringCalc(string name, IMooringAdapter adapter) 
            : base(name, adapter) {
            this._adapter = adapter;
            this._bSemiConversion = false;
            this._nSemiGenerationType = 0;
        }


        /// <summary> Initialises a new instance of the MooringCalc class.
        /// </summary>
        /// <param name="name"> The name of the instance.
        /// </param>
        /// <param name="adapter"> The data adapter.
        /// </param>
        public MooringCalc(string name, IMooringAdapter adapter, bool bSemiConversion, int nSemiGenerationType) 
            : base(name, adapter) {
            this._adapter = adapter;
            this._bSemiConversion = bSemiConversion;
            this._nSemiGenerationType = nSemiGenerationType;
        }
        #endregion Members

        #region Properties

        /// <summary> Whether the vessel is a wind farm structure.
        /// </summary>
        private bool IsWindStructure {
            get {
                // The wind-structure check selects the wind-farm length formulas and the 3-line
                // minimum.
                return _adapter.VesselType == MooringVesselTypes.WindFarmOffshoreSteelSemiSub || _adapter.VesselType == MooringVesselTypes.WindFarmOffshoreSteelSpar;
            }
        }

        /// <summary> Additional Chain required due to drilling facilities.
        /// </summary>
        /// <remarks>
        /// This length of chain is measured in metres.
        /// </remarks>
        private double ExtraChainForDrillingFacilities_m {
            // Drilling facilities add 20 m per line to topsides chain lengths only. The wind
            // formulas leave it out.
            get { return _adapter.HasDrillingFacilities ? 20 : 0; }
        }

        /// <summary> All the allowable chain sizes from technical global.
        /// All sizes available are shown in the UI and additional validation is performed so only allowable
        /// sizes are accepted by this class.
        /// </summary>
        /// <returns>
        /// A list of doubles representing the chain sizes.
        /// The sizes are in inches.
        /// </returns>
        private static double[] AllowableChainSizesInches() {
            return new[] {2.5d, 3d, 3.5d, 4d, 4.5d, 5d, 5.5d, 6d, 6.5d };
        }
        #endregion Properties

        #region Methods

        #region UI Methods
        /// <summary> UI List of chain sizes.
        /// </summary>
        /// <param name="RequiredDiameterUnit">The diameter unit to be used.</param>
        /// <returns>
        /// A Listdictionary containing chain size values and names.
        /// </returns>
        public ListDictionary UIChainSizes(QUnitID RequiredDiameterUnit) {
            return UIMooringChainSizes(RequiredDiameterUnit);
        }

        /// <summary> UI List of chain sizes for the GUI.
        /// </summary>
        /// <remarks>
        /// It is possible for the chain sizes in the table to be displayed in different
        /// diameter units by specifying the required unit in the method call.
        /// </remarks>
        /// <param name="RequiredDiameterUnit">The diameter unit to be used.</param>
        /// <returns> An dictionary containing chain size values and names.
        /// Size values are double and names are string.
        /// The displayed values are the ones in the diameter unit specified in RequiredDiameterUnit.
        /// </returns>
        public static ListDictionary UIMooringChainSizes(QUnitID RequiredDiameterUnit) {
            ListDictionary ChainSizeListdict = new ListDictionary();

            //conversion from existing stored chainsize unit
            QUnitCategory QUCatDiameter = CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(QUnitCategoryID.LengthShort);
            // spin through list
            foreach (double SizeCurrent in AllowableChainSizesInches()) {
                double CurConvsize = QUCatDiameter.Convert(QUnitID.Length_Inches, RequiredDiameterUnit, SizeCurrent);
                double RoundSize = Maths.Round(CurConvsize, 1);
                // The key is the unrounded converted size and the display is rounded to one
                // decimal. Two sizes that round to the same value still have distinct keys.
                ChainSizeListdict.Add(CurConvsize, RoundSize);
            }

            return ChainSizeListdict;
        }

        /// <summary> Anchor type Ed.
        /// </summary>
        /// <param name="type"> The anchor type.
        /// </param>
        /// <returns>
        /// A string representing the anchor type.
        /// </returns>
        /// <remarks>
        /// The string is the anchor name as it is displayed in the GUI.
        /// </remarks>
        private string AnchorTypeStringEn(AnchorType type) {
            return AnchorTypeString(type);
        }

        /// <summary> Anchor type ED.
        /// </summary>
        /// <param name="Anchor"> The anchor type.
        /// </param>
        /// <returns>
        /// A string representing the anchor type.
        /// </returns>
        /// <remarks>
        /// The string is the anchor name as it is displayed in the GUI.
        /// </remarks>
        private static string AnchorTypeString(AnchorType Anchor) {
            switch (Anchor) {
                case AnchorType.SuctionPile:
                    return AnchorType_SPA;
                case AnchorType.DragEmbedded:
                    return AnchorType_DEA;
                default:
                    throw new ArgumentOutOfRangeException("Anchor", Anchor, "Unknown Anchor type in MooringCalc.AnchorTypeString");
            }
        }

        /// <summary> Gets the anchor type identifier for an anchor type.
        /// </summary>
        /// <param name="typeEn"> A anchor type name.
        /// </param>
        /// <returns>
        /// A AnchorType.
        /// </returns>
        public static AnchorType AnchorTypeID(string typeEn) {
            return AnchorTypeIdFromString(typeEn);
        }

        /// <summary> Gets the anchor type identifier for an anchor.
        /// </summary>
        /// <param name="AnchorTypeString"> A anchor type name.
        /// </param>
        /// <returns>
        /// A AnchorType.
        /// </returns>
        private static AnchorType AnchorTypeIdFromString(string AnchorTypeString) {
            // The match ignores case. A null string throws a NullReferenceException from ToUpper.
            string AnchorTypeUpper = AnchorTypeString.ToUpper();
            if (AnchorTypeUpper == AnchorType_SPA.ToUpper()) {
                return AnchorType.SuctionPile;
            }
            if (AnchorTypeUpper == AnchorType_DEA.ToUpper()) {
                return AnchorType.DragEmbedded;
            }
            throw new ArgumentOutOfRangeException("AnchorTypeString", AnchorTypeString, "Unknown anchor type in MooringCalc.AnchorTypeIdFromString.");
        }

        /// <summary> Mooring Line type Ed.
        /// </summary>
        /// <param name="type"> The Mooring Line type.
        /// </param>
        /// <returns>
        /// A string representing the mooring line type.
        /// </returns>
        /// <remarks>
        /// The string is the mooring line name as it is displayed in the GUI.
        /// </remarks>
        private static string LineStringEn(MooringLine type) {
            switch (type) {
                case MooringLine.Chain:
                    return MoorLine_Chain;
                case MooringLine.ChainWire:
                    return MoorLine_ChainWire;
                case MooringLine.ChainPoly:
                    return MoorLine_ChainPoly;
                default:
                    throw new ArgumentOutOfRangeException("type", type, "Unknown mooring line.");
            }
        }

        /// <summary> Gets the MooringLine type identifier for a mooring type.
        /// </summary>
        /// <param name="typeEn"> A mooring type name.
        /// </param>
        /// <returns> A MooringLine type.
        /// </returns>
        public static MooringLine MooringTypeLineId(string typeEn) {
            string TypestringUpper = typeEn.ToUpper();
            if (TypestringUpper == MoorLine_Chain.ToUpper()) {
                return MooringLine.Chain;
            }
            if (TypestringUpper == MoorLine_ChainWire.ToUpper()) {
                return MooringLine.ChainWire;
            }
            // The legacy rope name is still accepted when parsing, so older stored values map to
            // ChainPoly.
            if (TypestringUpper == MoorLine_ChainPoly.ToUpper() || TypestringUpper == MoorLine_ChainPolyLegacy.ToUpper()) {
                return MooringLine.ChainPoly;
            }
            throw new ArgumentOutOfRangeException("typeEn", typeEn, "Unknown mooring type name.");
        }

        /// <summary> UI Anchor type list.
        /// </summary>
        /// <returns>
        /// A Listdictionary containing anchor type identifiers and names.
        /// </returns>
        /// <remarks>
        /// The anchor types are the enumerated AnchorType type.
        /// Calculations made outside this class should use the enum values instead of the identifiers
        /// as this is independant of mooring type.
        /// </remarks>
        public ListDictionary UIAnchorTypes() {
            ListDictionary AnchorSource = new ListDictionary();

            // make dependant on MooringType, qoffshore2202
            if (_adapter.MooringType.ToString() != LineStringEn(MooringLine.ChainPoly)) {
                AnchorSource.Add(AnchorType.DragEmbedded, this.AnchorTypeStringEn(AnchorType.DragEmbedded));
            }
            else {
                // If we are in the unlocked state select spa temporarily to get the value to list
                bool wasLocked = _adapter.AnchorType.IsLocked;
                bool wasListed = _adapter.AnchorType.ToString() == AnchorTypeStringEn(AnchorType.SuctionPile);
                _adapter.AnchorType.IsLocked = false;
                _adapter.AnchorType.Parse(AnchorTypeStringEn(AnchorType.SuctionPile));
                if (wasListed) {
                    _adapter.AnchorType.IsLocked=wasLocked;
                }
            }
            AnchorSource.Add(AnchorType.SuctionPile, this.AnchorTypeStringEn(AnchorType.SuctionPile));

            return AnchorSource;
        }

        /// <summary> UI Anchor type list.
        /// </summary>
        /// <param name="MooringLineType">The type of mooring line.</param>
        /// <returns>
        /// A Listdictionary containing anchor type identifiers and names.
        /// </returns>
        /// <remarks>
        /// The anchor types are the enumerated AnchorType type.
        /// Calculations made outside this class should use the enum values instead of the identifiers
        /// as this is independant of mooring type.
        /// </remarks>
        public static ListDictionary UIAnchorTypes(MooringLine MooringLineType) {
            ListDictionary AnchorSource = new ListDictionary();

            switch (MooringLineType) {
                case MooringLine.Chain:
                case MooringLine.ChainWire:
                    AnchorSource.Add(AnchorType.DragEmbedded, AnchorTypeString(AnchorType.DragEmbedded));
                    AnchorSource.Add(AnchorType.SuctionPile, AnchorTypeString(AnchorType.SuctionPile));
                    break;
                case MooringLine.ChainPoly:
                    AnchorSource.Add(AnchorType.SuctionPile, AnchorTypeString(AnchorType.SuctionPile));
                    break;
                default:
                    throw new ArgumentOutOfRangeException("MooringLineType", MooringLineType, "Unknown mooring line type in MooringCalc.UIAnchorTypes.");
            }


            return AnchorSource;
        }

        /// <summary> Public static version to support dependant anchor combo lists
        /// </summary>
        /// <returns></returns>
        public static Dictionary<MooringLine, ListDictionary> UIAnchorTypesPerMooringType() {
            Dictionary<MooringLine, ListDictionary> AnchorSource = new Dictionary<MooringLine, ListDictionary>();

            foreach(MooringLine mtype in Enum.GetValues(typeof(MooringLine))) {
                ListDictionary typelist = UIAnchorTypes(mtype);
                AnchorSource.Add(mtype,typelist);
            }

            return AnchorSource;
        }

        /// <summary> UI Moor lines.
        /// </summary>
        /// <returns>
        /// A Listdictionary containing moor line identifiers and names.
        /// </returns>
        /// <remarks>
        /// The moor lines are the enumerated MooringLine type. This is used by
        /// the UIAnchorTypes method which takes a value of this type.
        /// </remarks>
        public ListDictionary UIMoorLines() {
            return UIMooringLines();
        }

        /// <summary> UI Moor lines.
        /// </summary>
        /// <returns> A Listdictionary containing moor line identifiers and names.
        /// </returns>
        public static ListDictionary UIMooringLines() {
            ListDictionary MooringLineSource = new ListDictionary();
            MooringLineSource.Add(MooringLine.Chain, LineStringEn(MooringLine.Chain));
            MooringLineSource.Add(MooringLine.ChainPoly, LineStringEn(MooringLine.ChainPoly));
            MooringLineSource.Add(MooringLine.ChainWire, LineStringEn(MooringLine.ChainWire));
            return MooringLineSource;
        }
        #endregion UI Methods

        /// <summary> Water depth range.
        /// </summary>
        /// <param name="min"> The minimum value of the range.
        /// </param>
        /// <param name="max"> The maximum value of the range.
        /// </param>
        /// <param name="rangeUnitID"> The range unit identifier.
        /// </param>
        public void WaterDepthRange(out double min, out double max, out QUnitID rangeUnitID) {
            // Only chain-only lines use the shallow range of 5 to 300 m. Every other type,
            // including a null type, gets 300 to 4000 m.
            if (_adapter.MooringType.ToString() == MoorLine_Chain) {
                min = 5.0;
                max = 300.0;
            }
            else {
                min = 300.0;
                max = 4000.0;
            }

            rangeUnitID = QUnitID.Length_Metres;
        }

        /// <summary> Gets the installation duration.
        /// </summary>
        /// <value>
        /// The installation duration in days.
        /// </value>
        /// <remarks>
        /// Returns the installation duration in days, rounded up to the next day.
        /// </remarks>
        public int GetInstallationDuration_days {
            get {
                double singleInstallationTime_days;
                double waterDepth_m = _adapter.WaterDepth.ToDouble(QUnitID.Length_Metres);
                // Any anchor value other than the drag string, including null, takes the
                // suction-pile branch with its extra stab-mat time.
                if (_adapter.AnchorType.ToString() == AnchorType_DEA) {
                    double FabricationTime_hours = TechnicalDatabase.GetItem(DataItem.MooringAnchorDEA_FabricationTime, QUnitID.Time_Hours);
                    double AnchorInstallationTime_hours = TechnicalDatabase.GetItem(DataItem.MooringAnchorDEA_IntsallationTime, QUnitID.Time_Hours);
                    double WinchSpeed_m_min = TechnicalDatabase.GetItem(DataItem.MooringLinesDEA_WinchSpeed, QUnitID.Length_Metres);
                    singleInstallationTime_days = FabricationTime_hours + AnchorInstallationTime_hours + 2 * waterDepth_m / WinchSpeed_m_min;
                }
                else {
                    double FabricationTime_hours = TechnicalDatabase.GetItem(DataItem.MooringAnchorSPA_FabricationTime, QUnitID.Time_Hours);
                    double AnchorInstallationTime_hours = TechnicalDatabase.GetItem(DataItem.MooringAnchorSPA_IntsallationTime, QUnitID.Time_Hours);
                    double WinchSpeed_m_min = TechnicalDatabase.GetItem(DataItem.MooringLinesSPA_WinchSpeed, QUnitID.Length_Metres);
                    double StabMatTime_hours = TechnicalDatabase.GetItem(DataItem.MooringSPAStabMatTime, QUnitID.Time_Hours);
                    singleInstallationTime_days = FabricationTime_hours + AnchorInstallationTime_hours + 2 * waterDepth_m / WinchSpeed_m_min + StabMatTime_hours;
                }

                // Each time is in hours, and the winch term is for one descent and one ascent
                // through the water depth. The total per line is divided by 24, multiplied by the
                // line count and rounded up. For example, 8 lines at 30 hours each give 10 days.
                return Maths.RoundUp((_adapter.NumberOfLines.ToInt() * (singleInstallationTime_days / 24)));
            }
        }

        #region Implementation of IQTechnicalEngine

        QProperties IQTechnicalEngine.Properties {
            get { return this._qPropTE; }
            set { this._qPropTE = value; }
        }


        private void CalculateChainOnlyLengths(out double singleChainLength_m, out double singleWirePETLength_m) {
            string anchorType = _adapter.AnchorType.ToString();
            double waterDepth_m = _adapter.WaterDepth.ToDouble(QUnitID.Length_Metres);
            if (IsWindStructure) {
                singleChainLength_m = ChainOnlyLengthWindFarm_m(waterDepth_m, anchorType);
            }
            else {
                singleChainLength_m = ChainOnlyLengthTopsides_m(waterDepth_m, anchorType);
            }


            if (Double.IsNaN(singleChainLength_m) == true) {
                singleChainLength_m = 0.0;
            }
            singleWirePETLength_m = 0.0;
        }


        private double ChainOnlyLengthTopsides_m(double waterDepth_m, string anchorType) {
            if (anchorType == AnchorType_SPA) {
                return ChainOnlyLengthTopsidesSpa_m(waterDepth_m);
            }
            else {
                return ChainOnlyLengthTopsidesDea_m(waterDepth_m);
            }
        }

        private double ChainOnlyLengthTopsidesSpa_m(double waterDepth_m) {
            // The chain length depends only on water depth. The middle term is the depth clamped
            // to 30 to 100 m. At 100 m this gives about 235.6*1.04+100-(e^0.2-1)*1000+80, which is
            // roughly 420 m. The last term turns negative with depth, so the NaN guard in the
            // caller covers invalid results such as zero depth.
            return 2.356194490192345 * waterDepth_m * Math.Exp(Math.Pow(waterDepth_m, 0.78) / 900.0)
                + Math.Min(Math.Max(waterDepth_m, 30), 100)
                + (1 - Math.Exp(Math.Pow(waterDepth_m, 1.30) / 20000.0)) * 1000.0 + 80.0 + ExtraChainForDrillingFacilities_m;
        }

        private double ChainOnlyLengthTopsidesDea_m(double waterDepth_m) {
            return 2.356194490192345 * waterDepth_m * Math.Exp(Math.Pow(waterDepth_m, 0.78) / 900.0)
                + Math.Min(Math.Max(1.5 * waterDepth_m, 55), 150)
                + (1 - Math.Exp(Math.Pow(waterDepth_m, 1.30) / 20000.0)) * 900.0 + 70.0 + ExtraChainForDrillingFacilities_m;
        }

        private double ChainOnlyLengthWindFarm_m(double waterDepth_m, string anchorType) {
            if (anchorType == AnchorType_SPA) {
                return ChainOnlyLengthWindFarmSpa_m(waterDepth_m);
            }
            else {
                return ChainOnlyLengthWindFarmDea_m(waterDepth_m);
            }
        }

        private double ChainOnlyLengthWindFarmSpa_m(double waterDepth_m) {
            return 2.356194490192345 * waterDepth_m * Math.Exp(Math.Pow(waterDepth_m, 0.78) / 900.0)
                + Math.Min(Math.Max(waterDepth_m * 4, 30), 500)
                + (1 - Math.Exp(Math.Pow(waterDepth_m, 1.30) / 20000.0)) * 1000.0 + 80.0;
        }

        private double ChainOnlyLengthWindFarmDea_m(double waterDepth_m) {
            return 2.356194490192345 * waterDepth_m * Math.Exp(Math.Pow(waterDepth_m, 0.78) / 900.0)
                + Math.Min(Math.Max(waterDepth_m * 5, 55), 600)
                + (1 - Math.Exp(Math.Pow(waterDepth_m, 1.30) / 20000.0)) * 900 + 70;
        }



        private void CalculateChainAndWireLengths(out double singleChainLength_m, out double singleWirePETLength_m) {
            string anchorType = _adapter.AnchorType.ToString();
            double waterDepth_m = _adapter.WaterDepth.ToDouble(QUnitID.Length_Metres);
            if (IsWindStructure) {
                singleChainLength_m = ChainPortionForWireLengthWindFarm_m(waterDepth_m, anchorType);
                singleWirePETLength_m = WireLengthWindFarm_m(waterDepth_m);
            }
            else {
                singleChainLength_m = ChainPortionForWireLengthTopsides_m(waterDepth_m, anchorType);
                singleWirePETLength_m = WireLengthTopsides_m(waterDepth_m);
            }


            if (Double.IsNaN(singleChainLength_m) == true) {
                singleChainLength_m = 0.0;
            }
            if (Double.IsNaN(singleWirePETLength_m) == true) {
                singleWirePETLength_m = 0.0;
            }
        }


        private double ChainPortionForWireLengthTopsides_m(double waterDepth_m, string anchorType) {
            if (anchorType == AnchorType_SPA) {
                return ChainPortionForWireLengthTopsidesSpa_m(waterDepth_m);
            }
            else {
                return ChainPortionForWireLengthTopsidesDea_m(waterDepth_m);
            }
        }

        private double ChainPortionForWireLengthTopsidesSpa_m(double waterDepth_m) {
            // These fits divide by Math.Log(depth), so a depth of 1 m divides by zero and a depth
            // of 0 or less gives NaN. The callers replace NaN with 0, but they do not replace
            // infinity.
            return waterDepth_m * (-0.89 + 9 / Math.Log(waterDepth_m)) * (5.0 - 0.45 * Math.Log(waterDepth_m))
                + 60 + ExtraChainForDrillingFacilities_m;
        }

        private double ChainPortionForWireLengthTopsidesDea_m(double waterDepth_m) {
            return (-0.87 + 8.64 / Math.Log(waterDepth_m)) * waterDepth_m * 0.9 * (5.73 - 0.531 * Math.Log(waterDepth_m)) 
                + (60.0 * Math.Log(waterDepth_m / 100.0) + 80 + ExtraChainForDrillingFacilities_m);
        }

        private double WireLengthTopsides_m(double waterDepth_m) {
            // The wire length is floored at zero, because the fit goes negative at shallow depths.
            return Math.Max((1 - (-0.88 + 8.64 / Math.Log(waterDepth_m))) * waterDepth_m * (5.73 - 0.52 * Math.Log(waterDepth_m)), 0);
        }

        private double ChainPortionForWireLengthWindFarm_m(double waterDepth_m, string anchorType) {
            if (anchorType == AnchorType_SPA) {
                return ChainPortionForWireLengthWindFarmSpa_m(waterDepth_m);
            }
            else {
                return ChainPortionForWireLengthWindFarmDea_m(waterDepth_m);
            }
        }

        private double ChainPortionForWireLengthWindFarmSpa_m(double waterDepth_m) {
            // For wind structures the chain portion is a fraction of the topsides formula, with a
            // floor of 45 m (SPA) or 50 m (DEA).
            return Math.Max((waterDepth_m * (-0.89 + 9 / Math.Log(waterDepth_m)) * (5 - 0.45 * Math.Log(waterDepth_m))) * 0.11, 45);
        }

        private double ChainPortionForWireLengthWindFarmDea_m(double waterDepth_m) {
            return Math.Max((-0.87 + 8.64 / Math.Log(waterDepth_m)) * waterDepth_m * 0.1 * (5.73 - 0.531 * Math.Log(waterDepth_m)) 
                + (10.0 * Math.Log(waterDepth_m / 110.0)), 50);
        }

        private double WireLengthWindFarm_m(double waterDepth_m) {
            return Math.Max((1.4 - (-0.45 + 1.1 / Math.Log(waterDepth_m))) * waterDepth_m * (4.3 - 0.45 * Math.Log(waterDepth_m)), 0);
        }


        private void CalculateChainAndRopeLengths(out double singleChainLength_m, out double singleWirePETLength_m) {
            string anchorType = _adapter.AnchorType.ToString();
            double waterDepth_m = _adapter.WaterDepth.ToDouble(QUnitID.Length_Metres);
            if (IsWindStructure) {
                singleChainLength_m = ChainPortionForRopeLengthWindFarm_m(waterDepth_m, anchorType);
                singleWirePETLength_m = RopeLengthWindFarm_m(waterDepth_m);
            }
            else {
                singleChainLength_m = ChainPortionForRopeLengthTopsides_m(waterDepth_m, anchorType);
                singleWirePETLength_m = RopeLengthTopsides_m(waterDepth_m);
            }

            if (Double.IsNaN(singleChainLength_m) == true) {
                singleChainLength_m = 0.0;
            }
            if (Double.IsNaN(singleWirePETLength_m) == true) {
                singleWirePETLength_m = 0.0;
            }
        }


        /// <summary>
        /// With a rope line, a drag anchor gets no chain portion at all. This combination is
        /// prevented elsewhere.
        /// </summary>
        private double ChainPortionForRopeLengthTopsides_m(double waterDepth_m, string anchorType) {
            if (anchorType == AnchorType_SPA) {
                return ChainPortionForRopeLengthTopsidesSpa_m(waterDepth_m);
            } else {
                return 0;
            }
        }

        private double ChainPortionForRopeLengthTopsidesSpa_m(double waterDepth_m) {
            return (-0.90 + 11 / Math.Log(waterDepth_m)) * (4 - 0.35 * Math.Log(waterDepth_m)) * (waterDepth_m / 4.0)
            + (90.0 + 80.0) + ExtraChainForDrillingFacilities_m;
        }

        private double RopeLengthTopsides_m(double waterDepth_m) {
            // The rope length is the diagonal of a square with side 0.75*depth, minus 100 m,
            // floored at zero. For example, at 1000 m it is 1060.7-100=960.7.
            return Math.Max(Math.Pow(2 * Math.Pow(0.75 * waterDepth_m, 2), 0.5) - 100.0, 0);
        }

        private double ChainPortionForRopeLengthWindFarm_m(double waterDepth_m, string anchorType) {
            if (anchorType == AnchorType_SPA) {
                return ChainPortionForRopeLengthWindFarmSpa_m(waterDepth_m);
            }
            else {
                return 0;
            }
        }

        private double ChainPortionForRopeLengthWindFarmSpa_m(double waterDepth_m) {
            return Math.Max((-0.90 + 11 / Math.Log(waterDepth_m)) * (4 - 0.35 * Math.Log(waterDepth_m)) * (waterDepth_m / 4.0) * 0.35, 40);
        }

        private double RopeLengthWindFarm_m(double waterDepth_m) {
            // Below 100 m depth a wind-structure rope line has no rope. From 100 m upwards it is
            // the diagonal plus 200 m.
            if (waterDepth_m >= 100.0) {
                return Math.Pow(2 * Math.Pow(0.75 * waterDepth_m, 2), 0.5) + 200;
            }
            else {
                return 0;
            }
        }


        private void SelectDefaultAnchorType() {
            // Spars always get suction piles, whatever the depth.
            if (_adapter.VesselType == MooringVesselTypes.Spar || _adapter.VesselType == MooringVesselTypes.WindFarmOffshoreSteelSpar) {
                _adapter.AnchorType.Parse(AnchorType_SPA);
            }
            else {
                double waterDepth_m = _adapter.WaterDepth.ToDouble(QUnitID.Length_Metres);
                double dEaWaterDepthLimit_m = TechnicalGlobalDatabase.GetItem(DataItem.GlobalMooringAnchorDEA_WaterDepthLimit, QUnitID.Length_Metres);
                if (waterDepth_m <= dEaWaterDepthLimit_m) {
                    _adapter.AnchorType.Parse(AnchorType_DEA);
                }
                else {
                    // Beyond the drag-anchor depth limit, a drag anchor is kept only for
                    // installation vessel type 2.
                    int nInstallVesselType = (int)TechnicalDatabase.GetItem(DataItem.InstallationVesselType, QUnitID.Dimensionless_Dimensionless);
                    if (nInstallVesselType == 2) // MooringInstallationVesselTypes.DynamicallyPositionedBargeDCM
                        _adapter.AnchorType.Parse(AnchorType_DEA);
                    else
                        _adapter.AnchorType.Parse(AnchorType_SPA);
                }
            }

            string MooringTypeString = _adapter.MooringType.ToString();
            string AnchorTypeString = _adapter.AnchorType.ToString();
            // A rope line cannot use a drag anchor, so the anchor is unlocked and forced to
            // suction pile, even if the user locked it.
            if (MooringTypeString == MoorLine_ChainPoly && AnchorTypeString == AnchorType_DEA) {
                _adapter.AnchorType.IsLocked = false;
                _adapter.AnchorType.Parse(AnchorType_SPA);
            }

        }

        void IQTechnicalEngine.Calculate() {
            // Legacy values are normalised first, so that the string comparisons and the locked
            // chain size below see the current names and the minimum size.
            HandleLegacyMooringType();

            HandleLegacyChainSize();

            double waterDepth_m = _adapter.WaterDepth.ToDouble(QUnitID.Length_Metres);
            double dWaterDepthLimit_m = TechnicalGlobalDatabase.GetItem(DataItem.GlobalMooringChain_WaterDepthLimit, QUnitID.Length_Metres);
            // The line type is reset on every calculation from the depth limit, so a previously
            // stored type is overwritten. This means the rope branch and the rope-with-DEA error
            // below can only be reached if Parse leaves a locked value unchanged.
            if (waterDepth_m <= dWaterDepthLimit_m) {
                _adapter.MooringType.Parse(MoorLine_Chain);
            }
            else {
                _adapter.MooringType.Parse(MoorLine_ChainWire);
            }

            // This must run after the line type is set, because the final rope check depends on
            // it.
            SelectDefaultAnchorType();

            string mooringType = _adapter.MooringType.ToString();
            string anchorType = _adapter.AnchorType.ToString();
            if (mooringType == MoorLine_ChainPoly && anchorType == AnchorType_DEA)
            {
                QMessageEventArgs msg = new QMessageEventArgs(QMessageType.Error, "Cannot select a 'Drag embedded' (DEA) anchor type with a 'Chain & rope' mooring line.");
                RaiseMessage(msg);
            }

            //These numbers are the row headings in the TMooringSizeType table.
            TabMooringSizeType Size = 0;
            double WaveHeight = _adapter.WaveHeight.ToDouble(QUnitID.Length_Metres);
            double WindSpeed = _adapter.WindSpeed.ToDouble(QUnitID.Speed_Kilometres_per_hour);
            double Current = _adapter.TidalCurrent.ToDouble(QUnitID.Speed_Kilometres_per_hour);
            string SoilCondition = _adapter.SoilCondition.ToString();

            int Unit = 0;
            switch (_adapter.VesselType)
            {
                case MooringVesselTypes.Barge:
                    Unit = 1;
                    break;
                case MooringVesselTypes.CALM:
                case MooringVesselTypes.FLP:
                case MooringVesselTypes.SALM:
                    Unit = 2;
                    break;
                case MooringVesselTypes.SemiSub:
                    Unit = 3;
                    break;
                case MooringVesselTypes.Spar:
                    Unit = 4;
                    break;
                case MooringVesselTypes.TankerBuoyant:
                case MooringVesselTypes.TankerExternal:
                case MooringVesselTypes.TankerInternal:
                case MooringVesselTypes.TankerRiserTurret:
                case MooringVesselTypes.TankerSpread:
                    Unit = 5;
                    break;
                case MooringVesselTypes.CylindricalHull:
                    Unit = 6;
                    break;
                // Wind farm type structures use same heading clauses as normal mooring calcs, matching row data here:
                case MooringVesselTypes.WindFarmOffshoreSteelSpar:
                case MooringVesselTypes.WindFarmOffshoreSteelSemiSub:
                    Unit = 7;
                    break;
            }
            switch (_adapter.SizeType)
            {
                case MooringSizeType.TypeOne:
                    Size = TabMooringSizeType.TypeOne;
                    break;
                case MooringSizeType.TypeTwo:
                    Size = TabMooringSizeType.TypeTwo;
                    break;
                case MooringSizeType.TypeThree:
                    Size = TabMooringSizeType.TypeThree;
                    break;
                case MooringSizeType.TypeFour:
                    Size = TabMooringSizeType.TypeFour;
                    break;
            }

            //Initial calculations calculate the required sizes based on the wave, wind and current.
            Unit += (int)Size;
            // The governing chain size in inches is the largest of the wave, wind and current
            // factors. Each is looked up in the column given by Unit, which is the vessel group (1
            // to 7) plus the size type (1 to 4). For example, a semi-sub (3) with TypeTwo (2)
            // reads column 5. Different group and size pairs can therefore share a column.
            double WaveFactor = this.TechnicalGlobalDatabase.GetItemFromTable<int>(DataItem.GlobalMooring_WaveFactor, WaveHeight, EnvironmentalLookupCol, QUnitID.Length_Metres, Unit, QUnitID.Length_Inches);
            WaveFactor = Math.Max(this.TechnicalGlobalDatabase.GetItemFromTable<int>(DataItem.GlobalMooring_WindSpeedFactor, WindSpeed, EnvironmentalLookupCol, QUnitID.Speed_Kilometres_per_hour, Unit, QUnitID.Length_Inches), WaveFactor);
            WaveFactor = Math.Max(this.TechnicalGlobalDatabase.GetItemFromTable<int>(DataItem.GlobalMooring_CurrentFactor, Current, EnvironmentalLookupCol, QUnitID.Speed_Kilometres_per_hour, Unit, QUnitID.Length_Inches), WaveFactor);

            Double chainLength_m = 0.0;
            Double wirePETLength_m = 0.0;

            switch (mooringType) {
                case MoorLine_Chain:
                    CalculateChainOnlyLengths(out chainLength_m, out wirePETLength_m);
                    break;
                case MoorLine_ChainWire:
                    CalculateChainAndWireLengths(out chainLength_m, out wirePETLength_m);
                    break;
                case MoorLine_ChainPoly:
                    CalculateChainAndRopeLengths(out chainLength_m, out wirePETLength_m);
                    break;
            }

            // The anchor count is read from the row for the vessel-type enum value and the column
            // chosen by the size type; this is not the summed Unit column used for the
            // environmental factors. The lookup-column sentinel is cast to TabMooringSizeType only
            // so that it fits the generic signature.
            int NoAnchors = (int)this.TechnicalGlobalDatabase.GetItemFromTable<TabMooringSizeType>(DataItem.GlobalMooring_NoOfAnchors, (int)_adapter.VesselType, (TabMooringSizeType)EnvironmentalLookupCol, Size);
            double refiledChainSize_inch;
            int refiledNoLines;

            // When both values are locked, they are taken as entered and are not checked against
            // the environmental load. Only the range clamp and the line-count floor below still
            // apply.
            if (_adapter.IsNoMoorLinesLocked && _adapter.IsSizeOfChainLocked) {
                //Both locked
                refiledChainSize_inch = _adapter.SizeOfChain.ToDouble(QUnitID.Length_Inches);
                refiledNoLines = _adapter.NumberOfLines.ToInt();

            }
            else if (_adapter.IsNoMoorLinesLocked) {
                //NoOfLines locked
                refiledNoLines = _adapter.NumberOfLines.ToInt();
                // With the line count fixed, the load of NoAnchors lines at WaveFactor is spread
                // over refiledNoLines, and the chain diameter scales with the square root of the
                // line ratio. The result is rounded up to the next half inch. For example,
                // WaveFactor 4, 8 anchors and 6 lines give 4*sqrt(8/6)=4.62, which rounds up to
                // 5.0.
                double refiledTempChain = WaveFactor * Math.Sqrt(NoAnchors / (double)refiledNoLines);
                refiledChainSize_inch = Maths.RoundUp(2 * refiledTempChain, 0) / 2.0;

            }
            else if (_adapter.IsSizeOfChainLocked) {
                //ChainSize locked
                refiledChainSize_inch = _adapter.SizeOfChain.ToDouble(QUnitID.Length_Inches);
                // With the chain size fixed, the line count scales with the square of WaveFactor
                // over the chain size and is rounded down. For example, 8 anchors, WaveFactor 4
                // and a 5 inch chain give 8*0.64=5.12, so 5 lines. A result below the minimum is
                // raised just after this.
                refiledNoLines = Maths.RoundDown(NoAnchors * Math.Pow(WaveFactor / refiledChainSize_inch, 2));
            }
            else {
                refiledChainSize_inch = WaveFactor;
                refiledNoLines = NoAnchors;
            }

            // The chain size is clamped to the 2.5 to 6.5 inch range of AllowableChainSizesInches.
            // This also applies to a locked size, which is written back clamped.
            if (refiledChainSize_inch < 2.5) {
                refiledChainSize_inch = 2.5;
            }
            else if (refiledChainSize_inch > 6.5) {
                refiledChainSize_inch = 6.5;
            }

            // Wind structures need at least 3 lines and all other vessels at least 4. The floor is
            // applied after the locked-value branches, so it can override a locked line count.
            int MinAllowableNoLines = IsWindStructure ? 3 : 4;
            if (refiledNoLines < MinAllowableNoLines) {
                refiledNoLines = MinAllowableNoLines;
            }


            double sizeOfWirePET;
            if (mooringType == MoorLine_ChainWire) {
                sizeOfWirePET = refiledChainSize_inch;
            } else {
                // For rope lines the rope diameter is 1.75 times the chain size, rounded to the
                // nearest half inch. For example, a 4 inch chain gives 7.0 and a 3.5 inch chain
                // gives 6.125, which rounds to 6.0. For chain-wire lines the wire is the same size
                // as the chain. For chain-only lines the value is still computed and stored.
                sizeOfWirePET = Maths.Round((1.75 * refiledChainSize_inch) * 2.0, 0) / 2.0;
            }

            // Calculate mooring weight

            double dMooringWeight_tonnes = 0;

            // Mooring rope component for calculating mooring weight
            double polyesterMooringLength_m = 0.0;
            double wireMooringLength_m = 0.0;
            // The totals are the per-line lengths times the line count, rounded up to whole
            // metres. For every type other than chain-wire the second length goes to rope, so a
            // chain-only line stores 0 rope here.
            double vChainMooringLength_m = Math.Ceiling(chainLength_m * refiledNoLines);
            if (mooringType == MoorLine_ChainWire) {
                wireMooringLength_m = Math.Ceiling(wirePETLength_m * refiledNoLines);
            } else {
                polyesterMooringLength_m = Math.Ceiling(wirePETLength_m * refiledNoLines);
            }

            // The outputs are written and then read back so that the mass below uses the values as
            // the adapter stores them. The final outputs are written again further down.
            _adapter.NumberOfLines.Parse(refiledNoLines);
            _adapter.MooringLine_ChainLength.Parse(vChainMooringLength_m, QUnitID.Length_Metres);
            _adapter.MooringLine_WireLength.Parse(wireMooringLength_m, QUnitID.Length_Metres);
            _adapter.MooringLine_RopeLength.Parse(polyesterMooringLength_m, QUnitID.Length_Metres);
            _adapter.SizeOfChain.Parse(refiledChainSize_inch, QUnitID.Length_Inches);

            // recalc everything
            vChainMooringLength_m = _adapter.MooringLine_ChainLength.ToDouble(QUnitID.Length_Metres);
            polyesterMooringLength_m = _adapter.MooringLine_RopeLength.ToDouble(QUnitID.Length_Metres);
            wireMooringLength_m = _adapter.MooringLine_WireLength.ToDouble(QUnitID.Length_Metres);

            double dLineWeight_tonnes = 0;

            // In a semi conversion, the quantities from ConversionCalc replace the lengths just
            // calculated. The existing chain's weight is added to the line weight, but not to the
            // mooring weight.
            if (this._bSemiConversion) {
                ConversionCalc conversionObj = new ConversionCalc(TechnicalGlobalDatabase, _adapter, this._bSemiConversion, this._nSemiGenerationType);
                vChainMooringLength_m = conversionObj.ChainQuantity_metres;
                wireMooringLength_m = conversionObj.WireQuantity_metres;
                polyesterMooringLength_m = conversionObj.PolyQuantity_metres;

                dLineWeight_tonnes = TechnicalGlobalDatabase.GetItem(DataItem.GlobalMaterial_LinearMassPerSize_Chain, QUnitID.Length_Metres) *
                                    Math.Pow(conversionObj.ExistingChainSize_inches, 2) * 0.001 * conversionObj.ExistingTotalChainLength_metres;
                if (mooringType == MoorLine_ChainWire) {
                    dLineWeight_tonnes += TechnicalGlobalDatabase.GetItem(DataItem.GlobalMaterial_LinearMassPerSize_Wire, QUnitID.Length_Metres)
                                         * Math.Pow(conversionObj.ExistingChainSize_inches, 2) * 0.001 * conversionObj.ExistingTotalWireLength_metres;
                }
            }

            double dSoilConditionType = this.TechnicalGlobalDatabase.GetItemFromTable<TabMooringSoilCondition>(DataItem.GlobalMooring_SoilConditionType, SoilCondition, (TabMooringSoilCondition)EnvironmentalLookupCol, TabMooringSoilCondition.Soft);
            Double dAnchorQuantity_klb;
            if (anchorType == AnchorType_SPA) {
                // The anchor quantity is in kilopounds. For a suction pile it is 20 per line at a
                // 2.5 inch chain, scaling with the square of the chain size, and the division by
                // 0.9071847 (the metric-to-short ton ratio) converts from tonnes. For example, 4
                // lines of 5 inch chain at soil factor 1 give 4*80/0.907=352.7. A drag anchor
                // grows linearly with size: 2.5*5+1.75=14.25 per line.
                dAnchorQuantity_klb = refiledNoLines * (20.0 * Math.Pow(refiledChainSize_inch / 2.5, 2)) * dSoilConditionType / 0.9071847;
            }
            else {
                dAnchorQuantity_klb = refiledNoLines * (2.5 * refiledChainSize_inch + 1.75) * dSoilConditionType;
            }
            
            // The linear mass per size from the table is multiplied by the diameter squared (or by
            // the rope diameter to the power 1.935) and by 0.001, which gives tonnes. For wire,
            // the chain diameter is used.
            double dMaterialMass_tonnes = TechnicalGlobalDatabase.GetItem(DataItem.GlobalMaterial_LinearMassPerSize_Chain, QUnitID.Length_Metres) *
                                    Math.Pow(refiledChainSize_inch, 2) * 0.001 * vChainMooringLength_m;
            if (mooringType == MoorLine_ChainWire) {
                dMaterialMass_tonnes += TechnicalGlobalDatabase.GetItem(DataItem.GlobalMaterial_LinearMassPerSize_Wire, QUnitID.Length_Metres) *
                                    Math.Pow(refiledChainSize_inch, 2) * 0.001 * wireMooringLength_m;
            } 
            else {
                dMaterialMass_tonnes += TechnicalGlobalDatabase.GetItem(DataItem.GlobalMaterial_LinearMassPerSize_PET, QUnitID.Length_Metres) *
                                    Math.Pow(sizeOfWirePET, 1.935) * 0.001 * polyesterMooringLength_m;
            }

            dMooringWeight_tonnes = dMaterialMass_tonnes;
            dLineWeight_tonnes += dMaterialMass_tonnes;

            // return the calculated values
            _adapter.AnchorQuantity.Parse(dAnchorQuantity_klb, QUnitID.Mass_Kilopounds);
            _adapter.SizeOfChain.Parse(refiledChainSize_inch, QUnitID.Length_Inches);
            _adapter.SizeOfWirePET.Parse(sizeOfWirePET, QUnitID.Length_Inches);
            _adapter.NumberOfLines.Parse(refiledNoLines);

            SetMooringLineLengthOutputValues(vChainMooringLength_m, polyesterMooringLength_m, wireMooringLength_m);


            if (mooringType == MoorLine_Chain) {
                _adapter.MooringTermination.Parse(0, QUnitID.Dimensionless_Dimensionless);
            } else {
                double mooringTermination = 0.0;
                // Each line with a non-zero wire or rope section gets two terminations. Chain-only
                // lines get none.
                if ((mooringType == MoorLine_ChainPoly && polyesterMooringLength_m > 0.0) || (mooringType == MoorLine_ChainWire && wireMooringLength_m > 0.0)) {
                    mooringTermination = refiledNoLines * 2;
                }
                _adapter.MooringTermination.Parse(mooringTermination, QUnitID.Dimensionless_Dimensionless);
            }

            _adapter.MooringWeight_tonnes = dMooringWeight_tonnes;
            _adapter.LineWeight_tonnes = dLineWeight_tonnes;

        }


        private void SetMooringLineLengthOutputValues(double chainLength_m, double polyesterLength_m, double wireLength_m) {
            _adapter.MooringLine_ChainLength.Parse(chainLength_m, QUnitID.Length_Metres);
            // Only the length field for the active line type keeps a value. The others are reset
            // to null, so that stale lengths are not shown.
            string MoorType = _adapter.MooringType.ToString().ToUpper();
            if (MoorType == MoorLine_Chain.ToUpper()) {
                _adapter.MooringLine_RopeLength.ResetToNull();
                _adapter.MooringLine_WireLength.ResetToNull();
            }
            else if (MoorType == MoorLine_ChainPoly.ToUpper()) {
                _adapter.MooringLine_RopeLength.Parse(polyesterLength_m, QUnitID.Length_Metres);
                _adapter.MooringLine_WireLength.ResetToNull();
            } 
            else if (MoorType == MoorLine_ChainWire.ToUpper()) {
                _adapter.MooringLine_RopeLength.ResetToNull();
                _adapter.MooringLine_WireLength.Parse(wireLength_m, QUnitID.Length_Metres);
            }
        }

        private void HandleLegacyMooringType() {
            // The old rope name is rewritten with ForceParse, so a locked stored value is also
            // converted.
            if (_adapter.MooringType.IsNull == false && _adapter.MooringType.ToString().ToUpper() == MoorLine_ChainPolyLegacy.ToUpper()) {
                _adapter.MooringType.ForceParse(MoorLine_ChainPoly);
            }
        }

        private void HandleLegacyChainSize() {
            QValue chainSizeValue = _adapter.SizeOfChain;
            // A locked chain size below the minimum of 2.5 inches is raised to it, so that it
            // stays within the allowable sizes.
            if (chainSizeValue.IsLocked && chainSizeValue.ToDouble(QUnitID.Length_Inches) < 2.5) {
                chainSizeValue.ForceParse(2.5, QUnitID.Length_Inches);
            }
        }
        #endregion Implementation of IQTechnicalEngine
        #endregion Methods
    }
}
