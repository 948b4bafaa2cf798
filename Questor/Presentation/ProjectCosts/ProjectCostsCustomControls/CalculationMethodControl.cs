/*
 * Edits one cost item's calculation setting through three bound QValues: a percentage box, a fixed
 * amount box in millions of the cost currency, and a method radio group. Init must run first,
 * since it binds the values that RefreshValues, FocusOnError and the enable logic read. The chosen
 * method decides which box is editable: Cost makes the percentage box read-only, Percentage makes
 * the fixed amount box read-only. IsValid and FocusOnError let a hosting form block OK and move
 * the cursor to the box that needs input.
 */
using System.Windows.Forms;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain.Component.ProjectCosts;

namespace RalnoTo.Questor.Presentation.ProjectCosts.ProjectCostsCustomControls
{
    public partial class CalculationMethodControl : UserControl
    {
        /// <summary>
        /// The calculation method.
        /// </summary>
        private QValue _calculationMethod;
        /// <summary>
        /// Is Control enabled for edit
        /// </summary>
        private bool _enableEdit;
        /// <summary>
        /// The fixed cost.
        /// </summary>
        private QValue _millionDolars;
        /// <summary>
        /// The percentual cost.
        /// </summary>
        private QValue _percentage;

        /// <summary>
        /// The setter always stores the flag, but reapplies control states only once a non-null
        /// method value is bound; before that, RefreshValues applies it later.
        /// </summary>
        public bool EnableEdit
        {
            get { return _enableEdit; }
            set
            {
                _enableEdit = value;
                if ((qvrbCalculationMethod.QValue == null) || 
                    qvrbCalculationMethod.QValue.IsNull)
                {
                    return;
                }
                UpdateControls();
            }
        }

        /// <summary>
        /// Only the two text boxes are checked; the radio group does not count.
        /// </summary>
        public bool IsValid
        {
            get { return qValueTextBox1.IsValid && qValueTextBox2.IsValid; }
        }

        public CalculationMethodControl()
        {
            InitializeComponent();
            // The fixed amount box shows 3 decimal places and the percentage box 2.
            var precision2 = new Presentation.QValueControls.Precision(QPrecisionType.DecimalPlaces, 3);
            var precision = new Presentation.QValueControls.Precision(QPrecisionType.DecimalPlaces, 2);
            qValueTextBox1.Precision = precision;
            qValueTextBox2.Precision = precision2;
            // With neither cost reader set, the label keeps its designer text; otherwise Cost is
            // preferred over CostOnshore for the currency symbol.
            if((JetDBReader.Cost == null) && (JetDBReader.CostOnshore == null))
            {
                return;
            }
            var csInfo = (JetDBReader.Cost ?? JetDBReader.CostOnshore).CSInfo;
            this.lblCurrency.Text = string.Format("Million {0}", csInfo.CurrencySymbol);
        }

        /// <summary>
        /// The percentage is bound to qValueTextBox1 and the fixed amount to qValueTextBox2,
        /// matching the precisions set in the constructor.
        /// </summary>
        public void Init(QValue millionDolars, QValue percentage, QValue calculationMethod)
        {
            _calculationMethod = calculationMethod;
            _millionDolars = millionDolars;
            _percentage = percentage;
            qValueTextBox1.QValue = _percentage;
            qValueTextBox2.QValue = _millionDolars;
            qvrbCalculationMethod.DimensionQRadioButton(ProjectCostItem.UICalculationMethods(), 2, 1, 176, 2, 50, 22,
                _calculationMethod);
        }

        /// <summary>
        /// Reloads the displayed values from the bound QValues, then reapplies enabled and
        /// read-only states; UpdateControls reads the radio's QValue, so Init must have bound a
        /// value first.
        /// </summary>
        public void RefreshValues()
        {
            qvrbCalculationMethod.RefreshValue();
            qValueTextBox1.RefreshValue();
            qValueTextBox2.RefreshValue();
            UpdateControls();
        }

        /// <summary>
        /// Under Cost the fixed amount box is the editable one, so it gets focus; any other method
        /// focuses the percentage box.
        /// </summary>
        public void FocusOnError()
        {
            if (_calculationMethod.ToInt() == (int) ProjectCostItem.CalculationMethod.Cost)
            {
                qValueTextBox2.Focus();
            }
            else
            {
                qValueTextBox1.Focus();
            }
        }

        /// <summary>
        /// EnableEdit switches all three controls together, while read-only follows the method:
        /// Cost gives box1 read-only and box2 editable, Percentage the reverse, and any other value
        /// leaves both editable.
        /// </summary>
        private void UpdateControls()
        {
            bool enabled = EnableEdit;
            var calculation = (ProjectCostItem.CalculationMethod) qvrbCalculationMethod.QValue.ToInt();
            qvrbCalculationMethod.Enabled = enabled;
            qValueTextBox1.Enabled = enabled;
            qValueTextBox2.Enabled = enabled;
            qValueTextBox1.ReadOnly = (calculation == ProjectCostItem.CalculationMethod.Cost);
            qValueTextBox2.ReadOnly = (calculation == ProjectCostItem.CalculationMethod.Percentage);
        }
    }
}
