using System.Collections.Generic;
using System.Linq;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// The HIPPS (high integrity pressure protection system) of a subsea node: one HIPPS on each
    /// outbound production and test service flowline. It counts those lines, adds their cost
    /// section to the node's cost sheet and gives their unit rates and extra structure weight.
    /// </summary>
    internal class HippsHandler
    {
        private QFieldDevComponent _component;
        private string _sectionName;
        private string _productionLineName;
        private string _testServiceLineName;

        /// <summary>
        /// Binds the handler to its node and to the cost sheet keys the node registers its HIPPS
        /// calculations under.
        /// </summary>
        internal void Init(QFieldDevComponent component, string sectionName, string productionLineName, string testServiceLineName)
        {
            _component = component;
            _sectionName = sectionName;
            _productionLineName = productionLineName;
            _testServiceLineName = testServiceLineName;
        }

        private IEnumerable<SubseaLink> OutboundSubseaLinks => _component.OutboundLinks.OfType<SubseaLink>();

        internal int NumberOfOutboundLines(FlowlineFluidType fluidType)
        {
            return OutboundSubseaLinks.Sum(link => link.GetNumberOfFlowlines(fluidType));
        }

        /// <summary>
        /// Gets the number of HIPPS: one on each outbound production and test service flowline.
        /// </summary>
        internal int NumberOfHipps => NumberOfOutboundLines(FlowlineFluidType.Production) + NumberOfOutboundLines(FlowlineFluidType.TestService);

        internal bool IsThereManifoldHippsLines => NumberOfHipps > 0;

        /// <summary>
        /// True when an outbound link carrying production or test service is at least the minimum
        /// HIPPS flowline length long.
        /// </summary>
        internal bool IsOutboundLinkLengthHippsMinimum(double minimumLength_km)
        {
            return OutboundSubseaLinks.Any(link => (link.LinkHasProductionFlow || link.HasATestServiceLine) && link.FlowlineLengthKm >= minimumLength_km);
        }

        /// <summary>
        /// The structure carries each HIPPS module on top of its own weight.
        /// </summary>
        internal double CalculateAdditionalStructureWeight(QUnitID unit)
        {
            return NumberOfHipps * _component.TechnicalDatabase.GetItem(DataItem.SubseaHippsStructureWeight, unit);
        }

        /// <summary>
        /// The unit rate of one HIPPS, looked up by the wellhead shut-in pressure it must hold.
        /// Both services take the same rate.
        /// </summary>
        internal double CalculateUnitrate(FlowlineFluidType fluidType, double wellheadShutInPressure_bara, QUnitID unit)
        {
            return _component.CostDatabase.GetItemFromTable(DataItem.CostDatabaseLookupTableHipps, wellheadShutInPressure_bara,
                                                            DataItem.CostDatabaseLookupTableHippsPressureColumn, QUnitID.Pressure_Bars_absolute,
                                                            DataItem.CostDatabaseLookupTableHippsUnitRateColumn, unit);
        }

        /// <summary>
        /// Adds the HIPPS section, with a line for each service that has outbound lines, to the
        /// node's cost sheet when HIPPS is selected.
        /// </summary>
        internal void AddHippsCostSection(bool isHippsSelected)
        {
            if (!isHippsSelected || !IsThereManifoldHippsLines)
            {
                return;
            }

            QCostValue section = ((IQCostEngine)_component).RootCostValue.AddLineItem(_sectionName, "HIPPS", QCostValue.QCostValueType.GroupTotal, QUnitCategoryID.Dimensionless);
            if (NumberOfOutboundLines(FlowlineFluidType.Production) > 0)
            {
                section.AddLineItem(_productionLineName, "Production flowline HIPPS", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.Dimensionless);
            }
            if (NumberOfOutboundLines(FlowlineFluidType.TestService) > 0)
            {
                section.AddLineItem(_testServiceLineName, "Test service flowline HIPPS", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.Dimensionless);
            }
        }
    }
}
