/*
 * Edit dialog for a SteamGeneration component. The constructor builds the designer layout, then
 * binds five QValue text boxes to entries of the component's property collection by string key. It
 * also registers the component for synchronisation with the main value container. Steam
 * temperature is shown read-only, and a "%" label sits beside the narrower design-capacity box.
 */
using System.Windows.Forms;
using RalnoTo.Questor.Domain.Component;

namespace RalnoTo.Questor.Presentation
{
	internal class frmProductionFacilitiesSteamGeneration  : CoreUI.frmQValueSubComponentBase
  {
    #region Member Variables

    #region Components

    private System.ComponentModel.IContainer components = null;
    private QValueControls.QValueTextBox qvaltxtDesignCapacityPerTrain;
    private QValueControls.QValueTextBox qvaltxtNumberOfTrains;
    private QValueControls.QValueTextBox qvaltxtSteamTemperature;
    private QValueControls.QValueTextBox qvaltxtSteamPressure;
    private QValueControls.QValueTextBox qvaltxtSteamFlowrate;
    private System.Windows.Forms.Label lblDesignCapacityPerTrainUnit;
    #endregion

    #endregion


    #region Constructor

    public frmProductionFacilitiesSteamGeneration(SteamGeneration steamGeneration, QFieldDevComponent parentComponent)
      : base(steamGeneration, parentComponent)
    {
      // InitializeComponent must run first because the text box fields stay null until it creates
      // them, so binding before it would throw.
      this.InitializeComponent();
			this.InitalizeQValueControls(steamGeneration);
    }
		
    #endregion


    #region InitalizeQValueControls

    private void InitalizeQValueControls(SteamGeneration steamGeneration)
    {
			this.qvalcntMain.ComponentForSynchronisation = steamGeneration;

			Core.QProperties props = steamGeneration.Properties;
			// The keys are plain strings, so renaming a property on SteamGeneration is not caught
			// at compile time and must be matched here by hand.
			this.qvaltxtSteamFlowrate.QValue = props["SteamFlowrate"];	
			this.qvaltxtSteamPressure.QValue = props["SteamPressure"];	
			this.qvaltxtSteamTemperature.QValue = props["SteamTemperature"];	
			this.qvaltxtNumberOfTrains.QValue = props["NumberOfTrains"];	
			this.qvaltxtDesignCapacityPerTrain.QValue = props["DesignCapacityPerTrain"];	
    }

    #endregion


    #region Dispose

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    #endregion


    #region Component Designer generated code

    private void InitializeComponent()
    {
			this.qvaltxtSteamFlowrate = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtSteamPressure = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtSteamTemperature = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtNumberOfTrains = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtDesignCapacityPerTrain = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.lblDesignCapacityPerTrainUnit = new System.Windows.Forms.Label();
			this.qvalcntMain.SuspendLayout();
			this.pnlButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// qvalcntMain
			// 
			this.qvalcntMain.Controls.Add(this.lblDesignCapacityPerTrainUnit);
			this.qvalcntMain.Controls.Add(this.qvaltxtDesignCapacityPerTrain);
			this.qvalcntMain.Controls.Add(this.qvaltxtNumberOfTrains);
			this.qvalcntMain.Controls.Add(this.qvaltxtSteamTemperature);
			this.qvalcntMain.Controls.Add(this.qvaltxtSteamPressure);
			this.qvalcntMain.Controls.Add(this.qvaltxtSteamFlowrate);
			this.qvalcntMain.Size = new System.Drawing.Size(347, 168);
			// 
			// pnlButtons
			// 
			this.pnlButtons.Location = new System.Drawing.Point(0, 168);
			this.pnlButtons.Size = new System.Drawing.Size(347, 38);
			// 
			// cmdOK
			// 
			this.cmdOK.Location = new System.Drawing.Point(-334, 8);
			// 
			// cmdCancel
			// 
			this.cmdCancel.Location = new System.Drawing.Point(-255, 8);
			// 
			// qvaltxtSteamFlowrate
			// 
			this.qvaltxtSteamFlowrate.Caption = "Steam flowrate";
			this.qvaltxtSteamFlowrate.Location = new System.Drawing.Point(12, 12);
			this.qvaltxtSteamFlowrate.Name = "qvaltxtSteamFlowrate";
			this.qvaltxtSteamFlowrate.Size = new System.Drawing.Size(324, 24);
			this.qvaltxtSteamFlowrate.TabIndex = 0;
			// 
			// qvaltxtSteamPressure
			// 
			this.qvaltxtSteamPressure.Caption = "Steam pressure";
			this.qvaltxtSteamPressure.Location = new System.Drawing.Point(12, 42);
			this.qvaltxtSteamPressure.Name = "qvaltxtSteamPressure";
			this.qvaltxtSteamPressure.Size = new System.Drawing.Size(324, 24);
			this.qvaltxtSteamPressure.TabIndex = 1;
			// 
			// qvaltxtSteamTemperature
			// 
			this.qvaltxtSteamTemperature.Caption = "Steam temperature";
			this.qvaltxtSteamTemperature.Location = new System.Drawing.Point(12, 72);
			this.qvaltxtSteamTemperature.Name = "qvaltxtSteamTemperature";
			this.qvaltxtSteamTemperature.ReadOnly = true;
			this.qvaltxtSteamTemperature.Size = new System.Drawing.Size(324, 24);
			this.qvaltxtSteamTemperature.TabIndex = 2;
			// 
			// qvaltxtNumberOfTrains
			// 
			this.qvaltxtNumberOfTrains.Caption = "Number of trains";
			this.qvaltxtNumberOfTrains.Location = new System.Drawing.Point(12, 102);
			this.qvaltxtNumberOfTrains.Name = "qvaltxtNumberOfTrains";
			this.qvaltxtNumberOfTrains.Size = new System.Drawing.Size(324, 24);
			this.qvaltxtNumberOfTrains.TabIndex = 3;
			// 
			// qvaltxtDesignCapacityPerTrain
			// 
			this.qvaltxtDesignCapacityPerTrain.Caption = "Design capacity / train";
			this.qvaltxtDesignCapacityPerTrain.Location = new System.Drawing.Point(12, 132);
			this.qvaltxtDesignCapacityPerTrain.Name = "qvaltxtDesignCapacityPerTrain";
			this.qvaltxtDesignCapacityPerTrain.Size = new System.Drawing.Size(243, 24);
			this.qvaltxtDesignCapacityPerTrain.TabIndex = 4;
			// 
			// lblDesignCapacityPerTrainUnit
			// 
			this.lblDesignCapacityPerTrainUnit.AutoSize = true;
			this.lblDesignCapacityPerTrainUnit.Location = new System.Drawing.Point(239, 136);
			this.lblDesignCapacityPerTrainUnit.Name = "lblDesignCapacityPerTrainUnit";
			this.lblDesignCapacityPerTrainUnit.Size = new System.Drawing.Size(15, 13);
			this.lblDesignCapacityPerTrainUnit.TabIndex = 5;
			this.lblDesignCapacityPerTrainUnit.Text = "%";
			// 
			// frmProductionFacilitiesSteamGeneration
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(347, 206);
			this.Name = "frmProductionFacilitiesSteamGeneration";
			this.Text = "Steam generation";
			this.qvalcntMain.ResumeLayout(false);
			this.qvalcntMain.PerformLayout();
			this.pnlButtons.ResumeLayout(false);
			this.ResumeLayout(false);

    }
    #endregion
  }
}
