/*
 * Models a bridge between platforms as a field component that acts as both a technical engine and
 * a cost engine. The technical Calculate fills the structure type, the length and the three
 * function flags. The cost sheet is built once in Init through the CostValueHandler. Its
 * quantities come from the steel weight and the installation days, and its unit rates come from
 * the cost database or from the attached topsides. The process sub-component exists only while the
 * process flag is on, and it reads the bridge's links and length through the nested
 * ProcessAdapter.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component.PipeSize;
using RalnoTo.Questor.Offshore;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Bridge between two platforms. It carries process flowlines (its <see cref="Process"/>
    /// sub-component), utilities and power; the bridge steel follows from its length, structure
    /// and the functions it carries.
    /// </summary>
    public class BridgeLink : QFieldDevComponent, IQTechnicalEngine, IQCostEngine, IRecalculable, IUiAlternativeImage
    {
        /// <summary>
        /// Truss is 1 and BoxGirder follows as 2; the property stores these as integers, and
        /// ScrapMaterialWeight_te compares them through ToInt.
        /// </summary>
        public enum BridgeStructure { Truss = 1, BoxGirder }

        /// <summary>
        /// InitCapexPropertiesFromAttributes reads the QValueDefinition attributes on these
        /// constants to create the bridge's five properties.
        /// </summary>
        public static class PropertyName
        {
            [QValueDefinition(nameof(BridgeStructureType), "Bridge structure", typeof(BridgeStructure))]
            public const string BridgeStructureType = "BridgeStructureType";
            [QValueDefinition(nameof(Length), "Length", QValueType.Real, QUnitCategoryID.LengthMedium)]
            public const string Length = "Length";
            [QValueDefinition(nameof(ProcessFunction), "Process", QValueType.Boolean)]
            public const string ProcessFunction = "ProcessFunction";
            [QValueDefinition(nameof(UtilitiesFunction), "Utilities", QValueType.Boolean)]
            public const string UtilitiesFunction = "UtilitiesFunction";
            [QValueDefinition(nameof(PowerFunction), "Power", QValueType.Boolean)]
            public const string PowerFunction = "PowerFunction";
        }

        /// <summary>
        /// These keys name the nodes of the cost tree built in CreateCostValues, and Init uses the
        /// leaf keys to attach calculations, so a key renamed in one place must be renamed in the
        /// other.
        /// </summary>
        private static class CostValue
        {
            internal const string Materials = "Materials";
            internal const string MatStructure = "MatStructure";
            internal const string Fabrication = "Fabrication";
            internal const string FabStructure = "FabStructure";
            internal const string Installation = "Installation";
            internal const string InstVessel = "InstVessel";
        }

        private readonly CostValueHandler _costValueHandler = new CostValueHandler();
        private BridgeLinkProcess _process;

        /// <summary>
        /// The schematic draws a bridge link with its image by this name (and rotated by the node's
        /// "Rotated" menu item); the schematic holds the one bridge link image.
        /// </summary>
        public bool IsAlternative { get; set; }
        public string ImageNameRegular => "BRIDGE_LINK";
        public string ImageNameAlternative => "BRIDGE_LINK";

        public BridgeLink(string DisplayName)
            : base(DisplayName)
        {
            Init();
        }

        public BridgeLink(string DisplayName, string ID)
            : base(DisplayName, ID)
        {
            Init();
        }

        private void Init()
        {
            InitCapexPropertiesFromAttributes(typeof(PropertyName));

            // CreateCostValues is passed as the callback that builds the tree; the calculations
            // registered after this line find their lines by the leaf keys it creates.
            _costValueHandler.ResetQCostValues(this, CreateCostValues);
            // Material and fabrication both use the same steel weight, held in tonnes and
            // converted to whatever mass unit the cost line asks for.
            _costValueHandler.AddCostQuantityCalculations(CostValue.MatStructure, a => CoreUnitDatabase.Convert(QUnitCategoryID.MassLarge, QUnitID.Mass_Tonnes, a.RequiredUnit, ScrapMaterialWeight_te));
            _costValueHandler.AddCostQuantityCalculations(CostValue.FabStructure, a => CoreUnitDatabase.Convert(QUnitCategoryID.MassLarge, QUnitID.Mass_Tonnes, a.RequiredUnit, ScrapMaterialWeight_te));
            // The installation quantity is a duration held in days and converted to the unit of
            // the vessel line.
            _costValueHandler.AddCostQuantityCalculations(CostValue.InstVessel, a => CoreUnitDatabase.Convert(QUnitCategoryID.DurationDays, QUnitID.Time_Days, a.RequiredUnit, InstallationDays));
            _costValueHandler.AddCostUnitRateCalculations(CostValue.MatStructure, a => CostDatabase.GetItem(CostDataItems.MaterialUnitRateStructure, a.RequiredUnit));
            _costValueHandler.AddCostUnitRateCalculations(CostValue.FabStructure, a => CostDatabase.StructureFabricationRate(a.RequiredUnit));
            // The day rate is returned as it is, without conversion to a.RequiredUnit.
            _costValueHandler.AddCostUnitRateCalculations(CostValue.InstVessel, a => InstallationDayRate);
            // The contingency percentage on the subtotal comes from the project contingency,
            // worked out against the cost database.
            _costValueHandler.AddCostPercentageCalculations(StructureCostSheet.Contingency, a => ProjectContingency().Calculate(CostDatabase, CostDataItems.Contingency));
        }

        private void CreateCostValues()
        {
            // Each of the three groups under the subtotal holds a single line, given as a key, a
            // label and a unit category.
            QCostValue subTotal = _qcvalRoot.AddSubTotalAndContingency();
            subTotal.AddGroup(CostValue.Materials, "Materials",
                (CostValue.MatStructure, "Bridge structure", QUnitCategoryID.MassLarge));
            subTotal.AddGroup(CostValue.Fabrication, "Fabrication",
                (CostValue.FabStructure, "Bridge structure", QUnitCategoryID.MassLarge));
            subTotal.AddGroup(CostValue.Installation, "Installation",
                (CostValue.InstVessel, "Installation vessels", QUnitCategoryID.DurationDays));
        }

        public IBridgeLinkAdapter Adapter { get; set; }

        public ICompDecommValuesAdapter DecommAdapter { get; set; }

        public override ComponentLocationType ComponentLocation => ComponentLocationType.LocationTypeOffshore;

        /// <summary>
        /// The process flowlines the bridge carries; null when the bridge has no process function.
        /// </summary>
        public BridgeLinkProcess Process
        {
            get
            {
                // With the flag off this always returns null. A sub-component created earlier is
                // still kept in _process, so turning the flag back on returns that same instance.
                if (!_qPropTE[PropertyName.ProcessFunction].ToBoolean())
                {
                    return null;
                }
                // Created on first use, with the name of the bridge followed by " process".
                return _process ?? (_process = new BridgeLinkProcess(Name + " process", new ProcessAdapter(this)));
            }
        }

        /// <summary>
        /// Builds a new dictionary on every access, keyed by the integer values of BridgeStructure.
        /// </summary>
        public ListDictionary UIBridgeStructure => new ListDictionary
        {
            { (int)BridgeStructure.Truss, "Truss" },
            { (int)BridgeStructure.BoxGirder, "Box girder" },
        };

        /// <summary>
        /// Bridge steel: 5 te per metre for a truss, 6.5 te for a box girder, plus 0.5 te per
        /// metre for process piping, 0.3 te for utilities and 0.2 te for power cable trays.
        /// </summary>
        public double ScrapMaterialWeight_te
        {
            get
            {
                // Any structure value other than BoxGirder counts as a truss. For example, a box
                // girder carrying process and utilities but no power weighs 6.5 + 0.5 + 0.3 = 7.3
                // te/m, so a 60 m bridge gives 438 te.
                double perMetre = _qPropTE[PropertyName.BridgeStructureType].ToInt() == (int)BridgeStructure.BoxGirder ? 6.5 : 5.0;
                if (_qPropTE[PropertyName.ProcessFunction].ToBoolean()) perMetre += 0.5;
                if (_qPropTE[PropertyName.UtilitiesFunction].ToBoolean()) perMetre += 0.3;
                if (_qPropTE[PropertyName.PowerFunction].ToBoolean()) perMetre += 0.2;
                return perMetre * _qPropTE[PropertyName.Length].ToDouble(QUnitID.Length_Metres);
            }
        }

        /// <summary>
        /// Day rate of the installation spread (tugs, barge and installation vessel) taken from
        /// the topsides the bridge joins; without them, the large AHTS day rate.
        /// </summary>
        private double InstallationDayRate
        {
            get
            {
                // Without an adapter, or when no topside is attached, the rate falls back to the
                // AHTS day rate from the cost database.
                if (Adapter != null && Adapter.HasAttachedTopside)
                {
                    var rates = Adapter.UnitRatesFromTopsides;
                    return rates.Tugs + rates.Barge + rates.Install;
                }
                return CostDatabase.GetItem(CostDataItems.UnitRateSemisubAhtsPerDay, QUnitID.Time_Days);
            }
        }

        /// <summary>One lift of two days, plus a day for every 50 m beyond the first 50 m.</summary>
        private double InstallationDays => 2.0 + Math.Max(0.0, Math.Ceiling((_qPropTE[PropertyName.Length].ToDouble(QUnitID.Length_Metres) - 50.0) / 50.0));

        #region IQTechnicalEngine Members

        void IQTechnicalEngine.Calculate()
        {
            // The defaults are a truss 60 m long, with no process but with utilities and power.
            // With these, the steel is 5.5 te/m × 60 m = 330 te and installation takes 3 days.
            _qPropTE.Default(PropertyName.BridgeStructureType, q => q.Parse((int)BridgeStructure.Truss));
            _qPropTE.Default(PropertyName.Length, q => q.Parse(60.0, QUnitID.Length_Metres));
            _qPropTE.Default(PropertyName.ProcessFunction, q => q.Parse(false));
            _qPropTE.Default(PropertyName.UtilitiesFunction, q => q.Parse(true));
            _qPropTE.Default(PropertyName.PowerFunction, q => q.Parse(true));
        }

        QProperties IQTechnicalEngine.Properties
        {
            get => _qPropTE;
            set => _qPropTE = value;
        }

        #endregion

        #region IRecalculable Members

        /// <summary>Every input feeds the cost sheet only, so nothing else changes with it.</summary>
        public QValueList Recalculate(QValue ValueToRecalculate) => new QValueList(ValueToRecalculate);

        #endregion

        #region IQCostEngine Members

        /// <summary>
        /// The handler evaluates the quantity, rate and percentage calculations that Init
        /// registered against the cost tree.
        /// </summary>
        void IQCostEngine.Calculate() => _costValueHandler.CostComponent();

        QCostValue IQCostEngine.RootCostValue
        {
            get => _qcvalRoot;
            set => _qcvalRoot = value;
        }

        #endregion

        /// <summary>
        /// Gives the process sub-component the pipeline endpoints the bridge links (keyed by id)
        /// and the bridge length.
        /// </summary>
        private class ProcessAdapter : IBridgeLinkProcessAdapter
        {
            private readonly BridgeLink _bridgeLink;

            public ProcessAdapter(BridgeLink bridgeLink)
            {
                _bridgeLink = bridgeLink;
            }

            public SortedDictionary<string, IPipelineEndpoint> PipelineEndpoints
            {
                get
                {
                    var endpoints = new SortedDictionary<string, IPipelineEndpoint>();
                    // Endpoints are gathered from both the inbound and the outbound links. A
                    // component found on both sides is added only once because of the ContainsKey
                    // check, and the SortedDictionary orders the endpoints by ID.
                    foreach (var links in new[] { _bridgeLink.InboundLinks, _bridgeLink.OutboundLinks })
                    {
                        foreach (QFieldDevComponent component in links)
                        {
                            // Linked components that are not pipeline endpoints are skipped.
                            if (component is IPipelineEndpoint endpoint && !endpoints.ContainsKey(component.ID))
                            {
                                endpoints.Add(component.ID, endpoint);
                            }
                        }
                    }
                    return endpoints;
                }
            }

            /// <summary>
            /// The length is read from the bridge's properties on each call, so the process
            /// sub-component always sees the current length in metres.
            /// </summary>
            public double BridgeLength_m => _bridgeLink._qPropTE[PropertyName.Length].ToDouble(QUnitID.Length_Metres);
        }
    }
}
