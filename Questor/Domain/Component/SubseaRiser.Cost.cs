/*
 * Prices the umbilical riser's control and chemical tube lines as unit rate times quantity.
 * InitCostCalculations registers a length lambda and a weighted-rate lambda under each line item's
 * name. IQCostEngine.Calculate then rebuilds the cost tree with line items of those same names and
 * asks the shared handler to cost it, so the names must match in both places. Both lambdas read
 * the adapter when they run, not when they are registered.
 */
using System.Linq;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Offshore;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The cost sheet of the subsea riser: the tubes of its umbilical riser.
    /// </summary>
    public partial class SubseaRiser : IQCostEngine
    {
        private readonly CostValueHandler _costValueHandler = new CostValueHandler();

        partial void InitCostCalculations()
        {
            _costValueHandler.AddCostQuantityCalculations("RiserControlTubes", args => TubeLength(Adapter.RiserUmbilicalControlTubeDetailsCollection, args.RequiredUnit));
            _costValueHandler.AddCostUnitRateCalculations("RiserControlTubes", args => TubeUnitRate(Adapter.RiserUmbilicalControlTubeDetailsCollection, Adapter.ControlTubeMaterial, args.RequiredUnit));
            _costValueHandler.AddCostQuantityCalculations("RiserChemicalTubes", args => TubeLength(Adapter.RiserUmbilicalChemicalTubeDetailsCollection, args.RequiredUnit));
            _costValueHandler.AddCostUnitRateCalculations("RiserChemicalTubes", args => TubeUnitRate(Adapter.RiserUmbilicalChemicalTubeDetailsCollection, Adapter.ChemicalTubeMaterial, args.RequiredUnit));
            _qcvalRoot = _costValueHandler.InitialiseRootCostValue();
        }

        #region Umbilical riser tubes

        /// <summary>
        /// Total length of the tubes in the umbilical riser: each tube runs the riser's length.
        /// </summary>
        private double TubeLength(LineDetailsCollection tubes, QUnitID requiredUnit)
        {
            // Example: tubes of 3 and 2 lines on a 1500 m riser give 5 × 1500 = 7500 m, then
            // converted from metres to the unit asked for; an empty collection gives 0.
            double length_m = tubes.Sum(tube => tube.NumberOfLines) * Adapter.UmbilicalRiserLengthM;
            return CoreUnitDatabase.Convert(QUnitCategoryID.LengthMedium, QUnitID.Length_Metres, requiredUnit, length_m);
        }

        /// <summary>
        /// Rate per unit of tube length, weighted by the number of tubes of each size, since the
        /// material's riser rate depends on the tube's inner diameter.
        /// </summary>
        private double TubeUnitRate(LineDetailsCollection tubes, UmbilicalTubeMaterial material, QUnitID requiredUnit)
        {
            int numberOfTubes = tubes.Sum(tube => tube.NumberOfLines);
            // Returning 0 when there are no tubes keeps the division below from dividing by zero.
            if (numberOfTubes <= 0)
            {
                return 0;
            }

            // Example: 3 tubes at rate 100 and 1 at rate 200 give (300 + 200) / 4 = 125 per unit
            // length; sizes with no lines are skipped, so their rate is never looked up.
            return tubes.Where(tube => tube.NumberOfLines > 0)
                       .Sum(tube => tube.NumberOfLines * TubeMaterialCost.GetRiserUnitRate(CostDatabase, material, tube.LineDiameterIn, requiredUnit))
                   / numberOfTubes;
        }

        #endregion

        #region IQCostEngine members

        void IQCostEngine.Calculate()
        {
            // Locked values are stored before the root is replaced and restored only after the new
            // line items exist and the component is set, so the restore has items to go back onto.
            _costValueHandler.StoreLockedValues();
            _qcvalRoot = _costValueHandler.InitialiseRootCostValue();
            QCostValue umbilical = _qcvalRoot.AddLineItem("RiserUmbilical", "Umbilical riser", QCostValue.QCostValueType.GroupTotal, QUnitCategoryID.LengthMedium);
            umbilical.AddLineItem("RiserControlTubes", "Control tubes", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.LengthMedium);
            umbilical.AddLineItem("RiserChemicalTubes", "Chemical tubes", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.LengthMedium);
            _costValueHandler.SetComponent(this);
            _costValueHandler.RestoreLockedValues();
            _costValueHandler.CostComponent();
        }

        QCostValue IQCostEngine.RootCostValue
        {
            get => _qcvalRoot;
            set => _qcvalRoot = value;
        }

        #endregion
    }
}
