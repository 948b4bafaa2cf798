/*
 * Holds the manifold inputs read by the Hipps calculation: whether a manifold is selected, how
 * many, their nominal diameter in inches and their design pressure in barg. All values are fixed
 * at construction.
 */
namespace RalnoTo.Questor.QuestorShared
{
    public class ManifoldHippsCalculationData
    {
        private int _numberOfManifolds;

        private ManifoldHippsCalculationData() { }

        internal ManifoldHippsCalculationData(bool isManifoldSelected, int numberOfManifolds, 
            double manifoldNominalDiameter_in, double manifoldDesignPressure_barg)
        {
            IsManifoldSelected = isManifoldSelected;
            NumberOfManifolds = numberOfManifolds;
            ManifoldNominalDiameterIn = manifoldNominalDiameter_in;
            ManifoldDesignPressureBarg = manifoldDesignPressure_barg;
        }

        internal bool IsManifoldSelected { get; private set; }

        internal int NumberOfManifolds
        {
            // The stored count is kept but reported as 0 while no manifold is selected, so a
            // deselected manifold never contributes a count.
            get { return IsManifoldSelected ? _numberOfManifolds : 0; }
            private set { _numberOfManifolds = value; }
        }

        internal double ManifoldNominalDiameterIn { get; private set; }

        internal double ManifoldDesignPressureBarg { get; private set; }
    }
}
