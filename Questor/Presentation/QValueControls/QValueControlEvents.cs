using System;

namespace RalnoTo.Questor.Presentation.QValueControls
{
    /// <summary>
    /// Represents the method that handles the ValueChanged event of a QValue control.
    /// </summary>
    /// <param name="sender">The control whose value changed (a QValueControl or MultiQValueControl).</param>
    public delegate void ValueChangedEventHandler(object sender, EventArgs e);

    /// <summary>
    /// Represents the method that handles the ValueModified event of a QValue control.
    /// </summary>
    public delegate void ValueModifiedEventHandler(object sender, EventArgs e);

    /// <summary>
    /// Represents the method that handles the LockStatusChanged event of a QValue control.
    /// </summary>
    public delegate void LockStatusChangedEventHandler(object sender, EventArgs e);

    /// <summary>
    /// The combined lock state of the values shown by a MultiQValueControl.
    /// </summary>
    public enum MultiLockStatus
    {
        /// <summary>No value is locked.</summary>
        Unlocked = 0,
        /// <summary>Every value is locked.</summary>
        Locked = 1,
        /// <summary>Some values are locked, some are not.</summary>
        PartiallyLocked = 2,
        /// <summary>The user has just changed the lock of the values.</summary>
        LockChanged = 3
    }

    /// <summary>
    /// The order in which the buttons of a radio button control are laid out.
    /// </summary>
    public enum QValueRadioButtonLayoutOrder
    {
        AcrossThenDown = 0,
        DownThenAcross = 1,
        /// <summary>One button per row, in option order.</summary>
        VerticalOrdered = 2
    }
}
