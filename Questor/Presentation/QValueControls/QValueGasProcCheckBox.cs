/*
 * Hides Visible so reading it returns the last value set through this type, starting true, not the
 * base state.
 */
namespace RalnoTo.Questor.Presentation.QValueControls
{
    class QValueGasProcCheckBox : QValueCheckBox
    {

        public new bool Visible
         {
            set
            {
                _visible = value;
                base.Visible = value;
            }
            get { return _visible; }
        }
        private bool _visible = true;

    }
}
