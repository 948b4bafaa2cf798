using System;

namespace RalnoTo.Questor.Core
{
	/// <summary>
	/// Stores precision value as per QPrecisionType and Digit value
	/// </summary>
	public class QPrecision
	{
		/// <summary>
		/// Public constructor
		/// </summary>
		public QPrecision()
		{
		}

		/// <summary>
		/// Constructor, sets Type and Digits value
		/// </summary>
		public QPrecision( QPrecisionType qprctyp, int nDigits )
		{
			Type = qprctyp;
			Digits = nDigits;
		}

		/// <summary>
		/// Overrride for ToString method
		/// </summary>
		public override string ToString()
		{
			if ( QPrecisionType.None == Type ) return string.Empty;
			// For example, 3 digits gives "3 s.f." and 2 gives "2 d.p."; type None gives an empty
			// string.
			return Digits.ToString() + ( ( Type == QPrecisionType.DecimalPlaces ) ? " d.p." : " s.f." );
		}

		/// <summary>
		/// Round double as per Precision type and digits
		/// </summary>
		public double Round( double dValueToRound )
		{
			switch ( Type )
			{
				case QPrecisionType.SignificantFigures:
					return RoundSignificantFigures( dValueToRound, Digits );
				case QPrecisionType.DecimalPlaces:
					return Maths.Round( dValueToRound, Digits );
				case QPrecisionType.None:
					// None returns the input unrounded. Any other value, such as an undefined
					// cast, throws.
					break;
				default:
					throw new QPrecisionException( "Unknown precision type " + Type.ToString() + "." );
			}
			return dValueToRound;
		}

		/// <summary>
		/// rounds to nPrecision significant figures, used by method Round
		/// </summary>
		private static double RoundSignificantFigures( double dValueToRound, int nPrecision )
		{
			// Zero or negative figures are rejected here, while decimal places accept any digit
			// count.
			if ( nPrecision < 1 ) throw new QPrecisionException( "Precision cannot be less than 1 for significant figure rounding." );
			return Maths.RoundSigFig( dValueToRound, nPrecision );
		}

		/// <summary>
		/// Precison type
		/// </summary>
		public QPrecisionType Type { get; set; }

		/// <summary>
		/// Precison digits
		/// </summary>
		public int Digits { get; set; }
	}
}
