namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The onshore drilling curves: for each rig class A to E the drilling and completion curves
    /// of vertical, deviated and horizontal wells and the exploration curve, then the learning
    /// curve. Each curve's data and adjustment factor are held under the names that
    /// DrillingCurveAdjustmentProperties gives it.
    /// </summary>
    public enum DrillingOnshoreCurveType
    {
        ClassAVerticalDrilling,
        ClassAVerticalCompletion,
        ClassADeviatedDrilling,
        ClassADeviatedCompletion,
        ClassAHorizontalDrilling,
        ClassAHorizontalCompletion,
        ClassBVerticalDrilling,
        ClassBVerticalCompletion,
        ClassBDeviatedDrilling,
        ClassBDeviatedCompletion,
        ClassBHorizontalDrilling,
        ClassBHorizontalCompletion,
        ClassCVerticalDrilling,
        ClassCVerticalCompletion,
        ClassCDeviatedDrilling,
        ClassCDeviatedCompletion,
        ClassCHorizontalDrilling,
        ClassCHorizontalCompletion,
        ClassDVerticalDrilling,
        ClassDVerticalCompletion,
        ClassDDeviatedDrilling,
        ClassDDeviatedCompletion,
        ClassDHorizontalDrilling,
        ClassDHorizontalCompletion,
        ClassEVerticalDrilling,
        ClassEVerticalCompletion,
        ClassEDeviatedDrilling,
        ClassEDeviatedCompletion,
        ClassEHorizontalDrilling,
        ClassEHorizontalCompletion,
        ClassAExploration,
        ClassBExploration,
        ClassCExploration,
        ClassDExploration,
        ClassEExploration,
        OnshoreLearning
    }
}
