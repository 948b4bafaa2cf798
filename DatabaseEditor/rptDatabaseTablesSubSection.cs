/*
 * Prints several spreadsheet controls one after another within a single section. The factory
 * returns the chaining DatabaseTablesReportSubSection when firstDataTable is set, and a plain
 * section otherwise. The chaining section first prints the first control through the inherited
 * paging. For each further control it then creates a plain section, starts it, passes pages to it,
 * and ends it when that control is done. PrintPage reports the whole section finished only after
 * the last control.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Reporting;
using RalnoTo.Questor.QuestorShared;


namespace RalnoTo.Questor.UserTools.DatabaseEditor
{
	public class DatabaseTablesReportSectionFactory
	{
		public static DatabaseTablesReportSection CreateSection( FpSpread[] _tables, bool firstDataTable)
		{
			if (firstDataTable)
			{
				return new DatabaseTablesReportSubSection(_tables, firstDataTable);
			}
			else
			{
				return new DatabaseTablesReportSection(_tables, firstDataTable);
			}
		}
	}
	public class DatabaseTablesReportSubSection : DatabaseTablesReportSection
	{
		#region Private Members

		private bool _firstTableFinishedPrinting = false;
		private int _currentSubTableIndex = 0;
		private DatabaseTablesReportSection _currentSubTableSection = null;
		private readonly int _numSubTables = 0;
		#endregion

		#region Constructor
		public DatabaseTablesReportSubSection( FpSpread[] tables, bool firstDataTable) : base (tables, firstDataTable)
		{
			// Counts the controls after the first one; with three controls this is 2, and they are
			// indexed 1 and 2.
			_numSubTables			= _tables.Length -1 ;
		}
		#endregion
		#region Private methods
		private void	SetToFirstSubTable()
		{
			SetSubTable(1);
		}

		private void SetToNextSubTable()
		{
			++_currentSubTableIndex;
			
			if(_currentSubTableIndex <= _numSubTables)
			{
				// sub tables given in this collection decduct 1 to make up the first table given in the collection
				SetSubTable(_currentSubTableIndex);  
				return;
			}
			else
			{
				_currentSubTableSection = null;
			}
		}

		private void SetSubTable(int Index)
		{
			if (Index <= _numSubTables)
			{
				_currentSubTableIndex = Index;
				FpSpread[] tables = new FpSpread[1] {_tables[_currentSubTableIndex]};
				// must make sure that it does not include first table...
				_currentSubTableSection = DatabaseTablesReportSectionFactory.CreateSection(tables, false);
				_currentSubTableSection.BeginSection();
			}
		}
		#endregion
		#region Public Functions
		public override void BeginSection()
		{
			base.BeginSection();
			_firstTableFinishedPrinting = false;
			_currentSubTableIndex = 0;
		}

		public override void QueryPageSettings(System.Drawing.Printing.PageSettings settings)
		{
			if (_firstTableFinishedPrinting==false)
				base.QueryPageSettings(settings);
			else
			{
				if (_currentSubTableSection != null)
					_currentSubTableSection.QueryPageSettings(settings);
			}
		}

		public override bool PrintPage(System.Drawing.Graphics gfx)
		{
			bool result = true;

			if( _firstTableFinishedPrinting == true)
			{
				if (_currentSubTableSection != null)
				{
					result = _currentSubTableSection.PrintPage(gfx);
					if (result == true )
					{
						// job done with this sub section
						_currentSubTableSection.EndSection();
						
						// get another sub table if exists else null it out
						SetToNextSubTable();
						// With three controls, finishing index 2 moves the index to 3, which is
						// past _numSubTables, so the section becomes null and everything is done.
						result = (_currentSubTableSection == null);
					}
				}
			}
			else
			{
				_firstTableFinishedPrinting	= base.PrintPage(gfx);
				// The section ends here only when the first control is done and no further
				// controls exist. Otherwise the next page goes to the first further control, so
				// each control starts on a new page.
				result = (_firstTableFinishedPrinting == true)  
					&& (_currentSubTableIndex >= _numSubTables) 
					? true : false;
				if( _firstTableFinishedPrinting == true)
					SetToFirstSubTable();
			}

			return result;
		}

		#endregion
	}
}
