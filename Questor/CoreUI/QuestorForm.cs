using System;
using System.Drawing;
using System.Windows.Forms;

namespace RalnoTo.Questor.CoreUI
{
    /// <summary>
    ///  Custom form for all forms within core to derive from.
    ///  This supports scaling the form appropriately based upon the 
    ///  current screen resolution (at time of form creation)
    ///  This functionality needs HighDPI and DPIAwareness set in the manifest to do anything.
    /// </summary>
    public class QuestorForm : Form
    {
        /// <summary>
        /// Gets the redraw.
        /// </summary>
        /// <value>
        /// The redraw.
        /// </value>

        ControlRedraw _redraw;
        /// <summary>
        /// Created lazily on first use, so forms that never suspend drawing never allocate one.
        /// </summary>
        protected ControlRedraw Redraw
        {
            get
            {
                if (_redraw == null)
                {
                    _redraw = new ControlRedraw(this);
                }

                return _redraw;
            }
        }

        /// <summary>
        /// The original 'width' dpi used for this form when it was primarily designed. 
        /// The form designer for this project is set with a DPI of 96dpi as default.
        /// </summary>
        private const float _OriginalWidthDpi = 96f;

        /// <summary>
        /// The original 'height' dpi used for this form when it was primarily designed. 
        /// The form designer for this project is set with a DPI of 96dpi as default.
        /// </summary>
        private const float _OriginalHeightDpi = 96f;

        /// <summary>
        /// Size factor the controls within a form should be resized by, based upon the current dpi.
        /// We assume all dpis within the runtime environment will be the same (for a given form)!
        /// </summary>
        private static SizeF _ScaleFactor;

        /// <summary>
        /// Initializes static members of the <see cref="QuestorForm"/> class.
        /// That is, this runs only once for each instance of our applications.
        /// </summary>
        static QuestorForm()
        {
            // Get the recommended scale factor for the form, based upon the screens resolution (dpi).
            using (Form temp = new Form())
            {
                // A throwaway form gives a Graphics for the screen DPI before any real form
                // exists; the factor is fixed for the process from then on.
                using (Graphics graphics = temp.CreateGraphics())
                {
                    _ScaleFactor = new SizeF();
                    _ScaleFactor.Width = graphics.DpiX / _OriginalWidthDpi;
                    // At 144 dpi the factor is 144 / 96 = 1.5, so a 100 pixel design width becomes
                    // 150.
                    _ScaleFactor.Height = graphics.DpiY / _OriginalHeightDpi;
                }
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="QuestorForm"/> class.
        /// </summary>
        public QuestorForm()
        {
            // stop controls within the form from disappearing if the root font is not available.
            Font font = CommonFont.Create();
            // A null font here means the shared font could not be created, so the form keeps its
            // default font.
            if (font != null)
            {
                Font = font;
            }
        }

        /// <summary>
        /// Releases the unmanaged resources used by the <see cref="T:System.Windows.Forms.Form" /> and its child controls and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // The font is shared across all forms, so it is detached before disposal to keep it
            // from being disposed with this form.
            if (disposing)
            {
                // prevent font being disposed by form
                Font = null;
            }

            base.Dispose(disposing);
        }

        /// <summary>
        ///  Scales the children within the form container so that maintain the same size/position on the current screen.
        ///  The scale factor assumes all AutoScaled allowed forms are designed with a dpi of 96.
        ///  We assume all forms are designed with with AutoScale set to Dpi.
        ///  Any container can be scaled, not just forms.
        /// </summary>
        /// <param name="container">The container to scale.</param>
        public static void ScaleForScreenDpi(ContainerControl container)
        {
            // We MUST set the autoscale dimensions to fixed value otherwise our custom implemetation will not function correctly.
            container.AutoScaleDimensions = new SizeF(_OriginalWidthDpi, _OriginalHeightDpi);
            // Fixing the dimensions to 96 dpi makes PerformAutoScale scale from the design DPI to
            // the current screen DPI.
            container.AutoScaleMode = AutoScaleMode.Dpi;

            // perform autoscale code for current screens dpi settings
            // design-time default is 96dpi so all items are scaled from 96dpi to current settins dpi.
            container.PerformAutoScale();
        }

        /// <summary>
        /// Gets the scaled width as an integer based upon the current screens dpi.
        /// </summary>
        /// <param name="originalValue">The original value.</param>
        /// <returns></returns>
        public static int GetScaledWidthAsInt(float originalValue)
        {
            float factor = ScaleFactor.Width;
                // A zero factor is treated as 1 so a scaled size never collapses to 0. For
                // example, 100 at factor 1.25 gives 125.
                factor = (factor == 0f) ? 1f : factor;

            // The cast truncates, so 10 at factor 1.25 (12.5) gives 12, not 13.
            return (int)(originalValue * factor);
        }

        /// <summary>
        /// Gets the scaled height as an integer based upon the current screens dpi.
        /// </summary>
        /// <param name="originalValue">The original value.</param>
        /// <returns></returns>
        public static int GetScaledHeightAsInt(float originalValue)
        {
            float factor = ScaleFactor.Height;
                factor = (factor == 0f) ? 1f : factor;

            // The cast truncates toward zero, as it does for width.
            return (int)(originalValue * factor);
        }

        /// <summary>
        /// Gets the scaled width as a float - based upon the current screens dpi.
        /// </summary>
        /// <param name="originalValue">The original value.</param>
        /// <returns></returns>
        public static float GetScaledWidthAsFloat(float originalValue)
        {
            float factor = ScaleFactor.Width;
            factor = (factor == 0f) ? 1f : factor;

            return originalValue * factor;
        }

        /// <summary>
        /// Gets the scaled height as a float - based upon the current screens dpi.
        /// </summary>
        /// <param name="originalValue">The original value.</param>
        /// <returns></returns>
        public static float GetScaledHeightAsFloat(float originalValue)
        {
            float factor = ScaleFactor.Height;
            factor = (factor == 0f) ? 1f : factor;

            return originalValue * factor;
        }

        /// <summary>
        /// Gets the scale factor that will be used to scale the controls in the 
        /// form based upon the current screen size (dpi).
        /// </summary>
        /// <returns>SizeF</returns>
        public static SizeF ScaleFactor
        {
            get
            {
                return _ScaleFactor;
            }
        }

        #region Fix Flicker while redrawing the tree
        /// <summary>
        /// Class ControlRedraw.
        /// </summary>
        protected class ControlRedraw
        {
            /// <summary>
            /// The count
            /// </summary>
            int _count;
            /// <summary>
            /// Initializes a new instance of the <see cref="ControlRedraw" /> class.
            /// </summary>
            /// <param name="ctl">The control.</param>
            public ControlRedraw(Control ctl)
            {
                AssociatedControl = ctl;
            }
            /// <summary>
            /// Gets the associated control.
            /// </summary>
            /// <value>The associated control.</value>
            public Control AssociatedControl { get; private set; }
            /// <summary>
            /// Suspends this instance.
            /// </summary>
            public void Suspend()
            {
                // Calls nest: only the first Suspend stops drawing, and every Suspend must be
                // matched by a Resume.
                if (_count++ == 0)
                {
                    AssociatedControl.Cursor = Cursors.WaitCursor;
                    ControlUpdate.Suspend(AssociatedControl);
                }
            }
            /// <summary>
            /// Resumes this instance.
            /// </summary>
            public void Resume()
            {
                // A Resume with no pending Suspend is ignored, so the count never goes negative.
                if (_count > 0)
                {
                    _count--;
                    // Drawing, refresh and the default cursor come back only when the outermost
                    // Suspend is released.
                    if (_count == 0)
                    {
                        ControlUpdate.Resume(AssociatedControl);
                        AssociatedControl.Refresh();
                        AssociatedControl.Cursor = Cursors.Default;

                    }
                }
            }
            /// <summary>
            /// Class ControlUpdate.
            /// </summary>
            private static class ControlUpdate
            {
                /// <summary>
                /// The w m_ SETREDRAW
                /// </summary>
                private const int WM_SETREDRAW = 11;
                /// <summary>
                /// Suspends the specified control.
                /// </summary>
                /// <param name="control">The control.</param>
                public static void Suspend(Control control)
                {
                    // A wParam of zero turns redraw off. Reading Handle creates the window if it
                    // does not exist yet.
                    Message msgSuspendUpdate = Message.Create(control.Handle, WM_SETREDRAW, IntPtr.Zero, IntPtr.Zero);

                    NativeWindow window = NativeWindow.FromHandle(control.Handle);
                    // Goes to the default window procedure directly, so the form's own WndProc
                    // overrides never see the message.
                    window.DefWndProc(ref msgSuspendUpdate);
                }
                /// <summary>
                /// Resumes the specified control.
                /// </summary>
                /// <param name="control">The control.</param>
                public static void Resume(Control control)
                {
                    // Create a C "true" boolean as an IntPtr
                    IntPtr wparam = new IntPtr(1);
                    Message msgResumeUpdate = Message.Create(control.Handle, WM_SETREDRAW, wparam, IntPtr.Zero);

                    NativeWindow window = NativeWindow.FromHandle(control.Handle);
                    window.DefWndProc(ref msgResumeUpdate);

                    // Invalidate is needed because re-enabling redraw does not repaint what
                    // changed while drawing was off.
                    control.Invalidate();
                }
            }
        }
        #endregion
    }
}
