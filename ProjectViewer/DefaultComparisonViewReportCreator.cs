/*
 * Fills a project comparison report for a list of summaries by overriding hooks of
 * ComparisonViewReportCreator. Technical-detail rows hold a title cell and then a value cell and a
 * unit cell for each summary. Investment-profile rows use one two-column cell per summary, so they
 * line up with the value and unit pair. Costs are divided by each summary's exchange rate. The
 * finished sheet gets a currency and unit-set section inserted ahead of the sections the base
 * class built.
 */
using System;
using System.Collections.Generic;
using System.IO;
using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.ProjectViewer
{
   internal class DefaultComparisonViewReportCreator : ComparisonViewReportCreator
   {
      public DefaultComparisonViewReportCreator(IList<ProjectSummary> summaries)
         : base(summaries)
      {
      }

      /// <summary>
      /// Each display name gives one row with 1 + 2 × summary-count cells. For example, two
      /// summaries give five cells: title, value1, unit1, value2, unit2.
      /// </summary>
      protected override IEnumerable<ReportSectionRow> CreateTechDetailsRows(params string[] displayNames)
      {
         List<ReportSectionRow> rows = new List<ReportSectionRow>(displayNames.Length);

         foreach (string displayName in displayNames)
         {
            ReportSectionRow row = new ReportSectionRow();
            rows.Add(row);

            row.Add(new ReportSectionCell { Style = "PropertyTitleBold", Value = displayName, Colspan = 1 });

            foreach (ProjectSummary summary in _summaries)
            {
               TechnicalProperty prop = summary.TechnicalDetails[displayName];

               // A property with no default unit is shown with integer styling even when its type
               // is not Integer.
               bool isInteger = string.IsNullOrEmpty(prop.DefaultUnitAbbr) || prop.Type == QValueType.Integer;
               // The unit stays empty when the value is null, so a blank value cell is not
               // followed by a unit.
               string unit = string.Empty;
               if (prop.Value != null)
               {
                  unit = prop.DefaultUnitAbbr ?? string.Empty;
               }

               row.Add(new ReportSectionCell
                        {
                           Style = isInteger ? "PropertyValueInteger" : "PropertyValueReal",
                           Value = prop.Value == null ? null : (object)prop.ValueInDefaultUnit.Value,
                           Colspan = 1
                        });

               row.Add(new ReportSectionCell { Style = "PropertyValueUnit", Value = unit, Colspan = 1 });
            }
         }

         return rows;
      }

      /// <summary>
      /// The cost is divided by the summary's exchange rate. For example, a cost of 1000 with a
      /// rate of 0.8 gives 1250.
      /// </summary>
      protected override object GetCost(double cost, ProjectSummary summary)
      {
         return cost / summary.CurrencyExchangeRate;
      }

      protected override ReportSheet CreateReportSheet()
      {
         ReportSheet sheet = base.CreateReportSheet();

         // A null sheet from the base is returned as it is, with no title section added.
         if (sheet != null)
         {
            ReportSection titleSection = CreateUnitSetAndCurrencySection();
            // Index 0 puts the currency and unit-set rows above every section the base produced.
            sheet.Insert(0, titleSection);

            sheet.Title = ComparisonSheetName;
         }

         return sheet;
      }

      private ReportSection CreateUnitSetAndCurrencySection()
      {
         ReportSection section = new ReportSection { IsTitlesSection = true };
         UnitSetInfo unitSetInfo = ProjectSummaryManager.Instance.DefaultUnitSetInfo;

         string currency = "US $";
         // A built-in set shows its enum name. A custom set shows only its file name without the
         // extension, so "Metric.xml" gives "Metric".
         string unitSetName = unitSetInfo.IsDefaultBuiltIn ? unitSetInfo.BuiltInUnitSet.ToString() : Path.GetFileNameWithoutExtension(unitSetInfo.PathToCustomUnitSet);

         section.Add(ComparisonViewReportCreator.CreateRow("Currency", new[] { currency }));
         section.Add(ComparisonViewReportCreator.CreateRow("Unit set", new[] { unitSetName }));

         return section;
      }

      /// <summary>
      /// The name cell takes the unit of the first summary that has this entry, and units from
      /// later summaries are not checked. A summary without the entry still gets an empty styled
      /// cell, which keeps the columns aligned.
      /// </summary>
      protected override ReportSectionRow CreateInvestmentProfileRow(string categoryName, string name, bool isInteger)
      {
         ReportSectionRow row = new ReportSectionRow();

         ReportSectionCell nameCell = new ReportSectionCell { Colspan = 1, Style = "PropertyTitle", Value = name };

         bool hasUnit = false;
         row.Add(nameCell);
         foreach (ProjectSummary summary in _summaries)
         {
            if (summary.InvestmentProfile != null && summary.InvestmentProfile.ContainsKey(categoryName) && summary.InvestmentProfile[categoryName].ContainsKey(name))
            {
               // The entry must be an InvestmentProfileProductionValue, or the cast throws
               // InvalidCastException.
               InvestmentProfileProductionValue value = (InvestmentProfileProductionValue)summary.InvestmentProfile[categoryName][name];
               if (!hasUnit)
               {
                  nameCell.Value = nameCell.Value + " " + value.DefaultUnit;

                  hasUnit = true;
               }
               row.Add(new ReportSectionCell { Colspan = 2, Style = isInteger ? "PropertyValueInteger" : "PropertyValueReal", Value = value.DefaultUnitTotal });
            }
            else
            {
               row.Add(new ReportSectionCell { Colspan = 2, Style = isInteger ? "PropertyValueInteger" : "PropertyValueReal" });
            }
         }

         return row;
      }
   }
}
