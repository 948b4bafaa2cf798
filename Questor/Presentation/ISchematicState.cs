/*
 * Base for the states of a SchematicData's state machine: each state gets mouse and key events
 * through virtual handlers that do nothing unless a subclass overrides them, and moves the machine
 * on through ChangeState.
 */
using System.Drawing;
using System.Windows.Forms;

namespace RalnoTo.Questor.Presentation
{
	internal abstract class ISchematicState
	{
		protected SchematicData _SchematicData;

		/// <summary>
		/// Leaves whichever state the SchematicData currently holds, not necessarily this one, then
		/// stores and enters the new state; Data must be set first.
		/// </summary>
		public void ChangeState(ISchematicState NewState)
		{
			// tell current machine to leave
			_SchematicData._State.LeaveState();
			_SchematicData._State = NewState;
			// tell new machine to enter
			_SchematicData._State.EnterState();
		}
        
        public virtual void EnterState() {}
        public virtual void LeaveState() {}
		public virtual void DoubleClick(MouseButtons ButtonPressed, Point Location) {}
        public virtual void MouseDown(MouseButtons ButtonPressed, Point Location) {}
        public virtual void MouseMove(MouseButtons ButtonPressed, Point Location) {}
        public virtual void MouseUp(MouseButtons ButtonPressed, Point Location) {}
		public virtual void KeyDown(Keys KeyPressed) {}
		public virtual void KeyUp(Keys KeyPressed) {}
		
		/// <summary>
		/// Gets/sets the corresponding SchematicData object this state belongs to.
		/// </summary>
		public SchematicData Data
		{
			get { return _SchematicData; }
			set { _SchematicData = value; }
		}
		
	}
}
