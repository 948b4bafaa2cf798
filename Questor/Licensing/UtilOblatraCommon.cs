using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using RalnoTo.Questor.Domain.Component.Licensing;

namespace RalnoTo.Questor.Licensing
{
	/// <summary>
	/// Licensing helpers shared by the program's screens.
	/// </summary>
	public static class UtilOblatraCommon
	{
		/// <summary>
		/// Every feature the product can license, held or not: one for each licence, under the
		/// feature name and version the licence engine asks the licence service for.
		/// </summary>
		public static List<LicensableFeature> GetAllPossibleFeatures()
		{
			// The first name a licence type declares is its own; later ones are aliases.
			return typeof(LicenceType).GetFields(BindingFlags.Public | BindingFlags.Static)
				.GroupBy(field => (LicenceType)field.GetValue(null), field => field.Name)
				.Where(names => names.Key != LicenceType.None)
				.Select(names => new LicensableFeature
				{
					Type = names.Key,
					Name = LicenceEngine.FeatureName(names.Key),
					Version = LicenceEngine.FeatureVersion,
					// "OffshoreSimple" is shown as "Offshore Simple".
					DisplayName = Regex.Replace(names.First(), "(?<=[a-z])(?=[A-Z])", " ")
				})
				.ToList();
		}
	}
}
