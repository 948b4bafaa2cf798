/*
 * Fixed-size dialog that edits a component's Alias. The text box starts with the current alias. OK
 * trims the text, writes it to the component and then closes with DialogResult.OK. Cancel closes
 * through its own DialogResult and never touches the component.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Domain.Component;

namespace RalnoTo.Questor.Presentation
{
	/// <summary>
	/// Renames a component: OK gives the component the name typed, Cancel leaves it as it was.
	/// </summary>
	internal class frmAliasEdit : QuestorForm
	{
		private readonly QFieldDevComponent _component;
		private TextBox txtAlias;
		private Button btnOK;
		private Button btnCancel;

		public frmAliasEdit(string title, QFieldDevComponent component)
		{
			_component = component;

			Label lblAlias = new Label();
			lblAlias.Text = "Name:";
			lblAlias.AutoSize = true;
			lblAlias.Location = new Point(8, 12);

			txtAlias = new TextBox();
			txtAlias.Location = new Point(56, 8);
			txtAlias.Size = new Size(256, 20);
			txtAlias.Text = component.Alias;
			// The handler is attached after the starting text is set, so the OK button's state is
			// first checked on the first edit.
			txtAlias.TextChanged += new EventHandler(txtAlias_TextChanged);

			btnOK = new Button();
			btnOK.Text = "OK";
			btnOK.Location = new Point(156, 40);
			btnOK.Click += new EventHandler(btnOK_Click);

			btnCancel = new Button();
			btnCancel.Text = "Cancel";
			// Cancel closes through its DialogResult alone, whereas OK closes in its click handler
			// so that the alias is written first.
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.Location = new Point(237, 40);

			AcceptButton = btnOK;
			CancelButton = btnCancel;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(320, 72);
			Text = title;
			Controls.Add(lblAlias);
			Controls.Add(txtAlias);
			Controls.Add(btnOK);
			Controls.Add(btnCancel);
		}

		/// <summary>
		/// A blank name cannot be given.
		/// </summary>
		private void txtAlias_TextChanged(object sender, EventArgs e)
		{
			// Whitespace counts as blank: "   " trims to length 0 and disables OK.
			btnOK.Enabled = txtAlias.Text.Trim().Length > 0;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// The stored name is trimmed, so " Pump A " becomes "Pump A".
			_component.Alias = txtAlias.Text.Trim();
			DialogResult = DialogResult.OK;
		}
	}
}
