using RalnoTo.Questor.Domain.Component;

namespace RalnoTo.Questor.CoreUI
{
    /// <summary>
    /// The base of the dialogs that edit the decommissioning inputs of a sub-component.
    /// </summary>
    public class frmQValueDecommSubComponentBase : frmQValueSubComponentBase
    {
        public frmQValueDecommSubComponentBase()
        {
        }

        public frmQValueDecommSubComponentBase(QFieldDevSubComponent subComponent, QFieldDevComponent parentComponent)
            : base(subComponent, parentComponent)
        {
        }
    }
}
