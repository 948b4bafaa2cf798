namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The offshore drilling curves: exploration, the drilling and completion curves of vertical
    /// and deviated wells from a platform, a jack-up and a semi-submersible rig, and the learning
    /// curves.
    /// </summary>
    public enum DrillingCurveType
    {
        Exploration,
        PlatformVerticalDrilling,
        PlatformVerticalCompletion,
        PlatformDeviatedDrilling,
        PlatformDeviatedCompletion,
        JackUpVerticalDrilling,
        JackUpVerticalCompletion,
        JackUpDeviatedDrilling,
        JackUpDeviatedCompletion,
        SemiSubVerticalDrilling,
        SemiSubVerticalCompletion,
        SemiSubDeviatedDrilling,
        SemiSubDeviatedCompletion,
        PlatformLearning,
        SemiSubJackUpLearning
    }
}
