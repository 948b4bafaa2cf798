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
	[Flags] public enum SelectionBlockOptions { None = 0, Cells = 1, Rows = 2, Columns = 4, Sheet = 8 }
	public enum BorderCollapse { Separate, Collapse }
	public enum InputMapMode { WhenFocused, WhenAncestorOfFocused }

	/// <summary>The view an event comes from: names the sheet it shows.</summary>
	public class SpreadView
	{
		readonly FpSpread spread;
		internal SpreadView(FpSpread spread) { this.spread = spread; }
		public SheetView GetSheetView() { return spread.ActiveSheet; }
		public FpSpread Owner { get { return spread; } }
	}

	public class CellClickEventArgs : EventArgs
	{
		public CellClickEventArgs(SpreadView view, int row, int column, int x, int y, MouseButtons button, bool columnHeader, bool rowHeader)
		{
			View = view; Row = row; Column = column; X = x; Y = y; Button = button; ColumnHeader = columnHeader; RowHeader = rowHeader;
		}
		public SpreadView View { get; }
		public int Row { get; }
		public int Column { get; }
		public int X { get; }
		public int Y { get; }
		public MouseButtons Button { get; }
		public bool ColumnHeader { get; }
		public bool RowHeader { get; }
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
		public EditorNotifyEventArgs(SpreadView view, Control editingControl, int row, int column)
		{
			View = view; EditingControl = editingControl; Row = row; Column = column;
		}
		public SpreadView View { get; }
		public Control EditingControl { get; }
		public int Row { get; }
		public int Column { get; }
	}

	public class EnterCellEventArgs : EventArgs
	{
		public EnterCellEventArgs(SpreadView view, int row, int column) { View = view; Row = row; Column = column; }
		public SpreadView View { get; }
		public int Row { get; }
		public int Column { get; }
	}

	public class TextTipFetchEventArgs : EventArgs
	{
		public TextTipFetchEventArgs(SpreadView view, int row, int column, bool columnHeader, bool rowHeader)
		{
			View = view; Row = row; Column = column; ColumnHeader = columnHeader; RowHeader = rowHeader;
		}
		public SpreadView View { get; }
		public int Row { get; }
		public int Column { get; }
		public bool ColumnHeader { get; }
		public bool RowHeader { get; }
		public bool ShowTip { get; set; }
		public string TipText { get; set; }
	}

	public class EditModeStartingEventArgs : EventArgs
	{
		public EditModeStartingEventArgs(int row, int column) { Row = row; Column = column; }
		public int Row { get; }
		public int Column { get; }
		public bool Cancel { get; set; }
	}

	public enum EditError { ValidationFailed, UserRejected }

	public class EditErrorEventArgs : EventArgs
	{
		public EditErrorEventArgs(SpreadView view, int row, int column, EditError error) { View = view; Row = row; Column = column; EditError = error; }
		public SpreadView View { get; }
		public int Row { get; }
		public int Column { get; }
		public EditError EditError { get; }
	}

	public class TopChangeEventArgs : EventArgs
	{
		public TopChangeEventArgs(int rowViewportIndex) { RowViewportIndex = rowViewportIndex; }
		public int RowViewportIndex { get; }
	}

	public class SheetTabClickEventArgs : EventArgs
	{
		public SheetTabClickEventArgs(int sheetTabIndex) { SheetTabIndex = sheetTabIndex; }
		public int SheetTabIndex { get; }
		public bool Cancel { get; set; }
	}

	public class SelectionChangedEventArgs : EventArgs
	{
		public SelectionChangedEventArgs(SpreadView view, Model.CellRange range) { View = view; Range = range; }
		public SpreadView View { get; }
		public Model.CellRange Range { get; }
	}

	public class SheetViewEventArgs : EventArgs
	{
		public SheetViewEventArgs(SheetView sheetView) { SheetView = sheetView; }
		public SheetView SheetView { get; }
	}

	/// <summary>Names a column the user sorted by clicking its header.</summary>
	public class AutoSortedColumnEventArgs : EventArgs
	{
	}

	public class ClipboardPastingEventArgs : EventArgs
	{
	}

	public class ClipboardPastedEventArgs : EventArgs
	{
		public ClipboardPastedEventArgs(SheetView sheetView, Model.CellRange range) { SheetView = sheetView; CellRange = range; }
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
	public class TabStrip { public TabStripButtonPolicy ButtonPolicy { get; set; } }
	public enum SearchFoundFlags { None, CellText, CellNote, CellTag }
	public class FpScrollBarButtonCollection { public FpScrollBarButtonCollection(string buttons) { } }
	public sealed class SpreadSkin { }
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
