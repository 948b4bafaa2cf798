using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;


namespace RalnoTo.Questor.UserTools.DatabaseEditor
{
	/// <summary>
	/// stores underlying cell data values as double as opposed to CheckBox type bool
	/// </summary>
	internal class DbCheckBoxCellType : FarPoint.Win.Spread.CellType.CheckBoxCellType
	{
		#region Private Members
		/// <summary>
		/// True is stored as -1 and false as 0, the same values the log reads back.
		/// </summary>
		private int ToDouble(bool b)
		{
			if (b == true )
				return -1;
			else
				return 0;
		}

		private bool ToBoolean(double i)
		{
			// Only -1 counts as checked; any other number is shown unchecked.
			if (i == -1)
				return true;
			else
				return false;
		}
		#endregion

		#region Over-rides
		// needed to coerce this to stop conversion errors when tabbing out of a check box cell
		public override object GetEditorValue()
		{
			// The editor gives back a bool, which is turned into -1 or 0 so the cell keeps holding
			// a number.
			object o = base.GetEditorValue();
			if (o is bool)
				o = (double)ToDouble((bool)o);
			return o;
		}

		public override void SetEditorValue(object value)
		{
			// Stored numbers are turned back into bools before they reach the checkbox editor.
			if (value is double)
				value = ToBoolean((double)value);
			base.SetEditorValue(value);
		}

		public override void PaintCell(System.Drawing.Graphics g, System.Drawing.Rectangle r, 
			Appearance appearance, object value, 
			bool isSelected, bool isLocked, float zoomFactor)
		{
			// Numbers are turned into bools so the checkbox draws its checked state.
			if (value is double)
				value = ToBoolean((double)value);
			base.PaintCell (g, r, appearance, value, isSelected, isLocked, zoomFactor);
		}
		#endregion
	}
}
