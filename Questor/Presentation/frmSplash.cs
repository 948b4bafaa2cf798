/*
 * Shows a splash window on a thread of its own, with its own message loop, and closes it when the
 * timer ticks, the user clicks or releases a key, or EndSplash is called. BeginSplash creates the
 * form and an unsignalled event, then starts a thread that runs ShowSplash. When Application.Run
 * returns after the form closes, that thread sets the event. WaitForSplashEnd blocks on the event,
 * then closes and clears it. The static fields hold a single instance and a single event, so a
 * second BeginSplash overwrites the references from the first.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.SharedResources;


namespace RalnoTo.Questor.Presentation
{
	internal class frmSplash : QuestorForm
	{
		static private System.Threading.AutoResetEvent _SplashSignal = null;
		static private frmSplash _SplashInstance = null; 
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Timer timShowTime;

		public static void BeginSplash(int ShowTime)
		{
			// The form is built on the calling thread, but Application.Run shows it on the new
			// thread, so its window belongs to that thread.
			_SplashInstance = new frmSplash(); 
			_SplashInstance.ShowTime					= ShowTime;
			_SplashInstance.StartPosition				= FormStartPosition.CenterScreen;			
			_SplashSignal								= new System.Threading.AutoResetEvent(false);
			System.Threading.Thread SplashThread		= new Thread(new ThreadStart(_SplashInstance.ShowSplash));

			SplashThread.Start();
		}

		public static void BeginSplash(Point Centre, int ShowTime)
		{	
			_SplashInstance = new frmSplash(); 
			_SplashInstance.ShowTime					= ShowTime;
			// Centres the form on the given point, e.g. a Centre.X of 800 with a form about 640
			// wide puts the left edge at about 480.
			_SplashInstance.Location					= new Point(Centre.X - _SplashInstance.Width/2, Centre.Y - _SplashInstance.Height/2);
			_SplashSignal								= new AutoResetEvent(false);
			System.Threading.Thread SplashThread		= new Thread(new ThreadStart(_SplashInstance.ShowSplash));
			SplashThread.Start();
		}
		
		public static void EndSplash()
		{
			if(_SplashInstance != null)
			{
				// The window belongs to the splash thread, so a call from another thread has to be
				// marshalled through Invoke.
				if(_SplashInstance.InvokeRequired)
					_SplashInstance.Invoke(new MethodInvoker(_SplashInstance.FinishSplash));
				else
					_SplashInstance.FinishSplash();
			}
		}

		public static void WaitForSplashEnd()
		{
			if(_SplashSignal != null)
			{
				// Blocks until ShowSplash's message loop ends. Even without EndSplash, the timer
				// closes the form after ShowTime milliseconds.
				_SplashSignal.WaitOne();
				_SplashSignal.Close();
				_SplashSignal = null;
			}
		}

		private void ShowSplash()
		{
			timShowTime.Enabled		= true;

			// Blocks until the form closes, so the signal below is set only after the splash is
			// gone.
			System.Windows.Forms.Application.Run(this);
			_SplashSignal.Set();
		}
		
		private void FinishSplash()
		{
			timShowTime.Enabled		= false;
			Close();
		}

		/// <summary>
		/// Milliseconds until the timer closes the form; the designer default is 2000.
		/// </summary>
		private int ShowTime
		{
			get { return timShowTime.Interval; }
			set { timShowTime.Interval = value; }
		}

		public frmSplash()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		private void frmSplash_Click(object sender, System.EventArgs e)
		{
			FinishSplash();
		}

		private void frmSplash_Load(object sender, System.EventArgs e)
		{
			this.BackgroundImage = ResourceRetriever.GetImage("Splash.png");
		}

		private void frmSplash_KeyUp( object sender, System.Windows.Forms.KeyEventArgs e )
		{
			FinishSplash();
		}

		private void timShowTime_Tick(object sender, System.EventArgs e)
		{
			FinishSplash();
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.timShowTime = new System.Windows.Forms.Timer(this.components);
			this.SuspendLayout();
			// 
			// timShowTime
			// 
			this.timShowTime.Interval = 2000;
			this.timShowTime.Tick += new System.EventHandler(this.timShowTime_Tick);
			// 
			// frmSplash
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(640, 480);
			this.ControlBox = false;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = "frmSplash";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Load += new System.EventHandler(this.frmSplash_Load);
			this.Click += new System.EventHandler(this.frmSplash_Click);
			this.KeyUp += new KeyEventHandler(this.frmSplash_KeyUp);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
