/*
 * Builds the graphable data rows for a list of project summaries and turns chosen pairs of them
 * into X-Y series, one point per project. Each GraphData row holds one value slot per summary, in
 * summary-list order, so index i refers to the same project in every row. AvailableGraphDataList
 * gathers rows from technical details, CAPEX and decommissioning components, OPEX and the
 * investment profile, then caches them. GetSeriesList looks rows up there by name and hands each
 * X-Y pair to GetSeries, which runs GraphDataSeriesValidator before it builds points.
 * GetUserSelectedSeriesSets merges saved and predefined axis selections.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace RalnoTo.Questor.ProjectViewer
{
	public class GraphDataManager
	{
		private IList<ProjectSummary> _summaries;
		/// <summary>
		/// Divisor that turns currency amounts into millions, matching CurrencyAbbr; for example
		/// 2,500,000 becomes 2.5.
		/// </summary>
		private double _millionsRatio = Math.Pow(10, 6);
		public const string CurrencyAbbr = "Millions $";
		private GraphDataList _availableGraphDataList;
		private IEnumerable<UserSelectedSeriesSet> _predefinedSeriesSets;


		public GraphDataManager(IList<ProjectSummary> summaries)
		{
			_summaries = summaries;
		}

		public GraphDataList AvailableGraphDataList
		{
			get
			{
				// Created the list once as its content is static
				if (_availableGraphDataList == null)
				{
					// Rows are added in a fixed order: technical details, CAPEX, decommissioning,
					// OPEX, investment profile.
					_availableGraphDataList = new GraphDataList();
					_availableGraphDataList.AddRange(GetTechnicalDetailsData());
					_availableGraphDataList.AddRange(GetComponentsData(true));
					_availableGraphDataList.AddRange(GetComponentsData(false));
					_availableGraphDataList.AddRange(GetOpexData());
					_availableGraphDataList.AddRange(GetInvestmentProfileData());
				}

				return _availableGraphDataList;
			}
		}

		/// <summary>
		/// Returns null when the validator refuses the pair. message carries the validator's error
		/// or omission warning, and is null when there is nothing to report.
		/// </summary>
		public GraphDataSeries GetSeries(GraphData dataX, GraphData dataY, out string message)
		{
			GraphDataSeriesValidator gdv = new GraphDataSeriesValidator(_summaries);
			GraphDataSeriesValidationResult gdvr = gdv.Validate(dataX, dataY);
			message = gdvr.Message;

			if (!gdvr.CanProceedWithGraph)
				return null;

			List<SummaryPoint> points = new List<SummaryPoint>();
			// Index of the last summary kept. Units are read from that slot because the validator
			// has already ensured each row has at most one distinct unit.
			int goodInd = 0;

			for (int i = 0; i < _summaries.Count; i++)
			{
				// OmitedSummaries starts as an empty list in the result, so when nothing is
				// omitted every summary passes.
				if (!gdvr.OmitedSummaries.Contains(_summaries[i]))
				{
					goodInd = i;
					// Values[i] has a value here because the validator omitted every project with
					// a blank X or Y. The ID is the 1-based position in the full list, so omitted
					// projects leave gaps: with three projects and the second omitted, the IDs are
					// "1" and "3".
					points.Add(new SummaryPoint(dataX.Values[i].Value, dataY.Values[i].Value, _summaries[i].Title, (i + 1).ToString()));
				}

			}

			// Currency rows carry an empty Units array, so they take the shared abbreviation
			// instead of being indexed.
			string unitX = dataX.IsCurrency ? CurrencyAbbr : dataX.Units[goodInd];
			string unitY = dataY.IsCurrency ? CurrencyAbbr : dataY.Units[goodInd];
			string nameX = dataX.DisplayName;
			string nameY = dataY.DisplayName;

			return new GraphDataSeries(nameX, nameY, unitX, unitY, points.ToArray());
		}


		/// <summary>
		/// Produces one series per Y name against the single X row. Pairs the validator rejects are
		/// dropped, but their messages are still returned along with any omission warnings.
		/// </summary>
		public IList<GraphDataSeries> GetSeriesList(UserSelectedSeriesSet set, out IList<string> messages)
		{
			// Getting the X axis set
			GraphData dataX = AvailableGraphDataList[set.NameX];

			List<GraphDataSeries> graphSeriesList = new List<GraphDataSeries>();
			List<string> seriesMessages = new List<string>();

			foreach (string nameY in set.NamesY)
			{
				// Getting the existing serie
				GraphData dataY = AvailableGraphDataList[nameY];

				string message;
				// Getting the new series
				GraphDataSeries newSeries = GetSeries(dataX, dataY, out message);

				if (newSeries != null) graphSeriesList.Add(newSeries);
				if (message != null) seriesMessages.Add(message);
			}

			messages = seriesMessages;
			return graphSeriesList;
		}


		/// <summary>
		/// The Union relies on UserSelectedSeriesSet.Equals and GetHashCode, so a saved set that
		/// matches a predefined one appears only once. Sets that AvailableGraphDataList does not
		/// report as contained are filtered out. The query is deferred and runs again on each
		/// enumeration.
		/// </summary>
		public IEnumerable<UserSelectedSeriesSet> GetUserSelectedSeriesSets()
		{
			// Valid user set
			Func<UserSelectedSeriesSet, bool> isValid = set => AvailableGraphDataList.Contains(set);

			// Adding predefined sets and their union
			IEnumerable<UserSelectedSeriesSet> sets = App.Settings.UserSelectedSeriesSets.Union(PredefinedSeriesSets).Where(isValid);

			return sets;
		}

		IEnumerable<UserSelectedSeriesSet> PredefinedSeriesSets
		{
			get
			{
				// Read from the application resource only once. LoadFromXml returns an empty list
				// if the XML does not parse.
				if (_predefinedSeriesSets == null)
				{
					string xml;
					Uri uri = new Uri("Resources\\PredefinedGraphDataSeries.xml", UriKind.Relative);
					using (var reader = new System.IO.StreamReader(System.Windows.Application.GetResourceStream(uri).Stream))
					{
						xml = reader.ReadToEnd();
					}

					_predefinedSeriesSets = UserSelectedSeriesSet.LoadFromXml(xml);
				}

				return _predefinedSeriesSets;
			}
		}


		#region Components

		/// <summary>
		/// Yields one row per component type found in any summary, then a total row, then a
		/// cost-per-BOE row only when some summary has BOE. A summary with no components of the
		/// chosen kind gets null in every row.
		/// </summary>
		private IEnumerable<GraphData> GetComponentsData(bool capex)
		{
			// Getting the list of components summaries
			ComponentsSummary[] componentSummaries = _summaries.Select(s => capex ? s.Capex : s.Decommissioning).ToArray();

			// Building data titles
			string group = capex ? "Component CAPEX" : "Decommissioning";
			string total = capex ? "Total CAPEX" : "Total Decommissioning";
			string costboe = capex ? "CAPEX cost / BOE" : "Decommissioning cost / BOE";

			bool boeExists = _summaries.Any(s => s.HasBoe);

			// Getting the distinct components type list
			IEnumerable<string> components = componentSummaries.Where(cs => cs != null).SelectMany(cs => cs.Values).Select(c => c.Type).Distinct();

			// Building each ComponentsType data row
			foreach (string type in components)
			{
				GraphData gd = new GraphData()
				{
					Group = group,
					Name = ComparisonViewReportCreator.GetComponentDiplayName(type),
					IsCurrency = true,
					Values = new double?[componentSummaries.Length],
					Units = new string[0]
				};

				for (int i = 0; i < componentSummaries.Length; i++)
				{
					// Cost value
					double value = componentSummaries[i]?.Values
						.Where(comp => comp.Type == type) // for this type
						.GroupBy(comp => comp.Type) // group by the type (single group)
						.Select(grp => grp.Sum(comp => comp.TotalCost)) // getting the sum
						.SingleOrDefault() ?? 0; // should be single

					// Zero becomes null so the validator treats it as blank. For example, a summed
					// cost of 5,000,000 at an exchange rate of 2 gives 5,000,000 / 2 / 1,000,000 =
					// 2.5.
					gd.Values[i] = value != 0 ? (value / _summaries[i].CurrencyExchangeRate) / _millionsRatio : (double?)null;
				}

				yield return gd;
			}

			// Totals
			{
				GraphData gd = new GraphData()
				{
					Group = group,
					Name = total,
					Units = new string[0],
					IsCurrency = true,
					Values = Enumerable.Range(0, componentSummaries.Length)
						.Select(i => new { i, totalCost = componentSummaries[i] != null ? componentSummaries[i].Total : 0 }) // actual and pipline costs
						.Select(c => c.totalCost > 0 ? (c.totalCost / _summaries[c.i].CurrencyExchangeRate) / _millionsRatio : (double?)null)
						.ToArray()
				};

				yield return gd;
			}

			if (boeExists)
			{
				// Totals cost / boe
				GraphData gd = new GraphData()
				{
					Group = group,
					Name = costboe,
					Units = new string[_summaries.Count],
					IsCurrency = false,
					Values = Enumerable.Range(0, componentSummaries.Length)
						.Select(i => new { i, totalcostboe = componentSummaries[i] != null ? componentSummaries[i].CostBoe : 0 }) // total
						.Select(c => c.totalcostboe > 0 ? c.totalcostboe : (double?)null)
						.ToArray()
				};

				yield return gd;
			}

		}

		#endregion

		#region TechnicalDetails
		/// <summary>
		/// Yields one row per technical detail key found in any summary, holding each project's
		/// value and unit abbreviation in its default unit. If the units differ between projects,
		/// the validator rejects the pair.
		/// </summary>
		IEnumerable<GraphData> GetTechnicalDetailsData()
		{
			IEnumerable<string> keys =
				_summaries.SelectMany(s => s.TechnicalDetails.Keys)
				.Distinct();

			foreach (string key in keys)
			{
				GraphData gd =
					new GraphData()
					{
						Name = key,
						Group = "Technical details",
						Values = new double?[_summaries.Count],
						Units = new string[_summaries.Count]
					};

				for (int i = 0; i < gd.Values.Length; i++)
				{
					gd.Values[i] = _summaries[i].TechnicalDetails[key].ValueInDefaultUnit;
					gd.Units[i] = _summaries[i].TechnicalDetails[key].DefaultUnitAbbr;
				}

				yield return gd;
			}
		}
		#endregion

		#region Opex
		IEnumerable<GraphData> GetOpexData()
		{
			// Yields no rows when no summary has OPEX.
			if (_summaries.All(s => s.Opex == null))
				yield break;

			IEnumerable<string> keys =
				_summaries.Select(s => s.Opex)
				.Where(o => o != null)
				.SelectMany(o => o.Keys)
				.Distinct();

			foreach (string name in keys)
			{
				GraphData gd =
					new GraphData()
					{
						Name = name,
						Group = "OPEX",
						Units = new string[_summaries.Count]
					};

				// Opex cost uses Millions $
				if (name != "OPEX cost / BOE")
				{
					// Currency rows are converted into millions of the common currency; a summary
					// without this key gets null.
					gd.Values = _summaries
					.Select(s =>
					{
						if (s.Opex == null || !s.Opex.ContainsKey(name))
						{
							return (double?)null;
						}
						else
							return s.Opex[name].TotalCost / s.CurrencyExchangeRate / _millionsRatio;
					})
					.ToArray();

					gd.IsCurrency = true;
				}
				else
				{
					// The per-BOE row is taken as stored, with no conversion, and is marked as
					// non-currency; all of its units stay null.
					gd.Values = _summaries
						.Select(s =>
						{
							if (s.Opex == null || !s.Opex.ContainsKey(name))
							{
								return (double?)null;
							}
							else
								return s.Opex[name].TotalCost;
						})
						.ToArray();

					gd.IsCurrency = false;
				}

				yield return gd;
			}

		}
		#endregion

		#region Investment profile
		/// <summary>
		/// Yields one row per category and name pair found in any summary's investment profile.
		/// Money categories are converted to millions; production categories keep their
		/// default-unit totals.
		/// </summary>
		IEnumerable<GraphData> GetInvestmentProfileData()
		{
			if (_summaries.All(s => s.InvestmentProfile == null))
				yield break;

			IEnumerable<string> categories =
				_summaries.Select(s => s.InvestmentProfile)
				.Where(i => i != null)
				.SelectMany(i => i.Keys)
				.Distinct();

			foreach (string category in categories)
			{
				// Only profiles that hold this category contribute their names.
				IEnumerable<string> keys =
					_summaries.Select(s => s.InvestmentProfile)
					.Where(i => i != null && i.ContainsKey(category))
					.SelectMany(i => i[category].Keys)
					.Distinct();

				// Production and CO2 emitted values are quantities, so they skip currency conversion
				// and the millions division and are taken in the default units, as the viewer's sheets
				// show them (the unit of the first project that has the value).
				bool isProduction = category == "Production" || category == "CO2 emitted";

				foreach (string name in keys)
				{
					// Only production categories get a unit, taken from the first profile that
					// holds this value; money rows get an empty string. Every project shares this
					// one unit, so the validator's unit check passes.
					string unit = _summaries.Select(s => s.InvestmentProfile)
						.Where(i => isProduction && i != null && i.ContainsKey(category) && i[category].ContainsKey(name))
						.Select(i => ((InvestmentProfileProductionValue)i[category][name]).DefaultUnit)
						.FirstOrDefault() ?? string.Empty;
					GraphData gd =
						new GraphData()
						{
							Group = "Investment profile",
							IsCurrency = !isProduction,
							Name = name,
							Units =
								Enumerable.Range(0, _summaries.Count)
								.Select(i => unit)
								.ToArray(),
							Values =
								new double?[_summaries.Count]
						};

					// Going through the projects and setting the gd.Values[] values
					for (int i = 0; i < _summaries.Count; i++)
					{
						if (_summaries[i].InvestmentProfile != null
							&& _summaries[i].InvestmentProfile.ContainsKey(category)
							&& _summaries[i].InvestmentProfile[category].ContainsKey(name))
						{
							InvestmentProfileValue value = _summaries[i].InvestmentProfile[category][name];
							// Production values are cast to InvestmentProfileProductionValue to
							// read their default-unit total. Projects that lack this category or
							// name keep null.
							gd.Values[i] = isProduction ? ((InvestmentProfileProductionValue)value).DefaultUnitTotal : value.Total;

							if (!isProduction)
								gd.Values[i] = (gd.Values[i] / _summaries[i].CurrencyExchangeRate / _millionsRatio);
						}
					}

					yield return gd;
				}

			}
		}
		#endregion
	}
}
