/*
 * A dialog for editing an offshore wind farm's installation sub-component. The constructor builds
 * the controls and then binds them to the sub-component passed to the base class. Two value text
 * boxes are bound to installation properties looked up by string key. Nine vessel controls are
 * each given one vessel, fetched from the installation by vessel type. The controls must exist
 * before binding, so InitializeComponent has to run before InitializeQValueControls.
 */
using System.Windows.Forms;

using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component;

namespace RalnoTo.Questor.Presentation
{
	/// <summary>
	/// Dialog for editing the installation settings of an offshore wind farm.
	/// </summary>
	internal class frmWindFarmInstallation
		: CoreUI.frmQValueSubComponentBase
	{
		#region Fields

		/// <summary>
		/// Holds designer-managed components; it stays null unless the designer adds some, which is
		/// why Dispose checks it.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Bound to the WeatherDowntimePercentage property; lblWeatherDowntimePercentage shows the
		/// "%" unit just to its right.
		/// </summary>
		private QValueControls.QValueTextBox qvaltxtWeatherDowntime;
		private QValueControls.QValueTextBox qvaltxtDistanceToOperationsBase;
		private System.Windows.Forms.Label lblWeatherDowntimePercentage;
		/// <summary>
		/// The nine vessel controls sit left to right in grpVessels; the barge column is 220 wide
		/// and the rest are 80.
		/// </summary>
		private WindFarmInstallationVesselControl wivLargeAhts;
		private WindFarmInstallationVesselControl wivBarge;
		private WindFarmInstallationVesselControl wivLightCsv;
		private WindFarmInstallationVesselControl wivSurvey;
		private WindFarmInstallationVesselControl wivRockInstall;
		private WindFarmInstallationVesselControl wivTrench;
		private WindFarmInstallationVesselControl wivCableLay;
		private WindFarmInstallationVesselControl wivHeavyLiftVessel;
		private WindFarmInstallationVesselControl wivMediumAhts;
		private System.Windows.Forms.GroupBox grpVessels;
		private System.Windows.Forms.GroupBox grpInstallation;

		#endregion
		
		#region Constructor

		/// <summary>
		/// Creates the dialog for the given installation sub-component.
		/// </summary>
		/// <param name="subComponent">The installation sub-component being edited.</param>
		/// <param name="parentComponent">The owning offshore wind farm.</param>
		public frmWindFarmInstallation(WindFarmOffshoreInstallation subComponent
			, WindFarmOffshore parentComponent) : base(subComponent, parentComponent)
		{
			// Creates every control that InitializeQValueControls assigns to, so it must come
			// first or those assignments would hit null fields.
			InitializeComponent();

			// Set to the same sub-component the base constructor received, before any control is
			// bound.
			ComponentForSynchronisation = subComponent;

			InitializeQValueControls(subComponent);

		}

		#endregion

		#region Private/protected methods
		/// <summary>
		/// Binds the value controls to the installation's properties and vessels.
		/// </summary>
		/// <param name="windFarmInstallation">The installation sub-component.</param>
		private void InitializeQValueControls(WindFarmOffshoreInstallation windFarmInstallation)
		{
			// Properties are fetched by string key, so the keys below must match the names used by
			// the installation's property collection.
			QProperties properties = windFarmInstallation.Properties;

			qvaltxtDistanceToOperationsBase.QValue = properties["DistanceToOperationsBase"];
			qvaltxtWeatherDowntime.QValue = properties["WeatherDowntimePercentage"];

			// Vessel controls
			wivBarge.Component = windFarmInstallation.GetVessel(WindFarmOffshoreInstallationSubComponent.Barge);
			// Each control receives the vessel chosen by its enum value; adding a vessel type
			// needs a field, a designer control and a line here.
			wivLargeAhts.Component = windFarmInstallation.GetVessel(WindFarmOffshoreInstallationSubComponent.LargeAHTS);
			wivMediumAhts.Component = windFarmInstallation.GetVessel(WindFarmOffshoreInstallationSubComponent.MediumAHTS);
			wivLightCsv.Component = windFarmInstallation.GetVessel(WindFarmOffshoreInstallationSubComponent.LightCSV);
			wivHeavyLiftVessel.Component = windFarmInstallation.GetVessel(WindFarmOffshoreInstallationSubComponent.HLV);
			wivCableLay.Component = windFarmInstallation.GetVessel(WindFarmOffshoreInstallationSubComponent.CableLayVessel);
			wivTrench.Component = windFarmInstallation.GetVessel(WindFarmOffshoreInstallationSubComponent.Trench);
			wivRockInstall.Component = windFarmInstallation.GetVessel(WindFarmOffshoreInstallationSubComponent.RockInstall);
			wivSurvey.Component = windFarmInstallation.GetVessel(WindFarmOffshoreInstallationSubComponent.Survey);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			// When disposing is false, only the base class cleans up; managed components are left
			// alone.
			if (disposing && (components != null))
			{
				components.Dispose();
			}

			// Called in every case so the base form releases its own resources.
			base.Dispose(disposing);
		}
		#endregion
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.qvaltxtWeatherDowntime = new QValueControls.QValueTextBox();
			this.qvaltxtDistanceToOperationsBase = new QValueControls.QValueTextBox();
			this.lblWeatherDowntimePercentage = new System.Windows.Forms.Label();
			this.grpInstallation = new System.Windows.Forms.GroupBox();
			this.grpVessels = new System.Windows.Forms.GroupBox();
			this.wivBarge = new RalnoTo.Questor.Presentation.WindFarmInstallationVesselControl();
			this.wivLargeAhts = new RalnoTo.Questor.Presentation.WindFarmInstallationVesselControl();
			this.wivLightCsv = new RalnoTo.Questor.Presentation.WindFarmInstallationVesselControl();
			this.wivMediumAhts = new RalnoTo.Questor.Presentation.WindFarmInstallationVesselControl();
			this.wivSurvey = new RalnoTo.Questor.Presentation.WindFarmInstallationVesselControl();
			this.wivHeavyLiftVessel = new RalnoTo.Questor.Presentation.WindFarmInstallationVesselControl();
			this.wivRockInstall = new RalnoTo.Questor.Presentation.WindFarmInstallationVesselControl();
			this.wivCableLay = new RalnoTo.Questor.Presentation.WindFarmInstallationVesselControl();
			this.wivTrench = new RalnoTo.Questor.Presentation.WindFarmInstallationVesselControl();
			this.qvalcntMain.SuspendLayout();
			this.pnlButtons.SuspendLayout();
			this.grpInstallation.SuspendLayout();
			this.grpVessels.SuspendLayout();
			this.SuspendLayout();
			// 
			// qvalcntMain
			// 
			this.qvalcntMain.Controls.Add(this.grpVessels);
			this.qvalcntMain.Controls.Add(this.grpInstallation);
			this.qvalcntMain.Size = new System.Drawing.Size(943, 482);
			// 
			// pnlButtons
			// 
			this.pnlButtons.Location = new System.Drawing.Point(0, 482);
			this.pnlButtons.Size = new System.Drawing.Size(943, 38);
			// 
			// cmdOK
			// 
			this.cmdOK.Location = new System.Drawing.Point(3191, 8);
			// 
			// cmdCancel
			// 
			this.cmdCancel.Location = new System.Drawing.Point(3270, 8);
			// 
			// qvaltxtWeatherDowntime
			// 
			this.qvaltxtWeatherDowntime.Caption = "Weather downtime";
			this.qvaltxtWeatherDowntime.Location = new System.Drawing.Point(293, 19);
			this.qvaltxtWeatherDowntime.Margin2 = 200;
			this.qvaltxtWeatherDowntime.Name = "qvaltxtWeatherDowntime";
			this.qvaltxtWeatherDowntime.Size = new System.Drawing.Size(201, 24);
			this.qvaltxtWeatherDowntime.TabIndex = 1;
			// 
			// qvaltxtDistanceToOperationsBase
			// 
			this.qvaltxtDistanceToOperationsBase.Caption = "Distance to operations base";
			this.qvaltxtDistanceToOperationsBase.Location = new System.Drawing.Point(6, 19);
			this.qvaltxtDistanceToOperationsBase.Margin2 = 200;
			this.qvaltxtDistanceToOperationsBase.Name = "qvaltxtDistanceToOperationsBase";
			this.qvaltxtDistanceToOperationsBase.Size = new System.Drawing.Size(247, 24);
			this.qvaltxtDistanceToOperationsBase.TabIndex = 0;
			// 
			// lblWeatherDowntimePercentage
			// 
			this.lblWeatherDowntimePercentage.AutoSize = true;
			this.lblWeatherDowntimePercentage.Location = new System.Drawing.Point(496, 23);
			this.lblWeatherDowntimePercentage.Name = "lblWeatherDowntimePercentage";
			this.lblWeatherDowntimePercentage.Size = new System.Drawing.Size(15, 13);
			this.lblWeatherDowntimePercentage.TabIndex = 2;
			this.lblWeatherDowntimePercentage.Text = "%";
			// 
			// grpInstallation
			// 
			this.grpInstallation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.grpInstallation.Controls.Add(this.qvaltxtDistanceToOperationsBase);
			this.grpInstallation.Controls.Add(this.qvaltxtWeatherDowntime);
			this.grpInstallation.Controls.Add(this.lblWeatherDowntimePercentage);
			this.grpInstallation.Location = new System.Drawing.Point(7, 3);
			this.grpInstallation.Name = "grpInstallation";
			this.grpInstallation.Size = new System.Drawing.Size(930, 52);
			this.grpInstallation.TabIndex = 0;
			this.grpInstallation.TabStop = false;
			// 
			// grpVessels
			// 
			this.grpVessels.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.grpVessels.Controls.Add(this.wivBarge);
			this.grpVessels.Controls.Add(this.wivLargeAhts);
			this.grpVessels.Controls.Add(this.wivLightCsv);
			this.grpVessels.Controls.Add(this.wivMediumAhts);
			this.grpVessels.Controls.Add(this.wivSurvey);
			this.grpVessels.Controls.Add(this.wivHeavyLiftVessel);
			this.grpVessels.Controls.Add(this.wivRockInstall);
			this.grpVessels.Controls.Add(this.wivCableLay);
			this.grpVessels.Controls.Add(this.wivTrench);
			this.grpVessels.Location = new System.Drawing.Point(7, 61);
			this.grpVessels.Name = "grpVessels";
			this.grpVessels.Size = new System.Drawing.Size(930, 416);
			this.grpVessels.TabIndex = 1;
			this.grpVessels.TabStop = false;
			// 
			// wivBarge
			// 
			this.wivBarge.Location = new System.Drawing.Point(15, 19);
			this.wivBarge.Name = "wivBarge";
			this.wivBarge.Size = new System.Drawing.Size(220, 391);
			this.wivBarge.TabIndex = 0;
			// 
			// wivLargeAhts
			// 
			this.wivLargeAhts.Location = new System.Drawing.Point(241, 19);
			this.wivLargeAhts.Name = "wivLargeAhts";
			this.wivLargeAhts.Size = new System.Drawing.Size(80, 391);
			this.wivLargeAhts.TabIndex = 1;
			// 
			// wivLightCsv
			// 
			this.wivLightCsv.Location = new System.Drawing.Point(413, 19);
			this.wivLightCsv.Name = "wivLightCsv";
			this.wivLightCsv.Size = new System.Drawing.Size(80, 391);
			this.wivLightCsv.TabIndex = 3;
			// 
			// wivMediumAhts
			// 
			this.wivMediumAhts.Location = new System.Drawing.Point(327, 19);
			this.wivMediumAhts.Name = "wivMediumAhts";
			this.wivMediumAhts.Size = new System.Drawing.Size(80, 391);
			this.wivMediumAhts.TabIndex = 2;
			// 
			// wivSurvey
			// 
			this.wivSurvey.Location = new System.Drawing.Point(843, 19);
			this.wivSurvey.Name = "wivSurvey";
			this.wivSurvey.Size = new System.Drawing.Size(80, 391);
			this.wivSurvey.TabIndex = 8;
			// 
			// wivHeavyLiftVessel
			// 
			this.wivHeavyLiftVessel.Location = new System.Drawing.Point(499, 19);
			this.wivHeavyLiftVessel.Name = "wivHeavyLiftVessel";
			this.wivHeavyLiftVessel.Size = new System.Drawing.Size(80, 391);
			this.wivHeavyLiftVessel.TabIndex = 4;
			// 
			// wivRockInstall
			// 
			this.wivRockInstall.Location = new System.Drawing.Point(757, 19);
			this.wivRockInstall.Name = "wivRockInstall";
			this.wivRockInstall.Size = new System.Drawing.Size(80, 391);
			this.wivRockInstall.TabIndex = 7;
			// 
			// wivCableLay
			// 
			this.wivCableLay.Location = new System.Drawing.Point(585, 19);
			this.wivCableLay.Name = "wivCableLay";
			this.wivCableLay.Size = new System.Drawing.Size(80, 391);
			this.wivCableLay.TabIndex = 5;
			// 
			// wivTrench
			// 
			this.wivTrench.Location = new System.Drawing.Point(671, 19);
			this.wivTrench.Name = "wivTrench";
			this.wivTrench.Size = new System.Drawing.Size(80, 391);
			this.wivTrench.TabIndex = 6;
			// 
			// frmWindFarmInstallation
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(943, 520);
			this.Name = "frmWindFarmInstallation";
			this.Text = "Offshore wind farm installation";
			this.qvalcntMain.ResumeLayout(false);
			this.pnlButtons.ResumeLayout(false);
			this.grpInstallation.ResumeLayout(false);
			this.grpInstallation.PerformLayout();
			this.grpVessels.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
