/*
 * Fills in a cost sheet by walking its line items recursively and computing each one according to
 * its cost value type. UpdateCostSheet starts at the root item _qcvalRoot and hands each top-level
 * item to CostLineItem. CostLineItem recurses into grouped items, passing the enclosing item as
 * the parent so that percentage and invisible items can look up related entries. Quantities,
 * man-hours and rates come from lookup methods keyed by the item's name and quantity unit.
 * Sub-component items take the root cost of the same-named sub-component as it currently stands,
 * and CalculateSubComponentCostEngines refreshes those costs by calling Calculate on each
 * sub-component cost engine.
 */
using RalnoTo.Questor.Domain.Component.Licensing;
using RalnoTo.Questor.Domain.Component.Metrics;
using RalnoTo.Questor.Domain.Component.PipeSize;
using RalnoTo.Questor.Domain.Component.EquipmentList;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.Onshore;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical;
using System;


namespace RalnoTo.Questor.Domain.Component
{
	public partial class ProductionFacility : QFieldDevComponent,
												IQTechnicalEngine,
												IQCostEngine,
												IContainerComponent,
												IPrefabricatedComponent,
												IOnshoreComponent,
												IRecalculable,
												ILicensedComponent,
												IComponentProductionFacility,
												IComponentPowerGenAndDist,
												IComponentProductExport,
												IComponentExport,
												IComponentExportPipeline,
												IComponentHasManHoursSubCostSheetsGeneral,
												IComponentHasManHoursSubCostSheetsOnshore,
												IScheduleComponent,
												IQDecommDefaultCostEngine,
												IPipelineEndpoint,
												IEquipmentList,
												IComponentMetricsSectionProvider,
												ISubComponentCostSheetHost,
												IGasTurbineCount,
												ICompressorCount,
												IEquipmentCount
	{
		#region Extended Cost Engine

		/// <summary>
		/// Writes the computed values into qcvalChild in place. qcvalParent is only read here, for
		/// name lookups and subordinate totals, and is never reassigned.
		/// </summary>
		private void CostLineItem(QCostValue qcvalChild, ref QCostValue qcvalParent)
		{
			string strItemCategory = qcvalChild.Name;
			double dQty = 0;
			switch (qcvalChild.Type)
			{
				// The group itself gets no cost here. Each child is processed with this group as
				// its parent.
				case QCostValue.QCostValueType.GroupTotal:
					foreach (QCostValue qcvalChildChild in qcvalChild.LineItems.Values)
						CostLineItem(qcvalChildChild, ref qcvalChild);
					break;
				case QCostValue.QCostValueType.UnitRateQuantity:
					// The quantity is rounded to RoundToDP before man-hours and cost use it. For
					// example, 12.346 with RoundToDP 2 becomes 12.35, and a unit rate of 100 then
					// gives a cost of 1235.
					dQty = GetQuantity(strItemCategory, qcvalChild.QuantityUnit.ID);
					qcvalChild.Quantity = Maths.Round(dQty, qcvalChild.RoundToDP);
					qcvalChild.ManHoursPerUnit = GetManHoursPerUnit(strItemCategory, qcvalChild.QuantityUnit.ID);
					qcvalChild.ManHours = qcvalChild.Quantity * qcvalChild.ManHoursPerUnit;
					qcvalChild.UnitRatePerManHour = GetUnitRatePerManHour(strItemCategory);
					qcvalChild.UnitRate = GetUnitRate(strItemCategory, qcvalChild.QuantityUnit.ID);
					qcvalChild.CostValue = qcvalChild.Quantity * qcvalChild.UnitRate;
					break;
				// Same calculation as UnitRateQuantity, but the children are processed after this
				// item's quantity is set and before its own rates and cost are filled in.
				case QCostValue.QCostValueType.UnitRateQuantityGroup:
					dQty = GetQuantity(strItemCategory, qcvalChild.QuantityUnit.ID);
					qcvalChild.Quantity = Maths.Round(dQty, qcvalChild.RoundToDP);
					foreach (QCostValue qcvalChildChild in qcvalChild.LineItems.Values)
						CostLineItem(qcvalChildChild, ref qcvalChild);
					qcvalChild.ManHoursPerUnit = GetManHoursPerUnit(strItemCategory, qcvalChild.QuantityUnit.ID);
					qcvalChild.ManHours = qcvalChild.Quantity * qcvalChild.ManHoursPerUnit;
					qcvalChild.UnitRatePerManHour = GetUnitRatePerManHour(strItemCategory);
					qcvalChild.UnitRate = GetUnitRate(strItemCategory, qcvalChild.QuantityUnit.ID);
					qcvalChild.CostValue = qcvalChild.Quantity * qcvalChild.UnitRate;
					break;
				case QCostValue.QCostValueType.Percent:
					// The percentage is looked up as a dimensionless unit rate. A value of 5 means
					// 5 percent of the base cost.
					qcvalChild.Percentage = GetUnitRate(strItemCategory, QUnitID.Dimensionless_Dimensionless);
					// CR 194: If the PercentageOf is null, search Cost Sheet instead of using 0
                	QCostValue qcval = null;
					// The base item is looked up in the root first and in the parent only if the
					// root has none, so a root entry with the same name takes precedence.
					qcval=(QCostValue)_qcvalRoot.LineItems[qcvalChild.PercentageOf.ToString()];
					if (qcval == null)
					{
						qcval=(QCostValue)qcvalParent.LineItems[qcvalChild.PercentageOf.ToString()];
					}

					// If neither lookup finds the base item, an exception is thrown rather than
					// the cost defaulting to zero.
					if (qcval!=null)
						qcvalChild.CostValue = Maths.Round(qcvalChild.Percentage / 100.0 * (double)qcval.CostValue, -3);
					else 
						throw new ApplicationException("Cost Value " + qcvalChild.PercentageOf.ToString() + " does not exist");
					break;
				case QCostValue.QCostValueType.CostOnly:
					// The cost is taken directly from the item category's total, with no quantity
					// or rate.
					qcvalChild.CostValue = GetTotalCost(strItemCategory);
					break;
				case QCostValue.QCostValueType.CostOnlyInvisible:
					// The cost comes from the parent, using this item's own name as the cut-off.
					qcvalChild.CostValue = qcvalParent.SubOrdinateCostsUpTo(qcvalChild.Name);
					break;
				case QCostValue.QCostValueType.QuantityAndCostOnlySubComponent:
					//NoProcessEstimators opex costs are generated with a default value of zero.
					//These values are added to opex LineItems to facilitate allocation in the CF overview engine.
					qcvalChild.Quantity = 0;
					qcvalChild.CostValue = 0.0;

			        // If no component has this name, the quantity and cost stay at zero.
			        QFieldDevSubComponent subComponent = (QFieldDevSubComponent)GetSubComponentByName(qcvalChild.Name);

                    if (subComponent != null)
					{
                        // Only a ProductionFacilityUtilities sub-component sets a quantity. Its
                        // cost weight in tonnes is converted into the item's own quantity unit.
                        if (subComponent is ProductionFacilityUtilities)
                        {
                            //Submitted Cost weights always reflect up-to-dated values independent of calculation state.
                            double dCostWeight_te = ((subComponent as ProductionFacilityUtilities).GetCostWeights_te());

                            double dCostWeightQuantity = RalnoTo.Questor.Core.CoreUnitDatabase.Convert(RalnoTo.Questor.Core.QUnitCategoryID.MassLarge,
                                                                                            RalnoTo.Questor.Core.QUnitID.Mass_Tonnes,
                                                                                            qcvalChild.QuantityUnit.ID,
                                                                                            dCostWeight_te);
                            qcvalChild.Quantity = dCostWeightQuantity;
                        }
                        // Uses the sub-component's root cost as last calculated. The cost is not
                        // recalculated here.
                        qcvalChild.CostValue = (subComponent as IQCostEngine).RootCostValue.CostValue;
                    }
					break;
			}

		}
		
		private QFieldDevComponent GetSubComponentByName(string name)
		{
		    // Resolves the sub-component through SubProject by name.
		    return SubProject.FindComponentByName(name);
		}

        private void CalculateSubComponentCostEngines()
        {
            foreach (RalnoTo.Questor.Domain.Component.QFieldDevSubComponent subComponent in SubProject.SubComponents)
            {
                // Sub-components that do not implement IQCostEngine are skipped.
                if (subComponent as IQCostEngine != null)
                {
                    (subComponent as IQCostEngine).Calculate();
                }
            }
        }
		#endregion // Extended Cost Engine

		/// <summary>
		/// Updates Cost LineItems of the Costsheet.
		/// CR 194: Removed the call to UpdateManhours() because CostSheet is updated 
		/// when Individual Cost Estimator is changed. Need not Perform Update
		/// against changes in Throughputs and other Parameters because the Compponent is completely 
		/// invalidated and Calculate() is called during the next Build or Metrix creation
		/// (BuildCostSheet() never triggers any updates).
		/// </summary>
		private void UpdateCostSheet()
		{
			// Each top-level item is processed with the root as its parent, in the order the line
			// item collection yields them.
			foreach (QCostValue lineItem in _qcvalRoot.LineItems.Values)
			{
				CostLineItem(lineItem, ref _qcvalRoot);
			}
		}
	}	
}
