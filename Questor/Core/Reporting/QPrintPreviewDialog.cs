/*
 * Print preview window that puts a QPrintPreviewControl under a toolbar and keeps the toolbar in
 * step with the control's Zoom and StartPage events: the zoom text, the percent and fit menu
 * checks, the fit buttons and the page box. Setting Document hooks its EndPrint, so the page count
 * label and toolbar state are filled in once the preview has rendered. Each print builds a new
 * PrintDocument but reuses one PrinterSettings object. BeginPrint, QueryPageSettings and PrintPage
 * then share a page counter and draw one preview page image per printed page. _ignoreCheckedEvent
 * stops check changes made by code from re-entering the zoom handlers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using RalnoTo.Questor.Core.Properties;

namespace RalnoTo.Questor.Core.Reporting
{
	public partial class QPrintPreviewDialog : Form
	{
		/// <summary>
		/// Set while code changes Checked states or the zoom, so the CheckedChanged handlers and
		/// SetNumericChecked return at once instead of recursing or clearing the fit mode.
		/// </summary>
		bool _ignoreCheckedEvent;
		bool _ignoreCurrentPagePageChanged;
		/// <summary>
		/// Taken from the first PrintDocument's settings on the first print and reused afterwards,
		/// so print dialog choices carry over to later prints and to the tooltip.
		/// </summary>
		PrinterSettings _printerSettings;
		/// <summary>
		/// One-based number of the next page to print; set in BeginPrint, may be replaced in
		/// QueryPageSettings, and advanced in PrintPage.
		/// </summary>
		int _currentPrintPage;
		/// <summary>
		/// Fetched in QueryPageSettings and drawn by the PrintPage call that follows it.
		/// </summary>
		Image _currentPrintPageImage;
		public QPrintPreviewDialog()
		{
			_ignoreCheckedEvent = false;
			_ignoreCurrentPagePageChanged = false;
			InitializeComponent();

			// Both boxes share TextBox_KeyDown for page keys; Enter is handled separately in each
			// box's KeyPress.
			if (toolStripZoom.TextBox != null)
			{
				toolStripZoom.TextBox.KeyPress += ZoomTextBox_KeyPress;
				toolStripZoom.TextBox.KeyDown += TextBox_KeyDown;
			}

			if (toolStripCurrentPage.TextBox != null)
			{
				toolStripCurrentPage.TextBox.KeyPress += PageTextBox_KeyPress;
				toolStripCurrentPage.TextBox.KeyDown += TextBox_KeyDown;
			}

			toolStrip1.MouseWheel += toolStrip_MouseWheel;
		}
		
		void toolStrip_MouseWheel(object sender, MouseEventArgs e)
		{
			printPreviewControl.ProcessMouseWheel(e);
		}

		void TextBox_KeyDown(object sender, KeyEventArgs e)
		{
			// PageUp and PageDown in either box move one page, kept within 0..PagesCount-1; the
			// control's StartPageChanged then updates the page box and the buttons.
			if (e.KeyCode == Keys.Prior)
			{
				if (printPreviewControl.StartPage > 0)
					printPreviewControl.StartPage--;
			}
			if (e.KeyCode == Keys.Next)
			{
				if (printPreviewControl.StartPage < printPreviewControl.PagesCount - 1)
					printPreviewControl.StartPage++;
			}
		}

		public QPrintPreviewDialog(ReportDocument document) : this()
		{
			Document = document;
			// Runs after Document is set because, before any print, the tooltip reads
			// Document.PrinterSettings.
			this.SetPrintToolTipText();
		}

		public ReportDocument Document
		{
			get
			{
				return printPreviewControl.Document;
			}
			set
			{
				// Document_EndPrint removes itself after its first run, so it reacts only to the
				// first rendering after each assignment.
				if (value != null)
				{
					((PrintDocument)value).EndPrint += Document_EndPrint;
					if (!string.IsNullOrEmpty(value.DocumentName))
						this.Text = value.DocumentName;
				}
				printPreviewControl.Document = value;
			}
		}

		void ZoomTextBox_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				int zoom;
				
				// Accepts "150%", "150" or " 15 0 %"; for example "250%" gives a zoom of 2.5.
				// Values outside 10..500 are ignored, and the text is reset to the actual zoom.
				if (TryParseZoomString(toolStripZoom.Text, out zoom) && zoom >= 10 && zoom <= 500)
				{
					printPreviewControl.Zoom = zoom / 100f;
				}
				
				SetActualZoomText();
				printPreviewControl.Focus();
			}
		}

		void PageTextBox_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (_ignoreCurrentPagePageChanged)
				return;

			if (e.KeyChar == '\r')
			{
				int newPage;

				// The box is one-based: with 5 pages, "3" gives StartPage 2, while "0" or "6"
				// fails the range test and the box is reset.
				if (int.TryParse(toolStripCurrentPage.Text, out newPage)
				    && newPage - 1 < printPreviewControl.PagesCount
				    && newPage - 1 >= 0)
				{
					printPreviewControl.StartPage = newPage - 1;
				}
				else
				{
					SetCurrentPage();
				}
			}
		}

		void Document_EndPrint(object sender, PrintEventArgs e)
		{
			SetCurrentPage();
			SetActualZoomText();
			toolStripLabelPages.Text = string.Format("of {0}", printPreviewControl.PagesCount);

            // With no pages the whole toolbar is disabled. Otherwise the start-page handler is
            // called directly to set the navigation buttons and reapply any fit mode.
            if (printPreviewControl.PagesCount == 0)
                toolStrip1.Enabled = false;
            else
                printPreviewControl_StartPageChanged(sender, e);

			printPreviewControl.Zoom = 1;
			((PrintDocument)sender).EndPrint -= Document_EndPrint;
		}

		void printPreviewControl_StartPageChanged(object sender, EventArgs e)
		{
			SetCurrentPage();
			// With a single page, both buttons are disabled, because StartPage 0 is also
			// PagesCount-1.
			toolStripButtonPrevPage.Enabled = printPreviewControl.StartPage != 0;
			toolStripButtonNextPage.Enabled = printPreviewControl.StartPage != printPreviewControl.PagesCount - 1;
			CheckForSpecialZoom();
		}

		/// <summary>
		/// Fit zoom depends on the page and the window size, so it is recomputed here. The flag
		/// stops the resulting zoom change from clearing the fit checks through SetNumericChecked.
		/// </summary>
		void CheckForSpecialZoom()
		{
			if (toolStripFitWidth.Checked)
			{
				_ignoreCheckedEvent = true;
				printPreviewControl.SetFitWidthZoom();
				_ignoreCheckedEvent = false;
			}
			if (toolStripFitPage.Checked)
			{
				_ignoreCheckedEvent = true;
				printPreviewControl.SetFitPageZoom();
				_ignoreCheckedEvent = false;
			}
		}

		void printPreviewControl_ZoomChanged(object sender, EventArgs e)
		{
			SetActualZoomText();
		}

		void SetActualZoomText()
		{
			toolStripZoom.Text = ZoomToString(printPreviewControl.Zoom);
			SetNumericChecked();
		}

		/// <summary>
		/// Spaces are removed, and a '%' is allowed only as the last character: "50%" gives 50,
		/// while "5%0" and "%" fail.
		/// </summary>
		static bool TryParseZoomString(string percentString, out int result)
		{
			string s = percentString.Replace(" ", string.Empty);
			result = 0;
			int index = s.IndexOf("%");
			if (index != s.Length - 1 && index >= 0)
				return false;
			s = s.Replace("%", string.Empty);
			return int.TryParse(s, out result);
		}
		
		static string ZoomToString(double zoom)
		{
			// Truncates, so 0.755 gives "75%". The same string is matched against the menu item
			// texts.
			return string.Format("{0}%", (int)(zoom * 100));
		}

		void toolStripButtonZoomIn_Click(object sender, EventArgs e)
		{
			// Called with the flag clear, so SetNumericChecked also drops any fit mode.
			printPreviewControl.PerformZoom(1);
			SetActualZoomText();
		}

		void toolStripButtonZoomOut_Click(object sender, EventArgs e)
		{
			printPreviewControl.PerformZoom(-1);
			SetActualZoomText();
		}

		void toolStripButtonPageDown_Click(object sender, EventArgs e)
		{
			// No bounds check here; the end-of-range buttons are disabled by
			// printPreviewControl_StartPageChanged.
			printPreviewControl.StartPage--;
		}

		void toolStripButtonNextPage_Click(object sender, EventArgs e)
		{
			printPreviewControl.StartPage++;
		}

		void SetCurrentPage()
		{
			_ignoreCurrentPagePageChanged = true;
			try
			{
				toolStripCurrentPage.Text = (printPreviewControl.StartPage + 1).ToString();
			}
			finally
			{
				_ignoreCurrentPagePageChanged = false;
			}
		}

		void toolStripButtonPrint_Click(object sender, EventArgs e)
		{
			using (var printDocument = CreatePrintDocument())
			{
				SafePrint(printDocument);
			}
		}
		
		/// <summary>
		/// For the CurrentPage range, printing jumps to the preview's current page, one-based.
		/// Orientation is chosen per page: an image wider than tall prints landscape.
		/// </summary>
		void document_QueryPageSettings(object sender, QueryPageSettingsEventArgs e)
		{
			var document = sender as PrintDocument;
			if (document != null)
			{
				if (document.PrinterSettings.PrintRange == PrintRange.CurrentPage)
					_currentPrintPage = printPreviewControl.StartPage + 1;
				_currentPrintPageImage = printPreviewControl.GetPageImage(_currentPrintPage);
				e.PageSettings.Landscape = _currentPrintPageImage.Width > _currentPrintPageImage.Height;
			}
		}

		void document_PrintPage(object sender, PrintPageEventArgs e)
		{
			var document = sender as PrintDocument;
			if (document != null)
			{
				// AllPages stops after page PagesCount, SomePages after ToPage, and any other
				// range after one page; for example From 2 To 4 prints 2, 3, 4.
				e.Graphics.DrawImage(_currentPrintPageImage, 0, 0);
				switch (document.PrinterSettings.PrintRange)
				{
					case PrintRange.AllPages:
						e.HasMorePages = _currentPrintPage != printPreviewControl.PagesCount;
						break;
					case PrintRange.SomePages:
						e.HasMorePages = _currentPrintPage != document.PrinterSettings.ToPage;
						break;
					default:
						e.HasMorePages = false;
						break;
				}
				_currentPrintPage++;
			}
			else
				e.HasMorePages = false;
		}

		void document_BeginPrint(object sender, PrintEventArgs e)
		{
			var document = sender as PrintDocument;
			if (document != null)
				_currentPrintPage = document.PrinterSettings.PrintRange == PrintRange.SomePages ?
					document.PrinterSettings.FromPage : 1;
		}

		/// <summary>
		/// The 10% item calls this on Click; the other percent items call it on CheckedChanged. It
		/// clears all other items, including the fit items, whose handlers then return because the
		/// flag is set. It then applies the sender's percentage.
		/// </summary>
		void NumericCheckedChenged(object sender, EventArgs e)
		{
			if (_ignoreCheckedEvent)
				return;

			_ignoreCheckedEvent = true;

			foreach (object item in ddbZoomValues.DropDownItems)
			{
				if (item != sender)
				{
					ToolStripMenuItem menuItem = item as ToolStripMenuItem;
					if (menuItem != null)
						menuItem.Checked = false;
				}
			}

			int value;
			if (TryParseZoomString(((ToolStripMenuItem)sender).Text, out value))
			{
				printPreviewControl.Zoom = value / 100f;
			}

			_ignoreCheckedEvent = false;
		}

		/// <summary>
		/// Checks only the item whose text equals the truncated zoom; the fit items never match. It
		/// also clears both fit buttons, so any zoom change made without the flag ends fit mode.
		/// </summary>
		void SetNumericChecked()
		{
			if (_ignoreCheckedEvent)
				return;

			_ignoreCheckedEvent = true;
			foreach (object item in ddbZoomValues.DropDownItems)
			{
				ToolStripMenuItem menuItem = item as ToolStripMenuItem;
				if (menuItem != null)
				{
					if (menuItem.Text == ZoomToString(printPreviewControl.Zoom))
						menuItem.Checked = true;
					else
						menuItem.Checked = false;
				}
			}

			toolStripButtonFitPage.Checked = false;
			toolStripButtonFitWidth.Checked = false;

			_ignoreCheckedEvent = false;
		}

		/// <summary>
		/// Called with null, so every menu item and both fit buttons are cleared.
		/// </summary>
		void UncheckAllButtonsExceptSender(object sender)
		{
			foreach (object item in ddbZoomValues.DropDownItems)
			{
				if (item != sender)
				{
					ToolStripMenuItem menuItem = item as ToolStripMenuItem;
					if (menuItem != null)
						menuItem.Checked = false;
				}
			}

			if (sender != toolStripButtonFitPage)
				toolStripButtonFitPage.Checked = false;
			if (sender != toolStripButtonFitWidth)
				toolStripButtonFitWidth.Checked = false;
		}

		void toolStripFitWidth_CheckedChanged(object sender, EventArgs e)
		{
			CheckUncheckSpetialZoom(toolStripButtonFitWidth, toolStripFitWidth, toolStripFitWidth.Checked,
			                        printPreviewControl.SetFitWidthZoom);
		}

		void toolStripFitPage_CheckedChanged(object sender, EventArgs e)
		{
			CheckUncheckSpetialZoom(toolStripButtonFitPage, toolStripFitPage, toolStripFitPage.Checked,
			                        printPreviewControl.SetFitPageZoom);
		}

		/// <summary>
		/// Fit zoom is recomputed after a resize, but only once a document is set.
		/// </summary>
		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			if (printPreviewControl.Document != null)
				CheckForSpecialZoom();
		}

		/// <summary>
		/// The dialog gets the same PrinterSettings object that _printerSettings holds, so its
		/// choices persist. The tooltip is refreshed even when the dialog is cancelled.
		/// </summary>
		void toolStripButtonPrintSetup_Click(object sender, EventArgs e)
		{
			using (PrintDialog dialog = new PrintDialog
				{
					AllowCurrentPage = true,
					AllowSomePages = true
				})
			using (var document = CreatePrintDocument())
			{
				dialog.UseEXDialog = true;
				dialog.Document = document;
				dialog.PrinterSettings = document.PrinterSettings;
				if (dialog.ShowDialog(this) == DialogResult.OK)
				{
					SafePrint(document);
				}
				SetPrintToolTipText();
			}
		}
		
		/// <summary>
		/// Requires Document to be set. The page range 1..PagesCount is seeded only on the first
		/// call.
		/// </summary>
		PrintDocument CreatePrintDocument()
		{
			var printDocument = new PrintDocument
				{
					DocumentName = Document.DocumentName
				};
			printDocument.BeginPrint += document_BeginPrint;
			printDocument.PrintPage += document_PrintPage;
			printDocument.QueryPageSettings += document_QueryPageSettings;
			
			if (_printerSettings == null)
			{
				_printerSettings = printDocument.PrinterSettings;
				_printerSettings.MaximumPage = printPreviewControl.PagesCount;
				_printerSettings.MinimumPage = 1;
				_printerSettings.FromPage = 1;
				_printerSettings.ToPage = printPreviewControl.PagesCount;
				_printerSettings.PrintRange = PrintRange.AllPages;
			}
			else
			{
				printDocument.PrinterSettings = _printerSettings;
			}
			
			return printDocument;
		}
		
		/// <summary>
		/// Only a Win32Exception from Print is turned into a message; other exceptions propagate.
		/// </summary>
		void SafePrint(PrintDocument document)
		{
			try
			{
				document.Print();
			}
			catch (Win32Exception)
			{
				MessageBox.Show(this,
				                "An error occurred whilst printing." + Environment.NewLine +
				                "Check that your printer is set up properly and that it is available.",
				                "Printing");
			}
		}
		
		void SetPrintToolTipText()
		{
			var printDialogSettings = _printerSettings ?? Document.PrinterSettings;
			string text = string.Format("Print directly to printer {0}", printDialogSettings.PrinterName);
			// For example, From 3 To 3 shows "Page 3" and From 2 To 5 shows "Pages 2-5"; other
			// ranges add no second line.
			switch (printDialogSettings.PrintRange)
			{
				case PrintRange.AllPages:
					text = text + Environment.NewLine + "All pages";
					break;
				case PrintRange.SomePages:
					text += Environment.NewLine;
					text += printDialogSettings.FromPage == printDialogSettings.ToPage
					     	? string.Format("Page {0}", printDialogSettings.FromPage)
					        : string.Format("Pages {0}-{1}", printDialogSettings.FromPage, printDialogSettings.ToPage);
					break;
				case PrintRange.CurrentPage:
					text = text + Environment.NewLine + "Current page";
					break;
			}
			toolStripButtonPrint.Text = text;
		}

		void toolStripButtonFitWidth_Click(object sender, EventArgs e)
		{
			CheckUncheckSpetialZoom(toolStripButtonFitWidth, toolStripFitWidth, toolStripButtonFitWidth.Checked, printPreviewControl.SetFitWidthZoom);
		}

		void toolStripButtonFitPage_Click(object sender, EventArgs e)
		{
			CheckUncheckSpetialZoom(toolStripButtonFitPage, toolStripFitPage, toolStripButtonFitPage.Checked, printPreviewControl.SetFitPageZoom);
		}

		/// <summary>
		/// Clears everything, then sets the button and the menu item to the same state, and applies
		/// the fit zoom only when checking. Unchecking leaves the zoom as it is. The flag stops the
		/// menu item's CheckedChanged from re-entering here.
		/// </summary>
		void CheckUncheckSpetialZoom(ToolStripButton button, ToolStripMenuItem menuItem, bool isChecked,
		                             Action method)
		{
			if (_ignoreCheckedEvent)
				return;
			_ignoreCheckedEvent = true;
			try
			{
				UncheckAllButtonsExceptSender(null);
				button.Checked = menuItem.Checked = isChecked;
				if (isChecked)
					method();
			}
			finally
			{
				_ignoreCheckedEvent = false;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
