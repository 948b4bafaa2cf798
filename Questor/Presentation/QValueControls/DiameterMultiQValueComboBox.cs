using System.Windows.Forms;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Presentation.QValueControls;
using RalnoTo.Questor.Domain.Component.PipeSize;

namespace RalnoTo.Questor.Presentation.QValueControls
{
  /// <summary>
  /// The DiameterMultiQValueComboBox is specialized MultiQValueComboBox that is designed to 
  /// handle pipe diameters that have a non-linear relationship between the value in
  /// the displayed unit and the value in the base unit (ie ASME nominal pip size values).
  /// 
  /// NOTE: this differs from some other standard QValueControls in that it should not normally
  ///       be initialized by an external UI call to SetQValue.
  /// 
  /// </summary>
  public class DiameterMultiQValueComboBox : MultiQValueComboBox
	{
		public DiameterMultiQValueComboBox() 
		{
            InitializeComponent();
		}
		
        /// <summary>
        /// Initializes the control with a QValue that is a measure of diameter.
        /// </summary>
        /// <param name="diameterQValue">The initial diameter value.</param>
		public void Initialize(QValue diameterQValue)
		{
            // Uses StandardSteelDiameterList when no list is supplied.
            Initialize(new StandardSteelDiameterList() as DiameterList, diameterQValue);
        }

        /// <summary>
        /// The list must be set before UpdateControl, because building the displayed items reads
        /// it.
        /// </summary>
        public void Initialize(DiameterList diameterList, QValue diameterQValue)
        {
            this.SetDiameterList(diameterList);
            this.UpdateControl(diameterQValue);
        }

        /// <summary>
        /// Converts every value in QValueList to the new unit first, then rebuilds the items, so
        /// the entries and the values share the same unit.
        /// </summary>
        public void ChangeUnit(QUnitID newUnitId)
        {
            _diameterList.ChangeDiameterUnit(this.QValueList, newUnitId);
            this.Items = _diameterList.GetDisplayList(newUnitId);
            _currentUnitId = newUnitId;
        }

	#region Member Variables
        private DiameterList _diameterList ;
        private QUnitID _currentUnitId;
     #endregion

		private void SetDiameterList(DiameterList diameterList)
		{
            // A null list keeps whichever list was set before.
            if (diameterList != null)
			{
				_diameterList = diameterList;
			}
		}

        /// <summary>
        /// Configures the control to display the specified diameter value.
        /// </summary>
        private void UpdateControl(QValue diameterQValue)
        {
            // Only the unit and the displayed items are taken from the value. The value is neither
            // converted nor assigned to the control here.
            _currentUnitId = diameterQValue.QUnit.ID;
            this.Items = _diameterList.GetDisplayList(_currentUnitId);
            this._displayQUnit = (QUnitID)0; // Ensure we refresh our display value.
        }

        private void DiameterMultiQValueComboBox_UnitChanged(object sender, UnitChangedEventArgs e)
        {
            // Fires when the user picks another unit. It is wired in InitializeComponent.
            this.ChangeUnit(e.NewUnit.ID);
        }

        #region Component Designer generated code 
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // DiameterMultiQValueComboBox
            // 
            this.Name = "DiameterMultiQValueComboBox";
            this.UnitChanged += new RalnoTo.Questor.Presentation.QValueControls.UnitChangedEventHandler(this.DiameterMultiQValueComboBox_UnitChanged);
            this.ResumeLayout(false);

        }
        #endregion

    }
	}
