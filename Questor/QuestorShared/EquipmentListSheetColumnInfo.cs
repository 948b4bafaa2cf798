/*
 * Extends an equipment-list column description with spreadsheet layout data: left and right
 * borders, sheet column index, column width and horizontal cell alignment.
 */
using FarPoint.Win.Spread;

using RalnoTo.Questor.Domain.Component.EquipmentList;

namespace RalnoTo.Questor.QuestorShared
{
    internal class EquipmentListSheetColumnInfo : EquipmentListColumnInfo
    {
        /// <summary>
        /// Copies only ID, Type, UnitCategory and Unit from the template; the layout fields keep
        /// their default values until the caller sets them.
        /// </summary>
        public EquipmentListSheetColumnInfo(EquipmentListColumnInfo template)
        {
            this.ID = template.ID;
            this.Type = template.Type;
            this.UnitCategory = template.UnitCategory;
            this.Unit = template.Unit;
        }

        public bool HasLeftBorder;
        public bool HasRightBorder;
        public int SheetColumnIndex;
        public int SheetColumnWidth;
        public CellHorizontalAlignment HoriztonalAlignment;
    }
}
