using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace RalnoTo.Questor.Licensing
{
	/// <summary>
	/// The user's management of the program's network licences.
	/// </summary>
	public static class LicenceManager
	{
		/// <summary>
		/// Lists the features with whether each is held and how long it lasts, and borrows those
		/// the user ticks from the network licence service through the licence engine. A refusal
		/// is told to the user and leaves the feature not held.
		/// </summary>
		public static void BorrowManagement(IWin32Window owner, List<Feature> features)
		{
			using (var form = new Form())
			{
				var list = new ListView { Dock = DockStyle.Fill, View = View.Details, CheckBoxes = true, FullRowSelect = true };
				list.Columns.Add("Feature", 200);
				list.Columns.Add("Version", 60);
				list.Columns.Add("Held", 50);
				list.Columns.Add("Expiry", 220);

				var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
				var closeButton = new Button { Text = "Close", DialogResult = DialogResult.Cancel };
				var borrowButton = new Button { Text = "Borrow" };
				buttons.Controls.AddRange(new Control[] { closeButton, borrowButton });

				form.Text = "Network Licence Management";
				form.StartPosition = FormStartPosition.CenterParent;
				form.Width = 560;
				form.Height = 400;
				form.CancelButton = closeButton;
				form.Controls.Add(list);
				form.Controls.Add(buttons);

				ShowFeatures(list, features);
				borrowButton.Click += (sender, e) =>
				{
					List<Feature> refused = list.CheckedItems.Cast<ListViewItem>()
						.Select(item => (Feature)item.Tag)
						.Where(feature => !feature.LicenceHeld && !Borrow(feature))
						.ToList();
					ShowFeatures(list, features);
					if (refused.Count > 0)
						MessageBox.Show(form, "The licence service did not lend:\n" + string.Join("\n", refused.Select(feature => feature.DisplayName)),
							form.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				};

				form.ShowDialog(owner);
			}
		}

		/// <summary>Borrows the feature's licence; true when it is now held.</summary>
		private static bool Borrow(Feature feature)
		{
			LicenceEngine licencer = LicenceEngine.Engine;
			if (!licencer.BorrowLicence(feature.Type))
				return false;

			feature.LicenceHeld = true;
			feature.Expiry = licencer.GetExpiryInfo(feature.Type);
			return true;
		}

		private static void ShowFeatures(ListView list, List<Feature> features)
		{
			list.Items.Clear();
			foreach (Feature feature in features)
			{
				list.Items.Add(new ListViewItem(new[] { feature.DisplayName, feature.Version, feature.LicenceHeld ? "Yes" : "No", feature.Expiry ?? "" })
				{
					Tag = feature
				});
			}
		}
	}
}
