// Stand-in for FarPoint Spread (the control's events and the settings its designer code sets),
// written from the project's callers. Only the members the project calls are here.
using System;
using System.Windows.Forms;

namespace FarPoint.Win.Spread
{
	public enum SplitBoxPolicy { AsNeeded, Never, Always }
	public enum ScrollBarPolicy { AsNeeded, Never, Always }
	public enum ScrollBarTrackPolicy { Off, Both }
	public enum TabStripPolicy { AsNeeded, Never, Always }
	public enum TextTipPolicy { Off, Fixed, Floating }
	public enum SelectionBlockOptions { None, Cells }
	public enum BorderCollapse { Separate, Collapse }
	public enum InputMapMode { WhenAncestorOfFocused }

	/// <summary>The view an event comes from: names the sheet it shows.</summary>
	public class SpreadView
	{
		readonly FpSpread spread;
		internal SpreadView(FpSpread spread) { this.spread = spread; }
		public SheetView GetSheetView() { return spread.ActiveSheet; }
	}

	public class CellClickEventArgs : EventArgs
	{
		internal CellClickEventArgs(SpreadView view, int row, int column, int x, int y, MouseButtons button)
		{
			View = view; Row = row; Column = column; X = x; Y = y; Button = button;
		}
		public SpreadView View { get; }
		public int Row { get; }
		public int Column { get; }
		/// <summary>The mouse position in the control.</summary>
		public int X { get; }
		public int Y { get; }
		public MouseButtons Button { get; }
		public bool Cancel { get; set; }
	}

	public class ChangeEventArgs : EventArgs
	{
		public ChangeEventArgs(SpreadView view, int row, int column) { View = view; Row = row; Column = column; }
		public SpreadView View { get; }
		public int Row { get; }
		public int Column { get; }
	}

	public class EditorNotifyEventArgs : EventArgs
	{
		internal EditorNotifyEventArgs(Control editingControl, int row, int column)
		{
			EditingControl = editingControl; Row = row; Column = column;
		}
		public Control EditingControl { get; }
		public int Row { get; }
		public int Column { get; }
	}

	public class EnterCellEventArgs : EventArgs
	{
		internal EnterCellEventArgs(int row, int column) { Row = row; Column = column; }
		public int Row { get; }
		public int Column { get; }
	}

	public class TextTipFetchEventArgs : EventArgs
	{
		internal TextTipFetchEventArgs(int row, int column) { Row = row; Column = column; }
		public int Row { get; }
		public int Column { get; }
		public bool ShowTip { get; set; }
		public string TipText { get; set; }
	}

	public class EditModeStartingEventArgs : EventArgs
	{
		internal EditModeStartingEventArgs() { }
	}

	public enum EditError { ValidationFailed, UserRejected }

	public class EditErrorEventArgs : EventArgs
	{
		internal EditErrorEventArgs(EditError error) { EditError = error; }
		public EditError EditError { get; }
	}

	public class TopChangeEventArgs : EventArgs
	{
		internal TopChangeEventArgs(int rowViewportIndex) { RowViewportIndex = rowViewportIndex; }
		public int RowViewportIndex { get; }
	}

	public class SheetTabClickEventArgs : EventArgs
	{
		internal SheetTabClickEventArgs(int sheetTabIndex) { SheetTabIndex = sheetTabIndex; }
		public int SheetTabIndex { get; }
	}

	public class SelectionChangedEventArgs : EventArgs
	{
		internal SelectionChangedEventArgs() { }
	}

	public class SheetViewEventArgs : EventArgs
	{
		internal SheetViewEventArgs() { }
	}

	/// <summary>Names a column the user sorted by clicking its header.</summary>
	public class AutoSortedColumnEventArgs : EventArgs
	{
		internal AutoSortedColumnEventArgs() { }
	}

	public class ClipboardPastingEventArgs : EventArgs
	{
		internal ClipboardPastingEventArgs() { }
	}

	public class ClipboardPastedEventArgs : EventArgs
	{
		internal ClipboardPastedEventArgs(SheetView sheetView, Model.CellRange range) { SheetView = sheetView; CellRange = range; }
		public SheetView SheetView { get; }
		public Model.CellRange CellRange { get; }
	}

	public delegate void CellClickEventHandler(object sender, CellClickEventArgs e);
	public delegate void ChangeEventHandler(object sender, ChangeEventArgs e);
	public delegate void EditorNotifyEventHandler(object sender, EditorNotifyEventArgs e);
	public delegate void EnterCellEventHandler(object sender, EnterCellEventArgs e);
	public delegate void TextTipFetchEventHandler(object sender, TextTipFetchEventArgs e);
	public delegate void EditModeStartingEventHandler(object sender, EditModeStartingEventArgs e);
	public delegate void EditErrorEventHandler(object sender, EditErrorEventArgs e);
	public delegate void TopChangeEventHandler(object sender, TopChangeEventArgs e);
	public delegate void SheetTabClickEventHandler(object sender, SheetTabClickEventArgs e);
	public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);
	/// <summary>Takes the Windows Forms event data, as the forms' handlers are written for it.</summary>
	public delegate void ColumnWidthChangedEventHandler(object sender, System.Windows.Forms.ColumnWidthChangedEventArgs e);
	public delegate void ClipboardPastingEventHandler(object sender, ClipboardPastingEventArgs e);
	public delegate void ClipboardPastedEventHandler(object sender, ClipboardPastedEventArgs e);

	/// <summary>Look-and-feel pieces the designer code sets (kept, the grid draws them plainly).</summary>
	public class DefaultScrollBarRenderer { }
	public class DefaultFocusIndicatorRenderer { }
	public class SolidFocusIndicatorRenderer : DefaultFocusIndicatorRenderer { }
	public enum TabStripButtonPolicy { AsNeeded, Always }

	/// <summary>The settings of the sheet tab strip.</summary>
	public class TabStrip { internal TabStrip() { } public TabStripButtonPolicy ButtonPolicy { get; set; } }
	public enum SearchFoundFlags { None, CellText }
	/// <summary>
	/// The button list is ignored here, while Spread reads it to set which buttons the scroll bar
	/// shows and in what order.
	/// </summary>
	public class FpScrollBarButtonCollection { public FpScrollBarButtonCollection(string buttons) { } }
	public sealed class SpreadSkin { internal SpreadSkin() { } }
	public static class DefaultSpreadSkins { public static readonly SpreadSkin Classic = new SpreadSkin(); }

	/// <summary>The control's scroll bars, with the settings the designer code gives them.</summary>
	public class SpreadHScrollBar : HScrollBar
	{
		public FpScrollBarButtonCollection Buttons { get; set; }
		public DefaultScrollBarRenderer Renderer { get; set; }
	}

	public class SpreadVScrollBar : VScrollBar
	{
		public FpScrollBarButtonCollection Buttons { get; set; }
		public DefaultScrollBarRenderer Renderer { get; set; }
	}

	/// <summary>Key strokes mapped to actions; a key mapped to <see cref="SpreadActions.None"/> is ignored.</summary>
	public class InputMap
	{
		internal readonly System.Collections.Generic.Dictionary<Keys, object> Map = new System.Collections.Generic.Dictionary<Keys, object>();
		public void Put(Keystroke keystroke, object action) { Map[keystroke.Keys] = action; }
		public void Remove(Keystroke keystroke) { Map.Remove(keystroke.Keys); }
	}

	public class Keystroke
	{
		internal Keys Keys;
		public Keystroke(Keys keyCode, Keys modifiers) { Keys = keyCode | modifiers; }
	}

	public static class SpreadActions { public static readonly object None = new object(); }
}
