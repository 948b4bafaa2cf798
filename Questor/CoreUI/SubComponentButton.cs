/*
 * Builds a link-style button from a small picture and a text label. Pointing at either part
 * underlines the label and draws a raised bevel around the picture, and pressing on the picture
 * draws a sunken bevel. The paint handler draws only according to the state field, and each mouse
 * handler sets that field and then calls Refresh. The Click event is raised from a label click or
 * from a mouse release on the picture that ends inside the control.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RalnoTo.Questor.CoreUI
{
	/// <summary>
	/// Summary description for SubComponentButton.
	/// </summary>
	/// 
	[DefaultEvent("Click")]
	public class SubComponentButton : UserControl
    {
		#region Delcarations

        /// <summary>
        /// CursorOutside draws no frame, CursorInside a raised frame and PrimaryMouseDown a sunken
        /// frame around the picture.
        /// </summary>
        private enum ButtonState {CursorOutside,
                                  CursorInside,
                                  PrimaryMouseDown}

        /// <summary>
        /// Static pens shared by all instances for the light and dark edges of the bevel.
        /// </summary>
        private static Pen _ControlLight = new Pen (SystemColors.ControlLightLight);
        private static Pen _ControlDark  = new Pen (SystemColors.ControlDarkDark);

        private ButtonState _CurrentState;

		#endregion Declarations

		#region Locals
        
		private PictureBox picButton;
        private Label lblButton;
 
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private Container components = null;

		#endregion Locals

		#region Constructor/Destructor

		public SubComponentButton()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#endregion Constructor/Destructor

		#region Public Methods

		/// <summary>
		/// This Click is declared here and is separate from the base Control.Click, so handlers
		/// attached to it run only through RaiseClick.
		/// </summary>
		public event EventHandler Click;

		protected void RaiseClick(System.EventArgs e)
		{
			if (Click != null)
			{
				Click(this, e);
			}
		}
		
		#endregion Public Methods

		public string Caption
		{
			get { return lblButton.Text; }
			set { lblButton.Text = value; }
		}

		#region Private Method

		/// <summary>
		/// Refresh repaints the control so that SubComponentButton_Paint draws the raised bevel for
		/// the new state straight away.
		/// </summary>
		private void ChangeToHighlighted ()
		{
			_CurrentState = ButtonState.CursorInside;
			lblButton.ForeColor = SystemColors.HotTrack;
			lblButton.Font      = new Font (lblButton.Font, FontStyle.Underline);
			Refresh ();
		}
		private void ChangeToUnhighlighted ()
		{
			_CurrentState = ButtonState.CursorOutside;
			lblButton.ForeColor = SystemColors.WindowText;
			lblButton.Font      = new Font (lblButton.Font, FontStyle.Regular);
			Refresh ();
		}

		#endregion Private Method

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SubComponentButton));
			this.picButton = new System.Windows.Forms.PictureBox();
			this.lblButton = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// picButton
			// 
			this.picButton.Cursor = System.Windows.Forms.Cursors.Hand;
			this.picButton.Image = ((System.Drawing.Image)(resources.GetObject("picButton.Image")));
			this.picButton.Location = new System.Drawing.Point(1, 1);
			this.picButton.Name = "picButton";
			this.picButton.Size = new System.Drawing.Size(16, 16);
			this.picButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.picButton.TabIndex = 0;
			this.picButton.TabStop = false;
			this.picButton.MouseEnter += new System.EventHandler(this.picButton_MouseEnter);
			this.picButton.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picButton_MouseUp);
			this.picButton.MouseLeave += new System.EventHandler(this.picButton_MouseLeave);
			this.picButton.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picButton_MouseDown);
			// 
			// lblButton
			// 
			this.lblButton.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lblButton.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblButton.Location = new System.Drawing.Point(20, 0);
			this.lblButton.Name = "lblButton";
			this.lblButton.Size = new System.Drawing.Size(148, 20);
			this.lblButton.TabIndex = 1;
			this.lblButton.Text = "SubComponentButton Text";
			this.lblButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblButton.Click += new System.EventHandler(this.lblButton_Click);
			this.lblButton.MouseEnter += new System.EventHandler(this.lblButton_MouseEnter);
			this.lblButton.MouseLeave += new System.EventHandler(this.lblButton_MouseLeave);
            //
			// SubComponentButton
            //
			this.Controls.Add(this.lblButton);
			this.Controls.Add(this.picButton);
			this.Name = "SubComponentButton";
			this.Size = new System.Drawing.Size(168, 20);
			this.Paint+=new System.Windows.Forms.PaintEventHandler(SubComponentButton_Paint);
			this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// A label click raises Click at once, with no pressed state; only the picture goes through
        /// the mouse-down and mouse-up steps.
        /// </summary>
        private void lblButton_Click (object sender, EventArgs e)
        {
			RaiseClick (EventArgs.Empty);
        }
		private void lblButton_MouseEnter(object sender, System.EventArgs e)
		{
			ChangeToHighlighted ();
		}
		private void lblButton_MouseLeave(object sender, System.EventArgs e)
		{
			ChangeToUnhighlighted ();
		}
		private void picButton_MouseEnter(object sender, System.EventArgs e)
		{
			ChangeToHighlighted ();
		}
		private void picButton_MouseLeave(object sender, System.EventArgs e)
		{
			ChangeToUnhighlighted ();
		}

		private void picButton_MouseDown(object sender, MouseEventArgs e)
		{
			_CurrentState = ButtonState.PrimaryMouseDown;
			Refresh ();
		}
		private void picButton_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// A release inside ClientRectangle raises Click and goes back to the hover look.
			// Releasing outside, after dragging off, cancels without a click.
			if (ClientRectangle.Contains (e.X, e.Y))
			{
				_CurrentState = ButtonState.CursorInside;
				RaiseClick (EventArgs.Empty);
			}
			else
				_CurrentState = ButtonState.CursorOutside;

			Refresh ();
		}

		private void SubComponentButton_Paint (object sender, PaintEventArgs e)
		{
			Graphics gr = e.Graphics;
			switch (_CurrentState)
			{
				case ButtonState.CursorInside :
					// The frame lies one pixel outside the picture. With the designer's 16x16
					// picture at (1,1), the light edge runs (0,18) to (0,0) to (18,0) and the dark
					// edge (1,18) to (18,18) to (18,1).
					gr.DrawLines (_ControlLight, new Point[] {new Point (picButton.Left-1, picButton.Bottom+1),
															  new Point (picButton.Left-1, picButton.Top-1),
															  new Point (picButton.Right+1, picButton.Top-1)});
					gr.DrawLines (_ControlDark,  new Point[] {new Point (picButton.Left,   picButton.Bottom+1),
															  new Point (picButton.Right+1, picButton.Bottom+1),
															  new Point (picButton.Right+1, picButton.Top)});
					break;
				case ButtonState.PrimaryMouseDown :
					// Same lines as the hover frame with the pens swapped, so the picture looks
					// pressed in.
					gr.DrawLines (_ControlDark , new Point[] {new Point (picButton.Left-1, picButton.Bottom+1),
															  new Point (picButton.Left-1, picButton.Top-1),
															  new Point (picButton.Right+1, picButton.Top-1)});
					gr.DrawLines (_ControlLight, new Point[] {new Point (picButton.Left,   picButton.Bottom+1),
															  new Point (picButton.Right+1, picButton.Bottom+1),
															  new Point (picButton.Right+1, picButton.Top)});
					break;
				case ButtonState.CursorOutside :
				default :
					break;
			}
		}
	}
}
