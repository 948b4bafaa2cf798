/*
 * Computes the mooring line quantities to cost for an infield mooring conversion from a mooring
 * adapter's line count, lengths, chain size and mooring type. The whole calculation runs once in
 * the constructor, and the read-only properties expose the stored results afterwards. For a semi
 * conversion, the existing line count, chain length, wire allowance and maximum chain size come
 * from a lookup table keyed by the semi generation type. When the requested chain is no larger
 * than that maximum, the existing lines are taken off the costed lines and quantities.
 */
using System;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;

namespace RalnoTo.Questor.Offshore
{
    /// <summary>
    /// This class handles calculations required in Infield Mooring Conversions.
    /// </summary>
    public class ConversionCalc
    {
        private readonly DBReader _dbTechGlobal;
        private readonly IMooringAdapter _mooringAdapter;
        private readonly bool _bSemiConversion;
        private readonly int _nSemiGenerationType;

        /// <summary>
        /// Filled only by CalcMooringConversion; lengths are kept in metres although the inputs are
        /// read in millimetres.
        /// </summary>
        internal int _numberOfCostedLines;
        internal double _chainQuantity_metres;
        internal double _wireQuantity_metres;
        internal double _polyQuantity_metres;
        internal double _existingTotalChainLength_metres;
        internal double _existingTotalWireLength_metres;
        internal double _existingChainSize_inches;

        /// <summary>
        /// Constructor for ConversionCalc.
        /// </summary>
        /// <param name="dbTechGlobal">The DBReader.</param>
        /// <param name="mooringAdapter">The mooring adapter.</param>
        /// <param name="bSemiConversion">Is this a semi conversion?</param>
        /// <param name="nSemiGenerationType">The semi generation type.</param>
        public ConversionCalc(DBReader dbTechGlobal, IMooringAdapter mooringAdapter, bool bSemiConversion, int nSemiGenerationType)
        {
            _dbTechGlobal = dbTechGlobal;
            _mooringAdapter = mooringAdapter;
            _bSemiConversion = bSemiConversion;
            _nSemiGenerationType = nSemiGenerationType;

            // Results are computed here, so the properties are valid right after construction and
            // later changes to the adapter are not reflected.
            CalcMooringConversion();
        }

        private void CalcMooringConversion()
        {
            // Used as a divisor below in double arithmetic, so zero lines gives infinite or NaN
            // per-line lengths instead of an exception.
            int numberOfLines = _mooringAdapter.NumberOfLines.ToInt();
            int existingChainNumberOfLines = 0;
            double existingChainLinkLength = 0;
            double existingWireStretchingAllowance = 0;
            _existingChainSize_inches = 0;

            if (_bSemiConversion)
            {
                // Each lookup goes through GetItemFromTable<int>, so these existing values arrive
                // as whole numbers in the units requested.
                existingChainNumberOfLines = (int)_dbTechGlobal.GetItemFromTable<int>(Master._CT_SEMI_CONVERSION_LOOKUP, _nSemiGenerationType, QMA_OE_MOORING.MOORING_TYPE, default(QUnitID), QMA_OE_MOORING.NUM_OF_LINES, default(QUnitID));
                existingChainLinkLength = _dbTechGlobal.GetItemFromTable<int>(Master._CT_SEMI_CONVERSION_LOOKUP, _nSemiGenerationType, QMA_OE_MOORING.MOORING_TYPE, default(QUnitID), QMA_OE_MOORING.CHAIN_LENGTH, QUnitID.Length_Millimetres);
                existingWireStretchingAllowance = _dbTechGlobal.GetItemFromTable<int>(Master._CT_SEMI_CONVERSION_LOOKUP, _nSemiGenerationType, QMA_OE_MOORING.MOORING_TYPE, default(QUnitID), QMA_OE_MOORING.WIRE_LENGTH, QUnitID.Length_Millimetres);
                _existingChainSize_inches = _dbTechGlobal.GetItemFromTable<int>(Master._CT_SEMI_CONVERSION_LOOKUP, _nSemiGenerationType, QMA_OE_MOORING.MOORING_TYPE, default(QUnitID), QMA_OE_MOORING.MAX_CHAIN_SIZE, QUnitID.Length_Inches);
            }

            double userChainLength = _mooringAdapter.MooringLine_ChainLength.ToDouble(QUnitID.Length_Millimetres);
            double userWireLength = _mooringAdapter.MooringLine_WireLength.ToDouble(QUnitID.Length_Millimetres);
            double userPolyLength = _mooringAdapter.MooringLine_RopeLength.ToDouble(QUnitID.Length_Millimetres);
            double userChainLength_oneLine = userChainLength / numberOfLines;
            double userWireLength_oneLine = userWireLength / numberOfLines;
            int numLine = numberOfLines;
            _existingTotalChainLength_metres = 0;
            _existingTotalWireLength_metres = 0;

            // Existing lines are credited only when the requested chain size is at most the
            // existing maximum chain size.
            if (_bSemiConversion && _mooringAdapter.SizeOfChain.ToDouble(QUnitID.Length_Inches) <= _existingChainSize_inches)
            {
                // Example: 4 existing lines with 1500 mm chain each gives 6 m of existing chain.
                _existingTotalChainLength_metres = existingChainNumberOfLines * existingChainLinkLength / 1000.0;
                _existingTotalWireLength_metres = existingChainNumberOfLines * existingWireStretchingAllowance / 1000.0;

                // Clamped so that more existing lines than requested lines yields zero costed
                // lines, not a negative count.
                numLine = System.Math.Max(numberOfLines - existingChainNumberOfLines, 0);
                userChainLength = numLine * userChainLength_oneLine;
                double userWireLength_new = numLine * userWireLength_oneLine;

                // Example: 8 lines, 4 existing, 8000 mm user wire and a 600 mm allowance give 1000
                // mm per line, 4000 mm for the new lines, then 4000 + max(8000 - 600 - 4000, 0) =
                // 7400 mm.
                if (userWireLength_oneLine > existingWireStretchingAllowance)
                {
                    userWireLength_new += System.Math.Max(userWireLength - existingWireStretchingAllowance - userWireLength_new, 0);
                }

                userWireLength = userWireLength_new;
            }

            _chainQuantity_metres = userChainLength / 1000.0;

            // Exact string match; any other mooring type takes the poly rope branch, and whichever
            // quantity is not set here stays 0.
            if (_mooringAdapter.MooringType.ToString() == "Chain & wire")
            {
                _wireQuantity_metres = userWireLength / 1000.0;
            }
            else // Chain & poly rope
            {
                _polyQuantity_metres = userPolyLength / 1000.0;
            }

            // Without a semi credit this equals the adapter's full line count.
            _numberOfCostedLines = numLine;
        }

        internal int NumberOfCostedLines
        {
            get { return _numberOfCostedLines; }
        }

        internal double ChainQuantity_metres
        {
            get { return _chainQuantity_metres; }
        }

        internal double WireQuantity_metres
        {
            get { return _wireQuantity_metres; }
        }

        internal double PolyQuantity_metres
        {
            get { return _polyQuantity_metres; }
        }

        internal double ExistingTotalChainLength_metres
        {
            get { return _existingTotalChainLength_metres; }
        }

        internal double ExistingTotalWireLength_metres
        {
            get { return _existingTotalWireLength_metres; }
        }

        internal double ExistingChainSize_inches
        {
            get { return _existingChainSize_inches; }
        }
    }
}
