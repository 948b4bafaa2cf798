/*
 * Maps an ANSI pressure rating to a flange factor: below 900 gives 0.05, exactly 900 gives 0.24,
 * up to 1500 gives 0.45, and anything higher gives 0.65.
 */
namespace RalnoTo.Questor.QuestorShared
{
	internal static class AnsiFactors
	{
		public static double Flange(double AnsiRating)
		{
			double flangeAnsiFactor;
			if (AnsiRating < 900) {
				flangeAnsiFactor = 0.05;
			} else if (AnsiRating <= 900) {
				flangeAnsiFactor = 0.24;
			} else if (AnsiRating <= 1500) {
				flangeAnsiFactor = 0.45;
			} else {
				flangeAnsiFactor = 0.65;
			}
			
			return flangeAnsiFactor;
		}
	}
}
