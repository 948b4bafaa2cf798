/*
 * Prices a subsea link's materials through the IQCostEngine contract. InitCostCalculations
 * registers, under each line item name, a quantity calculation and a unit-rate calculation: two
 * per flowline name (line pipe and carrier pipe) and two for the umbilical tube kinds. Calculate
 * rebuilds the cost tree from the link's current flowlines and umbilical, using those same names
 * so the handler can find the registered calculations. User-locked values are stored before the
 * rebuild and put back afterwards. Quantities are converted from kilometres to whichever unit the
 * handler asks for, and rates come from the cost database.
 */
using System.Linq;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component.PipeSize;
using RalnoTo.Questor.Offshore;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The cost sheet of a subsea link, a materials line of the development: the line pipe (and
    /// carrier pipe) of its flowlines and the tubes of its umbilical.
    /// </summary>
    public partial class SubseaLink : IQCostEngine
    {
        /// <summary>
        /// Holds the calculations keyed by line item name; each key must match a name added to the
        /// tree in Calculate.
        /// </summary>
        private readonly CostValueHandler _costValueHandler = new CostValueHandler();

        partial void InitCostCalculations()
        {
            foreach (string flowlineName in FlowlineNames)
            {
                // Copied into a local so that each lambda keeps its own flowline name.
                string name = flowlineName;
                // Line pipe and carrier pipe share one quantity, because both run the full length
                // of every line of the service.
                _costValueHandler.AddCostQuantityCalculations(name + "LinePipe", args => FlowlineLength(name, args.RequiredUnit));
                _costValueHandler.AddCostUnitRateCalculations(name + "LinePipe", args => LinePipeUnitRate(name, false, args.RequiredUnit));
                _costValueHandler.AddCostQuantityCalculations(name + "CarrierPipe", args => FlowlineLength(name, args.RequiredUnit));
                _costValueHandler.AddCostUnitRateCalculations(name + "CarrierPipe", args => LinePipeUnitRate(name, true, args.RequiredUnit));
            }

            // Both the quantity and the rate count the primary and secondary tube sets together.
            _costValueHandler.AddCostQuantityCalculations("UmbilicalControlTubes", args =>
                TubeLength(args.RequiredUnit, PropertyName.ControlTubeNumber, PropertyName.ControlTubeNumber2));
            _costValueHandler.AddCostUnitRateCalculations("UmbilicalControlTubes", args => TubeUnitRate(Adapter.ControlTubeMaterial, args.RequiredUnit,
                PropertyName.ControlTubeNumber, PropertyName.ControlTubeSize, PropertyName.ControlTubeNumber2, PropertyName.ControlTubeSize2));
            _costValueHandler.AddCostQuantityCalculations("UmbilicalChemicalTubes", args =>
                TubeLength(args.RequiredUnit, PropertyName.InhibitorChemicalTubeNumber, PropertyName.InhibitorChemicalTubeNumber2));
            _costValueHandler.AddCostUnitRateCalculations("UmbilicalChemicalTubes", args => TubeUnitRate(Adapter.ChemicalTubeMaterial, args.RequiredUnit,
                PropertyName.InhibitorChemicalTubeNumber, PropertyName.InhibitorChemicalTubeSize, PropertyName.InhibitorChemicalTubeNumber2, PropertyName.InhibitorChemicalTubeSize2));

            // Gives the component a root cost value from the start; Calculate replaces it on every
            // run.
            _qcvalRoot = _costValueHandler.InitialiseRootCostValue();
        }

        #region Flowlines

        /// <summary>
        /// Length of all the lines of a service: the link's length for each line.
        /// </summary>
        private double FlowlineLength(string flowlineName, QUnitID requiredUnit)
        {
            // A missing sub-project or a missing flowline gives zero length. Example: two lines on
            // a 5 km link give 10 km, returned as 10,000 if metres are requested.
            var flowline = (SubseaFlowline)SubProject?.FindComponentByName(flowlineName);
            double length_km = flowline == null ? 0d : flowline.NumberOfFlowlines * FlowlineLengthKm;
            return CoreUnitDatabase.Convert(QUnitCategoryID.LengthLong, QUnitID.Length_Kilometres, requiredUnit, length_km);
        }

        /// <summary>
        /// Steel rate per length of the service's line, or of its pipe-in-pipe carrier.
        /// </summary>
        private double LinePipeUnitRate(string flowlineName, bool isCarrierPipe, QUnitID requiredUnit)
        {
            var flowline = (SubseaFlowline)SubProject?.FindComponentByName(flowlineName);
            // When there are no lines of this service the rate is zero, so the item costs nothing.
            if (flowline == null || flowline.NumberOfFlowlines <= 0)
            {
                return 0d;
            }

            if (isCarrierPipe)
            {
                // The carrier is priced on its own dimensions and material, and costs zero when
                // the flowline has none.
                var carrier = flowline.CarrierPipeAndPackingDimensions;
                return carrier == null ? 0d : Offshore.LinePipeUnitRate.GetUnitRate_PerLength(CostDatabase, carrier.NominalDiameterIn,
                    carrier.OuterDiameterIn, carrier.WallThicknessIn, carrier.CladThicknessIn, carrier.Material, carrier.IsBuckleArrested, requiredUnit);
            }

            return Offshore.LinePipeUnitRate.GetUnitRate_PerLength(CostDatabase, flowline.Diameter_in, flowline.OuterDiameterIn,
                flowline.WallThickness_in, flowline.CladdingThickness_in, flowline.FlowlineMaterial, flowline.IsBuckledArrested, requiredUnit);
        }

        #endregion

        #region Umbilical tubes

        /// <summary>
        /// Total length of the umbilical's tubes of one kind: each tube runs the umbilical's length.
        /// </summary>
        private double TubeLength(QUnitID requiredUnit, params string[] numberNames)
        {
            // Example: 4 primary and 2 secondary control tubes on a 12 km umbilical give 6 × 12 =
            // 72 km of tube.
            double length_km = numberNames.Sum(name => _qPropTE[name].ToInt()) * UmbilicalLengthKm;
            return CoreUnitDatabase.Convert(QUnitCategoryID.LengthLong, QUnitID.Length_Kilometres, requiredUnit, length_km);
        }

        /// <summary>
        /// Rate per tube length, weighted by the number of tubes of each size, since the
        /// material's rate depends on the tube's bore.
        /// </summary>
        private double TubeUnitRate(UmbilicalTubeMaterial material, QUnitID requiredUnit,
            string numberName, string sizeName, string secondaryNumberName, string secondarySizeName)
        {
            int number = _qPropTE[numberName].ToInt();
            int secondaryNumber = _qPropTE[secondaryNumberName].ToInt();
            // With no tubes of either size there is nothing to weight, and returning here avoids
            // dividing by zero.
            if (number + secondaryNumber <= 0)
            {
                return 0d;
            }

            // The size property is read in inches because that is the bore the material rate is
            // looked up by.
            double Rate(string sizeQValueName) =>
                TubeMaterialCost.GetUmbilicalUnitRate(CostDatabase, material, _qPropTE[sizeQValueName].ToDouble(QUnitID.Length_Inches), requiredUnit);

            // Example: 4 tubes at rate 10 and 2 at rate 16 give (40 + 32) / 6 = 12. Multiplied by
            // the quantity of 6L, this equals costing each size separately: 4L × 10 + 2L × 16 =
            // 72L.
            return ((number > 0 ? number * Rate(sizeName) : 0d) + (secondaryNumber > 0 ? secondaryNumber * Rate(secondarySizeName) : 0d))
                   / (number + secondaryNumber);
        }

        #endregion

        #region IQCostEngine members

        void IQCostEngine.Calculate()
        {
            // Locked values must be saved first, because the next line discards the old tree and
            // its items.
            _costValueHandler.StoreLockedValues();
            _qcvalRoot = _costValueHandler.InitialiseRootCostValue();

            QCostValue flowlines = _qcvalRoot.AddLineItem("Flowlines", "Flowlines", QCostValue.QCostValueType.GroupTotal, QUnitCategoryID.LengthLong);
            // Item names are the flowline's Name plus a suffix. They only price if that name was
            // among FlowlineNames when InitCostCalculations ran. A carrier item is added only for
            // lines that have carrier dimensions.
            foreach (SubseaFlowline flowline in GetFlowlines())
            {
                string service = flowline.FlowlineFluidType.ToString();
                flowlines.AddLineItem(flowline.Name + "LinePipe", service + " line pipe", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.LengthMedium);
                if (flowline.CarrierPipeAndPackingDimensions != null)
                {
                    flowlines.AddLineItem(flowline.Name + "CarrierPipe", service + " carrier pipe", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.LengthMedium);
                }
            }

            // The umbilical group appears only when the link has umbilical connections over a
            // positive length.
            if (UmbilicalConnections && UmbilicalLengthKm > 0)
            {
                QCostValue umbilical = _qcvalRoot.AddLineItem("Umbilical", "Umbilical", QCostValue.QCostValueType.GroupTotal, QUnitCategoryID.LengthLong);
                umbilical.AddLineItem("UmbilicalControlTubes", "Control tubes", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.LengthMedium);
                umbilical.AddLineItem("UmbilicalChemicalTubes", "Chemical tubes", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.LengthMedium);
            }

            // The order matters: bind the component, put the locked values back onto the new tree,
            // and only then cost it.
            _costValueHandler.SetComponent(this);
            _costValueHandler.RestoreLockedValues();
            _costValueHandler.CostComponent();
        }

        /// <summary>
        /// The setter lets the caller swap the tree, but the next Calculate rebuilds it from
        /// scratch.
        /// </summary>
        QCostValue IQCostEngine.RootCostValue
        {
            get => _qcvalRoot;
            set => _qcvalRoot = value;
        }

        #endregion
    }
}
