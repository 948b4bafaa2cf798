using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Resources;
using System.Drawing.Imaging;


namespace RalnoTo.Questor.Presentation
{
	/// <summary>
	/// This class is a helper class for Offshore and Onshore pipelines
	/// </summary>
	public class PipelinesListOrder
	{
        /// <summary>
        /// Check for an existing key and modifiy it with a number to get a unique key.
        /// This works for keys with trainling digits but without any other characters following the numbers.
        /// </summary>
        /// <param name="Key">Key or Name of new item not yet added to list</param>
        /// <param name="SL">List of all existing Keys or Names</param>
        /// <returns>A unique key for this list of items</returns>
        public static string UniqueKey(string Key, SortedList SL)
        {
            // The number is always appended, even when Key itself is not in SL, so the first
            // result is Key + "1", e.g. "Well" gives "Well1", or "Well2" if "Well1" exists.
            int i = 0;
            string strNewKey = "";

            do i++;
            while ((SL.ContainsKey(strNewKey = Key + i)) == true);
            return strNewKey;
        }

        /// <summary>
        /// Checks the given string parameter for numerics starting at the end of the string.
        /// Goes until it finds a non-numeric character or runs out of digits. Then makes sure that the digits are
        /// followed by two spaces so that AlphaNum sorting gives right order.
        ///
        /// </summary>
        /// <param name="Key">Alphanumberic string e.g. "PipeLine" "Well10"</param>
        /// <returns>Returns a string with embedded space seperating Alpha and Numeric groupings if it exists</returns>
        public static string CheckAlphaNumericKey(string Key)
	    {

            if (string.IsNullOrEmpty(Key)) return Key;

            int len = Key.Length - 1;
            // find length of number suffix in string.
            while (len > 0)
            {
                // The post-decrement runs even on the break, so the loop ends one index left of
                // the first non-digit. Index 0 is never tested.
                if (!Char.IsDigit(Key, len--)) break;
            }
            // Adding 2 undoes that overshoot. For "Well10", the loop stops at len 2, and len
            // becomes 4, the start of "10".
            len += 2;

            // Calculate size of alpha prefix and digit suffix.
            int digitLen = Key.Length - len;

            // Make sure there are two spaces after the digits else AlphaNum sort is wrong.
            string AlphaPart = Key.Substring(0, len);
            string intPart = Key.Substring(len, digitLen);
            switch (digitLen)
            {
                case 0: return AlphaPart + intPart; // no digits
                case 1: return AlphaPart + intPart;
                // The letter before the space makes two-digit numbers sort after one-digit ones,
                // so "WellA 10" follows "Well9".
                case 2: return AlphaPart + "A " + intPart; // Hack - two digits plus a space.
                case 3: return AlphaPart + "B " + intPart;  // Hack - three digits plus a space.
                default: return AlphaPart;
            }
        }
     }


}
