#region Using Directives

using System;
using System.ComponentModel;

using CICore = RalnoTo.Questor.Core;

#endregion

namespace RalnoTo.Questor.Presentation.QValueControls
{
    /// <summary>
    /// Represents the method that handles the UnitChanged event.
    /// </summary>
    /// <param name="sender">The source of the event (a QValueControl or MultiQValueControl).</param>
    /// <param name="e">A UnitChangedEventArgs that contains information about the event changes.</param>
    public delegate void UnitChangedEventHandler(object sender, UnitChangedEventArgs e);

    /// <summary>
    /// Provides data for the UnitChanged event. 
    /// </summary>
    public class UnitChangedEventArgs : EventArgs
    {
        #region Member Variables

        private readonly CICore.QUnit _previousUnit;
        private readonly CICore.QUnit _newUnit;

        #endregion

        #region Constructors

        /// <summary>
        /// Internal, so only this assembly can construct the arguments for UnitChanged.
        /// </summary>
        internal UnitChangedEventArgs(CICore.QUnit previousUnit, CICore.QUnit newUnit)
        {
            _previousUnit = previousUnit;
            _newUnit = newUnit;
        }

        #endregion

        /// <summary>
        /// Gets the unit before the change; may be null.
        /// </summary>
        public CICore.QUnit PreviousUnit
        {
            get { return _previousUnit; }
        }

        /// <summary>
        /// Gets the unit after the change; may be null.
        /// </summary>
        public CICore.QUnit NewUnit
        {
            get { return _newUnit; }
        }
    }

    /// <summary>
    /// A <see cref="QValueControl"/> with a unit selector.
    /// </summary>
    public class QValueUnitizedControl : QValueControl
    {
        // UnitChanged event -- V8.4
        [Category("QValue"),
        Description("Occurs when the user causes the unit of the control to change.")]
        public event UnitChangedEventHandler UnitChanged;

        // Raises the UnitChanged event. -- V8.4
        protected void RaiseUnitChanged(QValueControl QValueCtl,
            CICore.QUnit previousUnit, CICore.QUnit newUnit)
        {
            // With no subscribers the event is null, and invoking it would throw.
            if (UnitChanged != null)
            {
                // The sender passed to handlers is QValueCtl as given by the caller, not
                // necessarily this control.
                UnitChanged(QValueCtl, new UnitChangedEventArgs(previousUnit, newUnit));
            }
        }
    }
}
