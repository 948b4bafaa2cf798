namespace RalnoTo.Questor.Presentation.WellpadGroupUI
{
    public class frmControlAndCommunications : RalnoTo.Questor.CoreUI.frmQValueComponentExtraInputBase
    {
        private System.Windows.Forms.GroupBox grpControl;
        private RalnoTo.Questor.Presentation.QValueControls.QValueRadioButton qvalradControl;
        private System.ComponentModel.Container components = null;
        private RalnoTo.Questor.Domain.Component.WellpadGroup _WellpadGroup;

        public frmControlAndCommunications()
        {
            InitializeComponent();
        }

        public frmControlAndCommunications(RalnoTo.Questor.Domain.Component.WellpadGroup Component)
            : base(Component)
        {
            InitializeComponent();
            _WellpadGroup = Component;

            InitializeQValueControls();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeQValueControls()
        {
            this.ComponentForSynchronisation = _WellpadGroup;

            this.qvalradControl.DimensionQRadioButton(
                UIControlTypesEn(), 1, 3, 150, 20, 150, 20,
                _Properties["Comms_ControlSystem"]);

        }

        private static System.Collections.Specialized.ListDictionary UIControlTypesEn()
        {
            return new System.Collections.Specialized.ListDictionary { 
            { Onshore.ControlType.Distributed,  "Distributed" }, 
            { Onshore.ControlType.Conventional, "Conventional" },
            { Onshore.ControlType.Basic,        "Basic" },
            };

        }

        private static System.Collections.Specialized.ListDictionary UICommunicationTypesEn()
        {
            return new System.Collections.Specialized.ListDictionary { 
            { Onshore.CommunicationType.Satellite,  "Satellite" }, 
            { Onshore.CommunicationType.Microwave,  "Microwave"  },
            { Onshore.CommunicationType.CableFibre, "Cable / fibre" },
            };

        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpControl = new System.Windows.Forms.GroupBox();
            this.qvalradControl = new RalnoTo.Questor.Presentation.QValueControls.QValueRadioButton();
            this.qvalcntMain.SuspendLayout();
            this.grpControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // qvalcntMain
            // 
            this.qvalcntMain.Controls.Add(this.grpControl);
            this.qvalcntMain.Name = "qvalcntMain";
            this.qvalcntMain.Size = new System.Drawing.Size(226, 94);
            // 
            // grpControl
            // 
            this.grpControl.Controls.Add(this.qvalradControl);
            this.grpControl.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.grpControl.Location = new System.Drawing.Point(8, 3);
            this.grpControl.Name = "grpControl";
            this.grpControl.Size = new System.Drawing.Size(213, 88);
            this.grpControl.TabIndex = 7;
            this.grpControl.TabStop = false;
            this.grpControl.Text = "Control systems";
            // 
            // qvalradControl
            // 
            this.qvalradControl.Location = new System.Drawing.Point(40, 16);
            this.qvalradControl.Name = "qvalradControl";
            this.qvalradControl.QValue = null;
            this.qvalradControl.Size = new System.Drawing.Size(168, 69);
            this.qvalradControl.TabIndex = 0;
            // 
            // frmControlAndCommunications
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(226, 132);
            this.Name = "frmControlAndCommunications";
            this.Text = "Control systems";
            this.qvalcntMain.ResumeLayout(false);
            this.grpControl.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

    }
}
