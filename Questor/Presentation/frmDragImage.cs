/*
 * Shows a borderless window at 30% opacity that draws a ghost of the items being dragged.
 * StartDrag copies the items, sizes the window to the union of their drag regions and shows it;
 * MoveDrag repositions it; EndDrag hides it. Painting shifts drawing back by Offset, the union's
 * top-left, so items drawn at their own coordinates land at the window's origin.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RalnoTo.Questor.Presentation
{
	internal class frmDragImage : Form
	{
		private System.ComponentModel.Container components;
		private DragList _ItemsToDrag = new DragList();
		private Size _Offset = Size.Empty;
		private Point _ImageOrigin;

		public frmDragImage()
		{
			// Required designer stuff
			InitializeComponent();
		}
		public frmDragImage(Control ctl,DragList ItemsToDrag, Point ptLocation, int ConnectionPointsVisible)
		{
			// Required designer stuff
			InitializeComponent();
		
			StartDrag(ctl,ItemsToDrag, ptLocation);
		}
		public void StartDrag(Control ctl, DragList ItemsToDrag, Point ptLocation)
		{
			Rectangle rectSize = Rectangle.Empty;
			_ItemsToDrag.Clear();
			
			foreach(IDraggable d in ItemsToDrag)
			{
				// The first region is taken as-is because unioning with the empty starting
				// rectangle would pull the result toward (0,0).
				if (rectSize == Rectangle.Empty)
					rectSize = d.GetDragRegion();
				else
					rectSize = Rectangle.Union(rectSize, d.GetDragRegion());

				_ImageOrigin = new Point(0,0);
				_ImageOrigin.X = Math.Abs(_ImageOrigin.X);
				_ImageOrigin.Y = Math.Abs(_ImageOrigin.Y);
				_ItemsToDrag.Add(d);
			}

			// Regions at (40,30) and (100,90), each 20x20, give Offset (40,30) and a window size
			// of 80x80.
			_Offset.Width = rectSize.X;
			_Offset.Height = rectSize.Y;

			rectSize.Offset(-rectSize.X,-rectSize.Y);
			rectSize.Inflate(-rectSize.X, -rectSize.Y);

			Location = ptLocation;
			
            Show();
            Size = rectSize.Size;
			Refresh();
		}
		public void EndDrag()
		{
			Visible = false;
		}

		public void  MoveDrag(Point ptLocation)
		{
			Location = ptLocation;
		}

		public Size Offset
		{
			get
			{
				return _Offset;
			}
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if ( components != null ) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// TransparencyKey equals BackColor, so unpainted background is see-through and only the
		/// drawn items show.
		/// </summary>
		private void InitializeComponent()
		{
			AutoScaleBaseSize = new Size(5, 13);
			BackColor = Control.DefaultBackColor;
			ClientSize = new Size(80, 76);
			ControlBox = false;
			FormBorderStyle = FormBorderStyle.None;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "frmDragImage";
			Opacity = 0.3;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.Manual;
			TransparencyKey = Control.DefaultBackColor;
			
			KeyDown+= new KeyEventHandler(frmDragImage_KeyDown);
			Paint +=new PaintEventHandler(frmDragImage_Paint);
		}

		private void  frmDragImage_KeyDown(object sender, KeyEventArgs e)
		{}

		private void frmDragImage_Paint(object  sender, PaintEventArgs e)
 		{
			Graphics gfx = e.Graphics;
			gfx.TranslateTransform(-_Offset.Width,-_Offset.Height);
			foreach(IDraggable d in _ItemsToDrag)
			{
				d.DrawDragImage(gfx);
			}
		}
	}
}
