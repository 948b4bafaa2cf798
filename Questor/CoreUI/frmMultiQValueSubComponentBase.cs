using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.CoreUI
{
    /// <summary>
    /// The base of the dialogs that edit several sub-components (the flowlines of the bundles of
    /// a wellpad group ...) at once.
    /// </summary>
    /// <remarks>
    /// Derived dialogs undo their edits in OnCancel, through each parent's sub project.
    /// </remarks>
    public class frmMultiQValueSubComponentBase : frmMultiQValueComponentExtraInputBase
    {
        /// <summary>
        /// Set by a derived dialog while its OnOK hands on to the base.
        /// </summary>
        protected bool doClone;

        /// <summary>
        /// The sub-components recalculated after the user changes or unlocks a value.
        /// </summary>
        protected IRecalculable[] ComponentsForSynchronisation
        {
            get { return this.mqvalcntMain.ComponentsForSynchronisation; }
            set { this.mqvalcntMain.ComponentsForSynchronisation = value; }
        }
    }
}
