using System;
using System.Drawing;
using RalnoTo.Questor.Core.Reporting;

namespace RalnoTo.Questor.Presentation
{
	/// <summary>
	/// Report section printing the field schematic on one landscape page, scaled to fit the page
	/// (never enlarged) and centred on it.
	/// </summary>
	public class SchematicReportSection : ReportDocumentSection
	{
		#region Public constructors

		public SchematicReportSection(Schematic SchematicToPrint)
		{
			_Schematic = SchematicToPrint;
		}

		#endregion Public constructors

		public override void QueryPageSettings(System.Drawing.Printing.PageSettings settings)
		{
			base.QueryPageSettings(settings);
			settings.Landscape = true;
		}

		/// <summary>
		/// The image is taken when the page prints, so it shows the schematic as it is then.
		/// </summary>
		public override bool PrintPage(Graphics gfx)
		{
			RectangleF printArea = RectangleF.Inflate(gfx.ClipBounds, -10, -10);
			using (Bitmap image = _Schematic.CreateImageOfSchematic())
			{
				float scale = Math.Min(1f, Math.Min(printArea.Width / image.Width, printArea.Height / image.Height));
				float width = image.Width * scale;
				float height = image.Height * scale;
				gfx.DrawImage(image, printArea.Left + (printArea.Width - width) / 2, printArea.Top + (printArea.Height - height) / 2, width, height);
			}
			return true;
		}

		#region Private
		private Schematic _Schematic;
		#endregion Private
	}
}
