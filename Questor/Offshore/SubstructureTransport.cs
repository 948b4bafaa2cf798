/*
 * Sets and recalculates the substructure transport method and distance values held by an adapter,
 * and turns them into transport and mob/demob durations in days. CalculateTechnical writes the
 * preferred method first and the distance second, because the distance step reads Method back from
 * the method value just written. Recalculate repeats one or both steps when it is given a value
 * with the same name as either of those values. GetTransportTimeOnly_days reads the method and
 * distance back, divides the distance by a per-method rate from the technical data table and adds
 * refuelling stops from AdditionalTransportDuration_days. GetTransportTimeMobDemob_days is a
 * separate per-method table lookup.
 */
using RalnoTo.Questor.Core;
using System;
using System.Linq;
using RalnoTo.Questor.DataAccess;

namespace RalnoTo.Questor.Offshore
{
    /// <summary>
    /// Method casts the stored integer straight to this enum, so a stored value outside this list
    /// makes the duration methods throw.
    /// </summary>
    public enum SubstructureTransportMethod : int
    {
        None = 0,
        OceanBargeTow = 1,
        SemiSubHTV = 2,
        SelfPropelled = 3,
        WetTow = 4,
        CargoBargeTow = 5
    }

    /// <summary>
    /// Supplies the values this class uses: the method and distance values are written in place,
    /// while the preferred method, trip count and regional distance item are only read.
    /// </summary>
    public interface ISubstructureTransportAdapter
    {
        SubstructureTransportMethod PreferredTransportMethod { get; }
        Core.QValue TransportMethodProperty { get; }
        Core.QValue TransportDistanceProperty { get; }

        /// <summary>
        /// A null count or a count below 1 is treated as one trip; only the cargo barge tow case
        /// reads it.
        /// </summary>
        int? CargoBargeTrips { get; }

        DataItem RegionalDistance { get; }
    }

    public class SubstructureTransport : IRecalculable
    {
        public SubstructureTransport(ISubstructureTransportAdapter adapter)
        {
            Adapter = adapter;
        }

        /// <summary>
        /// Set only by the constructor; every read and write of the transport values goes through
        /// it.
        /// </summary>
        private ISubstructureTransportAdapter Adapter { get; set; }

        /// <summary>
        /// Read fresh from the stored value on each access, so it reflects whatever was last
        /// written there.
        /// </summary>
        public SubstructureTransportMethod Method
        {
            get
            {
                return (SubstructureTransportMethod)Adapter.TransportMethodProperty.ToInt();
            }
        }

        /// <summary>
        /// Entry point for the full calculation; returns both values that it wrote.
        /// </summary>
        public QValueList CalculateTechnical()
        {
            return CalculateMethod();
        }

        /// <summary>
        /// The order matters: the preferred method must be written before CalculateDistance runs,
        /// because that step chooses between null and a table distance from Method.
        /// </summary>
        private QValueList CalculateMethod()
        {
            var value = Adapter.TransportMethodProperty;
            value.Parse((int)Adapter.PreferredTransportMethod);
            // The returned list holds the method value followed by the distance value, so callers
            // see both as changed.
            var result = new QValueList(value);
            result.Append(CalculateDistance());
            return result;
        }

        private QValueList CalculateDistance()
        {

            var value = Adapter.TransportDistanceProperty;
            // With no transport there is no distance, so the value is cleared to null rather than
            // set to 0.
            if (Method == SubstructureTransportMethod.None)
            {
                value.ResetToNull();
            }
            else
            {
                // Any other method takes the regional distance from the technical data table in
                // miles, the same unit used when parsing it below.
                var dRegionalDistance_miles = JetDBReader.Technical.GetItem(Adapter.RegionalDistance, QUnitID.Length_Miles);

                value.Parse(dRegionalDistance_miles, QUnitID.Length_Miles);
            }
            return new QValueList(value);
        }

        /// <summary>
        /// Calculation used for main quantity calc. Transport duration from length of trip is calculated.
        /// </summary>
        /// <param name="fuelCapacity_te"></param>
        /// <param name="fuelConsumption_tePerDay"></param>
        /// <returns>Sum total transport time</returns>
        public double GetTransportTimeOnly_days( 
            double fuelCapacity_te = 0,
            double fuelConsumption_tePerDay = 0)
        {
            // The rate and the trip count stay at 0 and 1 unless a method case sets them; only the
            // cargo barge tow can raise the trip count.
            double transportTimePerKnot_dayPerKnot = 0;
            int numberOfTowTrips = 1;
            switch (Method)
            {
                case SubstructureTransportMethod.None:
                    return 0;
                case SubstructureTransportMethod.CargoBargeTow:
                    var n = Adapter.CargoBargeTrips;
                    if (n.HasValue)
                    {
                        // A missing trip count keeps one trip, and a count of 0 or below is raised
                        // to 1.
                        numberOfTowTrips = Math.Max(1, n.Value);
                    }
                    transportTimePerKnot_dayPerKnot = JetDBReader.Technical
                        .GetItem(DataItem.CargoBargeTransportTimePerKnot_day_kn, QUnitID.Dimensionless_Dimensionless);
                    break;
                case SubstructureTransportMethod.OceanBargeTow:
                    transportTimePerKnot_dayPerKnot = JetDBReader.Technical
                        .GetItem(DataItem.BargeTowTransportTimePerKnot_day_kn, QUnitID.Dimensionless_Dimensionless);
                    break;
                case SubstructureTransportMethod.SemiSubHTV:
                    transportTimePerKnot_dayPerKnot = JetDBReader.Technical
                        .GetItem(DataItem.SemiSubHTVTransportTimePerKnot_day_kn, QUnitID.Dimensionless_Dimensionless);
                    break;
                case SubstructureTransportMethod.SelfPropelled:
                    transportTimePerKnot_dayPerKnot = JetDBReader.Technical
                        .GetItem(DataItem.SelfPropelledTransportTimePerKnot_day_kn, QUnitID.Dimensionless_Dimensionless);
                    break;
                case SubstructureTransportMethod.WetTow:
                    transportTimePerKnot_dayPerKnot = JetDBReader.Technical
                        .GetItem(DataItem.WetTowTransportTimePerKnot_day_kn, QUnitID.Dimensionless_Dimensionless);
                    break;
                default:
                    // Any integer outside the enum fails here instead of giving a silent zero.
                    throw new InvalidOperationException(
                        string.Format("Unknown substructure transport method: Method - {0}", Method));
            }

            // The distance is read back from the stored value, converted to miles, so it is
            // whatever was last written there.
            double transportDistance_miles = Adapter.TransportDistanceProperty.ToDouble(QUnitID.Length_Miles);
            // A zero or negative distance, or a missing rate, gives 0 days and avoids dividing by
            // zero.
            if (transportDistance_miles > 0 && transportTimePerKnot_dayPerKnot > 0)
            {
                // The table rate divides the distance, giving the days for one leg.
                double transportTimePerKnot_days = transportDistance_miles / transportTimePerKnot_dayPerKnot;
                // Trips need a return leg between them but none after the last, so n trips give 2n
                // - 1 legs; for example, 3 trips give 5 legs.
                int numberOfTipsWithReturn = (2 * numberOfTowTrips) - 1;
                double transportDurationForAllRoundTrips_day = transportTimePerKnot_days * numberOfTipsWithReturn;

                double additionalTransportDuration_day = 
                    AdditionalTransportDuration_days(
                    transportDurationForAllRoundTrips_day, 
                    fuelCapacity_te, 
                    fuelConsumption_tePerDay);
               
                // Several cargo barge trips add one day per trip, so 3 trips add 3 days; a single
                // trip adds nothing.
                double bargeTransportPreparationDuration = numberOfTowTrips > 1
                    ? numberOfTowTrips
                    : 0;
                // Example: 1000 miles at a table rate of 100 gives 10 days per leg. Three cargo
                // barge trips then give 50 days plus 3 days, with no refuelling time for cargo
                // barges, so 53 goes to Maths.RoundUp.
                return Maths.RoundUp(
                    transportDurationForAllRoundTrips_day
                    + bargeTransportPreparationDuration
                    + additionalTransportDuration_day);
            }
            return 0;
        }

        /// <summary>
        /// The usable fuel is 85% of capacity, because 15% is held back. Usable fuel divided by
        /// daily consumption gives the days of fuel endurance, and each full endurance span inside
        /// the total duration counts as one stop. That count is multiplied by a per-method number
        /// of changes. Only the self-propelled case uses the caller's fuel arguments; the other
        /// cases overwrite them with their own values.
        /// </summary>
        public double AdditionalTransportDuration_days(
            double transportDurationForAllRoundTrips_day,
            double fuelCapacity_te,
            double fuelConsumption_tePerDay)
        {
            double additionalTransportDuration_days = 0;
            switch (Method)
            {
                // Cargo barge tows add no refuelling time.
                case SubstructureTransportMethod.CargoBargeTow:
                    additionalTransportDuration_days = 0;
                    break;
                case SubstructureTransportMethod.OceanBargeTow:
                    fuelCapacity_te = 2700;
                    double fuelCapacityAvailableForTransport_te =
                        fuelCapacity_te * .15;
                    fuelConsumption_tePerDay = 42.300000000000004;
                    int numberOfTowHeadChanges = 2;
                    double workingFuelCapacity_te = (fuelCapacity_te - fuelCapacityAvailableForTransport_te);
                    // Full endurance spans are rounded down, so a transport shorter than one span
                    // adds no days.
                    int numberOfDaysToRefuel = (int)Math.Floor(
                        transportDurationForAllRoundTrips_day / 
                        (workingFuelCapacity_te / fuelConsumption_tePerDay));
                    // Two tow head changes are counted for each stop.
                    additionalTransportDuration_days = numberOfTowHeadChanges * numberOfDaysToRefuel;
                    break;
                case SubstructureTransportMethod.SemiSubHTV:
                    fuelCapacity_te = 3000;
                    fuelCapacityAvailableForTransport_te =
                        fuelCapacity_te * .15;
                    fuelConsumption_tePerDay = 47;
                    int numberOfTugChanges = 1;
                    workingFuelCapacity_te = (fuelCapacity_te - fuelCapacityAvailableForTransport_te);
                    numberOfDaysToRefuel = (int)Math.Floor(
                        transportDurationForAllRoundTrips_day / 
                        (workingFuelCapacity_te / fuelConsumption_tePerDay));
                    // One tug change is counted for each stop.
                    additionalTransportDuration_days = numberOfTugChanges * numberOfDaysToRefuel;
                    break;
                // Uses the caller's capacity and consumption; with the defaults of 0, the guard
                // below gives 0 days.
                case SubstructureTransportMethod.SelfPropelled:
                    int numberOfRefuelDays = 1;
                    fuelCapacityAvailableForTransport_te =
                        fuelCapacity_te * .15;
                    workingFuelCapacity_te = (fuelCapacity_te - fuelCapacityAvailableForTransport_te);
                    // Both zero checks avoid dividing by zero; either value being 0 gives no
                    // refuelling stops.
                    numberOfDaysToRefuel = fuelConsumption_tePerDay != 0 && workingFuelCapacity_te != 0
                        ? (int)Math.Floor(
                            transportDurationForAllRoundTrips_day /
                            (workingFuelCapacity_te / fuelConsumption_tePerDay))
                        : 0;
                    additionalTransportDuration_days = numberOfRefuelDays * numberOfDaysToRefuel;
                    break;
                case SubstructureTransportMethod.WetTow:
                    // Example: a capacity of 2700 t leaves 2295 t usable, which lasts 2295 / 47 ≈
                    // 48.8 days. A 100-day transport holds 2 full spans at two tug changes each,
                    // giving 4 extra days.
                    fuelCapacity_te = 2700;
                    fuelCapacityAvailableForTransport_te =
                        fuelCapacity_te * .15;
                    fuelConsumption_tePerDay = 47;
                    numberOfTugChanges = 2;
                    workingFuelCapacity_te = (fuelCapacity_te - fuelCapacityAvailableForTransport_te);
                    numberOfDaysToRefuel = (int)Math.Floor(
                        transportDurationForAllRoundTrips_day /
                        (workingFuelCapacity_te / fuelConsumption_tePerDay));
                    additionalTransportDuration_days = numberOfTugChanges * numberOfDaysToRefuel;
                    break;
                // An unknown method throws here. None is still caught by its own case below,
                // because the order of case labels does not affect matching, and it adds 0.
                default:
                    throw new InvalidOperationException(
                        string.Format("Unknown substructure transport method: Method - {0}", Method));

                case SubstructureTransportMethod.None:
                    break;
            }
            return additionalTransportDuration_days;
        }

        /// <summary>
        /// output for main quantity calcs. transport time only always
        /// </summary>
        public double GetTransportTimeMobDemob_days()
        {
            // Mob/demob time is a fixed per-method table value in days and does not depend on
            // distance or trip count; None gives 0 and an unknown method throws.
            double transportTimeMobDemob_days;
            switch (Method)
            {
                case SubstructureTransportMethod.None:
                    transportTimeMobDemob_days = 0;
                    break;
                case SubstructureTransportMethod.CargoBargeTow:
                    transportTimeMobDemob_days = JetDBReader.Technical
                    .GetItem(DataItem.CargoBargeTransportTimeMobDemob_day, QUnitID.Time_Days);
                    break;
                case SubstructureTransportMethod.OceanBargeTow:
                    transportTimeMobDemob_days = JetDBReader.Technical
                    .GetItem(DataItem.BargeTowTransportTimeMobDemob_day, QUnitID.Time_Days);
                    break;
                case SubstructureTransportMethod.SemiSubHTV:
                    transportTimeMobDemob_days = JetDBReader.Technical
                    .GetItem(DataItem.SemiSubHTVTransportTimeMobDemob_day, QUnitID.Time_Days);
                    break;
                case SubstructureTransportMethod.SelfPropelled:
                    transportTimeMobDemob_days = JetDBReader.Technical
                    .GetItem(DataItem.SelfPropelledTransportTimeMobDemob_day, QUnitID.Time_Days);
                    break;
                case SubstructureTransportMethod.WetTow:
                    transportTimeMobDemob_days = JetDBReader.Technical
                    .GetItem(DataItem.WetTowTransportTimeMobDemob_day, QUnitID.Time_Days);
                    break;
                default:
                    throw new InvalidOperationException(
                        string.Format("Unknown substructure transport method in MobDemob:Method - {0}", Method));
            }
            return transportTimeMobDemob_days;
        }

        /// <summary>
        /// Matches the given value by name. A method change redoes both the method and the
        /// distance, and a distance change redoes only the distance from the current Method. Any
        /// other value returns an empty list.
        /// </summary>
        QValueList IRecalculable.Recalculate(QValue ValueToRecalculate)
        {
            QValueList changedValues = new QValueList();
            if (Adapter.TransportMethodProperty.Name == ValueToRecalculate.Name)
            {
                changedValues.Append(CalculateMethod());
            }
            else if (Adapter.TransportDistanceProperty.Name == ValueToRecalculate.Name)
            {
                changedValues.Append(CalculateDistance());
            }
            return changedValues;
        }
    }
}
