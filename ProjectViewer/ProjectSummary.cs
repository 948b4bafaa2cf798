using System;
using System.Linq;
using System.Xml.Linq;
using RalnoTo.Questor.Core;
using FarPoint.Win.Spread;
using System.Globalization;
// The summary's numeric Type is the development's primary location.
using ProjectType = RalnoTo.Questor.QuestorShared.DevelopmentLocation;

namespace RalnoTo.Questor.ProjectViewer
{
    /// <summary>
    /// Holds the data read from one project summary XML document, which is the source of every
    /// report section.
    /// </summary>
    public sealed class ProjectSummary
    {
        /// <summary>
        /// Gets the file name for this summary.
        /// </summary>
        public string ProjectFileName { get; private set; }

        /// <summary>
        /// Gets the title from the summary object.
        /// </summary>
        /// <value>
        /// The title.
        /// </value>
        public string Title { get; internal set; }

        /// <summary>
        /// Gets the type of the development.
        /// </summary>
        /// <value>
        /// The type of the development.
        /// </value>
        public string DevelopmentType { get; internal set; }

        /// <summary>
        /// Gets the development location.
        /// </summary>
        /// <value>
        /// The primary location.
        /// </value>
        public string PrimaryLocation { get; internal set; }

        /// <summary>
        /// Gets the questor version which is the project file.
        /// </summary>
        /// <value>
        /// The project version.
        /// </value>
        public string ProjectVersion { get; internal set; }

        /// <summary>
        /// Gets the project concept.
        /// </summary>
        /// <value>
        /// The concept.
        /// </value>
        public string Concept { get; internal set; }

        /// <summary>
        /// Gets a value indicating whether this project has boe numbers.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance has boe; otherwise, <c>false</c>.
        /// </value>
        public bool HasBoe { get; internal set; }

        public double? OwnersCost { get; internal set; }

        public double? ProjectCosts { get; internal set; }

        public double LifecycleExpenditure { get; internal set; }

        public double LifecycleCostBoe { get; internal set; }

        /// <summary>
        /// Offshore is preferred over onshore; when both are null this throws.
        /// </summary>
        internal double CurrencyExchangeRate { get { return (ProcurementStrategyOffshore ?? ProcurementStrategyOnshore).CurrencyExchangeRate; } }

        public OpexSummary Opex { get; internal set; }

        public ComponentsSummary Capex { get; internal set; }

        public ComponentsSummary Decommissioning { get; internal set; }

        public ProcurementStrategySummary ProcurementStrategyOnshore { get; internal set; }

        public ProcurementStrategySummary ProcurementStrategyOffshore { get; internal set; }

        public TechnicalDetailsSummary TechnicalDetails { get; internal set; }

        public InvestmentProfileSummary InvestmentProfile { get; internal set; }

        public UnitSetInfo UnitSet { get; internal set; }

        public void ChangeDefaultUnitSet()
        {
            // TechnicalDetails is used without a null check, while InvestmentProfile is checked
            // first because it may be missing.
            TechnicalDetails.ChangeDefaultUnitSet();

            if (InvestmentProfile != null)
            {
                InvestmentProfile.ChangeDefaultUnitSet();
            }
        }

        /// <summary>
        /// Reads the summary XML; the required elements (ProjectSummary, Name, MainProduct,
        /// QuestorVersion, Type, Components) throw when missing.
        /// </summary>
        public static ProjectSummary Parse(string summaryFileContent, string projectFile, string projectFileName)
        {
            XDocument doc = XDocument.Parse(summaryFileContent);

            // The units the investment profile's yearly production and CO2 are written in: the
            // project's default liquid volume, gas volume and large mass units, as its sheet shows them.
            QUnit liquidProductionUnit = CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(QUnitCategoryID.LiquidVolume).DefaultQUnit;
            QUnit gasProductionUnit = CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(QUnitCategoryID.GasStandardVolume).DefaultQUnit;
            QUnit CO2QuantityUnit = CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(QUnitCategoryID.MassLarge).DefaultQUnit;

            ProjectSummary projectSummary = new ProjectSummary();
            projectSummary.ProjectFileName = projectFileName;
            XElement summaryDocument = doc.Element("ProjectSummary");

            projectSummary.Title = summaryDocument.Element("Name").Value;
            projectSummary.DevelopmentType = summaryDocument.Element("MainProduct").Value;
            projectSummary.ProjectVersion = summaryDocument.Element("QuestorVersion").Value;

            double? boe = null;
            if (summaryDocument.Element("Boe") != null)
            {
                boe = Convert.ToDouble(summaryDocument.Element("Boe").Value, CultureInfo.InvariantCulture);
                // Boe is stored in millions, so it is scaled to units; for example, 2.5 becomes
                // 2,500,000.
                boe *= 1e+6;
            }
            // HasBoe depends only on whether the element is present, so a present element with
            // value 0 still counts as having BOE.
            projectSummary.HasBoe = boe != null;

            // Convert.ToInt32 uses the current culture here, unlike the invariant parsing of the
            // decimal values.
            var type = (ProjectType)Convert.ToInt32(summaryDocument.Element("Type").Value);
            projectSummary.PrimaryLocation = type.ToString();

            XElement opexSummary = summaryDocument.Element("OpexSummary");
            projectSummary.Opex = OpexSummary.Parse(opexSummary, boe);

            XElement componentsElement = summaryDocument.Element("Components");
            XAttribute ownersCost = componentsElement.Attribute("OwnersCost");
            if (ownersCost != null)
            {
                // OwnersCost is stored in ProjectCosts, not in OwnersCost, and only when it is
                // positive.
                double ownersCostValue = Convert.ToDouble(ownersCost.Value, CultureInfo.InvariantCulture);
                if (ownersCostValue > 0)
                    projectSummary.ProjectCosts = ownersCostValue;
            }

            XAttribute projectCosts = componentsElement.Attribute("ProjectCosts");
            if (projectCosts != null)
            {
                double projectCostsValue = Convert.ToDouble(projectCosts.Value, CultureInfo.InvariantCulture);
                // A positive ProjectCosts attribute replaces the owners cost read above, because
                // it is read second.
                if (projectCostsValue > 0)
                    projectSummary.ProjectCosts = projectCostsValue;
            }
            projectSummary.Capex = ComponentsSummary.ParseCapex(componentsElement, boe);
            projectSummary.Decommissioning = ComponentsSummary.ParseDecommissioning(componentsElement, boe);

            XElement designElement = summaryDocument.Element("ProfileDetails");
            // The oil decline is used only when the main product is "Oil", compared without regard
            // to case.
            var useOilDecline = string.Compare(projectSummary.DevelopmentType, "Oil", ignoreCase: true) == 0;
            string concept;
            projectSummary.TechnicalDetails = TechnicalDetailsSummary.Parse(designElement, projectFile, useOilDecline, out concept);
            projectSummary.Concept = concept;

            XElement investmentProfileElement = summaryDocument.Element("InvestmentProfileSummary");
            projectSummary.InvestmentProfile = InvestmentProfileSummary.Parse(investmentProfileElement, liquidProductionUnit, gasProductionUnit, CO2QuantityUnit);

            XElement procurementStrategy = summaryDocument.Element("ProcurementStrategy");
            projectSummary.ProcurementStrategyOffshore = ProcurementStrategySummary.ParseOffshore(procurementStrategy);
            projectSummary.ProcurementStrategyOnshore = ProcurementStrategySummary.ParseOnshore(procurementStrategy);

            // Lifecycle
            XElement lifecycleElm = null;
            XElement elmInvestmentSummary = investmentProfileElement;
            if (elmInvestmentSummary != null)
            {
                lifecycleElm = elmInvestmentSummary.Element("Summary"); //if we have an InvestmentProfileSummary check for <Summary>
                if (lifecycleElm != null)
                {
                    XElement elmLifecycle = lifecycleElm.Element("Lifecycle"); //if we have a Summary, check for <Lifecycle>
                    if (elmLifecycle != null)
                    {
                        // TotalCost is stored in millions and is scaled to units, like Boe, while
                        // CostPerBoe is kept as it is; a Lifecycle element without either
                        // attribute throws.
                        projectSummary.LifecycleExpenditure = double.Parse(elmLifecycle.Attribute("TotalCost").Value, CultureInfo.InvariantCulture) * 1e+6;
                        projectSummary.LifecycleCostBoe = double.Parse(elmLifecycle.Attribute("CostPerBoe").Value, CultureInfo.InvariantCulture);
                    }
                }
            }

            return projectSummary;
        }
    }
}
