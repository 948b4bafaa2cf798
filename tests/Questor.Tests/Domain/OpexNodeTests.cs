using FarPoint.Win.Spread;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component;
using Xunit;

namespace Questor.Tests.Domain
{
    /// <summary>
    /// An edited cell of an OPEX-style sheet (investment profile, GHG emissions) is stored under
    /// the path of its node and found again by that key when the stored values are put back.
    /// </summary>
    public class OpexNodeTests
    {
        [Fact]
        public void AYearlyCellIsStoredUnderItsNodePathAndFoundAgain()
        {
            var root = new OpexNode(new OpexItem("IPP", "IPP"));
            var section = root.Add(new OpexItem("Offshore", "Offshore"));
            var sheet = new SheetView("Offshore") { RowCount = 30, ColumnCount = 5 };
            OpexNode seismic = OpexNode.CreateYearlyValueVertical(sheet, OpexNode.Create(section, "E&A", "Exploration & appraisal"),
                "Seismic", "Seismic", QValueType.Real, 18, 3, 5, "MM");

            var data = (OpexCellData)sheet.Cells[20, 3].Tag;
            var key = new OpexKey(data.Node.Path.ToString());

            Assert.Same(seismic, data.Node);
            Assert.Equal("Offshore/E&A/Seismic", key.ToString());
            Assert.True(key.StartsWith(new OpexKey(section.Key)));
            Assert.Same(seismic, root[key]);
            Assert.Null(sheet.Cells[23, 3].Tag);
        }
    }
}
