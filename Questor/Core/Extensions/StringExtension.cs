using System;

namespace RalnoTo.Questor.Core.Extensions
{
	/// <summary>
	/// This is a static class that has extension methods that extends the String class.
	/// </summary>
	public static class StringExtension
	{
		/// <summary>
		/// Appends two strings with a newline between them.
		/// If one of the strings is empty or null it will return the other one.
		/// If both are empty or null it will return the second one.
		/// </summary>
		public static string AppendLine(this string line1, string line2)
		{
			// A null line1 with a non-null line2 returns line2 unchanged. If both are null, null
			// is returned.
			if(String.IsNullOrEmpty(line1))
			{
				return line2;
			}
			if(String.IsNullOrEmpty(line2))
			{
				return line1;
			}
			return string.Format("{0}{1}{2}", line1, Environment.NewLine, line2);
		}
	}
}
