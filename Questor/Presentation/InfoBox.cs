using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text.RegularExpressions;

namespace RalnoTo.Questor.Presentation
{
	/// <summary>
	/// Represents the position and attributes of text to be outputted to the surface of a schematic drawing.
	/// </summary>
	/// <remarks>
	/// Does not regard itself as a Node item since it isn't part of the data model.
	/// </remarks>
	public abstract class InfoBox : IDraggable, ILayeredObject
	{
		// Private fields
		private readonly ISchematicData _schematicData;
		private SchematicTooltip _TooltipData;
		
		/// <summary>
		/// Holds a static ID # generator.
		/// </summary>
		private static int _IDCount;
		
		// Protected fields

		/// <summary>
		/// Holds the unique ID # for this InfoBox.
		/// </summary>
		protected int _ID; 
		
		/// <summary>
		/// Holdss a generic object reference available for additional user data.
		/// </summary>
		protected object _Tag;
		
		/// <summary>
		/// Determines if the infobox can be resized by the user.
		/// </summary>
		protected bool _Sizable;
		
		/// <summary>
		/// Indicates whether or not the InfoBox automatically adjusts itself to fit its contents so that extra room is non-existant.
		/// </summary>
		protected bool _Autosize = true;
		
		/// <summary>
		/// Determines if the infobox can be moved by the user.
		/// </summary>
		protected bool _Movable = true;
		
		/// <summary>
		/// Holds the absolute coordinates of the infobox.
		/// </summary>
		protected Rectangle _rect;
		
		/// <summary>
		/// Holds the font to render text with that doesn't include any formatting (e.g. bold, italics) to it.
		/// </summary>
		protected Font _BaseFont = new Font("Arial",8);
		
		/// <summary>
		/// Holds the minimum size the InfoBox can be resized to if it is resizable.
		/// </summary>
		protected Size _MinimumSize = new Size(8,8);
		
		/// <summary>
		/// Holds the text to be rendered once the given text is processed into an array of lines and parts (each line separated).
		/// </summary>
		/// <remarks>
		/// Contains only Line objects (private type).
		/// </remarks>
		protected ArrayList _TextAsLines = new ArrayList();
		
		/// <summary>
		/// Determines how many pixels wide the border on the InfoBox is.
		/// </summary>
		protected int _BorderWidth = 1;
		
		/// <summary>
		/// Determines how many pixels are reserved around the edges of the text inside the InfoBox.
		/// </summary>
		protected int _Margin = 2;
		
		/// <summary>
		/// Determines whether the InfoBox is drawn in its selected state or not.
		/// </summary>
		protected bool _Selected;
		
		/// <summary>
		/// Determines whether or not the InfoBox is rendered as part of the graphic output for the schematic.
		/// </summary>
		protected bool _Visible;
		
		/// <summary>
		/// Holds the actual text of the InfoBox, including any formatting control tags.
		/// </summary>
		protected string _Text;
		
		/// <summary>
		/// Holds the background color of the InfoBox.
		/// </summary>
		protected Color _BackColor = Color.LightBlue;
		
		/// <summary>
		/// Holds the color of the text and border of the InfoBox.
		/// </summary>
		protected Color _ForeColor = Color.Black;
		
		/// <summary>
		/// Holds the offset of the infobox (a constant amount added to the absolute coordinates of the InfoBox).
		/// </summary>
		protected Size _Offset = new Size(0,0);
	
		/// <summary>
		/// Holds a determination on what dimension of the infobox is fixed and can't be resized.
		/// </summary>
		protected InfoBoxDimension _FixedDimension;

		// Constructors
		/// <summary>
		///  Default constructor.
		/// </summary>
		/// <param name="schematicData">The schematic for which this box is to belong to. Normally null.</param>
		internal InfoBox(ISchematicData schematicData)
		{
			// The static counter is shared by every InfoBox subclass, so IDs start at 1, are
			// unique within the process and are never reused.
			_ID = ++_IDCount;
            _schematicData = schematicData;
		}

		/// <summary>
		/// Determines the operation to take based on the point being clicked and the wether the infobox can be moved.
		/// </summary>
		/// <param name="pt">The point being clicked in screen coordinates, not schematic (relative) custom coordinates.</param>
		/// <returns>An InfoBoxOperation value.</returns>
		public InfoBoxOperation InfoBoxOperationAtPoint(Point pt)
		{
			// Outside for points not in _rect, otherwise the checks below decide what the box
			// allows.
			InfoBoxOperation ReturnValue = InfoBoxOperation.Outside;

			if (_rect.Contains(pt))
			{
				ReturnValue = InfoBoxOperation.Inside;
				
				if (_Movable)
				{
					ReturnValue = InfoBoxOperation.Move;
				}
				// This check comes last and wins, so a box that is both movable and sizable
				// reports SizeHorizontally anywhere inside it, never Move.
				if (_Sizable)
				{
					ReturnValue = InfoBoxOperation.SizeHorizontally;
				}
			}
			
			return ReturnValue;
		}

		/// <summary>
		/// Renders the InfoBox to the surface passed.
		/// </summary>
		/// <param name="gfx">The destination surface to render the output to.</param>
		public virtual void Render(Graphics gfx)
		{
			// Draws from (0,0). Callers must first translate the Graphics to the box's location,
			// as CanvasInfoBox.Render does.
			Rectangle rectDraw = new Rectangle(new Point(0,0), Region.Size);
			Rectangle rectClient = new Rectangle(new Point(0,0), ClientRegion.Size);
			
			Pen penInfoBox = new Pen(_Selected ? Color.Red: Color.Black);
			penInfoBox.Width = _BorderWidth;
			// Inset keeps a wider border inside rectDraw, so the border width does not enlarge the
			// drawn box.
			penInfoBox.Alignment = PenAlignment.Inset;

			Brush brInfoBox = new SolidBrush(_ForeColor);

			gfx.FillRectangle(new SolidBrush(_BackColor),rectDraw);
			gfx.DrawRectangle(penInfoBox,rectDraw);

			PointF ptPosition = rectClient.Location;
			// rectClient starts at (0,0), so text begins border plus margin in: 1 + 2 = 3 px with
			// the defaults.
			ptPosition.X += _BorderWidth + _Margin;
			ptPosition.Y += _BorderWidth + _Margin;
			
			for(int i=0; i<_TextAsLines.Count; i++)
			{
				Line line = (Line)_TextAsLines[i];

				// Blank lines draw nothing but still move Y down by their height.
				if (!line.IsBlank)
				{
				foreach(LinePart linepart in line.LineParts)
				{
						gfx.DrawString(linepart.Text,linepart.Font,brInfoBox,ptPosition);
					// Uses the part widths set by GetLineSize. Until GetCurrentSize has run after
					// a Text change, these are zero and the parts overlap.
					ptPosition.X += linepart.Size.Width;
				}
				}
				// Each line restarts at the left text edge. This is absolute, since the client
				// area starts at 0.
				ptPosition.X = _BorderWidth + _Margin;
				ptPosition.Y += line.Size.Height;
			}
		}
		
		/// <summary>
		/// Renders the InfoBox without the selection border color.
		/// </summary>
		public virtual void RenderWithoutSelection(Graphics gfx)
		{
			bool SaveSelected = Selected;
			Selected = false;
			Render(gfx);
			Selected = SaveSelected;
		}

		/// <summary>
		/// Recalculates the size of the infobox if autosizing is enabled.
		/// </summary>
		public virtual void Refresh(Graphics gfx)
		{
			// Recomputes the line sizes and _rect.Size. The position is unchanged.
			GetCurrentSize(gfx);
		}


		/// <summary>
		///  Determines whether a given point is within the infobox or not.
		/// </summary>
		/// <param name="pt">The point to check.</param>
		/// <returns>True if the point is inside the infobox.  False otehrwise.</returns>
		public bool PointInItem(Point pt)
		{
			return _rect.Contains(pt);
		}
	
		/// <summary>
		/// Calculates the dimensions of the text to be rendered inside the InfoBox.
		/// </summary>
		protected Size GetCurrentSize(Graphics gfx)
		{
			// For example, two lines measuring 40.2x13.1 and 55.0x13.1 give a text area of 55x28
			// (each height rounded up to 14). With border 1 and margin 2 on each side, the box
			// becomes 61x34.
			Size size = Size.Empty;
			
			// First, get the necessary text region size needed.
			for (int i=0; i < _TextAsLines.Count; i++)
			{
				SizeF txtsize = GetLineSize(gfx, i);
				size.Height += (int) Math.Ceiling(txtsize.Height);
				size.Width = Math.Max(size.Width,(int) Math.Ceiling((double) txtsize.Width));
			}

			// Second, factor in the minimum area for the text display.
			
			size.Width = Math.Max(size.Width,_MinimumSize.Width);
			// The minimum applies to the text area, not the box. With null Text there are no
			// lines, so the box is 8+6 = 14 px square.
			size.Height = Math.Max(size.Height,_MinimumSize.Height);
			// At this point, size specifies the size required for the text rendering portion and has been adjusted to the minimum allowed area.
			
			// Region size set to the text size adjusted over the padding and border size.
			_rect.Size = new Size(size.Width + _BorderWidth*2 + _Margin*2, size.Height + _BorderWidth*2 + _Margin*2);
            // Returns the text-area size. The border and margin are added only to _rect.
            return size;
		}
		
		protected SizeF GetLineSize(Graphics gfx, int LineIndex)
		{
			SizeF size = SizeF.Empty;

			Line TextLine = (Line) _TextAsLines[LineIndex];
			foreach(LinePart linepart in TextLine.LineParts)
			{
				SizeF textsize = SizeF.Empty;
				// The blank-line marker is measured as an "A" so that empty lines keep the font's
				// line height.
				if (linepart.Text == Environment.NewLine)
				{
					// mimic an "A" glyph.
					textsize = GetTextDimensions(gfx,linepart.Font,"A");
				}
				else
				{
					textsize = GetTextDimensions(gfx,linepart.Font,linepart.Text);
				}
				size.Width += textsize.Width;
				// Widths of the parts add up across the line, while the line height is that of its
				// tallest part.
				size.Height = Math.Max(size.Height,textsize.Height);
				
				linepart.Size = new Size((int) Math.Ceiling(textsize.Width),(int) Math.Ceiling(textsize.Width));
			}
			TextLine.Size = new Size((int) Math.Ceiling(size.Width), (int) Math.Ceiling(size.Height));
			
            return size;
 
		}
		
		private SizeF GetTextDimensions(Graphics gfx, Font fnt, string txt)
		{
			SizeF txtsize = SizeF.Empty;

			using (StringFormat sf = new StringFormat())
			{
				sf.SetMeasurableCharacterRanges(new CharacterRange[] {new CharacterRange(0,txt.Length)});
				// An unbounded layout rectangle keeps the text from wrapping. Parts never have
				// empty text, so the single range always covers at least one character.
				Region[] regs = gfx.MeasureCharacterRanges(txt,fnt,new RectangleF(0,0,float.MaxValue,float.MaxValue),sf);

				RectangleF rectF = regs[0].GetBounds(gfx); // only 1 Range given, so only 1 result
				// Right and Bottom are used instead of Width and Height, so any leading offset
				// GDI+ places before the glyphs is counted too.
				txtsize.Width = rectF.Right;
				txtsize.Height = rectF.Bottom;
			}	
			
			return txtsize;
		}
		
		protected void SplitTextIntoLines()
		{
			int CurrentOffset = 0;
			int LineBreak = -1;
			
			_TextAsLines.Clear();

			// Null text produces no lines at all, while an empty string produces one blank line.
			if (_Text !=null)
			{
				do
				{
					// "<br>" must match exactly in lowercase. "a<br><br>b" gives the lines "a", a
					// blank line and "b", and a trailing "<br>" adds a final blank line.
					LineBreak = _Text.IndexOf("<br>",CurrentOffset); // returns -1 if not found
					if (LineBreak < 0)
					{
						// Not Found, so just do the last line
						Line line = SplitLineIntoParts(_Text.Substring(CurrentOffset),_BaseFont);
						_TextAsLines.Add(line);
					}
					else
					{
						// Found
						Line line = SplitLineIntoParts(_Text.Substring(CurrentOffset,LineBreak-CurrentOffset),_BaseFont);
						_TextAsLines.Add(line);
						// Continues the search after the 4-character tag.
						CurrentOffset = LineBreak + "<br>".Length;
					}
				}
				while(LineBreak > -1);
			}
		}
		
		protected Line SplitLineIntoParts(string LineText, Font InitialFont)
		{
			Line line = new Line();
			line.Size = Size.Empty;
			line.LineParts = new ArrayList();

			// if we find a <br>, then empty line
			if (LineText == string.Empty)
			{
				// An empty segment becomes a single newline marker part, so IsBlank is true and
				// the line still takes up height.
				LinePart linepart = new LinePart();
				linepart.Font = InitialFont;
				linepart.Text = Environment.NewLine;
				linepart.Size = Size.Empty;
				line.LineParts.Add(linepart);
			}
			else
			{
				LinePart initialpart = new LinePart();
				initialpart.Font = InitialFont;
				initialpart.Text = LineText;
				initialpart.Size = Size.Empty;
				
				LinePart leftpart;
				LinePart rightpart;
			
				// Each line starts from InitialFont, so bold set by "<b>" applies only until the
				// end of its own line and does not carry across "<br>".
				SplitAboutFirstToken(initialpart,out leftpart, out rightpart);
			
				while(leftpart.Text.Length > 0 || rightpart.Text.Length > 0)
				{
					// Empty left parts, from a tag at the start or from two tags in a row, are
					// dropped.
					if (leftpart.Text.Length > 0)
					{
						line.LineParts.Add(leftpart);
						initialpart = leftpart;
					}
					// The loop stops once no text follows the last tag. A line made only of tags,
					// such as "<b></b>", ends with no parts and zero size.
					if (rightpart.Text.Length <= 0)
						break;
					
					initialpart = rightpart;
					SplitAboutFirstToken(initialpart,out leftpart,out rightpart);
				}
			}

			return line;
		}
		
		/// <summary>
		/// Splits a LinePart about its first formatting tag.
		/// </summary>
		/// <param name="TextToSplit">The LinePart to split</param>
		/// <param name="LeftPart">The text before the tag.</param>
		/// <param name="RightPart">The text after the tag, with the tag's formatting applied.</param>
		protected void SplitAboutFirstToken(LinePart TextToSplit, out LinePart LeftPart, out LinePart RightPart)
		{
			LeftPart = new LinePart();
			RightPart = new LinePart();

			LeftPart.Text = string.Empty;
			LeftPart.Font = TextToSplit.Font;
			LeftPart.Size = Size.Empty;

			RightPart.Text = string.Empty;
			RightPart.Font = TextToSplit.Font;
			RightPart.Size = Size.Empty;

			// The non-greedy pattern matches from the first "<" to the nearest ">". For example,
			// "x<b>y</b>z" gives "x" in the base font, "y" in bold and "z" in the base font. A "<"
			// with no closing ">" stays in the text.
			Regex re = new Regex("<.+?>");
			
			Match match = re.Match(TextToSplit.Text);
			if (match.Success)
			{
				// since we only have 1 chance to match, there should only be 1 capture in the array
				Capture capture = match.Captures[0];
				LeftPart.Text = TextToSplit.Text.Substring(0,capture.Index);
				RightPart.Text = TextToSplit.Text.Substring(capture.Index+capture.Length);
				
				// Any other tag, such as "<i>", is removed from the text but leaves the font as it
				// is.
				switch(TextToSplit.Text.Substring(capture.Index,capture.Length))
				{
					case "<b>": // found start bold
						RightPart.Font = new Font(RightPart.Font,RightPart.Font.Style | FontStyle.Bold);
						break;
					case "</b>": // found end bold
						RightPart.Font = new Font(RightPart.Font,RightPart.Font.Style & ~FontStyle.Bold);
						break;
				}
			}
			else
				LeftPart.Text = TextToSplit.Text;
		}




		// Property procedures
		/// <summary>
		/// Gets/sets whether or not the infobox automatically resizes itself to match the text.
		/// </summary>
		public bool Autosize
		{
			get
			{
				return _Autosize;
			}
			set
			{
				_Autosize = value;
			}
		}
		/// <summary>
		/// Gets/sets the color of the area behind the text, relative to the InfoBox.
		/// </summary>
		public Color BackColor
		{
			get
			{
				return _BackColor;
			}
			set
			{
				_BackColor = value;
			}
		}
		/// <summary>
		/// Gets/sets the base font to use when displaying the text (before applying formatting tags).
		/// </summary>
		public Font BaseFont
		{
			get
			{
				return _BaseFont;
			}
			set
			{
				// Lines keep the fonts they were split with, so a new BaseFont shows only after
				// Text is set again.
				_BaseFont = value;
			}
		}
		/// <summary>
		/// Gets/sets the width (in pixels) of the border that surrounds the infobox.
		/// </summary>
		public int BorderWidth
		{
			get
			{
				return _BorderWidth;
			}
			set
			{
				_BorderWidth = value;
			}
		}
		/// <summary>
		/// Gets the absolute coordinates of the client region of the InfoBox (the area where text is rendered to).
		/// </summary>
		public Rectangle ClientRegion
		{
			get
			{
				Rectangle rectClient = _rect;
				// Absolute client area, shrunk by border plus margin on every side. For example,
				// _rect (10,10,61,34) gives (13,13,55,28).
				rectClient.Inflate(-(_BorderWidth + _Margin), -(_BorderWidth + _Margin));
				return rectClient;
			}
		}
		/// <summary>
		/// Gets/sets which dimension of the InfoBox size can be changed when resizing the box.
		/// </summary>
		public InfoBoxDimension FixedDimension
		{
			get
			{
				return _FixedDimension;
			}
			set
			{
				_FixedDimension = value;
			}
		}
		/// <summary>
		/// Gets/sets the color to render the text and border with.
		/// </summary>
		public Color ForeColor
		{
			get
			{
				return _ForeColor;
			}
			set
			{
				_ForeColor = value;
			}
		}
		/// <summary>
		/// Gets/sets the height of the InfoBox, in pixels, relative to the schematic drawing.
		/// </summary>
		public int Height
		{
			get
			{
				return _rect.Height;
			}
			set
			{
			}
		}
		/// <summary>
		/// Gets the unique ID assigned to this infobox.
		/// </summary>
		public int ID
		{
			get
			{
				return _ID;
			}
		}
		/// <summary>
		/// Gets/sets the minimum size the InfoBox is allowed to resize to.
		/// </summary>
		public Size MinimumSize
		{
			get
			{
				return _MinimumSize;
			}
			set
			{
				_MinimumSize = value;
			}
		}
		/// <summary>
		/// Gets/sets if the infobox can be dragged by the user via the mouse.
		/// </summary>
		public bool Movable
		{
			get
			{
				return _Movable;
			}
			set
			{
				_Movable = value;
			}
		}
		/// <summary>
		/// Gets/sets the offset of the InfoBox from its origin (location relative to the schematic).
		/// </summary>
		public virtual Size Offset
		{
			get
			{
				return _Offset;
			}
			set
			{
				// The base class only stores the value. CanvasInfoBox also moves _rect to match.
				_Offset = value;
				}
		}
		/// <summary>
		/// Gets the absolute, total, region of the infobox to render in the schematic.
		/// </summary>
		public virtual Rectangle Region
		{
			get
			{
				return _rect;
			}
		}
		/// <summary>
		/// Gets/sets whether the box is to be in selected mode (Red border color) when renderedto the screen.
		/// </summary>
		public bool Selected
		{
			get
			{
				return _Selected;
			}
			set
			{
				_Selected = value;
			}
		}
		/// <summary>
		/// Gets/sets whether the box can be resized by the user.
		/// </summary>
		public bool Sizable
		{
			get
			{
				return _Sizable;
			}
			set
			{
				_Sizable = value;
			}
		}
		/// <summary>
		/// Gets/sets optional user-defined data which can be attached to this info boc.
		/// </summary>
		public object Tag
		{
			get
			{
				return _Tag;
			}
			set
			{
				_Tag = value;
			}
		}
		/// <summary>
		/// Gets/sets the text that the InfoBox is to render.
		/// </summary>
		public string Text
		{
			get
			{
				return _Text;
			}
			set
			{
				_Text = value;
				
				// Rebuilds the lines but leaves their sizes at zero until GetCurrentSize runs
				// through Refresh or a subclass's Render.
				SplitTextIntoLines();
			}
		}

		/// <summary>
		/// Gets/sets whether an InfoBox is visible (to be rendered onto a schematic diagram).
		/// </summary>
		public virtual bool Visible
		{
			get
			{
				// Without a schematic only the box's own flag counts. Otherwise HideAllInfoBoxes
				// hides every box, whatever its own flag says.
				if (_schematicData == null)
				{
					return _Visible;
				}

				return _Visible && !_schematicData.HideAllInfoBoxes;
            }
			set 
			{
				_Visible = value;
			}
		}


	    /// <summary>
	    /// The box's own flag, ignoring HideAllInfoBoxes.
	    /// </summary>
	    public bool VisibilityRequested
	    {
	        get { return _Visible; }
	    }
	
		/// <summary>
		/// Gets/sets the width of the InfoBox, in pixels, relative to the schematic drawing.
		/// </summary>
		public int Width
		{
			get
			{
				return _rect.Width;
			}
			set
			{
			}
		}

		// IDraggable members
		/// <summary>
		/// Draws an object that will be shown as the dragged object during a drag operation.
		/// </summary>
		public void DrawDragImage(Graphics gfx)
		{
			bool SaveSelected = _Selected;
			// Cleared so the drag image is drawn with the black border. The previous value is put
			// back afterwards.
			_Selected = false;
			Render(gfx);
			_Selected = SaveSelected;
		}
		/// <summary>
		/// Gets a rectangle that represents the area of the object being dragged that is visible on screen.
		/// </summary>
		public Rectangle GetDragRegion()
		{
			// The current _rect. frmDragImage unites these regions to size the preview.
			return Region;
		}

		
		// ILayeredObject

		public SchematicTooltip Tooltip
		{
			get { return _TooltipData; }
			set { _TooltipData = value; }
		}


		// nested types

		protected class Line
		{
			public ArrayList LineParts;
			public Size Size;

			private string LineText
			{
				get
				{
					string l = string.Empty;
					foreach(LinePart part in LineParts)
					{
						// Joins the part texts. Formatting tags have already been removed by the
						// split.
						l += part.ToString();
					}
					return l;
				}
			}
			public bool IsBlank
			{
				get
				{
					// Only a line holding the single newline marker counts as blank. A line with
					// no parts is not blank.
					if (LineParts.Count == 1)
						if (((LinePart)LineParts[0]).Text == Environment.NewLine)
							return true;
					
					return false;
				}
			}
			public override string ToString()
			{
				return this.LineText;
			}
		}

		/// <summary>
		/// Represents a portion of a line in a formatted piece of text.
		/// </summary>
		protected class LinePart
		{
			public string Text;
			public Font Font;
			public Size Size;

			public override string ToString()
			{
				return this.Text;
			}
		}
	}
}
