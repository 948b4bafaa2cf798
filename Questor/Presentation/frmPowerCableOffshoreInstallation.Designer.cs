namespace RalnoTo.Questor.Presentation
{
	public class frmPowerCableOffshoreInstallation : RalnoTo.Questor.CoreUI.frmQValueComponentExtraInputBase
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox grpTransitLoadoutAndWeatherDowntime;
		private System.Windows.Forms.GroupBox grpMain;
		private System.Windows.Forms.Label lblTotal;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtCableLaySpreadTestComm;
		private System.Windows.Forms.Label lblRockInstallation;
		private System.Windows.Forms.Label lblSurveying;
		private System.Windows.Forms.Label lblTestComm;
		private System.Windows.Forms.Label lblCableLaying;
		private System.Windows.Forms.Label lblMobDemob;
		private System.Windows.Forms.Label lblShoreApproach;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtDistanceToOperationsBase;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtWeatherDowntime;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtCableLaySpreadMobDemob;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtCableLaySpreadRockInstallation;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtRockInstallVesselTotal;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtCableLaySpreadSurveying;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtRockInstallVesselCableLaying;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtRockInstallVesselTestComm;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtCableLaySpreadCableLaying;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtRockInstallVesselSurveying;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtCableLaySpreadTotal;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtRockInstallVesselRockInstallation;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtSurveyVesselMobDemob;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtRockInstallVesselMobDemob;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtRockInstallVesselShoreApproach;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtSurveyVesselRockInstallation;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtSurveyVesselTotal;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtSurveyVesselShoreApproach;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtSurveyVesselSurveying;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtSurveyVesselCableLaying;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtSurveyVesselTestComm;
		private System.Windows.Forms.Label lblSurveyVessel;
		private System.Windows.Forms.Label lblRockInstallVessel;
		private System.Windows.Forms.Label lblCableLaySpread;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtMediumAhtsTotal;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtMediumAhtsMobDemob;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtMediumAhtsRockInstallation;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtMediumAhtsSurveying;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtBargeShoreApproach;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtCableLaySpreadShoreApproach;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtMediumAhtsShoreApproach;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtBargeTotal;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtBargeMobDemob;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtBargeRockInstallation;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtBargeSurveying;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtMediumAhtsTestComm;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtMediumAhtsCableLaying;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtBargeTestComm;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtBargeCableLaying;
		private System.Windows.Forms.Label lblMediumAhts;
		private System.Windows.Forms.Label lblBarge;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtRockInstallVesselTransitLoadout;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtSurveyVesselTransitLoadout;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtMediumAhtsTransitLoadout;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtBargeTransitLoadout;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtCableLaySpreadTransitLoadout;
		private System.Windows.Forms.Label lblWeatherDowntimeActivity;
		private System.Windows.Forms.Label lblTransitLoadoutActivity;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtRockInstallVesselWeatherDowntime;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtSurveyVesselWeatherDowntime;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtMediumAhtsWeatherDowntime;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtBargeWeatherDowntime;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxtCableLaySpreadWeatherDowntime;
		private System.Windows.Forms.Label lblPercentage;

		public frmPowerCableOffshoreInstallation(RalnoTo.Questor.Domain.Component.QFieldDevComponent component) : base(component)
		{
			this.InitializeComponent();
			base.ComponentForSynchronisation = component as RalnoTo.Questor.Core.IRecalculable;
			this.InitializeQValueControls();
		}
		
		private void InitializeQValueControls()
		{
			var properties = ((RalnoTo.Questor.Domain.Component.IQTechnicalEngine)this._qfdc).Properties;

			this.qvaltxtDistanceToOperationsBase.QValue = properties["DistanceToOperationsBase"];
			this.qvaltxtWeatherDowntime.QValue = properties["WeatherDowntimeFactor"];
			this.qvaltxtCableLaySpreadCableLaying.QValue = properties["CableLaySpreadCableLaying"];
			this.qvaltxtCableLaySpreadTestComm.QValue = properties["CableLaySpreadTestingCommissioning"];
			this.qvaltxtCableLaySpreadSurveying.QValue = properties["CableLaySpreadSurveying"];
			this.qvaltxtCableLaySpreadRockInstallation.QValue = properties["CableLaySpreadRockInstallation"];
			this.qvaltxtCableLaySpreadMobDemob.QValue = properties["CableLaySpreadMobDemob"];
			this.qvaltxtCableLaySpreadShoreApproach.QValue = properties["CableLaySpreadShoreApproach"];
			this.qvaltxtCableLaySpreadTransitLoadout.QValue = properties["CableLaySpreadTransitLoadout"];
			this.qvaltxtCableLaySpreadWeatherDowntime.QValue = properties["CableLaySpreadWeatherDowntime"];
			this.qvaltxtCableLaySpreadTotal.QValue = properties["CableLaySpreadTotalDuration"];

			this.qvaltxtBargeCableLaying.QValue = properties["BargeCableLaying"];
			this.qvaltxtBargeTestComm.QValue = properties["BargeTestingCommissioning"];
			this.qvaltxtBargeSurveying.QValue = properties["BargeSurveying"];
			this.qvaltxtBargeRockInstallation.QValue = properties["BargeRockInstallation"];
			this.qvaltxtBargeMobDemob.QValue = properties["BargeMobDemob"];
			this.qvaltxtBargeShoreApproach.QValue = properties["BargeShoreApproach"];
			this.qvaltxtBargeTransitLoadout.QValue = properties["BargeTransitLoadout"];
			this.qvaltxtBargeWeatherDowntime.QValue = properties["BargeWeatherDowntime"];
			this.qvaltxtBargeTotal.QValue = properties["BargeTotalDuration"];
			
			this.qvaltxtMediumAhtsCableLaying.QValue = properties["MediumAhtsCableLaying"];
			this.qvaltxtMediumAhtsTestComm.QValue = properties["MediumAhtsTestingCommissioning"];
			this.qvaltxtMediumAhtsSurveying.QValue = properties["MediumAhtsSurveying"];
			this.qvaltxtMediumAhtsRockInstallation.QValue = properties["MediumAhtsRockInstallation"];
			this.qvaltxtMediumAhtsMobDemob.QValue = properties["MediumAhtsMobDemob"];
			this.qvaltxtMediumAhtsShoreApproach.QValue = properties["MediumAhtsShoreApproach"];
			this.qvaltxtMediumAhtsTransitLoadout.QValue = properties["MediumAhtsTransitLoadout"];
			this.qvaltxtMediumAhtsWeatherDowntime.QValue = properties["MediumAhtsWeatherDowntime"];
			this.qvaltxtMediumAhtsTotal.QValue = properties["MediumAhtsTotalDuration"];

			this.qvaltxtSurveyVesselCableLaying.QValue = properties["SurveyVesselCableLaying"];
			this.qvaltxtSurveyVesselTestComm.QValue = properties["SurveyVesselTestingCommissioning"];
			this.qvaltxtSurveyVesselSurveying.QValue = properties["SurveyVesselSurveying"];
			this.qvaltxtSurveyVesselRockInstallation.QValue = properties["SurveyVesselRockInstallation"];
			this.qvaltxtSurveyVesselMobDemob.QValue = properties["SurveyVesselMobDemob"];
			this.qvaltxtSurveyVesselShoreApproach.QValue = properties["SurveyVesselShoreApproach"];
			this.qvaltxtSurveyVesselTransitLoadout.QValue = properties["SurveyVesselTransitLoadout"];
			this.qvaltxtSurveyVesselWeatherDowntime.QValue = properties["SurveyVesselWeatherDowntime"];
			this.qvaltxtSurveyVesselTotal.QValue = properties["SurveyVesselTotalDuration"];

			this.qvaltxtRockInstallVesselCableLaying.QValue = properties["RockInstallVesselCableLaying"];
			this.qvaltxtRockInstallVesselTestComm.QValue = properties["RockInstallVesselTestingCommissioning"];
			this.qvaltxtRockInstallVesselSurveying.QValue = properties["RockInstallVesselSurveying"];
			this.qvaltxtRockInstallVesselRockInstallation.QValue = properties["RockInstallVesselRockInstallation"];
			this.qvaltxtRockInstallVesselMobDemob.QValue = properties["RockInstallVesselMobDemob"];
			this.qvaltxtRockInstallVesselShoreApproach.QValue = properties["RockInstallVesselShoreApproach"];
			this.qvaltxtRockInstallVesselTransitLoadout.QValue = properties["RockInstallVesselTransitLoadout"];
			this.qvaltxtRockInstallVesselWeatherDowntime.QValue = properties["RockInstallVesselWeatherDowntime"];
			this.qvaltxtRockInstallVesselTotal.QValue = properties["RockInstallVesselTotalDuration"];
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblTotal = new System.Windows.Forms.Label();
			this.lblRockInstallation = new System.Windows.Forms.Label();
			this.lblSurveying = new System.Windows.Forms.Label();
			this.lblTestComm = new System.Windows.Forms.Label();
			this.lblCableLaying = new System.Windows.Forms.Label();
			this.lblMobDemob = new System.Windows.Forms.Label();
			this.lblShoreApproach = new System.Windows.Forms.Label();
			this.qvaltxtCableLaySpreadMobDemob = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtCableLaySpreadRockInstallation = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtCableLaySpreadSurveying = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtCableLaySpreadTestComm = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtCableLaySpreadCableLaying = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtCableLaySpreadTotal = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtSurveyVesselMobDemob = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtSurveyVesselRockInstallation = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtSurveyVesselSurveying = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtSurveyVesselTestComm = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtSurveyVesselCableLaying = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtSurveyVesselTotal = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtRockInstallVesselMobDemob = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtRockInstallVesselRockInstallation = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtRockInstallVesselSurveying = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtRockInstallVesselTestComm = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtRockInstallVesselCableLaying = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtRockInstallVesselTotal = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtSurveyVesselShoreApproach = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtBargeShoreApproach = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtCableLaySpreadShoreApproach = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtMediumAhtsShoreApproach = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtRockInstallVesselShoreApproach = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.grpTransitLoadoutAndWeatherDowntime = new System.Windows.Forms.GroupBox();
			this.lblPercentage = new System.Windows.Forms.Label();
			this.qvaltxtDistanceToOperationsBase = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtWeatherDowntime = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.lblSurveyVessel = new System.Windows.Forms.Label();
			this.lblRockInstallVessel = new System.Windows.Forms.Label();
			this.lblCableLaySpread = new System.Windows.Forms.Label();
			this.lblBarge = new System.Windows.Forms.Label();
			this.lblMediumAhts = new System.Windows.Forms.Label();
			this.qvaltxtBargeCableLaying = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtBargeTestComm = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtMediumAhtsCableLaying = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtMediumAhtsTestComm = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtBargeSurveying = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtBargeRockInstallation = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtBargeMobDemob = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtBargeTotal = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtMediumAhtsSurveying = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtMediumAhtsRockInstallation = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtMediumAhtsMobDemob = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtMediumAhtsTotal = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.grpMain = new System.Windows.Forms.GroupBox();
			this.qvaltxtRockInstallVesselWeatherDowntime = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtSurveyVesselWeatherDowntime = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtMediumAhtsWeatherDowntime = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtBargeWeatherDowntime = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtCableLaySpreadWeatherDowntime = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtRockInstallVesselTransitLoadout = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtSurveyVesselTransitLoadout = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtMediumAhtsTransitLoadout = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtBargeTransitLoadout = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtCableLaySpreadTransitLoadout = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.lblWeatherDowntimeActivity = new System.Windows.Forms.Label();
			this.lblTransitLoadoutActivity = new System.Windows.Forms.Label();
			this.qvalcntMain.SuspendLayout();
			this.pnlButtons.SuspendLayout();
			this.grpTransitLoadoutAndWeatherDowntime.SuspendLayout();
			this.grpMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// qvalcntMain
			// 
			this.qvalcntMain.Controls.Add(this.grpTransitLoadoutAndWeatherDowntime);
			this.qvalcntMain.Controls.Add(this.grpMain);
			this.qvalcntMain.Margin = new System.Windows.Forms.Padding(2);
			this.qvalcntMain.Size = new System.Drawing.Size(598, 401);
			// 
			// pnlButtons
			// 
			this.pnlButtons.Location = new System.Drawing.Point(0, 401);
			this.pnlButtons.Margin = new System.Windows.Forms.Padding(5);
			this.pnlButtons.Size = new System.Drawing.Size(598, 38);
			this.pnlButtons.TabIndex = 1;
			// 
			// cmdOK
			// 
			this.cmdOK.Location = new System.Drawing.Point(1500, 8);
			this.cmdOK.Margin = new System.Windows.Forms.Padding(7);
			//
			// cmdCancel
			// 
			this.cmdCancel.Location = new System.Drawing.Point(1579, 8);
			this.cmdCancel.Margin = new System.Windows.Forms.Padding(7);
			//
			// lblTotal
			// 
			this.lblTotal.AutoSize = true;
			this.lblTotal.Location = new System.Drawing.Point(8, 302);
			this.lblTotal.Name = "lblTotal";
			this.lblTotal.Size = new System.Drawing.Size(31, 13);
			this.lblTotal.TabIndex = 6;
			this.lblTotal.Text = "Total";
			// 
			// lblRockInstallation
			// 
			this.lblRockInstallation.AutoSize = true;
			this.lblRockInstallation.Location = new System.Drawing.Point(8, 125);
			this.lblRockInstallation.Name = "lblRockInstallation";
			this.lblRockInstallation.Size = new System.Drawing.Size(85, 13);
			this.lblRockInstallation.TabIndex = 3;
			this.lblRockInstallation.Text = "Rock installation";
			// 
			// lblSurveying
			// 
			this.lblSurveying.AutoSize = true;
			this.lblSurveying.Location = new System.Drawing.Point(8, 100);
			this.lblSurveying.Name = "lblSurveying";
			this.lblSurveying.Size = new System.Drawing.Size(54, 13);
			this.lblSurveying.TabIndex = 2;
			this.lblSurveying.Text = "Surveying";
			// 
			// lblTestComm
			// 
			this.lblTestComm.AutoSize = true;
			this.lblTestComm.Location = new System.Drawing.Point(8, 75);
			this.lblTestComm.Name = "lblTestComm";
			this.lblTestComm.Size = new System.Drawing.Size(121, 13);
			this.lblTestComm.TabIndex = 1;
			this.lblTestComm.Text = "Testing / commissioning";
			// 
			// lblCableLaying
			// 
			this.lblCableLaying.AutoSize = true;
			this.lblCableLaying.Location = new System.Drawing.Point(8, 50);
			this.lblCableLaying.Name = "lblCableLaying";
			this.lblCableLaying.Size = new System.Drawing.Size(64, 13);
			this.lblCableLaying.TabIndex = 0;
			this.lblCableLaying.Text = "Cable laying";
			// 
			// lblMobDemob
			// 
			this.lblMobDemob.AutoSize = true;
			this.lblMobDemob.Location = new System.Drawing.Point(8, 251);
			this.lblMobDemob.Name = "lblMobDemob";
			this.lblMobDemob.Size = new System.Drawing.Size(139, 13);
			this.lblMobDemob.TabIndex = 5;
			this.lblMobDemob.Text = "Mobilization / demobilization";
			// 
			// lblShoreApproach
			// 
			this.lblShoreApproach.Location = new System.Drawing.Point(8, 150);
			this.lblShoreApproach.Name = "lblShoreApproach";
			this.lblShoreApproach.Size = new System.Drawing.Size(147, 13);
			this.lblShoreApproach.TabIndex = 4;
			this.lblShoreApproach.Text = "Shore approach";
			// 
			// qvaltxtCableLaySpreadMobDemob
			// 
			this.qvaltxtCableLaySpreadMobDemob.Caption = "";
			this.qvaltxtCableLaySpreadMobDemob.Location = new System.Drawing.Point(150, 249);
			this.qvaltxtCableLaySpreadMobDemob.Margin1 = 25;
			this.qvaltxtCableLaySpreadMobDemob.Margin2 = 75;
			this.qvaltxtCableLaySpreadMobDemob.Name = "qvaltxtCableLaySpreadMobDemob";
			this.qvaltxtCableLaySpreadMobDemob.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 1);
			this.qvaltxtCableLaySpreadMobDemob.Size = new System.Drawing.Size(75, 25);
			this.qvaltxtCableLaySpreadMobDemob.TabIndex = 15;
			this.qvaltxtCableLaySpreadMobDemob.TabStop = false;
			// 
			// qvaltxtCableLaySpreadRockInstallation
			// 
			this.qvaltxtCableLaySpreadRockInstallation.Caption = "";
			this.qvaltxtCableLaySpreadRockInstallation.Location = new System.Drawing.Point(150, 123);
			this.qvaltxtCableLaySpreadRockInstallation.Margin1 = 25;
			this.qvaltxtCableLaySpreadRockInstallation.Margin2 = 75;
			this.qvaltxtCableLaySpreadRockInstallation.Name = "qvaltxtCableLaySpreadRockInstallation";
			this.qvaltxtCableLaySpreadRockInstallation.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 1);
			this.qvaltxtCableLaySpreadRockInstallation.Size = new System.Drawing.Size(75, 25);
			this.qvaltxtCableLaySpreadRockInstallation.TabIndex = 11;
			this.qvaltxtCableLaySpreadRockInstallation.TabStop = false;
			// 
			// qvaltxtCableLaySpreadSurveying
			// 
			this.qvaltxtCableLaySpreadSurveying.Caption = "";
			this.qvaltxtCableLaySpreadSurveying.Location = new System.Drawing.Point(150, 98);
			this.qvaltxtCableLaySpreadSurveying.Margin1 = 25;
			this.qvaltxtCableLaySpreadSurveying.Margin2 = 75;
			this.qvaltxtCableLaySpreadSurveying.Name = "qvaltxtCableLaySpreadSurveying";
			this.qvaltxtCableLaySpreadSurveying.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 1);
			this.qvaltxtCableLaySpreadSurveying.Size = new System.Drawing.Size(75, 25);
			this.qvaltxtCableLaySpreadSurveying.TabIndex = 10;
			this.qvaltxtCableLaySpreadSurveying.TabStop = false;
			// 
			// qvaltxtCableLaySpreadTestComm
			// 
			this.qvaltxtCableLaySpreadTestComm.Caption = "";
			this.qvaltxtCableLaySpreadTestComm.Location = new System.Drawing.Point(150, 73);
			this.qvaltxtCableLaySpreadTestComm.Margin1 = 25;
			this.qvaltxtCableLaySpreadTestComm.Margin2 = 75;
			this.qvaltxtCableLaySpreadTestComm.Name = "qvaltxtCableLaySpreadTestComm";
			this.qvaltxtCableLaySpreadTestComm.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 1);
			this.qvaltxtCableLaySpreadTestComm.Size = new System.Drawing.Size(75, 25);
			this.qvaltxtCableLaySpreadTestComm.TabIndex = 9;
			this.qvaltxtCableLaySpreadTestComm.TabStop = false;
			// 
			// qvaltxtCableLaySpreadCableLaying
			// 
			this.qvaltxtCableLaySpreadCableLaying.Caption = "";
			this.qvaltxtCableLaySpreadCableLaying.Location = new System.Drawing.Point(150, 48);
			this.qvaltxtCableLaySpreadCableLaying.Margin1 = 25;
			this.qvaltxtCableLaySpreadCableLaying.Margin2 = 75;
			this.qvaltxtCableLaySpreadCableLaying.Name = "qvaltxtCableLaySpreadCableLaying";
			this.qvaltxtCableLaySpreadCableLaying.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 1);
			this.qvaltxtCableLaySpreadCableLaying.Size = new System.Drawing.Size(75, 25);
			this.qvaltxtCableLaySpreadCableLaying.TabIndex = 8;
			this.qvaltxtCableLaySpreadCableLaying.TabStop = false;
			// 
			// qvaltxtCableLaySpreadTotal
			// 
			this.qvaltxtCableLaySpreadTotal.Caption = "";
			this.qvaltxtCableLaySpreadTotal.Location = new System.Drawing.Point(150, 300);
			this.qvaltxtCableLaySpreadTotal.Margin1 = 25;
			this.qvaltxtCableLaySpreadTotal.Margin2 = 75;
			this.qvaltxtCableLaySpreadTotal.Name = "qvaltxtCableLaySpreadTotal";
			this.qvaltxtCableLaySpreadTotal.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 1);
			this.qvaltxtCableLaySpreadTotal.ReadOnly = true;
			this.qvaltxtCableLaySpreadTotal.Size = new System.Drawing.Size(75, 25);
			this.qvaltxtCableLaySpreadTotal.TabIndex = 16;
			this.qvaltxtCableLaySpreadTotal.TabStop = false;
			// 
			// qvaltxtSurveyVesselMobDemob
			// 
			this.qvaltxtSurveyVesselMobDemob.Caption = "";
			this.qvaltxtSurveyVesselMobDemob.Location = new System.Drawing.Point(396, 249);
			this.qvaltxtSurveyVesselMobDemob.Margin1 = 25;
			this.qvaltxtSurveyVesselMobDemob.Margin2 = 75;
			this.qvaltxtSurveyVesselMobDemob.Name = "qvaltxtSurveyVesselMobDemob";
			this.qvaltxtSurveyVesselMobDemob.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 1);
			this.qvaltxtSurveyVesselMobDemob.Size = new System.Drawing.Size(75, 25);
			this.qvaltxtSurveyVesselMobDemob.TabIndex = 42;
			this.qvaltxtSurveyVesselMobDemob.TabStop = false;
			// 
			// qvaltxtSurveyVesselRockInstallation
			// 
			this.qvaltxtSurveyVesselRockInstallation.Caption = "";
			this.qvaltxtSurveyVesselRockInstallation.Location = new System.Drawing.Point(396, 123);
			this.qvaltxtSurveyVesselRockInstallation.Margin1 = 25;
			this.qvaltxtSurveyVesselRockInstallation.Margin2 = 75;
			this.qvaltxtSurveyVesselRockInstallation.Name = "qvaltxtSurveyVesselRockInstallation";
			this.qvaltxtSurveyVesselRockInstallation.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 1);
			this.qvaltxtSurveyVesselRockInstallation.Size = new System.Drawing.Size(75, 25);
			this.qvaltxtSurveyVesselRockInstallation.TabIndex = 38;
			this.qvaltxtSurveyVesselRockInstallation.TabStop = false;
			// 
			// qvaltxtSurveyVesselSurveying
			// 
			this.qvaltxtSurveyVesselSurveying.Caption = "";
			this.qvaltxtSurveyVesselSurveying.Location = new System.Drawing.Point(396, 98);
			this.qvaltxtSurveyVesselSurveying.Margin1 = 25;
			this.qvaltxtSurveyVesselSurveying.Margin2 = 75;
			this.qvaltxtSurveyVesselSurveying.Name = "qvaltxtSurveyVesselSurveying";
			this.qvaltxtSurveyVesselSurveying.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 1);
			this.qvaltxtSurveyVesselSurveying.Size = new System.Drawing.Size(75, 25);
			this.qvaltxtSurveyVesselSurveying.TabIndex = 37;
			this.qvaltxtSurveyVesselSurveying.TabStop = false;
			// 
			// qvaltxtSurveyVesselTestComm
			// 
			this.qvaltxtSurveyVesselTestComm.Caption = "";
			this.qvaltxtSurveyVesselTestComm.Location = new System.Drawing.Point(396, 73);
			this.qvaltxtSurveyVesselTestComm.Margin1 = 25;
			this.qvaltxtSurveyVesselTestComm.Margin2 = 75;
			this.qvaltxtSurveyVesselTestComm.Name = "qvaltxtSurveyVesselTestComm";
			this.qvaltxtSurveyVesselTestComm.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 1);
			this.qvaltxtSurveyVesselTestComm.Size = new System.Drawing.Size(75, 25);
			this.qvaltxtSurveyVesselTestComm.TabIndex = 36;
			this.qvaltxtSurveyVesselTestComm.TabStop = false;
			// 
			// qvaltxtSurveyVesselCableLaying
			// 
			this.qvaltxtSurveyVesselCableLaying.Caption = "";
			this.qvaltxtSurveyVesselCableLaying.Location = new System.Drawing.Point(396, 48);
			this.qvaltxtSurveyVesselCableLaying.Margin1 = 25;
			this.qvaltxtSurveyVesselCableLaying.Margin2 = 75;
			this.qvaltxtSurveyVesselCableLaying.Name = "qvaltxtSurveyVesselCableLaying";
			this.qvaltxtSurveyVesselCableLaying.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 1);
			this.qvaltxtSurveyVesselCableLaying.Size = new System.Drawing.Size(75, 25);
			this.qvaltxtSurveyVesselCableLaying.TabIndex = 35;
			this.qvaltxtSurveyVesselCableLaying.TabStop = false;
			// 
			// qvaltxtSurveyVesselTotal
			// 
			this.qvaltxtSurveyVesselTotal.Caption = "";
			this.qvaltxtSurveyVesselTotal.Location = new System.Drawing.Point(396, 300);
			this.qvaltxtSurveyVesselTotal.Margin1 = 25;
			this.qvaltxtSurveyVesselTotal.Margin2 = 75;
			this.qvaltxtSurveyVesselTotal.Name = "qvaltxtSurveyVesselTotal";
			this.qvaltxtSurveyVesselTotal.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 1);
			this.qvaltxtSurveyVesselTotal.ReadOnly = true;
			this.qvaltxtSurveyVesselTotal.Size = new System.Drawing.Size(75, 25);
			this.qvaltxtSurveyVesselTotal.TabIndex = 43;
			this.qvaltxtSurveyVesselTotal.TabStop = false;
			// 
			// qvaltxtRockInstallVesselMobDemob
			// 
			this.qvaltxtRockInstallVesselMobDemob.Caption = "";
			this.qvaltxtRockInstallVesselMobDemob.Location = new System.Drawing.Point(478, 249);
			this.qvaltxtRockInstallVesselMobDemob.Margin1 = 25;
			this.qvaltxtRockInstallVesselMobDemob.Margin2 = 75;
			this.qvaltxtRockInstallVesselMobDemob.Name = "qvaltxtRockInstallVesselMobDemob";
			this.qvaltxtRockInstallVesselMobDemob.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 1);
			this.qvaltxtRockInstallVesselMobDemob.Size = new System.Drawing.Size(75, 25);
			this.qvaltxtRockInstallVesselMobDemob.TabIndex = 51;
			this.qvaltxtRockInstallVesselMobDemob.TabStop = false;
			// 
			// qvaltxtRockInstallVesselRockInstallation
			// 
			this.qvaltxtRockInstallVesselRockInstallation.Caption = "";
			this.qvaltxtRockInstallVesselRockInstallation.Location = new System.Drawing.Point(478, 123);
			this.qvaltxtRockInstallVesselRockInstallation.Margin1 = 25;
			this.qvaltxtRockInstallVesselRockInstallation.Margin2 = 75;
			this.qvaltxtRockInstallVesselRockInstallation.Name = "qvaltxtRockInstallVesselRockInstallation";
			this.qvaltxtRockInstallVesselRockInstallation.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 1);
			this.qvaltxtRockInstallVesselRockInstallation.Size = new System.Drawing.Size(75, 25);
			this.qvaltxtRockInstallVesselRockInstallation.TabIndex = 47;
			this.qvaltxtRockInstallVesselRockInstallation.TabStop = false;
			// 
			// qvaltxtRockInstallVesselSurveying
			// 
			this.qvaltxtRockInstallVesselSurveying.Caption = "";
			this.qvaltxtRockInstallVesselSurveying.Location = new System.Drawing.Point(478, 98);
			this.qvaltxtRockInstallVesselSurveying.Margin1 = 25;
			this.qvaltxtRockInstallVesselSurveying.Margin2 = 75;
			this.qvaltxtRockInstallVesselSurveying.Name = "qvaltxtRockInstallVesselSurveying";
			this.qvaltxtRockInstallVesselSurveying.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 1);
			this.qvaltxtRockInstallVesselSurveying.Size = new System.Drawing.Size(75, 25);
			this.qvaltxtRockInstallVesselSurveying.TabIndex = 46;
			this.qvaltxtRockInstallVesselSurveying.TabStop = false;
			// 
			// qvaltxtRockInstallVesselTestComm
			// 
			this.qvaltxtRockInstallVesselTestComm.Caption = "";
			this.qvaltxtRockInstallVesselTestComm.Location = new System.Drawing.Point(478, 73);
			this.qvaltxtRockInstallVesselTestComm.Margin1 = 25;
			this.qvaltxtRockInstallVesselTestComm.Margin2 = 75;
			this.qvaltxtRockInstallVesselTestComm.Name = "qvaltxtRockInstallVesselTestComm";
			this.qvaltxtRockInstallVesselTestComm.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 1);
			this.qvaltxtRockInstallVesselTestComm.Size = new System.Drawing.Size(75, 25);
			this.qvaltxtRockInstallVesselTestComm.TabIndex = 45;
			this.qvaltxtRockInstallVesselTestComm.TabStop = false;
			// 
			// qvaltxtRockInstallVesselCableLaying
			// 
			this.qvaltxtRockInstallVesselCableLaying.Caption = "";
			this.qvaltxtRockInstallVesselCableLaying.Location = new System.Drawing.Point(478, 48);
			this.qvaltxtRockInstallVesselCableLaying.Margin1 = 25;
			this.qvaltxtRockInstallVesselCableLaying.Margin2 = 75;
			this.qvaltxtRockInstallVesselCableLaying.Name = "qvaltxtRockInstallVesselCableLaying";
			this.qvaltxtRockInstallVesselCableLaying.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 1);
			this.qvaltxtRockInstallVesselCableLaying.Size = new System.Drawing.Size(75, 25);
			this.qvaltxtRockInstallVesselCableLaying.TabIndex = 44;
			this.qvaltxtRockInstallVesselCableLaying.TabStop = false;
			// 
			// qvaltxtRockInstallVesselTotal
			// 
			this.qvaltxtRockInstallVesselTotal.Caption = "";
			this.qvaltxtRockInstallVesselTotal.Location = new System.Drawing.Point(476, 300);
			this.qvaltxtRockInstallVesselTotal.Margin1 = 25;
			this.qvaltxtRockInstallVesselTotal.Margin2 = 75;
			this.qvaltxtRockInstallVesselTotal.Name = "qvaltxtRockInstallVesselTotal";
			this.qvaltxtRockInstallVesselTotal.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 1);
			this.qvaltxtRockInstallVesselTotal.ReadOnly = true;
			this.qvaltxtRockInstallVesselTotal.Size = new System.Drawing.Size(75, 25);
			this.qvaltxtRockInstallVesselTotal.TabIndex = 52;
			this.qvaltxtRockInstallVesselTotal.TabStop = false;
			// 
			// qvaltxtSurveyVesselShoreApproach
			// 
			this.qvaltxtSurveyVesselShoreApproach.Caption = "";
			this.qvaltxtSurveyVesselShoreApproach.Location = new System.Drawing.Point(396, 148);
			this.qvaltxtSurveyVesselShoreApproach.Margin1 = 25;
			this.qvaltxtSurveyVesselShoreApproach.Margin2 = 75;
			this.qvaltxtSurveyVesselShoreApproach.Name = "qvaltxtSurveyVesselShoreApproach";
			this.qvaltxtSurveyVesselShoreApproach.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 1);
			this.qvaltxtSurveyVesselShoreApproach.Size = new System.Drawing.Size(75, 25);
			this.qvaltxtSurveyVesselShoreApproach.TabIndex = 39;
			this.qvaltxtSurveyVesselShoreApproach.TabStop = false;
			// 
			// qvaltxtBargeShoreApproach
			// 
			this.qvaltxtBargeShoreApproach.Caption = "";
			this.qvaltxtBargeShoreApproach.Location = new System.Drawing.Point(232, 148);
			this.qvaltxtBargeShoreApproach.Margin1 = 25;
			this.qvaltxtBargeShoreApproach.Margin2 = 75;
			this.qvaltxtBargeShoreApproach.Name = "qvaltxtBargeShoreApproach";
			this.qvaltxtBargeShoreApproach.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 1);
			this.qvaltxtBargeShoreApproach.Size = new System.Drawing.Size(75, 25);
			this.qvaltxtBargeShoreApproach.TabIndex = 21;
			this.qvaltxtBargeShoreApproach.TabStop = false;
			// 
			// qvaltxtCableLaySpreadShoreApproach
			// 
			this.qvaltxtCableLaySpreadShoreApproach.Caption = "";
			this.qvaltxtCableLaySpreadShoreApproach.Location = new System.Drawing.Point(150, 148);
			this.qvaltxtCableLaySpreadShoreApproach.Margin1 = 25;
			this.qvaltxtCableLaySpreadShoreApproach.Margin2 = 75;
			this.qvaltxtCableLaySpreadShoreApproach.Name = "qvaltxtCableLaySpreadShoreApproach";
			this.qvaltxtCableLaySpreadShoreApproach.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 1);
			this.qvaltxtCableLaySpreadShoreApproach.Size = new System.Drawing.Size(75, 25);
			this.qvaltxtCableLaySpreadShoreApproach.TabIndex = 12;
			this.qvaltxtCableLaySpreadShoreApproach.TabStop = false;
			// 
			// qvaltxtMediumAhtsShoreApproach
			// 
			this.qvaltxtMediumAhtsShoreApproach.Caption = "";
			this.qvaltxtMediumAhtsShoreApproach.Location = new System.Drawing.Point(314, 148);
			this.qvaltxtMediumAhtsShoreApproach.Margin1 = 25;
			this.qvaltxtMediumAhtsShoreApproach.Margin2 = 75;
			this.qvaltxtMediumAhtsShoreApproach.Name = "qvaltxtMediumAhtsShoreApproach";
			this.qvaltxtMediumAhtsShoreApproach.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 1);
			this.qvaltxtMediumAhtsShoreApproach.Size = new System.Drawing.Size(75, 25);
			this.qvaltxtMediumAhtsShoreApproach.TabIndex = 30;
			this.qvaltxtMediumAhtsShoreApproach.TabStop = false;
			// 
			// qvaltxtRockInstallVesselShoreApproach
			// 
			this.qvaltxtRockInstallVesselShoreApproach.Caption = "";
			this.qvaltxtRockInstallVesselShoreApproach.Location = new System.Drawing.Point(478, 148);
			this.qvaltxtRockInstallVesselShoreApproach.Margin1 = 25;
			this.qvaltxtRockInstallVesselShoreApproach.Margin2 = 75;
			this.qvaltxtRockInstallVesselShoreApproach.Name = "qvaltxtRockInstallVesselShoreApproach";
			this.qvaltxtRockInstallVesselShoreApproach.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 1);
			this.qvaltxtRockInstallVesselShoreApproach.Size = new System.Drawing.Size(75, 25);
			this.qvaltxtRockInstallVesselShoreApproach.TabIndex = 48;
			this.qvaltxtRockInstallVesselShoreApproach.TabStop = false;
			// 
			// grpTransitLoadoutAndWeatherDowntime
			// 
			this.grpTransitLoadoutAndWeatherDowntime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
			this.grpTransitLoadoutAndWeatherDowntime.Controls.Add(this.lblPercentage);
			this.grpTransitLoadoutAndWeatherDowntime.Controls.Add(this.qvaltxtDistanceToOperationsBase);
			this.grpTransitLoadoutAndWeatherDowntime.Controls.Add(this.qvaltxtWeatherDowntime);
			this.grpTransitLoadoutAndWeatherDowntime.Location = new System.Drawing.Point(8, 4);
			this.grpTransitLoadoutAndWeatherDowntime.Name = "grpTransitLoadoutAndWeatherDowntime";
			this.grpTransitLoadoutAndWeatherDowntime.Size = new System.Drawing.Size(580, 55);
			this.grpTransitLoadoutAndWeatherDowntime.TabIndex = 0;
			this.grpTransitLoadoutAndWeatherDowntime.TabStop = false;
			// 
			// lblPercentage
			// 
			this.lblPercentage.Location = new System.Drawing.Point(526, 23);
			this.lblPercentage.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.lblPercentage.Name = "lblPercentage";
			this.lblPercentage.Size = new System.Drawing.Size(20, 18);
			this.lblPercentage.TabIndex = 31;
			this.lblPercentage.Text = "%";
			// 
			// qvaltxtDistanceToOperationsBase
			// 
			this.qvaltxtDistanceToOperationsBase.Caption = "Distance to operations base";
			this.qvaltxtDistanceToOperationsBase.Location = new System.Drawing.Point(16, 19);
			this.qvaltxtDistanceToOperationsBase.Margin2 = 200;
			this.qvaltxtDistanceToOperationsBase.Name = "qvaltxtDistanceToOperationsBase";
			this.qvaltxtDistanceToOperationsBase.Size = new System.Drawing.Size(228, 25);
			this.qvaltxtDistanceToOperationsBase.TabIndex = 30;
			this.qvaltxtDistanceToOperationsBase.TabStop = false;
			// 
			// qvaltxtWeatherDowntime
			// 
			this.qvaltxtWeatherDowntime.Caption = "Weather downtime";
			this.qvaltxtWeatherDowntime.Location = new System.Drawing.Point(348, 19);
			this.qvaltxtWeatherDowntime.Margin1 = 125;
			this.qvaltxtWeatherDowntime.Margin2 = 175;
			this.qvaltxtWeatherDowntime.Name = "qvaltxtWeatherDowntime";
			this.qvaltxtWeatherDowntime.Size = new System.Drawing.Size(228, 25);
			this.qvaltxtWeatherDowntime.TabIndex = 30;
			this.qvaltxtWeatherDowntime.TabStop = false;
			// 
			// lblSurveyVessel
			// 
			this.lblSurveyVessel.Location = new System.Drawing.Point(428, 14);
			this.lblSurveyVessel.Name = "lblSurveyVessel";
			this.lblSurveyVessel.Size = new System.Drawing.Size(40, 31);
			this.lblSurveyVessel.TabIndex = 31;
			this.lblSurveyVessel.Text = "Survey vessel";
			this.lblSurveyVessel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblRockInstallVessel
			// 
			this.lblRockInstallVessel.Location = new System.Drawing.Point(498, 14);
			this.lblRockInstallVessel.Name = "lblRockInstallVessel";
			this.lblRockInstallVessel.Size = new System.Drawing.Size(62, 31);
			this.lblRockInstallVessel.TabIndex = 39;
			this.lblRockInstallVessel.Text = "Rock install vessel";
			this.lblRockInstallVessel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblCableLaySpread
			// 
			this.lblCableLaySpread.Location = new System.Drawing.Point(176, 14);
			this.lblCableLaySpread.Name = "lblCableLaySpread";
			this.lblCableLaySpread.Size = new System.Drawing.Size(51, 31);
			this.lblCableLaySpread.TabIndex = 7;
			this.lblCableLaySpread.Text = "Cable lay vessel";
			this.lblCableLaySpread.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblBarge
			// 
			this.lblBarge.Location = new System.Drawing.Point(256, 14);
			this.lblBarge.Name = "lblBarge";
			this.lblBarge.Size = new System.Drawing.Size(51, 31);
			this.lblBarge.TabIndex = 15;
			this.lblBarge.Text = "Barge";
			this.lblBarge.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblMediumAhts
			// 
			this.lblMediumAhts.Location = new System.Drawing.Point(342, 14);
			this.lblMediumAhts.Name = "lblMediumAhts";
			this.lblMediumAhts.Size = new System.Drawing.Size(51, 31);
			this.lblMediumAhts.TabIndex = 23;
			this.lblMediumAhts.Text = "Medium AHTS ";
			this.lblMediumAhts.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// qvaltxtBargeCableLaying
			// 
			this.qvaltxtBargeCableLaying.Caption = "";
			this.qvaltxtBargeCableLaying.Location = new System.Drawing.Point(232, 48);
			this.qvaltxtBargeCableLaying.Margin1 = 25;
			this.qvaltxtBargeCableLaying.Margin2 = 75;
			this.qvaltxtBargeCableLaying.Name = "qvaltxtBargeCableLaying";
			this.qvaltxtBargeCableLaying.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 1);
			this.qvaltxtBargeCableLaying.Size = new System.Drawing.Size(75, 25);
			this.qvaltxtBargeCableLaying.TabIndex = 17;
			this.qvaltxtBargeCableLaying.TabStop = false;
			// 
			// qvaltxtBargeTestComm
			// 
			this.qvaltxtBargeTestComm.Caption = "";
			this.qvaltxtBargeTestComm.Location = new System.Drawing.Point(232, 73);
			this.qvaltxtBargeTestComm.Margin1 = 25;
			this.qvaltxtBargeTestComm.Margin2 = 75;
			this.qvaltxtBargeTestComm.Name = "qvaltxtBargeTestComm";
			this.qvaltxtBargeTestComm.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 1);
			this.qvaltxtBargeTestComm.Size = new System.Drawing.Size(75, 25);
			this.qvaltxtBargeTestComm.TabIndex = 18;
			this.qvaltxtBargeTestComm.TabStop = false;
			// 
			// qvaltxtMediumAhtsCableLaying
			// 
			this.qvaltxtMediumAhtsCableLaying.Caption = "";
			this.qvaltxtMediumAhtsCableLaying.Location = new System.Drawing.Point(314, 48);
			this.qvaltxtMediumAhtsCableLaying.Margin1 = 25;
			this.qvaltxtMediumAhtsCableLaying.Margin2 = 75;
			this.qvaltxtMediumAhtsCableLaying.Name = "qvaltxtMediumAhtsCableLaying";
			this.qvaltxtMediumAhtsCableLaying.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 1);
			this.qvaltxtMediumAhtsCableLaying.Size = new System.Drawing.Size(75, 25);
			this.qvaltxtMediumAhtsCableLaying.TabIndex = 26;
			this.qvaltxtMediumAhtsCableLaying.TabStop = false;
			// 
			// qvaltxtMediumAhtsTestComm
			// 
			this.qvaltxtMediumAhtsTestComm.Caption = "";
			this.qvaltxtMediumAhtsTestComm.Location = new System.Drawing.Point(314, 73);
			this.qvaltxtMediumAhtsTestComm.Margin1 = 25;
			this.qvaltxtMediumAhtsTestComm.Margin2 = 75;
			this.qvaltxtMediumAhtsTestComm.Name = "qvaltxtMediumAhtsTestComm";
			this.qvaltxtMediumAhtsTestComm.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 1);
			this.qvaltxtMediumAhtsTestComm.Size = new System.Drawing.Size(75, 25);
			this.qvaltxtMediumAhtsTestComm.TabIndex = 27;
			this.qvaltxtMediumAhtsTestComm.TabStop = false;
			// 
			// qvaltxtBargeSurveying
			// 
			this.qvaltxtBargeSurveying.Caption = "";
			this.qvaltxtBargeSurveying.Location = new System.Drawing.Point(232, 98);
			this.qvaltxtBargeSurveying.Margin1 = 25;
			this.qvaltxtBargeSurveying.Margin2 = 75;
			this.qvaltxtBargeSurveying.Name = "qvaltxtBargeSurveying";
			this.qvaltxtBargeSurveying.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 1);
			this.qvaltxtBargeSurveying.Size = new System.Drawing.Size(75, 25);
			this.qvaltxtBargeSurveying.TabIndex = 19;
			this.qvaltxtBargeSurveying.TabStop = false;
			// 
			// qvaltxtBargeRockInstallation
			// 
			this.qvaltxtBargeRockInstallation.Caption = "";
			this.qvaltxtBargeRockInstallation.Location = new System.Drawing.Point(232, 123);
			this.qvaltxtBargeRockInstallation.Margin1 = 25;
			this.qvaltxtBargeRockInstallation.Margin2 = 75;
			this.qvaltxtBargeRockInstallation.Name = "qvaltxtBargeRockInstallation";
			this.qvaltxtBargeRockInstallation.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 1);
			this.qvaltxtBargeRockInstallation.Size = new System.Drawing.Size(75, 25);
			this.qvaltxtBargeRockInstallation.TabIndex = 20;
			this.qvaltxtBargeRockInstallation.TabStop = false;
			// 
			// qvaltxtBargeMobDemob
			// 
			this.qvaltxtBargeMobDemob.Caption = "";
			this.qvaltxtBargeMobDemob.Location = new System.Drawing.Point(232, 249);
			this.qvaltxtBargeMobDemob.Margin1 = 25;
			this.qvaltxtBargeMobDemob.Margin2 = 75;
			this.qvaltxtBargeMobDemob.Name = "qvaltxtBargeMobDemob";
			this.qvaltxtBargeMobDemob.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 1);
			this.qvaltxtBargeMobDemob.Size = new System.Drawing.Size(75, 25);
			this.qvaltxtBargeMobDemob.TabIndex = 24;
			this.qvaltxtBargeMobDemob.TabStop = false;
			// 
			// qvaltxtBargeTotal
			// 
			this.qvaltxtBargeTotal.Caption = "";
			this.qvaltxtBargeTotal.Location = new System.Drawing.Point(232, 300);
			this.qvaltxtBargeTotal.Margin1 = 25;
			this.qvaltxtBargeTotal.Margin2 = 75;
			this.qvaltxtBargeTotal.Name = "qvaltxtBargeTotal";
			this.qvaltxtBargeTotal.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 1);
			this.qvaltxtBargeTotal.ReadOnly = true;
			this.qvaltxtBargeTotal.Size = new System.Drawing.Size(75, 25);
			this.qvaltxtBargeTotal.TabIndex = 25;
			this.qvaltxtBargeTotal.TabStop = false;
			// 
			// qvaltxtMediumAhtsSurveying
			// 
			this.qvaltxtMediumAhtsSurveying.Caption = "";
			this.qvaltxtMediumAhtsSurveying.Location = new System.Drawing.Point(314, 98);
			this.qvaltxtMediumAhtsSurveying.Margin1 = 25;
			this.qvaltxtMediumAhtsSurveying.Margin2 = 75;
			this.qvaltxtMediumAhtsSurveying.Name = "qvaltxtMediumAhtsSurveying";
			this.qvaltxtMediumAhtsSurveying.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 1);
			this.qvaltxtMediumAhtsSurveying.Size = new System.Drawing.Size(75, 25);
			this.qvaltxtMediumAhtsSurveying.TabIndex = 28;
			this.qvaltxtMediumAhtsSurveying.TabStop = false;
			// 
			// qvaltxtMediumAhtsRockInstallation
			// 
			this.qvaltxtMediumAhtsRockInstallation.Caption = "";
			this.qvaltxtMediumAhtsRockInstallation.Location = new System.Drawing.Point(314, 123);
			this.qvaltxtMediumAhtsRockInstallation.Margin1 = 25;
			this.qvaltxtMediumAhtsRockInstallation.Margin2 = 75;
			this.qvaltxtMediumAhtsRockInstallation.Name = "qvaltxtMediumAhtsRockInstallation";
			this.qvaltxtMediumAhtsRockInstallation.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 1);
			this.qvaltxtMediumAhtsRockInstallation.Size = new System.Drawing.Size(75, 25);
			this.qvaltxtMediumAhtsRockInstallation.TabIndex = 29;
			this.qvaltxtMediumAhtsRockInstallation.TabStop = false;
			// 
			// qvaltxtMediumAhtsMobDemob
			// 
			this.qvaltxtMediumAhtsMobDemob.Caption = "";
			this.qvaltxtMediumAhtsMobDemob.Location = new System.Drawing.Point(314, 249);
			this.qvaltxtMediumAhtsMobDemob.Margin1 = 25;
			this.qvaltxtMediumAhtsMobDemob.Margin2 = 75;
			this.qvaltxtMediumAhtsMobDemob.Name = "qvaltxtMediumAhtsMobDemob";
			this.qvaltxtMediumAhtsMobDemob.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 1);
			this.qvaltxtMediumAhtsMobDemob.Size = new System.Drawing.Size(75, 25);
			this.qvaltxtMediumAhtsMobDemob.TabIndex = 33;
			this.qvaltxtMediumAhtsMobDemob.TabStop = false;
			// 
			// qvaltxtMediumAhtsTotal
			// 
			this.qvaltxtMediumAhtsTotal.Caption = "";
			this.qvaltxtMediumAhtsTotal.Location = new System.Drawing.Point(314, 300);
			this.qvaltxtMediumAhtsTotal.Margin1 = 25;
			this.qvaltxtMediumAhtsTotal.Margin2 = 75;
			this.qvaltxtMediumAhtsTotal.Name = "qvaltxtMediumAhtsTotal";
			this.qvaltxtMediumAhtsTotal.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 1);
			this.qvaltxtMediumAhtsTotal.ReadOnly = true;
			this.qvaltxtMediumAhtsTotal.Size = new System.Drawing.Size(75, 25);
			this.qvaltxtMediumAhtsTotal.TabIndex = 34;
			this.qvaltxtMediumAhtsTotal.TabStop = false;
			// 
			// grpMain
			// 
			this.grpMain.Controls.Add(this.qvaltxtRockInstallVesselWeatherDowntime);
			this.grpMain.Controls.Add(this.qvaltxtSurveyVesselWeatherDowntime);
			this.grpMain.Controls.Add(this.qvaltxtMediumAhtsWeatherDowntime);
			this.grpMain.Controls.Add(this.qvaltxtBargeWeatherDowntime);
			this.grpMain.Controls.Add(this.qvaltxtCableLaySpreadWeatherDowntime);
			this.grpMain.Controls.Add(this.qvaltxtRockInstallVesselTransitLoadout);
			this.grpMain.Controls.Add(this.qvaltxtSurveyVesselTransitLoadout);
			this.grpMain.Controls.Add(this.qvaltxtMediumAhtsTransitLoadout);
			this.grpMain.Controls.Add(this.qvaltxtBargeTransitLoadout);
			this.grpMain.Controls.Add(this.qvaltxtCableLaySpreadTransitLoadout);
			this.grpMain.Controls.Add(this.lblWeatherDowntimeActivity);
			this.grpMain.Controls.Add(this.lblTransitLoadoutActivity);
			this.grpMain.Controls.Add(this.qvaltxtMediumAhtsTotal);
			this.grpMain.Controls.Add(this.qvaltxtMediumAhtsMobDemob);
			this.grpMain.Controls.Add(this.qvaltxtMediumAhtsRockInstallation);
			this.grpMain.Controls.Add(this.qvaltxtMediumAhtsSurveying);
			this.grpMain.Controls.Add(this.qvaltxtBargeTotal);
			this.grpMain.Controls.Add(this.qvaltxtBargeMobDemob);
			this.grpMain.Controls.Add(this.qvaltxtBargeRockInstallation);
			this.grpMain.Controls.Add(this.qvaltxtBargeSurveying);
			this.grpMain.Controls.Add(this.qvaltxtMediumAhtsTestComm);
			this.grpMain.Controls.Add(this.qvaltxtMediumAhtsCableLaying);
			this.grpMain.Controls.Add(this.qvaltxtBargeTestComm);
			this.grpMain.Controls.Add(this.qvaltxtBargeCableLaying);
			this.grpMain.Controls.Add(this.lblMediumAhts);
			this.grpMain.Controls.Add(this.lblBarge);
			this.grpMain.Controls.Add(this.lblCableLaySpread);
			this.grpMain.Controls.Add(this.lblSurveyVessel);
			this.grpMain.Controls.Add(this.lblRockInstallVessel);
			this.grpMain.Controls.Add(this.lblTotal);
			this.grpMain.Controls.Add(this.qvaltxtCableLaySpreadTestComm);
			this.grpMain.Controls.Add(this.lblRockInstallation);
			this.grpMain.Controls.Add(this.lblTestComm);
			this.grpMain.Controls.Add(this.lblSurveying);
			this.grpMain.Controls.Add(this.lblCableLaying);
			this.grpMain.Controls.Add(this.lblMobDemob);
			this.grpMain.Controls.Add(this.lblShoreApproach);
			this.grpMain.Controls.Add(this.qvaltxtCableLaySpreadMobDemob);
			this.grpMain.Controls.Add(this.qvaltxtCableLaySpreadRockInstallation);
			this.grpMain.Controls.Add(this.qvaltxtCableLaySpreadSurveying);
			this.grpMain.Controls.Add(this.qvaltxtCableLaySpreadCableLaying);
			this.grpMain.Controls.Add(this.qvaltxtCableLaySpreadTotal);
			this.grpMain.Controls.Add(this.qvaltxtSurveyVesselMobDemob);
			this.grpMain.Controls.Add(this.qvaltxtSurveyVesselRockInstallation);
			this.grpMain.Controls.Add(this.qvaltxtSurveyVesselTotal);
			this.grpMain.Controls.Add(this.qvaltxtSurveyVesselSurveying);
			this.grpMain.Controls.Add(this.qvaltxtSurveyVesselCableLaying);
			this.grpMain.Controls.Add(this.qvaltxtSurveyVesselTestComm);
			this.grpMain.Controls.Add(this.qvaltxtRockInstallVesselCableLaying);
			this.grpMain.Controls.Add(this.qvaltxtRockInstallVesselTestComm);
			this.grpMain.Controls.Add(this.qvaltxtRockInstallVesselSurveying);
			this.grpMain.Controls.Add(this.qvaltxtRockInstallVesselRockInstallation);
			this.grpMain.Controls.Add(this.qvaltxtRockInstallVesselMobDemob);
			this.grpMain.Controls.Add(this.qvaltxtRockInstallVesselTotal);
			this.grpMain.Controls.Add(this.qvaltxtCableLaySpreadShoreApproach);
			this.grpMain.Controls.Add(this.qvaltxtBargeShoreApproach);
			this.grpMain.Controls.Add(this.qvaltxtSurveyVesselShoreApproach);
			this.grpMain.Controls.Add(this.qvaltxtMediumAhtsShoreApproach);
			this.grpMain.Controls.Add(this.qvaltxtRockInstallVesselShoreApproach);
			this.grpMain.Location = new System.Drawing.Point(8, 66);
			this.grpMain.Margin = new System.Windows.Forms.Padding(4);
			this.grpMain.Name = "grpMain";
			this.grpMain.Padding = new System.Windows.Forms.Padding(2);
			this.grpMain.Size = new System.Drawing.Size(580, 332);
			this.grpMain.TabIndex = 0;
			this.grpMain.TabStop = false;
			// 
			// qvaltxtRockInstallVesselWeatherDowntime
			// 
			this.qvaltxtRockInstallVesselWeatherDowntime.Caption = "";
			this.qvaltxtRockInstallVesselWeatherDowntime.Location = new System.Drawing.Point(478, 224);
			this.qvaltxtRockInstallVesselWeatherDowntime.Margin1 = 25;
			this.qvaltxtRockInstallVesselWeatherDowntime.Margin2 = 75;
			this.qvaltxtRockInstallVesselWeatherDowntime.Name = "qvaltxtRockInstallVesselWeatherDowntime";
			this.qvaltxtRockInstallVesselWeatherDowntime.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 1);
			this.qvaltxtRockInstallVesselWeatherDowntime.Size = new System.Drawing.Size(75, 25);
			this.qvaltxtRockInstallVesselWeatherDowntime.TabIndex = 50;
			this.qvaltxtRockInstallVesselWeatherDowntime.TabStop = false;
			// 
			// qvaltxtSurveyVesselWeatherDowntime
			// 
			this.qvaltxtSurveyVesselWeatherDowntime.Caption = "";
			this.qvaltxtSurveyVesselWeatherDowntime.Location = new System.Drawing.Point(396, 224);
			this.qvaltxtSurveyVesselWeatherDowntime.Margin1 = 25;
			this.qvaltxtSurveyVesselWeatherDowntime.Margin2 = 75;
			this.qvaltxtSurveyVesselWeatherDowntime.Name = "qvaltxtSurveyVesselWeatherDowntime";
			this.qvaltxtSurveyVesselWeatherDowntime.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 1);
			this.qvaltxtSurveyVesselWeatherDowntime.Size = new System.Drawing.Size(75, 25);
			this.qvaltxtSurveyVesselWeatherDowntime.TabIndex = 41;
			this.qvaltxtSurveyVesselWeatherDowntime.TabStop = false;
			// 
			// qvaltxtMediumAhtsWeatherDowntime
			// 
			this.qvaltxtMediumAhtsWeatherDowntime.Caption = "";
			this.qvaltxtMediumAhtsWeatherDowntime.Location = new System.Drawing.Point(314, 224);
			this.qvaltxtMediumAhtsWeatherDowntime.Margin1 = 25;
			this.qvaltxtMediumAhtsWeatherDowntime.Margin2 = 75;
			this.qvaltxtMediumAhtsWeatherDowntime.Name = "qvaltxtMediumAhtsWeatherDowntime";
			this.qvaltxtMediumAhtsWeatherDowntime.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 1);
			this.qvaltxtMediumAhtsWeatherDowntime.Size = new System.Drawing.Size(75, 25);
			this.qvaltxtMediumAhtsWeatherDowntime.TabIndex = 32;
			this.qvaltxtMediumAhtsWeatherDowntime.TabStop = false;
			// 
			// qvaltxtBargeWeatherDowntime
			// 
			this.qvaltxtBargeWeatherDowntime.Caption = "";
			this.qvaltxtBargeWeatherDowntime.Location = new System.Drawing.Point(232, 224);
			this.qvaltxtBargeWeatherDowntime.Margin1 = 25;
			this.qvaltxtBargeWeatherDowntime.Margin2 = 75;
			this.qvaltxtBargeWeatherDowntime.Name = "qvaltxtBargeWeatherDowntime";
			this.qvaltxtBargeWeatherDowntime.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 1);
			this.qvaltxtBargeWeatherDowntime.Size = new System.Drawing.Size(75, 25);
			this.qvaltxtBargeWeatherDowntime.TabIndex = 23;
			this.qvaltxtBargeWeatherDowntime.TabStop = false;
			// 
			// qvaltxtCableLaySpreadWeatherDowntime
			// 
			this.qvaltxtCableLaySpreadWeatherDowntime.Caption = "";
			this.qvaltxtCableLaySpreadWeatherDowntime.Location = new System.Drawing.Point(150, 224);
			this.qvaltxtCableLaySpreadWeatherDowntime.Margin1 = 25;
			this.qvaltxtCableLaySpreadWeatherDowntime.Margin2 = 75;
			this.qvaltxtCableLaySpreadWeatherDowntime.Name = "qvaltxtCableLaySpreadWeatherDowntime";
			this.qvaltxtCableLaySpreadWeatherDowntime.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 1);
			this.qvaltxtCableLaySpreadWeatherDowntime.Size = new System.Drawing.Size(75, 25);
			this.qvaltxtCableLaySpreadWeatherDowntime.TabIndex = 14;
			this.qvaltxtCableLaySpreadWeatherDowntime.TabStop = false;
			// 
			// qvaltxtRockInstallVesselTransitLoadout
			// 
			this.qvaltxtRockInstallVesselTransitLoadout.Caption = "";
			this.qvaltxtRockInstallVesselTransitLoadout.Location = new System.Drawing.Point(478, 199);
			this.qvaltxtRockInstallVesselTransitLoadout.Margin1 = 25;
			this.qvaltxtRockInstallVesselTransitLoadout.Margin2 = 75;
			this.qvaltxtRockInstallVesselTransitLoadout.Name = "qvaltxtRockInstallVesselTransitLoadout";
			this.qvaltxtRockInstallVesselTransitLoadout.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 1);
			this.qvaltxtRockInstallVesselTransitLoadout.Size = new System.Drawing.Size(75, 25);
			this.qvaltxtRockInstallVesselTransitLoadout.TabIndex = 49;
			this.qvaltxtRockInstallVesselTransitLoadout.TabStop = false;
			// 
			// qvaltxtSurveyVesselTransitLoadout
			// 
			this.qvaltxtSurveyVesselTransitLoadout.Caption = "";
			this.qvaltxtSurveyVesselTransitLoadout.Location = new System.Drawing.Point(396, 199);
			this.qvaltxtSurveyVesselTransitLoadout.Margin1 = 25;
			this.qvaltxtSurveyVesselTransitLoadout.Margin2 = 75;
			this.qvaltxtSurveyVesselTransitLoadout.Name = "qvaltxtSurveyVesselTransitLoadout";
			this.qvaltxtSurveyVesselTransitLoadout.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 1);
			this.qvaltxtSurveyVesselTransitLoadout.Size = new System.Drawing.Size(75, 25);
			this.qvaltxtSurveyVesselTransitLoadout.TabIndex = 40;
			this.qvaltxtSurveyVesselTransitLoadout.TabStop = false;
			// 
			// qvaltxtMediumAhtsTransitLoadout
			// 
			this.qvaltxtMediumAhtsTransitLoadout.Caption = "";
			this.qvaltxtMediumAhtsTransitLoadout.Location = new System.Drawing.Point(314, 199);
			this.qvaltxtMediumAhtsTransitLoadout.Margin1 = 25;
			this.qvaltxtMediumAhtsTransitLoadout.Margin2 = 75;
			this.qvaltxtMediumAhtsTransitLoadout.Name = "qvaltxtMediumAhtsTransitLoadout";
			this.qvaltxtMediumAhtsTransitLoadout.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 1);
			this.qvaltxtMediumAhtsTransitLoadout.Size = new System.Drawing.Size(75, 25);
			this.qvaltxtMediumAhtsTransitLoadout.TabIndex = 31;
			this.qvaltxtMediumAhtsTransitLoadout.TabStop = false;
			// 
			// qvaltxtBargeTransitLoadout
			// 
			this.qvaltxtBargeTransitLoadout.Caption = "";
			this.qvaltxtBargeTransitLoadout.Location = new System.Drawing.Point(232, 199);
			this.qvaltxtBargeTransitLoadout.Margin1 = 25;
			this.qvaltxtBargeTransitLoadout.Margin2 = 75;
			this.qvaltxtBargeTransitLoadout.Name = "qvaltxtBargeTransitLoadout";
			this.qvaltxtBargeTransitLoadout.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 1);
			this.qvaltxtBargeTransitLoadout.Size = new System.Drawing.Size(75, 25);
			this.qvaltxtBargeTransitLoadout.TabIndex = 22;
			this.qvaltxtBargeTransitLoadout.TabStop = false;
			// 
			// qvaltxtCableLaySpreadTransitLoadout
			// 
			this.qvaltxtCableLaySpreadTransitLoadout.Caption = "";
			this.qvaltxtCableLaySpreadTransitLoadout.Location = new System.Drawing.Point(150, 199);
			this.qvaltxtCableLaySpreadTransitLoadout.Margin1 = 25;
			this.qvaltxtCableLaySpreadTransitLoadout.Margin2 = 75;
			this.qvaltxtCableLaySpreadTransitLoadout.Name = "qvaltxtCableLaySpreadTransitLoadout";
			this.qvaltxtCableLaySpreadTransitLoadout.Precision = new RalnoTo.Questor.Presentation.QValueControls.Precision(RalnoTo.Questor.Core.QPrecisionType.DecimalPlaces, 1);
			this.qvaltxtCableLaySpreadTransitLoadout.Size = new System.Drawing.Size(75, 25);
			this.qvaltxtCableLaySpreadTransitLoadout.TabIndex = 13;
			this.qvaltxtCableLaySpreadTransitLoadout.TabStop = false;
			// 
			// lblWeatherDowntimeActivity
			// 
			this.lblWeatherDowntimeActivity.Location = new System.Drawing.Point(8, 226);
			this.lblWeatherDowntimeActivity.Name = "lblWeatherDowntimeActivity";
			this.lblWeatherDowntimeActivity.Size = new System.Drawing.Size(147, 13);
			this.lblWeatherDowntimeActivity.TabIndex = 48;
			this.lblWeatherDowntimeActivity.Text = "Weather downtime";
			// 
			// lblTransitLoadoutActivity
			// 
			this.lblTransitLoadoutActivity.Location = new System.Drawing.Point(8, 201);
			this.lblTransitLoadoutActivity.Name = "lblTransitLoadoutActivity";
			this.lblTransitLoadoutActivity.Size = new System.Drawing.Size(147, 13);
			this.lblTransitLoadoutActivity.TabIndex = 47;
			this.lblTransitLoadoutActivity.Text = "Transit loadout";
			// 
			// frmPowerCableOffshoreInstallation
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(598, 439);
			this.Margin = new System.Windows.Forms.Padding(7);
			this.Name = "frmPowerCableOffshoreInstallation";
			this.Text = "Power cable installation days";
			this.qvalcntMain.ResumeLayout(false);
			this.pnlButtons.ResumeLayout(false);
			this.grpTransitLoadoutAndWeatherDowntime.ResumeLayout(false);
			this.grpMain.ResumeLayout(false);
			this.grpMain.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
