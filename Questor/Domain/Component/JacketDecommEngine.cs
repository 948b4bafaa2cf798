/*
 * Builds the decommissioning figures for a jacket in two passes. TechnicalEngineCalculate runs
 * first: it derives jacket height, frames, weights, marine growth and lifts from the jacket's own
 * properties and technical data, and writes them into the decommissioning property set.
 * CostEngineCalculate then walks the cost tree that the constructor builds through
 * ResetQCostValues. For each priced line item it takes a quantity and a unit rate, or a percentage
 * of another item, mostly from the stored values, so the technical pass has to run before the cost
 * pass. Both passes branch on the removal option (CutAndLift or Float), and some steps also branch
 * on the disposal option (Scrap or Dump).
 */
using System;
using System.Linq;
using System.Text;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Core;
namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// CALCULATION MODEULE FOR JACKET DECOMMSSIONING
    /// </summary>
    internal class JacketDecommEngine
    {
        /// <summary>
        /// Decommissioning property set, reached by viewing the jacket as IQDecommTechnicalEngine.
        /// Every derived value (frames, lifts, weights, options) is written here and read back by
        /// the cost methods.
        /// </summary>
        private QProperties _dcQPropTE;
        /// <summary>
        /// Jacket property set, reached by viewing the same jacket as IQTechnicalEngine. It
        /// supplies the inputs: type, water depth, conductor, riser and tube counts, and disposal
        /// distance.
        /// </summary>
        private QProperties _qPropTE;
        /// <summary>
        /// Owning jacket. It supplies cost-sheet values, the technical and cost databases, the
        /// warning channel and the root of the decommissioning cost tree.
        /// </summary>
        private Jacket _Jacket;
        /// <summary>
        /// Both property fields come from the same jacket object cast to two interfaces, so the
        /// jacket must implement IQDecommTechnicalEngine and IQTechnicalEngine.
        /// </summary>
        internal JacketDecommEngine(Jacket jacket)
        {
            this._Jacket = jacket;
            this._dcQPropTE = (jacket as IQDecommTechnicalEngine).Properties;
            this._qPropTE = (jacket as IQTechnicalEngine).Properties;
            // Builds the cost tree and stores it on the jacket at construction, so
            // CostEngineCalculate always finds a RootCostValue to walk.
            ResetQCostValues();
        }

        /// <summary>
        /// The order of the steps matters, because later steps read what earlier ones write.
        /// RemovalOption is set before SetDisposalOption and CalculateLifts branch on it.
        /// JacketType and JacketHeight come before CalculateNumberOfFrames, which reads both. The
        /// material weights come before CalculateMarineGrowth, and marine growth comes before
        /// CalculateLifts, whose total weight includes it.
        /// </summary>
        internal void TechnicalEngineCalculate()
        {
            // Uses Parse rather than ForceParse, which by the convention in SetDisposalOption
            // keeps a user's earlier choice. CutAndLift is therefore only the starting value.
            _dcQPropTE["RemovalOption"].Parse((int)Jacket.JacketDecommRemoval.CutAndLift);
            SetDisposalOption();
            // The leg count in CalculateNumberOfLegs is taken from this copied type, so it has to
            // be in place before frames are calculated.
            _dcQPropTE["JacketType"].Assign(_qPropTE["Type"]);
            CalculateJacketHeight();
            CalculateNumberOfFrames();
            // Each of these five copies throws if the named cost-sheet item is missing, except
            // InstallAidMat on a braced monotower, which GetCostQuantity turns into zero.
            CopyQuantityFromCostSheet("JacketMat", "JacketSteelWeight");
            CopyQuantityFromCostSheet("PilesMat", "Piles");
            CopyQuantityFromCostSheet("ConductorsMat", "Conductors");
            CopyQuantityFromCostSheet("AnodesMat", "Anodes");
            CopyQuantityFromCostSheet("InstallAidMat", "InstallAids");
            // Marine growth is a percentage of the five weights just copied, so it cannot move
            // above these lines.
            CalculateMarineGrowth();
            _dcQPropTE["NumberConductors"].Assign(_qPropTE["Conductors"]);
            _dcQPropTE["NumberRisers"].Assign(_qPropTE["Risers"]);
            _dcQPropTE["NumberTubes"].Assign(_qPropTE["Tubes"]);
            // Needs NumberFrames and all six weight values in place, because CutAndLift goes on to
            // divide the total weight between frames.
            CalculateLifts();
            // Runs last so that it compares the final JacketSteelWeight against water depth.
            FloatOptionWarning();
        }

        /// <summary>
        /// METHOD: CopyQuantityFromCostSheet
        /// Copies quantity from the Questor cost sheet under the name ComponentCostSheetID to the decommissioning engine's 
        /// qsheet value with id DecommQValueId. If the requested cost sheet quantity does not exist, raise an exception.
        /// </summary>
        /// <param name="ComponentCostSheetId"></param>
        /// <param name="DecommQValueId"></param>
        private void CopyQuantityFromCostSheet(string ComponentCostSheetId, string DecommQValueId)
        {
            QUnitID qunitId;
            QUnitCategoryID qunitCategoryId;
            double quantity = GetCostQuantity(ComponentCostSheetId, out qunitId, out qunitCategoryId);
            _dcQPropTE[DecommQValueId].Parse(quantity, qunitId);
        }

        /// <summary>
        /// Returns the quantity and, through the out parameters, the unit and unit category of a
        /// jacket cost-sheet item. The caller stores the quantity in the same unit it was found in.
        /// </summary>
        private double GetCostQuantity(string ComponentCostSheetId, out QUnitID qunitId, out QUnitCategoryID qunitCategoryId)
        {
            double quantity = 0.0;
            // A null result means the jacket has no cost item under this id.
            QCostValue qCostValue = _Jacket.GetCostValue(ComponentCostSheetId);
            if (qCostValue != null)
            {
                quantity = (double)qCostValue.Quantity;
                qunitId = qCostValue.QuantityUnit.ID;
                qunitCategoryId = qCostValue.QuantityUnitCategoryID;
            }
            else if (ComponentCostSheetId == "InstallAidMat" && _Jacket.SpecificJacketType == SpecificType.BracedMonotower)
            {
                // A braced monotower has no install-aid item. The code borrows the unit from
                // AnodesMat so the stored value has a proper mass unit, and sets the quantity to
                // zero.
                qCostValue = _Jacket.GetCostValue("AnodesMat");
                quantity = 0.0;
                qunitId = qCostValue.QuantityUnit.ID;
                qunitCategoryId = qCostValue.QuantityUnitCategoryID;
            }
            else
            {
                // Any other missing item stops the whole technical calculation with this
                // exception.
                throw new System.ArgumentOutOfRangeException("ComponentCostSheetId", ComponentCostSheetId, "Unknown cost sheet item requested in DecommEngineJacket.GetCostQuantity.");
            }
            return quantity;
        }

        private void FloatOptionWarning()
        {
            // Only the Float option has depth and weight limits, so CutAndLift produces no
            // warning.
            if (_dcQPropTE["RemovalOption"].ToInt() == (int)Jacket.JacketDecommRemoval.Float)
            {
                QValue waterDepth = _qPropTE["WaterDepth"];
                QValue jacketSteelWeight = _dcQPropTE["JacketSteelWeight"];
                waterDepth.ToDouble(RalnoTo.Questor.Core.QUnitID.Length_Metres);
                jacketSteelWeight.ToDouble(RalnoTo.Questor.Core.QUnitID.Mass_Tonnes);
                double maxFloatWaterDepthM = 125;
                double maxFloatJacketWeightTe = 3500;
                // Reads each value in its own stored unit, so no conversion is applied to the
                // user's figures.
                double waterDepth_double = waterDepth.ToDouble(waterDepth.QUnit.ID);
                double jacketSteelWeight_double = jacketSteelWeight.ToDouble(jacketSteelWeight.QUnit.ID);
                double maxFloatWaterDepth = CoreUnitDatabase.Convert(waterDepth.QUnitCategory.ID, Core.QUnitID.Length_Metres, waterDepth.QUnit.ID, maxFloatWaterDepthM);
                double maxFloatJacketWeight = CoreUnitDatabase.Convert(jacketSteelWeight.QUnitCategory.ID, Core.QUnitID.Mass_Tonnes, jacketSteelWeight.QUnit.ID, maxFloatJacketWeightTe);
                // Rounding to three significant figures makes the number in the message readable.
                // The comparison also uses this rounded limit, not the exact one.
                maxFloatWaterDepth = Maths.Round(maxFloatWaterDepth, new QPrecision(QPrecisionType.SignificantFigures, 3));
                maxFloatJacketWeight = Maths.Round(maxFloatJacketWeight, new QPrecision(QPrecisionType.SignificantFigures, 3));
                // Either limit being exceeded is enough to raise the warning. The calculation
                // itself still goes ahead with Float.
                if (waterDepth_double > maxFloatWaterDepth || jacketSteelWeight_double > maxFloatJacketWeight)
                {
                    string waterDepthUnit = _qPropTE["WaterDepth"].QUnit.Abbr;
                    string jacketSteelWeightUnit = _dcQPropTE["JacketSteelWeight"].QUnit.Abbr;
                    string msg = string.Format("Float option for decommissioning is only valid for up to {0} {1} water depth and {2} {3} jacket weight.", maxFloatWaterDepth, waterDepthUnit, maxFloatJacketWeight, jacketSteelWeightUnit);
                    _Jacket.RaiseMessage(new QMessageEventArgs(QMessageType.Warning, msg));
                }
            }
        }
        /// <summary>
        /// METHOD: SetDisposalOption
        /// Sets the disposal option to Scrap for both cut and lift and float.
        /// Uses ForceParse for cut and lift so that any user modification of the disposal option is overwritten.
        /// Uses Parse for float so that any user modification of the disposal option is retained.
        /// </summary>
        private void SetDisposalOption()
        {
            // The removal option was set just before this call, so the cast always reads the
            // current choice.
            Jacket.JacketDecommRemoval decommRemovalOption = (Jacket.JacketDecommRemoval)_dcQPropTE["RemovalOption"].ToInt();
            if (decommRemovalOption == Jacket.JacketDecommRemoval.CutAndLift)
            {
                _dcQPropTE["DisposalOption"].ForceParse((int)Jacket.JacketDecommDisposal.Scrap);
            }
            else if (decommRemovalOption == Jacket.JacketDecommRemoval.Float)
            {
                _dcQPropTE["DisposalOption"].Parse((int)Jacket.JacketDecommDisposal.Scrap);
            }
            // The distance is stored in nautical miles because SailAndReturnDays reads it back in that unit.
            double distanceToDisposal_nmi = _qPropTE.Items("DistanceToDisposal").ToDouble(QUnitID.Length_Nautical_mile);
            _dcQPropTE["DisposalDistance"].Parse(distanceToDisposal_nmi, QUnitID.Length_Nautical_mile);
        }

        /// <summary>
        /// METHOD: CalculateJacketHeight
        /// Calculates the jacket height from the water depth and the deck height.
        /// </summary>
        private void CalculateJacketHeight()
        {
            // Jacket height is water depth plus the deck height from the technical database, both
            // in metres. For example, 90 m of water and a 20 m deck height give 110 m.
            double waterDepth = _qPropTE["WaterDepth"].ToDouble(QUnitID.Length_Metres);
            double deckHeight = _Jacket.TechnicalDatabase.GetItem(TechnicalDataID.J5Reqd_DeckHeight, Core.QUnitID.Length_Metres);
            double topProfile = waterDepth + deckHeight;
            _dcQPropTE["JacketHeight"].Parse(topProfile, QUnitID.Length_Metres);
        }
        /// <summary>
        /// METHOD: CalculateNumberOfFrames
        /// Calculates the number of frames.
        /// According to the Excel model:
        ///If jacket has 1 leg then there is 1 frame. 
        ///if jacket has >1 legs, then:
        ///  number of frames = roundup (
        ///          [jacket height in metres]x 0.038 - 0.23
        ///                ), to enable rigging setup.
        ///  Number of frames must be rounded up to next even number.
        /// </summary>
        private void CalculateNumberOfFrames()
        {
            int NumberOfFrames = 0;
            // Single-leg types (GuyedCaisson, BracedMonotower) always get one frame. Any type not
            // listed in CalculateNumberOfLegs gives 0 legs and takes the multi-leg branch.
            if (CalculateNumberOfLegs() == 1)
            {
                NumberOfFrames = 1;
            }
            else
            {
                // Height is read back in metres because the 0.038 and 0.23 coefficients are per
                // metre.
                double jacketHeight = _dcQPropTE["JacketHeight"].ToDouble(QUnitID.Length_Metres);
                NumberOfFrames = Maths.RoundUp((jacketHeight * 0.038) - 0.23);
                // An odd count is raised by one to the next even number. A multi-leg jacket always
                // stores an even frame count.
                if (NumberOfFrames % 2 != 0)
                {
                    NumberOfFrames++;
                }
            }
            _dcQPropTE["NumberFrames"].Parse(NumberOfFrames, QUnitID.Dimensionless_Dimensionless);
        }

        /// <summary>
        /// METHOD: CalculateMarineGrowth
        /// Calculates the weight of marine growth attached to the jacket using an appropriate factor according to the Excel model.
        /// </summary>
        private void CalculateMarineGrowth()
        {
            // The factor is read as a plain number and divided by 100, so it is a percentage. For
            // example, 5 on 2,000 te gives 100 te of growth.
            double marineGrowthFactor = _Jacket.TechnicalDatabase.GetItem(TechnicalDataID.J5MGWeight, Core.QUnitID.Dimensionless_Dimensionless);
            // The base excludes marine growth. The total weight used later adds this growth on
            // top.
            double marineGrowth = CalculateTotalWeightWithoutMarineGrowthTe(QUnitID.Mass_Tonnes) * marineGrowthFactor / 100;
            marineGrowth = Maths.Round(marineGrowth);   // Round to integers as per specifications in Excel model.
            _dcQPropTE["MarineGrowth"].Parse(marineGrowth, QUnitID.Mass_Tonnes);
        }

        /// <summary>
        /// METHOD: CalculateLifts
        /// Calculates the lift range and lift maximum according to the jacket field water depth.  
        /// NOTE: The Excel model defaults to Float. This caused an exception because the CalculateLifts() method was called in
        /// TechnicalEngineCalculate() even though the removal option was set to Float. Consequently, if Questor was exited 
        /// without the user had changing the value of the removal option, an exception occurred. 
        /// </summary>
        private void CalculateLifts()
        {
            // FieldWaterDepth is the threshold here. A jacket in water no deeper than it gets the
            // larger lift range.
            double fieldWaterDepth = _qPropTE.Items("FieldWaterDepth").ToDouble(Core.QUnitID.Length_Metres);
            Jacket.JacketDecommRemoval decommRemovalOption = (Jacket.JacketDecommRemoval)_dcQPropTE["RemovalOption"].ToInt();
            if (decommRemovalOption == Jacket.JacketDecommRemoval.CutAndLift)
            {
                // CutAndLift sets the range to 1500 when the jacket's depth is within the field
                // depth, otherwise 1000.
                if (_qPropTE["WaterDepth"].ToDouble(Core.QUnitID.Length_Metres) <= fieldWaterDepth)
                {
                    _dcQPropTE["LiftRange"].Parse(1500, Core.QUnitID.Dimensionless_Dimensionless);
                }
                else
                {
                    _dcQPropTE["LiftRange"].Parse(1000, Core.QUnitID.Dimensionless_Dimensionless);
                }
                // The maximum lift is the lift range, stored in tonnes. CalculateNumberOfLifts
                // divides frame weight by it.
                _dcQPropTE["LiftMaximum"].Parse((double)_dcQPropTE["LiftRange"].ToInt(), Core.QUnitID.Mass_Tonnes);
                CalculateNumberOfLifts();
            }
            else if (decommRemovalOption == Jacket.JacketDecommRemoval.Float)
            {
                // Float uses smaller ranges, 375 or 265, by the same depth test. The range is kept
                // because Calculate_DC_CraneSpread_Rate uses it as the table key.
                if (_qPropTE["WaterDepth"].ToDouble(Core.QUnitID.Length_Metres) <= fieldWaterDepth)
                {
                    _dcQPropTE["LiftRange"].Parse(375, Core.QUnitID.Dimensionless_Dimensionless);
                }
                else
                {
                    _dcQPropTE["LiftRange"].Parse(265, Core.QUnitID.Dimensionless_Dimensionless);
                }
                // Float has no per-lift maximum or lift count, so both are cleared rather than
                // left over from an earlier CutAndLift run.
                _dcQPropTE["LiftMaximum"].ResetToNull();
                _dcQPropTE["NumberLifts"].ResetToNull();
            }
            else
            {
                // Any option other than CutAndLift or Float clears all three lift values.
                _dcQPropTE["LiftRange"].ResetToNull();
                _dcQPropTE["LiftMaximum"].ResetToNull();
                _dcQPropTE["NumberLifts"].ResetToNull();
            }
        }

        /// <summary>
        /// METHOD: CalculateNumberOfLifts
        /// Calculates the number of lifts.
        /// </summary>
        private void CalculateNumberOfLifts()
        {
            int NumberOfLifts = 0;
            // The total includes marine growth, so CalculateMarineGrowth must have run first.
            double totalWeight = CalculateTotalWeightTe();
            int numberOfFrames = _dcQPropTE["NumberFrames"].ToInt();
            // Weight is spread evenly over the frames stored by CalculateNumberOfFrames.
            double WeightPerFrame = totalWeight / numberOfFrames;
            double maxLift = _dcQPropTE["LiftMaximum"].ToDouble(Core.QUnitID.Mass_Tonnes);
            // If one lift carries a whole frame, there is one lift per frame. For example, 6,000
            // te over 6 frames is 1,000 te, which is within 1,500, so 6 lifts.
            if (WeightPerFrame <= maxLift)
            {
                NumberOfLifts = numberOfFrames;
            }
            else
            {
                // Otherwise each frame is split into equal lifts, rounded up. For example, 1,000
                // te per frame with an 800 te maximum gives 1.25, rounded up to 2, times 6 frames
                // = 12 lifts.
                NumberOfLifts = Maths.RoundUp(WeightPerFrame / maxLift) * numberOfFrames;
            }
            _dcQPropTE["NumberLifts"].Parse(NumberOfLifts, Core.QUnitID.Dimensionless_Dimensionless);
        }
        /// <summary>
        /// METHOD: CalculateTotalWeightTe
        /// Calculates the total weight
        /// </summary>
        /// <returns></returns>
        private double CalculateTotalWeightTe()
        {
            // Total weight is steel, the share of piles counted by J5PilesAbovePercent,
            // conductors, anodes, install aids and marine growth, all in tonnes.
            double jacketSteelWeight = _dcQPropTE["JacketSteelWeight"].ToDouble(Core.QUnitID.Mass_Tonnes);
            double piles = _dcQPropTE["Piles"].ToDouble(Core.QUnitID.Mass_Tonnes);
            // The percentage scales the pile weight. For example, 400 te of piles at 25 gives 100
            // te.
            double pilesPercent = _Jacket.TechnicalDatabase.GetItem(TechnicalDataID.J5PilesAbovePercent, Core.QUnitID.Dimensionless_Dimensionless);
            piles *= pilesPercent / 100;
            double conductors = _dcQPropTE["Conductors"].ToDouble(Core.QUnitID.Mass_Tonnes);
            double anodes = _dcQPropTE["Anodes"].ToDouble(Core.QUnitID.Mass_Tonnes);
            double installAids = _dcQPropTE["InstallAids"].ToDouble(Core.QUnitID.Mass_Tonnes);
            double marineGrowth = _dcQPropTE["MarineGrowth"].ToDouble(Core.QUnitID.Mass_Tonnes);
            double totalWeight = jacketSteelWeight + piles + conductors + anodes + installAids + marineGrowth;
            return totalWeight;
        }

        /// <summary>
        /// METHOD: CalculateTotalWieightWithoutMarineGrowthTe
        /// </summary>
        /// <returns></returns>
        private double CalculateTotalWeightWithoutMarineGrowthTe(QUnitID weightUnitId)
        {
            // Sums the same items as CalculateTotalWeightTe except marine growth, always in
            // tonnes. This is the base the growth percentage is applied to.
            double jacketSteelWeight = _dcQPropTE["JacketSteelWeight"].ToDouble(Core.QUnitID.Mass_Tonnes);
            double piles = _dcQPropTE["Piles"].ToDouble(Core.QUnitID.Mass_Tonnes);
            double pilesPercent = _Jacket.TechnicalDatabase.GetItem(TechnicalDataID.J5PilesAbovePercent, Core.QUnitID.Dimensionless_Dimensionless);
            piles *= pilesPercent / 100;
            double conductors = _dcQPropTE["Conductors"].ToDouble(Core.QUnitID.Mass_Tonnes);
            double anodes = _dcQPropTE["Anodes"].ToDouble(Core.QUnitID.Mass_Tonnes);
            double installAids = _dcQPropTE["InstallAids"].ToDouble(Core.QUnitID.Mass_Tonnes);
            double totalWeightNoMarineGrowth = jacketSteelWeight + piles + conductors + anodes + installAids;
            return totalWeightNoMarineGrowth;
        }
        private bool IsSupportVesselDsv
        {
            get
            {
                // Depths of 100 m or less count as DSV. This test picks the vessel label, the
                // support duration item and the day rate.
                return _qPropTE["WaterDepth"].ToDouble(Core.QUnitID.Length_Metres) <= 100;
            }
        }

        /// <summary>
        /// Resets the qcostvalues stored in the engine. THis is called by the constructor
        /// </summary>
        private void ResetQCostValues()
        {
            // Builds a fresh cost tree. The names given to line items are the keys that
            // GetQuantity, GetUnitRate and GetPercentage switch on, and an unmatched name throws
            // when costed.
            QCostValue qRootCostValue = new QCostValue();

            QCostValue qMaterials = new QCostValue();
            QCostValue qFabrication = new QCostValue();
            QCostValue qDecommissioning = new QCostValue();

            // The root is handed to the jacket at once. Every later lookup goes through the
            // jacket's RootCostValue, not a local reference.
            qRootCostValue.Init("TotalCost", "TOTAL COST", QCostValue.QCostValueType.GroupTotal);
            ((IQDecommCostEngine)_Jacket).RootCostValue = qRootCostValue;


            // Material quantities are calculated directly. The fabrication items below reuse them
            // through GetQuantityFromCostSheet.
            qMaterials = qRootCostValue.AddLineItem("Materials", "Materials", QCostValue.QCostValueType.GroupTotal);

            QCostValue subTotalMaterials = qMaterials.AddLineItem("MA_SubTotal", "Sub-total", QCostValue.QCostValueType.GroupTotal);
            subTotalMaterials.AddLineItem("MA_PadEyes", "Padeyes", QCostValue.QCostValueType.UnitRateQuantity, Core.QUnitCategoryID.MassLarge);
            subTotalMaterials.AddLineItem("MA_FlotationTanks", "Flotation tanks", QCostValue.QCostValueType.UnitRateQuantity, Core.QUnitCategoryID.MassLarge);
            subTotalMaterials.AddLineItem("MA_Ballast", "Ballast system", QCostValue.QCostValueType.UnitRateQuantity, Core.QUnitCategoryID.Dimensionless);
            subTotalMaterials.AddLineItem("MA_Seafastenings", "Seafastenings", QCostValue.QCostValueType.UnitRateQuantity, Core.QUnitCategoryID.MassLarge);
            subTotalMaterials.AddLineItem("MA_AccessBracings", "Access platform / temporary bracing", QCostValue.QCostValueType.UnitRateQuantity, Core.QUnitCategoryID.MassLarge);

            // Freight is a percentage of the materials sub-total. It is found through the parent,
            // because MA_SubTotal is not a direct child of the root.
            QCostValue percentageOfMaterials = qMaterials.AddLineItem("MA_Freight", "Freight", QCostValue.QCostValueType.Percent);
            percentageOfMaterials.PercentageOf = "MA_SubTotal";


            qFabrication = qRootCostValue.AddLineItem("Fabrication", "Fabrication", QCostValue.QCostValueType.GroupTotal);

            QCostValue subTotalFabrication = qFabrication.AddLineItem("FA_SubTotal", "Sub-total", QCostValue.QCostValueType.GroupTotal);
            subTotalFabrication.AddLineItem("FA_PadEyes", "Padeyes", QCostValue.QCostValueType.UnitRateQuantity, Core.QUnitCategoryID.MassLarge);
            subTotalFabrication.AddLineItem("FA_FlotationTanks", "Flotation tanks", QCostValue.QCostValueType.UnitRateQuantity, Core.QUnitCategoryID.MassLarge);
            subTotalFabrication.AddLineItem("FA_Seafastenings", "Seafastenings", QCostValue.QCostValueType.UnitRateQuantity, Core.QUnitCategoryID.MassLarge);
            subTotalFabrication.AddLineItem("FA_AccessBracings", "Access platform / temporary bracing", QCostValue.QCostValueType.UnitRateQuantity, Core.QUnitCategoryID.MassLarge);

            QCostValue percentageOfFabrication = qFabrication.AddLineItem("FA_Freight", "Loadout & seafasten", QCostValue.QCostValueType.Percent);
            percentageOfFabrication.PercentageOf = "FA_SubTotal";

            // Each decommissioning item is priced as days multiplied by a day rate.
            qDecommissioning = qRootCostValue.AddLineItem("Decommissioning / removal", "Decommissioning / removal", QCostValue.QCostValueType.GroupTotal);

            qDecommissioning.AddLineItem("DC_CuttingSpread", "Cutting spread", QCostValue.QCostValueType.UnitRateQuantity, Core.QUnitCategoryID.DurationDays);
            qDecommissioning.AddLineItem("DC_CraneSpread", "Crane spread", QCostValue.QCostValueType.UnitRateQuantity, Core.QUnitCategoryID.DurationDays);
            // Left without a display name. SetSupportVesselDisplayName fills it in as DSV or CSV
            // at cost time.
            qDecommissioning.AddLineItem("DC_MultiServiceDSV", string.Empty, QCostValue.QCostValueType.UnitRateQuantity, Core.QUnitCategoryID.DurationDays);
            qDecommissioning.AddLineItem("DC_TransportSpread", "Transportation spread", QCostValue.QCostValueType.UnitRateQuantity, Core.QUnitCategoryID.DurationDays);
            qDecommissioning.AddLineItem("DC_LandingDumping", "Landing / dumping", QCostValue.QCostValueType.UnitRateQuantity, Core.QUnitCategoryID.DurationDays);

            QCostValue qEngineering = qRootCostValue.AddLineItem("DesignProjMan", "Design & project management", QCostValue.QCostValueType.GroupTotal);

            qEngineering.AddLineItem("Design", "Design", QCostValue.QCostValueType.UnitRateQuantity, Core.QUnitCategoryID.Dimensionless);
            qEngineering.AddLineItem("ProjMan", "Project management", QCostValue.QCostValueType.UnitRateQuantity, Core.QUnitCategoryID.Dimensionless);

            // An invisible running total that insurance and certification are factored against. It
            // is a direct child of the root, so the root-level lookup in CostLineItem finds it.
            qRootCostValue.AddLineItem("TotalExcludingIcCg", string.Empty, QCostValue.QCostValueType.CostOnlyInvisible);

            // Both insurance and certification point at TotalExcludingIcCg. Renaming that item
            // means updating both PercentageOf values.
            QCostValue insuranceAndCertification = qRootCostValue.AddLineItem("InsCert", "Insurance & certification", QCostValue.QCostValueType.GroupTotal);

            QCostValue percentageOfIC_Certification = insuranceAndCertification.AddLineItem("IC_Certification", "Certification", QCostValue.QCostValueType.Percent);
            percentageOfIC_Certification.PercentageOf = "TotalExcludingIcCg";

            QCostValue percentageOfIC_Insurance = insuranceAndCertification.AddLineItem("IC_Insurance", "Insurance", QCostValue.QCostValueType.Percent);
            percentageOfIC_Insurance.PercentageOf = "TotalExcludingIcCg";

            // A second invisible total, placed after insurance and certification. Contingency is
            // taken against it.
            qRootCostValue.AddLineItem("TotalExcludingCg", string.Empty, QCostValue.QCostValueType.CostOnlyInvisible);

            QCostValue contingencyTotal = qRootCostValue.AddLineItem("ContingTot", "Contingency", QCostValue.QCostValueType.GroupTotal);
            QCostValue percentageOfCG_Contingency = contingencyTotal.AddLineItem("CG_Contingency", "Contingency", QCostValue.QCostValueType.Percent);
            percentageOfCG_Contingency.PercentageOf = "TotalExcludingCg";

            // Scrap is priced per tonne of recovered material. Calculate_SC_Scrap gives zero
            // tonnes when the disposal option is Dump.
            QCostValue Scrap = qRootCostValue.AddLineItem("Scrap", "Scrap", QCostValue.QCostValueType.GroupTotal);

            Scrap.AddLineItem("SC_Scrap", "Scrap", QCostValue.QCostValueType.UnitRateQuantity, Core.QUnitCategoryID.MassLarge);
        }

        /// <summary>
        /// Calculates the cost values
        /// </summary>
        internal void CostEngineCalculate()
        {
            // Quantities and rates read values written by TechnicalEngineCalculate, such as
            // NumberLifts and LiftMaximum, so this depends on that pass having run.
            QCostValue qRootCostValue = ((IQDecommCostEngine)_Jacket).RootCostValue;
            // The label is set before costing because it depends on water depth, which can change
            // between runs.
            SetSupportVesselDisplayName(qRootCostValue);
            // Each top-level item is costed with the root as its parent. Group totals recurse from
            // there.
            foreach (QCostValue qcvalChild in qRootCostValue.LineItems.Values)
            {
                CostLineItem(qcvalChild, qRootCostValue);
            }
        }
        private void SetSupportVesselDisplayName(QCostValue rootCostValue)
        {
            // Searches the whole tree by name. A null result simply leaves the label unset.
            QCostValue vesselCostValue = rootCostValue.ReturnQCostValue("DC_MultiServiceDSV");
            if (vesselCostValue != null)
            {
                string svType = IsSupportVesselDsv ? "DSV" : "CSV";
                vesselCostValue.DisplayName = "Support vessel" + " (" + svType + ")";
            }
        }
        /// <summary>
        /// Calculates the qcost values of individuals line item tyes
        ///  if qcostvaluetype is additive then call this method recursively
        ///  if qcostvaluetype is multiplicative then call other calculate methods to get unit rate and quantity
        ///  if qcostvaluetype is percentage then call other calculate methods to get unitrate and quantity
        ///  if qcostvaluetype is costonly then call the otger calculate methods to get unrate and quanity
        /// </summary>
        /// <param name="qcvalChild"> qcost value to by costed</param>
        /// <param name="qcvalParent">the parent of the cost value</param>
        private void CostLineItem(QCostValue qcvalChild, QCostValue qcvalParent)
        {
            string name = qcvalChild.Name;
            QCostValue qRootCostValue = ((IQDecommCostEngine)_Jacket).RootCostValue; // Get the root node of the cost sheet
            QCostValue qcvRetrieved;
            // Costs one node according to its type. Group totals only recurse and set no value of
            // their own here.
            switch (qcvalChild.Type)
            {
                case QCostValue.QCostValueType.GroupTotal:
                    foreach (QCostValue qcostvalue in qcvalChild.LineItems.Values)
                    {
                        // Recursive loop till we encounter either
                        // Additive (section with no children )
                        // or multiplicative (costed sections)
                        CostLineItem(qcostvalue, qcvalChild);
                    }
                    break;
                // Quantity and rate are both requested in the line item's own unit, so their
                // product is a cost whatever unit is chosen.
                case QCostValue.QCostValueType.UnitRateQuantity:
                    //Costed sections we need total, unitprice and rate
                    qcvalChild.Quantity = GetQuantity(name, qcvalChild.QuantityUnit.ID);
                    qcvalChild.UnitRate = GetUnitRate(name, qcvalChild.QuantityUnit.ID);
                    // For example, 24 te of padeyes at a rate of 5,000 per tonne gives 120,000.
                    qcvalChild.CostValue = qcvalChild.Quantity * (qcvalChild.UnitRate);
                    break;
                case QCostValue.QCostValueType.Percent:
                    qcvalChild.Percentage = GetPercentage(name);
                    // this is percentaged sections, we need percentage from excel and percentageOf which is cost to factor against.
                    qcvRetrieved = null;
                    // Looks among the root's children first. This finds TotalExcludingIcCg and
                    // TotalExcludingCg.
                    qcvRetrieved = (QCostValue)qRootCostValue.LineItems[qcvalChild.PercentageOf.ToString()];
                    if (qcvRetrieved == null)
                    {
                        // Check for cost value under the subordinate cost
                        qcvRetrieved = (QCostValue)qcvalParent.LineItems[qcvalChild.PercentageOf.ToString()];
                    }
                    // When neither the root nor the parent holds the referenced name, costing
                    // stops with an exception.
                    if (qcvRetrieved != null)
                    {
                        // Percentage 5 against an MA_SubTotal of 200,000 gives 10,000 before
                        // rounding.
                        qcvalChild.CostValue = Maths.Round(qcvalChild.Percentage / 100 * ((double)qcvRetrieved.CostValue), -3);
                    }
                    else
                    {
                        throw new System.ApplicationException("Cost Value " + qcvalChild.PercentageOf.ToString() + " does not exist");
                    }
                    break;
                case QCostValue.QCostValueType.CostOnly:
                    // Only reached for CostOnly items. ResetQCostValues creates none.
                    qcvalChild.CostValue = GetCostOnly(name);
                    break;
                case QCostValue.QCostValueType.CostOnlyInvisible:
                    // The invisible totals take the parent's SubOrdinateCostsUpTo for their own
                    // name. Here the parent is the root.
                    qcvalChild.CostValue = qcvalParent.SubOrdinateCostsUpTo(qcvalChild.Name);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Called from a the GetCostValue() method to get the quantity of a particular line item
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        private double GetQuantity(string name, QUnitID qunid)
        {
            double qty = 0.0d;
       
            // Maps each priced line-item name to its quantity calculation. Mass quantities take
            // the item's unit and return a value in it.
            switch (name)
            {
                case ("MA_PadEyes"):
                    qty = Calculate_MA_PadEyes(qunid);
                    break;

                case ("MA_FlotationTanks"):
                    qty = Calculate_MA_FlotationTanks(qunid);
                    break;

                case ("MA_Ballast"):
                    qty = Calculate_MA_Ballast();
                    break;

                case ("MA_Seafastenings"):
                    qty = Calculate_MA_Seafastenings(qunid);
                    break;

                case ("MA_AccessBracings"):
                    qty = Calculate_MA_AccessBracings(qunid);
                    break;

                // Fabrication quantities are copied from the already costed material items. The
                // Materials group is added to the root before Fabrication.
                case ("FA_PadEyes"):
                    qty = GetQuantityFromCostSheet("MA_PadEyes");
                    break;

                case ("FA_FlotationTanks"):
                    qty = GetQuantityFromCostSheet("MA_FlotationTanks");
                    break;

                case ("FA_Seafastenings"):
                    qty = GetQuantityFromCostSheet("MA_Seafastenings");
                    break;

                case ("FA_AccessBracings"):
                    qty = GetQuantityFromCostSheet("MA_AccessBracings");
                    break;

                case ("DC_CuttingSpread"):
                    qty = Calculate_DC_CuttingSpreadDays();
                    break;

                case ("DC_CraneSpread"):
                    qty = Calculate_DC_CraneSpreadDays();
                    break;

                case ("DC_MultiServiceDSV"):
                    qty = Calculate_DC_SupportVesselDays();
                    break;

                case ("DC_TransportSpread"):
                    qty = Calculate_DC_TransportSpreadDays();
                    break;

                case ("DC_LandingDumping"):
                    qty = Calculate_DC_LandingDumpingDays();
                    break;

                case ("Design"):
                    qty = Calculate_DM_Design();
                    break;

                case ("ProjMan"):
                    qty = Calculate_DM_ProjMgt();
                    break;

                case ("SC_Scrap"):
                    qty = Calculate_SC_Scrap(qunid);
                    break;

                default:
                    // A priced item added to the tree without a case here makes costing fail with
                    // this exception.
                    throw new System.ApplicationException("GetQuantity failed " + name);
            }

            return qty;
        }

        private double GetQuantityFromCostSheet(string name)
        {
            // Searches the whole tree from the root by name. The result is read without a null
            // check.
            QCostValue qCostValue = RalnoTo.Questor.Core.QCostValue.ReturnQCostValue(((IQDecommCostEngine)_Jacket).RootCostValue, name);
            return qCostValue.Quantity;
        }
        /// <summary>
        /// Called from a  GetCostValue Method to retrive the unitrate of a line item
        /// </summary>
        /// <param name="Name"></param>
        /// <returns></returns>
        private double GetUnitRate(string Name, QUnitID qunid)
        {
            double dblRate = 0.0d;

            // Maps each priced line-item name to its unit rate, fetched in the same unit as the
            // quantity. The ballast rate takes no unit because its quantity is a plain count.
            switch (Name)
            {
                case ("MA_PadEyes"):
                    dblRate = _Jacket.CostDatabase.GetItem(DataItem.CostJ5PadEyes, qunid);
                    break;

                case ("MA_FlotationTanks"):
                    dblRate = _Jacket.CostDatabase.GetItem(DataItem.CostJ5FlotationTanks, qunid);
                    break;

                case ("MA_Ballast"):
                    dblRate = _Jacket.CostDatabase.GetItem(DataItem.CostJ5Ballast);
                    break;

                case ("MA_Seafastenings"):
                    dblRate = _Jacket.CostDatabase.GetItem(DataItem.CostJ5Lashing, qunid);
                    break;

                case ("MA_AccessBracings"):
                    dblRate = _Jacket.CostDatabase.GetItem(DataItem.CostJ5AccessFact, qunid);
                    break;
                case ("FA_PadEyes"):
                    // Fabrication rates are built from a per-tonne base and a fabricator factor,
                    // not read directly.
                    dblRate = CalculateFabricationUnitRate(DataItem.CostJ5FabPadEyes, qunid);
                    break;

                case ("FA_FlotationTanks"):
                    dblRate = CalculateFabricationUnitRate(DataItem.CostJ5FabTanks, qunid);
                    break;

                case ("FA_Seafastenings"):
                    dblRate = CalculateFabricationUnitRate(DataItem.CostJ5FabSewfastAbove, qunid);
                    break;

                case ("FA_AccessBracings"):
                    dblRate = CalculateFabricationUnitRate(DataItem.CostJ5FabAccess, qunid);
                    break;

                case ("DC_CuttingSpread"):
                    dblRate = _Jacket.CostDatabase.GetItem(DataItem.CostJ5BargeCuttingSpread, qunid);
                    break;

                case ("DC_CraneSpread"):
                    // Crane, support vessel and transport rates depend on lift size, water depth
                    // or barge capacity, so each has its own method.
                    dblRate = Calculate_DC_CraneSpread_Rate();
                    break;

                case ("DC_MultiServiceDSV"):
                    dblRate = Calculate_DC_SupportVessel_Rate();
                    break;

                case ("DC_TransportSpread"):
                    dblRate = Calculate_DC_TransportSpread_Rate();
                    break;

                case ("DC_LandingDumping"):
                    dblRate = _Jacket.CostDatabase.GetItem(DataItem.CostJ5BargeLandingSpread, qunid);
                    break;

                case ("Design"):
                    dblRate = _Jacket.CostDatabase.GetItem(DataItem.CostJ5Design, qunid);
                    break;

                case ("ProjMan"):
                    dblRate = _Jacket.CostDatabase.GetItem(DataItem.CostJ5ProjMgnt, qunid);
                    break;

                case ("SC_Scrap"):
                    dblRate = _Jacket.CostDatabase.GetItem(DataItem.CostJ5Scrap, qunid);
                    break;

                default:
                    // Unknown names stop costing, the same as in GetQuantity.
                    throw new System.ApplicationException("GetUnitRate failure " + Name);
            }
            return dblRate;
        }

        /// <summary>
        /// Called from a GetCostValue() method to retrive the Percent of a line item
        /// </summary>
        /// <param name="Name"></param>
        /// <returns></returns>
        private double GetPercentage(string Name)
        {
            double dblPercentage = 0.0d;

            // The percentages for freight, loadout, certification, insurance and contingency come
            // straight from the cost database. CostLineItem divides them by 100.
            switch (Name)
            {
                case ("MA_Freight"):
                    dblPercentage = _Jacket.CostDatabase.GetItem(DataItem.CostJ5Freight);
                    break;

                case ("FA_Freight"):
                    dblPercentage = _Jacket.CostDatabase.GetItem(DataItem.CostJ5SeafastFact);
                    break;

                case ("IC_Certification"):
                    dblPercentage = _Jacket.CostDatabase.GetItem(DataItem.CostJ5Certification);
                    break;

                case ("IC_Insurance"):
                    dblPercentage = _Jacket.CostDatabase.GetItem(DataItem.CostJ5Insurance);
                    break;

                case ("CG_Contingency"):
                    dblPercentage = _Jacket.CostDatabase.GetItem(DataItem.CostJ5Contingency);
                    break;

                default:
                    // Any other percent item name throws here.
                    throw new System.ApplicationException("GetPercentage failure " + Name);

            }
            return dblPercentage;
        }

        /// <summary>
        /// Called from a  GetCostValue() method to retrive the costonly value 
        /// based on the name, but this method doesnt decide or return anywhere as 
        /// we have not got the costonly value
        /// </summary>
        /// <param name="Name"></param>
        /// <returns></returns>
        private double GetCostOnly(string Name)
        {
            double dblCost = 0.0d;

            // Only an empty name reaches the return, and it returns zero. Any other name throws.
            switch (Name)
            {
                case (""):
                    break;
              
                default:
                    throw new System.ApplicationException("GetCostOnly failure " + Name);
            }
            return dblCost;
        }

        private double Calculate_MA_PadEyes(QUnitID qunid)
        {
            double quantity = 0.0;
            // The factor is padeye tonnes per lift, in tonnes.
            double padeyesWeightFactor = _Jacket.TechnicalDatabase.GetItem(TechnicalDataID.J5PadEyesPercent, Core.QUnitID.Mass_Tonnes);
            Jacket.JacketDecommRemoval decommRemovalOption = (Jacket.JacketDecommRemoval)_dcQPropTE["RemovalOption"].ToInt();
            // CutAndLift multiplies by the lift count. For example, 2 te × 12 lifts gives 24 te.
            if (decommRemovalOption == Jacket.JacketDecommRemoval.CutAndLift)
            {
                int NumberOfLifts = _dcQPropTE["NumberLifts"].ToInt();
                quantity = padeyesWeightFactor * NumberOfLifts;
            }
            else if (decommRemovalOption == Jacket.JacketDecommRemoval.Float)
            {
                // Float uses a single padeye allowance. Any other option leaves zero.
                quantity = padeyesWeightFactor;
            }
            // Converts from tonnes into the line item's unit so the quantity matches the rate.
            return CoreUnitDatabase.Convert(QUnitCategoryID.MassLarge, Core.QUnitID.Mass_Tonnes, qunid, quantity);
        }

        private double Calculate_MA_FlotationTanks(QUnitID qunid)
        {
            double quantity = 0.0;
            Jacket.JacketDecommRemoval decommRemovalOption = (Jacket.JacketDecommRemoval)_dcQPropTE["RemovalOption"].ToInt();
            if (decommRemovalOption == Jacket.JacketDecommRemoval.Float)
            {
                // Float only. The factor is a percentage of total weight. For example, 10 on 6,000
                // te gives 600 te of tanks. Other options give zero.
                double flotationTank = _Jacket.TechnicalDatabase.GetItem(TechnicalDataID.J5FloatingTank, Core.QUnitID.Dimensionless_Dimensionless);
                quantity = CalculateTotalWeightTe() * flotationTank / 100;
            }
            return CoreUnitDatabase.Convert(QUnitCategoryID.MassLarge, Core.QUnitID.Mass_Tonnes, qunid, quantity);
        }

        private double Calculate_MA_Ballast()
        {
            double quantity = 0.0;
            Jacket.JacketDecommRemoval decommRemovalOption = (Jacket.JacketDecommRemoval)_dcQPropTE["RemovalOption"].ToInt();
            // A single ballast system for Float. Other options give zero, which makes the line
            // cost zero.
            if (decommRemovalOption == Jacket.JacketDecommRemoval.Float)
            {
                quantity = 1.0;
            }
            return quantity;
        }

        private double Calculate_MA_Seafastenings(QUnitID qunid)
        {
            double totalWeight = CalculateTotalWeightTe();
            // Applied for every removal option, as a percentage of total weight including marine
            // growth.
            double seafastenings = _Jacket.TechnicalDatabase.GetItem(TechnicalDataID.J5SeafastAboveSea, Core.QUnitID.Dimensionless_Dimensionless);
            double quantity = totalWeight * seafastenings / 100;
            return CoreUnitDatabase.Convert(QUnitCategoryID.MassLarge, Core.QUnitID.Mass_Tonnes, qunid, quantity);
        }

        private double Calculate_MA_AccessBracings(QUnitID qunid)
        {
            int numberOfLegs = CalculateNumberOfLegs();
            // Tonnes per leg times legs. A jacket type that CalculateNumberOfLegs does not list
            // gets zero tonnes.
            double tonForEachLeg = _Jacket.TechnicalDatabase.GetItem(TechnicalDataID.J5AccessAboveSeaLeg, Core.QUnitID.Mass_Tonnes);
            double totalBracing = tonForEachLeg * numberOfLegs;
            return CoreUnitDatabase.Convert(QUnitCategoryID.MassLarge, Core.QUnitID.Mass_Tonnes, qunid, totalBracing);
        }

        private int CalculateNumberOfLegs()
        {
            int NumberOfLegs = 0;
            // The type comes from JacketType, which TechnicalEngineCalculate copies in. The
            // GuyedCaisson and BracedMonotower types count as one leg.
            switch ((SpecificType)_dcQPropTE["JacketType"].ToInt())
            {
                case SpecificType.ThreeLeggedJacket:
                    NumberOfLegs = 3;
                    break;
                case SpecificType.FourLeggedJacket:
                    NumberOfLegs = 4;
                    break;
                case SpecificType.SixLeggedJacket:
                    NumberOfLegs = 6;
                    break;
                case SpecificType.EightLeggedJacket:
                    NumberOfLegs = 8;
                    break;
                case SpecificType.LightWeightJacket:
                    NumberOfLegs = 4;
                    break;
                case SpecificType.GuyedCaisson:
                    NumberOfLegs = 1;
                    break;
                case SpecificType.BracedMonotower:
                    NumberOfLegs = 1;
                    break;
                default:
                    NumberOfLegs = 0;
                    break;
            }
            return NumberOfLegs;
        }

        private double CalculateFabricationUnitRate(DataItem costItem, QUnitID qunid)
        {
            // The base rate is taken per tonne, so the fabricator factor is applied in a single
            // known unit.
            double basicUnitRate = _Jacket.CostDatabase.GetItem(costItem, QUnitID.Mass_Tonnes);
            // For example, a base of 3,000 per tonne and a factor of 1.5 give 4,500 per tonne.
            double fabricationFactor = _Jacket.CostDatabase.GetItem(DataItem.CostJ5FabricatorFact, QUnitID.Dimensionless_Dimensionless) * basicUnitRate;
            // Converted as a rate rather than a quantity, so a per-tonne figure becomes a figure
            // per unit of qunid.
            return RalnoTo.Questor.Core.CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(RalnoTo.Questor.Core.QUnitCategoryID.MassLarge).ConvertUnitRate(RalnoTo.Questor.Core.QUnitID.Mass_Tonnes, qunid, fabricationFactor);
        }

        private double Calculate_DC_CuttingSpreadDays()
        {
            double cuttingSpreadDays = 0.0;
            double waterDepth = _qPropTE["WaterDepth"].ToDouble(QUnitID.Length_Metres);
            double daysToGetToSite = _Jacket.TechnicalDatabase.GetItem(TechnicalDataID.J5DaysToSiteCutting, Core.QUnitID.Time_Days);
            // Hours to cut one leg, looked up by water depth. The conductor, riser and tube lines
            // below do the same for their items.
            double legCuttingTime = _Jacket.TechnicalDatabase.GetItemFromTable<DataItem>(TechnicalDataID.J5CutLegsStd, waterDepth, TechnicalDataID.J5CutLegsStd, QUnitID.Length_Metres, TechnicalDataID.J5CutLegsLong, QUnitID.Time_Hours);
            double ConductorCuttingTime = _Jacket.TechnicalDatabase.GetItemFromTable<DataItem>(TechnicalDataID.J5CutConStd, waterDepth, TechnicalDataID.J5CutConStd, QUnitID.Length_Metres, TechnicalDataID.J5CutConLong, QUnitID.Time_Hours);
            double RiserCuttingTime = _Jacket.TechnicalDatabase.GetItemFromTable<DataItem>(TechnicalDataID.J5CutRisStd, waterDepth, TechnicalDataID.J5CutRisStd, QUnitID.Length_Metres, TechnicalDataID.J5CutRisLong, QUnitID.Time_Hours);
            double TubeCuttingTime = _Jacket.TechnicalDatabase.GetItemFromTable<DataItem>(TechnicalDataID.J5CutTubStd, waterDepth, TechnicalDataID.J5CutTubStd, QUnitID.Length_Metres, TechnicalDataID.J5CutTubLong, QUnitID.Time_Hours);
            int legs = CalculateNumberOfLegs();
            int conductors = _dcQPropTE["NumberConductors"].ToInt();
            int risers = _dcQPropTE["NumberRisers"].ToInt();
            int tubes = _dcQPropTE["NumberTubes"].ToInt();
            Jacket.JacketDecommRemoval decommRemovalOption = (Jacket.JacketDecommRemoval)_dcQPropTE["RemovalOption"].ToInt();
            // Float cuts every item once. Total hours become days, plus days to reach site. For
            // example, 60 h → 2.5 days, plus 2 days transit.
            if (decommRemovalOption == Jacket.JacketDecommRemoval.Float)
            {
                double legTime = legs * legCuttingTime;
                double ConductorTime = conductors * ConductorCuttingTime;
                double RiserTime = risers * RiserCuttingTime;
                double TubeTime = tubes * TubeCuttingTime;
                cuttingSpreadDays = (legTime + RiserTime + TubeTime + ConductorTime) / 24 + daysToGetToSite;
                cuttingSpreadDays = Maths.Round(cuttingSpreadDays);
            }
            else if (decommRemovalOption == Jacket.JacketDecommRemoval.CutAndLift)
            {
                // CutAndLift starts from the full first-frame cutting time and adds a per-lift
                // time, looked up by depth, for each further lift.
                int NumberOfLifts = _dcQPropTE["NumberLifts"].ToInt();
                double CuttingSpread_Subsequent = _Jacket.TechnicalDatabase.GetItemFromTable<DataItem>(TechnicalDataID.J5CutLftStd, waterDepth, TechnicalDataID.J5CutLftStd, QUnitID.Length_Metres, TechnicalDataID.J5CutLftLong, QUnitID.Time_Days);
                cuttingSpreadDays = CuttingTimeDays();
                // For example, 26 days plus 11 further lifts at 0.5 days gives 31.5 days. Any
                // other option stays at zero.
                cuttingSpreadDays += (NumberOfLifts - 1) * CuttingSpread_Subsequent;
            }
            return cuttingSpreadDays;
        }

        private double Calculate_DC_CraneSpreadDays()
        {
            double craneSpreadDays = 0.0;
            double waterDepth = _qPropTE["WaterDepth"].ToDouble(QUnitID.Length_Metres);
            double daysFromFloat = _Jacket.TechnicalDatabase.GetItem(TechnicalDataID.J5DaysFromFloat, Core.QUnitID.Time_Days);
            Jacket.JacketDecommRemoval decommRemovalOption = (Jacket.JacketDecommRemoval)_dcQPropTE["RemovalOption"].ToInt();
            // Float: frame splitting days plus pre-float preparation plus the days-from-float
            // allowance.
            if (decommRemovalOption == Jacket.JacketDecommRemoval.Float)
            {
                int NumberOfFrames = CalculateNumberOfLegs();
                double SplittingSpeed = _Jacket.TechnicalDatabase.GetItemFromTable<DataItem>(TechnicalDataID.J5FrameSplitStd, waterDepth, TechnicalDataID.J5FrameSplitStd, QUnitID.Length_Metres, TechnicalDataID.J5FrameSplitLong, Core.QUnitID.Dimensionless_Dimensionless);
                double daysSplit = _Jacket.TechnicalDatabase.GetItem(TechnicalDataID.J5DaysFrameSplit, Core.QUnitID.Time_Days);
                double daysToSplit = Maths.Round(NumberOfFrames / 2 * SplittingSpeed * daysSplit);
                double daysPreFloatPrep = Maths.Round(_Jacket.TechnicalDatabase.GetItemFromTable<DataItem>(TechnicalDataID.J5DaysPreFloatStd, waterDepth, TechnicalDataID.J5CutLftStd, QUnitID.Length_Metres, TechnicalDataID.J5CutLftLong, QUnitID.Time_Days));
                craneSpreadDays = daysToSplit + daysPreFloatPrep + daysFromFloat;
            }
            else if (decommRemovalOption == Jacket.JacketDecommRemoval.CutAndLift)
            {
                double cuttingSpread = Calculate_DC_CuttingSpreadDays();
                double daysToGetToSite = _Jacket.TechnicalDatabase.GetItem(TechnicalDataID.J5DaysToSiteCutting, Core.QUnitID.Time_Days);
                double daysCradleLifting = _Jacket.TechnicalDatabase.GetItemFromTable<DataItem>(TechnicalDataID.J5CutLftStd, waterDepth, TechnicalDataID.J5CutLftStd, QUnitID.Length_Metres, TechnicalDataID.J5CutLftLong, QUnitID.Time_Days);
                // CutAndLift reuses the cutting spread without its transit days, then adds the
                // days-from-float allowance and the cradle-lifting days from the depth table.
                craneSpreadDays = cuttingSpread - daysToGetToSite + daysFromFloat + daysCradleLifting;
            }
            // Both branches are rounded here. Any other option returns zero.
            craneSpreadDays = Maths.Round(craneSpreadDays);
            return craneSpreadDays;
        }

        private double Calculate_DC_CraneSpread_Rate()
        {
            // The rate table is keyed by lift size in tonnes. CutAndLift uses the stored maximum
            // lift.
            double liftMaximum = _dcQPropTE["LiftMaximum"].ToDouble(Core.QUnitID.Mass_Tonnes);
            if (_dcQPropTE["RemovalOption"].ToInt() == (int)Jacket.JacketDecommRemoval.Float)
            {
                // Float clears LiftMaximum, so the lift range set by CalculateLifts is used as the
                // table key instead.
                liftMaximum = _dcQPropTE["LiftRange"].ToInt();
            }
            return _Jacket.CostDatabase.GetItemFromTable<DataItem>(DataItem.CostJ5BargeSpreadStd, liftMaximum, DataItem.CostJ5BargeSpreadStd, Core.QUnitID.Mass_Tonnes, DataItem.CostJ5BargeSpreadLong, Core.QUnitID.Time_Days);
        }

        private double Calculate_DC_SupportVesselDays()
        {
            double supportVesselDays = 0.0;
            // Selects the extra support days for a DSV or a CSV by the same 100 m depth test used
            // for the label and rate.
            DataItem supportVesselDays_cslong = IsSupportVesselDsv ? TechnicalDataID.J5DaysDSVSupportLong : TechnicalDataID.J5DaysCSVSupportLong;
            double supportVesselDaysCSLong = _Jacket.TechnicalDatabase.GetItem(supportVesselDays_cslong, Core.QUnitID.Time_Days);
            double cuttingSpreadDays = Calculate_DC_CuttingSpreadDays();
            double craneSpreadDays = Calculate_DC_CraneSpreadDays();
            Jacket.JacketDecommRemoval decommRemovalOption = (Jacket.JacketDecommRemoval)_dcQPropTE["RemovalOption"].ToInt();
            if (decommRemovalOption == Jacket.JacketDecommRemoval.Float)
            {
                double frameFloatDays = _Jacket.TechnicalDatabase.GetItem(TechnicalDataID.J5DaysFromFloat, Core.QUnitID.Time_Days);
                // The support vessel covers whichever spread lasts longer. Float deducts the
                // days-from-float allowance.
                if (craneSpreadDays >= cuttingSpreadDays)
                {
                    supportVesselDays = craneSpreadDays - frameFloatDays + supportVesselDaysCSLong;
                }
                else
                {
                    supportVesselDays = cuttingSpreadDays - frameFloatDays + supportVesselDaysCSLong;
                }
            }
            else if (decommRemovalOption == Jacket.JacketDecommRemoval.CutAndLift)
            {
                // CutAndLift deducts transit days instead. For example, crane 20, cutting 15,
                // transit 2 and 3 extra days give 21.
                double daysToGetToSite = _Jacket.TechnicalDatabase.GetItem(TechnicalDataID.J5DaysToSiteCutting, Core.QUnitID.Time_Days);
                if (craneSpreadDays >= cuttingSpreadDays)
                {
                    supportVesselDays = craneSpreadDays - daysToGetToSite + supportVesselDaysCSLong;
                }
                else
                {
                    supportVesselDays = cuttingSpreadDays - daysToGetToSite + supportVesselDaysCSLong;
                }
            }
            // Any option other than Float or CutAndLift returns zero after rounding.
            supportVesselDays = Maths.Round(supportVesselDays);
            return supportVesselDays;
        }

        private double Calculate_DC_SupportVessel_Rate()
        {
            // A DSV uses the support-barge day rate. Otherwise the support-vessel day rate is
            // used.
            DataItem supportVesselCosting = IsSupportVesselDsv ? DataItem.CostJ5BargeSupportBargeDay : DataItem.CostJ5BargeSupportVesselDay;
            return _Jacket.CostDatabase.GetItem(supportVesselCosting, QUnitID.Time_Days);
        }

        private double Calculate_DC_TransportSpreadDays()
        {
            double transportSpreadDays = 0.0;
            double sailToSiteDays = _Jacket.TechnicalDatabase.GetItem(TechnicalDataID.J5SailSite, Core.QUnitID.Time_Days);
            Jacket.JacketDecommRemoval decommRemovalOption = (Jacket.JacketDecommRemoval)_dcQPropTE["RemovalOption"].ToInt();
            // CutAndLift: sailing to site, derrick time for each lift, and the disposal round
            // trips, all multiplied by the number of spreads needed.
            if (decommRemovalOption == Jacket.JacketDecommRemoval.CutAndLift)
            {
                double derrickLiftDays = _Jacket.TechnicalDatabase.GetItem(TechnicalDataID.J5DerrickLift, Core.QUnitID.Time_Days);
                int NumberOfLifts = _dcQPropTE["NumberLifts"].ToInt();
                // For example, 2 + 0.5×12 + 2×3 = 14 days, times 2 spreads, gives 28 days.
                transportSpreadDays = (sailToSiteDays + derrickLiftDays * NumberOfLifts + SailAndReturnDays() * NumberOfTrips()) * NumberOfSpreadsRequired();
            }
            else if (decommRemovalOption == Jacket.JacketDecommRemoval.Float)
            {
                // Float: wave-towing days, sailing and crane-spread days, minus the
                // days-from-float allowance already inside the crane figure.
                double floatJacketDays = _Jacket.TechnicalDatabase.GetItem(TechnicalDataID.J5DaysFloatJackWave, Core.QUnitID.Time_Days);
                double craneSpreadDays = Calculate_DC_CraneSpreadDays();
                double daysFromFloat = _Jacket.TechnicalDatabase.GetItem(TechnicalDataID.J5DaysFromFloat, Core.QUnitID.Time_Days);

                transportSpreadDays = floatJacketDays;
                transportSpreadDays += sailToSiteDays;
                transportSpreadDays += craneSpreadDays;
                transportSpreadDays -= daysFromFloat;
            }
            // Rounded up to whole days. Any other option stays at zero.
            transportSpreadDays = Maths.RoundUp(transportSpreadDays);
            return transportSpreadDays;
        }

        private double Calculate_DC_TransportSpread_Rate()
        {
            // The J5DWT tonnage is the key for both tables. The towing spread rate and the frame
            // rigging rate are added into one day rate.
            double weightPerLift = _Jacket.TechnicalDatabase.GetItem(TechnicalDataID.J5DWT, Core.QUnitID.Mass_Tonnes);
            double transportSpread = _Jacket.CostDatabase.GetItemFromTable<DataItem>(DataItem.CostJ5BargeTransSpreadTowing, weightPerLift, DataItem.CostJ5BargeTransSpreadTowing, QUnitID.Mass_Tonnes, DataItem.CostJ5BargeTransSpreadTow, QUnitID.Time_Days);
            double frameRigCost = _Jacket.CostDatabase.GetItemFromTable<DataItem>(DataItem.CostJ5RigCost, weightPerLift, DataItem.CostJ5RigCost, QUnitID.Mass_Tonnes, DataItem.CostJ5RigCostRate, QUnitID.Time_Days);
            return transportSpread + frameRigCost;
        }

        private double NumberOfSpreadsRequired()
        {
            // Enough spreads to keep pace with cutting. For example, a round trip of 4 days plus 3
            // landing days, over 2 days per frame, gives 3.5, rounded up to 4.
            return Maths.RoundUp((SailAndReturnDays() + LandingDays()) / DaysToCutFrame());
        }

        private double SailAndReturnDays()
        {
            double decommSiteToDisposalSiteDistance_nmi = _dcQPropTE["DisposalDistance"].ToDouble(QUnitID.Length_Nautical_mile);
            // Speed in knots is nautical miles per hour, so × 24 gives nautical miles per day.
            double nauticalMilesPerDay = _Jacket.TechnicalDatabase.GetItem(TechnicalDataID.J5ToSiteVesselSpeed, Core.QUnitID.Speed_Knots) * 24;
            // Round trip, so the distance is doubled. For example, 150 nmi at 10 knots gives 300 /
            // 240 = 1.25, rounded up to 2 days.
            return Maths.RoundUp(decommSiteToDisposalSiteDistance_nmi * 2 / nauticalMilesPerDay);
        }

        private double LandingDays()
        {
            double landingBargeDays = _Jacket.TechnicalDatabase.GetItem(TechnicalDataID.J5LandingPlacing, Core.QUnitID.Time_Days);
            int noOfLifts = _dcQPropTE["NumberLifts"].ToInt();
            int num = (int)NumberOfLiftsPerBarge();
            // Landing time for one barge load, which is at most the lifts it carries and never
            // more than the total lifts. For example, min(12, 4) × 0.5 = 2 days.
            return Maths.Round((noOfLifts < num ? noOfLifts : num) * landingBargeDays);
        }

        private double NumberOfLiftsPerBarge()
        {
            double tempLifts = 0.0;
            double maxCapacityTe = _Jacket.TechnicalDatabase.GetItem(TechnicalDataID.J5DWT, Core.QUnitID.Mass_Tonnes);
            double weightPerlift = WeightPerLiftTe();
            // A zero weight per lift gives zero lifts per barge instead of a division.
            // NumberOfTrips relies on that zero.
            if (weightPerlift == 0.0)
            {
                tempLifts = 0.0;
            }
            else
            {
                tempLifts = maxCapacityTe / weightPerlift;
            }
            // Rounded down, because a part lift does not fit. For example, 5,000 / 1,200 = 4.17
            // gives 4.
            tempLifts = Maths.RoundDown(tempLifts);
            return tempLifts;
        }

        private double WeightPerLiftTe()
        {
            int numberOfLifts = _dcQPropTE["NumberLifts"].ToInt();
            // Total weight, including marine growth, divided evenly over the stored lift count.
            return CalculateTotalWeightTe() / numberOfLifts;
        }

        private double DaysToCutFrame()
        {
            int NumberOfLifts = _dcQPropTE["NumberLifts"].ToInt();
            // The average cutting time per lift. NumberOfSpreadsRequired divides by it.
            return CuttingTimeDays() / NumberOfLifts;
        }

        private double CuttingTimeDays()
        {
            double waterDepth = _qPropTE["WaterDepth"].ToDouble(QUnitID.Length_Metres);
            double daysToGetToSite = _Jacket.TechnicalDatabase.GetItem(TechnicalDataID.J5DaysToSiteCutting, Core.QUnitID.Time_Days);
            double legCuttingTime = _Jacket.TechnicalDatabase.GetItemFromTable<DataItem>(TechnicalDataID.J5CutLegsStd, waterDepth, TechnicalDataID.J5CutLegsStd, QUnitID.Length_Metres, TechnicalDataID.J5CutLegsLong, QUnitID.Time_Hours);
            double ConductorCuttingTime = _Jacket.TechnicalDatabase.GetItemFromTable<DataItem>(TechnicalDataID.J5CutConStd, waterDepth, TechnicalDataID.J5CutConStd, QUnitID.Length_Metres, TechnicalDataID.J5CutConLong, QUnitID.Time_Hours);
            double RiserCuttingTime = _Jacket.TechnicalDatabase.GetItemFromTable<DataItem>(TechnicalDataID.J5CutRisStd, waterDepth, TechnicalDataID.J5CutRisStd, QUnitID.Length_Metres, TechnicalDataID.J5CutRisLong, QUnitID.Time_Hours);
            double TubeCuttingTime = _Jacket.TechnicalDatabase.GetItemFromTable<DataItem>(TechnicalDataID.J5CutTubStd, waterDepth, TechnicalDataID.J5CutTubStd, QUnitID.Length_Metres, TechnicalDataID.J5CutTubLong, QUnitID.Time_Hours);
            int legs = CalculateNumberOfLegs();
            int conductors = _dcQPropTE["NumberConductors"].ToInt();
            int risers = _dcQPropTE["NumberRisers"].ToInt();
            int tubes = _dcQPropTE["NumberTubes"].ToInt();
            int NumberOfFrames = _dcQPropTE["NumberFrames"].ToInt();
            int NumberOfLifts = _dcQPropTE["NumberLifts"].ToInt();
            double maxLift = _dcQPropTE["LiftMaximum"].ToDouble(Core.QUnitID.Mass_Tonnes);
            double deepwaterAccessLimit = _Jacket.TechnicalDatabase.GetItem(TechnicalDataID.J5AccessLimitDeepWater, Core.QUnitID.Length_Metres);
            double frameCuttingTime = 0.0;
            // Water deeper than the access limit uses the deep-water frame cutting table. Both
            // tables are keyed by the maximum lift in tonnes.
            if (waterDepth <= deepwaterAccessLimit)
            {
                frameCuttingTime = _Jacket.TechnicalDatabase.GetItemFromTable<DataItem>(TechnicalDataID.J5FrameCutStd, maxLift, TechnicalDataID.J5FrameCutStd, QUnitID.Mass_Tonnes, TechnicalDataID.J5FrameCutLong, QUnitID.Time_Days);
            }
            else
            {
                frameCuttingTime = _Jacket.TechnicalDatabase.GetItemFromTable<DataItem>(TechnicalDataID.J5FrameCutDeep, maxLift, TechnicalDataID.J5FrameCutDeep, Core.QUnitID.Mass_Tonnes, TechnicalDataID.J5FrameCutDeepLong, Core.QUnitID.Time_Days);
            }
            double legTime = legs * legCuttingTime;
            double ConductorTime = conductors * ConductorCuttingTime;
            double RiserTime = risers * RiserCuttingTime;
            double TubeTime = tubes * TubeCuttingTime;
            // For example, item cutting of 60 h → 2.5 days × 6 frames = 15, plus (12 − 6) extra
            // lifts × 1.5 days = 9, plus 2 transit = 26 days.
            return Maths.Round((legTime + RiserTime + TubeTime + ConductorTime) / 24 * NumberOfFrames + (NumberOfLifts - NumberOfFrames) * frameCuttingTime + daysToGetToSite);
        }

        private double NumberOfTrips()
        {
            double tempTrips = 0.0;
            int NumberOfLifts = _dcQPropTE["NumberLifts"].ToInt();
            double tempLifts = NumberOfLiftsPerBarge();
            // No lifts fit on a barge, so trips are zero rather than a division by zero.
            if (tempLifts == 0.0)
            {
                tempTrips = 0.0;
            }
            else
            {
                // Lifts divided by lifts per barge, rounded up. For example, 12 / 4 gives 3 trips
                // and 13 / 4 gives 4.
                tempTrips = NumberOfLifts / tempLifts;
            }
            tempTrips = Maths.RoundUp(tempTrips);
            return tempTrips;
        }

        private double Calculate_DC_LandingDumpingDays()
        {
            double landingDumpingDays = 0.0;
            Jacket.JacketDecommRemoval decommRemovalOption = (Jacket.JacketDecommRemoval)_dcQPropTE["RemovalOption"].ToInt();
            // CutAndLift: landing days for each lift. For example, 12 × 0.5 = 6.
            if (decommRemovalOption == Jacket.JacketDecommRemoval.CutAndLift)
            {
                int NumberOfLifts = _dcQPropTE["NumberLifts"].ToInt();
                double daysPerLift = _Jacket.TechnicalDatabase.GetItem(TechnicalDataID.J5LandingPlacing, Core.QUnitID.Time_Days);
                landingDumpingDays = NumberOfLifts * daysPerLift;
            }
            else if (decommRemovalOption == Jacket.JacketDecommRemoval.Float)
            {
                // Float depends on the disposal option: the scrap duration for Scrap, the
                // landing-diving duration for Dump. Other options give zero.
                Jacket.JacketDecommDisposal decommDisposalOption = (Jacket.JacketDecommDisposal)_dcQPropTE["DisposalOption"].ToInt();
                if (decommDisposalOption == Jacket.JacketDecommDisposal.Scrap)
                {
                    double daysScrap = _Jacket.TechnicalDatabase.GetItem(TechnicalDataID.J5DaysariseScrap, Core.QUnitID.Time_Days);
                    landingDumpingDays = daysScrap;
                }
                else if (decommDisposalOption == Jacket.JacketDecommDisposal.Dump)
                {
                    double daysDump = _Jacket.TechnicalDatabase.GetItem(TechnicalDataID.J5LandingDiving, Core.QUnitID.Time_Days);
                    landingDumpingDays = daysDump;
                }
            }
            return landingDumpingDays;
        }

        private double Calculate_DM_Design()
        {
            double designManHours = 0.0;
            Jacket.JacketDecommRemoval decommRemovalOption = (Jacket.JacketDecommRemoval)_dcQPropTE["RemovalOption"].ToInt();
            if (decommRemovalOption == Jacket.JacketDecommRemoval.Float)
            {
                designManHours = _Jacket.TechnicalDatabase.GetItem(TechnicalDataID.J5DesignHoursPerTe_Float, Core.QUnitID.Man_time_per_mass_Man_hours_per_tonne);
            }
            else if (decommRemovalOption == Jacket.JacketDecommRemoval.CutAndLift)
            {
                designManHours = _Jacket.TechnicalDatabase.GetItem(TechnicalDataID.J5DesignHoursPerTe_CutAndLift, Core.QUnitID.Man_time_per_mass_Man_hours_per_tonne);
            }
            // Hours per tonne times total weight. For example, 5,000 te × 0.5 gives 2,500 h. An
            // option other than Float or CutAndLift gives zero.
            return Maths.Round(CalculateTotalWeightTe() * designManHours, -2);
        }

        private double Calculate_DM_ProjMgt()
        {
            double designManHours = 0.0;
            double totalWeightTe = CalculateTotalWeightTe();
            Jacket.JacketDecommRemoval decommRemovalOption = (Jacket.JacketDecommRemoval)_dcQPropTE["RemovalOption"].ToInt();
            if (decommRemovalOption == Jacket.JacketDecommRemoval.Float)
            {
                designManHours = _Jacket.TechnicalDatabase.GetItem(TechnicalDataID.J5ProjMgntHoursPerTe_Float, Core.QUnitID.Man_time_per_mass_Man_hours_per_tonne);
            }
            else if (decommRemovalOption == Jacket.JacketDecommRemoval.CutAndLift)
            {
                designManHours = _Jacket.TechnicalDatabase.GetItem(TechnicalDataID.J5ProjMgntHoursPerTe_CutAndLift, Core.QUnitID.Man_time_per_mass_Man_hours_per_tonne);
            }
            // Same structure as the design hours, using the project management hours per tonne.
            return Maths.Round(totalWeightTe * designManHours, -2);
        }

        private double Calculate_SC_Scrap(QUnitID qunid)
        {
            double totalScrapMaterial = 0.0;
            Jacket.JacketDecommDisposal decommDisposalOption = (Jacket.JacketDecommDisposal)_dcQPropTE["DisposalOption"].ToInt();
            // Only the Scrap disposal option yields material. Dump and any other option give zero.
            if (decommDisposalOption == Jacket.JacketDecommDisposal.Scrap)
            {
                double jacketTotalWeightTe = CalculateTotalWeightTe();
                double marineGrowthTe = _dcQPropTE["MarineGrowth"].ToDouble(Core.QUnitID.Mass_Tonnes);
                // Marine growth is taken out of the total, leaving the steel and other material.
                // For example, 6,100 te − 100 te = 6,000 te.
                totalScrapMaterial = jacketTotalWeightTe - marineGrowthTe;
            }
            else if (decommDisposalOption == Jacket.JacketDecommDisposal.Dump)
            {
                totalScrapMaterial = 0.0;
            }
            return CoreUnitDatabase.Convert(QUnitCategoryID.MassLarge, Core.QUnitID.Mass_Tonnes, qunid, totalScrapMaterial);
        }
    }
}
