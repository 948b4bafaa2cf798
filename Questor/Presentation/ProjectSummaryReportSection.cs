using System.Drawing;
using System.Drawing.Printing;
using FarPoint.Win.Spread;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Reporting;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.QuestorShared;

namespace RalnoTo.Questor.Presentation
{
    /// <summary>
    /// This report prints the project's main field data (name, location, product, field life,
    /// design rates) from the field development profile on one portrait page.
    /// </summary>
    public class ProjectSummaryReportSection : ReportDocumentSection
    {
        /// <summary>
        /// The profile values shown, in order; those the profile doesn't hold are skipped.
        /// </summary>
        private static readonly string[] SummaryProperties =
        {
            "ProjectName", "OffOn", "Region", "Terrain", "WaterDepth", "Elevation", "MainProduct",
            "FieldLife", "OnstreamDays", "OilProductionDesignRate", "GasProductionDesignRate",
            "AssociatedGasDesignRate", "AssociatedLiquidDesignRate", "NumberProducingWells"
        };

        private const int ColName = 0;
        private const int ColValue = 1;
        private const int ColUnits = 2;

        public ProjectSummaryReportSection(ProductionProfile profile)
        {
            _profile = profile;
        }

        /// <summary>
        /// Sets up the workbook for printing
        /// </summary>
        public override void BeginSection()
        {
            _workBook = new FpSpread();
            _workBook.Sheets.Add(CreateWorksheet(_profile));
        }

        public override void QueryPageSettings(PageSettings settings)
        {
            settings.Landscape = false;
        }

        /// <summary>
        /// The summary fits on one page, so the section ends after a single call.
        /// </summary>
        public override bool PrintPage(Graphics gfx)
        {
            var printArea = new Rectangle((int)gfx.ClipBounds.Left, (int)gfx.ClipBounds.Top, (int)gfx.ClipBounds.Width, (int)gfx.ClipBounds.Height);
            _workBook.ActiveSheet.PrintInfo.ZoomFactor = 1f;
            SpreadHelper.PrintOnSinglePage(gfx, _workBook, 0, printArea);
            return true;
        }

        public override void EndSection()
        {
            _workBook.Dispose();
        }

        /// <summary>
        /// Returns the printable worksheet: one row per profile value with its name, value and unit.
        /// </summary>
        public static SheetView CreateWorksheet(ProductionProfile profile)
        {
            var sheet = new SheetView("Project summary");
            sheet.ColumnCount = ColUnits + 1;
            sheet.RowCount = SummaryProperties.Length + 2;
            sheet.Columns[ColName].Width = 220;
            sheet.Columns[ColValue].Width = 160;
            sheet.Columns[ColUnits].Width = 80;
            sheet.Cells[0, ColName].Text = "Project summary";

            int row = 2;
            foreach (string name in SummaryProperties)
            {
                QValue value = profile.Properties[name];
                if (value == null)
                {
                    continue;
                }
                sheet.Cells[row, ColName].Text = value.DisplayName;
                sheet.Cells[row, ColValue].Text = ValueText(value);
                sheet.Cells[row, ColUnits].Text = value.IsNull || value.QUnit == null ? string.Empty : value.QUnit.Abbr;
                row++;
            }
            sheet.RowCount = row;
            return sheet;
        }

        #region Private

        private readonly ProductionProfile _profile;
        private FpSpread _workBook;

        /// <summary>
        /// An option's text for enumerations, else the value as the profile holds it.
        /// </summary>
        private static string ValueText(QValue value)
        {
            if (!value.IsNull && value.EnumOptions != null && value.EnumOptions.IsValidOption(value.ToInt()))
            {
                return value.EnumOptions[value.ToInt()].Text;
            }
            return value.IsNull ? string.Empty : value.ToString();
        }

        #endregion
    }
}
