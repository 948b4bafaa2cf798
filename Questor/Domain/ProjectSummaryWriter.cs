using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;

using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Economics;
using RalnoTo.Questor.Domain.Opex;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.QuestorShared;

namespace RalnoTo.Questor.Domain
{
	/// <summary>
	/// Writes the two entries of a project file that the project viewer reads: the unit set the
	/// project's values are shown in (units.xml) and the project's summary (qprojectsummary.xml):
	/// name, main product, version, location, BOE reserves, OPEX by year, each component's capex and
	/// decommissioning costs, the investment profile's summary and the procurement strategies of the
	/// project's cost databases.
	/// </summary>
	internal static class ProjectSummaryWriter
	{
		#region Constants

		internal const string UnitsFileName = "units.xml";
		internal const string SummaryFileName = "qprojectsummary.xml";

		private static readonly CultureInfo Invariant = CultureInfo.InvariantCulture;

		#endregion

		#region Writing

		/// <summary>
		/// Writes both entries into the folder that becomes the project file; problems that don't
		/// stop the save are added to exceptionsArising.
		/// </summary>
		public static void Write(QFieldDevProject project, DomainManager.Binaries databases, string folder, List<Exception> exceptionsArising)
		{
			// A copy of the loaded set is saved, so the loaded set keeps its own path.
			QUnitDatabase units = CoreUnitDatabase.QUnitDatabase;
			(units.Type == UnitSetType.User ? new QUnitDatabase(units.UnitSetInfoUser) : new QUnitDatabase(units.UnitSetInfoBuiltIn.UnitSet))
				.SaveUserSet(Path.Combine(folder, UnitsFileName));

			QProperties profile = project.FieldDevProfile.Properties;
			double boe = MetricsReportCreator.CalculateBoeEstimatedReserves(project);
			XElement summary = new XElement("ProjectSummary",
				new XElement("Name", project.ProjectName),
				new XElement("MainProduct", project.MainProductName),
				new XElement("QuestorVersion", profile["QuestorVersionNumber"].ToString()),
				new XElement("Type", (int)(profile["OffOn"].ToBoolean() ? DevelopmentLocation.Offshore : DevelopmentLocation.Onshore)),
				// Stored in millions of BOE.
				boe > 0 ? new XElement("Boe", Number(boe / 1e6)) : null,
				OpexElement(project),
				ComponentsElement(project),
				new XElement("ProfileDetails"),
				InvestmentProfileElement(project, exceptionsArising),
				new XElement("ProcurementStrategy",
					StrategyElement(databases?.OffshoreCost, true),
					StrategyElement(databases?.OnshoreCost, false)));

			new XDocument(summary).Save(Path.Combine(folder, SummaryFileName));
		}

		/// <summary>
		/// The yearly OPEX of the project's sheets (their combined summary when there are two or
		/// more), each item with its total; empty when the project has no OPEX sheet.
		/// </summary>
		private static XElement OpexElement(QFieldDevProject project)
		{
			XElement element = new XElement("OpexSummary");
			Opex.Opex opex = new Opex.Opex(project);
			if (!new[] { opex.IncludesOffshore, opex.IncludesOnshore, opex.IncludesLngRegas, opex.IncludesLngLiquefaction }.Any(b => b))
			{
				return element;
			}
			opex.Create();
			IOpexSummary sheet = (IOpexSummary)opex.CombinedSummary ?? opex.Offshore ?? opex.Onshore ?? (IOpexSummary)opex.LngRegasificationOnshore ?? opex.LngLiquefactionOnshore;

			var items = new[]
			{
				Tuple.Create("Fixed OPEX", sheet.OpexFixed()),
				Tuple.Create("Variable OPEX", sheet.OpexVariable()),
				Tuple.Create("Tariffs paid", sheet.OpexTariff()),
				Tuple.Create("Leases", sheet.OpexLeases()),
				Tuple.Create("CO2 emission taxes", sheet.OpexCO2Emissions())
			};
			double[] total = Enumerable.Range(0, sheet.FieldLife + 1).Select(year => items.Sum(item => item.Item2[year])).ToArray();

			foreach (var item in items.Concat(new[] { Tuple.Create("Grand total operating cost", total) }))
			{
				// Index 0 is the year before production, so the years run from 1.
				element.Add(new XElement("Cost",
					new XAttribute("CostName", item.Item1),
					new XAttribute("TotalCost", Number(item.Item2.Sum())),
					item.Item2.Skip(1).Select(value => new XElement("Year", Number(value)))));
			}
			return element;
		}

		/// <summary>
		/// The investment profile's summary as the program's investment profile shows it (with the
		/// user's edits): lifecycle cost and cost per BOE, then costs and production by year. Empty
		/// when the project has no component with costs, as the profile then has no section, or when
		/// the profile can't be built (a production profile that fails to calculate): that doesn't
		/// stop the save, its error is handed back.
		/// </summary>
		private static XElement InvestmentProfileElement(QFieldDevProject project, List<Exception> exceptionsArising)
		{
			XElement element = new XElement("InvestmentProfileSummary");
			try
			{
				InvestmentProfile ipp = new InvestmentProfile(project);
				if (ipp.SectionCount > 0)
				{
					ipp.Create();
					element = XElement.Parse(InvestmentProfile.GetSummaryXml(ipp).OuterXml);
				}
			}
			catch (Exception e)
			{
				exceptionsArising.Add(new ApplicationException("The investment profile could not be written for the project viewer: " + e.Message, e));
			}
			return element;
		}

		/// <summary>
		/// Each component's capex and decommissioning summary: totals as calculated, the parts in
		/// millions, and the total again under the cost names the viewer's details sheet sums in
		/// its column for the component's type. Components with ghosted costs are left out of that
		/// cost, as in the project's totals.
		/// </summary>
		private static XElement ComponentsElement(QFieldDevProject project)
		{
			XElement element = new XElement("Components", new XAttribute("ProjectCosts", Number(project.ProjectCost.Costs)));
			bool oil = project.FieldDevProfile.Properties["MainProduct"].ToBoolean();
			foreach (QFieldDevComponent component in project.Components)
			{
				IDictionary<SummaryCostType, CostSummaryInfo> capex = component.GhostedCapex ? null : (component as IQCostEngine)?.CapexCostSummary;
				IDictionary<SummaryCostType, CostSummaryInfo> decommissioning = component.GhostedDecomm ? null
					: component.UseDetailedDecommissioning ? (component as IQDecommCostEngine)?.DecomCostSummary : (component as IQDecommDefaultCostEngine)?.DecomCostSummary;

				element.Add(new XElement("Component",
					new XAttribute("Name", component.ID),
					new XAttribute("Alias", component.Name),
					new XAttribute("Type", component.ComponentType.ToString()),
					CostsElement("Costs", capex, ViewerCostNames(component, true, oil)),
					CostsElement("DecommissioningCosts", decommissioning, ViewerCostNames(component, false, oil))));
			}
			return element;
		}

		private static XElement CostsElement(string name, IDictionary<SummaryCostType, CostSummaryInfo> costs, string[] viewerNames)
		{
			if (costs == null || !costs.ContainsKey(SummaryCostType.Total))
			{
				return null;
			}
			return new XElement(name,
				new XAttribute("TotalCost", Number(costs[SummaryCostType.Total].Cost)),
				costs.Where(cost => cost.Key != SummaryCostType.Total).Select(cost => new XElement("SubCost",
					new XAttribute("Name", cost.Key.ToString()),
					new XAttribute("Cost", Number(cost.Value.Cost / 1e6)))),
				viewerNames.Select(viewerName => new XElement("SubCost",
					new XAttribute("Name", viewerName),
					new XAttribute("Cost", Number(costs[SummaryCostType.Total].Cost / 1e6)))));
		}

		/// <summary>
		/// The cost names of the viewer's captions (ComponentSummaryCaptionsHelper) a
		/// component's total goes under: one that its family's list and the combined list both
		/// hold, else one for each list; none for a component without a column.
		/// </summary>
		private static string[] ViewerCostNames(QFieldDevComponent component, bool capex, bool oil)
		{
			switch (component.ComponentType)
			{
				case ComponentType.DRILLING:
				case ComponentType.ONSHOREDRILL:
					return new[] { capex ? "Cstsubcap" : "Decomm_Cstsubdec" };
				case ComponentType.TOPSIDES:
					return new[] { capex ? "PlatTopsids_Deck" : "Decomm_PlatTopsids" };
				case ComponentType.PIPELINE:
					return new[] { capex ? (oil ? "Cstflo_Oil" : "Cstflo_Gas") : "Decomm_Cstflo" };
				case ComponentType.SUBSEA:
					return new[] { capex ? "SS-Tie-in, base and module" : "Decomm_SS-Tie-in, base and module" };
				case ComponentType.POWERCABLEOFFSHORE:
					return new[] { capex ? "Subsea_Flowline" : "Decomm_Subsea_Flowline" };
				case ComponentType.LNGREGASONSHORE:
					return new[] { capex ? "Lng_Regas_Terminal" : "Decomm_Lng_Regas_Terminal" };
				case ComponentType.LNGLIQONSHORE:
					return new[] { "Cost_Of_Liquification_Plant" };
			}
			if (component.IsSubstructure())
			{
				return new[] { capex ? "PlatSteel" : "Decomm_PlatSteel" };
			}
			switch (CostSummaryDetails.CostSummaryType(component))
			{
				case CostSummaryReportType.Offshore:
					return capex ? new[] { "Structures", "Aux_Cost_Other" } : new[] { "Decomm_SS-Additional Decommissioning Costs" };
				case CostSummaryReportType.Onshore:
					return capex ? new[] { "Structures", "Aux_Cost_Other" } : new[] { "Decomm_Onshore_Facilities" };
				default:
					return new string[0];
			}
		}

		/// <summary>
		/// The procurement strategy of one of the project's cost databases: its name, currency
		/// and exchange rate, then where each cost centre is procured.
		/// </summary>
		private static XElement StrategyElement(byte[] costDatabase, bool offshore)
		{
			if (costDatabase == null)
			{
				return null;
			}
			string file = Path.Combine(Path.GetTempPath(), "QStrategy" + Guid.NewGuid().ToString("N") + (offshore ? ".qfc" : ".qnc"));
			ContractingStrategyInfo info;
			try
			{
				File.WriteAllBytes(file, costDatabase);
				info = ContractingStrategy.GetInfo(file, offshore);
			}
			finally
			{
				File.Delete(file);
			}

			var centres = offshore
				? new[]
				{
					Tuple.Create("Equipment", info.Equipment_OFF), Tuple.Create("Materials", info.Materials_OFF),
					Tuple.Create("Fabrication", info.Fabrication_OFF), Tuple.Create("Installation", info.Installation_OFF),
					Tuple.Create("Linepipe", info.Linepipe_OFF), Tuple.Create("Opex", info.Opex_OFF),
					Tuple.Create("DesignAndPM", info.DesMan_OFF), Tuple.Create("Certification", info.Certification_OFF),
					Tuple.Create("Contingency", info.Contingency_OFF), Tuple.Create("Freight", info.Freight_OFF)
				}
				: new[]
				{
					Tuple.Create("Equipment", info.Equipment_ON), Tuple.Create("Materials", info.Materials_ON),
					Tuple.Create("Prefabrication", info.Fabrication_ON), Tuple.Create("Construction", info.Construction_ON),
					Tuple.Create("Linepipe", info.Linepipe_ON), Tuple.Create("Opex", info.Opex_ON),
					Tuple.Create("DesignAndPM", info.DesMan_ON), Tuple.Create("Certification", info.Certification_ON),
					Tuple.Create("Contingency", info.Contingency_ON)
				};

			string location = offshore ? "Offshore" : "Onshore";
			return new XElement(location,
				new XElement("Cost",
					new XAttribute("CostName", location),
					new XAttribute("Name", info.Name ?? string.Empty),
					new XAttribute("CurrencyAbbr", info.CurrencySymbol ?? string.Empty),
					new XAttribute("CurrencyConversion", Number(info.CurrencyConversionFactor))),
				centres.Select(centre => new XElement("Cost",
					new XAttribute("CostName", centre.Item1),
					new XAttribute("Name", centre.Item2.Name ?? string.Empty))));
		}

		private static string Number(double value)
		{
			return value.ToString("R", Invariant);
		}

		#endregion
	}
}
