using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Printing;
using RalnoTo.Questor.Core.Reporting;
using RalnoTo.Questor.QuestorShared;
using SoftwareFX.ChartFX;

namespace RalnoTo.Questor.Domain.Scheduling
{
	/// <summary>
	/// Prints the Gantt chart in portrait, zooming the X axis so each page shows about 47 points.
	/// </summary>
	public class SchedulingGanttReportSection : ReportDocumentSection
	{
		#region Constants

		private const int POINTSPERPAGE = 47;

		#endregion

		#region Member Variables

		private readonly Schedule _schedule;
		private int _page;
		private int _pages;
		private Chart _chart;
		private double _pixPerUnit;
		private int _startPoint;

		#endregion

		#region Constructor(s)

		public SchedulingGanttReportSection(Schedule schedule)
		{
			_schedule = schedule;
		}

		#endregion

		private ArrayList _pageStarts = new ArrayList();

		public override void BeginSection()
		{
			base.BeginSection();

			if (_chart == null)
			{
				_chart = ScheduleDisplay.CreateGanttReportChart(_schedule);
			}

			_page = 0;
			_pages = 1;
			_pixPerUnit = 0;
			_startPoint = 0;

			_pageStarts.Clear();
			
			foreach (AxisSection section in _chart.AxisX.Sections)
			{
				section.BackColor = Color.White;
				section.Gridlines = false;
			}

			int numvalues;
			int first;
			bool found = false;

			numvalues = _chart.NValues; 
			first = 0;

			//This finds the first interesting point
			for (int i = 0; i < _chart.NValues; i++)
			{
				// The value 1E+108 marks a hidden point.
				if(_chart.Value[0,i] == 1E+108)
				{
					Console.WriteLine("Hidden");
				}
				else
				{
					double doub = _chart.Value[0,i];
					Console.WriteLine(doub.ToString());
					// Only the first visible point is taken as the start.
					if (!found)
					{
						found = true;
						_startPoint = i;
						first = i;
					}


				}
			}

			// Turns the start index into a count of the points after it; at 47 or fewer,
			// everything fits on one page.
			first = numvalues - (first + 1);

			if (first <= POINTSPERPAGE)
			{
				_pages = 1;
				_pageStarts.Add(first);

			}
			else
			{
				int num;
				int lim;
				int last;
				ArrayList indexes = new ArrayList();

				num = _chart.NValues;
				//This lists the invisible points
				for (int i = num - 1; i >= 0; i--)
				{
					// The last index is always added, so the list starts with it and the first
					// page break lies at the top of the range.
					if (_chart.Value[0, i] == 1E+108||i==(num-1))
						indexes.Add(i);
				}
				
				//This will establish the page starts based on the number of points per page,
				//the indexes of the invisible points, and the posibility of making the last page less empty.
				//sort of a doublely constrained start which will tend towards more full pages.
				_pageStarts.Add(indexes[0]);
				last = num;
				for (int i = 0; i < indexes.Count; i++)
				{
					if ((int)indexes[i] < last - POINTSPERPAGE)
					{
						// A break moves to the hidden point just before the one that would go past
						// 47 points.
						_pageStarts.Add(indexes[i - 1]);
						last = (int)indexes[i - 1];
					}
				}


				_pages = _pageStarts.Count;
				_chart.Zoom = true;
			}
		}

		public override void QueryPageSettings(PageSettings settings)
		{
			base.QueryPageSettings(settings);
			settings.Landscape = false;
		}

		public override bool PrintPage(Graphics gfx)
		{

			if (_page == 0)
			{
				// The pixel scale is read before any zoom, so later pages use the unzoomed scale.
				_pixPerUnit = _chart.AxisX.PixPerUnit;
			}

			int start;
			int end;
			
			start = 0;
			end = 0;
			
			//we'll set start and end directly, plus a 1 to overlap the pages, hopefully only showing the first and last points of each page.
			if (_pages > 1)
			{
				if (_page == 0)
				{
					end = (int)_pageStarts[_page]+1;
					start = (int)_pageStarts[_page + 1]+1;
				}
				else if (_page < _pageStarts.Count - 1)
				{
					end = (int)_pageStarts[_page];
					start = (int)_pageStarts[_page + 1]+1;
				}
				else
				{
					//there was one special case: we want the bars to start at the bottom, but there is extra space between the origin and the first point.
					//so we just tweak the start to make the extra space in the page start from a little bit above the top.
					end = (int)_pageStarts[_page];
				}
			}
			else
			{
				start = _startPoint;
				end = _chart.NValues;
			}

			_chart.AxisX.Zoom(start, end);

			float bottom = 0;
			if (_page < _pages - 1)
			{
				bottom = gfx.ClipBounds.Top + gfx.ClipBounds.Height - 10;
			}
			else
			{
				// extra room added to allow for the activity labels that wouldn't get displayed otherwise
				// also partialy countracts creating a big area on the last page whe no labels get printed
				bottom = (float)(gfx.ClipBounds.Top + (2+(end-start)) * _pixPerUnit);
				// The last page is cut to fit its points plus two extra units, with the chart gaps
				// added, so it has no long empty space.
				bottom += (_chart.LeftGap + _chart.RightGap)*2;
			}

			RectangleF chartRect = RectangleF.FromLTRB(gfx.ClipBounds.Left + 10, 
				gfx.ClipBounds.Top + 10, 
				gfx.ClipBounds.Right - 10, 
				bottom);

			System.Drawing.Drawing2D.GraphicsState graphics_state = gfx.Save();

			_chart.Paint(gfx, Rectangle.Round(chartRect), PaintFlags.NoHotspots);

			gfx.Restore(graphics_state);
          
			_page++;
            
			return _page == _pages;
		}        
	}
}
