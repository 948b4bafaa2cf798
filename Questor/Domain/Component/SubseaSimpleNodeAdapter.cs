namespace RalnoTo.Questor.Domain.Component
{
    using Questor.Core;

    /// <summary>
    /// Provides a view on a subsea simple node by exposing the subsea development's properties it uses.
    /// </summary>
    internal class SubseaSimpleNodeAdapter : ISubseaSimpleNodeAdapter, ICompAdapter
    {
        private readonly QProperties _subseaProperties;

        internal SubseaSimpleNodeAdapter(Subsea component)
        {
            _subseaProperties = ((IQTechnicalEngine)component).Properties;
        }

        double ISubseaSimpleNodeAdapter.WaterDepthM => _subseaProperties["WaterDepth"].ToDouble(QUnitID.Length_Metres);
    }
}
