using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using RalnoTo.Questor.Presentation.QValueControls;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component;


namespace RalnoTo.Questor.CoreUI
{
	/// <summary>
	/// Hosts a QValueContainer for one component and passes its events on to subscribers of this
	/// control.
	/// </summary>
	public class ComponentContainer : System.Windows.Forms.UserControl
	{
		protected QValueContainer qvalcntMain;
		private System.ComponentModel.IContainer components = null;


		#region Construction and Original Initialization 

	    public ComponentContainer()
		{
            InitializeComponent();
		}

        
	    protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

			#region VS Designer generated code
	        /// <summary> 
	        /// Required method for Designer support - do not modify 
	        /// the contents of this method with the code editor.
	        /// </summary>
	        private void InitializeComponent()
	        {
                this.qvalcntMain = new RalnoTo.Questor.Presentation.QValueControls.QValueContainer();
                this.SuspendLayout();
                // 
                // qvalcntMain
                // 
                this.qvalcntMain.ComponentForSynchronisation = null;
                this.qvalcntMain.ComponentForUnlockAll = null;
                this.qvalcntMain.Dock = System.Windows.Forms.DockStyle.Fill;
                this.qvalcntMain.Location = new System.Drawing.Point(0, 0);
                this.qvalcntMain.Name = "qvalcntMain";
                this.qvalcntMain.QValue = null;
                this.qvalcntMain.Size = new System.Drawing.Size(322, 164);
                this.qvalcntMain.TabIndex = 0;
                this.qvalcntMain.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.qvalcntMain_ValueChanged);
                this.qvalcntMain.ValueModified += new RalnoTo.Questor.Presentation.QValueControls.ValueModifiedEventHandler(this.qvalcntMain_ValueModified);
                this.qvalcntMain.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.qvalcntMain_LockStatusChanged);
                // 
                // ComponentContainer
                // 
                this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                this.Controls.Add(this.qvalcntMain);
                this.Name = "ComponentContainer";
                this.Size = new System.Drawing.Size(322, 164);
                this.ResumeLayout(false);

            }
			#endregion

		#endregion
        #region Component Properties

	    /// <summary>
	    /// Setting the component builds the controls before synchronisation is set up. A component
	    /// that is not IRecalculable leaves the previous synchronisation target in place.
	    /// </summary>
	    [
	    Browsable(false),
	    DefaultValue(null)
	    ]
	    public QFieldDevComponent Component 
		{
			get { return _component; }
			set
			{
				_component = value;
				// Also runs for null, so overrides must handle a null component.
				this.InitializeControls(value);
                if (_component is IRecalculable)
                    qvalcntMain.ComponentForSynchronisation = _component as IRecalculable;

			}
		}

	    #endregion

        /// <summary>
        /// Derived containers must override this. Setting Component on this base class throws.
        /// </summary>
        protected virtual void InitializeControls(QFieldDevComponent component)
        {
            throw new InvalidOperationException("Override InitializeControls in derived class.");
        }
	  
        #region member variables

        private QFieldDevComponent _component;

        #endregion

        #region Events

	    /// <summary>
		/// Occurs when the user causes the value of the control to change.
		/// </summary>
		/// <remarks>
		/// This event is not raised when the value is changed via code.
		/// </remarks>
		[Category("QValue"), 
		Description("Occurs when the user causes the value of the control to change.")]
		public event ValueChangedEventHandler ValueChanged;

		/// <summary>
		///  Notifies subscribers that the event has occurred; raise a ValueChanged event.
		/// </summary>
        protected void RaiseValueChanged(QValueControl QValueCtl)
		{
			if(ValueChanged != null)
			{
				ValueChanged(QValueCtl, EventArgs.Empty);
			}
		}
		/// <summary>
		/// Occurs when the user causes the value of the control to become modified (i.e. when state goes from unmodified to modified).
		/// </summary>
		/// <remarks>
		/// This event is not raised when the value is changed via code.
		/// </remarks>
		[Category("QValue"), 
		Description("Occurs when the user causes the value of the control to become modified (i.e. when state goes from unmodified to modified).")]
		public event ValueModifiedEventHandler ValueModified;

		/// <summary>
		///  Notifies subscribers that the event has occurred; raise a ValueModified event.
		/// </summary>
        private void RaiseModified(QValueControl QValueCtl)
		{
			if(ValueModified != null)
			{
				ValueModified(QValueCtl, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Occurs when the lock status of the control changes.
		/// </summary>
		[Category("QValue"), 
		Description("Occurs when the lock status of the control changes.")]
		public event LockStatusChangedEventHandler LockStatusChanged;

		/// <summary>
		///  Notifies subscribers that the event has occurred; raise a LockChanged event.
		/// </summary>
        protected void RaiseLockStatusChanged(QValueControl QValueCtl)
		{
			if(LockStatusChanged != null)
			{
				LockStatusChanged(QValueCtl, EventArgs.Empty);
			}
		}

		#endregion
        #region Event Handling

        /// <summary>
        /// Senders that are not QValueControls are passed on as null, so subscribers must handle a
        /// null control.
        /// </summary>
        private void qvalcntMain_LockStatusChanged(object sender, EventArgs e)
        {
            QValueControl qvalCtl = sender as QValueControl;
            RaiseLockStatusChanged(qvalCtl);
        }

        private void qvalcntMain_ValueChanged(object sender, EventArgs e)
        {
            QValueControl qvalCtl = sender as QValueControl;
            RaiseValueChanged(qvalCtl);
        }

        private void qvalcntMain_ValueModified(object sender, EventArgs e)
        {
            QValueControl qvalCtl = sender as QValueControl;
            RaiseModified(qvalCtl);
        }	
		
	
		#endregion

		#region Provide proxy access for external functions

		/// <summary>
		/// Refreshes the display of the controls to show the new values.
		/// </summary>
/// <remarks>
/// This needs to be called when the base Control value changes, but only after all the
/// values have changed.
/// </remarks>
public void RefreshValues()
{
	// Call this once after all values have changed, not after each single change.
	qvalcntMain.RefreshValues();
}

		#endregion
	}
}
