/*
 * Builds a LockedValues report for the given project and shows it in a fixed layout. When the
 * report has no rows or gives no sheet, a centred message fills the area instead. A Close button
 * wired as the Cancel button closes the dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Domain.Project;

namespace RalnoTo.Questor.Presentation
{
	/// <summary>
	/// Shows the values the user has locked in a project, as built by LockedValues.
	/// </summary>
	internal class frmLockedValuesReport : QuestorForm
	{
		private FpSpread spdLockedValues;
		private Label lblEmpty;
		private Button btnClose;

		public frmLockedValuesReport(QFieldDevProject project)
		{
			LockedValues lockedValues = new LockedValues(project, true);
			// The report is built here, before IsEmpty and ReportSheet are read further down.
			lockedValues.Create();

			btnClose = new Button();
			btnClose.Text = "Close";
			btnClose.DialogResult = DialogResult.Cancel;
			// Anchored bottom-right at (632, 436) in a 720 x 468 client area, the button stays in
			// that corner when the form is resized.
			btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			btnClose.Location = new Point(632, 436);

			ClientSize = new Size(720, 468);
			Text = "Locked values";
			// With CancelButton set and DialogResult.Cancel on the button, both the button and the
			// Escape key close the form with a Cancel result.
			CancelButton = btnClose;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;

			SheetView sheet = lockedValues.ReportSheet();
			// A null sheet is treated like an empty report, so the spreadsheet control is only
			// created when there is a sheet to add to it.
			if (lockedValues.IsEmpty || sheet == null)
			{
				lblEmpty = new Label();
				lblEmpty.Text = "There are no locked values in this project.";
				lblEmpty.TextAlign = ContentAlignment.MiddleCenter;
				lblEmpty.Location = new Point(8, 8);
				lblEmpty.Size = new Size(704, 420);
				lblEmpty.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
				Controls.Add(lblEmpty);
			}
			else
			{
				spdLockedValues = new FpSpread();
				spdLockedValues.Location = new Point(8, 8);
				spdLockedValues.Size = new Size(704, 420);
				spdLockedValues.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
				spdLockedValues.Sheets.Add(sheet);
				Controls.Add(spdLockedValues);
			}
			Controls.Add(btnClose);
		}
	}
}
