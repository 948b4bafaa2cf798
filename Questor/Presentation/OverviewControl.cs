using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;

namespace RalnoTo.Questor.Presentation
{
	/// <summary>
	/// This class renders an overview of the full plot, showing the current viewport of the display.
	/// </summary>
	public class OverviewControl : UserControl
	{
		public OverviewControl()
		{
			InitializeComponent();
		}

		#region Overview Image

		private Image OverviewImage
		{
			get
			{
				// The image is built lazily on first use. The setter disposes the previous image,
				// so assigning the same instance would dispose it.
				if (_overviewImage == null)
				{
					_overviewImage = GenerateOverviewImage();
				}
				return _overviewImage;
			}
			set
			{
				if (_overviewImage != null)
				{
					_overviewImage.Dispose();
				}
				_overviewImage = value;
			}
		}
		private Image _overviewImage;

		#endregion

		#region Overview Image Sizing Information

		/// <summary>
		/// In the overview, the area of the image that contains the schematic.
		/// </summary>
		private Rectangle OverviewArea
		{
			get;
			set;
		}

		/// <summary>
		/// In the overview, the area shown in the viewport.
		/// </summary>
		private Rectangle ViewportArea
		{
			get;
			set;
		}

		/// <summary>
		/// The scale factor from data coordinates to overview window coordinates.
		/// </summary>
		private float ScaleFactor
		{
			get;
			set;
		}

		/// <summary>
		/// In the overview, the area in which the top left of the viewport may be placed.
		/// </summary>
		private Rectangle _areaAvailableForTopLeft;

		#endregion

		#region AssociatedSchematic

		[Browsable(false)]
		[DefaultValue(null)]
		[Description("The schematic control this overview is associated with.")]
		public Schematic AssociatedSchematic
		{
			get
			{
				return _associatedSchematic;
			}
			set
			{
				if (_associatedSchematic == value)
				{
					return;
				}

				if (_associatedSchematic != null)
				{
					// Unhook the old schematic so its changes no longer regenerate this overview.
					_associatedSchematic.DisplayChanged -= new EventHandler(_associatedSchematic_DisplayChanged);
				}

				_associatedSchematic = value;

				if (_associatedSchematic != null)
				{
					_associatedSchematic.DisplayChanged += new EventHandler(_associatedSchematic_DisplayChanged);
				}

				OverviewImage = GenerateOverviewImage();
				Invalidate();
			}
		}
		private Schematic _associatedSchematic = null;

		private Image GenerateOverviewImage()
		{
			// nothing to do since there's no schematic
			if (AssociatedSchematic == null)
			{
				return null;
			}

			// nothing to do if the schematic view area has no height or width
			if (AssociatedSchematic.UsedArea.Height <= 0 || AssociatedSchematic.UsedArea.Width <= 0)
			{
				return null;
			}

			// nothing to do if this control has no height or width
			if (Height <= 0 || Width <= 0)
			{
				return null;
			}

			// determine which dimension is going to bind the image first, set the scale accordingly
			var schematicAspectRatio = (float)AssociatedSchematic.UsedArea.Height / (float)AssociatedSchematic.UsedArea.Width;
			var overviewAspectRatio = (float)Height / (float)Width;

			// For example, a used area of 1000x500 (ratio 0.5) in a 200x200 control (ratio 1)
			// binds on width. The scale is 0.2, the image 200x100 and yMargin 50.
			if (schematicAspectRatio > overviewAspectRatio)
			{
				// the height is binding, we don't want to distort the plot, so it can only fit Height worth of data
				ScaleFactor = (float)Height / (float)AssociatedSchematic.UsedArea.Height;
			}
			else
			{
				// the width is binding, we don't want to distort the plot, so it can only fit Width worth of data
				ScaleFactor = (float)Width / (float)AssociatedSchematic.UsedArea.Width;
			}

			var resizedSchematicSize = new Size(
				(int)(AssociatedSchematic.UsedArea.Width * ScaleFactor), 
				(int)(AssociatedSchematic.UsedArea.Height * ScaleFactor));

			// center the image vertically or horizontaly
			var xMargin = (int)((Width - AssociatedSchematic.UsedArea.Width * ScaleFactor) / 2.0f);
			var yMargin = (int)((Height - AssociatedSchematic.UsedArea.Height * ScaleFactor) / 2.0f);
			OverviewArea = new Rectangle(
				new Point(xMargin, yMargin),
				resizedSchematicSize);

			// define the current visible area within the overview image,
			// this is calculated relative to the top left of the overview area
			ViewportArea = TransformAreaFromSchematicToOverview(AssociatedSchematic.VisibleArea, AssociatedSchematic.UsedArea, OverviewArea, ScaleFactor);

			// the area available for the topleft of the viewport area, shrunk to provide
			// for the viewport width as well
			var availableAreaInOverview = TransformAreaFromSchematicToOverview(AssociatedSchematic.AvailableArea, AssociatedSchematic.UsedArea, OverviewArea, ScaleFactor);
			// The rectangle is shrunk by the viewport size so the whole viewport stays inside. If
			// the viewport is larger than the available area, the width or height goes negative.
			_areaAvailableForTopLeft = new Rectangle(
				availableAreaInOverview.Left,
				availableAreaInOverview.Top,
				availableAreaInOverview.Width - ViewportArea.Width,
				availableAreaInOverview.Height - ViewportArea.Height);

			// draw the schematic in the resized rectangle
			return AssociatedSchematic.CreateImage(AssociatedSchematic.UsedArea, resizedSchematicSize);
		}

		/// <summary>
		/// Coordinates are taken relative to the used area's origin, scaled, then shifted by the
		/// margins. With used area origin (200,100), visible (300,100,500,250), scale 0.2 and
		/// overview at (0,50), the result is (20,50,100,50).
		/// </summary>
		private static Rectangle TransformAreaFromSchematicToOverview(
			Rectangle area, 
			Rectangle usedArea, 
			Rectangle overviewArea, 
			float scaleFactor)
		{
			// get the rectangles as a resized version of the usedArea
			var resizedArea = new Rectangle(
				(int)((area.Left - usedArea.Left) * scaleFactor),
				(int)((area.Top - usedArea.Top) * scaleFactor),
				(int)(area.Width * scaleFactor),
				(int)(area.Height * scaleFactor));

			// offset to account for the centering margins
			var adjustedArea = new Rectangle(resizedArea.Location, resizedArea.Size);
			adjustedArea.Offset(
				overviewArea.X,
				overviewArea.Y);

			return adjustedArea;
		}

		/// <summary>
		/// Gives top-left, top-right and bottom-left, the order DrawImage's parallelogram overload
		/// expects.
		/// </summary>
		private Point[] GetParallelogramFromRectangle(Rectangle rect)
		{
			var parallelogramPoints = new Point[] {
				new Point(rect.Left, rect.Top), 
				new Point(rect.Right, rect.Top), 
				new Point(rect.Left, rect.Bottom) };

			return parallelogramPoints;
		}

		#region Events

		private void _associatedSchematic_DisplayChanged(object sender, EventArgs e)
		{
			OverviewImage = GenerateOverviewImage();
			Invalidate();
		}

		#endregion

		#endregion

		#region Events

		private void OverviewControl_Resize(object sender, EventArgs e)
		{
			OverviewImage = GenerateOverviewImage();
			Invalidate();
		}

		private void OverviewControl_Paint(object sender, PaintEventArgs e)
		{
			var gfx = e.Graphics;

			// The designer gets a labelled placeholder because there is no schematic to draw.
			if (DesignMode)
			{
				//
				// In the designer, just draw a box
				//

				var ourRect = ClientRectangle;
				ourRect.Inflate(new Size(-1, -1));

				gfx.DrawRectangle(
					new Pen(Color.Black),
					ourRect);

				gfx.DrawString(
					"Schematic overview",
					new Font("Arial", 12),
					Brushes.Black,
					ourRect);

				return;
			}

			// Reading OverviewImage may generate it here. It stays null while the sizes are zero.
			if (AssociatedSchematic == null || OverviewImage == null)
			{
				gfx.Clear(BackColor);
				return;
			}

			// clear the overview draw area
			gfx.Clear(Color.WhiteSmoke);

			// declare a colormatrix that dims the colors of the overview image outside the viewport
			var matrix = new ColorMatrix();
			// RGB is halved and alpha kept. Matrix44 must stay 1 or the colours come out wrong.
			matrix.Matrix00 = 0.5f;
			matrix.Matrix11 = 0.5f;
			matrix.Matrix22 = 0.5f;
			matrix.Matrix33 = 1f;
			matrix.Matrix44 = 1f;
			var bluePrintLikeColors = new ImageAttributes();
			bluePrintLikeColors.SetColorMatrix(matrix);

			// draw the overview image
			var overviewAreaRect = GetParallelogramFromRectangle(OverviewArea);
			// OverviewArea.Size equals the generated image size, so the source is the whole image.
			gfx.DrawImage(
				_overviewImage,
				overviewAreaRect,
				new Rectangle(new Point(0, 0), OverviewArea.Size),
				GraphicsUnit.Pixel,
				bluePrintLikeColors);

			// draw the viewport over it
			bluePrintLikeColors.ClearColorMatrix();
			var viewportRectangle = new Rectangle(ViewportArea.Location, ViewportArea.Size);
			// Convert the viewport to image pixels for the source. The destination stays
			// ViewportArea in control coordinates.
			viewportRectangle.Offset(
				-(int)OverviewArea.X,
				-(int)OverviewArea.Y);

			var viewportParallelogram = GetParallelogramFromRectangle(ViewportArea);
			gfx.DrawImage(
				_overviewImage,
				viewportParallelogram,
				viewportRectangle,
				GraphicsUnit.Pixel,
				bluePrintLikeColors);
		}

		private void OverviewControl_MouseMove(object sender, MouseEventArgs e)
		{
			if (_movingViewport)
			{
				// this flag means we're moving the viewport, not just hovering over it

				// determine moved amount since the mouse button went down
				var delta = new Size(e.Location.X - _moveStartMouse.X, e.Location.Y - _moveStartMouse.Y);

				// add it to the original viewport point
				var currentAreaTopLeft = _moveStartViewport + delta;

				// clamp it to the available area
				currentAreaTopLeft.X = Math.Min(
					Math.Max(currentAreaTopLeft.X, _areaAvailableForTopLeft.Left),
					_areaAvailableForTopLeft.Right - 1);
				currentAreaTopLeft.Y = Math.Min(
					Math.Max(currentAreaTopLeft.Y, _areaAvailableForTopLeft.Top),
					_areaAvailableForTopLeft.Bottom - 1);

				// transform back to schematic coordinates
				var schematicAreaTopLeft = new Point(
					(int)((currentAreaTopLeft.X - OverviewArea.X) / ScaleFactor) + AssociatedSchematic.UsedArea.X,
					(int)((currentAreaTopLeft.Y - OverviewArea.Y) / ScaleFactor) + AssociatedSchematic.UsedArea.Y);

				// use the method in the schematic control to move the visible area - this also takes
				// care of clamping the new viewing area to the actual available area for data
				AssociatedSchematic.SetVisibleAreaTopLeft(schematicAreaTopLeft);
			}
			else
			{
				// just set the cursor to indicate that this image can be moved

				// intersect the viewport area with the overview image, so nothing will drag outside
				var modifiedViewportArea = new Rectangle(ViewportArea.Location, ViewportArea.Size);
				// Dragging can start only over the part of the viewport that lies on the image.
				modifiedViewportArea.Intersect(OverviewArea);

				if (modifiedViewportArea.Contains(e.Location))
				{
					Cursor.Current = Cursors.SizeAll;
				}
				else
				{
					Cursor.Current = Cursors.Default;
				}
			}
		}

		private Point _moveStartViewport;

		private Point _moveStartMouse;

		private void OverviewControl_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				// intersect the viewport area with the overview image, so nothing will drag outside
				var modifiedViewportArea = new Rectangle(ViewportArea.Location, ViewportArea.Size);
				modifiedViewportArea.Intersect(OverviewArea);

				if (modifiedViewportArea.Contains(e.Location))
				{
					_moveStartMouse = e.Location;
					// Record where both the mouse and the viewport started; every move is computed
					// from these.
					_moveStartViewport = ViewportArea.Location;
					_movingViewport = true;
				}
			}
		}

		private bool _movingViewport = false;

		private void OverviewControl_MouseUp(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				_movingViewport = false;
			}
		}

		#endregion

		#region Designer boilerplate
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// OverviewControl
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.DoubleBuffered = true;
			this.Name = "OverviewControl";
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.OverviewControl_Paint);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OverviewControl_MouseDown);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OverviewControl_MouseMove);
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OverviewControl_MouseUp);
			this.Resize += new System.EventHandler(this.OverviewControl_Resize);
			this.ResumeLayout(false);
		}
		private System.ComponentModel.IContainer components;
		#endregion
	}
}
