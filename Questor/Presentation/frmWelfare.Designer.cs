#region Using directives

using System.ComponentModel;
using System.Drawing;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Presentation.QValueControls;
using RalnoTo.Questor.Domain.Component;

#endregion

namespace RalnoTo.Questor.Presentation
{
  public class frmWelfare : frmQValueSubComponentBase
  {
    private InfrastructureWelfare _Welfare;
    private IQTechnicalEngine _WelfareTE;

    private System.Windows.Forms.GroupBox grpWelfare;
    private QValueTextBox qvalTxtWelfare;
    private QValueCheckBox qvalChkWelfare;

    private System.ComponentModel.Container components = null;

    public frmWelfare(QFieldDevSubComponent subComponent, QFieldDevComponent parentComponent)
      : base(subComponent, parentComponent)
    {
      InitializeComponent();

      _Welfare = (InfrastructureWelfare)subComponent;
      Welfare = _Welfare;

      InitializeQValueControls();
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    #region Methods
    private void InitializeQValueControls()
    {
      QProperties p = _WelfareTE.Properties;

      qvalcntMain.ComponentForSynchronisation = _Welfare;

      qvalChkWelfare.QValue = p["WelfareSelected"];
      qvalTxtWelfare.QValue = p["PersonnelTotal"];
    }
    #endregion

    #region Properties
    public InfrastructureWelfare Welfare
    {
      set { _Welfare = value; _WelfareTE = value; }
      get { return _Welfare; }
    }
    #endregion
    #region Windows Form Designer generated code
    private void InitializeComponent()
    {
      this.grpWelfare = new System.Windows.Forms.GroupBox();
      this.qvalTxtWelfare = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
      this.qvalChkWelfare = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
      this.qvalcntMain.SuspendLayout();
      this.pnlButtons.SuspendLayout();
      this.grpWelfare.SuspendLayout();
      this.SuspendLayout();
      // 
      // qvalcntMain
      // 
      this.qvalcntMain.Controls.Add(this.grpWelfare);
      this.qvalcntMain.Size = new System.Drawing.Size(362, 109);
      // 
      // pnlButtons
      // 
      this.pnlButtons.Location = new System.Drawing.Point(0, 71);
      this.pnlButtons.Size = new System.Drawing.Size(362, 38);
      // 
      // cmdOK
      // 
      this.cmdOK.Location = new System.Drawing.Point(40, 8);
      // 
      // cmdCancel
      // 
      this.cmdCancel.Location = new System.Drawing.Point(120, 8);
      // 
      // grpWelfare
      // 
      this.grpWelfare.Controls.Add(this.qvalTxtWelfare);
      this.grpWelfare.Controls.Add(this.qvalChkWelfare);
      this.grpWelfare.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.grpWelfare.Location = new System.Drawing.Point(8, 8);
      this.grpWelfare.Name = "grpWelfare";
      this.grpWelfare.Size = new System.Drawing.Size(344, 56);
      this.grpWelfare.TabIndex = 1;
      this.grpWelfare.TabStop = false;
      // 
      // qvalTxtWelfare
      // 
      this.qvalTxtWelfare.Caption = "Number of operations personnel";
      this.qvalTxtWelfare.Location = new System.Drawing.Point(16, 24);
      this.qvalTxtWelfare.Margin1 = 240;
      this.qvalTxtWelfare.Margin2 = 300;
      this.qvalTxtWelfare.Name = "qvalTxtWelfare";
      this.qvalTxtWelfare.QValue = null;
      this.qvalTxtWelfare.Size = new System.Drawing.Size(320, 24);
      this.qvalTxtWelfare.TabIndex = 1;
      // 
      // qvalChkWelfare
      // 
      this.qvalChkWelfare.Caption = "Welfare";
      this.qvalChkWelfare.Location = new System.Drawing.Point(8, 0);
      this.qvalChkWelfare.Name = "qvalChkWelfare";
      this.qvalChkWelfare.QValue = null;
      this.qvalChkWelfare.Size = new System.Drawing.Size(144, 16);
      this.qvalChkWelfare.TabIndex = 0;
      // 
      // frmWelfare
      // 
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      this.ClientSize = new System.Drawing.Size(362, 109);
      this.Name = "frmWelfare";
      this.Text = "Schools, places of worship, community buildings";
      this.qvalcntMain.ResumeLayout(false);
      this.pnlButtons.ResumeLayout(false);
      this.grpWelfare.ResumeLayout(false);
      this.ResumeLayout(false);

		}
    #endregion
  }
}
