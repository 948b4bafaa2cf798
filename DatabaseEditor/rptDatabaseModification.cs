/*
 * Prints the contents of a print-capable rich text box as a one-section landscape document headed
 * with the application title. The section keeps a character position: BeginSection resets it to 0,
 * and each PrintPage prints from that position and stores the position the box returns. The
 * section ends once that position reaches the text length.
 */
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Reporting;
using RalnoTo.Questor.QuestorShared;
using FarPoint.Win;


namespace RalnoTo.Questor.UserTools.DatabaseEditor
{
	public class DatabaseModificationReport : RalnoTo.Questor.Core.Reporting.ReportDocument
	{
		#region Constructor
		public	DatabaseModificationReport(RichTextBoxPrintCtrl rtb) : base()
		{
			_DocumentName	= AppSetting.QuestorTitle + " database modification report";
			_Header.Left	= _DocumentName;
			_Footer.Left	= string.Empty;

			_SectionList = new ReportDocumentSection[] 
			{
				new DatabaseModificationReportSection(rtb)
			};
		}
		#endregion
	}

	public class DatabaseModificationReportSection : ReportDocumentSection
	{
		#region Private Members
		private RichTextBoxPrintCtrl _rtb;
		private int _CurrentPositon = 0;
		#endregion
		#region Public Functions
		public DatabaseModificationReportSection(RichTextBoxPrintCtrl rtb)
		{
			_rtb = rtb;
		}

		public override void BeginSection()
		{
			_CurrentPositon = 0;
		}

		public override void QueryPageSettings(System.Drawing.Printing.PageSettings settings)
		{
			settings.Landscape = true;
		}

		public override bool PrintPage(System.Drawing.Graphics gfx)
		{
			// An empty box has TextLength 0, so the first page ends the section.
			_CurrentPositon = _rtb.Print(_CurrentPositon, _rtb.TextLength, gfx);
			return (_CurrentPositon >= _rtb.TextLength);
		}
		#endregion

	}
}
