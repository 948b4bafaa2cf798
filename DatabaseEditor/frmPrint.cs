using System;
using System.Windows.Forms;
using FarPoint.Win.Spread;

namespace RalnoTo.Questor.UserTools.DatabaseEditor
{
	/// <summary>
	/// Which tables to print: the one shown, those of one component centre or one item (cost)
	/// centre, or all of them.
	/// </summary>
	internal enum PrintOptions
	{
		Current,
		Component,
		Item,
		All,
	}

	/// <summary>
	/// Asks which tables to print. For a component or item choice the centre is picked from the
	/// names the index sheet holds.
	/// </summary>
	internal class frmPrint : RalnoTo.Questor.CoreUI.QuestorForm
	{
		// The index sheet columns of the item (cost) centre and the component centre names.
		private const int _ITEM_COLUMN = 2;
		private const int _COMPONENT_COLUMN = 3;

		private RadioButton optCurrent;
		private RadioButton optComponent;
		private RadioButton optItem;
		private RadioButton optAll;
		private ComboBox cboMatch;
		private Button cmdOK;
		private Button cmdCancel;

		private SheetView _indexSheet;

		public frmPrint( SheetView indexSheet )
		{
			InitializeComponent();
			_indexSheet = indexSheet;
			optCurrent.Checked = true;
		}

		public PrintOptions PrintOption
		{
			get
			{
				if ( optComponent.Checked )
					return PrintOptions.Component;
				if ( optItem.Checked )
					return PrintOptions.Item;
				if ( optAll.Checked )
					return PrintOptions.All;
				return PrintOptions.Current;
			}
		}

		/// <summary>
		/// The component or item centre chosen.
		/// </summary>
		public string SpecificTableMatch
		{
			get { return cboMatch.Text; }
		}

		/// <summary>
		/// Fills the centre list with the distinct names of the chosen kind.
		/// </summary>
		private void Option_CheckedChanged( object sender, EventArgs e )
		{
			cboMatch.Items.Clear();
			cboMatch.Enabled = optComponent.Checked || optItem.Checked;
			if ( !cboMatch.Enabled )
				return;

			int column = optComponent.Checked ? _COMPONENT_COLUMN : _ITEM_COLUMN;
			for ( int r = 0; r < _indexSheet.RowCount; r++ )
			{
				string name = _indexSheet.Cells[ r, column ].Text;
				if ( name.Length > 0 && !cboMatch.Items.Contains( name ) )
					cboMatch.Items.Add( name );
			}
			if ( cboMatch.Items.Count > 0 )
				cboMatch.SelectedIndex = 0;
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.optCurrent = new RadioButton();
			this.optComponent = new RadioButton();
			this.optItem = new RadioButton();
			this.optAll = new RadioButton();
			this.cboMatch = new ComboBox();
			this.cmdOK = new Button();
			this.cmdCancel = new Button();
			this.SuspendLayout();
			// 
			// optCurrent
			// 
			this.optCurrent.Location = new System.Drawing.Point( 12, 12 );
			this.optCurrent.Size = new System.Drawing.Size( 296, 20 );
			this.optCurrent.Text = "The table shown";
			this.optCurrent.CheckedChanged += new EventHandler( this.Option_CheckedChanged );
			// 
			// optComponent
			// 
			this.optComponent.Location = new System.Drawing.Point( 12, 36 );
			this.optComponent.Size = new System.Drawing.Size( 296, 20 );
			this.optComponent.Text = "The tables of one component centre";
			this.optComponent.CheckedChanged += new EventHandler( this.Option_CheckedChanged );
			// 
			// optItem
			// 
			this.optItem.Location = new System.Drawing.Point( 12, 60 );
			this.optItem.Size = new System.Drawing.Size( 296, 20 );
			this.optItem.Text = "The tables of one item centre";
			this.optItem.CheckedChanged += new EventHandler( this.Option_CheckedChanged );
			// 
			// optAll
			// 
			this.optAll.Location = new System.Drawing.Point( 12, 84 );
			this.optAll.Size = new System.Drawing.Size( 296, 20 );
			this.optAll.Text = "All tables";
			this.optAll.CheckedChanged += new EventHandler( this.Option_CheckedChanged );
			// 
			// cboMatch
			// 
			this.cboMatch.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cboMatch.Enabled = false;
			this.cboMatch.Location = new System.Drawing.Point( 32, 112 );
			this.cboMatch.Size = new System.Drawing.Size( 276, 21 );
			// 
			// cmdOK
			// 
			this.cmdOK.DialogResult = DialogResult.OK;
			this.cmdOK.Location = new System.Drawing.Point( 152, 144 );
			this.cmdOK.Size = new System.Drawing.Size( 75, 23 );
			this.cmdOK.Text = "Print";
			// 
			// cmdCancel
			// 
			this.cmdCancel.DialogResult = DialogResult.Cancel;
			this.cmdCancel.Location = new System.Drawing.Point( 233, 144 );
			this.cmdCancel.Size = new System.Drawing.Size( 75, 23 );
			this.cmdCancel.Text = "Cancel";
			// 
			// frmPrint
			// 
			this.AcceptButton = this.cmdOK;
			this.CancelButton = this.cmdCancel;
			this.ClientSize = new System.Drawing.Size( 320, 176 );
			this.Controls.AddRange( new Control[] { this.optCurrent, this.optComponent, this.optItem, this.optAll, this.cboMatch, this.cmdOK, this.cmdCancel } );
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Print";
			this.ResumeLayout( false );
		}
		#endregion
	}
}
