/*
 * Derives a pipeline onshore station's control-system type and communications method from its
 * adapter, then turns those choices into weights and costs read from the onshore technical and
 * cost databases. The constructor registers both properties and hooks the technical calculation
 * manager to the adapter, which runs the two QValueCalculation methods. Control and Communications
 * read the stored integers back as enums, so the weight and cost getters reflect whatever those
 * properties last held. For control, the database item also depends on booster presence and
 * function count.
 */
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component.Calculation;
using RalnoTo.Questor.Onshore;

namespace RalnoTo.Questor.Domain.Component
{
    public class PipelineOnshoreStationControlAndComms : QFieldDevSubComponent, IQTechnicalEngine, IRecalculable
    {
        public static class PropertyName
        {
            [QValueDefinition("Control", "Control systems", typeof(StationControlType))]
            public const string Control = "Control";

            [QValueDefinition("Communications", "Communications", typeof(Onshore.CommunicationType))]
            public const string Communications = "Communications";
        }

        public PipelineOnshoreStationControlAndComms(string name, IPipelineOnshoreStationControlAndCommsAdapter adapter)
            : base(name, adapter)
        {
            Adapter = adapter;

            // The QValueDefinition attributes on the PropertyName constants drive this
            // registration, and the Control and Communications getters look up those same names in
            // _qPropTE.
            this.InitCapexPropertiesFromAttributes(typeof (PropertyName));

            InitTechnicalCalculations(() => Adapter);
        }

        public IPipelineOnshoreStationControlAndCommsAdapter Adapter { get; }

        public StationControlType Control => (StationControlType) _qPropTE[PropertyName.Control].ToInt();
        public CommunicationType Communications => (CommunicationType) _qPropTE[PropertyName.Communications].ToInt();

        QProperties IQTechnicalEngine.Properties
        {
            get => _qPropTE;
            set => _qPropTE = value;
        }

        void IQTechnicalEngine.Calculate() => CalculateTechnical();

        [QValueCalculation(PropertyName.Control)]
        private void CalculateControl(IQValueCalculationArgs<IPipelineOnshoreStationControlAndCommsAdapter> args)
        {
            // A booster gives Conventional and no booster gives Distributed, so Basic and Manual
            // never come from this calculation.
            var controlType = args.Adapter.HasFunctionBooster
                ? StationControlType.Conventional
                : StationControlType.Distributed;

            // The enum is stored as its integer, and the Control getter casts it back.
            args.Result.Parse((int) controlType);
        }

        [QValueCalculation(PropertyName.Communications)]
        private void CalculateCommunications(IQValueCalculationArgs<IPipelineOnshoreStationControlAndCommsAdapter> args)
        {
            // The same booster test picks Burried or Teletrol, so Radio is never produced here.
            var comms = args.Adapter.HasFunctionBooster ? CommunicationType.Burried : CommunicationType.Teletrol;

            args.Result.Parse((int) comms);
        }

        public QValueList CalculateTechnical()
        {
            return TechnicalCalculationManager.Calculate();
        }

        public double GetControlWeight(QUnitID unit)
        {
            // Manual returns zero before the switch, so it needs no database item.
            if (Control == StationControlType.Manual)
            {
                return 0d;
            }

            // Each control type names a booster, a multiple-function and a single-function item,
            // and GetControlItem picks one; e.g. Distributed with no booster and FunctionCount 3
            // gives 25150901, while FunctionCount 1 gives 25150801.
            var item = Control switch
            {
                StationControlType.Basic => GetControlItem((DataItem) 25150101, (DataItem) 25150301, (DataItem) 25150201),
                StationControlType.Conventional => GetControlItem((DataItem) 25150401, (DataItem) 25150601, (DataItem) 25150501),
                StationControlType.Distributed => GetControlItem((DataItem) 25150701, (DataItem) 25150901, (DataItem) 25150801),
                _ => throw new System.InvalidOperationException($"Unknown control type {Control}")
            };

            // The requested unit is passed to the lookup, so the weight comes back in that unit.
            return TechnicalOnshoreDatabase.GetItem(item, unit);
        }

        public double GetControlCost()
        {
            if (Control == StationControlType.Manual)
            {
                return 0d;
            }

            // Same selection as GetControlWeight with cost items in the same booster, multiple,
            // single order; e.g. Conventional with a booster gives 7102241.
            var item = Control switch
            {
                StationControlType.Basic => GetControlItem((DataItem) 7102211, (DataItem) 7102231, (DataItem) 7102221),
                StationControlType.Conventional => GetControlItem((DataItem) 7102241, (DataItem) 7102261, (DataItem) 7102251),
                StationControlType.Distributed => GetControlItem((DataItem) 7102271, (DataItem) 7102291, (DataItem) 7102281),
                _ => throw new System.InvalidOperationException($"Unknown control type {Control}")
            };

            // This lookup takes no unit, unlike the communications cost, which passes
            // default(QUnitID).
            return CostOnshoreDatabase.GetItem(item);
        }

        /// <summary>
        /// The booster check comes first, so a booster station ignores FunctionCount; otherwise a
        /// count above one picks the multiple-function item, and one, zero or a negative count
        /// picks the single-function item.
        /// </summary>
        private DataItem GetControlItem(DataItem boosterItem, DataItem multipleFunction, DataItem singleFunction)
        {
            if (Adapter.HasFunctionBooster)
            {
                return boosterItem;
            }

            if (Adapter.FunctionCount > 1)
            {
                return multipleFunction;
            }

            return singleFunction;
        }

        public double GetCommunicationsWeight(QUnitID unit)
        {
            // Any value other than the three handled types throws rather than returning zero.
            var weight = Communications switch
            {
                CommunicationType.Burried => TechnicalOnshoreDatabase.GetItem((DataItem) 25114601, unit),
                CommunicationType.Radio => TechnicalOnshoreDatabase.GetItem((DataItem) 25114701, unit),
                CommunicationType.Teletrol => TechnicalOnshoreDatabase.GetItem((DataItem) 25114801, unit),
                _ => throw new System.InvalidOperationException($"Unknown communications method {Communications}")
            };

            return weight;
        }

        public double GetCommunicationsCost()
        {
            // Each cost is read with default(QUnitID) as its unit.
            var cost = Communications switch
            {
                CommunicationType.Burried => CostOnshoreDatabase.GetItem((DataItem) 7102301, default(QUnitID)),
                CommunicationType.Radio => CostOnshoreDatabase.GetItem((DataItem) 7102401, default(QUnitID)),
                CommunicationType.Teletrol => CostOnshoreDatabase.GetItem((DataItem) 7102501, default(QUnitID)),
                _ => throw new System.InvalidOperationException($"Unknown communications method {Communications}")
            };

            return cost;
        }

        public QValueList Recalculate(QValue ValueToRecalculate)
        {
            // Only the named value is recalculated, whereas CalculateTechnical runs the whole
            // manager.
            return TechnicalCalculationManager.Calculate(ValueToRecalculate.Name);
        }
    }
}
