/*
 * Calculates decommissioning properties and a decommissioning cost breakdown for a Topside,
 * storing every result back on that topside. The constructor builds an empty cost tree on the
 * topside and creates its decommissioning sub-project. TechnicalEngineCalculate then fills the
 * topside's decommissioning properties (weight, lifts, distances, piping, padeyes) from its weight
 * sub-component, profile and technical database. CostEngineCalculate walks the cost tree in order,
 * taking quantities from those properties and unit rates and percentages from the cost database.
 * Later items read quantities and costs from earlier ones, so the technical pass must run before
 * the cost pass, and the tree's order must be kept.
 */
using System;
using System.Linq;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Project;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Used to allow objects that contain sub-decomm component objects
    /// to calculate decommissioning properties and costs.
    /// </summary>
    internal class DecommEngine
    {
        /// <summary>
        /// The topside this engine works on. Every input is read from it (properties,
        /// sub-components, profile, technical and cost databases), and every result is written back
        /// to it: the root cost value, the sub-project and the decommissioning properties.
        /// </summary>
        private Topside topside;

        /// <summary>
        /// Takes the topside that the engine reads from and writes to for its whole life. No
        /// calculation runs here; only the cost tree and the sub-project are set up.
        /// </summary>
        internal DecommEngine(Topside topside)
        {
            this.topside = topside;

            // Builds the whole cost work breakdown structure and replaces the topside's root cost
            // value, so any earlier cost tree on the topside is dropped.
            this.ResetQDecommCostValues();
            // Replaces the topside's decommissioning sub-project with a new, empty one.
            this.CreateTopsideDecommSubProject();
        }

        /// <summary>
        /// Attempts to create a QFieldDevSubProject into which the child components
        /// will be placed.
        /// </summary>
        private void CreateTopsideDecommSubProject()
        {
            // The sub-project name is the topside's full runtime type name followed by
            // "DecommSubProject". The topside's CreateConfiguration is called right after, once
            // the new sub-project has been assigned.
            this.topside.DecommSubProject =
                new QFieldDevSubProject(this.topside.GetType().ToString() + "DecommSubProject");

            ((IQDecommContainerComponent)this.topside).CreateConfiguration();
        }

        /// <summary>
        /// Does the decommissioning technical engineering
        /// </summary>
        internal void TechnicalEngineCalculate()
        {
            QProperties props = ((IQDecommTechnicalEngine)this.topside).Properties;
            QProperties tTechProps = ((IQTechnicalEngine)this.topside).Properties;

            // Rebuilds the sub-project if it was cleared after construction, so the CalculateAll
            // calls below always have a sub-project to run on.
            if (this.topside.DecommSubProject == null)
            {
                this.CreateTopsideDecommSubProject();
            }

            // Fills the topside-level properties first, then lets the sub-project calculate its
            // components.
            CalculateDecommProperties();
            this.topside.DecommSubProject.CalculateAll();

            // Runs the property pass and sub-project calculation a second time. Values such as
            // TopsideWeight, AuxiliarySolarWeights and TemporaryPiping are read from the weight
            // sub-component, so the second pass reads them after the first CalculateAll has run.
            CalculateDecommProperties();
            this.topside.DecommSubProject.CalculateAll();
        }

        /// <summary>
        /// Writes each decommissioning property onto the topside's IQDecommTechnicalEngine
        /// properties. The order matters: NumberOfLifts reads TopsideWeight and
        /// MaximumLiftCapacity, MaximumLiftCapacity reads HeavyLiftType, and PadeyesWeight reads
        /// NumberOfLifts, so each must be written before its reader runs.
        /// </summary>
        private void CalculateDecommProperties()
        {
            CalculateTopsideWeight();
            CalculateHeavyLiftType();
            CalculateMaximumLiftCapacity();
            CalculateNumberOfLifts();
            CalculateDisposalDistance();
            CalculateTemporaryPiping();
            CalculatePadeyesWeight();
            CalculateTopsideAuxiliarySolarWeights();
        }

        /// <summary>
        /// Copies the weight sub-component's TotalWeight into the topside's TopsideWeight, in
        /// tonnes. The cast throws InvalidCastException if the Weight sub-component is not a
        /// TopsideDecommWeights.
        /// </summary>
        private void CalculateTopsideWeight()
        {
            QProperties tQProps = ((IQDecommTechnicalEngine)this.topside).Properties;

            TopsideDecommWeights tTopWeights = (TopsideDecommWeights)this.topside.GetDecommSubComponent(
                Topside.TopsidesDecommSubComponent.Weight);

            double dbl =
                ((IQDecommTechnicalEngine)tTopWeights).Properties.Items("TotalWeight")
                .ToDouble(QUnitID.Mass_Tonnes);

            tQProps.Items("TopsideWeight")
                .Parse(dbl, QUnitID.Mass_Tonnes);
        }

        /// <summary>
        /// Copies AuxiliarySolarWeights from the weight sub-component to the topside, in tonnes.
        /// ScrapItem later subtracts it from TopsideWeight.
        /// </summary>
        private void CalculateTopsideAuxiliarySolarWeights()
        {
            QProperties tQProps = ((IQDecommTechnicalEngine)this.topside).Properties;

            TopsideDecommWeights tTopWeights = (TopsideDecommWeights)this.topside.GetDecommSubComponent(
                Topside.TopsidesDecommSubComponent.Weight);

            double dbl =
                ((IQDecommTechnicalEngine)tTopWeights).Properties.Items("AuxiliarySolarWeights")
                .ToDouble(QUnitID.Mass_Tonnes);

            tQProps.Items("AuxiliarySolarWeights")
                .Parse(dbl, QUnitID.Mass_Tonnes);
        }

        /// <summary>
        /// The heavy lift type is always set to Medium and stored as its integer enum value,
        /// whatever the topside's weight.
        /// </summary>
        private void CalculateHeavyLiftType()
        {
            QProperties tQProps = ((IQDecommTechnicalEngine)this.topside).Properties;

            Topside.DecommHeavyLift lift = Topside.DecommHeavyLift.Medium;

            tQProps.Items("HeavyLiftType")
                .Parse((int)lift);
        }

        /// <summary>
        /// Reads the stored HeavyLiftType integer and writes that same number as the maximum lift
        /// capacity in tonnes. NumberOfLifts and the crane and transport unit-rate table lookups
        /// all use this value.
        /// </summary>
        private void CalculateMaximumLiftCapacity()
        {
            QProperties tQProps = ((IQDecommTechnicalEngine)this.topside).Properties;

            double dblLiftType =
                tQProps.Items("HeavyLiftType")
                .ToInt();

            tQProps.Items("MaximumLiftCapacity")
                .Parse(dblLiftType, QUnitID.Mass_Tonnes);
        }

        /// <summary>
        /// The lift count is TopsideWeight divided by MaximumLiftCapacity, passed through
        /// Maths.RoundUp. For example, 6,000 t over a 2,500 t capacity gives 2.4 before rounding.
        /// </summary>
        private void CalculateNumberOfLifts()
        {
            QProperties tQProps = ((IQDecommTechnicalEngine)this.topside).Properties;
            QProperties tTechProps = ((IQTechnicalEngine)this.topside).Properties;

            double dblTopsideWeight =
                tQProps.Items("TopsideWeight")
                .ToDouble(QUnitID.Mass_Tonnes);

            double dblMaxLiftCapacity =
                tQProps.Items("MaximumLiftCapacity")
                .ToDouble(QUnitID.Mass_Tonnes);

            // A zero or negative capacity would make the division below meaningless, so 2,500 t is
            // used instead.
            if (dblMaxLiftCapacity <= 0)
            {
                dblMaxLiftCapacity = 2500;
            }

            int intLifts = Maths.RoundUp(dblTopsideWeight / dblMaxLiftCapacity);

            // Keeps at least one lift. A topside weight of 0 gives a ratio of 0, and the count is
            // raised to 1. PadeyesWeight and the heavy-lift, transport and land/dump quantities
            // all multiply or divide by this count.
            if (intLifts < 1)
            {
                intLifts = 1;
            }

            tQProps.Items("NumberOfLifts")
                .Parse(intLifts, QUnitID.Dimensionless_Dimensionless);
        }

        /// <summary>
        /// Takes the field-level primary distance to DP from the topside's profile, in nautical
        /// miles. The DC_TransportSpread quantity later uses it to get steaming days.
        /// </summary>
        private void CalculateDisposalDistance()
        {
            QProperties tQProps = ((IQDecommTechnicalEngine)this.topside).Properties;

            double dbl =
                this.topside.Profile.Properties.Items("FieldLevelPrimaryDistanceToDP")
                .ToDouble(QUnitID.Length_Nautical_mile);

            tQProps.Items("DisposalDistance")
                .Parse(dbl, QUnitID.Length_Nautical_mile);
        }

        /// <summary>
        /// Temporary piping is a percentage of the material piping weight. For example, 200 t of
        /// piping with a scrapped-piping setting of 25 gives 200 × 0.25 = 50 t, which becomes the
        /// MatTempPiping quantity.
        /// </summary>
        private void CalculateTemporaryPiping()
        {
            QProperties tQProps = ((IQDecommTechnicalEngine)this.topside).Properties;

            TopsideDecommWeights tTopWeights = (TopsideDecommWeights)this.topside.GetDecommSubComponent(
                Topside.TopsidesDecommSubComponent.Weight);

            double dblMatPipingWeight =
                ((IQDecommTechnicalEngine)tTopWeights).Properties.Items("MatPipingWeight")
                .ToDouble(QUnitID.Mass_Tonnes);

            double dblPercentScrappedPiping =
                this.topside.TechnicalDatabase.GetItem(
                    TopsideTechnicalSettings.ScrappedPiping,
                    QUnitID.Dimensionless_Dimensionless);

            double dblTemporaryPiping =
                dblMatPipingWeight * (dblPercentScrappedPiping / 100.0);

            tQProps.Items("TemporaryPiping")
                .Parse(dblTemporaryPiping, QUnitID.Mass_Tonnes);
        }

        /// <summary>
        /// Padeye weight is the unit padeye weight from the technical database times the lift
        /// count. For example, 2 t per padeye × 3 lifts = 6 t. It must run after
        /// CalculateNumberOfLifts.
        /// </summary>
        private void CalculatePadeyesWeight()
        {
            QProperties tQProps = ((IQDecommTechnicalEngine)this.topside).Properties;

            double dbl =
                this.topside.TechnicalDatabase.GetItem(TopsideTechnicalSettings.PadeyeUnitWeight,
                    QUnitID.Mass_Tonnes);

            int intValue =
                tQProps.Items("NumberOfLifts")
                .ToInt();

            double dblPadWeight = dbl * (double)intValue;

            tQProps.Items("PadeyesWeight")
                .Parse(dblPadWeight, (QUnitID.Mass_Tonnes));
        }

        /// <summary>
        /// Indicates whether decommissioning should be done by a support vessel that
        /// acts as a diving support vessel or by one that acts as a work
        /// support vessel. 
        /// Diving support vessel is used if the topside's installed water depth is
        /// less than or equal to 100 m.
        /// </summary>
        private bool IsSupportVesselDsv
        {
            // Recomputed on each read from the topside's current water depth in metres. It chooses
            // both the support vessel's display name and the DSV or SV mob/demob settings used for
            // the DC_MultiServiceDSV quantity and unit rate.
            get
            {
                return this.topside.WaterDepthM <= 100d;
            }
        }

        /// <summary>
        /// Resets QDecommCostValues for the complete work breakdown structure for
        /// decommissioning costs.
        /// </summary>
        private void ResetQDecommCostValues()
        {
            // The root is a GroupTotal, so the cost pass visits its children in turn without
            // setting a cost on the root itself. The keys given here must match the case labels in
            // GetQuantity, GetUnitRate and GetPercentage, or those methods throw.
            QCostValue rootCostValue = new QCostValue();

            QCostValue CscMatSubTtl = new QCostValue();
            QCostValue CscFabSubTtl = new QCostValue();
            QCostValue CscDecSubTtl = new QCostValue();

            rootCostValue.Init("TotalCost", "TOTAL COST", QCostValue.QCostValueType.GroupTotal);

            ((IQDecommCostEngine)this.topside).RootCostValue = rootCostValue;

            // Materials
            QCostValue csMat = rootCostValue.AddLineItem("Materials", "Materials", QCostValue.QCostValueType.GroupTotal);
            // Materials items are UnitRateQuantity lines in the MassLarge category, so their
            // quantity and unit rate are both read in that category's unit. The Fab items below
            // copy these quantities, so Materials must stay before Fabrication.
            QCostValue csMatSubTtl = csMat.AddLineItem("MatSubTotal", "Sub-total", QCostValue.QCostValueType.GroupTotal);
            csMatSubTtl.AddLineItem("MatPadEyes", "Padeyes", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.MassLarge);
            csMatSubTtl.AddLineItem("MatTempPiping", "Temporary piping", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.MassLarge);
            csMatSubTtl.AddLineItem("MatBraceLift", "Bracing / lifting frames", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.MassLarge);
            csMatSubTtl.AddLineItem("MatSeafasten", "Seafastenings", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.MassLarge);
            // Freight is a percentage of "MatSubTotal". That key is a child of Materials, not of
            // the root, so CostLineItem finds it through its second, parent-level lookup.
            QCostValue csMatFreight = csMat.AddLineItem("MatFreight", "Freight", QCostValue.QCostValueType.Percent);
            csMatFreight.PercentageOf = "MatSubTotal";

            // Fabrication
            QCostValue csFab = rootCostValue.AddLineItem("Fabrication", "Fabrication", QCostValue.QCostValueType.GroupTotal);
            QCostValue csFabSubTtl = csFab.AddLineItem("FabSubTotal", "Sub-total", QCostValue.QCostValueType.GroupTotal);
            csFabSubTtl.AddLineItem("FabPadEyes", "Padeyes", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.MassLarge);
            csFabSubTtl.AddLineItem("FabTempPiping", "Temporary piping", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.MassLarge);
            csFabSubTtl.AddLineItem("FabBraceLift", "Bracing / lifting frames", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.MassLarge);
            csFabSubTtl.AddLineItem("FabSeafasten", "Seafastenings", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.MassLarge);
            // Fabrication freight is a percentage of "FabSubTotal", found in the parent
            // Fabrication group in the same way as material freight.
            QCostValue csFabFreight = csFab.AddLineItem("FabFreight", "Freight", QCostValue.QCostValueType.Percent);
            csFabFreight.PercentageOf = "FabSubTotal";

            // Decommissioning
            QCostValue csDec =
                rootCostValue.AddLineItem("Decommissioning / removal", "Decommissioning / removal", QCostValue.QCostValueType.GroupTotal);
            // The order of these decommissioning items matters. DC_MultiServiceDSV reads the
            // quantities of DC_Labour, DC_PumpFlush and DC_Inert, DC_Tanker reads DC_PumpFlush,
            // and DC_TransportSpread reads DC_Labour, all through GetQuantityFromCostSheet, so the
            // items they read are added before them.
            QCostValue csDecSubTtl = csDec.AddLineItem("DC_SubTotal", "Sub-total", QCostValue.QCostValueType.GroupTotal);
            csDecSubTtl.AddLineItem("DC_Labour", "Labour", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.ManHours);
            csDecSubTtl.AddLineItem("DC_PumpFlush", "Pumping / flushing", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.DurationDays);
            csDecSubTtl.AddLineItem("DC_Inert", "Inerting", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.DurationDays);
            // The display name is left empty here. SetSupportVesselDisplayName fills it in at the
            // start of each cost pass, from the topside's water depth.
            csDecSubTtl.AddLineItem("DC_MultiServiceDSV", string.Empty, QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.DurationDays);
            csDecSubTtl.AddLineItem("DC_Tanker", "Tanker", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.DurationDays);
            csDecSubTtl.AddLineItem("DC_HeavyLiftSpread", "Crane spread", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.DurationDays);
            csDecSubTtl.AddLineItem("DC_TransportSpread", "Transport spread", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.DurationDays);
            csDecSubTtl.AddLineItem("DC_LandDump", "Landing / dumping", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.DurationDays);
            csDecSubTtl.AddLineItem("DC_WasteDisposal", "Waste disposal", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.DurationDays);

            // Design & Project management
            QCostValue csDPM = rootCostValue.AddLineItem("DesignProjMan", "Design & project management", QCostValue.QCostValueType.GroupTotal);
            csDPM.AddLineItem("Design", "Design", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.ManHours);
            csDPM.AddLineItem("ProjMan", "Project management", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.ManHours);

            // Total excluding IC and CG
            rootCostValue.AddLineItem("TotalExcludingIcCg", string.Empty, QCostValue.QCostValueType.CostOnlyInvisible);

            // Insurance & certification
            QCostValue csCert = rootCostValue.AddLineItem("InsCert", "Insurance & certification", QCostValue.QCostValueType.GroupTotal);
            // Both certification and insurance take their percentage of "TotalExcludingIcCg". That
            // key is a direct child of the root, so the first, root-level lookup in CostLineItem
            // finds it.
            QCostValue csCertCost = csCert.AddLineItem("IC_Certification", "Certification", QCostValue.QCostValueType.Percent);
            csCertCost.PercentageOf = "TotalExcludingIcCg";

            QCostValue csInsCost = csCert.AddLineItem("IC_Insurance", "Insurance", QCostValue.QCostValueType.Percent);
            csInsCost.PercentageOf = "TotalExcludingIcCg";

            // Total excluding CG
            rootCostValue.AddLineItem("TotalExcludingCg", string.Empty, QCostValue.QCostValueType.CostOnlyInvisible);

            // Contingency
            QCostValue csContingTot = rootCostValue.AddLineItem("ContingTot", "Contingency", QCostValue.QCostValueType.GroupTotal);
            QCostValue contingency = csContingTot.AddLineItem("CG_Contingency", "Contingency", QCostValue.QCostValueType.Percent);
            contingency.PercentageOf = "TotalExcludingCg";

            // Scrap
            QCostValue csScrapTot = rootCostValue.AddLineItem("Scrap", "Scrap", QCostValue.QCostValueType.GroupTotal);
            // Scrap is a UnitRateQuantity line whose quantity is the topside weight less the
            // auxiliary solar weights.
            csScrapTot.AddLineItem("ScrapItem", "Scrap", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.MassLarge);
        }

        /// <summary>
        /// Does the complete cost calculation for all of the components in the
        /// complete cost WBS.
        /// </summary>
        internal void CostEngineCalculate()
        {
            // do the complete WBS
            QCostValue oRootCostValue = ((IQDecommCostEngine)this.topside).RootCostValue;

            // The name must be set before the walk, since DC_MultiServiceDSV was created with an
            // empty display name.
            SetSupportVesselDisplayName(oRootCostValue);

            // Only the root's direct children are visited here. Each GroupTotal child recurses
            // through CostLineItem, so the whole tree is costed depth-first in the order its line
            // items are enumerated.
            foreach (QCostValue child in oRootCostValue.LineItems.Values)
            {
                CostLineItem(child, oRootCostValue);
            }
        }

        private void SetSupportVesselDisplayName(QCostValue rootCostValue)
        {
            // Looks the support vessel line up by name anywhere in the tree. A missing line is
            // skipped rather than treated as an error.
            QCostValue lineItem = rootCostValue.ReturnQCostValue("DC_MultiServiceDSV");

            if (lineItem != null)
            {
                // For example, a water depth of 85 m gives "Support vessel (DSV)" and 140 m gives
                // "Support vessel (CSV)".
                string name = this.IsSupportVesselDsv ? "DSV" : "CSV";
                lineItem.DisplayName = "Support vessel (" + name + ")";
            }
        }

        /// <summary>
        /// Determines cost value based on the type and name of the topside's cost value structure
        /// </summary>
        private void CostLineItem(QCostValue qcvalChild, QCostValue qcvalParent)
        {
            string Name = qcvalChild.Name;

            QCostValue oRootCostValue = ((IQDecommCostEngine)this.topside).RootCostValue;
            QCostValue qcvalChildTemp;

            // Picks the cost rule from the line item's type. A type not handled below is left
            // untouched.
            switch (qcvalChild.Type)
            {
                case QCostValue.QCostValueType.GroupTotal:

                    // A group is not costed here; its children are visited in turn, and this group
                    // is passed as their parent so that percentage lookups can fall back to its
                    // line items.
                    foreach (QCostValue child in qcvalChild.LineItems.Values)
                    {
                        CostLineItem(child, qcvalChild);
                    }
                    break;

                case QCostValue.QCostValueType.UnitRateQuantity:

                    // Quantity and unit rate are both read in the line item's own quantity unit.
                    // The cost is their product, for example 4,700 t of scrap × a rate of 100 per
                    // tonne = 470,000.
                    qcvalChild.Quantity = GetQuantity(Name, qcvalChild.QuantityUnit.ID);
                    qcvalChild.UnitRate = GetUnitRate(Name, qcvalChild.QuantityUnit.ID);
                    qcvalChild.CostValue = qcvalChild.Quantity * qcvalChild.UnitRate;
                    break;

                case QCostValue.QCostValueType.Percent:

                    // The percentage is stored as a whole number (5 means 5 percent), so it is
                    // divided by 100 below.
                    qcvalChild.Percentage = GetPercentage(Name);
                    qcvalChildTemp = null;

                    // The base is looked up first among the root's direct children (the hidden
                    // totals) and then among the parent's children (the freight sub-totals). If
                    // both return null, an ApplicationException is thrown.
                    qcvalChildTemp = (QCostValue)oRootCostValue.LineItems[qcvalChild.PercentageOf.ToString()];

                    if (qcvalChildTemp == null)
                    {
                        qcvalChildTemp = (QCostValue)qcvalParent.LineItems[qcvalChild.PercentageOf.ToString()];
                    }
                    if (qcvalChildTemp != null)
                    {
                        // The base's CostValue must already be set, so the base has to come
                        // earlier in the walk. For example, 5 percent of a 2,000,000 base gives
                        // 100,000 before Maths.Round is applied with -3 digits.
                        qcvalChild.CostValue =
                            Maths.Round(
                                (qcvalChild.Percentage / 100 * (double)qcvalChildTemp.CostValue),
                                -3);
                    }
                    else
                    {
                        throw new ApplicationException("Cost Value " + qcvalChild.PercentageOf.ToString() + " does not exist");
                    }
                    break;

                case QCostValue.QCostValueType.CostOnly:

                    // GetCostOnly always throws, so a CostOnly line item stops the whole cost
                    // pass. No line item built in ResetQDecommCostValues uses this type.
                    qcvalChild.CostValue = GetCostOnly(Name);
                    break;

                case QCostValue.QCostValueType.CostOnlyInvisible:

                    // The hidden total's cost comes from its parent's SubOrdinateCostsUpTo, given
                    // this item's own name, so it depends on where the item sits among its
                    // siblings.
                    qcvalChild.CostValue = qcvalParent.SubOrdinateCostsUpTo(qcvalChild.Name);
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Method returns the Quantity. Most Quantitys come from the technical engine but
        /// some come from the decommissioning manhour object.
        /// </summary>
        private double GetQuantity(string name, QUnitID qunid)
        {
            // Stays 0 when DC_TransportSpread finds no labour, so that line then costs nothing.
            double result = 0;

            // The topside's decommissioning properties, written by TechnicalEngineCalculate. They
            // must be calculated before the cost pass, or the values read here are whatever was
            // stored last.
            QProperties textBox = ((IQDecommTechnicalEngine)this.topside).Properties;

            switch (name)
            {
                // Quantities from the technical engine
                case "MatPadEyes":
                    result = textBox.Items("PadeyesWeight")
                        .ToDouble(qunid);
                    break;

                case "MatTempPiping":
                    result = textBox.Items("TemporaryPiping")
                        .ToDouble(qunid);
                    break;

                case "MatBraceLift":
                    // Bracing and lifting frames are a percentage of the weight left after the
                    // listed parts are removed. For example, 10,000 t less 8,000 t of parts leaves
                    // 2,000 t, and a setting of 10 gives 200 t.
                    double dblWeight_Topside = GetWeightForBraceLift(qunid);

                    double dblPercentage_BraceLift =
                        this.topside.TechnicalDatabase.GetItem(
                            TopsideTechnicalSettings.PercentageBraceLift,
                            QUnitID.Dimensionless_Dimensionless);

                    result = dblWeight_Topside * (dblPercentage_BraceLift / 100.0);
                    break;

                case "MatSeafasten":

                    double dblTopsideWeight =
                        textBox.Items("TopsideWeight")
                        .ToDouble(qunid);

                    double dblPercentage_Seafastening =
                        this.topside.TechnicalDatabase.GetItem(
                            TopsideTechnicalSettings.PercentageSeafastening,
                            QUnitID.Dimensionless_Dimensionless);

                    // For example, 5,000 t of topside weight with a seafastening setting of 4
                    // gives 200 t.
                    result = dblTopsideWeight * (dblPercentage_Seafastening / 100.0);
                    break;

                case "FabPadEyes":
                    // Fabrication quantities reuse the matching material quantity already written
                    // to the cost sheet in this pass, so each Fab line is only as current as its
                    // Mat line.
                    result = GetQuantityFromCostSheet("MatPadEyes");
                    break;

                case "FabTempPiping":
                    result = GetQuantityFromCostSheet("MatTempPiping");
                    break;

                case "FabBraceLift":
                    result = GetQuantityFromCostSheet("MatBraceLift");
                    break;

                case "FabSeafasten":
                    result = GetQuantityFromCostSheet("MatSeafasten");
                    break;

                // Quantities from the Manhour decommissioning object
                case "DC_Labour":

                    TopsideDecommManhours tMhrs = (TopsideDecommManhours)this.topside.GetDecommSubComponent(
                        Topside.TopsidesDecommSubComponent.Manhours);

                    double dblDecomHours =
                        ((IQDecommTechnicalEngine)tMhrs).Properties.Items("TotalDecommMhrs")
                        .ToDouble(qunid);

                    double dblRemovalHours =
                        ((IQDecommTechnicalEngine)tMhrs).Properties.Items("TotalRemovalMhrs")
                        .ToDouble(qunid);

                    // Labour is decommissioning plus removal man-hours. Totals under 1,000 are
                    // rounded up with -1 digits, otherwise with -2, so 987 hours and 1,234 hours
                    // take different branches.
                    double dblHours = dblDecomHours + dblRemovalHours;

                    if (dblHours < 1000)    // Round to nearest 10
                    {
                        result = Maths.RoundUp(dblHours, -1);
                    }
                    else
                    {
                        result = Maths.RoundUp(dblHours, -2);
                    }
                    break;

                case "DC_PumpFlush":

                    TopsideDecommFlushing tFlush = (TopsideDecommFlushing)this.topside.GetDecommSubComponent(
                        Topside.TopsidesDecommSubComponent.Flushing);

                    double dblFlush = ((IQDecommTechnicalEngine)tFlush).Properties.Items("TotalFlushDays")
                        .ToDouble(qunid);

                    double dblPump =
                        this.topside.TechnicalDatabase.GetItem(
                            TopsideTechnicalSettings.MobDemobDaysFlush,
                            qunid);

                    // The pumping/flushing duration already includes the flush mob/demob days.
                    // DC_MultiServiceDSV and DC_Tanker subtract them again to get the bare flush
                    // days.
                    result = dblFlush + dblPump;
                    break;

                case "DC_Inert":

                    TopsideDecommFlushing tInert = (TopsideDecommFlushing)this.topside.GetDecommSubComponent(
                        Topside.TopsidesDecommSubComponent.Flushing);

                    double dblInert = ((IQDecommTechnicalEngine)tInert).Properties.Items("TotalInertDays")
                        .ToDouble(qunid);

                    double dblInertDuration =
                        this.topside.TechnicalDatabase.GetItem(
                            TopsideTechnicalSettings.ExtraMobDemobDaysInertProcess,
                            qunid);

                    // Inerting duration is inert days plus the extra inert mob/demob days, which
                    // DC_MultiServiceDSV later subtracts in the same way.
                    result = dblInert + dblInertDuration;
                    break;

                case "DC_MultiServiceDSV":

                    // Add Labour, excess Pumping/flushing duration, and Inerting to
                    // Multiservice DSV duration
                    // Divide by ((utilisation%) * mobiliz/demobiliz overlap) (to give vessel duration)

                    double dbLabour = GetQuantityFromCostSheet("DC_Labour");

                    double dblUtilisation =
                        this.topside.TechnicalDatabase.GetItem(
                            TopsideTechnicalSettings.DSVUtilisation,
                            QUnitID.Dimensionless_Dimensionless);

                    double dblMobDemobOverlap =
                        this.topside.TechnicalDatabase.GetItem(
                            TopsideTechnicalSettings.MobDemobOverlap,
                            QUnitID.Dimensionless_Dimensionless);

                    double dbPumpFlush = GetQuantityFromCostSheet("DC_PumpFlush");

                    double dbInert = GetQuantityFromCostSheet("DC_Inert");

                    double dblMobDemobDaysFlushProcess =
                        this.topside.TechnicalDatabase.GetItem(
                            TopsideTechnicalSettings.MobDemobDaysFlush,
                            qunid);

                    double dblMobDemobDaysInertProcess =
                        this.topside.TechnicalDatabase.GetItem(
                            TopsideTechnicalSettings.ExtraMobDemobDaysInertProcess,
                            qunid);

                    // Strips the mob/demob days back out and clamps at zero. For example, a
                    // pump/flush quantity of 12 days with 2 mob/demob days leaves 10 days, and 1
                    // day with 2 mob/demob days leaves 0.
                    double dblFlush_New = Math.Max(
                        dbPumpFlush - dblMobDemobDaysFlushProcess,
                        0.0);

                    double dblInert_New = Math.Max(
                        dbInert - dblMobDemobDaysInertProcess,
                        0.0);

                    // Shallow water (100 m or less) uses the DSV extra mob/demob days; deeper
                    // water uses the SV setting. GetUnitRate makes the same choice for the
                    // matching cost.
                    DataItem tsID = this.IsSupportVesselDsv ?
                        TopsideTechnicalSettings.ExtraMobDemobDaysDSV :
                        TopsideTechnicalSettings.ExtraMobDemobDaysSV;

                    double dblMobDemobExtraDSV = this.topside.TechnicalDatabase.GetItem(tsID, qunid);

                    // Labour man-hours are turned into vessel time by dividing by utilisation
                    // times overlap. For example, 2,000 hours / (0.8 × 1.25) = 2,000. The bare
                    // flush days, the bare inert days and the extra vessel mob/demob days are then
                    // added.
                    result = dbLabour / (dblUtilisation * dblMobDemobOverlap) +
                        dblFlush_New + dblInert_New + dblMobDemobExtraDSV;

                    break;

                case "DC_Tanker":

                    double dblMobDemobDaysTanker =
                        this.topside.TechnicalDatabase.GetItem(
                            TopsideTechnicalSettings.ExtraMobDemobDaysTanker,
                            qunid);

                    double dbPumpFlush1 = GetQuantityFromCostSheet("DC_PumpFlush");

                    double dblMobDemobDaysFlushProcess1 =
                        this.topside.TechnicalDatabase.GetItem(
                            TopsideTechnicalSettings.MobDemobDaysFlush,
                            qunid);

                    double dblFlush1 = Math.Max(dbPumpFlush1 - dblMobDemobDaysFlushProcess1, 0.0);

                    // The tanker's duration is its own extra mob/demob days plus the flush days
                    // beyond the flush mob/demob, clamped at zero as for the support vessel.
                    result = dblMobDemobDaysTanker + dblFlush1;
                    break;

                case "DC_HeavyLiftSpread":

                    int intNumLifts =
                        textBox.Items("NumberOfLifts")
                        .ToInt();

                    double dblMobDemobDaysCrane =
                        this.topside.TechnicalDatabase.GetItem(
                            TopsideTechnicalSettings.ExtraMobDemobDaysCrane,
                            qunid);

                    double dblDayRate =
                        this.topside.TechnicalDatabase.GetItem(
                            TopsideTechnicalSettings.CraneDayRate,
                            qunid);

                    // The lift count is multiplied by the CraneDayRate setting read from the
                    // technical database, and the crane's extra mob/demob days are added on top.
                    // For example, 3 lifts × 2 + 4 = 10.
                    result = intNumLifts * dblDayRate + dblMobDemobDaysCrane;
                    break;

                case "DC_TransportSpread":

                    // Reads the labour quantity already set in this pass, which is why DC_Labour
                    // is added to the tree before this item.
                    double dblLabour1 = GetQuantityFromCostSheet("DC_Labour");

                    // No transport vessel duration if no Decom labour
                    if (dblLabour1 > 0)
                    {
                        double dblDisposalDist =
                            textBox.Items("DisposalDistance")
                            .ToDouble(QUnitID.Length_Nautical_mile);

                        // Multiplies the knots value by 24 to get nautical miles per day. For
                        // example, 10 knots gives 240, so a 120 nm disposal distance gives 0.5
                        // before rounding up to whole steaming days.
                        double dblVesselSpeed =
                            this.topside.TechnicalDatabase.GetItem(
                                TopsideTechnicalSettings.VesselSpeedNauticalMilesDay,
                                QUnitID.Speed_Knots) * 24;

                        double dblSteamingDays = Maths.RoundUp(dblDisposalDist / dblVesselSpeed);

                        int intNumLifts1 =
                            textBox.Items("NumberOfLifts")
                            .ToInt();

                        // Keeps at least one lift so that the average weight and the per-lift
                        // divisions below never divide by zero.
                        intNumLifts1 = Math.Max(intNumLifts1, 1);

                        double dblAvgLiftWeight = textBox.Items("TopsideWeight").ToDouble(QUnitID.Mass_Tonnes) / intNumLifts1;

                        // The number of lifts one barge can carry, rounded down and kept at least
                        // 1. For example, 5,000 t of barge capacity over a 2,000 t average lift
                        // gives 2.5, which rounds down to 2.
                        double dblMaxTransportCapacity =
                            Math.Max(
                                Maths.RoundDown(this.topside.TechnicalDatabase.GetItem(
                                    TopsideTechnicalSettings.BargeCarryingCapacity,
                                    QUnitID.Mass_Tonnes) / dblAvgLiftWeight),
                                1);

                        double dblUnloadPerLiftHours =
                            this.topside.TechnicalDatabase.GetItem(
                                TopsideTechnicalSettings.BargeLoadingTime,
                                QUnitID.Time_Days);

                        // Unloading time is the lift count times the per-lift barge loading time,
                        // read in days and then rounded up.
                        double dblUnloadPerBargeHours = Maths.RoundUp(intNumLifts1 * dblUnloadPerLiftHours);

                        // The DSVUtilisation setting is read here, and labour is divided by it and
                        // by the overlap, which matches the vessel time used for
                        // DC_MultiServiceDSV.
                        double dblDayRate1 = this.topside.TechnicalDatabase.GetItem(
                            TopsideTechnicalSettings.DSVUtilisation,
                            QUnitID.Dimensionless_Dimensionless);

                        double dblMobDemobOverlap1 = this.topside.TechnicalDatabase.GetItem(
                            TopsideTechnicalSettings.MobDemobOverlap,
                            QUnitID.Dimensionless_Dimensionless);

                        double dblRoundUnrounded = Maths.RoundUp(dblLabour1 / dblDayRate1 / dblMobDemobOverlap1, 0);

                        double dblWorkHoursPerLift = dblRoundUnrounded / intNumLifts1;

                        // The barges needed are the lifts divided by the lifts per barge, rounded
                        // up. For example, 3 lifts at 2 per barge gives 1.5 before rounding.
                        int intBargesReqdActual =
                            (int)Maths.RoundUp(intNumLifts1 / (double)dblMaxTransportCapacity, 0);

                        // With a single barge, one survey is used. Otherwise the number is the
                        // steaming plus unloading time divided by the work per lift, rounded up.
                        double dblNumSurveys = intBargesReqdActual == 1 ?
                            1 :
                            Maths.RoundUp((dblSteamingDays + dblUnloadPerBargeHours) / dblWorkHoursPerLift, 0);

                        double dblMobDemobExtraBarge = this.topside.TechnicalDatabase.GetItem(
                            TopsideTechnicalSettings.ExtraMobDemobDaysBarge,
                            QUnitID.Time_Days);

                        double dblMobDemobExtraTowingVessel = this.topside.TechnicalDatabase.GetItem(
                            TopsideTechnicalSettings.ExtraMobDemobDaysTowingVessel,
                            QUnitID.Time_Days);

                        // The survey count multiplies the barge's extra mob/demob days, plus the
                        // towing vessel's extra days for each lift, plus the steaming days for
                        // each barge.
                        result = dblNumSurveys * (
                            dblMobDemobExtraBarge +
                            dblMobDemobExtraTowingVessel * intNumLifts1 +
                            dblSteamingDays * intBargesReqdActual);
                    }
                    break;

                case "DC_LandDump":

                    int intNumLifts2 =
                        textBox.Items("NumberOfLifts")
                        .ToInt();

                    double dblDayRate2 =
                        this.topside.TechnicalDatabase.GetItem(
                            TopsideTechnicalSettings.BargeLoadingTime,
                            qunid);

                    // The lift count is multiplied by the barge loading time read in this line's
                    // own unit.
                    result = intNumLifts2 * dblDayRate2;
                    break;

                case "DC_WasteDisposal":
                    // The quantity is fixed at zero, so waste disposal always costs nothing,
                    // whatever its unit rate.
                    result = 0;
                    break;

                case "Design":

                    double dblTopsideWeight1 =
                        textBox.Items("TopsideWeight")
                        .ToDouble(QUnitID.Mass_Tonnes);

                    double dblUnitRate_ManHrs_Design =
                        this.topside.TechnicalDatabase.GetItem(
                            TopsideTechnicalSettings.UnitRateManHoursDesign,
                            QUnitID.Man_time_per_mass_Man_hours_per_tonne);

                    // Design man-hours are topside tonnes times man-hours per tonne, rounded up
                    // with -2 digits. For example, 3,000 t × 1.5 gives 4,500 before rounding.
                    result = Maths.RoundUp(dblTopsideWeight1 * dblUnitRate_ManHrs_Design, -2);
                    break;

                case "ProjMan":

                    double dblTopsideWeight2 =
                        textBox.Items("TopsideWeight")
                        .ToDouble(QUnitID.Mass_Tonnes);

                    double dblUnitRate_ManHrs_PM =
                        this.topside.TechnicalDatabase.GetItem(
                            TopsideTechnicalSettings.UnitRateManHoursProjectManagement,
                            QUnitID.Man_time_per_mass_Man_hours_per_tonne);

                    result = Maths.RoundUp(dblTopsideWeight2 * dblUnitRate_ManHrs_PM, -2);
                    break;

                case "ScrapItem":

                    // The weight to scrap is the topside weight less the auxiliary solar weights,
                    // floored at zero. For example, 5,000 − 300 = 4,700 t, while 200 − 300 gives
                    // 0.
                    double dblTopsideWeight3 =
                        textBox.Items("TopsideWeight")
                        .ToDouble(qunid);

                    double dblAuxiliarySolarWeights =
                        textBox.Items("AuxiliarySolarWeights")
                        .ToDouble(qunid);

                    result = dblTopsideWeight3 > dblAuxiliarySolarWeights ?
                        dblTopsideWeight3 - dblAuxiliarySolarWeights :
                        0;
                    break;

                default:

                    // Any new UnitRateQuantity line item needs its own case here and in
                    // GetUnitRate, or the cost pass stops at this throw.
                    throw new ApplicationException("GetQuantity failed " + name);
            }

            return result;
        }

        /*
            Topside weight less the drilling and flare weights and the steel, piping,
            electrical, instrument and other material weights
         */
        private double GetWeightForBraceLift(QUnitID qUnitID)
        {
            // All the weights are read in the caller's unit, so they subtract consistently. The
            // result is not clamped and is returned exactly as the subtraction gives it.
            double topsideWght = ((IQDecommTechnicalEngine)this.topside).Properties.Items("TopsideWeight").ToDouble(qUnitID);

            TopsideDecommWeights topWghts = (TopsideDecommWeights)this.topside.GetDecommSubComponent(Topside.TopsidesDecommSubComponent.Weight);

            double drillingWeight = ((IQDecommTechnicalEngine)topWghts).Properties.Items("DrillingWeight").ToDouble(qUnitID);
            double flareWeight = ((IQDecommTechnicalEngine)topWghts).Properties.Items("FlareWeight").ToDouble(qUnitID);
            double matSteelWeight = ((IQDecommTechnicalEngine)topWghts).Properties.Items("MatSteelWeight").ToDouble(qUnitID);
            double matPipingWeight = ((IQDecommTechnicalEngine)topWghts).Properties.Items("MatPipingWeight").ToDouble(qUnitID);
            double matElecWeight = ((IQDecommTechnicalEngine)topWghts).Properties.Items("MatElecWeight").ToDouble(qUnitID);
            double matInstrumentWeight = ((IQDecommTechnicalEngine)topWghts).Properties.Items("MatInstrumentWeight").ToDouble(qUnitID);
            double matOthersWeight = ((IQDecommTechnicalEngine)topWghts).Properties.Items("MatOthersWeight").ToDouble(qUnitID);

            return topsideWght - drillingWeight - flareWeight - matSteelWeight - matPipingWeight - matElecWeight -
                matInstrumentWeight - matOthersWeight;
        }

        /// <summary>
        /// Method used to obtain quantity from preceding calculation in costsheet.
        /// </summary>
        private double GetQuantityFromCostSheet(string lineItem)
        {
            // Searches the whole tree from the root by name and returns the quantity stored there.
            // That is the value set earlier in the current pass, provided the named item comes
            // before the caller in the walk.
            return QCostValue.ReturnQCostValue(
                ((IQDecommCostEngine)this.topside).RootCostValue,
                lineItem).Quantity;
        }

        /// <summary>
        /// Method returns the UnitRate according to cost item
        /// </summary>
        private double GetUnitRate(string Name, QUnitID qunid)
        {
            // Each case reads a cost per unit from the topside's cost database, in the same unit
            // as the quantity, so that quantity × rate gives a cost.
            double result = 0;
            double dblEpProvLiftCapacity;

            switch (Name)
            {
                case "MatPadEyes":
                    result = this.topside.CostDatabase.GetItem(
                        TopsideCostSettings.MaterialCostPadeye,
                        qunid);
                    break;

                case "MatTempPiping":
                    result = this.topside.CostDatabase.GetItem(
                        TopsideCostSettings.MaterialCostPiping,
                        qunid);
                    break;

                case "MatBraceLift":
                    result = this.topside.CostDatabase.GetItem(
                        TopsideCostSettings.MaterialCostBraceLift,
                        qunid);
                    break;

                case "MatSeafasten":
                    result = this.topside.CostDatabase.GetItem(
                        TopsideCostSettings.MaterialCostSeafastening,
                        qunid);
                    break;

                case "FabPadEyes":
                    // The four Fab items build their rate from a man-hours-per-tonne setting
                    // through CalculateFabricationUnitRate, rather than reading a direct rate.
                    result = CalculateFabricationUnitRate(
                        TopsideCostSettings.FabricationMarkup, qunid);
                    break;

                case "FabTempPiping":
                    result = CalculateFabricationUnitRate(
                        TopsideCostSettings.FabricationTempPiping, qunid);
                    break;

                case "FabBraceLift":
                    result = CalculateFabricationUnitRate(
                        TopsideCostSettings.FabricationCostBraceLift, qunid);
                    break;

                case "FabSeafasten":
                    result = CalculateFabricationUnitRate(
                        TopsideCostSettings.FabricationCostSeafastening, qunid);
                    break;

                case "DC_Labour":
                    result = this.topside.CostDatabase.GetItem(
                        TopsideCostSettings.DecomCostUnitTotalLabourCost,
                        qunid);
                    break;

                case "DC_PumpFlush":
                    result = this.topside.CostDatabase.GetItem(
                        TopsideCostSettings.CostMobDemobFlush,
                        qunid);
                    break;

                case "DC_Inert":
                    result = this.topside.CostDatabase.GetItem(
                        TopsideCostSettings.CostMobDemobInert,
                        qunid);
                    break;

                case "DC_MultiServiceDSV":

                    // Uses the same water-depth rule as the quantity, so duration and cost refer
                    // to the same kind of vessel.
                    DataItem cs = this.IsSupportVesselDsv ?
                        TopsideCostSettings.CostExtraMobDemobDSV :
                        TopsideCostSettings.CostExtraMobDemobSV;

                    result = this.topside.CostDatabase.GetItem(cs, qunid);
                    break;

                case "DC_Tanker":
                    result = this.topside.CostDatabase.GetItem(
                        TopsideCostSettings.CostExtraMobDemobTanker,
                        qunid);
                    break;

                case "DC_HeavyLiftSpread":

                    // The crane vessel day rate is looked up in a table keyed by the maximum lift
                    // capacity in tonnes. That capacity is currently the HeavyLiftType integer
                    // written by CalculateMaximumLiftCapacity.
                    dblEpProvLiftCapacity =
                        ((IQDecommTechnicalEngine)this.topside).Properties.Items("MaximumLiftCapacity")
                        .ToDouble(QUnitID.Mass_Tonnes);

                    result = this.topside.CostDatabase.GetItemFromTable(
                        TopsideCostSettings.CostCraneVessel,
                        dblEpProvLiftCapacity,
                        (int)TopsideCostSettings.CostCraneVessel,
                        QUnitID.Mass_Tonnes,
                        (int)TopsideCostSettings.CostCraneDayRate,
                        qunid);

                    break;

                case "DC_TransportSpread":

                    // The transport vessel rate uses the same capacity-keyed table lookup as the
                    // crane, on the transport vessel table.
                    dblEpProvLiftCapacity =
                        ((IQDecommTechnicalEngine)this.topside).Properties.Items("MaximumLiftCapacity")
                        .ToDouble(QUnitID.Mass_Tonnes);

                    result = this.topside.CostDatabase.GetItemFromTable(
                        TopsideCostSettings.CostTransportVessel,
                        dblEpProvLiftCapacity,
                        (int)TopsideCostSettings.CostTransportVessel,
                        QUnitID.Mass_Tonnes,
                        (int)TopsideCostSettings.CostTransportDayRate,
                        qunid);
                    break;

                case "DC_LandDump":

                    result = this.topside.CostDatabase.GetItem(
                        TopsideCostSettings.CostExtraLandDumpPerUnit,
                        qunid);
                    break;

                case "DC_WasteDisposal":

                    result = this.topside.CostDatabase.GetItem(
                        TopsideCostSettings.CostExtraWasteDisposal,
                        qunid);
                    break;

                case "Design":

                    // The design and project management rates are always read per man-hour. This
                    // matches their ManHours quantity category, so the qunid argument is not used
                    // for them.
                    result = this.topside.CostDatabase.GetItem(
                        DataItem.ManHrRateDesign,
                        QUnitID.Man_time_Man_hours);
                    break;

                case "ProjMan":

                    result = this.topside.CostDatabase.GetItem(
                        DataItem.ManHrRateProjMgmt,
                        QUnitID.Man_time_Man_hours);
                    break;

                case "ScrapItem":

                    result = this.topside.CostDatabase.GetItem(
                        TopsideCostSettings.MaterialCostScrap,
                        qunid);
                    break;

                default:
                    throw new ApplicationException("GetUnitRate failure " + Name);
            }

            return result;
        }

        /// <summary>
        /// Method returns the percentage according to cost item
        /// </summary>
        private double GetPercentage(string Name)
        {
            // Percentages are read as whole numbers. CostLineItem divides them by 100 and applies
            // them to the line named in PercentageOf.
            double result = 0;

            switch (Name)
            {
                case "MatFreight":
                    result = this.topside.CostDatabase.GetItem(
                        TopsideCostSettings.MaterialCostFreight,
                        QUnitID.Dimensionless_Dimensionless);
                    break;

                case "FabFreight":
                    result = this.topside.CostDatabase.GetItem(
                        TopsideCostSettings.FabricationFreight,
                        QUnitID.Dimensionless_Dimensionless);
                    break;

                case "IC_Insurance":
                    result = this.topside.CostDatabase.GetItem(
                        TopsideCostSettings.ICInsurance,
                        QUnitID.Dimensionless_Dimensionless);
                    break;

                case "IC_Certification":
                    result = this.topside.CostDatabase.GetItem(
                        TopsideCostSettings.ICCertification,
                        QUnitID.Dimensionless_Dimensionless);
                    break;

                case "CG_Contingency":
                    result = this.topside.CostDatabase.GetItem(
                        TopsideCostSettings.Contingency,
                        QUnitID.Dimensionless_Dimensionless);
                    break;

                default:
                    throw new ApplicationException("GetPercentage failure " + Name);
            }

            return result;
        }

        /// <summary>
        /// Method returns the cost according to cost item
        /// </summary>
        private double GetCostOnly(string Name)
        {
            // Always throws. It is reached only through a CostOnly line item, and the tree built
            // here has none.
            throw new ApplicationException("GetCostOnly failure " + Name);
        }

        /// <summary>
        /// Method to calculate Fabrication unit rate.
        /// </summary>
        private double CalculateFabricationUnitRate(DataItem costItem, QUnitID qunid)
        {
            // Reads man-hours per tonne for the given fabrication item, then multiplies it by the
            // MachineryTypicalManHour value read per man-hour, giving a rate per tonne. For
            // example, 20 × 50 = 1,000 per tonne.
            double dblTtlWeightUnitRateF =
                this.topside.CostDatabase.GetItem(costItem, QUnitID.Man_time_per_mass_Man_hours_per_tonne);

            double dblUnitRateMType =
                this.topside.CostDatabase.GetItem(
                    TopsideCostSettings.MachineryTypicalManHour,
                    QUnitID.Man_time_Man_hours) * dblTtlWeightUnitRateF;

            // Converts the per-tonne rate into the line item's own MassLarge unit, so it pairs
            // with a quantity read in that unit.
            return CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(QUnitCategoryID.MassLarge)
                .ConvertUnitRate(QUnitID.Mass_Tonnes, qunid, dblUnitRateMType);
        }
    }
}
