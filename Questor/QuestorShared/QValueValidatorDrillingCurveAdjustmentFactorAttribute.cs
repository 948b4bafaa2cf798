/*
 * Validates a drilling curve adjustment factor by handing the shared validator base a "Core"
 * identifier, an XML resource path and the validator key.
 */
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.QuestorShared
{
	/// <summary>
	/// Validation of Drilling Curve Adjustment Factor.
	/// </summary>
	public class QValueValidatorDrillingCurveAdjustmentFactorAttribute : QValueSharedValidatorAttribute
	{
		#region Constructors

		public QValueValidatorDrillingCurveAdjustmentFactorAttribute() : base("Core",
			"RalnoTo.Questor.Core.QValue.Validation.QValueValidators.xml", "DrillingCurveAdjustmentFactor")
		{ }

		#endregion
	}
}
