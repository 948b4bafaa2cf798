using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using RalnoTo.Questor.Core.Application;

namespace RalnoTo.Questor.Core.Reporting
{
	#region ReportDocument

	/// <summary>
	/// Base class for multi-section reports. Subclasses fill _SectionList; the printing callbacks
	/// walk it one section at a time, and a section may span several pages.
	/// </summary>
	public abstract class ReportDocument : PrintDocument
	{
		private static ReportHeaderFooter	_DefaultHeader;
		private static ReportHeaderFooter	_DefaultFooter;

		/// <summary>
		/// The defaults are built once per process. Every new document starts from a copy of them.
		/// </summary>
		static ReportDocument()
		{
			_DefaultHeader = new ReportHeaderFooter();
			// ProductName and CompanyName come from assembly attributes, so the left header text
			// is fixed when the type is first used.
			_DefaultHeader.Left = ApplicationInfo.ProductName + " © " + ApplicationInfo.CompanyName;
			_DefaultHeader.Centre = String.Empty;
			// %d and %t are expanded by ReplaceFormats when each page prints, using the time the
			// document was constructed.
			_DefaultHeader.Right = "%d - %t";
			_DefaultFooter = new ReportHeaderFooter();
			_DefaultFooter.Left = String.Empty;
			_DefaultFooter.Centre = "Page %p";
			_DefaultFooter.Right = String.Empty;
		}

		public ReportDocument()
		{
			// Default margins are half an inch.
			DefaultPageSettings.Margins = new Margins(50, 50, 50, 50);
			// Each document takes its own copy of the defaults, so editing its Header or Footer
			// leaves the defaults and other documents as they are.
			_Header = new ReportHeaderFooter { Left = _DefaultHeader.Left, Centre = _DefaultHeader.Centre, Right = _DefaultHeader.Right };
			_Footer = new ReportHeaderFooter { Left = _DefaultFooter.Left, Centre = _DefaultFooter.Centre, Right = _DefaultFooter.Right };
			// The date and time are taken once here, so every page shows the same timestamp even
			// if printing is slow or repeated.
			_DocumentTime = DateTime.Now;
		}

		// Public method to access the protected OnBeginPrint method.
		public void BeginPrint(PrintEventArgs e)
		{
			OnBeginPrint(e);
		}

		// Public method to access the protected OnQueryPageSettings method.
		public void QueryPageSettings(QueryPageSettingsEventArgs e)
		{
			OnQueryPageSettings(e);
		}

		// Public method to access the protected OnPrintPage method.
		public void PrintPage(PrintPageEventArgs e)
		{
			OnPrintPage(e);
		}

		// Public method to access the protected OnEndPrint method.
		public void EndPrint(PrintEventArgs e)
		{
			OnEndPrint(e);
		}

		// Show the print dialogue box, and print the report if OK is clicked.
		public void ShowPrintDialog(IWin32Window owner)
		{
			// PrintDialog is not shown without a valid default printer. The user gets an
			// explanatory message box instead.
			if (PrinterAvailable)
			{
				using (PrintDialog	pd = new PrintDialog())
				{
					pd.Document = this;
					if (pd.ShowDialog(owner) == DialogResult.OK)
					{
						#region Print

						try
						{
							// -- Attempt to print --

							Print();
						}
						catch (System.ComponentModel.Win32Exception)
						{
							// Only Win32Exception is caught here. Failures inside the page
							// callbacks are recorded in _ErrorMessages and reported by the next
							// call.
							MessageBox.Show(owner, "An error occurred whilst printing." + Environment.NewLine + "Check that your printer is set up properly and that it is available.", "Printing");
						}

						// Display any errors that occurred during printing.
						ShowErrorIfAny(owner, ApplicationInfo.ProductName);

						#endregion
					}
				}
			}
			else
			{
				MessageBox.Show(owner, NoPrinterSetUpMessage, ApplicationInfo.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}

		// Provide a standard error report at the conclusion of printing or print previewing.
		public void ShowErrorIfAny(IWin32Window owner, string title)
		{
			// Failed and ErrorMessages are reset in OnBeginPrint. Calling this before any print or
			// preview throws, because _ErrorMessages is still null.
			if (Failed)
			{
				string	messages = String.Empty;
				foreach (string s in ErrorMessages)
				{
					messages = messages + s + Environment.NewLine;
				}
				MessageBox.Show(owner, "The following errors occurred while printing." + Environment.NewLine + Environment.NewLine + messages, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		// Show the print preview dialogue box.
		public void ShowPrintPreviewDialog(IWin32Window owner)
		{
			using (QPrintPreviewDialog pp = new QPrintPreviewDialog(this))
			{
				pp.ShowDialog(owner);
			}
			// Display any errors that occurred during print previewing.
			ShowErrorIfAny(owner, ApplicationInfo.ProductName);
		}

		// Return the first non-null section object and make it the current section.
		// Return null if no sections found.
		private ReportDocumentSection GetFirstSection()
		{
			// The loop leaves _CurrentSectionIndex at the first non-null entry, or at Length when
			// there is none. GetCurrentSection relies on that index.
			for (_CurrentSectionIndex = 0; _CurrentSectionIndex < _SectionList.Length; ++_CurrentSectionIndex)
			{
				if (_SectionList[_CurrentSectionIndex] != null)
					break;
			}
			if (_CurrentSectionIndex < _SectionList.Length)
				return _SectionList[_CurrentSectionIndex];
			else
				return null;
		}

		// Return the next non-null section object and make it the current section.
		// Return null if no more sections found.
		private ReportDocumentSection GetNextSection()
		{
			// Null entries in _SectionList are skipped, so sections can be left out by setting
			// them to null.
			for (_CurrentSectionIndex = _CurrentSectionIndex + 1; _CurrentSectionIndex < _SectionList.Length; ++_CurrentSectionIndex)
			{
				if (_SectionList[_CurrentSectionIndex] != null)
					break;
			}
			if (_CurrentSectionIndex < _SectionList.Length)
				return _SectionList[_CurrentSectionIndex];
			else
				return null;
		}

		// Return the current section object.
		private ReportDocumentSection GetCurrentSection()
		{
			// Once the index has passed the end, this returns null, and callers that dereference
			// it would throw.
			if (_CurrentSectionIndex < _SectionList.Length)
				return _SectionList[_CurrentSectionIndex];
			else
				return null;
		}

		// If a section has failed, draw a large diagonal failure message where it was going to print.
		private void DrawFailureMessage(Graphics gfx, Rectangle PrintableArea)
		{
			System.Drawing.Drawing2D.GraphicsState	State;
			State = gfx.Save();
			// Clip and transform are reset so the message is not cut off by the page-body clip.
			// The saved state is restored afterwards.
			gfx.ResetClip();
			gfx.ResetTransform();
			Brush	brush = Brushes.Red;
			using (Font f = new Font(FontFamily.GenericSansSerif, 64))
			{
				SizeF	sz = gfx.MeasureString("SECTION FAILED", f);
				gfx.TranslateTransform(PrintableArea.Width / 2f, PrintableArea.Height / 2f);
				// The angle scales with the aspect ratio. On a portrait page 1100 high by 850 wide
				// it is about -58 degrees rather than -45.
				gfx.RotateTransform(-45f * PrintableArea.Height / PrintableArea.Width);
				gfx.DrawString("SECTION FAILED", f, brush, -(sz.Width / 2), -(sz.Height / 2));
			}
			gfx.Restore(State);
		}

		// Called once when the PrintDocument.PrintController.Print() method is called.
		// Allows performing document initialisation before printing starts.
		protected override void OnBeginPrint(PrintEventArgs e)
		{
			try
			{
				// Per-job state is reset here, so the same document can be printed and previewed
				// repeatedly with a fresh error list and page numbers.
				base.OnBeginPrint(e);
				_Failed = false;
				_ErrorMessages = new ArrayList();
				_HeaderFooterFont = new Font(FontFamily.GenericSansSerif, 8);
				_CurrentPageNumber = 1;
				ReportDocumentSection	Section = GetFirstSection();
				if (Section != null)
				{
					Section.BeginSection();
				}
				else
				{
					_ErrorMessages.Add("No document sections found.");
					_Failed = true;
					// Cancelling at this point stops the job before any page is requested.
					e.Cancel = true;
				}
			}
			catch (Exception ex)
			{
				_ErrorMessages.Add("Failed to initialise document for printing." + Environment.NewLine + ex.Message);
				_Failed = true;
				e.Cancel = true;
			}
		}

		// Called before the OnPrintPage method for each page to be printed. Allows modification of page settings.
		protected override void OnQueryPageSettings(QueryPageSettingsEventArgs e)
		{
			try
			{
				base.OnQueryPageSettings(e);
				// Landscape is forced off before the section's hook runs, so a section has to set
				// landscape again for every page it needs it on.
				e.PageSettings.Landscape = false;
				GetCurrentSection().QueryPageSettings(e.PageSettings);
			}
			catch (Exception ex)
			{
				_ErrorMessages.Add("Failed to set page settings for page " + _CurrentPageNumber + "." + Environment.NewLine + ex.Message);
				_Failed = true;
				e.Cancel = true;
			}
		}

		// Called for each page that is printed.
		protected override void OnPrintPage(PrintPageEventArgs e)
		{
			try
			{
				base.OnPrintPage(e);

				// Print the page.

				Graphics	gfx = e.Graphics;
				Rectangle	PrintableArea = e.MarginBounds;

				// Draw the headers and footers.

				Rectangle	HeaderArea = Rectangle.FromLTRB(PrintableArea.Left, PrintableArea.Top, PrintableArea.Right, PrintableArea.Top + (int)_HeaderFooterFont.GetHeight(gfx) * 2);
				Rectangle	FooterArea = Rectangle.FromLTRB(PrintableArea.Left, PrintableArea.Bottom - (int)_HeaderFooterFont.GetHeight(gfx) * 2, PrintableArea.Right, PrintableArea.Bottom);
				int	HeaderFooterCentre = PrintableArea.Left + (PrintableArea.Width / 2);
				StringFormat	StringFormat = new StringFormat();

				StringFormat.Alignment = StringAlignment.Near;
				// The header baseline sits at the top of the band. Footers use LineAlignment Far,
				// so they sit on the bottom margin.
				gfx.DrawString(ReplaceFormats(_Header.Left), _HeaderFooterFont, Brushes.Black, HeaderArea.Location, StringFormat);
				StringFormat.Alignment = StringAlignment.Center;
				gfx.DrawString(ReplaceFormats(_Header.Centre), _HeaderFooterFont, Brushes.Black, HeaderFooterCentre, HeaderArea.Top, StringFormat);
				StringFormat.Alignment = StringAlignment.Far;
				gfx.DrawString(ReplaceFormats(_Header.Right), _HeaderFooterFont, Brushes.Black, HeaderArea.Right, HeaderArea.Top, StringFormat);

				StringFormat.Alignment = StringAlignment.Near;
				StringFormat.LineAlignment = StringAlignment.Far;
				gfx.DrawString(ReplaceFormats(_Footer.Left), _HeaderFooterFont, Brushes.Black, FooterArea.Left, FooterArea.Bottom, StringFormat);
				StringFormat.Alignment = StringAlignment.Center;
				gfx.DrawString(ReplaceFormats(_Footer.Centre), _HeaderFooterFont, Brushes.Black, HeaderFooterCentre, FooterArea.Bottom, StringFormat);
				StringFormat.Alignment = StringAlignment.Far;
				gfx.DrawString(ReplaceFormats(_Footer.Right), _HeaderFooterFont, Brushes.Black, FooterArea.Right, FooterArea.Bottom, StringFormat);

				// Create the page body, and set it as the clipping region.

				_PageBodyArea = Rectangle.FromLTRB(PrintableArea.Left, HeaderArea.Bottom, PrintableArea.Right, FooterArea.Top);
				// Clipping to the body keeps a section from drawing over the header or footer.
				gfx.SetClip(_PageBodyArea);

				// Print the body of the page with the current section object.

				if (GetCurrentSection().PrintPage(gfx) == true)
				{
					GetCurrentSection().EndSection();
					ReportDocumentSection	Section = GetNextSection();
					if (Section != null)
					{
						Section.BeginSection();
						e.HasMorePages = true;
					}
					else
						e.HasMorePages = false;
				}
				else
					e.HasMorePages = true;
				// The page number is incremented after the page is drawn, so %p reflects the page
				// just drawn.
				++_CurrentPageNumber;
			}
			catch (Exception ex)
			{
				// Draw a failure message on the faulty page.

				DrawFailureMessage(e.Graphics, e.MarginBounds);

				// If an error occurs, quit printing the current section and continue with the next section if one found.

				GetCurrentSection().EndSection();
				ReportDocumentSection	Section = GetNextSection();
				if (Section != null)
				{
					Section.BeginSection();
					e.HasMorePages = true;
				}
				else
					e.HasMorePages = false;

				_ErrorMessages.Add("Failed to print page " + _CurrentPageNumber + "." + Environment.NewLine + ex.Message);
				_Failed = true;
				++_CurrentPageNumber;
			}
		}

		// Called once when the PrintDocument.PrintController.Print() method is called.
		// Allows performing document clean-up after printing completes.
		protected override void OnEndPrint(PrintEventArgs e)
		{
			try
			{
				base.OnEndPrint(e);
				// The font is disposed here and created again in OnBeginPrint for each job.
				_HeaderFooterFont.Dispose();
			}
			catch (Exception ex)
			{
				_ErrorMessages.Add("Failed to clean up document after printing." + Environment.NewLine + ex.Message);
				_Failed = true;
				e.Cancel = true;
			}
		}

		// Replace header/footer character codes with their respective content.
		protected string ReplaceFormats(string s)
		{
			// %% is replaced last so that literal percent signs survive. The order means that
			// "%%d" still becomes "%" followed by the date.
			return s.Replace("%d", _DocumentTime.ToLongDateString()).Replace("%t", _DocumentTime.ToShortTimeString()).Replace("%p", _CurrentPageNumber.ToString()).Replace("%%", "%");
		}

		// Return a reference to the document's header.
		public ReportHeaderFooter Header
		{
			get
			{
				return _Header;
			}
		}

		// Return a reference to the document's footer.
		public ReportHeaderFooter Footer
		{
			get
			{
				return _Footer;
			}
		}

		// Return whether the print job has failed.
		public bool Failed
		{
			get
			{
				return _Failed;
			}
		}

		// Return an array of any error messages that were encountered.
		public string[] ErrorMessages
		{
			get
			{
				// This returns a copy each time, so callers cannot change the stored list.
				return (string[])_ErrorMessages.ToArray(typeof(string));
			}
		}

		// Return whether there is a printer available.
		public static bool PrinterAvailable
		{
			get
			{
				// This reflects the default printer only. IsValid is false when no printer is
				// installed.
				PrinterSettings	ps = new PrinterSettings();
				return ps.IsValid;
			}
		}

		private const string		NoPrinterSetUpMessage = "There is currently no printer set up. Add a printer and try again.";

		// Get or set the default header.
		public static ReportHeaderFooter DefaultHeader
		{
			get
			{
				return _DefaultHeader;
			}
			set
			{
				_DefaultHeader = value;
			}
		}

		// Get or set the default footer.
		public static ReportHeaderFooter DefaultFooter
		{
			get
			{
				return _DefaultFooter;
			}
			set
			{
				_DefaultFooter = value;
			}
		}

		protected ReportHeaderFooter	_Header;
		protected ReportHeaderFooter	_Footer;
		protected int					_CurrentSectionIndex;
		protected ReportDocumentSection[]	_SectionList;
		protected string				_DocumentName;
		protected int					_CurrentPageNumber;
		protected DateTime				_DocumentTime;
		protected Font					_HeaderFooterFont;
		protected Rectangle				_PageBodyArea;
		protected bool					_Failed;
		protected ArrayList				_ErrorMessages;
	}

	#endregion

	#region ReportDocumentSection Abstract Base

	public abstract class ReportDocumentSection
	{
		public ReportDocumentSection()
		{}

		public virtual void BeginSection()
		{}

		public virtual void QueryPageSettings(PageSettings settings)
		{}

		/// <summary>
		/// Return true when the section has printed its last page, or false to be called again on a
		/// new page.
		/// </summary>
		public abstract bool PrintPage(Graphics gfx);

		public virtual void EndSection()
		{}
	}

	#endregion
}
