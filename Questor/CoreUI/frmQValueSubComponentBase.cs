using RalnoTo.Questor.Domain.Component;

namespace RalnoTo.Questor.CoreUI
{
    /// <summary>
    /// The base of the dialogs that edit one sub-component (a piece of equipment of a topside,
    /// a station of a pipeline ...) inside its parent component.
    /// </summary>
    /// <remarks>
    /// Derived dialogs undo their edits in OnCancel, through the parent's sub project.
    /// </remarks>
    public class frmQValueSubComponentBase : frmQValueComponentExtraInputBase
    {
        /// <summary>
        /// The sub-component edited.
        /// </summary>
        protected QFieldDevSubComponent _subComponent;

        /// <summary>
        /// The component that holds the sub-component (null when not given).
        /// </summary>
        protected QFieldDevComponent _parentComponent;

        public frmQValueSubComponentBase()
        {
        }

        public frmQValueSubComponentBase(QFieldDevSubComponent subComponent)
            : this(subComponent, null)
        {
        }

        public frmQValueSubComponentBase(QFieldDevSubComponent subComponent, QFieldDevComponent parentComponent)
            : base(subComponent)
        {
            this._subComponent = subComponent;
            this._parentComponent = parentComponent;
        }

        /// <summary>
        /// Shows the values of every bound control again, after the sub-component recalculated.
        /// </summary>
        protected void RefreshControls()
        {
            this.qvalcntMain.RefreshValues();
        }
    }
}
