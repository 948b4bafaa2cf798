using FarPoint.Win.Spread;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component;
using Xunit;
using OpexModel = RalnoTo.Questor.Domain.Opex.Opex;

namespace Questor.Tests.Domain
{
    /// <summary>
    /// An OPEX cell the user overrides keeps its calculated formula while locked and gets it back
    /// when unlocked; a comment goes only on a locked cell and goes with the lock.
    /// </summary>
    public class OpexCellLockTests
    {
        [Fact]
        public void LockingKeepsTheFormulaAndUnlockingRestoresIt()
        {
            var sheet = new SheetView("Offshore") { RowCount = 5, ColumnCount = 5 };
            OpexNode.CreateValue(sheet, new OpexNode(new OpexItem("OPEX", "OPEX")), "Y1", "Year 1", QValueType.Real, 2, 3);
            Cell cell = sheet.Cells[2, 3];
            cell.StyleName = "EdValue";
            cell.Formula = "1200";

            OpexModel.SetUserComment(cell, new UserComment("ignored"));
            Assert.False(OpexModel.HasUserComment(cell));

            OpexModel.LockCell(cell);
            cell.Value = 900.0;
            OpexModel.SetUserComment(cell, new UserComment("from the operator"));

            Assert.True(OpexModel.IsCellLocked(cell));
            Assert.Equal("", cell.Formula);
            Assert.Equal("EdValue_CLocked", cell.StyleName);

            OpexModel.UnlockCell(cell);

            Assert.False(OpexModel.IsCellLocked(cell));
            Assert.False(OpexModel.HasUserComment(cell));
            Assert.Equal("1200", cell.Formula);
            Assert.Equal("EdValue", cell.StyleName);
        }
    }
}
