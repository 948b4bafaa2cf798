/*
 * Binds a grid of value controls to named properties of a construction camp sub-component's
 * technical engine. The constructor builds the controls and casts the sub-component. It then
 * stores it through the ConstructionCamp property, whose setter fills both fields with the same
 * object, and only after that can InitializeQValueControls read the engine's properties. Rows
 * cover wellpads and production, terminal and regasification facilities, with columns for
 * manhours, nominal duration and men, plus other and total men.
 */
using System.ComponentModel;
using System.Windows.Forms;
using log4net;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Presentation.QValueControls;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.CoreUI;
namespace RalnoTo.Questor.Presentation
{
	public partial class frmConstructionCamp : frmQValueSubComponentBase
	{
        private InfrastructureConstructionCamp _ConstructionCamp;
        /// <summary>
        /// Same object as _ConstructionCamp, used as a technical engine; set only by the
        /// ConstructionCamp setter and read for its Properties.
        /// </summary>
        private IQTechnicalEngine _ConstructionCampTE;
        private System.Windows.Forms.GroupBox grpConstructionCamp;
        private QValueTextBox qvalTxtRTFMen;
        private QValueTextBox qvalTxtRTFDuration;
        private QValueTextBox qvalTxtRTFMhrs;
        private System.Windows.Forms.Label lblRTF;
        private System.Windows.Forms.Label lblTotal;
        private System.Windows.Forms.Label lblOthers;
        private QValueTextBox qvalTxtTotalMen;
        private QValueTextBox qvalTxtOthersMen;
        private System.Windows.Forms.Label lblTF;
        private QValueTextBox qvalTxtTFMen;
        private QValueTextBox qvalTxtTFDuration;
        private QValueTextBox qvalTxtTFMhrs;
        private System.Windows.Forms.Label lblPF;
        private QValueTextBox qvalTxtPFMen;
        private QValueTextBox qvalTxtWellsMen;
        private System.Windows.Forms.Label lblMen;
        private QValueTextBox qvalTxtPFDuration;
        private QValueTextBox qvalTxtWellsDuration;
        private System.Windows.Forms.Label lblNominalDuration;
        private System.Windows.Forms.Label lblConstructionMhrs;
        private QValueTextBox qvalTxtWellsMhrs;
        private System.Windows.Forms.Label lblWellpads;
        private QValueTextBox qvalTxtPFMhrs;
        private QValueCheckBox qvalChkConstructionCamp;


		public frmConstructionCamp(QFieldDevSubComponent subComponent, 
									QFieldDevComponent parentComponent) : base(subComponent, parentComponent)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            // The cast throws InvalidCastException if the sub-component is of any other type.
            _ConstructionCamp = (InfrastructureConstructionCamp)subComponent;
            // Going through the property rather than the field is what sets _ConstructionCampTE;
            // without it the engine stays null and InitializeQValueControls fails on Properties.
            ConstructionCamp  = _ConstructionCamp;

            InitializeQValueControls();
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Child components are disposed only when disposing is true; base.Dispose runs in
			// either case.
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
            base.Dispose(disposing);
		}

        private void InitializeQValueControls()
		{
            QProperties qprop = _ConstructionCampTE.Properties;

            qvalcntMain.ComponentForSynchronisation = _ConstructionCamp;

            qvalChkConstructionCamp.QValue          = qprop["ConstructionCampSelected"];

            // Keys end in a row suffix: WG for the wellpads row, and PF, TF and RTF for the
            // production, terminal and regasification rows.
            qvalTxtWellsMhrs.QValue                 = qprop["ConstrWG"];
            qvalTxtPFMhrs.QValue                    = qprop["ConstrPF"];
            qvalTxtTFMhrs.QValue                    = qprop["ConstrTF"];
            qvalTxtRTFMhrs.QValue                   = qprop["ConstrRTF"];

            qvalTxtWellsDuration.QValue             = qprop["DurationWG"];
            qvalTxtPFDuration.QValue                = qprop["DurationPF"];
            qvalTxtTFDuration.QValue                = qprop["DurationTF"];
            qvalTxtRTFDuration.QValue               = qprop["DurationRTF"];

            qvalTxtWellsMen.QValue                  = qprop["MenWG"];
            qvalTxtPFMen.QValue                     = qprop["MenPF"];
            qvalTxtTFMen.QValue                     = qprop["MenTF"];
            qvalTxtRTFMen.QValue                    = qprop["MenRTF"];
            qvalTxtOthersMen.QValue                 = qprop["MenOther"];

            // The total men box is set read-only in the designer, so this value is shown but not
            // typed in.
            qvalTxtTotalMen.QValue                  = qprop["MenTotal"];
		}

		public InfrastructureConstructionCamp ConstructionCamp
		{
            get { return _ConstructionCamp;  }
            // Both fields receive the same object, so the engine always follows the component when
            // it is replaced.
            set {   _ConstructionCamp = value;

                    _ConstructionCampTE = value;
            }
        }
	}
}
