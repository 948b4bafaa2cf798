/*
 * Builds the opening block of a construction cost sheet under a given root: a Construction group
 * total that holds a site-preparation line, a Civils title and four civils lines (General,
 * Foundations, Roads, Buildings). The short overload supplies defaults and forwards to the long
 * one. The long overload creates each item through AddLineItem and returns the Construction group,
 * so callers can keep adding lines beneath it.
 */
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Onshore
{
	/// <summary>
	/// Provides construction cost build data shared in construction-related cost sheets
	/// </summary>
	public static class CommonConstructionCostSheet
	{
		/// <summary>
		/// Generates cost build and construction title, site preparation and civils group with civils headings.
		/// </summary>
		public static QCostValue BuildStart(
			QCostValue root,
			string constructionTitleId,
			string sitePrepId,
			string civilsTitleId,
			string civilsGeneralId,
			string civilsFoundationId,
			string civilsRoadId,
			string civilsBuildingId)
		{
			// Forwards with 0 decimal places for every line and the fixed description "Site
			// preparation", so only the ids vary between callers.
			return BuildStart(
				root,
				constructionTitleId,
				sitePrepId, 0,
				"Site preparation",
				civilsTitleId,
				civilsGeneralId, 0,
				civilsFoundationId, 0,
				civilsRoadId, 0,
				civilsBuildingId, 0);
		}

		/// <summary>
		/// Generates cost build and construction title, site preparation and civils group with civils headings.
		/// </summary>
		public static QCostValue BuildStart(
			QCostValue root,
			string constructionTitleId,
			string sitePrepId,
			int sitePrepDp,
			string sitePrepDescription,
			string civilsTitleId,
			string civilsGeneralId,
			int civilsGeneralDp,
			string civilsFoundationId,
			int civilsFoundationDp,
			string civilsRoadId,
			int civilsRoadDp,
			string civilsBuildingId,
			int civilsBuildingDp)
		{
			// Every later item is added to this group rather than to root, and this group is the
			// node the caller gets back.
			var constructionTitle = root.AddLineItem(constructionTitleId, "Construction", QCostValue.QCostValueType.GroupTotal);

			var sitePrep = constructionTitle.AddLineItem(sitePrepId,
				sitePrepDescription, QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.Dimensionless);
			// Each unit-rate line takes its rounding from the matching Dp argument.
			sitePrep.RoundToDP = sitePrepDp;

			// The Civils title is a sibling of the civils lines, not their parent, because the
			// four lines below are also attached to the Construction group.
			constructionTitle.AddLineItem(civilsTitleId,
				"Civils", QCostValue.QCostValueType.GroupTitle);

			var civilsGeneral = constructionTitle.AddLineItem(civilsGeneralId,
				"General", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.Dimensionless);
			// Indent level 1 sets the civils lines apart from site preparation, which keeps the
			// default level.
			civilsGeneral.IndentLevel = 1;
			civilsGeneral.RoundToDP = civilsGeneralDp;

			var civilsFoundation = constructionTitle.AddLineItem(civilsFoundationId,
				"Foundations", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.Dimensionless);
			civilsFoundation.IndentLevel = 1;
			civilsFoundation.RoundToDP = civilsFoundationDp;

			var civilsRoad = constructionTitle.AddLineItem(civilsRoadId,
				"Roads", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.Dimensionless);
			civilsRoad.IndentLevel = 1;
			civilsRoad.RoundToDP = civilsRoadDp;

			var civilsBuilding = constructionTitle.AddLineItem(civilsBuildingId,
				"Buildings", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.Dimensionless);
			civilsBuilding.IndentLevel = 1;
			civilsBuilding.RoundToDP = civilsBuildingDp;

			return constructionTitle;
		}
	}
}
