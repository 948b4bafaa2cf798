/*
 * Adds a unit-changed event to the multi-value control base, raised with the previous and new
 * unit.
 */
using RalnoTo.Questor.Core;
namespace RalnoTo.Questor.Presentation.QValueControls
{
	public class MultiQValueUnitizedControl : MultiQValueControl
	{
		public event UnitChangedEventHandler UnitChanged;

		protected void RaiseUnitChanged(MultiQValueControl QValueCtl, QUnit previousUnit, QUnit newUnit) 
		{
			// The sender passed to handlers is the given control, which need not be this one.
			if(UnitChanged!=null) UnitChanged(QValueCtl, new UnitChangedEventArgs(previousUnit, newUnit));
		}

		public MultiQValueUnitizedControl()
		{

		}

	}// End of MultiQValueUnitizedControl
} // End of namespace
