/*
 * Models an offshore field-development component whose capital cost is a fixed tree of
 * user-defined line items, with a default decommissioning cost and a schedule of activities.
 * Construction registers the properties, the technical calculations and the cost tree.
 * IQCostEngine.Calculate then fills a rate array indexed by UserDefinedLineItems from the cost
 * database and walks the tree with CostLineItem, which maps each node to an array index by its
 * name through _lineItems. The schedule members build activities whose durations, lags, link types
 * and predecessors come from user-defined schedule tables in the technical database. The
 * schedule's cost queries read figures back from the tree by name, so they return whatever the
 * last cost calculation left there.
 */
namespace RalnoTo.Questor.Domain.Component
{
    using Calculation;
    using Component.Licensing;
    using DataAccess;
    using QuestorShared;
    using RalnoTo.Questor.Core;
    using Application = RalnoTo.Questor.Core.Application.ApplicationInfo;
    using System;
    using System.Collections.Generic;
    using QCore = RalnoTo.Questor.Core;

    /// <summary>
    /// Several members are explicit interface implementations, so they are reached only through a
    /// cast, as the schedule members do with (IQCostEngine)this to get the cost tree.
    /// </summary>
    [OpexUnghostable]
    public class UserDefined : QFieldDevComponent, IQTechnicalEngine, IQCostEngine, IScheduleComponent, ILicensedComponent, IQDecommDefaultCostEngine
    {
        #region Private Variables

        /// <summary>
        /// Rates and percentages indexed by UserDefinedLineItems. Each cost calculation reallocates
        /// it with TotalCost + 1 = 67 entries, all 0.0 to start; only the freight, design, project
        /// management, certification, insurance and contingency slots are then assigned, so every
        /// other slot reads 0.0.
        /// </summary>
        private double[] _lineitemUnitRate;
        /// <summary>
        /// Line item names in exactly the order of UserDefinedLineItems, so a name's position is
        /// its enum value. It differs from the enum only at index 37 ("Materials" for Material) and
        /// 65 ("Contingency" for Conting), the names the cost tree uses. Inserting or reordering
        /// one entry without the enum shifts every later rate lookup.
        /// </summary>
        private string[] _lineItems;
        private IUserDefinedAdapter _adapter;
        private ICompDecommValuesAdapter _DecommAdapter;
        /// <summary>
        /// Created by the decommissioning Calculate and null until that has run once.
        /// </summary>
        private Decommission defaultDecommEngine;

        #endregion

        #region Cost Code

        /// <summary>
        /// Counts of numbered items built per group in ResetQCostValues. Each has to equal the
        /// count of numbered entries for that group in UserDefinedLineItems and _lineItems, because
        /// names from 01 up to the count are generated here and later found by name.
        /// </summary>
        private const int LineItemCountEquipment = 25;
        private const int LineItemCountMaterial = 7;
        private const int LineItemCountFabrication = 7;
        private const int LineItemCountInstallation = 12;

        #endregion

        public IUserDefinedAdapter Adapter
        {
            get { return _adapter; }
            set { _adapter = value; }
        }

        public UserDefined(string DisplayName)
            : base(DisplayName) { SetDefaults(DisplayName); }

        public UserDefined(string DisplayName, string ID)
            : base(DisplayName, ID) { SetDefaults(DisplayName); }

        /// <summary>
        /// Order matters: properties come first from PropertyName's attributes. The calculation
        /// manager gets a lambda, so Adapter is read each time a calculation runs and not now,
        /// while _adapter is still unset. The cost tree and name table are built last.
        /// </summary>
        private void SetDefaults(string DisplayName)
        {
            InitCapexPropertiesFromAttributes(typeof(PropertyName));
            InitTechnicalCalculations(() => Adapter);
            ResetQCostValues();
        }

        public ICompDecommValuesAdapter DecommAdapter
        {
            get { return _DecommAdapter; }
            set { _DecommAdapter = value; }
        }

        public double ScrapSteelWeightTe()
        {
            return 0;
        }

        #region QCost

        #region Enums

        /// <summary>
        /// Values double as array indexes: TotalCost is 66, which sets the rate array length to 67,
        /// and GetLineItemID searches only indexes below TotalCost. The order has to match
        /// _lineItems entry for entry.
        /// </summary>
        internal enum UserDefinedLineItems
        {
            Equipment01
            , Equipment02
            , Equipment03
            , Equipment04
            , Equipment05
            , Equipment06
            , Equipment07
            , Equipment08
            , Equipment09
            , Equipment10
            , Equipment11
            , Equipment12
            , Equipment13
            , Equipment14
            , Equipment15
            , Equipment16
            , Equipment17
            , Equipment18
            , Equipment19
            , Equipment20
            , Equipment21
            , Equipment22
            , Equipment23
            , Equipment24
            , Equipment25
            , SubTotalEquipment
            , FreightEquipment
            , Equipment
            , Material01
            , Material02
            , Material03
            , Material04
            , Material05
            , Material06
            , Material07
            , SubTotalMaterial
            , FreightMaterial
            , Material
            , Fabrication01
            , Fabrication02
            , Fabrication03
            , Fabrication04
            , Fabrication05
            , Fabrication06
            , Fabrication07
            , Fabrication
            , Installation01
            , Installation02
            , Installation03
            , Installation04
            , Installation05
            , Installation06
            , Installation07
            , Installation08
            , Installation09
            , Installation10
            , Installation11
            , Installation12
            , Installation
            , Design
            , ProjMan
            , SubTotalMinusContingCert
            , Cert
            , Insurance
            , SubTotalMinusConting
            , Conting
            , TotalCost
        };

        #endregion

        #region Cost Line Items

        /// <summary>
        /// Names passed to ExtractCost by the schedule members. Each has to equal a node Name given
        /// to AddLineItem in ResetQCostValues; "ProjMan" and "InsCert" are node names, not the
        /// display texts.
        /// </summary>
        private static class CostValue
        {
            public const string Materials = "Materials";
            public const string Fabrication = "Fabrication";
            public const string Installation = "Installation";
            public const string Design = "Design";
            public const string ProjectManagement = "ProjMan";
            public const string InsuranceAndCertification = "InsCert";
            public const string Contingency = "Contingency";

        }
        #endregion

        private void ResetQCostValues()
        {
            // Rebuilt together with the tree below, so the names the tree carries and the names
            // GetLineItemID searches stay in step.
            _lineItems = new[]
                                 {
                                    "Equipment01"
                                    , "Equipment02"
                                    , "Equipment03"
                                    , "Equipment04"
                                    , "Equipment05"
                                    , "Equipment06"
                                    , "Equipment07"
                                    , "Equipment08"
                                    , "Equipment09"
                                    , "Equipment10"
                                    , "Equipment11"
                                    , "Equipment12"
                                    , "Equipment13"
                                    , "Equipment14"
                                    , "Equipment15"
                                    , "Equipment16"
                                    , "Equipment17"
                                    , "Equipment18"
                                    , "Equipment19"
                                    , "Equipment20"
                                    , "Equipment21"
                                    , "Equipment22"
                                    , "Equipment23"
                                    , "Equipment24"
                                    , "Equipment25"
                                    , "SubTotalEquipment"
                                    , "FreightEquipment"
                                    , "Equipment"
                                    , "Material01"
                                    , "Material02"
                                    , "Material03"
                                    , "Material04"
                                    , "Material05"
                                    , "Material06"
                                    , "Material07"
                                    , "SubTotalMaterial"
                                    , "FreightMaterial"
                                    , "Materials"
                                    , "Fabrication01"
                                    , "Fabrication02"
                                    , "Fabrication03"
                                    , "Fabrication04"
                                    , "Fabrication05"
                                    , "Fabrication06"
                                    , "Fabrication07"
                                    , "Fabrication"
                                    , "Installation01"
                                    , "Installation02"
                                    , "Installation03"
                                    , "Installation04"
                                    , "Installation05"
                                    , "Installation06"
                                    , "Installation07"
                                    , "Installation08"
                                    , "Installation09"
                                    , "Installation10"
                                    , "Installation11"
                                    , "Installation12"
                                    , "Installation"
                                    , "Design"
                                    , "ProjMan"
                                    , "SubTotalMinusContingCert"
                                    , "Cert"
                                    , "Insurance"
                                    , "SubTotalMinusConting"
                                    , "Contingency"
                                    , "TotalCost"
                                 };

            // Replaces any existing tree entirely; a later cost calculation walks the children of
            // this root.
            _qcvalRoot = new QCostValue();
            _qcvalRoot.Init("TotalCost", "TOTAL COST", QCostValue.QCostValueType.GroupTotal);

            QCostValue qcvalBase, qcvalSubTotal;

            qcvalBase = _qcvalRoot.AddLineItem("Equipment", "Equipment", QCostValue.QCostValueType.GroupTotal);
            qcvalSubTotal = qcvalBase.AddLineItem("SubTotalEquipment", "Sub Total", QCostValue.QCostValueType.GroupTotal);
            // Runs i = 1 to 25. ToString("00") pads to two digits, so i = 7 gives "Equipment07",
            // which GetLineItemID finds at index 6.
            for (int i = 1; i < (LineItemCountEquipment + 1); i++)
            {
                qcvalSubTotal.AddLineItem("Equipment" + i.ToString("00"), "Equipment " + i.ToString("00"), QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.Dimensionless);
            }
            // Freight is a sibling of its subtotal under the Equipment group, not a root child, so
            // CostLineItem finds SubTotalEquipment only through its parent fallback.
            qcvalSubTotal = qcvalBase.AddLineItem("FreightEquipment", "Freight", QCostValue.QCostValueType.Percent);
            qcvalSubTotal.PercentageOf = "SubTotalEquipment";

            qcvalBase = _qcvalRoot.AddLineItem("Materials", "Materials", QCostValue.QCostValueType.GroupTotal);
            qcvalBase.PageBreak = true;
            qcvalSubTotal = qcvalBase.AddLineItem("SubTotalMaterial", "Sub Total", QCostValue.QCostValueType.GroupTotal);
            for (int i = 1; i < (LineItemCountMaterial + 1); i++)
            {
                qcvalSubTotal.AddLineItem("Material" + i.ToString("00"), "Material " + i.ToString("00"), QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.Dimensionless);
            }
            // Same pattern as equipment freight: the base is the SubTotalMaterial sibling inside
            // the Materials group.
            qcvalSubTotal = qcvalBase.AddLineItem("FreightMaterial", "Freight", QCostValue.QCostValueType.Percent);
            qcvalSubTotal.PercentageOf = "SubTotalMaterial";

            qcvalBase = _qcvalRoot.AddLineItem("Fabrication", "Fabrication", QCostValue.QCostValueType.GroupTotal);
            for (int i = 1; i < (LineItemCountFabrication + 1); i++)
            {
                qcvalBase.AddLineItem("Fabrication" + i.ToString("00"), "Fabrication " + i.ToString("00"), QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.Dimensionless);
            }

            qcvalBase = _qcvalRoot.AddLineItem("Installation", "Installation", QCostValue.QCostValueType.GroupTotal);
            for (int i = 1; i < (LineItemCountInstallation + 1); i++)
            {
                qcvalBase.AddLineItem("Installation" + i.ToString("00"), "Installation " + i.ToString("00"), QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.Dimensionless);
            }

            // "DesignProjMan" is not in _lineItems. Only its two children, Design and ProjMan, map
            // to rate slots; the group node never reads the array.
            qcvalBase = _qcvalRoot.AddLineItem("DesignProjMan", "Design & Project management", QCostValue.QCostValueType.GroupTotal);
            qcvalBase.AddLineItem("Design", "Design", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.Dimensionless);
            qcvalBase.AddLineItem("ProjMan", "Project management", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.Dimensionless);

            // Invisible cost-only node. CostLineItem sets its cost from the root's
            // SubOrdinateCostsUpTo for its own name. It sits after the design group and before
            // InsCert, and both certification and insurance take their percentage of it.
            _qcvalRoot.AddLineItem("SubTotalMinusContingCert", "", QCostValue.QCostValueType.CostOnlyInvisible);

            qcvalBase = _qcvalRoot.AddLineItem("InsCert", "Insurance & Certification", QCostValue.QCostValueType.GroupTotal);
            qcvalSubTotal = qcvalBase.AddLineItem("Cert", "Certification", QCostValue.QCostValueType.Percent);
            qcvalSubTotal.PercentageOf = "SubTotalMinusContingCert";
            qcvalSubTotal = qcvalBase.AddLineItem("Insurance", "Insurance", QCostValue.QCostValueType.Percent);
            qcvalSubTotal.PercentageOf = "SubTotalMinusContingCert";

            // Placed after InsCert, so the subtotal that contingency is a percentage of is
            // positioned after insurance and certification in the root.
            _qcvalRoot.AddLineItem("SubTotalMinusConting", "", QCostValue.QCostValueType.CostOnlyInvisible);

            qcvalBase = _qcvalRoot.AddLineItem("ContingTot", "Contingency", QCostValue.QCostValueType.GroupTotal);
            qcvalSubTotal = qcvalBase.AddLineItem("Contingency", "Contingency", QCostValue.QCostValueType.Percent);
            qcvalSubTotal.PercentageOf = "SubTotalMinusConting";
        }

        /// <summary>
        /// This function has some special cases that the Questor DLL comp can run through.
        /// </summary>
        public override bool CheckSpecialCases()
        {
            // FALSE for Continue
            return false;
        }

        public override ComponentLocationType ComponentLocation
        {
            // Fixed value: this component reports offshore regardless of its data.
            get { return ComponentLocationType.LocationTypeOffshore; }
        }

        /// <summary>
        /// Accepts a subsea tied back to it (incoming only), and, whichever direction the link has,
        /// its pipelines and power cables and the other end of an offshore pipeline link
        /// (QFieldDevProject.IsPipelineOffshoreLink).
        /// </summary>
        protected override bool ValidateLink(QFieldDevComponent component, LinkDirection direction)
        {
           // Starts false, but every case assigns it. Subsea is accepted only as an input link;
           // pipelines and offshore power cables are accepted in either direction.
           var result = false;

            switch (component.ComponentType)
            {
                case ComponentType.SUBSEA:
                    result = direction == LinkDirection.INPUT;
                    break;
                case ComponentType.PIPELINE:
                case ComponentType.POWERCABLEOFFSHORE:
                    result = true;
                    break;
                default:
                    result = RalnoTo.Questor.Domain.Project.QFieldDevProject.IsPipelineOffshoreLink(ComponentType, component.ComponentType);
                    break;
            }

            return result;
        }

        #region QTechnical

        void IQTechnicalEngine.Calculate()
        {
            // Assigned before the manager runs, so every calculation in this pass sees
            // (SpecificType)(-1).
            SpecificType = (SpecificType)(-1);
            base.TechnicalCalculationManager.Calculate();
        }

        QProperties IQTechnicalEngine.Properties
        {
            get { return _qPropTE; }
            set { _qPropTE = value; }
        }

        /// <summary>
        /// Writes the version only while the value is null. The text captured the first time this
        /// runs is kept on every later recalculation.
        /// </summary>
        [QValueCalculation(PropertyName.CreatedInVersion)]
        private void CalculateCreatedInVersion(IQValueCalculationArgs<IUserDefinedAdapter> args)
        {
            var value = args.Result;

            if (value.IsNull)
            {
                var version = Application.VersionText;
                value.Parse(version);
            }
        }

        /// <summary>
        /// typeof(PropertyName) is passed to InitCapexPropertiesFromAttributes in SetDefaults.
        /// CreatedInVersion also names the value that CalculateCreatedInVersion fills, so the
        /// constant and both attributes have to agree.
        /// </summary>
        public static class PropertyName
        {
            [QValueDefinition(CreatedInVersion, "Created in version", QValueType.Text)]
            public const string CreatedInVersion = "CreatedInVersion";
        }
        #endregion

        /// <summary>
        /// Linear search over indexes 0 to 65; TotalCost at index 66 is never examined. An unknown
        /// name returns 0, the index of Equipment01. The group names "DesignProjMan", "InsCert" and
        /// "ContingTot" are not in the table, but group nodes never read the rate array.
        /// </summary>
        private int GetLineItemID(string name)
        {
            for (var i = 0; i < (int)UserDefinedLineItems.TotalCost; i++)
            {
                if (_lineItems[i] == name)
                    return i;
            }
            return 0;
        }

        /// <summary>
        /// Recursive cost step for one node. Group totals recurse into their children, passing
        /// themselves as the parent. Every other type reads its slot in _lineitemUnitRate, found by
        /// name. qcvalParent is needed for two things: the percentage fallback lookup and the
        /// invisible subtotals.
        /// </summary>
        private void CostLineItem(QCostValue qcvalChild, ref QCostValue qcvalParent)
        {
            string itemName = qcvalChild.Name;
            var itemID = GetLineItemID(itemName);
            QCostValue qcval2;
            switch (qcvalChild.Type)
            {
                case QCostValue.QCostValueType.GroupTotal:
                    foreach (var item in qcvalChild.LineItems.Values)
                    {
                        CostLineItem((QCostValue)item, ref qcvalChild);
                    }
                    break;
                case QCostValue.QCostValueType.UnitRateQuantity:
                    // Quantity is set to 0.0 here, so the cost becomes 0.0 times the unit rate
                    // before Maths.Round.
                    qcvalChild.Quantity = 0.0;
                    qcvalChild.UnitRate = _lineitemUnitRate[itemID];
                    qcvalChild.CostValue = Maths.Round(qcvalChild.Quantity * qcvalChild.UnitRate, -3);
                    break;
                case QCostValue.QCostValueType.Percent:
                    // The stored number is a raw percentage; for example, 5 means 5 percent and is
                    // divided by 100 below.
                    qcvalChild.Percentage = _lineitemUnitRate[itemID];
                    qcval2 = null;
                    // The base item is looked up first among the root's direct children, such as
                    // SubTotalMinusContingCert for Cert. If that yields null, it is looked up
                    // among the parent's children, such as SubTotalEquipment for FreightEquipment
                    // under the Equipment group.
                    qcval2 = (QCostValue)_qcvalRoot.LineItems[qcvalChild.PercentageOf.ToString()];
                    if (qcval2 == null)
                    {
                        qcval2 = (QCostValue)qcvalParent.LineItems[qcvalChild.PercentageOf.ToString()];
                    }
                    // Reads the base item's CostValue as it stands now, so the base has to be
                    // costed earlier in the same walk. Example: a 5 percent freight on a 200000
                    // subtotal gives 10000 before Maths.Round.
                    qcvalChild.CostValue = Maths.Round((qcvalChild.Percentage / 100.0) * (double)qcval2.CostValue, -3);
                    break;
                case QCostValue.QCostValueType.CostOnly:
                    qcvalChild.CostValue = _lineitemUnitRate[itemID];
                    break;
                case QCostValue.QCostValueType.CostOnlyInvisible:
                    // The cost comes from the parent's SubOrdinateCostsUpTo for this node's own
                    // name. Both invisible subtotals are root children, so the parent here is the
                    // root.
                    qcvalChild.CostValue = qcvalParent.SubOrdinateCostsUpTo(qcvalChild.Name);
                    break;
                default:
                    break;
            }
        }


        void IQCostEngine.Calculate()
        {
            // TotalCost is 66, so the array has 67 slots, one for each enum value, with unset
            // slots left at 0.0.
            int arrayLength = (int)UserDefinedLineItems.TotalCost + 1;
            _lineitemUnitRate = new double[arrayLength];

            // The user-defined freight percentage is used when present; otherwise the
            // _DefaultTypes item supplies it.
            double freight_eqp = ReadPercentFromCostDb(DataItem.CardUserDefineEquipmentCostFreightPercent,
                DataItem.CardUserDefineEquipmentCostFreightPercent_DefaultTypes);
            _lineitemUnitRate[(int)UserDefinedLineItems.FreightEquipment] = freight_eqp;

            // Materials
            double freight_mat = ReadPercentFromCostDb(DataItem.CardUserDefineMaterialCostFreightPercent,
                DataItem.CardUserDefineMaterialCostFreightPercent_DefaultTypes);
            // The design and project management values that follow are read as rates in man-hour
            // units and land in the Design (59) and ProjMan (60) slots, which the tree's Design
            // and ProjMan nodes read.
            _lineitemUnitRate[(int)UserDefinedLineItems.FreightMaterial] = freight_mat;

            // Design
            _lineitemUnitRate[(int)UserDefinedLineItems.Design] = CostDatabase.GetItem(
                DataItem.CardUserDefineDesignCostsCurrencyPerHour, QUnitID.Man_time_Man_hours);
            // Project management
            _lineitemUnitRate[(int)UserDefinedLineItems.ProjMan] = CostDatabase.GetItem(
                DataItem.CardUserDefineProjectManagementRateCurrencyPerHour, QUnitID.Man_time_Man_hours);

            // Certification
            double certification = ReadPercentFromCostDb(DataItem.CardUserDefineCertificationCostPercent,
                DataItem.CardUserDefineCertificationCostPercent_DefaultTypes);
            _lineitemUnitRate[(int)UserDefinedLineItems.Cert] = certification;
            // Insurance
            double insurance = ReadPercentFromCostDb(DataItem.CardUserDefineInsuranceCostPercent,
                DataItem.CardUserDefineInsuranceCostPercent_DefaultTypes);
            _lineitemUnitRate[(int)UserDefinedLineItems.Insurance] = insurance;
            // Contingency
            double cont = GetContingency();
            // Stored at Conting, index 65. _lineItems[65] is "Contingency", so the tree's
            // Contingency percentage node reads this slot even though the enum name differs.
            _lineitemUnitRate[(int)UserDefinedLineItems.Conting] = cont;
            // All slots have to be filled before this walk. The root itself is not passed to
            // CostLineItem; each of its children is, with the root as parent.
            foreach (var item in _qcvalRoot.LineItems.Values)
            {
                CostLineItem((QCostValue)item, ref _qcvalRoot);
            }
        }

        /// <summary>
        /// Uses the component-specific contingency percentage when the cost database holds it as a
        /// dimensionless item; otherwise it falls back to the project-level contingency rate. The
        /// chosen item is then passed to ProjectContingency().Calculate.
        /// </summary>
        private double GetContingency()
        {
            DataItem contingencyItemId = DataItem.CardUserDefineProjectContingencyPercent;
            if (!CostDatabase.IsDataItemPresent(contingencyItemId, QUnitID.Dimensionless_Dimensionless))
            {
                contingencyItemId = DataItem.QCapexProjectContingencyRate;
            }
            return ProjectContingency().Calculate(CostDatabase, contingencyItemId);
        }


        /// <summary>
        /// Returns the item's value when the cost database holds it; otherwise returns the value of
        /// the default item. Both are read with QUnitID.Dimensionless_Dimensionless, so the value is the raw percentage
        /// number.
        /// </summary>
        private double ReadPercentFromCostDb(DataItem item, DataItem defaultItem)
        {
            DataItem uploadItemId = item;

            if (!CostDatabase.IsDataItemPresent(uploadItemId, QUnitID.Dimensionless_Dimensionless))
            {
                uploadItemId = defaultItem;
            }
            return CostDatabase.GetItem(uploadItemId, QUnitID.Dimensionless_Dimensionless);
        }

        /// <summary>
        /// Whatever sets this replaces the tree that the schedule members read from and that the
        /// next Calculate walks.
        /// </summary>
        QCostValue IQCostEngine.RootCostValue
        {
            get { return _qcvalRoot; }
            set { _qcvalRoot = value; }
        }

        IDictionary<SummaryCostType, CostSummaryInfo> IQCostEngine.CapexCostSummary
        {
            get { return base.CapexCostSummary; }
        }
        #endregion QCost

        #region Decommission Cost
        /// <summary>
        /// defaultDecommEngine is created only by the decommissioning Calculate, so this property
        /// needs that Calculate to have run first.
        /// </summary>
        QCostValue IQDecommDefaultCostEngine.RootCostValue
        {
            get { return defaultDecommEngine.DecommCosts; }
            set { defaultDecommEngine.DecommCosts = value; }
        }

        IDictionary<SummaryCostType, CostSummaryInfo> IQDecommDefaultCostEngine.DecomCostSummary
        {
            get { return base.DecomCostSummary; }
        }

        /// <summary>
        /// Creates the default adapter and the Decommission engine on first use, then hands the
        /// adapter over and runs the engine's cost calculation.
        /// </summary>
        void IQDecommDefaultCostEngine.Calculate()
        {
            if (_DecommAdapter == null)
            {
                _DecommAdapter = new DecommissionDefaultAdapter();
            }

            if (defaultDecommEngine == null)
            {
                // Built once, using the component's Name at that time; later calls reuse this
                // instance.
                defaultDecommEngine = new Decommission(base.Name,
                                                       true, true, false, true, true, false, true);
            }

            // Reassigned on every call, so a DecommAdapter set after the first calculation still
            // reaches the engine.
            defaultDecommEngine.Adapter = _DecommAdapter;
            defaultDecommEngine.CostEngineCalculate();
        }

        #endregion Decommission Cost

        #region IScheduleComponent Members

        /// <summary>
        /// Project management is added first with StartDay 0: the schedule places and shifts each
        /// component by it. Each later activity can link only to activities already in the
        /// dictionary, so the order of the Add calls decides which predecessors are available.
        /// </summary>
        ScheduleActivitiesDictionary IScheduleComponent.ScheduleActivities()
        {
            ScheduleActivitiesDictionary schActivities = new ScheduleActivitiesDictionary();

            //Create 'Project management' activity
            ScheduleActivity projMan = new ScheduleActivity(this,
                                                            SchedulingActivityCode.ProjManage);

            //Assign default start date
            projMan.StartDay = 0;

            //Add activity and its outputs
            schActivities.Add(SchedulingActivityCode.ProjManage,
                              projMan);

            // Receives the dictionary as built so far, so Equipment can resolve only Project
            // management as its predecessor.
            ScheduleActivity delEqp =
                CreateNewActivity(SchedulingActivityCode.Equipment, schActivities);
            schActivities.Add(SchedulingActivityCode.Equipment, delEqp);

            ScheduleActivity delMat =
                CreateNewActivity(SchedulingActivityCode.Materials, schActivities);
            schActivities.Add(SchedulingActivityCode.Materials, delMat);

            ScheduleActivity fabricate =
                CreateNewActivity(SchedulingActivityCode.Fabrication, schActivities);
            schActivities.Add(SchedulingActivityCode.Fabrication, fabricate);

            ScheduleActivity install =
                CreateNewActivity(SchedulingActivityCode.Installation, schActivities);
            schActivities.Add(SchedulingActivityCode.Installation, install);

            ScheduleActivity design =
                CreateNewActivity(SchedulingActivityCode.Design, schActivities);
            schActivities.Add(SchedulingActivityCode.Design, design);

            // MobilizeToSite has no case in SchedulingGetDuration or SchedulingGetLag, so both of
            // them start from tblUDSchedule.Unknown.
            ScheduleActivity mobilizeToSite =
                CreateNewActivity(SchedulingActivityCode.MobilizeToSite, schActivities);
            schActivities.Add(SchedulingActivityCode.MobilizeToSite, mobilizeToSite);

            return schActivities;
        }

        /// <summary>
        /// Duration and predecessor link are both worked out from the activity code while the
        /// activity is created.
        /// </summary>
        private ScheduleActivity CreateNewActivity(SchedulingActivityCode activityCode,
                                                   ScheduleActivitiesDictionary activities)
        {
            var newActivity = new ScheduleActivity(this, activityCode)
            {
                Duration = SchedulingGetDuration(activityCode),
                LinkedToActivity = CreateNewScheduleActivityLink(activityCode, activities)
            };

            return newActivity;
        }

        private ScheduleActivityLink CreateNewScheduleActivityLink(SchedulingActivityCode activityCode,
                                                                   ScheduleActivitiesDictionary activities)
        {
            double Lag = SchedulingGetLag(activityCode);
            ScheduleActivityLinkType linkType = GetScheduleActivityLinkType(activityCode);
            // Resolved against the partly filled dictionary; GetScheduleActivityToLinkTo falls
            // back to Project management when its lookup throws.
            ScheduleActivity activityTo = GetScheduleActivityToLinkTo(activityCode, activities);

            //** If there was no match, then link to 'Project management' activity **//
            //Else, linked to above step activity

            var newSchActLink = new ScheduleActivityLink(activityTo, activityTo.ThisActivity, linkType, Lag);

            return newSchActLink;
        }

        /// <summary>
        /// Reads the IsStartActivity flag from the scheduling step table row for this activity. A
        /// true flag gives EndToStart, and a false flag gives StartToStart.
        /// </summary>
        private ScheduleActivityLinkType GetScheduleActivityLinkType(SchedulingActivityCode activityCode)
        {
            var linkTypeResult = ScheduleActivityLinkType.EndToStart;
            var activityCodeString = SchedulingActivityCodeDatabase.Match(activityCode);
            var isStartActivity = TechnicalGlobalDatabase.GetItemAsBooleanFromTable(DataItem.UserDefinedSchedule_SchedulingStepDataTable, activityCodeString, QCore.UserDefinedSchedule.Colum.Activity, QCore.UserDefinedSchedule.Colum.IsStartActivity);

            if (isStartActivity)
            {
                linkTypeResult = ScheduleActivityLinkType.EndToStart;
            }
            else
            {
                linkTypeResult = ScheduleActivityLinkType.StartToStart;
            }

            return linkTypeResult;
        }

        /// <summary>
        /// The predecessor named in the scheduling step table is used when it can be read and
        /// found. If anything in the try block throws, the activity links to Project management.
        /// </summary>
        private ScheduleActivity GetScheduleActivityToLinkTo(SchedulingActivityCode activityCode, ScheduleActivitiesDictionary activities)
        {
            // The initial ProjManage value is replaced inside the try block by the code matched
            // from the PreviousActivity column.
            var result = SchedulingActivityCode.ProjManage;
            var activityCodeString = SchedulingActivityCodeDatabase.Match(activityCode);

            try
            {
                result = SchedulingActivityCodeDatabase.Match(TechnicalGlobalDatabase.GetItemTextFromTable(DataItem.UserDefinedSchedule_SchedulingStepDataTable, activityCodeString, QCore.UserDefinedSchedule.Colum.Activity, QCore.UserDefinedSchedule.Colum.PreviousActivity));
                return activities.GetItem(result);
            }
            catch (Exception)
            {
                return activities.GetItem(SchedulingActivityCode.ProjManage);
            }
        }

        /// <summary>
        /// Maps an activity code to its duration row. Project management uses DesignDuration, the
        /// same row as Design, and any code without a case keeps Unknown.
        /// </summary>
        private double SchedulingGetDuration(SchedulingActivityCode activityCode)
        {
            var udSch = tblUDSchedule.Unknown;

            //switch on SchedulingActivityCode
            switch (activityCode)
            {
                //Deliver Equipment
                case SchedulingActivityCode.Equipment:
                    udSch = tblUDSchedule.EquipmentDuration;
                    break;

                //Deliver Matrials
                case SchedulingActivityCode.Materials:
                    udSch = tblUDSchedule.MaterialsDuration;
                    break;

                //Fabricate
                case SchedulingActivityCode.Fabrication:
                    udSch = tblUDSchedule.FabricationDuration;
                    break;

                //Install
                case SchedulingActivityCode.Installation:
                    udSch = tblUDSchedule.InstallationDuration;
                    break;

                //Design
                case SchedulingActivityCode.Design:
                    udSch = tblUDSchedule.DesignDuration;
                    break;

                //Project management
                case SchedulingActivityCode.ProjManage:
                    udSch = tblUDSchedule.DesignDuration;
                    break;

                //Default
                default:
                    break;
            }

            // A negative row value returns 0.0 without reading the table.
            if (udSch < 0)
            {
                return 0.0;
            }

            return SchedulingGetTime(udSch);
        }

        /// <summary>
        /// Same shape as SchedulingGetDuration, but with the lag rows; project management has its
        /// own ProjManLag row.
        /// </summary>
        private double SchedulingGetLag(SchedulingActivityCode activityCode)
        {
            var udSch = tblUDSchedule.Unknown;

            //switch on SchedulingActivityCode
            switch (activityCode)
            {
                //Deliver Equipment
                case SchedulingActivityCode.Equipment:
                    udSch = tblUDSchedule.DeliverEquipmentLag;
                    break;

                //Deliver Matrials
                case SchedulingActivityCode.Materials:
                    udSch = tblUDSchedule.DeliverMaterialsLag;
                    break;

                //Fabricate
                case SchedulingActivityCode.Fabrication:
                    udSch = tblUDSchedule.FabricationLag;
                    break;

                //Install
                case SchedulingActivityCode.Installation:
                    udSch = tblUDSchedule.InstallationLag;
                    break;

                //Design
                case SchedulingActivityCode.Design:
                    udSch = tblUDSchedule.DesignLag;
                    break;

                //Project management
                case SchedulingActivityCode.ProjManage:
                    udSch = tblUDSchedule.ProjManLag;
                    break;

                //Default
                default:
                    break;
            }

            if (udSch < 0)
            {
                return 0.0;
            }

            return SchedulingGetTime(udSch);
        }

        /// <summary>
        /// Returns the value for the given row of the user-defined schedule table, in days.
        /// </summary>
        private double SchedulingGetTime(tblUDSchedule dataItem)
        {
            var defaultResult = 0.0;
            // The row is addressed by the enum's integer value, and the value is requested in
            // days. 0.0 is passed as the default result.
            var result = TechnicalGlobalDatabase.GetItemFromTable(DataItem.UserDefinedSchedule_Table, defaultResult, (int)DataItem.UserDefinedSchedule_Table, QUnitID.Dimensionless_Dimensionless, (int)dataItem, QUnitID.Time_Days);
            // The conversion goes from days to days, so the number read above is returned in days.
            return CoreUnitDatabase.Convert(CoreUnitCategoryID.Time, QUnitID.Time_Days, QUnitID.Time_Days, result);
        }

        ComponentType IScheduleComponent.ComponentType()
        {
            return this.ComponentType;
        }

        string IScheduleComponent.ComponentName()
        {
            return Alias;
        }

        PhaseTypes IScheduleComponent.SchedulePhaseType()
        {
            return PhaseTypes.Main;
        }

        /// <summary>
        /// Returns the cost of the tree node that matches the activity. Equipment uses the literal
        /// node name "Equipment", and MobilizeToSite is charged the project management cost. Codes
        /// without a mapping, including ProjManage, return 0.0 without touching the tree.
        /// </summary>
        double IScheduleComponent.ActivityBareCost(SchedulingActivityCode activityCode)
        {
            double result = 0.0;
            string activityItemfromCostDB = "";
            switch (activityCode)
            {
                case SchedulingActivityCode.Materials:
                    activityItemfromCostDB = CostValue.Materials;
                    break;

                case SchedulingActivityCode.Fabrication:
                    activityItemfromCostDB = CostValue.Fabrication;
                    break;

                case SchedulingActivityCode.Installation:
                    activityItemfromCostDB = CostValue.Installation;
                    break;

                case SchedulingActivityCode.Design:
                    activityItemfromCostDB = CostValue.Design;
                    break;

                case SchedulingActivityCode.Equipment:
                    activityItemfromCostDB = "Equipment";
                    break;

                case SchedulingActivityCode.MobilizeToSite:
                    activityItemfromCostDB = CostValue.ProjectManagement;
                    break;

                default:
                    activityItemfromCostDB = "";
                    break;
            }

            // Only mapped codes query the tree; an empty name skips ExtractCost entirely.
            if (!(activityItemfromCostDB == ""))
            {
                result = ((IQCostEngine)this).RootCostValue.ExtractCost(activityItemfromCostDB);
            }
            return result;
        }

        /// <summary>
        /// Sum of the "InsCert" group and the "Contingency" node, taken by name from the last
        /// computed cost tree.
        /// </summary>
        double IScheduleComponent.UnassociatedCosts()
        {
            //Overheads are considered as part of unassociated costs
            double result = 0;
            double Insurance_Certification = ((IQCostEngine)this).RootCostValue.ExtractCost(CostValue.InsuranceAndCertification);
            double Contingency = ((IQCostEngine)this).RootCostValue.ExtractCost(CostValue.Contingency);
            result = Insurance_Certification + Contingency;
            return result;
        }

        double IScheduleComponent.ComponentCost()
        {
            // The root's total as it stands, cast to double; it is not recalculated here.
            return (double)((IQCostEngine)this).RootCostValue.CostValue;
        }

        string IScheduleComponent.ID()
        {
            return ID;
        }
        #endregion

        #region ILicensedComponent

        public LicenceType[] LicencesRequired
        {
            get
            {
                // A new single-entry array is returned on each read.
                return new[] { LicenceType.Questor };
            }
        }
        #endregion ILicensedComponent

        public QValueList Recalculate(QValue ValueToRecalculate)
        {
            // Recalculates by the value's name through the same manager that
            // IQTechnicalEngine.Calculate runs, and returns that manager's result list.
            return TechnicalCalculationManager.Calculate(ValueToRecalculate.Name);
        }
   }

    /// <summary>
    /// Description of IUserDefinedAdapter.
    /// </summary>
    public interface IUserDefinedAdapter : ICompAdapter
    {
        /// <summary>
        /// Abreviated currency name desired for output display on Reports
        /// User Defined Equipment Currency Abbreviation
        /// </summary>
        string CurrencyAbbreviation { get; }
        /// <summary>
        /// User Defined Equipment Currency
        /// </summary>
        string CurrencyName { get; }
        /// <summary>
        /// User Defined Equipment Currency Exchange
        /// </summary>
        double CurrencyExchangeRate { get; }
    }
}
