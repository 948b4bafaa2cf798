/*
 * Shows a read-only report of database modifications that can be saved or printed. The constructor
 * adds a print-capable rich text box at runtime and calls WriteReport once. WriteReport sorts each
 * Modification into a main-data or look-up section and formats it into tab-aligned lines through
 * FormatModification, Column, TabToWidth and FormatNotes. The Save button writes the box contents
 * to a plain text file. The Print button hands the same box to a DatabaseModificationReport, so
 * the printout matches what is shown.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Text;

using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Reporting;
using QuestorDataItemValueType = RalnoTo.Questor.UserTools.DatabaseEditor.QDBDataType;
using RalnoTo.Questor.QuestorShared;
using RalnoTo.Questor.CoreUI;

namespace RalnoTo.Questor.UserTools.DatabaseEditor
{
	public class frmLog : RalnoTo.Questor.CoreUI.QuestorForm
	{
		private System.Windows.Forms.Panel panButtons;
		/// <summary>
		/// Created in the field initializer rather than by the designer; the constructor docks and
		/// fills it, and both SaveFile and cmdPrint_Click read its text.
		/// </summary>
		RichTextBoxPrintCtrl		 rtbMod  = new RichTextBoxPrintCtrl();
		private QDBFile                _currentDatabase = null;
		private string                 _fullPath = "";
		private string                 _name     = "";
		
		/// <summary>
		/// Enumerated only once, by WriteReport during construction, so later changes to the
		/// sequence do not update the shown report.
		/// </summary>
		private IEnumerable<Modification> _modifications = null;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button cmdPrint;
		private System.Windows.Forms.Button cmdSave;
		private System.Windows.Forms.Button cmdClose;

		private System.ComponentModel.Container components = null;

		#region Public Methods

		#region Constructor
		public frmLog( QDBFile currentDatabase, IEnumerable<Modification> modifications, string fullPath, string name) : base()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// because we have two controls that need printing functionality, and the sheetviewer has limited re-write, add the richtextbox print control at runtime instead
			this.Controls.Add(rtbMod);
			rtbMod.ReadOnly = true;
			rtbMod.BackColor = SystemColors.Window;
			rtbMod.Dock = DockStyle.Fill;
			// BringToFront puts the box at the front of the z-order. Docking is laid out from the
			// back, so the Fill box gets the area left after the bottom-docked button panel, and
			// it covers the placeholder label1.
			rtbMod.BringToFront();

			_currentDatabase = currentDatabase;
			_modifications = modifications;
			_fullPath = fullPath;
			_name = name;
			// Called only after the fields are set, because WriteReport reads _currentDatabase,
			// _modifications, _fullPath and _name.
			WriteReport();
		}
		#endregion

		#region Report
		/// <summary>
		/// Builds the report text and writes it into rtbMod. Modifications with an empty
		/// TableDescription go to the main data tables body and all others to the look-up tables
		/// body. Each section is written only if its body is non-empty, and the database title
		/// block is written once, before whichever section comes first; with no modifications
		/// nothing is written.
		/// </summary>
		private void WriteReport()
		{ 
		//control section
			ListViewItem	itemDescription = new ListViewItem();
			ListViewItem	itemEquivalant = new ListViewItem();
			ListViewItem	itemDataType = new ListViewItem();
			ListViewItem	itemLength = new ListViewItem();
			ListViewItem	itemUOM = new ListViewItem();
			//  temp variables			
			bool		firstSection = true;
			string	dbType = string.Empty;

			#region local Declarations, formatting
			string		title;
			string		database;
			string		tableHeader;
			string		tableBody;
			string		masterTableHeader;
			string		masterTableBody;

			// Only these three database types get a report; any other type throws
			// ArgumentException before any text is written.
			if (_currentDatabase.FileDetails.Type == QDBType.ProcurementStrategy)
			{
					dbType = "PROCUREMENT STRATEGY";
			}
			else if (_currentDatabase.FileDetails.Type == QDBType.CostDatabase)
			{
				dbType = "COST DATABASE";
			}
			else if (_currentDatabase.FileDetails.Type == QDBType.TechnicalDatabase)
			{
					dbType = "TECHNICAL DATABASE";
			}
			else
			{
				throw new ArgumentException("Unexpected database type.", _currentDatabase.FileDetails.Type.ToString());
			}

		//General section

			string	path;
			// An unsaved database has no file path to show, so placeholder text is used instead.
			if (_currentDatabase.Saved == true)
			{
				path 			= _fullPath;
			}
			else
			{
				path 			= "Not saved.";
			}

			// The title carries the current local time, upper-cased, so each report shows when it
			// was produced.
			title 			= "QUE$TOR " + dbType +" MODIFICATION REPORT - " + DateTime.Now.ToString().ToUpper();

			database		= title + "\r\n" +
								"\r\n" + "DATABASE NAME:" + "\t\t" + _name + 
								"\r\n" +
								"\r\n" + "FULL PATH:" + "\t\t" + path;

			tableHeader	= "\r\n" +
								"\r\n" + "MAIN DATA TABLES" + 
								"\r\n" + "Edited" + "\t\t\t" + "Edited By" + "\t\t" + "Item Type" + "\t\t\t" + "Component Type" + "\t\t" + "Data Item Name" + 
								"\t\t\t\t" + "Value" + "\r\n";

			tableBody	= System.String.Empty;

			masterTableHeader	= "\r\n" +
									"\r\n" + "LOOK-UP TABLES" + 
									"\r\n" + "Edited" + "\t\t\t" + "Edited By" + "\t\t" + "Item Type" + "\t\t\t" + "Component Type" + "\t\t" + "Table Description" +
									"\t\t\t\t" + "Value" + "\r\n";

			masterTableBody	= System.String.Empty;

			#endregion
			//--- Create the template
			foreach(Modification modification in this._modifications)
			{
				string line	= FormatModification(modification);

				// Routing relies on an exact empty-string match; that same empty TableDescription
				// also makes Column drop the column from main-table lines.
				if (modification.TableDescription == System.String.Empty)
				{
					tableBody	+= line;
					tableBody	+= "\r\n";
				}
				else
				{
					masterTableBody		+= line;
					masterTableBody		+= "\r\n";
				}
			}

			// now apply the template to the two sections
			if (tableBody != System.String.Empty)
			{
				// firstSection records whether the title block has been written yet; when the main
				// section is empty, the look-up section writes it instead.
				if (firstSection)
				{
					// title wanted only once
					rtbMod.SelectionFont = new Font("Arial", 8, System.Drawing.FontStyle.Bold);
					rtbMod.SelectedText = database;
					firstSection = false;
				}

				// Each SelectionFont assignment applies to the text inserted by the SelectedText
				// assignment that follows it, at the caret; headers are bold and bodies regular.
				rtbMod.SelectionFont = new Font("Arial", 8, System.Drawing.FontStyle.Bold);
				rtbMod.SelectedText = tableHeader;

				rtbMod.SelectionFont = new Font("Arial", 8, System.Drawing.FontStyle.Regular);
				rtbMod.SelectedText = tableBody;
			}

			if (masterTableBody != System.String.Empty)
			{
				if (firstSection)
				{
					// title wanted only once
					rtbMod.SelectionFont = new Font("Arial", 8, System.Drawing.FontStyle.Bold);
					rtbMod.SelectedText = database;
					firstSection = false;
				}

				rtbMod.SelectionFont = new Font("Arial", 8, System.Drawing.FontStyle.Bold);
				rtbMod.SelectedText = masterTableHeader;

				rtbMod.SelectionFont = new Font("Arial", 8, System.Drawing.FontStyle.Regular);
				rtbMod.SelectedText = masterTableBody;
			}
		} // end WriteReport()

			#region Helpers
		private string FormatModification(Modification modification)
		{
			string valueStr 		= string.Empty;
			string line				= string.Empty;

			// Six tab-padded columns come first (LastEdited through Name), with the table
			// description omitted when empty; then come the value with its currency and unit, and
			// then any notes.
			line	+= Column(modification.LastEdited, 0);
			line	+= Column(modification.LastEditedBy, 1);
			line	+= Column(modification.ItemType, 2);
			line	+= Column(modification.ComponentType, 3);
			line	+= Column(modification.TableDescription, 4);
			line	+= Column(modification.Name, 5);	
			// ok, need to know the value of this modification is going to be a "Boolean" ( currently checkbox = 800)
			// for all other data item types require either QUE$TOR style number or "?"
			if (modification.Type == QuestorDataItemValueType.Checkbox)
			{
				// A checkbox value is stored as -1 for checked. Any other number, or text that
				// does not parse, is shown as False: "-1" gives True, while "0" or "abc" give
				// False.
				double dValue	= 0;
				if (double.TryParse(modification.Data, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out dValue))
				{
						// database was set at -1 or 0 ONLY (otherwise we have a checkbox with inderminate state
						if (dValue == -1)
						{
								valueStr = "True";
						}
						else //must be false
						{
								valueStr = "False";
						}
				}
				else
				{
						// the string has somehow become corrupt
						valueStr = "False";
				}
			}
			else
			{
				// Other values are parsed with the invariant culture and shown with the "n" format
				// of the current culture. For example, "1234.5" gives 1,234.50 under an English
				// culture, and text that does not parse gives ?.
				double nValue	= 0;
				if(double.TryParse(modification.Data, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out nValue))
				{
					valueStr = String.Format("{0:n}", nValue); // THIS REALLY MUST MATCH WHAT QUE$TOR SHOWS ON SCREEN IN THE FORM.....
				}
				else
				{
					valueStr = "?";
				}
						
			}

			// The value is combined with currency and unit according to which of them are
			// non-empty: value alone, value then unit, currency then value, or value then
			// currency/unit, for example 1,234.50 GBP/t.
			if (modification.Currency == string.Empty && modification.Unit == string.Empty)
			{
				line	+= valueStr;
			}
			else if (modification.Currency == string.Empty && modification.Unit != string.Empty)
			{
				line	+= valueStr + " " + modification.Unit;
			}
			else if (modification.Currency != string.Empty && modification.Unit == string.Empty)
			{
				line	+= modification.Currency + " " + valueStr;
			}
			else if (modification.Currency != string.Empty && modification.Unit != string.Empty)
			{
				line	+= valueStr + " " + modification.Currency + "/" + modification.Unit;
			}

			// Notes follow on their own indented lines; empty notes or NONE add nothing.
			line	+= FormatNotes(modification.Notes);

			return line;
		} // end FormatModification()

		/// <summary>
		/// Word-wraps notes at 100 characters per line. Each line starts with a line break and six
		/// tabs, so it sits under the later columns. Words longer than 100 characters are cut into
		/// 100-character pieces, and spaces are kept and count towards the line length. Empty
		/// notes, or notes reading NONE in any case with surrounding spaces, give an empty string;
		/// any other notes end with a line break.
		/// </summary>
		private string FormatNotes(string notes)
		{
			StringBuilder	formattedString	= new StringBuilder();

			if (notes.Length > 0)
			{
				if (notes.Trim().ToUpper() == "NONE")
				{
					// leave mt in this case
					formattedString	= new StringBuilder();
				}
				else
				{
					System.Char[] characters	= notes.ToCharArray();

					int iLineCount = 0;
					int iIndex = 0;

					// there are notes, so we need to get characters directly
					formattedString.Append("\r\n" + "\t\t\t\t\t\t");

					while ( iIndex < characters.Length)
					{
						StringBuilder sWord = new StringBuilder();
						
						// Collects one word: the run of characters up to the next space or the end
						// of the notes.
						while ( iIndex < characters.Length && characters[iIndex].ToString() != " " )
						{
							sWord.Append(characters[iIndex].ToString());
							++iIndex;
						}

						// wait before a potential new line is inserted
						while(sWord.Length > 0)
						{
							string sWordSection = string.Empty;

							// A 250-character word is cut into pieces of 100, 100 and 50. The
							// first piece fits on the opening line (0 + 100 is not over 100), and
							// each later piece starts a new line.
							if (sWord.Length > 100 )
							{
								// take the first 100 characters of the word
								// the length of the next bit determines whether we need to cut the word up again
								sWordSection = sWord.ToString().Substring(0,100);
								sWord = new StringBuilder(sWord.ToString().Substring(100));
							}
							else
							{
								sWordSection = sWord.ToString();
								sWord = new StringBuilder();
							}

							// A piece that would push the current line past 100 characters starts
							// a new indented line first.
							if ( (iLineCount + sWordSection.Length) > 100 )
							{
								iLineCount = 0;
								formattedString.Append("\r\n" + "\t\t\t\t\t\t");
							}

							formattedString.Append(sWordSection);
							iLineCount = iLineCount + sWordSection.Length;
						}

						// Spaces after a word are copied one at a time, and each can itself
						// trigger a wrap.
						while ( (iIndex < characters.Length) && (characters[iIndex].ToString() == " "))
						{
							string s = characters[iIndex].ToString();

							if ( (iLineCount + s.Length) > 100 )
							{
								iLineCount = 0;
								formattedString.Append("\r\n" + "\t\t\t\t\t\t");
							}
							formattedString.Append(s);
							iLineCount = iLineCount + s.Length;
							++iIndex;
						}
					}
					formattedString.Append("\r\n");
				}
			}
			return formattedString.ToString();
		} // end FormatNotes()

		/// <summary>
		/// Pads a column value with tabs so the next column lines up; index selects the pixel width
		/// passed to TabToWidth. Index 0 always gets exactly one tab, and an empty table
		/// description (index 4) is dropped entirely. Other blank values get no tabs, because
		/// TabToWidth returns 0 for them.
		/// </summary>
		private string Column(string word, int index)
		{
			#region If the table description is empty, insert nothing
			if (word == "" && index == 4)
			{
				return "";
			}
			#endregion
			#region - otherwise:
			double	widthInPixels = 0;
			switch(index)
			{
					case 0: //Last Edited
						widthInPixels = (int)1;
					break;

					case 1: // Last Edited By
						widthInPixels = TabToWidth(word, 150);
					break;

					case 2: // ItemType
						widthInPixels = TabToWidth(word, 200);
					break;

					case 3: // Component Type
						widthInPixels = TabToWidth(word, 150);
					break;

					case 4: // TableDesc
						widthInPixels = TabToWidth(word, 275);
					break;

					case 5: // Name
						widthInPixels = TabToWidth(word, 245);
					break;
			}

			if (widthInPixels > 0)
			{
				// The loop runs widthInPixels times, one tab per unit, so a value of 2 adds two
				// tabs.
				for (int i=1; i < (widthInPixels+1) ; i++)
				{
					word = word + "\t";
				}
			}
			
			return word;
			#endregion									
		} // end Column()

		/// <summary>
		/// Returns how many tabs follow a value. The text's width, measured by a Label in 8 point
		/// Arial, is subtracted from the column width, and the remainder is scaled at 12 tabs per
		/// 595 pixels and passed to Maths.RoundUp. For a 150-pixel column and text 60 pixels wide,
		/// 90 / 595 * 12 is about 1.82. Text as wide as the column or wider still gets one tab;
		/// blank text gets 0.
		/// </summary>
		private int TabToWidth(string text, float columnWidthInPixels)
		{
			int adjust = 0;
			text = text.Trim();

			if (text.Length > 0)
			{
				Label l	= new Label();

				Font f 								= new Font ("Arial", 8, System.Drawing.FontStyle.Regular);
				l.Font 								= f;
				l.Text 								= text;
				float preferredPixels				= l.PreferredWidth;
				float remainingPixelsForColumn		= columnWidthInPixels - preferredPixels;

				if (remainingPixelsForColumn > 0)
				{                
					double tabsPerColumn	= remainingPixelsForColumn/595F*12F; 
					adjust = Maths.RoundUp(tabsPerColumn);
				}
				else
				{
					adjust = 1;
				}
			}

			return adjust;
		} // end TabToWidth()
			#endregion
		#endregion

		#region Save/Print

		/// <summary>
		/// Writes the report to a chosen .txt file as Unicode plain text, so bold formatting is
		/// dropped and tabs are kept; a cancelled dialog or an empty name writes nothing.
		/// </summary>
		public void SaveFile()
		{
			SaveFileDialog OurSaveFileDialog = new SaveFileDialog();
			OurSaveFileDialog.DefaultExt = "*.txt";
			OurSaveFileDialog.Filter = "Text files (*.txt)|*.txt";

			if (OurSaveFileDialog.ShowDialog() == DialogResult.OK && OurSaveFileDialog.FileName.Length > 0)
			{
				rtbMod.SaveFile(OurSaveFileDialog.FileName, RichTextBoxStreamType.UnicodePlainText);
			}
		}
		#endregion

		#endregion
 		#region Standard Constructor etc......

		#region Dispose

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the designer container is disposed here; rtbMod sits in Controls, so base Form
			// disposal handles it.
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLog));
			this.panButtons = new System.Windows.Forms.Panel();
			this.cmdClose = new System.Windows.Forms.Button();
			this.cmdPrint = new System.Windows.Forms.Button();
			this.cmdSave = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.panButtons.SuspendLayout();
			this.SuspendLayout();

			// 
			// panButtons
			// 			
			this.panButtons.Controls.Add(this.cmdClose);
			this.panButtons.Controls.Add(this.cmdPrint);
			this.panButtons.Controls.Add(this.cmdSave);
			this.panButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panButtons.Location = new System.Drawing.Point(0, 609);
			this.panButtons.Name = "panButtons";
			this.panButtons.Size = new System.Drawing.Size(1064, 40);
			this.panButtons.TabIndex = 1;
			// 
			// cmdClose
			// 			
			this.cmdClose.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
			this.cmdClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdClose.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdClose.Location = new System.Drawing.Point(984, 8);
			this.cmdClose.Name = "cmdClose";
			this.cmdClose.Size = new System.Drawing.Size(75, 23);
			this.cmdClose.TabIndex = 4;
			this.cmdClose.Text = "Close";

			// 
			// cmdPrint
			// 
			this.cmdPrint.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
			this.cmdPrint.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdPrint.Location = new System.Drawing.Point(816, 8);
			this.cmdPrint.Name = "cmdPrint";
			this.cmdPrint.Size = new System.Drawing.Size(75, 23);
			this.cmdPrint.TabIndex = 2;
			this.cmdPrint.Text = "Print...";
			this.cmdPrint.Click += new System.EventHandler(this.cmdPrint_Click);

			// 
			// cmdSave
			// 
			this.cmdSave.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
			this.cmdSave.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdSave.Location = new System.Drawing.Point(896, 8);
			this.cmdSave.Name = "cmdSave";
			this.cmdSave.Size = new System.Drawing.Size(75, 23);
			this.cmdSave.TabIndex = 3;
			this.cmdSave.Text = "Save...";
			this.cmdSave.Click += new System.EventHandler(this.cmdSave_Click);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(224, 176);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(200, 32);
			this.label1.TabIndex = 2;
			this.label1.Text = "Rich text box based control ( modified to handle printing ) is added at runtime";
			// 
			// frmLog
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.cmdClose;
			this.ClientSize = new System.Drawing.Size(1064, 649);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.panButtons);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimizeBox = false;
			this.Name = "frmLog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "QUE$TOR Database Modification Log";
			this.panButtons.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#endregion
 		#region Events
		private void cmdSave_Click(object sender, System.EventArgs e)
		{
			SaveFile();

		}
		private void cmdPrint_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The printer check comes first, so neither the report nor the dialog is built
				// when no printer is set up.
				if (ReportDocument.PrinterAvailable == true)
				{
					// The report reads rtbMod directly, so it prints exactly what the form shows;
					// the using blocks dispose the report and the dialog even if printing throws.
					using (DatabaseModificationReport r = new DatabaseModificationReport(rtbMod))
					{
						using(PrintDialog p = new PrintDialog())
						{
							p.Document = r;
			
							if (p.ShowDialog(this) == DialogResult.OK)
							{
								// The document name and the status-dialog controller are set only
								// after the user confirms, just before Print.
								r.DocumentName = "QUE$TOR Database Modification Report";
								r.PrintController = new PrintControllerWithStatusDialog(new StandardPrintController(), "Printing " + r.DocumentName);
				
								r.Print();
								// Error messages the report recorded during printing are joined
								// into one message, one per line.
								if (r.Failed)
								{
									string errors = string.Empty;
									foreach(string s in r.ErrorMessages)
									{
										errors = errors + s + Environment.NewLine;
									}
									
									MessageBox.Show(this, 	"The following errors occurred while printing." + Environment.NewLine + Environment.NewLine + errors,
										Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
								}
							}
						}
					}
				}
				else
				{
					MessageBox.Show(this,  "There is currently no printer set up. Add a printer and try again.", System.Windows.Forms.Application.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
				}
			}
			catch(System.Exception)
			{
				// Any exception while building, showing or printing ends with this general
				// message; its details are not shown.
				MessageBox.Show("Error during printing.", Application.ProductName, MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
			}
		}
		#endregion
	}
}
