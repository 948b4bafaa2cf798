/*
 * Holds the project sort settings and turns them into comparers that order report sheets. The
 * predefined sort types compare one property of each sheet, then fall back to the title when they
 * tie. The custom sort walks the criteria list in order and returns the first difference it finds.
 * Each comparer reads the settings object it was given. The list of criterion names is built once,
 * sorted, and cached in a static field.
 */
using System;
using System.Collections.Generic;

namespace RalnoTo.Questor.ProjectViewer
{
   /// <summary>
   /// The default criterion is "(none)" ascending, and the custom comparer treats "(none)" as the
   /// end of the criteria list.
   /// </summary>
   public class SortCriteria
   {
      public SortCriteria()
      {
         SortBy = ProjectSortSettings.SortByNoneCriteriaName;
         SortOrder = ProjectSortOrder.Ascending;
      }

      public string SortBy { get; set; }
      public ProjectSortOrder SortOrder { get; set; }
   }

   public class ProjectSortSettings
   {
      public const string SortByNoneCriteriaName = "(none)";
      /// <summary>
      /// This field is filled on the first read of CustomSortCreateriaNames, and the same array is
      /// returned after that.
      /// </summary>
      private static string[] _customSortCreateriaNames;

      public ProjectSortSettings()
      {
         SortType = ProjectSortType.Manual;
         SortOrder = ProjectSortOrder.Ascending;
      }

      public ProjectSortType SortType { get; set; }
      public ProjectSortOrder SortOrder { get; set; }

      /// <summary>
      /// The constructor leaves this list null. It must be set before CustomProjectComparer
      /// compares, because that comparer enumerates it directly.
      /// </summary>
      public List<SortCriteria> CustomSortCriteria { get; set; }

      public static string[] CustomSortCreateriaNames
      {
         get
         {
            if (_customSortCreateriaNames == null)
            {
               List<string> list = new List<string> {
                  SortByNoneCriteriaName, 
                  "Associated flowrate", 
                  "CO2", 
                  "Crude API", 
                  "Design production flowrate", 
                  "Distance to infrastructure", 
                  "Field life", 
                  "Gas injection flowrate", 
                  "Gas injection wells", 
                  "GOR/LGR", 
                  "H2S", 
                  "Lifecycle cost / BOE", 
                  "Lifecycle expenditure", 
                  "Maximum drilling stepout", 
                  "Number of onstream days", 
                  "Well flow", 
                  "Plateau duration",
                  "Plateau rate", 
                  "Production wells", 
                  "Productivity",
                  "Recoverable reserves", 
                  "Reservoir depth", 
                  "Reservoir length", 
                  "Reservoir pressure", 
                  "Reservoir width", 
                  "Water depth", 
                  "Water injection flowrate", 
                  "Water injection wells", 
                  "Years to plateau"
                  };
               list.Sort();

               _customSortCreateriaNames = list.ToArray();
            }

            return _customSortCreateriaNames;
         }
      }

      /// <summary>
      /// Manual, the constructor's default, falls to the default case and throws. A comparer can
      /// therefore be requested only after SortType has been changed.
      /// </summary>
      public IComparer<ReportSheet> GetComparer()
      {
         switch (SortType)
         {
            case ProjectSortType.Name:
            case ProjectSortType.PrimaryLocation:
            case ProjectSortType.DevelopmentType:
            case ProjectSortType.Capex:
            case ProjectSortType.RecoverableReserves:
               return new PredefinedCriteriaComparer(this);
            case ProjectSortType.Custom:
               return new CustomProjectComparer(this);
            default:
               throw new InvalidOperationException("SortType is not supported.");
         }
      }
   }

   public class PredefinedCriteriaComparer : IComparer<ReportSheet>
   {
      private ProjectSortSettings _settings;
      /// <summary>
      /// This factor is +1 for ascending and -1 for descending, and multiplying by it reverses the
      /// order. It is captured when the comparer is built, so later SortOrder changes are not seen,
      /// while SortType is read on every call.
      /// </summary>
      private int _orderFactor;

      public PredefinedCriteriaComparer(ProjectSortSettings settings)
      {
         _settings = settings;
         _orderFactor = (settings.SortOrder == ProjectSortOrder.Ascending) ? 1 : -1;
      }

      public int Compare(ReportSheet sheet1, ReportSheet sheet2)
      {
         int comparisonResult;
         switch (_settings.SortType)
         {
            case ProjectSortType.Name:
               comparisonResult = sheet1.Title.CompareTo(sheet2.Title) * _orderFactor;
               break;
            case ProjectSortType.PrimaryLocation:
               // The title tie-break is multiplied by the same factor, so a descending sort also
               // reverses titles within equal groups.
               comparisonResult = sheet1.ProjectType.CompareTo(sheet2.ProjectType) * _orderFactor;
               if (comparisonResult == 0)
               {
                  comparisonResult = sheet1.Title.CompareTo(sheet2.Title) * _orderFactor;
               }
               break;
            case ProjectSortType.DevelopmentType:
               comparisonResult = sheet1.MainProduct.CompareTo(sheet2.MainProduct) * _orderFactor;
               if (comparisonResult == 0)
               {
                  comparisonResult = sheet1.Title.CompareTo(sheet2.Title) * _orderFactor;
               }
               break;
            case ProjectSortType.Capex:
               comparisonResult = sheet1.AssociatedSummary.Capex.Total.CompareTo(sheet2.AssociatedSummary.Capex.Total) * _orderFactor;
               if (comparisonResult == 0)
               {
                  comparisonResult = sheet1.Title.CompareTo(sheet2.Title) * _orderFactor;
               }
               break;
            case ProjectSortType.RecoverableReserves:
               // The .Value call requires a value to be present. Unlike the custom comparer, this
               // path has no null handling.
               double recRes1 = sheet1.AssociatedSummary.TechnicalDetails["Recoverable reserves"].ValueInDefaultUnit.Value;
               double recRes2 = sheet2.AssociatedSummary.TechnicalDetails["Recoverable reserves"].ValueInDefaultUnit.Value;
               comparisonResult = recRes1.CompareTo(recRes2) * _orderFactor;
               if (comparisonResult == 0)
               {
                  comparisonResult = sheet1.Title.CompareTo(sheet2.Title) * _orderFactor;
               }
               break;
            default:
               throw new InvalidOperationException("project sort type is not supported.");
         }

         return comparisonResult;
      }
   }

   public class CustomProjectComparer : IComparer<ReportSheet>
   {
      private ProjectSortSettings _settings;

      public CustomProjectComparer(ProjectSortSettings settings)
      {
         _settings = settings;
      }

      public int Compare(ReportSheet sheet1, ReportSheet sheet2)
      {
         // Criteria are tried in list order. The first "(none)" entry stops the loop, so any
         // criteria after it are ignored.
         foreach (SortCriteria criteria in _settings.CustomSortCriteria)
         {
            if (criteria.SortBy == ProjectSortSettings.SortByNoneCriteriaName)
            {
               break;
            }

            int currentOrderFactor = (criteria.SortOrder == ProjectSortOrder.Ascending) ? 1 : -1;

            double? val1, val2;
            // Two criterion names read summary properties directly, and every other name is looked
            // up in TechnicalDetails.
            if (criteria.SortBy == "Lifecycle expenditure")
            {
               val1 = sheet1.AssociatedSummary.LifecycleExpenditure;
               val2 = sheet2.AssociatedSummary.LifecycleExpenditure;
            }
            else if (criteria.SortBy == "Lifecycle cost / BOE")
            {
               val1 = sheet1.AssociatedSummary.LifecycleCostBoe;
               val2 = sheet2.AssociatedSummary.LifecycleCostBoe;
            }
            else
            {
               val1 = sheet1.AssociatedSummary.TechnicalDetails[criteria.SortBy].ValueInDefaultUnit;
               val2 = sheet2.AssociatedSummary.TechnicalDetails[criteria.SortBy].ValueInDefaultUnit;
            }

            // A present value ranks after a missing one when ascending. For example, val1 = 5 and
            // val2 = null return 1 ascending, placing sheet1 later. Descending returns -1, so
            // present values come first.
            if (val1 != null && val2 == null)
            {
               return currentOrderFactor;
            }

            if (val1 == null && val2 != null)
            {
               return -1 * currentOrderFactor;
            }

            // Two missing values tie on this criterion, so later criteria are tried.
            if (val1 == null && val2 == null)
            {
               continue;
            }

            // For example, ascending 3 against 7 gives -1 and descending gives 1. A zero result
            // moves on to the next criterion.
            int result = val1.Value.CompareTo(val2.Value) * currentOrderFactor;
            if (result != 0)
            {
               return result;
            }
         }

         // A zero is returned when every criterion ties, when "(none)" is reached, or when the
         // list is empty.
         return 0;
      }
   }
}
