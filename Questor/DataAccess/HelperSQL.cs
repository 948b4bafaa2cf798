using System;
using System.Data.OleDb;
using System.Globalization;

namespace RalnoTo.Questor.DataAccess
{
	/// <summary>
	/// Various SQL
	/// </summary>
	public static class HelperSQL
	{
		/// <summary>
		/// Will take a file name and encapsiltate it in double quotes ready for
		/// use in a SQL statement eg: [FROM "C:\test.mdb"] 
		/// </summary>
		/// <param name="fileName">The filename that will be encapsilated</param>
		/// <returns>Returns a encapsilated filename</returns>
		public static string SafeFileName(String fileName)
		{
			// Wraps the whole name in double quotes so a path containing spaces stays one token.
			// Characters inside the name are left as they are.
			return "\"" + fileName + "\"";
		}

		/// <summary>
		/// Will take a conditional value that will be used in a sql string,
		/// this functions will then check it to make sure that a string
		/// contains no errors which may cause a sql exception.
		/// </summary>
		/// <param name="condition">The value being tested</param>
		/// <returns>Value entered with extra characters if required</returns>
		public static string SafeCondition(string condition)
		{
			// Doubles each single quote, so O'Hara becomes O''Hara. The caller must still wrap the
			// result in single quotes.
			return condition.Replace("'", "''");
		}
		
        /// <summary>
        /// Converts a numerical conditional value to a string cultural invariant string
        /// that can be used in a sql statement reguardless of the cultural settings on the machines.
        /// </summary>
        /// <param name="conditionalValue">The value to be converted</param>
        /// <returns></returns>
        public static String safeReal(double conditionalValue)
        {
            // Always uses '.' as the decimal separator, so 1.5 gives "1.5" even where the local
            // culture would write "1,5".
            return conditionalValue.ToString(CultureInfo.InvariantCulture);
        }
        
	}
}
