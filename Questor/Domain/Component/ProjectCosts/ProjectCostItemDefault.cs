/*
 * Holds the defaults for one named cost item: calculation method, value, schedule distribution,
 * duration, and the period cost and time shares. A new entry starts with the Percentage method,
 * value 10, UNI distribution and a duration of 6. InitProperties writes the entry into a property
 * set, and ProjectCostItem.AsDefault builds one back from an item. The conversion factor is
 * applied on the way into the property set and undone on the way back.
 */
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Domain.Component.ProjectCosts {
    public class ProjectCostItemDefault {
        public string Name { get; set; }
        public ProjectCostType CostType { get; set; }
        public ProjectCostItem.CalculationMethod CalculationMethod { get; set; }

        /// <summary>
        /// A percentage when CalculationMethod is Percentage; otherwise a cost before the currency
        /// conversion factor is applied.
        /// </summary>
        public double Value { get; set; }
        public double ScheduleDuration { get; set; }
        public ProjectCostItem.ScheduleDistribution Distribution { get; set; }

        public int PeriodOneCost { get; set; }
        public int PeriodTwoCost { get; set; }
        public int PeriodThreeCost { get; set; }

        public int PeriodOneTime { get; set; }
        public int PeriodTwoTime { get; set; }
        public int PeriodThreeTime { get; set; }

        public ProjectCostItemDefault() {
            CalculationMethod = ProjectCostItem.CalculationMethod.Percentage;
            Distribution = ProjectCostItem.ScheduleDistribution.UNI;

            Value = 10.0;
            ScheduleDuration = 6.0;
        }

        /// <summary>
        /// Field-by-field copy; every field is a value type or a string, so the copy shares nothing
        /// mutable with the original.
        /// </summary>
        public ProjectCostItemDefault Clone() {
            return new ProjectCostItemDefault {
                Name = Name,
                CalculationMethod = CalculationMethod,
                CostType = CostType,
                Distribution = Distribution,
                PeriodOneCost = PeriodOneCost,
                PeriodTwoCost = PeriodTwoCost,
                PeriodThreeCost = PeriodThreeCost,
                PeriodOneTime = PeriodOneTime,
                PeriodTwoTime = PeriodTwoTime,
                PeriodThreeTime = PeriodThreeTime,
                ScheduleDuration = ScheduleDuration,
                Value = Value
            };
        }

        /// <summary>
        /// Only the value field matching the method is written; for example, a Cost entry of 10
        /// with factor 2 writes 20. Period shares are written only for User distribution, because
        /// other distributions take them from the technical data table in SetDistribution.
        /// </summary>
        public void InitProperties(QProperties properties, double currencyConversionFactor) {
            properties[ProjectCostItem.PropertyName.ProjectCostItemName].Parse(Name);
            properties[ProjectCostItem.PropertyName.CalculationMethod].Parse((int) CalculationMethod);
            if (CalculationMethod == ProjectCostItem.CalculationMethod.Percentage) {
                properties[ProjectCostItem.PropertyName.ProjectCostItemPercentage].Parse(Value);
            }
            else {
                properties[ProjectCostItem.PropertyName.ProjectCostItemMillions].
                    Parse(Value*currencyConversionFactor);
            }
            properties[ProjectCostItem.PropertyName.ScheduleDistribution].Parse((int) Distribution);
            properties[ProjectCostItem.PropertyName.ScheduleDuration].Parse(ScheduleDuration);
            if (Distribution == ProjectCostItem.ScheduleDistribution.User) {
                properties[ProjectCostItem.PropertyName.PeriodOneCost].Parse(PeriodOneCost);
                properties[ProjectCostItem.PropertyName.PeriodTwoCost].Parse(PeriodTwoCost);
                properties[ProjectCostItem.PropertyName.PeriodThreeCost].Parse(PeriodThreeCost);

                properties[ProjectCostItem.PropertyName.PeriodOneTime].Parse(PeriodOneTime);
                properties[ProjectCostItem.PropertyName.PeriodTwoTime].Parse(PeriodTwoTime);
                properties[ProjectCostItem.PropertyName.PeriodThreeTime].Parse(PeriodThreeTime);
            }
        }
    }
}
