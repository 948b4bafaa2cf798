using System.Windows.Forms;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component.PipeSize;

namespace RalnoTo.Questor.Presentation.QValueControls
{
  /// <summary>
  /// The DiameterQValueComboBox is specialized QValueComboBox (which in turn is a ComboBox replacement) that is 
  /// designed to handle pipe diameters that have a non-linear relationship between the value in
  /// the displayed unit and the value in the base unit (ie nominal pip size value).
  /// 
  /// In particular, this class is designed for situations where there is both a value (such as 
  /// Outside Diameter) and a unit associated with a QValue, and where the units are designed
  /// to be controlled by the user and not allowed to changed by the code (ie ASME1 Nominal Pipe Size
  /// and Inches Outside Diameter, or generic metric 20mm and inch 1/8 diameter).
  /// 
  /// NOTE: this differs from some other standard QValueControls in that it should not normally
  ///       be initialized by an external UI call to SetQValue or via the QValue property.
  /// 
  /// </summary>
  public class DiameterQValueComboBox : QValueComboBox
  {

    #region member variables
    private DiameterList _diameterList;
    #endregion

    public DiameterQValueComboBox()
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
      Initialize(new StandardSteelDiameterList(), diameterQValue);
    }

    public void Initialize(DiameterList diameterList, QValue diameterQValue)
    {
      // The list must be set before UpdateControl, because building the items and converting the
      // value both read it.
      this.SetDiameterList(diameterList);
      this.UpdateControl(diameterQValue);
    }

    public void ChangeUnit(QUnitID newUnitId)
    {
      // The bound value is converted before the items are rebuilt, so the selected value and the
      // listed entries share the new unit.
      _diameterList.ChangeDiameterUnit(base.QValue, newUnitId);
      this.Items = _diameterList.GetDisplayList(newUnitId);
    }

    /// <summary>
    /// Configures the control to display the specified diameter value.
    /// </summary>
    private void UpdateControl(QValue diameterQValue)
    {
      // The items are built for the value's own unit, and the value goes through the list's
      // conversion for that same unit. Only then is it assigned to the base control, so the base
      // displays a prepared value.
      this.Items = _diameterList.GetDisplayList(diameterQValue.UnitID);
      _diameterList.ChangeDiameterUnit(diameterQValue, diameterQValue.UnitID);

      base.QValue = diameterQValue;
      _displayQUnit = (QUnitID)0;
    }

    private void SetDiameterList(DiameterList diameterList)
    {
      // A null list keeps whichever list was set before.
      if (diameterList != null)
      {
        _diameterList = diameterList;
      }
    }

    private void DiameterQValueComboBox_UnitChanged(object sender, UnitChangedEventArgs e)
    {
      // Fires when the user picks another unit. It is wired in InitializeComponent.
      this.ChangeUnit(e.NewUnit.ID);
    }

    #region Component Designer generated code 

    private void InitializeComponent()
    {
      this.SuspendLayout();
      // 
      // DiameterQValueComboBox
      // 
      this.Name = "DiameterQValueComboBox";
      this.UnitChanged += new RalnoTo.Questor.Presentation.QValueControls.UnitChangedEventHandler(this.DiameterQValueComboBox_UnitChanged);
      this.ResumeLayout(false);

    }
    #endregion

  }
}
