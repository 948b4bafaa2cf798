/*
 * Table lookups over parallel index and value arrays that return the value paired with the nearest
 * index entry on one side of a key, plus a nearest-option picker. Each lookup first rejects null
 * arrays, arrays of different lengths and empty arrays. The scans take the first match in array
 * order, so "next largest" and "next smallest" only hold when the index array is ascending. The
 * double overloads also treat entries that Maths.EqualDP judges equal at 5 places as matches.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace RalnoTo.Questor.Core.Technical.Calculations
{
    public static class Lookup
    {
        /// <summary>
        /// Scans forward and returns the value at the first index entry that is greater than or
        /// equal to the key. For example, with indices {10,20,30} and values {a,b,c}, a key of 15
        /// gives b and 20 gives b. A key past the end, such as 35, falls back to the last value, c.
        /// </summary>
        public static TValue NextLargest<TIndex, TValue>(TIndex[] indexList, TValue[] valueList, TIndex lookupIndex)
            where TIndex : IComparable<TIndex>
        {
            if (indexList == null)
            {
                throw new ArgumentNullException("indexList", "Cannot be null");
            }

            if (valueList == null)
            {
                throw new ArgumentNullException("valueList", "Cannot be null");
            }

            if (indexList.Length != valueList.Length)
            {
                throw new ArgumentException("Index and value lists are different sizes.");
            }

            if (indexList.Length == 0)
            {
                throw new ArgumentException("Index and value lists must contain elements", "indexList");
            }

            for (int i = 0; i < indexList.Length; i++)
            {
                var entry = indexList[i];

                if (entry.CompareTo(lookupIndex) >= 0)
                {
                    return valueList[i];
                }
            }

            return valueList[valueList.GetUpperBound(0)];
        }

        /// <summary>
        /// Same scan as the generic overload, but an entry that Maths.EqualDP judges equal to the
        /// key at 5 places also counts as a match.
        /// </summary>
        public static TValue NextLargest<TValue>(double[] indexList, TValue[] valueList, double lookupIndex)
        {
            if (indexList == null)
            {
                throw new ArgumentNullException("indexList", "Cannot be null");
            }

            if (valueList == null)
            {
                throw new ArgumentNullException("valueList", "Cannot be null");
            }

            if (indexList.Length != valueList.Length)
            {
                throw new ArgumentException("Index and value lists are different sizes.");
            }

            if (indexList.Length == 0)
            {
                throw new ArgumentException("Index and value lists must contain elements", "indexList");
            }

            for (int i = 0; i < indexList.Length; i++)
            {
                var entry = indexList[i];

                if (entry > lookupIndex || Maths.EqualDP(entry, lookupIndex, 5))
                {
                    return valueList[i];
                }
            }

            return valueList[valueList.GetUpperBound(0)];
        }

        /// <summary>
        /// Scans backward and returns the value at the last index entry that is less than or equal
        /// to the key. With {10,20,30} and {a,b,c}, a key of 25 gives b. A key below every entry,
        /// such as 5, falls back to the first value, a.
        /// </summary>
        public static TValue NextSmallest<TIndex, TValue>(TIndex[] indexList, TValue[] valueList, TIndex lookupIndex)
            where TIndex : IComparable<TIndex>
        {
            if (indexList == null)
            {
                throw new ArgumentNullException("indexList", "Cannot be null");
            }

            if (valueList == null)
            {
                throw new ArgumentNullException("valueList", "Cannot be null");
            }

            if (indexList.Length != valueList.Length)
            {
                throw new ArgumentException("Index and value lists are different sizes.");
            }

            if (indexList.Length == 0)
            {
                throw new ArgumentException("Index and value lists must contain elements", "indexList");
            }

            for (int i = indexList.Length - 1; i >= 0; i--)
            {
                var entry = indexList[i];

                if (entry.CompareTo(lookupIndex) <= 0)
                {
                    return valueList[i];
                }
            }

            return valueList[0];
        }

        /// <summary>
        /// Backward scan as above, with the Maths.EqualDP match at 5 places added.
        /// </summary>
        public static TValue NextSmallest<TValue>(double[] indexList, TValue[] valueList, double lookupIndex)
        {
            if (indexList == null)
            {
                throw new ArgumentNullException("indexList", "Cannot be null");
            }

            if (valueList == null)
            {
                throw new ArgumentNullException("valueList", "Cannot be null");
            }

            if (indexList.Length != valueList.Length)
            {
                throw new ArgumentException("Index and value lists are different sizes.");
            }

            if (indexList.Length == 0)
            {
                throw new ArgumentException("Index and value lists must contain elements", "indexList");
            }

            for (int i = indexList.Length - 1; i >= 0; i--)
            {
                var entry = indexList[i];

                if (entry < lookupIndex || Maths.EqualDP(entry, lookupIndex, 5))
                {
                    return valueList[i];
                }
            }

            return valueList[0];
        }

        /// <summary>
        /// Returns whichever option is nearest to value, found by walking adjacent pairs to find
        /// one that brackets it. Options are assumed to be ascending. A single-element list returns
        /// that element.
        /// </summary>
        public static double SelectClosest(double value, double[] optionList)
        {
            if (optionList == null)
            {
                throw new ArgumentNullException("optionList");
            }

            if (optionList.Length == 0)
            {
                throw new ArgumentException("List must contain elements", "optionList");
            }

            int lower = optionList.GetLowerBound(0);
            int upper = optionList.GetUpperBound(0);
            int prev = lower;
            for (int next = lower + 1; next <= upper; next++)
            {
                double x0 = optionList[prev];
                double x1 = optionList[next];

                if (value >= x0 && value <= x1)
                {
                    double delta0 = value - x0;
                    double delta1 = x1 - value;

                    // The comparison is strict, so a tie goes to the upper option. For example,
                    // with {1,5,10}, a value of 3 gives 5, and a value of 7 gives 5 because 2 is
                    // less than 3.
                    return (delta0 < delta1) ? x0 : x1;
                }

                prev++;
            }

            // No pair brackets the value, so a value below the range takes the first option and
            // anything above takes the last.
            if (value <= optionList[0])
            {
                return optionList[0];
            }

            return optionList[upper];
        }
    }
}
