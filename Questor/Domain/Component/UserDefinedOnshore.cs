/*
 * Defines an onshore field-development component whose properties, OPEX sub-component, cost sheet
 * and schedule are all set up in code. Each constructor runs SetDefaults, which registers the
 * property definitions, binds the technical calculations to the adapter, adds an OPEX
 * sub-component to a new sub-project, and builds both the line-item name table and the QCost tree.
 * The cost engine fills an array of rates indexed by UserDefinedLineItems from the onshore cost
 * database, then walks the tree; percentage lines and hidden subtotal lines read costs of lines
 * already walked. The schedule methods read costs back out of that tree by line name.
 * Decommissioning costs are handed to a Decommission engine created on first calculation.
 */
using System;
using System.Collections.Generic;

using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component.Calculation;
using RalnoTo.Questor.Domain.Component.Licensing;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Core.Application;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.QuestorShared;



namespace RalnoTo.Questor.Domain.Component
{
    [OpexUnghostable()]
    public class UserDefinedOnshore
        : QFieldDevComponent, IQTechnicalEngine, IRecalculable, IQCostEngine, IContainerComponent, ILicensedComponent, IScheduleComponent, IQDecommDefaultCostEngine
    {
        #region Cost

        /// <summary>
        /// Cost values shown in the cost sheet report. 
        /// </summary>
        private static class CostValue
        {
            /// <summary>
            /// Each constant is the key of a line added to the QCost tree in ResetQCostValues, so
            /// ExtractCost can find it. The values follow the tree keys rather than the constant
            /// names: Construction maps to the "Installation" group, InsuranceAndCertification to
            /// "InsCert", and Contingency to the "ContingTot" group.
            /// </summary>
            public const string Equipment = "Equipment";
            public const string Materials = "Materials";
            public const string Construction = "Installation";
            public const string Prefabrication = "Prefabrication";
            public const string Design = "Design";
            public const string ProjectManagement = "ProjMan";
            public const string InsuranceAndCertification = "InsCert";
            public const string Contingency = "ContingTot";
        }

        #endregion

        /// <summary>
        /// Holds one entry per UserDefinedLineItems value (65 slots), indexed by the item's enum
        /// value. It is reallocated on every cost calculation, and any slot the calculation does
        /// not assign stays 0. Percent lines read their percentage from the same array.
        /// </summary>
        private double[] _lineitemUnitRate; //defines unit rates of lineitems
        /// <summary>
        /// Maps each UserDefinedLineItems index to the key of the matching tree line, and
        /// GetLineItemID searches it in reverse. A few entries differ from their enum names so that
        /// they match the tree keys: Material is "Materials", Construction is "Installation" and
        /// Conting is "Contingency".
        /// </summary>
        private string[] _lineItems;        //defines qvalue item names, idx reflects size of array elements
        /// <summary>
        /// Read lazily through the Adapter property by the delegate passed to
        /// InitTechnicalCalculations, so it may be assigned after construction.
        /// </summary>
        private IUserDefinedOnshoreAdapter _adapter; //udp adapter
        /// <summary>
        /// IQDecommDefaultCostEngine.Calculate fills this with a DecommissionDefaultAdapter when it
        /// is still null.
        /// </summary>
        private ICompDecommValuesAdapter _DecommAdapter;  // decomm adapter

        // defaultDecommEngine contains calculations that need to be done by both 
        // types of decommissioning scenarios 
        private Decommission defaultDecommEngine;

        /// <summary>
        /// These counts match the numbered lines created by the loops in ResetQCostValues: 25
        /// equipment, 6 material, 6 prefabrication and 12 construction lines.
        /// </summary>
        private const int LineItemCountEquipment = 25;
        private const int LineItemCountMaterial = 6;
        private const int LineItemCountPrefabrication = 6;
        private const int LineItemCountConstruction = 12;

        #region Property Names

        /// <summary>
        /// InitCapexPropertiesFromAttributes is passed this type in SetDefaults, so each constant
        /// here that carries a QValueDefinition attribute becomes a technical property. The methods
        /// marked with QValueCalculation and the matching name then compute these properties.
        /// </summary>
        public static class PropertyName
        {
            /// <summary>
            /// Defines whether OPEX should be included or not in the "TOTAL FIELD OPEX cost".
            /// </summary>
            [QValueDefinition("IncludeOpex", "Include OPEX", QValueType.Boolean)]
            public const string IncludeOpex = "IncludeOpex";

            /// <summary>
            /// Defines the original procurement strategy that was used.
            /// </summary>
            [QValueDefinition("OriginalProcurementStrategy", "OriginalProcurementStrategy", QValueType.Text)]
            public const string OriginalProcurementStrategy = "OriginalProcurementStrategy";

            /// <summary>
            /// Defines the original currency abbreviation that was used.
            /// </summary>
            [QValueDefinition("OriginalCurrencyAbbreviation", "OriginalCurrencyAbbreviation", QValueType.Text)]
            public const string OriginalCurrencyAbbreviation = "OriginalCurrencyAbbreviation";

            /// <summary>
            /// Defines the original currency exchange rate that was used.
            /// </summary>
            [QValueDefinition("OriginalCurrencyExchangeRate", "OriginalCurrencyExchangeRate", QValueType.Real)]
            public const string OriginalCurrencyExchangeRate = "OriginalCurrencyExchangeRate";

            /// <summary>
            /// Defines what version this element was added to a field.
            /// </summary>
            [QValueDefinition("CreatedInVersion", "Created in version", QValueType.Text)]
            public const string CreatedInVersion = "CreatedInVersion";
        }

        #endregion

        #region Questor interfaces

        /// <summary>
        /// Like the two-argument constructor, this delegates all setup to SetDefaults once the base
        /// is built. The ID used for the sub-project name is therefore whatever the base
        /// constructor assigned.
        /// </summary>
        public UserDefinedOnshore(string DisplayName)
            : base(DisplayName)
        {
            SetDefaults(DisplayName);
        }

        public UserDefinedOnshore(string DisplayName, string ID)
            : base(DisplayName, ID)
        {
            SetDefaults(DisplayName);
        }

        /// <summary>
        /// The steps must run in this order. The properties have to exist before calculations are
        /// bound to them, and SubProject has to exist before CreateConfiguration adds the OPEX
        /// sub-component to it. ResetQCostValues then creates both _lineItems and the cost tree,
        /// which the cost engine needs before it can calculate.
        /// </summary>
        private void SetDefaults(string DisplayName)
        {
            InitCapexPropertiesFromAttributes(typeof(PropertyName));

            // The delegate reads this.Adapter at call time rather than capturing the current
            // value. This is why an adapter assigned later is still used.
            base.InitTechnicalCalculations<IUserDefinedOnshoreAdapter>(
                new Func<IUserDefinedOnshoreAdapter>(delegate { return this.Adapter; }));

            // The sub-project name is the display name joined directly to the ID, followed by
            // "SubProject".
            SubProject = new QFieldDevSubProject(DisplayName + ID + "SubProject");
            ((IContainerComponent)this).CreateConfiguration();

            ResetQCostValues();
        }

        /// <summary>
        /// Setting this before decommissioning is calculated replaces the default adapter.
        /// IQDecommDefaultCostEngine.Calculate also passes the current value to the engine on every
        /// call.
        /// </summary>
        public ICompDecommValuesAdapter DecommAdapter
        {
            get
            {
                return _DecommAdapter;
            }
            set
            {
                _DecommAdapter = value;
            }
        }

        /// <summary>
        /// Gets the scrap steel weight for the structural part. Always 0 for this component.
        /// </summary>
        public double ScrapSteelWeightTe()
        {
            return 0;
        }

        #endregion

        #region Properties
        /// <summary>
        /// The technical calculations reach this property through the delegate bound in
        /// SetDefaults.
        /// </summary>
        public IUserDefinedOnshoreAdapter Adapter
        {
            get
            {
                return this._adapter;
            }
            set
            {
                this._adapter = value;
            }
        }

        /// <summary>
        /// Reads the IncludeOpex property value. CalculateIncludeOpex writes false to it whenever
        /// that calculation runs.
        /// </summary>
        public bool OxIncludeOpex
        {
            get { return ((IQTechnicalEngine)this).Properties[PropertyName.IncludeOpex].ToBoolean(); }
        }

        public bool OxIncludeInsuranceCost
        {
            // Each Ox property forwards to the OPEX sub-component, which CreateConfiguration adds
            // during construction. If that sub-component is missing from the sub-project, Opex
            // returns null and these properties fail.
            get { return Opex.InsuranceCost; }
        }

        public double OxPersonnelCost
        {
            get { return Opex.PersonnelCost; }
        }

        public double OxInspectionAndMaintainanceCost
        {
            get { return Opex.InspectionMaintenanceCost; }
        }

        public double OxConsumableCost
        {
            get { return Opex.ConsumableCost; }
        }

        public double OxLogisticsAndVehiclesCost
        {
            get { return Opex.LogisticVehicleCost; }
        }

        public double OxFieldProjectCost
        {
            get { return Opex.FieldProjectCost; }
        }

        public double OxLandArea_m2
        {
            get { return Opex.FieldProjectCostLandArea_m2; }
        }

        public double OxWellWorkoverCost
        {
            get { return Opex.WellWorkoverCost; }
        }

        public double OxWorkoverInterval
        {
            get { return Opex.WorkoverInterval; }
        }

        /// <summary>
        /// The as cast returns null when GetSubComponent finds no component or returns one of
        /// another type.
        /// </summary>
        public UserDefinedOnshoreOpex Opex
        {
            get { return GetSubComponent(SubComponentType.Opex) as UserDefinedOnshoreOpex; }
        }

        #endregion

        #region SubComponents

        /// <summary>
        /// The integer value 111 is stored in SubComponentSubType and is passed back as an int
        /// through IContainerComponent.CreateSubComponent, so the two must stay in step.
        /// </summary>
        public enum SubComponentType
        {
            Opex = 111,
        }

        /// <summary>
        /// Only Opex is handled. Any other value returns null without searching.
        /// </summary>
        public QFieldDevSubComponent GetSubComponent(SubComponentType subComponentType)
        {
            QFieldDevSubComponent component = null;

            if (subComponentType == SubComponentType.Opex)
            {
                // The search is by runtime type, so it finds a UserDefinedOnshoreOpex wherever it
                // sits in the sub-project's component list.
                component = subProject.FindComponentByType( typeof(UserDefinedOnshoreOpex) );
            }

            return component;
        }

        /// <summary>
        /// Builds the component without adding it to any sub-project; CreateConfiguration does
        /// that. Any type other than Opex returns null.
        /// </summary>
        private QFieldDevSubComponent CreateSubComponent(SubComponentType subComponentType, string name)
        {
            QFieldDevSubComponent component = null;

            if (subComponentType == SubComponentType.Opex)
            {
                // The OPEX adapter is given this component, which lets the sub-component reach its
                // owner's values.
                UserDefinedOnshoreOpexAdapter adapter = new UserDefinedOnshoreOpexAdapter(this);
                component = new UserDefinedOnshoreOpex(name, adapter) { SubComponentSubType = (int)SubComponentType.Opex };
            }

            return component;
        }
#endregion
        #region QCost

        /// <summary>
        /// The numbering is contiguous from 0 to 64. Each value is both an index into _lineItems
        /// and an index into _lineitemUnitRate, and TotalCost + 1 gives the array length of 65.
        /// Inserting a member shifts every later index, so the name table and the rate assignments
        /// must be updated with it.
        /// </summary>
        internal enum UserDefinedLineItems
        {
            Equipment01  = 0,
            Equipment02  = 1,
            Equipment03  = 2,
            Equipment04  = 3,
            Equipment05  = 4,
            Equipment06  = 5,
            Equipment07  = 6,
            Equipment08  = 7,
            Equipment09  = 8,
            Equipment10  = 9,
            Equipment11  = 10,
            Equipment12  = 11,
            Equipment13  = 12,
            Equipment14  = 13,
            Equipment15  = 14,
            Equipment16  = 15,
            Equipment17  = 16,
            Equipment18  = 17,
            Equipment19  = 18,
            Equipment20  = 19,
            Equipment21  = 20,
            Equipment22  = 21,
            Equipment23  = 22,
            Equipment24  = 23,
            Equipment25  = 24,
            SubTotalEquipment       = 25,
            FreightEquipment        = 26,
            Equipment = 27,    ///< Total equipment
            Material01  = 28,
            Material02  = 29,
            Material03  = 30,
            Material04  = 31,
            Material05  = 32,
            Material06  = 33,
            SubTotalMaterial        = 34,   ///< Sum of material cost
            FreightMaterial         = 35,   ///< Freight as a % of the total material cost
            Material = 36,    ///< Total material
            PreFabrication01 = 37,
            PreFabrication02 = 38,
            PreFabrication03 = 39,
            PreFabrication04 = 40,
            PreFabrication05 = 41,
            PreFabrication06 = 42,
            PreFabrication   = 43, ///< Total prefabrication
            Construction01 = 44,
            Construction02 = 45,
            Construction03 = 46,
            Construction04 = 47,
            Construction05 = 48,
            Construction06 = 49,
            Construction07 = 50,
            Construction08 = 51,
            Construction09 = 52,
            Construction10 = 53,
            Construction11 = 54,
            Construction12 = 55,
            Construction    = 56,   ///< Total construction
            Design = 57,
            ProjMan = 58,
            SubTotalMinusContingCert = 59,  ///< Sum of equipment and costs of material, prefabrication, construction, design and prog.mgmt.
            Cert        = 60,   ///< Certification as a % of SubTotalMinusContingCert.
            Insurance   = 61,   ///< Insurance as a % of SubTotalMinusContingCert.
            SubTotalMinusConting = 62, ///< SubTotalMinusContingCert + SubTotalInsCert
            Conting = 63,   ///< Contingency as a % of SubTotalMinusConting
            TotalCost = 64, ///< Total cost
        };
    
        /// <summary>
        /// Resets the _lineItems string list to match the QCost line grouping setup
        /// </summary>
        private void ResetQCostValues()
        {
            //create line items header

            _lineItems = new string[(int)UserDefinedLineItems.TotalCost + 1];
            // The strings must equal the keys passed to AddLineItem below, because CostLineItem
            // finds a rate by matching a tree line's name against this table.
            _lineItems[(int)UserDefinedLineItems.Equipment01] = "Equipment01";
            _lineItems[(int)UserDefinedLineItems.Equipment02] = "Equipment02";
            _lineItems[(int)UserDefinedLineItems.Equipment03] = "Equipment03";
            _lineItems[(int)UserDefinedLineItems.Equipment04] = "Equipment04";
            _lineItems[(int)UserDefinedLineItems.Equipment05] = "Equipment05";
            _lineItems[(int)UserDefinedLineItems.Equipment06] = "Equipment06";
            _lineItems[(int)UserDefinedLineItems.Equipment07] = "Equipment07";
            _lineItems[(int)UserDefinedLineItems.Equipment08] = "Equipment08";
            _lineItems[(int)UserDefinedLineItems.Equipment09] = "Equipment09";
            _lineItems[(int)UserDefinedLineItems.Equipment10] = "Equipment10";
            _lineItems[(int)UserDefinedLineItems.Equipment11] = "Equipment11";
            _lineItems[(int)UserDefinedLineItems.Equipment12] = "Equipment12";
            _lineItems[(int)UserDefinedLineItems.Equipment13] = "Equipment13";
            _lineItems[(int)UserDefinedLineItems.Equipment14] = "Equipment14";
            _lineItems[(int)UserDefinedLineItems.Equipment15] = "Equipment15";
            _lineItems[(int)UserDefinedLineItems.Equipment16] = "Equipment16";
            _lineItems[(int)UserDefinedLineItems.Equipment17] = "Equipment17";
            _lineItems[(int)UserDefinedLineItems.Equipment18] = "Equipment18";
            _lineItems[(int)UserDefinedLineItems.Equipment19] = "Equipment19";
            _lineItems[(int)UserDefinedLineItems.Equipment20] = "Equipment20";
            _lineItems[(int)UserDefinedLineItems.Equipment21] = "Equipment21";
            _lineItems[(int)UserDefinedLineItems.Equipment22] = "Equipment22";
            _lineItems[(int)UserDefinedLineItems.Equipment23] = "Equipment23";
            _lineItems[(int)UserDefinedLineItems.Equipment24] = "Equipment24";
            _lineItems[(int)UserDefinedLineItems.Equipment25] = "Equipment25";
            _lineItems[(int)UserDefinedLineItems.SubTotalEquipment] = "SubTotalEquipment";
            _lineItems[(int)UserDefinedLineItems.FreightEquipment] = "FreightEquipment";
            _lineItems[(int)UserDefinedLineItems.Equipment] = "Equipment";

            _lineItems[(int)UserDefinedLineItems.Material01] = "Material01";
            _lineItems[(int)UserDefinedLineItems.Material02] = "Material02";
            _lineItems[(int)UserDefinedLineItems.Material03] = "Material03";
            _lineItems[(int)UserDefinedLineItems.Material04] = "Material04";
            _lineItems[(int)UserDefinedLineItems.Material05] = "Material05";
            _lineItems[(int)UserDefinedLineItems.Material06] = "Material06";
            _lineItems[(int)UserDefinedLineItems.SubTotalMaterial] = "SubTotalMaterial";
            _lineItems[(int)UserDefinedLineItems.FreightMaterial] = "FreightMaterial";
            // The total material slot uses "Materials", the key of the Materials group in the
            // tree.
            _lineItems[(int)UserDefinedLineItems.Material] = "Materials";

            _lineItems[(int)UserDefinedLineItems.PreFabrication01] = "Prefabrication01";
            _lineItems[(int)UserDefinedLineItems.PreFabrication02] = "Prefabrication02";
            _lineItems[(int)UserDefinedLineItems.PreFabrication03] = "Prefabrication03";
            _lineItems[(int)UserDefinedLineItems.PreFabrication04] = "Prefabrication04";
            _lineItems[(int)UserDefinedLineItems.PreFabrication05] = "Prefabrication05";
            _lineItems[(int)UserDefinedLineItems.PreFabrication06] = "Prefabrication06";
            _lineItems[(int)UserDefinedLineItems.PreFabrication] = "Prefabrication";

            _lineItems[(int)UserDefinedLineItems.Construction01] = "Construction01";
            _lineItems[(int)UserDefinedLineItems.Construction02] = "Construction02";
            _lineItems[(int)UserDefinedLineItems.Construction03] = "Construction03";
            _lineItems[(int)UserDefinedLineItems.Construction04] = "Construction04";
            _lineItems[(int)UserDefinedLineItems.Construction05] = "Construction05";
            _lineItems[(int)UserDefinedLineItems.Construction06] = "Construction06";
            _lineItems[(int)UserDefinedLineItems.Construction07] = "Construction07";
            _lineItems[(int)UserDefinedLineItems.Construction08] = "Construction08";
            _lineItems[(int)UserDefinedLineItems.Construction09] = "Construction09";
            _lineItems[(int)UserDefinedLineItems.Construction10] = "Construction10";
            _lineItems[(int)UserDefinedLineItems.Construction11] = "Construction11";
            _lineItems[(int)UserDefinedLineItems.Construction12] = "Construction12";
            // The construction total uses "Installation", which is the group's key in the tree
            // (its label is "Construction").
            _lineItems[(int)UserDefinedLineItems.Construction] = "Installation";

            _lineItems[(int)UserDefinedLineItems.Design] = "Design";
            _lineItems[(int)UserDefinedLineItems.ProjMan] = "ProjMan";
            _lineItems[(int)UserDefinedLineItems.SubTotalMinusContingCert] = "SubTotalMinusContingCert";
            _lineItems[(int)UserDefinedLineItems.Cert] = "Cert";
            _lineItems[(int)UserDefinedLineItems.Insurance] = "Insurance";
            _lineItems[(int)UserDefinedLineItems.SubTotalMinusConting] = "SubTotalMinusConting";
            // The Conting slot is named after the "Contingency" percent line, not the "ContingTot"
            // group, so the contingency rate goes to the percent line.
            _lineItems[(int)UserDefinedLineItems.Conting] = "Contingency";
            _lineItems[(int)UserDefinedLineItems.TotalCost] = "TotalCost";

            // Replaces any existing tree with a fresh one on every call, so earlier cost values
            // are dropped.
            _qcvalRoot = new QCostValue();
            _qcvalRoot.Init("TotalCost", "TOTAL COST", QCostValue.QCostValueType.GroupTotal);


            //1
            QCostValue qcval = _qcvalRoot.AddLineItem("Equipment", "Equipment", QCostValue.QCostValueType.GroupTotal);
            // The 25 numbered equipment lines sit under this subtotal group rather than directly
            // under Equipment, so the freight line below can take its percentage from the subtotal
            // alone.
            QCostValue qcvalL1 = qcval.AddLineItem("SubTotalEquipment", "Sub Total", QCostValue.QCostValueType.GroupTotal);
            // Indented QCostValue lines in the Equipment section
            for (int i = 1; i < 26; i++)
            {
                // The "00" format pads the number to two digits ("Equipment01" to "Equipment25"),
                // matching the names in _lineItems; the loop bound 26 yields exactly 25 lines.
                qcvalL1.AddLineItem("Equipment" + i.ToString("00"), "Equipment " + i.ToString("00"),
                    QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.Dimensionless);
            }
            // FreightEquipment is a sibling of SubTotalEquipment under the Equipment group. Its
            // percentage base is therefore found in the parent when CostLineItem looks it up.
            qcvalL1 = qcval.AddLineItem("FreightEquipment", "Freight", QCostValue.QCostValueType.Percent); ///< Freight line as a % of Equipment SubTotal
            qcvalL1.PercentageOf = "SubTotalEquipment";

            
            //2
            qcval = _qcvalRoot.AddLineItem("Materials", "Materials", QCostValue.QCostValueType.GroupTotal);
            // Starts the Materials section on a new page of the cost sheet report.
            qcval.PageBreak = true;
            qcvalL1 = qcval.AddLineItem("SubTotalMaterial", "Sub Total", QCostValue.QCostValueType.GroupTotal);
            // Indented QCostValue lines in the Materials section
            for (int i = 1; i < 7; i++)
            {
                qcvalL1.AddLineItem("Material" + i.ToString("00"), "Material " + i.ToString("00"),
                    QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.Dimensionless);
            }
            qcvalL1 = qcval.AddLineItem("FreightMaterial", "Freight", QCostValue.QCostValueType.Percent);///< Freight line as a % of SubTotalMaterial
            qcvalL1.PercentageOf = "SubTotalMaterial";


            //3
            qcval = _qcvalRoot.AddLineItem("Prefabrication", "Prefabrication", QCostValue.QCostValueType.GroupTotal);
            // Indented QCostValue lines in the Prefabrication section
            for (int i = 1; i < 7; i++)
            {
                // These lines sit directly under the Prefabrication group with no subtotal or
                // freight line; the loop creates 6 of them.
                qcval.AddLineItem("Prefabrication" + i.ToString("00"), "Prefabrication " + i.ToString("00"),
                    QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.Dimensionless);
            }
            // No sub-total for Prefab as there's no vendor quote 

            //4
            qcval = _qcvalRoot.AddLineItem("Installation", "Construction", QCostValue.QCostValueType.GroupTotal);
            // The loop bound 13 creates Construction01 to Construction12, matching the 12
            // construction slots in UserDefinedLineItems.
            for (int i = 1; i < 13; i++)
            {
                qcval.AddLineItem("Construction" + i.ToString("00"), "Construction " + i.ToString("00"),
                    QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.Dimensionless);
            }
            // No sub-total for Construction as there's no vendor quote

            //5
            qcval = _qcvalRoot.AddLineItem("DesignProjMan", "Design & Project management", QCostValue.QCostValueType.GroupTotal);

            // Both lines read their unit rate from the man-hour rates set in
            // IQCostEngine.Calculate.
            qcval.AddLineItem("Design", "Design", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.Dimensionless);
            qcval.AddLineItem("ProjMan", "Project management", QCostValue.QCostValueType.UnitRateQuantity, QUnitCategoryID.Dimensionless);

            //6
            qcval = _qcvalRoot.AddLineItem("SubTotalMinusContingCert", "", QCostValue.QCostValueType.CostOnlyInvisible);

            //7
            qcval = _qcvalRoot.AddLineItem("InsCert", "Insurance & Certification", QCostValue.QCostValueType.GroupTotal);
            // Certification and insurance take their percentage base from the hidden subtotal just
            // added to the root. That subtotal must therefore come before this group in the tree.
            qcvalL1 = qcval.AddLineItem("Cert", "Certification", QCostValue.QCostValueType.Percent); ///< Certification as a % of SubTotalMinusContingCert.
            qcvalL1.PercentageOf = "SubTotalMinusContingCert";

            qcvalL1 = qcval.AddLineItem("Insurance", "Insurance", QCostValue.QCostValueType.Percent);///< Insurance as a % of SubTotalMinusContingCert.
            qcvalL1.PercentageOf = "SubTotalMinusContingCert";

            //8
            qcval = _qcvalRoot.AddLineItem("SubTotalMinusConting", "", QCostValue.QCostValueType.CostOnlyInvisible);

            //9
            qcval = _qcvalRoot.AddLineItem("ContingTot", "Contingency", QCostValue.QCostValueType.GroupTotal);
            // The base SubTotalMinusConting already includes insurance and certification, so
            // contingency is charged on top of them.
            qcvalL1 = qcval.AddLineItem("Contingency", "Contingency", QCostValue.QCostValueType.Percent);
            qcvalL1.PercentageOf = "SubTotalMinusConting";

        }

        #endregion

        
        #region Public Interface and Properties

        /// <summary>
        /// Always returns false for this component.
        /// </summary>
        public override bool CheckSpecialCases()
        {
            return false;
        }

        /// <summary>
        /// Fixed as onshore for every instance.
        /// </summary>
        public override ComponentLocationType ComponentLocation
        {
            get { return ComponentLocationType.LocationTypeOnshore; }
        }

        /// <summary>
        /// Direction is not checked. Onshore pipelines, component links and the other end of an
        /// onshore pipeline link (QFieldDevProject.IsPipelineOnshoreLink) are accepted.
        /// </summary>
        protected override bool ValidateLink(QFieldDevComponent component, LinkDirection direction)
        {
            // Onshore pipes and component links are accepted whatever the direction. Any other
            // type is passed to QFieldDevProject.IsPipelineOnshoreLink together with this
            // component's own type.
            var validLink = false;
            switch (component.ComponentType)
            {
                case ComponentType.ONSHOREPIPE:
                    validLink = true;
                    break;
                case ComponentType.ComponentLink:
                    validLink = true;
                    break;
                default:
                    validLink = QFieldDevProject.IsPipelineOnshoreLink(ComponentType, component.ComponentType);
                    break;
            }
            return validLink;
        }

        #endregion

        #region Interface Implementation: IQTechnicalEngine

        /// <summary>
        /// The specific type is reset before the technical calculations run. The OPEX sub-project
        /// is calculated only after this component's own properties are done, so it sees values
        /// that are already current.
        /// </summary>
        void IQTechnicalEngine.Calculate()
        {
            SpecificType = SpecificType.NotApplicable;

            base.TechnicalCalculationManager.Calculate();

            SubProject.CalculateAll();
        }

        /// <summary>
        /// Reads and writes _qPropTE, the property set filled in SetDefaults through
        /// InitCapexPropertiesFromAttributes.
        /// </summary>
        QProperties IQTechnicalEngine.Properties
        {
            get { return _qPropTE; }
            set { _qPropTE = value; }
        }

        #region Calculations

        /// <summary>
        /// Unlike the Original* calculations below, this one has no IsNull guard. Each time it runs
        /// it writes false, whatever value was there before.
        /// </summary>
        [QValueCalculation(UserDefinedOnshore.PropertyName.IncludeOpex)]
        private void CalculateIncludeOpex(IQValueCalculationArgs<IUserDefinedOnshoreAdapter> args)
        {
            args.Result.Parse(false);
        }

        /// <summary>
        /// Fills the value only while it is null, so the cost-sheet name from the first calculation
        /// is kept. UnlockComponentTechnical resets it to null so the current database name is
        /// taken on the next run.
        /// </summary>
        [QValueCalculation(UserDefinedOnshore.PropertyName.OriginalProcurementStrategy, QValueCalculationDatabase.CostOnshore)]
        private void CalculateOriginalProcurementStrategy(IQValueCalculationArgs<IUserDefinedOnshoreAdapter> args)
        {
            if (args.Result.IsNull)
            {
                DBReader db = args.Databases[QValueCalculationDatabase.CostOnshore];
                args.Result.Parse(db.CSInfo.Name);
            }
        }

        [QValueCalculation(UserDefinedOnshore.PropertyName.OriginalCurrencyAbbreviation, QValueCalculationDatabase.CostOnshore)]
        private void CalculateOriginalCurrencyAbbreviation(IQValueCalculationArgs<IUserDefinedOnshoreAdapter> args)
        {
            if (args.Result.IsNull)
            {
                DBReader db = args.Databases[QValueCalculationDatabase.CostOnshore];
                args.Result.Parse(db.CSInfo.CurrencySymbol);
            }
        }

        /// <summary>
        /// Stored as a dimensionless factor and, like the two properties above, captured only once
        /// while the value is null.
        /// </summary>
        [QValueCalculation(UserDefinedOnshore.PropertyName.OriginalCurrencyExchangeRate, QValueCalculationDatabase.CostOnshore)]
        private void CalculateOriginalCurrencyExchangeRate(IQValueCalculationArgs<IUserDefinedOnshoreAdapter> args)
        {
            if (args.Result.IsNull)
            {
                DBReader db = args.Databases[QValueCalculationDatabase.CostOnshore];
                args.Result.Parse(db.CSInfo.CurrencyConversionFactor, QUnitID.Dimensionless_Dimensionless);
            }
        }

        /// <summary>
        /// Stamps the running application's version text the first time the property is calculated
        /// and leaves it unchanged afterwards.
        /// </summary>
        [QValueCalculation(UserDefinedOnshore.PropertyName.CreatedInVersion)]
        private void CalculateCreatedInVersion(IQValueCalculationArgs<IUserDefinedOnshoreAdapter> args)
        {
            if (args.Result.IsNull)
            {
                string createdInVersion = ApplicationInfo.VersionText;
                args.Result.Parse(createdInVersion);
            }
        }     
        #endregion

        #endregion

        #region Interface Implementation: IQCostEngine
        
        /// <summary>
        /// Does a linear search of _lineItems. For example, "Material03" returns 30. A name that is
        /// not in the table returns 0, the same index as Equipment01. This is what group keys such
        /// as "DesignProjMan" or "InsCert" get, and their cases never read the rate.
        /// </summary>
        private int GetLineItemID(string name)
        {
            // The bound stops before index 64, so "TotalCost" is never matched and also resolves
            // to 0.
            for (int i = 0; i < (int)UserDefinedLineItems.TotalCost; i++)
            {
                if (_lineItems[i] == name)
                {
                    return i;
                }
            }

            return 0;
        }

        /// <summary>
        /// Computes one tree line, recursing into groups. The parent is passed so that percent
        /// lines and hidden subtotals can reach their siblings. Lines are handled in the order
        /// LineItems.Values returns them, and later percent and subtotal lines rely on earlier
        /// siblings already having costs.
        /// </summary>
        private void CostLineItem(QCostValue qcvalChild, ref QCostValue qcvalParent)
        {
            string strName = qcvalChild.Name;
            int iLineItemId = GetLineItemID(strName);
            QCostValue last;

            switch (qcvalChild.Type)
            {
                // The group itself is passed as the parent for its children. A freight line under
                // Equipment therefore sees the Equipment group as its parent.
                case QCostValue.QCostValueType.GroupTotal:
                    foreach (QCostValue tmp in qcvalChild.LineItems.Values)
                    {
                        CostLineItem(tmp, ref qcvalChild);
                    }

                    break;

                // The rate comes from the slot whose name matches this line; the numbered
                // equipment, material, prefabrication and construction slots are never assigned in
                // Calculate and stay 0.
                case QCostValue.QCostValueType.UnitRateQuantity:
                    qcvalChild.Quantity = 0;
                    qcvalChild.UnitRate = _lineitemUnitRate[iLineItemId];

                    qcvalChild.CostValue = Maths.Round(qcvalChild.Quantity * qcvalChild.UnitRate, -3);
                    break;

                // The percentage is read from the rate array at this line's index, for example the
                // Cert slot for the "Cert" line.
                case QCostValue.QCostValueType.Percent:
                    qcvalChild.Percentage = _lineitemUnitRate[iLineItemId];
                    last = null;

                    // The base line is looked up among the root's lines first, which covers
                    // SubTotalMinusContingCert and SubTotalMinusConting. If the root gives null,
                    // the lookup falls back to the parent, which covers SubTotalEquipment and
                    // SubTotalMaterial inside their groups.
                    last = (QCostValue)_qcvalRoot.LineItems[qcvalChild.PercentageOf.ToString()];

                    if (last == null)
                    {
                        last = (QCostValue)qcvalParent.LineItems[qcvalChild.PercentageOf.ToString()];
                    }

                    // For example, a Percentage of 5 on a base of 200000 gives 0.05 × 200000 =
                    // 10000, which Maths.Round then rounds with precision argument -3. The base
                    // line must already hold its cost, or the percentage is taken of a stale
                    // value.
                    qcvalChild.CostValue = Maths.Round((qcvalChild.Percentage / 100) * (double)last.CostValue, -3);

                    break;

                // Uses the stored rate directly as the cost.
                case QCostValue.QCostValueType.CostOnly:
                    qcvalChild.CostValue = _lineitemUnitRate[iLineItemId];
                    break;

                case QCostValue.QCostValueType.CostOnlyInvisible:
                    //This is to set the cost value to addup (sum of all the line items up to this one)
                    qcvalChild.CostValue = qcvalParent.SubOrdinateCostsUpTo(qcvalChild.Name);
                    break;

                default:
                    break;
            }
        }
        #endregion

        #region Interface Implementation: IQCostEngine

        /// <summary>
        /// Every run allocates a fresh rate array and fills only the freight, design,
        /// project-management, certification, insurance and contingency slots from the onshore cost
        /// database. It then walks the tree built by ResetQCostValues; without that tree,
        /// _qcvalRoot is null.
        /// </summary>
        void IQCostEngine.Calculate()
        {
            // 64 + 1 = 65 slots, one for each UserDefinedLineItems value.
            int iLineitemCount = (int)UserDefinedLineItems.TotalCost + 1;
            _lineitemUnitRate = new double[iLineitemCount];

            // Calculation sequence is given by the cost lines, which are already in
            // a sequential order.

            // Currency of Region.
            DataItem tblCurrency = DataItem.Currency;
            // The region is read from the adapter, so an adapter must be assigned before this
            // runs.
            string region = Adapter.Region;
            // The region decides which item feeds the equipment freight percentage. The drilling
            // currency is used when the equipment cost centre is procured in this region; otherwise
            // the general currency is used.
            if (IsCostCentreProcuredInRegion(region, CostCentresOnshore.CostCentreOnshoreEquipment))
            {
                tblCurrency = DataItem.DrillingCurrency;
            }

            // Whichever item was chosen becomes the FreightEquipment percentage, which
            // CostLineItem applies to SubTotalEquipment.
            double currMultiplier = CostOnshoreDatabase.GetItem(tblCurrency, QUnitID.Dimensionless_Dimensionless);
            _lineitemUnitRate[(int)UserDefinedLineItems.FreightEquipment] = currMultiplier;

            //currency for freight in materials
            DataItem tblCurrencyMat = DataItem.CurrencyForMaterialFreight;
            // In the same way, the material freight percentage switches to the structural topsides
            // multiplier when the materials cost centre is procured in the region.
            if (IsCostCentreProcuredInRegion(region, CostCentresOnshore.CostCentreOnshoreMaterials))
            {
                tblCurrencyMat = DataItem.StructTopsidesCurrencyMultiplier;
            }

            // The value is stored as the FreightMaterial percentage of SubTotalMaterial.
            double currMultiplierMat = CostOnshoreDatabase.GetItem(tblCurrencyMat);
            _lineitemUnitRate[(int)UserDefinedLineItems.FreightMaterial] = currMultiplierMat;

            //design and project management rates
            _lineitemUnitRate[(int)UserDefinedLineItems.Design] =
                CostOnshoreDatabase.GetItem(DataItem.ManHrRateDesign, QUnitID.Man_time_Man_hours);
            // Design and project management are fetched in man-hour units and stored as the unit
            // rates of the Design and ProjMan lines.
            _lineitemUnitRate[(int)UserDefinedLineItems.ProjMan] =
                CostOnshoreDatabase.GetItem(DataItem.ManHrRateProjMgmt, QUnitID.Man_time_Man_hours);

            //certification
            double certPerc = CostOnshoreDatabase.GetItem(DataItem.Cert);
            // Certification and insurance are stored as percentages, which CostLineItem applies to
            // SubTotalMinusContingCert.
            _lineitemUnitRate[(int)UserDefinedLineItems.Cert] = certPerc;

            //insurance
            double insurPerc = CostOnshoreDatabase.GetItem(DataItem.Insurance);
            _lineitemUnitRate[(int)UserDefinedLineItems.Insurance] = insurPerc;

            //Project Contingency
            double contPerc = ProjectContingency().Calculate(CostOnshoreDatabase, DataItem.Percent);
            // The contingency percentage goes to the Conting slot, which _lineItems names
            // "Contingency" so that it reaches the percent line under ContingTot.
            _lineitemUnitRate[(int)UserDefinedLineItems.Conting] = contPerc;
            
            

            // process the whole of the QCost tree
            foreach (QCostValue qcvalChild in _qcvalRoot.LineItems.Values)
            {
                // The root is passed by reference as the parent of each top-level line. Hidden
                // subtotals and root-level percentage bases are resolved against the root.
                CostLineItem(qcvalChild, ref _qcvalRoot);
            }
        }


        /// <summary>
        /// Setting this replaces the tree that Calculate walks and that the schedule methods read.
        /// </summary>
        QCostValue IQCostEngine.RootCostValue
        {
            get { return _qcvalRoot; }
            set { _qcvalRoot = value; }
        }
        #endregion

        #region Interface Implementation: IQDecommDefaultCostEngine

        /// <summary>
        /// defaultDecommEngine is created only in Calculate below, so this accessor needs Calculate
        /// to have run first.
        /// </summary>
        QCostValue IQDecommDefaultCostEngine.RootCostValue
        {
            get { return defaultDecommEngine.DecommCosts; }
            set { defaultDecommEngine.DecommCosts = value; }
        }

        /// <summary>
        /// The adapter and engine are created lazily and kept for later calls. The adapter is
        /// handed to the engine again on each call, so a DecommAdapter assigned between calls takes
        /// effect.
        /// </summary>
        void IQDecommDefaultCostEngine.Calculate()
        {
            if (_DecommAdapter == null)
            {
                _DecommAdapter = new DecommissionDefaultAdapter();
            }
            if (defaultDecommEngine == null)
            {
                defaultDecommEngine = new Decommission(Name, true, true, true, false, false, true, false);
            }
            defaultDecommEngine.Adapter = _DecommAdapter;
            defaultDecommEngine.CostEngineCalculate();
        }


        #endregion

        #region Interface Implementation: ILicensedComponent
                
        /// <summary>
        /// These are the licences required to use this component.
        /// </summary>
        public LicenceType[] LicencesRequired
        {
            get
            {
                // A new array is returned on each read, so callers cannot change the stored
                // requirement.
                return new LicenceType[] { LicenceType.Onshore };
            }
        }

        #endregion

        #region IContainerComponent Members

        /// <summary>
        /// This component does not handle sub-project calculation notifications, and calling this
        /// throws.
        /// </summary>
        void IContainerComponent.SubProjectCalculatedHandler(QFieldDevComponent[] subComponents)
        {
            throw new NotSupportedException();
        }

        QFieldDevSubComponent IContainerComponent.CreateSubComponent(int subComponentType, string name)
        {
            // The integer is cast straight back to SubComponentType. Only 111 (Opex) produces a
            // component, and any other value returns null.
            return this.CreateSubComponent((SubComponentType)subComponentType, name);
        }

        /// <summary>
        /// No sub-component proxies are removed.
        /// </summary>
        void IContainerComponent.RemoveInvalidSubComponentProxies()
        {
        }

        /// <summary>
        /// SetDefaults calls this during construction. Calling it again would add a second OPEX
        /// component, and GetSubComponent returns whichever one the type search finds.
        /// </summary>
        void IContainerComponent.CreateConfiguration()
        {
            QFieldDevSubComponent opexComponent = CreateSubComponent(SubComponentType.Opex, "OPEX values");

            SubProject.AddComponent(opexComponent);
        }

        #endregion

        #region IScheduleComponent Members

        /// <summary>
        /// Project management at day 0, which the schedule spans over the other activities as it
        /// does for every component, then ReadyForOperation, the anchor, starting with it. Each new
        /// activity can link only to activities already in the dictionary, so ReadyForOperation goes
        /// in before the others and the order below matters.
        /// </summary>
        ScheduleActivitiesDictionary IScheduleComponent.ScheduleActivities()
        {
            ScheduleActivitiesDictionary activities = new ScheduleActivitiesDictionary();

            // Project management starts at day 0 and gets no duration or link here.
            ScheduleActivity projManage = new ScheduleActivity(this, SchedulingActivityCode.ProjManage);
            projManage.StartDay = 0;
            activities.Add(SchedulingActivityCode.ProjManage, projManage);

            ScheduleActivity activity = new ScheduleActivity(this, SchedulingActivityCode.ReadyForOperation);
            activity.StartDay = 0;
            // ReadyForOperation starts at the same time as project management, with zero lag.
            activity.LinkedToActivity = new ScheduleActivityLink(projManage, projManage.ThisActivity, ScheduleActivityLinkType.StartToStart, 0);
            activities.Add(SchedulingActivityCode.ReadyForOperation, activity);

            // Design
            ScheduleActivity design = CreateNewActivity(SchedulingActivityCode.Design, activities);
            // Design is added before Equipment, Prefabrication and Installation, so any of them
            // whose table row names Design as its predecessor can find it in the dictionary.
            activities.Add(SchedulingActivityCode.Design, design);

            // EquipmentManufacture / Procurement
            ScheduleActivity equipManufacture = CreateNewActivity(SchedulingActivityCode.Equipment, activities);
            activities.Add(SchedulingActivityCode.Equipment, equipManufacture);

            // Prefabrication
            ScheduleActivity prefab = CreateNewActivity(SchedulingActivityCode.Prefabrication, activities);
            activities.Add(SchedulingActivityCode.Prefabrication, prefab);

            // Installation
            ScheduleActivity installation = CreateNewActivity(SchedulingActivityCode.Installation, activities);
            // Installation is added last. Any activity whose table row points to it must come
            // after it, otherwise the lookup falls back to ReadyForOperation.
            activities.Add(SchedulingActivityCode.Installation, installation);


            return activities;
        }

        /// <summary>
        /// The duration and the link are looked up separately. Codes with no schedule item get
        /// duration 0, and a failed link lookup ties the activity to ReadyForOperation.
        /// </summary>
        private ScheduleActivity CreateNewActivity(SchedulingActivityCode activityCode, ScheduleActivitiesDictionary activities)
        {
            return new ScheduleActivity(this, activityCode)
                {
                    Duration = this.SchedulingGetDuration(activityCode),
                    LinkedToActivity = this.CreateNewScheduleActivityLink(activityCode, activities)
                };
        }

        /// <summary>
        /// The lag, the link type and the predecessor each come from their own lookup. The
        /// predecessor's own activity code is what gets recorded in the link.
        /// </summary>
        private ScheduleActivityLink CreateNewScheduleActivityLink(SchedulingActivityCode activityCode, ScheduleActivitiesDictionary activities)
        {
            double lag = this.SchedulingGetLag(activityCode);
            ScheduleActivityLinkType linkType = this.GetScheduleActivityLinkType(activityCode);
            ScheduleActivity linkToET = GetScheduleActivityToLinkTo(activityCode, activities);
            return new ScheduleActivityLink(linkToET, linkToET.ThisActivity, linkType, lag);
        }

        /// <summary>
        /// Columns of the schedule activity link table (DataItem.SchduleActivityLinkTable): the
        /// activity code, its finish/start flag and the activity it links from.
        /// </summary>
        private enum ScheduleLinkColumn
        {
            ActivityCodes,
            ActivityLink_FinishStart,
            ActivityLink_FromTo
        }

        /// <summary>
        /// The table's finish/start flag is read as a boolean for this activity's row: true gives
        /// EndToEnd and false gives EndToStart. The initial EndToEnd is always overwritten.
        /// </summary>
        private ScheduleActivityLinkType GetScheduleActivityLinkType(SchedulingActivityCode activityCode)
        {
            ScheduleActivityLinkType linkType = ScheduleActivityLinkType.EndToEnd; // Default 

            string schedActCode = SchedulingActivityCodeDatabase.Match(activityCode);

            if (TechnicalGlobalDatabase.GetItemAsBooleanFromTable<int>(DataItem.SchduleActivityLinkTable, schedActCode, 
                (int)ScheduleLinkColumn.ActivityCodes, (int)ScheduleLinkColumn.ActivityLink_FinishStart))
            {
                // FF - Finish / Finish
                linkType = ScheduleActivityLinkType.EndToEnd;
            }
            else
            {
                // FS - Finish / Start 
                linkType = ScheduleActivityLinkType.EndToStart;
            }

            return linkType;
        }

        /// <summary>
        /// Reads the predecessor code from the link table's from/to column and returns the matching
        /// activity already in the dictionary.
        /// </summary>
        private ScheduleActivity GetScheduleActivityToLinkTo(SchedulingActivityCode activityCode, ScheduleActivitiesDictionary activities)
        {
            SchedulingActivityCode code;
            string schedActCode = SchedulingActivityCodeDatabase.Match(activityCode);
            try
            {
                code = SchedulingActivityCodeDatabase.Match(this.TechnicalGlobalDatabase.GetItemTextFromTable<int>(
                    DataItem.SchduleActivityLinkTable, schedActCode, 
                    (int)ScheduleLinkColumn.ActivityCodes, (int)ScheduleLinkColumn.ActivityLink_FromTo));
                // Only activities added earlier can be returned, so the order of Add calls in
                // ScheduleActivities decides which links can resolve.
                return activities.GetItem(code);
            }
            catch (Exception) // If there's a failure in code, fail safely to the code to @RFO.
            {
                // Any exception from the table read, the code match or the dictionary lookup ends
                // up here. The activity then links to ReadyForOperation, which must already be in
                // the dictionary.
                return activities.GetItem(SchedulingActivityCode.ReadyForOperation);
            }
        }

        /// <summary>
        /// -1 is not a table item and marks "no duration". Codes other than Design, Prefabrication,
        /// Equipment and Installation, such as ReadyForOperation, return 0 without touching the
        /// database.
        /// </summary>
        private double SchedulingGetDuration(SchedulingActivityCode activityCode)
        {
            tblUDOnSchedule dataItem = unchecked((tblUDOnSchedule)(-1));

            switch (activityCode)
            {
                case SchedulingActivityCode.Design:
                    dataItem = tblUDOnSchedule.UD_On_Design;
                    break;

                case SchedulingActivityCode.Prefabrication:
                    dataItem = tblUDOnSchedule.UD_On_Prefab;
                    break;

                case SchedulingActivityCode.Equipment:
                    dataItem = tblUDOnSchedule.UD_On_Procurement;
                    break;

                case SchedulingActivityCode.Installation:
                    dataItem = tblUDOnSchedule.UD_On_Installation;
                    break;
            }

            if ((int)dataItem < 0)
            {
                return 0;
            }

            return this.SchedulingGetTime(dataItem, activityCode);
        }
        
        /// <summary>
        /// Uses the same -1 marker as SchedulingGetDuration, so codes without a lag item return 0.
        /// </summary>
        private double SchedulingGetLag(SchedulingActivityCode activityCode)
        {
            tblUDOnSchedule dataItem = unchecked((tblUDOnSchedule)(-1));
            SchedulingActivityCode code = activityCode;
            switch (activityCode)
            {
                case SchedulingActivityCode.Design:
                    dataItem = tblUDOnSchedule.UD_On_BareCostLag;
                    break;

                case SchedulingActivityCode.Equipment:
                    dataItem = tblUDOnSchedule.UD_On_ProcurementLag;
                    break;

                // Prefabrication reads the same lag item as Installation and is looked up with the
                // Installation code.
                case SchedulingActivityCode.Prefabrication:
                    dataItem = tblUDOnSchedule.UD_On_UnassoCostLag;
                    code = SchedulingActivityCode.Installation;
                    break;

                case SchedulingActivityCode.Installation:
                    dataItem = tblUDOnSchedule.UD_On_UnassoCostLag;
                    break;
            }

            if ((int)dataItem < 0)
            {
                return 0;
            }

            return this.SchedulingGetTime(dataItem, code);
        }

        /// <summary>
        /// The database returns a time in years, which is converted to days before it is returned.
        /// </summary>
        private double SchedulingGetTime(tblUDOnSchedule dataItem, SchedulingActivityCode activityCode)
        {
            // There's a potential to have a multiplier value to decrease the lags or the durations.

            double multiplier = 0;
            if (activityCode == SchedulingActivityCode.Prefabrication)
            {
                multiplier = 0;
            }
            else
            {
                multiplier = 0;
            }

            // The value is read from the schedule table in years.
            double time = TechnicalGlobalDatabase.GetItemFromTable<int>(DataItem.ScheduleItem, multiplier, (int)DataItem.ScheduleItem, QUnitID.Mass_Tonnes,
                (int)dataItem, QUnitID.Time_Years);

            // Eg. 1 Year = (365 days)
            return CoreUnitDatabase.Convert(CoreUnitCategoryID.Time, QUnitID.Time_Years, QUnitID.Time_Days, time);
        }
        
        /// <summary>
        /// Each identity member forwards to the base component: the type, the alias as the name,
        /// and the ID.
        /// </summary>
        ComponentType IScheduleComponent.ComponentType()
        {
            return base.ComponentType;
        }

        string IScheduleComponent.ComponentName()
        {
            return base.Alias;
        }

        PhaseTypes IScheduleComponent.SchedulePhaseType()
        {
            return PhaseTypes.Main;
        }

        /// <summary>
        /// Returns the cost that drives the given activity, read by name from the calculated cost
        /// tree. Equipment adds the Equipment and Materials groups; for example, 400000 and 100000
        /// give 500000. Codes with no matching line return 0.
        /// </summary>
        double IScheduleComponent.ActivityBareCost(SchedulingActivityCode activityCode) // DC = 'Day or Cost-driven'
        {
            double cost = 0;

            // DC efforts, durations are created through BareCost, and are proportional to BareCost.

            string costValueName = "";
            switch (activityCode)
            {
                case SchedulingActivityCode.Installation: // Durations are proportional to this BareCost.
                    costValueName = CostValue.Construction;
                    break;

                case SchedulingActivityCode.Equipment: // Lag that grows with EquipmentManufacture + Material
                    double equipmentCost = ((IQCostEngine)this).RootCostValue.ExtractCost(CostValue.Equipment);
                    double materialCost = ((IQCostEngine)this).RootCostValue.ExtractCost(CostValue.Materials);
                    cost = equipmentCost + materialCost;
                    break;

                case SchedulingActivityCode.Prefabrication:
                    costValueName = CostValue.Prefabrication;
                    break;

                // Design + ProjMan count towards Design costs.
                case SchedulingActivityCode.Design:
                    costValueName = CostValue.Design;
                    break;

                // ReadyForOperation is driven by the "ProjMan" line, which sits inside the
                // DesignProjMan group rather than at the root.
                case SchedulingActivityCode.ReadyForOperation:
                    costValueName = CostValue.ProjectManagement;
                    break;

                default:
                    costValueName = ""; // Not DC activity.
                    break;
            }

            // An empty name marks a non-DC activity. The Equipment case also leaves it empty,
            // which keeps the sum it already computed.
            if (costValueName != "")
            {
                cost = ((IQCostEngine)this).RootCostValue.ExtractCost(costValueName);
            }

            return cost;
        }

        /// <summary>
        /// Adds the Insurance &amp; Certification group to the Contingency group. For example,
        /// 30000 + 50000 gives 80000.
        /// </summary>
        double IScheduleComponent.UnassociatedCosts()// Lag that grows with total uassociated costs.
        {
            // Equal to sum of 2 previously calculated costs.
            double insCert = ((IQCostEngine)this).RootCostValue.ExtractCost(CostValue.InsuranceAndCertification);
            double contingcy = ((IQCostEngine)this).RootCostValue.ExtractCost(CostValue.Contingency);

            return insCert + contingcy;
        }

        /// <summary>
        /// Reads the root line's cost, cast to double, so the cost engine must have run for the
        /// value to be current.
        /// </summary>
        double IScheduleComponent.ComponentCost()
        {
            // This is the total cost of the component post calc.
            return (double)((IQCostEngine)this).RootCostValue.CostValue;
        }

        string IScheduleComponent.ID()
        {
            return base.ID;
        }

        #endregion

        /// <summary>
        /// Recalculates only the named value and whatever the technical calculation manager derives
        /// from it, returning the changed values.
        /// </summary>
        public QValueList Recalculate(QValue ValueToRecalculate)
        {
            return base.TechnicalCalculationManager.Calculate(ValueToRecalculate.Name);
        }

        /// <summary>
        /// Unlocks the properties of this component and of all its sub components,
        /// and resets the original procurement strategy.
        /// </summary>
        public void UnlockComponentTechnical()
        {
            // Unlocks every property of this component before going into the sub-project tree.
            var thisTechnical = (IQTechnicalEngine)this;

            // Unlock all the properties for this component
            if (thisTechnical != null)
            {
                UnlockQValues(thisTechnical);
                // Clearing this lets CalculateOriginalProcurementStrategy, which writes only while
                // the value is null, take the current cost-sheet name on the next calculation.
                thisTechnical.Properties[PropertyName.OriginalProcurementStrategy].ResetToNull();
            }
            // unlock this component and all subcomponents q value 
            UnlockAllSubProjectsRecursive(SubProject);
        }

        /// <summary>
        /// Depth-first over nested sub-projects. A component without a technical engine is skipped,
        /// but its own sub-project is still visited.
        /// </summary>
        void UnlockAllSubProjectsRecursive(RalnoTo.Questor.Domain.Project.QFieldDevSubProject subproject)
        {
            // if there are no subprojects, then return
            if (subproject == null) return;


            foreach (QFieldDevComponent comp in subproject.Components)
            {
                var componentTechnical = comp as IQTechnicalEngine;

                // if this component has technical engine then unlock all the properties
                if (componentTechnical != null)
                {
                    UnlockQValues(componentTechnical);
                }

                if (comp.SubProject != null)
                {
                    UnlockAllSubProjectsRecursive(comp.SubProject);
                }
            }
        }


        /// <summary>
        /// This will unlock the q values for the component
        /// </summary>
        /// <param name="technicalEngine">IQ Technical Engine</param>
        void UnlockQValues(IQTechnicalEngine technicalEngine)
        {
            // unlock this component properties 
            foreach (QValue value in technicalEngine.Properties)
            {
                // Only the lock flag changes; the values stay as they are until the next
                // calculation.
                value.IsLocked = false;
            }
        }


        #region Interface Implementation: IQCostEngine

        /// <summary>
        /// Both summary properties pass through to the base component's CAPEX and decommissioning
        /// summaries.
        /// </summary>
        IDictionary<SummaryCostType, CostSummaryInfo> IQCostEngine.CapexCostSummary
        {
            get { return base.CapexCostSummary; }
        }
        #endregion

        #region Interface Implementation: IQDecommDefaultCostEngine
        
        IDictionary<SummaryCostType, CostSummaryInfo> IQDecommDefaultCostEngine.DecomCostSummary
        {
            get { return base.DecomCostSummary; }
        }
        #endregion
    }
}
