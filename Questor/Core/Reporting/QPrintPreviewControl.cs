/*
 * Extends the WinForms print preview with Ctrl+wheel zoom, wheel and arrow-key scrolling that
 * turns the page at the scroll limits, fit-to-width and fit-to-page zoom, a page count and access
 * to cached page images. The constructor uses reflection to reach the base control's private
 * scroll position, page cache and position setter, so those features depend on the base class
 * keeping those member names. Assigning Document hooks its print events so the next preview
 * rendering counts pages into _pagesCount, which the scrolling code and GetPageImage then read.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Reflection;

namespace RalnoTo.Questor.Core.Reporting
{
    class QPrintPreviewControl : PrintPreviewControl
    {
        /// <summary>
        /// Each zoom step adds or removes 0.1; zooming in stops at MaxZoom.
        /// </summary>
        private const double ZoomStep = 0.1;
        private const double MaxZoom = 5.0;
        /// <summary>
        /// Screen DPI, read once at construction, converts page sizes into pixels for the fit-zoom
        /// methods.
        /// </summary>
        private readonly float _dpiX;
        private readonly float _dpiY;
        /// <summary>
        /// Pixels per scroll line, used for both wheel and arrow-key scrolling.
        /// </summary>
        private const float LineHeight = 16;
        private readonly FieldInfo _pageInfoField;
        /// <summary>
        /// Counted by the print event handlers while the preview renders; it stays 0 until the
        /// first rendering completes.
        /// </summary>
        private int _pagesCount;
        private readonly FieldInfo _positionField;
        private readonly MethodInfo _setPositionMethod;

        // Functions

        public QPrintPreviewControl()
        {
            // Collect all useful private members using reflection
            Type type = typeof (PrintPreviewControl);
            // GetField and GetMethod return null if the name is not found, and the later property
            // reads or Invoke calls would then fail.
            _positionField = type.GetField("position", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.ExactBinding);
            _setPositionMethod = type.GetMethod("SetPositionNoInvalidate", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.ExactBinding);
            _pageInfoField = type.GetField("pageInfo", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.ExactBinding);

            // Init fields
            using (Graphics gr = CreateGraphics())
            {
                _dpiX = gr.DpiX;
                _dpiY = gr.DpiY;
            }
            // Repaints the whole control on resize rather than only the newly exposed area.
            ResizeRedraw = true;
        }

        private void Document_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Raised once for each page the preview renders, so after EndPrint this holds the
            // document's page count.
            _pagesCount++;
        }

        private void Document_BeginPrint(object sender, PrintEventArgs e)
        {
            // Reset before counting begins; removing this handler means it runs only once per
            // Document assignment.
            _pagesCount = 0;
            // Subscribe only for the first time
            base.Document.BeginPrint -= Document_BeginPrint;
        }

        private void Document_EndPrint(object sender, PrintEventArgs e)
        {
            // Unhooking the counting handlers keeps later re-renders from recounting, so
            // _pagesCount reflects the first rendering after each assignment.
            Rows = 1;
            base.Document.PrintPage -= Document_PrintPage;
            base.Document.EndPrint -= Document_EndPrint;
        }

        // Public members

        /// <summary>
        /// Occurs when Zoom property was changed
        /// </summary>
        public event EventHandler ZoomChanged;

        /// <summary>
        /// Pages count in Document
        /// </summary>
        public int PagesCount
        {
            get { return _pagesCount; }
        }

        public new ReportDocument Document
        {
            get
            {
                // Throws InvalidCastException if the base holds a document that is not a
                // ReportDocument; null passes through.
                return (ReportDocument)base.Document;
            }
            set
            {
                base.Document = value;
                if (value != null)
                {
                    // Hooked after the base assignment so counting follows the new document; a
                    // null value leaves nothing hooked.
                    base.Document.BeginPrint += Document_BeginPrint;
                    base.Document.PrintPage += Document_PrintPage;
                    base.Document.EndPrint += Document_EndPrint;
                }
            }
        }

        /// <summary>
        /// Scale of document
        /// </summary>
        public new double Zoom
        {
            get
            {
                return base.Zoom;
            }
            set
            {
                // Check if value changed
                double oldValue = base.Zoom;
                base.Zoom = value;
                // ZoomChanged fires only when the value actually differs, so setting the same zoom
                // again raises no event.
                if (oldValue != value) OnZoom();
            }
        }

        private Point Position
        {
            get { return (Point)_positionField.GetValue(this); }
        }

        private PreviewPageInfo[] PageInfo
        {
            get { return (PreviewPageInfo[])_pageInfoField.GetValue(this); }
        }

        public void SetPositionNoInvalidate(Point position)
        {
            // Calls the base's private method to move the scroll offset without forcing a repaint.
            _setPositionMethod.Invoke(this, new object[] { position });
        }

        /// <summary>
        /// Increse or decrese zoom
        /// </summary>
        /// <param name="delta"> 
        ///     Zoom step multiplied by sign of this?. 
        ///     Possitive value zooms in, negative zooms out
        /// </param>
        public void PerformZoom(double delta)
        {
            // Only the sign of delta matters. For example, 4.95 zooms in to exactly 5.0, 0.15
            // zooms out to 0.1, and 0.1 stays at 0.1, so zooming out never goes below 0.1. A zero
            // delta counts as zooming out.
            if (delta > 0)
            {
                if (Zoom < MaxZoom)
                {
                    if (MaxZoom - Zoom < ZoomStep)
                        Zoom = MaxZoom;
                    else
                        Zoom += ZoomStep;
                }
            }
            else
            {
                if (Zoom > 0)
                {
                    if (Zoom < 0.2)
                        Zoom = ZoomStep;
                    else
                        Zoom -= ZoomStep;
                }
            }
        }

        private int GetScrollAmount(int delta)
        {
            // Converts a wheel delta into pixels, negated so that a positive delta scrolls up.
            // With delta 120, a MouseWheelScrollDelta of 120, 3 scroll lines and zoom 1, the
            // result is -(1*3*16*1) = -48. The Up key passes 16, which gives -(16/120*48) = -6.4,
            // truncated to -6.
            return (int)(-(delta * 1.0f / SystemInformation.MouseWheelScrollDelta * (SystemInformation.MouseWheelScrollLines * LineHeight) * (float)Zoom));
        }

        private void PerformScrollVertical(int amount)
        {
            // If the position does not change, the view is already at its top or bottom limit, so
            // the page is turned instead.
            Point oldPos = Position;
            SetPositionNoInvalidate(new Point(oldPos.X, oldPos.Y + amount));
            // If we dont move - move one page up/down
            if (Position.Y == oldPos.Y)
            {
                if (amount > 0)
                {
                    // Advances only when there is a next counted page and the layout is a single
                    // row, then jumps to the top of that page.
                    if (StartPage + 1 < _pagesCount && Rows <= 1)
                    {
                        StartPage++;
                        SetPositionNoInvalidate(new Point(oldPos.X, 0));
                    }
                }
                else
                {
                    if (StartPage > 0)
                    {
                        StartPage--;
                        // Going back puts Y at the client height, toward the bottom of the
                        // previous page.
                        SetPositionNoInvalidate(new Point(oldPos.X, ClientSize.Height));
                    }
                }
            }
        }

        // Protected members

        protected virtual void OnZoom()
        {
            if (ZoomChanged != null)
                ZoomChanged(this, EventArgs.Empty);
        }

        protected override void OnPreviewKeyDown(PreviewKeyDownEventArgs e)
        {
            // KeyData must match exactly, so Shift+Up and similar combinations are not scrolled;
            // every key still reaches the base handler.
            if (e.KeyData == Keys.Up)
                PerformScrollVertical(GetScrollAmount((int)LineHeight));
            else if (e.KeyData == Keys.Down)
                PerformScrollVertical(GetScrollAmount(-(int)LineHeight));

            base.OnPreviewKeyDown(e);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            // Sends the wheel event through ProcessMouseWheel, which is public so another control
            // can forward its wheel events here.
            ProcessMouseWheel(e);
        }

        public void ProcessMouseWheel(MouseEventArgs e)
        {
            // Possible only when Document is setted
            if (Document == null) return;

            // If CTRL pressed then zoom in/out!
            if (ModifierKeys == Keys.Control)
            {
                PerformZoom(e.Delta);
            }
            else
            {
                // How offen we should move
                int delta = GetScrollAmount(e.Delta);
                PerformScrollVertical(delta);
            }
            // Called after handling so that MouseWheel subscribers are still notified.
            base.OnMouseWheel(e);
        }

        public void SetFitWidthZoom()
        {
            // Get width of current page
            PreviewPageInfo[] infoArr = PageInfo;
            if (infoArr != null)
            {
                // PhysicalSize is in hundredths of an inch, so 850 at 96 DPI gives 816 px. A
                // client width of 833 minus a 17 px scrollbar then gives zoom 1.0. The cache is
                // null before the first layout, and then nothing changes.
                double width = infoArr[StartPage].PhysicalSize.Width * _dpiX / 100.0f;
                // Calculate scale
                Zoom = (ClientRectangle.Width - SystemInformation.VerticalScrollBarWidth) / width;
            }
        }

        public void SetFitPageZoom()
        {
            PreviewPageInfo[] infoArr = PageInfo;
            if (infoArr == null)
                return;

            double width = infoArr[StartPage].PhysicalSize.Width * _dpiX / 100.0f;
            double height = infoArr[StartPage].PhysicalSize.Height * _dpiY / 100.0f;

            // Calculate ratios
            double widthRatio = width / (ClientRectangle.Width - SystemInformation.VerticalScrollBarWidth);
            // The dimension with the larger ratio limits the fit. For example, a width ratio of
            // 1.2 and a height ratio of 1.5 fit by height.
            double heightRatio = height / (ClientRectangle.Height - SystemInformation.HorizontalScrollBarHeight);

            // Calculate scale
            if (widthRatio > heightRatio)
                Zoom = (ClientRectangle.Width - SystemInformation.VerticalScrollBarWidth) / width;
            else
                Zoom = (ClientRectangle.Height - SystemInformation.HorizontalScrollBarHeight) / height;
        }

        /// <summary>
        /// Gets image of page from Preview cache
        /// </summary>
        /// <param name="page">Number of page</param>
        /// <returns></returns>
        public Image GetPageImage(int page)
        {
            // Page numbers start at 1 here, while the cache index starts at 0; 0 or a number above
            // PagesCount gives null.
            if (page > 0 && page <= PagesCount)
                return PageInfo[page - 1].Image;
            else return null;
        }
    }
}
