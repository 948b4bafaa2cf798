#region Using Directives

using System;
using System.ComponentModel;
using System.Collections;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using CDC = System.ComponentModel.Design;

using RalnoTo.Questor.Core;

#endregion // Using Directives

namespace RalnoTo.Questor.Presentation.QValueControls
{
	/// <summary>
	/// A user control that serves as a framework container for multi-qvalue controls.
	/// <p/>Provides sufficient control to synchronise changes to the values in contained controls.
	/// </summary>
	/// <seealso cref="RalnoTo.Questor.Presentation.QValueControls.MultiQValueControl"/>
	[System.ComponentModel.Designer("System.Windows.Forms.Design.ParentControlDesigner, System.Design", typeof(CDC.IDesigner))]
	[DefaultEvent("ValueChanged")]
	public sealed class MultiQValueContainer : MultiQValueControl
	{
		#region Fields

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components; 
		private bool _IgnoreValueChangedEvents; 
		private IRecalculable[] _ComponentsForSynchronisation; 

		#endregion // Fields

		#region Constructor

		/// <summary>
		/// Creates a new instance of the <see cref="MultiQValueContainer"/> class.
		/// </summary>
		public MultiQValueContainer()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			this.ResizeRedraw =true; 
			
		} // MultiQValueContainer()

		#endregion // Constructor

		#region Methods

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		} // Dispose(bool)

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			//DO NOT EDIT THIS DIRECTLY!!!
			Name = "QValueContainer";
			Size = new System.Drawing.Size(272, 284);
			Load +=new EventHandler(QValueContainer_Load);
			Paint += new PaintEventHandler(QValueContainer_Paint);
		} // InitializeComponent()
		#endregion // Component Designer generated code

		/// <summary>
		/// Calls the <c>RefreshValue()</c> method of all contained QValue
		/// controls..
		/// </summary>
		public void RefreshValues()
		{
			foreach (MultiQValueControl lControl in QValueControls)
			{
				lControl.RefreshValue();
			} // foreach
		} // RefreshValues()

		/// <summary>
		/// Calls the <c>IsValid</c> property of all child QValue controls.
		/// </summary>
		/// <returns>A <see cref="QValueStatusLevel"/> for the min status of any child control including this one.</returns>
		public QValueStatusLevel Validate(out MultiQValueControl[] InvalidControls)
		{
			QValueStatusLevel highestStatusLevel = QValueStatusLevel.Normal;
			ArrayList invalidControlList = new ArrayList();

			foreach (MultiQValueControl lControl in QValueControls)
			{
				// Special case: if container then check down children's children...
				if (lControl is MultiQValueContainer)
				{
					MultiQValueControl[] lChildInvalidControls;
					QValueStatusLevel childValidity = ((MultiQValueContainer)lControl).Validate(out lChildInvalidControls);
					if (childValidity == QValueStatusLevel.Critical)
					{
						// Add all of the children's children, list was just set
						foreach (MultiQValueControl controlInChild in lChildInvalidControls)
						{
							invalidControlList.Add(controlInChild); 
						} // foreach
					} // if
					if (childValidity > highestStatusLevel) 
					{
						highestStatusLevel = childValidity; 
					} // if
				} // if
				else 
				{
					lControl.ValidateQValues();

					if (!lControl.QValueListIsNull())
					{
						if (!lControl.IsValid)
						{
							invalidControlList.Add(lControl);
							highestStatusLevel = QValueStatusLevel.Critical;
						} // if
						// Only if not an error, cascade the status level of the childs.
						// Note that this is only required if the child is not a container 
						// (only need single recurse level for a bubbled up error.).
						if (lControl.Status.Level > highestStatusLevel)
						{
							highestStatusLevel = lControl.Status.Level; 
						} // if
					} // if
				} // else
			} // foreach

			InvalidControls = (MultiQValueControl[])invalidControlList.ToArray(typeof(MultiQValueControl)); 
			return highestStatusLevel; 
		} // Validate()

		public override string GetDiagnosticText()
		{
			string retVal = string.Empty; 
			foreach (MultiQValueControl ctrl in QValueControls)
			{
				retVal += ctrl.GetDiagnosticText(); 
			} // foreach
			return retVal; 
		} // GetDiagnosticText()

		

		#endregion // Methods

		#region Properties
        public override bool IsValid
        {
            get
            {
                MultiQValueControl[] invalidControls; 
                return !(this.Validate(out invalidControls) == QValueStatusLevel.Critical);
            }
        } // IsValid
		/// <summary>
		/// Exposes all <see cref="MultiQValueControl"/> controls inside itself as an array.
		/// </summary>
		[Browsable(false)]
		public MultiQValueControl[] QValueControls
		{
			get
			{
				ArrayList controlList = new ArrayList(); 

				Queue qs = new Queue();
				qs.Enqueue(this.Controls); 
				while (qs.Count > 0)
				{
					Control.ControlCollection coll = (Control.ControlCollection)qs.Dequeue();
					if (coll != null && coll.Count != 0)
					{
						foreach (Control ctl in coll)
						{
							if (ctl is MultiQValueControl)
							{
								controlList.Add(ctl); 
							} 
							else 
							{
								qs.Enqueue(ctl.Controls); 
							}
						} // forach
					} // if
				} // while
				return (MultiQValueControl[]) controlList.ToArray(typeof(MultiQValueControl)); 
			} // get
		} // QValueControls

		[Browsable(false)]
		public IRecalculable[] ComponentsForSynchronisation
		{
			get
			{
				return _ComponentsForSynchronisation;
			} // get
			set
			{
				_ComponentsForSynchronisation = value;	
			} // set
		} // ComponentsForSynchronisation

		#endregion // Properties

		#region Control Event Overrides

		public override void ResetModified()
		{
			foreach (MultiQValueControl lHostedControl in this.QValueControls)
			{
				lHostedControl.ResetModified(); 
			} // foreach
			base.ResetModified (); 
		} // ResetModified

		#endregion // Control Event Overrides


		#region Event Handling for Contained Controls
		private void QValueContainer_Load(object sender, System.EventArgs e)
		{
			// Subscribe to all contained QValueControls events
			foreach (MultiQValueControl lControl in QValueControls)
			{
				// If lControl is a container, don't subscribe here!
				// Results in recursion!
				if (!(lControl is MultiQValueContainer))
				{
					lControl.LockStatusChanged += new LockStatusChangedEventHandler(QValueControl_LockStatusChanged);
					lControl.ValueChanged += new ValueChangedEventHandler(QValueControl_ValueChanged);
					lControl.ValueModified += new ValueModifiedEventHandler(QValueControl_ValueModified); 
				} // if
			} // foreach
		} // QValueContainer_Load()

		/// <summary>
		/// Event handler called when user changes the lock status of a value
		/// </summary>
		/// <remarks>
		/// If the lock is off, and an IRecalculable[] has been specified, check to see if we need
		/// to recalculate values (and therefore need to find changed values and refresh our display)
		/// </remarks>
		private void QValueControl_LockStatusChanged(object sender, System.EventArgs e)
		{
			MultiQValueControl lSendingControl = sender as MultiQValueControl; 

			if (lSendingControl != null)
			{
                if (lSendingControl.LockStatus == MultiLockStatus.Unlocked && _ComponentsForSynchronisation != null)
				{
                    QValueList lChangedList = null;
					QValue lLockedValue = lSendingControl.QValueList[0];

					foreach (IRecalculable lRecalcObject in _ComponentsForSynchronisation) 
					{
						lChangedList = lRecalcObject.Recalculate(lLockedValue); 
						RefreshControls(this, lLockedValue, lChangedList); 
					} // foreach

					lSendingControl.RefreshValue(); 
				} // if

				RaiseLockStatusChanged(lSendingControl); 
			} // if
		} // QValueControl_LockStatusChanged

		/// <summary>
		/// Event handler called when user changes a value
		/// </summary>
		/// <remarks>
		/// Only do synchronisation of values if not the sending control and the value has changed...
		/// </remarks>
		private void QValueControl_ValueChanged(object sender, System.EventArgs e)
		{
			if (!_IgnoreValueChangedEvents)
			{
				MultiQValueControl lSendingControl = sender as MultiQValueControl; 

				if (lSendingControl != null)
				{
					// it desides wether valid or not: for instance a combo box always gives 
					// valid QValue. 
					if (lSendingControl.IsValid &&  _ComponentsForSynchronisation != null) 
					{
                        QValueList lChangedList = null;
						QValue lValueChanged = lSendingControl.QValueList[0];
						
						foreach (IRecalculable lRecalcObject in _ComponentsForSynchronisation) 
						{
							lChangedList = lRecalcObject.Recalculate(lValueChanged); 
							RefreshControls(this, lValueChanged, lChangedList); 
						} // foreach
					} // if

					RaiseValueChanged(lSendingControl); 
				} // if
			} // if
		} // QValueControl_ValueChanged()

        /// <summary>
        /// Refreshes all controls of the container whose value is in the changed list
        /// </summary>
        /// <remarks>
        /// The control holding the changed value itself is not refreshed.
        /// </remarks>
        private void RefreshControls(MultiQValueContainer mqvalcnt, QValue QValueChanged, QValueList ChangedList)
        {
            if (ChangedList != null && ChangedList.Count > 0)
            {
                _IgnoreValueChangedEvents = true; 
                List<MultiQValueControl> controls = new List<MultiQValueControl>();
                GetMultiQValueControls(mqvalcnt, controls);

                foreach (MultiQValueControl lOtherControl in controls)
                {
                    if (lOtherControl.QValueListIsNull())
                    {
                        continue;
                    } // if
                    QValue lOtherQValue = lOtherControl.QValueList[0];

                    if (QValueChanged != lOtherQValue && IsQValueInList(ChangedList, lOtherQValue))
                    {
                        lOtherControl.RefreshValue();
                    } // if
                } // foreach
                _IgnoreValueChangedEvents = false; 
            } // if
        } // RefreshControls()

        private static bool IsQValueInList(QValueList listToSearch, QValue valueToFind)
        {
            foreach (QValue item in listToSearch)
            {
                if (item.Name == valueToFind.Name)
                {
                    return true;
                }
            }
            return false;
        }
        
        /// <summary>
        /// Recursive Method
        /// </summary>
        private static void GetMultiQValueControls(MultiQValueContainer container, List<MultiQValueControl> controlsOnContainer) 
        {
            foreach (MultiQValueControl control in container.QValueControls)
            {
                MultiQValueContainer multiContainer = control as MultiQValueContainer; 

                if (multiContainer != null)
                {
                    GetMultiQValueControls(multiContainer, controlsOnContainer);
                }
                else
                {
                    controlsOnContainer.Add(control);
                }
            } // foreach
        } // GetMultiQValueControls()

		private void QValueControl_ValueModified(object sender, System.EventArgs e)
		{
			MultiQValueControl lSendingControl = sender as MultiQValueControl; 

			if (lSendingControl != null)
			{
				RaiseValueModified(lSendingControl); 
			} // if
		} // QValueControl_ValueModified()

		#endregion // Event Handling For Contained Controls

		#region Event Handling for Designer

		private void QValueContainer_Paint(object sender, PaintEventArgs e)
		{
			if (this.DesignMode)
			{
				using (Graphics g = e.Graphics)
				{
					using (Font ft = new Font("Arial", 10, FontStyle.Regular))
					{
						using (Pen pen = new Pen(Color.Black))
						{
							g.DrawRectangle(pen, new Rectangle(new Point(0, 0), this.Size - new Size(1, 1)));
							g.DrawString(@"MultiQValueContainer: " + this.Name, ft, Brushes.Black, ClientRectangle);
						}
					}
				}
			} // if
		} // QValueContainer_Paint()

		#endregion // Event Handling For Designer





	} // MultiQValueContainer
} // namespace
