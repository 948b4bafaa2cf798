/*
 * Draws and binds a production-facilities gas processing schematic on top of frmGasProcessing,
 * adding sulphur removal, deethaniser and liquid product export streams. Each constructor creates
 * the designer controls, stores the GasProcessing model, binds property values in SetupControls,
 * then runs SetAllControls to decide which lines, labels and stream buttons are shown.
 * SetAllControls reads flags from the model's properties and applies a fixed sequence of
 * visibility blocks in which later blocks override earlier ones. The recalculate, unlock,
 * product-spec, process-selection and stream-button overrides each call SetAllControls after their
 * base or display work, so the drawing follows the model. ProcessSelected carries a flag that
 * stops ValueChanged events raised during its own work from re-entering it.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Specialized;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Presentation.QValueControls;

namespace RalnoTo.Questor.Presentation
{
	/// <summary>
	/// Summary description for frmProductionFacilitiesGasProcessing.
	/// </summary>
	[System.Diagnostics.CodeAnalysis.SuppressMessage( "Microsoft.Maintainability", "CA1506" )]
	[System.Diagnostics.CodeAnalysis.SuppressMessage( "Microsoft.Control", "CA1709", Justification = "Hungarian notation" )]
	internal class frmProductionFacilitiesGasProcessing : frmGasProcessing
	{
		#region Nested Types

			/// <summary>
			/// Selects which optional unit SetControls restyles.
			/// </summary>
			private enum Process
			{
				/// <summary>
				/// Restyles the sulphur checkbox, enables or disables the removal-process and
				/// quantity inputs, and rebinds them to the current remover unit.
				/// </summary>
				SulphurRemover = 1,
				/// <summary>
				/// Restyles only the deethaniser checkbox colours; no inputs are enabled or
				/// rebound.
				/// </summary>
				Deethaniser = 2
			}

		#endregion

		#region Fields

			/// <summary>
			/// Dispose disposes this container only when it is non-null.
			/// </summary>
			[System.Diagnostics.CodeAnalysis.SuppressMessage( "Microsoft.Maintainability", "CA1804" )]
			private System.ComponentModel.Container components = null;
			/// <summary>
			/// Bound to ProcessSulphurRemoval; its ValueChanged is routed through
			/// ProcessSelectionValueChanged.
			/// </summary>
			private QValueGasProcCheckBox qvalchkSulphur;
			private GroupBox grpSulphurProcess;
			/// <summary>
			/// Offers the four SulphurRemovalProcess choices and is bound to the
			/// SulpurRemovalProcess property in SetupControls.
			/// </summary>
			private QValueControls.QValueRadioButton qvalradSulphurProcess;
			/// <summary>
			/// Hosts qvalcntSulphur, which fills it; its visibility follows the same acid gas flag
			/// as every other sulphur control.
			/// </summary>
			private Panel panSulphur;
			private ArrowLine streamSulphurLine;
			private ArrowLine streamSulphurArrow;
			private QButton cmdStream6;
			private QLabel lblSulphur;
			private QLabel lblLPG;
			private QLabel lblHide;
			private ArrowLine streamFuelGasExport;
			private ArrowLine streamLPGExport;
			private QButton cmdStream8;
			/// <summary>
			/// Bound to ProcessDeethaniser; whether it is visible at the end of SetAllControls
			/// decides whether any downstream product stream can stay visible.
			/// </summary>
			private QValueGasProcCheckBox qvalchkDeethaniser;
			private QLabel lblGasoline;
			private ArrowLine streamNGLExport;
			private QLabel lblNGL;
			private ArrowLine streamGasolineExport;
			/// <summary>
			/// Its Text "9" is the stream number that cmdStream_Click passes to DisplayStream, as
			/// with the other cmdStream buttons.
			/// </summary>
			private QButton cmdStream9on;
			private QLabel lblFuelGas;
			private ArrowLine streamStabToLPG;
			private QButton cmdStream11on;
			private ArrowLine stream11;
			private ArrowLine streamStabToFuelGas;
			private ArrowLine stream9;
			private ArrowLine streamGasolineSpike;
			private ArrowLine stream6Line;
			private ArrowLine stream7LineOn;
			private ArrowLine streamCondToStream6arrow;
			private ArrowLine streamCondToStream6;
			private ArrowLine streamCondToStream7;
			private QButton cmdStream12on;
			private ArrowLine streamCondToStream7arrow;
			private ArrowLine streamCondToStream9arrow;
			private ArrowLine streamCondToStream9;
			/// <summary>
			/// Bound to the remover unit's SulphurProductionQuantity, or to null when that unit is
			/// not an IQTechnicalEngine.
			/// </summary>
			private QValueTextBox qvaltxtSulphurProductionFlowrate;
			private QValueControls.QValueGasProcCheckBox qvalchkSulphurPlant;
			/// <summary>
			/// Its ComponentForSynchronisation is set to the remover unit whenever that unit is
			/// IRecalculable, and to null otherwise.
			/// </summary>
			private QValueControls.QValueContainer qvalcntSulphur;
			/// <summary>
			/// Readonly and set in both constructors; every method here reads it rather than taking
			/// the model as a parameter.
			/// </summary>
			private readonly GasProcessing _gasProcessing;
		
		#endregion

		#region Public Methods & Destructor
	
			/// <summary>
			/// Clean up any resources being used.
			/// </summary>
			protected override void Dispose( bool disposing )
			{
				// The components container is released only on the explicit disposing path, never
				// from a finalizer.
				if ( disposing && ( null != components ) )
				{
					components.Dispose();
				}

				// Always runs, so the base form disposes the controls it owns whichever path was
				// taken.
				base.Dispose( disposing );
			}

			#region Windows Form Designer generated code
			/// <summary>
			/// Required method for Designer support - do not modify
			/// the contents of this method with the code editor.
			/// </summary>
			private void InitializeComponent()
			{
				this.panSulphur = new System.Windows.Forms.Panel();
                this.qvalcntSulphur = new RalnoTo.Questor.Presentation.QValueControls.QValueContainer();
                this.qvalchkSulphurPlant = new RalnoTo.Questor.Presentation.QValueControls.QValueGasProcCheckBox();
                this.grpSulphurProcess = new System.Windows.Forms.GroupBox();
                this.qvalradSulphurProcess = new RalnoTo.Questor.Presentation.QValueControls.QValueRadioButton();
                this.qvaltxtSulphurProductionFlowrate = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
                this.qvalchkSulphur = new RalnoTo.Questor.Presentation.QValueControls.QValueGasProcCheckBox();
                this.streamSulphurLine = new RalnoTo.Questor.Presentation.ArrowLine();
                this.streamSulphurArrow = new RalnoTo.Questor.Presentation.ArrowLine();
                this.qvalchkDeethaniser = new RalnoTo.Questor.Presentation.QValueControls.QValueGasProcCheckBox();
                this.cmdStream6 = new RalnoTo.Questor.Presentation.QButton();
                this.lblSulphur = new RalnoTo.Questor.Presentation.QLabel();
                this.lblLPG = new RalnoTo.Questor.Presentation.QLabel();
                this.lblHide = new RalnoTo.Questor.Presentation.QLabel();
                this.streamFuelGasExport = new RalnoTo.Questor.Presentation.ArrowLine();
                this.streamLPGExport = new RalnoTo.Questor.Presentation.ArrowLine();
                this.cmdStream8 = new RalnoTo.Questor.Presentation.QButton();
                this.lblNGL = new RalnoTo.Questor.Presentation.QLabel();
                this.streamNGLExport = new RalnoTo.Questor.Presentation.ArrowLine();
                this.lblGasoline = new RalnoTo.Questor.Presentation.QLabel();
                this.streamGasolineExport = new RalnoTo.Questor.Presentation.ArrowLine();
                this.cmdStream9on = new RalnoTo.Questor.Presentation.QButton();
                this.lblFuelGas = new RalnoTo.Questor.Presentation.QLabel();
                this.streamStabToLPG = new RalnoTo.Questor.Presentation.ArrowLine();
                this.cmdStream11on = new RalnoTo.Questor.Presentation.QButton();
                this.stream11 = new RalnoTo.Questor.Presentation.ArrowLine();
                this.streamStabToFuelGas = new RalnoTo.Questor.Presentation.ArrowLine();
                this.stream9 = new RalnoTo.Questor.Presentation.ArrowLine();
                this.streamGasolineSpike = new RalnoTo.Questor.Presentation.ArrowLine();
                this.stream6Line = new RalnoTo.Questor.Presentation.ArrowLine();
                this.stream7LineOn = new RalnoTo.Questor.Presentation.ArrowLine();
                this.streamCondToStream6arrow = new RalnoTo.Questor.Presentation.ArrowLine();
                this.streamCondToStream6 = new RalnoTo.Questor.Presentation.ArrowLine();
                this.streamCondToStream7 = new RalnoTo.Questor.Presentation.ArrowLine();
                this.cmdStream12on = new RalnoTo.Questor.Presentation.QButton();
                this.streamCondToStream7arrow = new RalnoTo.Questor.Presentation.ArrowLine();
                this.streamCondToStream9arrow = new RalnoTo.Questor.Presentation.ArrowLine();
                this.streamCondToStream9 = new RalnoTo.Questor.Presentation.ArrowLine();
                this.qvalcntMain.SuspendLayout();
                this.pnlButtons.SuspendLayout();
                this.panSulphur.SuspendLayout();
                this.qvalcntSulphur.SuspendLayout();
                this.grpSulphurProcess.SuspendLayout();
                this.SuspendLayout();
                // 
                // stream9Line
                // 
                this.stream9Line.Location = new System.Drawing.Point( 732, 336 );
                // 
                // qvalcntMain
                // 
                this.qvalcntMain.Controls.Add( this.streamCondToStream9 );
                this.qvalcntMain.Controls.Add( this.streamCondToStream9arrow );
                this.qvalcntMain.Controls.Add( this.streamCondToStream7 );
                this.qvalcntMain.Controls.Add( this.qvalchkDeethaniser );
                this.qvalcntMain.Controls.Add( this.streamCondToStream6 );
                this.qvalcntMain.Controls.Add( this.cmdStream12on );
                this.qvalcntMain.Controls.Add( this.lblGasoline );
                this.qvalcntMain.Controls.Add( this.streamGasolineSpike );
                this.qvalcntMain.Controls.Add( this.cmdStream9on );
                this.qvalcntMain.Controls.Add( this.cmdStream8 );
                this.qvalcntMain.Controls.Add( this.cmdStream11on );
                this.qvalcntMain.Controls.Add( this.lblLPG );
                this.qvalcntMain.Controls.Add( this.lblFuelGas );
                this.qvalcntMain.Controls.Add( this.stream9 );
                this.qvalcntMain.Controls.Add( this.lblNGL );
                this.qvalcntMain.Controls.Add( this.streamStabToFuelGas );
                this.qvalcntMain.Controls.Add( this.stream11 );
                this.qvalcntMain.Controls.Add( this.streamStabToLPG );
                this.qvalcntMain.Controls.Add( this.streamNGLExport );
                this.qvalcntMain.Controls.Add( this.streamLPGExport );
                this.qvalcntMain.Controls.Add( this.streamFuelGasExport );
                this.qvalcntMain.Controls.Add( this.streamGasolineExport );
                this.qvalcntMain.Controls.Add( this.cmdStream6 );
                this.qvalcntMain.Controls.Add( this.lblHide );
                this.qvalcntMain.Controls.Add( this.lblSulphur );
                this.qvalcntMain.Controls.Add( this.streamSulphurArrow );
                this.qvalcntMain.Controls.Add( this.panSulphur );
                this.qvalcntMain.Controls.Add( this.streamSulphurLine );
                this.qvalcntMain.Controls.Add( this.qvalchkSulphur );
                this.qvalcntMain.Controls.Add( this.stream6Line );
                this.qvalcntMain.Controls.Add( this.stream7LineOn );
                this.qvalcntMain.Controls.Add( this.streamCondToStream7arrow );
                this.qvalcntMain.Controls.Add( this.streamCondToStream6arrow );
                this.qvalcntMain.Size = new System.Drawing.Size( 984, 674 );
                this.qvalcntMain.Controls.SetChildIndex( this.streamCondToStream6arrow, 0 );
                this.qvalcntMain.Controls.SetChildIndex( this.streamCondToStream7arrow, 0 );
                this.qvalcntMain.Controls.SetChildIndex( this.stream7LineOn, 0 );
                this.qvalcntMain.Controls.SetChildIndex( this.stream6Line, 0 );
                this.qvalcntMain.Controls.SetChildIndex( this.qvalchkSulphur, 0 );
                this.qvalcntMain.Controls.SetChildIndex( this.streamSulphurLine, 0 );
                this.qvalcntMain.Controls.SetChildIndex( this.panSulphur, 0 );
                this.qvalcntMain.Controls.SetChildIndex( this.streamSulphurArrow, 0 );
                this.qvalcntMain.Controls.SetChildIndex( this.lblSulphur, 0 );
                this.qvalcntMain.Controls.SetChildIndex( this.lblHide, 0 );
                this.qvalcntMain.Controls.SetChildIndex( this.cmdStream6, 0 );
                this.qvalcntMain.Controls.SetChildIndex( this.streamGasolineExport, 0 );
                this.qvalcntMain.Controls.SetChildIndex( this.streamFuelGasExport, 0 );
                this.qvalcntMain.Controls.SetChildIndex( this.streamLPGExport, 0 );
                this.qvalcntMain.Controls.SetChildIndex( this.streamNGLExport, 0 );
                this.qvalcntMain.Controls.SetChildIndex( this.streamStabToLPG, 0 );
                this.qvalcntMain.Controls.SetChildIndex( this.stream11, 0 );
                this.qvalcntMain.Controls.SetChildIndex( this.streamStabToFuelGas, 0 );
                this.qvalcntMain.Controls.SetChildIndex( this.lblNGL, 0 );
                this.qvalcntMain.Controls.SetChildIndex( this.stream9, 0 );
                this.qvalcntMain.Controls.SetChildIndex( this.lblFuelGas, 0 );
                this.qvalcntMain.Controls.SetChildIndex( this.lblLPG, 0 );
                this.qvalcntMain.Controls.SetChildIndex( this.cmdStream11on, 0 );
                this.qvalcntMain.Controls.SetChildIndex( this.cmdStream8, 0 );
                this.qvalcntMain.Controls.SetChildIndex( this.cmdStream9on, 0 );
                this.qvalcntMain.Controls.SetChildIndex( this.streamGasolineSpike, 0 );
                this.qvalcntMain.Controls.SetChildIndex( this.lblGasoline, 0 );
                this.qvalcntMain.Controls.SetChildIndex( this.cmdStream12on, 0 );
                this.qvalcntMain.Controls.SetChildIndex( this.streamCondToStream6, 0 );
                this.qvalcntMain.Controls.SetChildIndex( this.qvalchkDeethaniser, 0 );
                this.qvalcntMain.Controls.SetChildIndex( this.streamCondToStream7, 0 );
                this.qvalcntMain.Controls.SetChildIndex( this.streamCondToStream9arrow, 0 );
                this.qvalcntMain.Controls.SetChildIndex( this.streamCondToStream9, 0 );
                this.qvalcntMain.Controls.SetChildIndex( this.stream9Line, 0 );
                // 
                // pnlButtons
                // 
                this.pnlButtons.Location = new System.Drawing.Point( 0, 674 );
                // 
                // cmdOK
                // 
                this.cmdOK.Location = new System.Drawing.Point( 740, 8 );
                this.cmdOK.TabIndex = 40;
                // 
                // cmdCancel
                // 
                this.cmdCancel.Location = new System.Drawing.Point( 825, 8 );
                this.cmdCancel.TabIndex = 41;
                // 
                // panSulphur
                // 
                this.panSulphur.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                this.panSulphur.Controls.Add( this.qvalcntSulphur );
                this.panSulphur.Location = new System.Drawing.Point( 273, 457 );
                this.panSulphur.Name = "panSulphur";
                this.panSulphur.Size = new System.Drawing.Size( 192, 192 );
                this.panSulphur.TabIndex = 58;
                // 
                // qvalcntSulphur
                // 
                this.qvalcntSulphur.Controls.Add( this.qvalchkSulphurPlant );
                this.qvalcntSulphur.Controls.Add( this.grpSulphurProcess );
                this.qvalcntSulphur.Controls.Add( this.qvaltxtSulphurProductionFlowrate );
                this.qvalcntSulphur.Dock = System.Windows.Forms.DockStyle.Fill;
                this.qvalcntSulphur.Location = new System.Drawing.Point( 0, 0 );
                this.qvalcntSulphur.Name = "qvalcntSulphur";
                this.qvalcntSulphur.Size = new System.Drawing.Size( 190, 190 );
                this.qvalcntSulphur.TabIndex = 97;
                // 
                // qvalchkSulphurPlant
                // 
                this.qvalchkSulphurPlant.Caption = "Sulphur plant";
                this.qvalchkSulphurPlant.Location = new System.Drawing.Point( 7, 165 );
                this.qvalchkSulphurPlant.Name = "qvalchkSulphurPlant";
                this.qvalchkSulphurPlant.Size = new System.Drawing.Size( 142, 23 );
                this.qvalchkSulphurPlant.TabIndex = 2;
                // 
                // grpSulphurProcess
                // 
                this.grpSulphurProcess.Controls.Add( this.qvalradSulphurProcess );
                this.grpSulphurProcess.FlatStyle = System.Windows.Forms.FlatStyle.System;
                this.grpSulphurProcess.Location = new System.Drawing.Point( 4, 4 );
                this.grpSulphurProcess.Name = "grpSulphurProcess";
                this.grpSulphurProcess.Size = new System.Drawing.Size( 180, 123 );
                this.grpSulphurProcess.TabIndex = 0;
                this.grpSulphurProcess.TabStop = false;
                this.grpSulphurProcess.Text = "Process";
                // 
                // qvalradSulphurProcess
                // 
                this.qvalradSulphurProcess.Location = new System.Drawing.Point( 1, 16 );
                this.qvalradSulphurProcess.Name = "qvalradSulphurProcess";
                this.qvalradSulphurProcess.Size = new System.Drawing.Size( 174, 101 );
                this.qvalradSulphurProcess.TabIndex = 0;
                // 
                // qvaltxtSulphurProductionFlowrate
                // 
                this.qvaltxtSulphurProductionFlowrate.Caption = "Sulphur quantity";
                this.qvaltxtSulphurProductionFlowrate.Location = new System.Drawing.Point( 8, 133 );
                this.qvaltxtSulphurProductionFlowrate.Margin1 = 65;
                this.qvaltxtSulphurProductionFlowrate.Margin2 = 125;
                this.qvaltxtSulphurProductionFlowrate.Name = "qvaltxtSulphurProductionFlowrate";
                this.qvaltxtSulphurProductionFlowrate.Size = new System.Drawing.Size( 168, 26 );
                this.qvaltxtSulphurProductionFlowrate.TabIndex = 1;
                // 
                // qvalchkSulphur
                // 
                this.qvalchkSulphur.BackColor = System.Drawing.SystemColors.ActiveCaption;
                this.qvalchkSulphur.Caption = "Sulphur";
                this.qvalchkSulphur.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
                this.qvalchkSulphur.Location = new System.Drawing.Point( 273, 441 );
                this.qvalchkSulphur.Name = "qvalchkSulphur";
                this.qvalchkSulphur.Size = new System.Drawing.Size( 192, 16 );
                this.qvalchkSulphur.TabIndex = 57;
                this.qvalchkSulphur.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler( this.ProcessSelectionValueChanged );
                // 
                // streamSulphurLine
                // 
                this.streamSulphurLine.ArrowVisible = false;
                this.streamSulphurLine.BackColor = System.Drawing.SystemColors.Control;
                this.streamSulphurLine.Direction = RalnoTo.Questor.Presentation.LineDirection.RightAngleTopRight;
                this.streamSulphurLine.DirectionArrow = System.Windows.Forms.ArrowDirection.Right;
                this.streamSulphurLine.LineColor = System.Drawing.Color.Black;
                this.streamSulphurLine.Location = new System.Drawing.Point( 292, 651 );
                this.streamSulphurLine.Name = "streamSulphurLine";
                this.streamSulphurLine.PenWidth = 2;
                this.streamSulphurLine.Size = new System.Drawing.Size( 162, 20 );
                this.streamSulphurLine.TabIndex = 59;
                // 
                // streamSulphurArrow
                // 
                this.streamSulphurArrow.ArrowVisible = true;
                this.streamSulphurArrow.BackColor = System.Drawing.SystemColors.Control;
                this.streamSulphurArrow.Direction = RalnoTo.Questor.Presentation.LineDirection.Horizontal;
                this.streamSulphurArrow.DirectionArrow = System.Windows.Forms.ArrowDirection.Right;
                this.streamSulphurArrow.LineColor = System.Drawing.Color.Black;
                this.streamSulphurArrow.Location = new System.Drawing.Point( 449, 649 );
                this.streamSulphurArrow.Name = "streamSulphurArrow";
                this.streamSulphurArrow.PenWidth = 2;
                this.streamSulphurArrow.Size = new System.Drawing.Size( 44, 24 );
                this.streamSulphurArrow.TabIndex = 60;
                // 
                // qvalchkDeethaniser
                // 
                this.qvalchkDeethaniser.BackColor = System.Drawing.SystemColors.ActiveCaption;
                this.qvalchkDeethaniser.Caption = "Deethaniser";
                this.qvalchkDeethaniser.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
                this.qvalchkDeethaniser.Location = new System.Drawing.Point( 741, 272 );
                this.qvalchkDeethaniser.Name = "qvalchkDeethaniser";
                this.qvalchkDeethaniser.Size = new System.Drawing.Size( 144, 16 );
                this.qvalchkDeethaniser.TabIndex = 61;
                this.qvalchkDeethaniser.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler( this.ProcessSelectionValueChanged );
                // 
                // cmdStream6
                // 
                this.cmdStream6.FlatStyle = System.Windows.Forms.FlatStyle.System;
                this.cmdStream6.Font = new System.Drawing.Font( "Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
                this.cmdStream6.Location = new System.Drawing.Point( 801, 248 );
                this.cmdStream6.Name = "cmdStream6";
                this.cmdStream6.Size = new System.Drawing.Size( 20, 16 );
                this.cmdStream6.TabIndex = 62;
                this.cmdStream6.Text = "6";
                this.cmdStream6.Click += new System.EventHandler( this.cmdStream_Click );
                // 
                // lblSulphur
                // 
                this.lblSulphur.BackColor = System.Drawing.SystemColors.Window;
                this.lblSulphur.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                this.lblSulphur.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
                this.lblSulphur.Location = new System.Drawing.Point( 493, 649 );
                this.lblSulphur.Name = "lblSulphur";
                this.lblSulphur.Size = new System.Drawing.Size( 84, 20 );
                this.lblSulphur.TabIndex = 65;
                this.lblSulphur.Text = "Sulphur";
                this.lblSulphur.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                // 
                // lblLPG
                // 
                this.lblLPG.BackColor = System.Drawing.SystemColors.Window;
                this.lblLPG.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                this.lblLPG.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
                this.lblLPG.Location = new System.Drawing.Point( 913, 320 );
                this.lblLPG.Name = "lblLPG";
                this.lblLPG.Size = new System.Drawing.Size( 60, 20 );
                this.lblLPG.TabIndex = 66;
                this.lblLPG.Text = "LPG";
                this.lblLPG.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                // 
                // lblHide
                // 
                this.lblHide.Location = new System.Drawing.Point( 921, 292 );
                this.lblHide.Name = "lblHide";
                this.lblHide.Size = new System.Drawing.Size( 44, 24 );
                this.lblHide.TabIndex = 67;
                // 
                // streamFuelGasExport
                // 
                this.streamFuelGasExport.ArrowVisible = false;
                this.streamFuelGasExport.BackColor = System.Drawing.SystemColors.Control;
                this.streamFuelGasExport.Direction = RalnoTo.Questor.Presentation.LineDirection.Horizontal;
                this.streamFuelGasExport.DirectionArrow = System.Windows.Forms.ArrowDirection.Right;
                this.streamFuelGasExport.LineColor = System.Drawing.Color.Black;
                this.streamFuelGasExport.Location = new System.Drawing.Point( 881, 268 );
                this.streamFuelGasExport.Name = "streamFuelGasExport";
                this.streamFuelGasExport.PenWidth = 2;
                this.streamFuelGasExport.Size = new System.Drawing.Size( 32, 24 );
                this.streamFuelGasExport.TabIndex = 68;
                // 
                // streamLPGExport
                // 
                this.streamLPGExport.ArrowVisible = true;
                this.streamLPGExport.BackColor = System.Drawing.SystemColors.Control;
                this.streamLPGExport.Direction = RalnoTo.Questor.Presentation.LineDirection.Vertical;
                this.streamLPGExport.DirectionArrow = System.Windows.Forms.ArrowDirection.Down;
                this.streamLPGExport.LineColor = System.Drawing.Color.Black;
                this.streamLPGExport.Location = new System.Drawing.Point( 921, 336 );
                this.streamLPGExport.Name = "streamLPGExport";
                this.streamLPGExport.PenWidth = 2;
                this.streamLPGExport.Size = new System.Drawing.Size( 44, 56 );
                this.streamLPGExport.TabIndex = 69;
                // 
                // cmdStream8
                // 
                this.cmdStream8.FlatStyle = System.Windows.Forms.FlatStyle.System;
                this.cmdStream8.Font = new System.Drawing.Font( "Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
                this.cmdStream8.Location = new System.Drawing.Point( 933, 352 );
                this.cmdStream8.Name = "cmdStream8";
                this.cmdStream8.Size = new System.Drawing.Size( 20, 16 );
                this.cmdStream8.TabIndex = 70;
                this.cmdStream8.Text = "8";
                this.cmdStream8.Click += new System.EventHandler( this.cmdStream_Click );
                // 
                // lblNGL
                // 
                this.lblNGL.BackColor = System.Drawing.SystemColors.Window;
                this.lblNGL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                this.lblNGL.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
                this.lblNGL.Location = new System.Drawing.Point( 913, 292 );
                this.lblNGL.Name = "lblNGL";
                this.lblNGL.Size = new System.Drawing.Size( 60, 20 );
                this.lblNGL.TabIndex = 71;
                this.lblNGL.Text = "NGL";
                this.lblNGL.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                // 
                // streamNGLExport
                // 
                this.streamNGLExport.ArrowVisible = true;
                this.streamNGLExport.BackColor = System.Drawing.SystemColors.Control;
                this.streamNGLExport.Direction = RalnoTo.Questor.Presentation.LineDirection.Horizontal;
                this.streamNGLExport.DirectionArrow = System.Windows.Forms.ArrowDirection.Right;
                this.streamNGLExport.LineColor = System.Drawing.Color.Black;
                this.streamNGLExport.Location = new System.Drawing.Point( 821, 288 );
                this.streamNGLExport.Name = "streamNGLExport";
                this.streamNGLExport.PenWidth = 2;
                this.streamNGLExport.Size = new System.Drawing.Size( 92, 24 );
                this.streamNGLExport.TabIndex = 72;
                // 
                // lblGasoline
                // 
                this.lblGasoline.BackColor = System.Drawing.SystemColors.Window;
                this.lblGasoline.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                this.lblGasoline.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
                this.lblGasoline.Location = new System.Drawing.Point( 769, 365 );
                this.lblGasoline.Name = "lblGasoline";
                this.lblGasoline.Size = new System.Drawing.Size( 84, 28 );
                this.lblGasoline.TabIndex = 74;
                this.lblGasoline.Text = "Gasoline";
                this.lblGasoline.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                // 
                // streamGasolineExport
                // 
                this.streamGasolineExport.ArrowVisible = true;
                this.streamGasolineExport.BackColor = System.Drawing.SystemColors.Control;
                this.streamGasolineExport.Direction = RalnoTo.Questor.Presentation.LineDirection.Horizontal;
                this.streamGasolineExport.DirectionArrow = System.Windows.Forms.ArrowDirection.Right;
                this.streamGasolineExport.LineColor = System.Drawing.Color.Black;
                this.streamGasolineExport.Location = new System.Drawing.Point( 853, 368 );
                this.streamGasolineExport.Name = "streamGasolineExport";
                this.streamGasolineExport.PenWidth = 2;
                this.streamGasolineExport.Size = new System.Drawing.Size( 36, 24 );
                this.streamGasolineExport.TabIndex = 75;
                // 
                // cmdStream9on
                // 
                this.cmdStream9on.FlatStyle = System.Windows.Forms.FlatStyle.System;
                this.cmdStream9on.Font = new System.Drawing.Font( "Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
                this.cmdStream9on.Location = new System.Drawing.Point( 801, 340 );
                this.cmdStream9on.Name = "cmdStream9on";
                this.cmdStream9on.Size = new System.Drawing.Size( 20, 16 );
                this.cmdStream9on.TabIndex = 79;
                this.cmdStream9on.Text = "9";
                this.cmdStream9on.Click += new System.EventHandler( this.cmdStream_Click );
                // 
                // lblFuelGas
                // 
                this.lblFuelGas.BackColor = System.Drawing.SystemColors.Window;
                this.lblFuelGas.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                this.lblFuelGas.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
                this.lblFuelGas.Location = new System.Drawing.Point( 913, 268 );
                this.lblFuelGas.Name = "lblFuelGas";
                this.lblFuelGas.Size = new System.Drawing.Size( 60, 20 );
                this.lblFuelGas.TabIndex = 80;
                this.lblFuelGas.Text = "Fuel gas";
                this.lblFuelGas.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                // 
                // streamStabToLPG
                // 
                this.streamStabToLPG.ArrowVisible = false;
                this.streamStabToLPG.BackColor = System.Drawing.SystemColors.Control;
                this.streamStabToLPG.Direction = RalnoTo.Questor.Presentation.LineDirection.Horizontal;
                this.streamStabToLPG.DirectionArrow = System.Windows.Forms.ArrowDirection.Right;
                this.streamStabToLPG.LineColor = System.Drawing.Color.Black;
                this.streamStabToLPG.Location = new System.Drawing.Point( 885, 316 );
                this.streamStabToLPG.Name = "streamStabToLPG";
                this.streamStabToLPG.PenWidth = 2;
                this.streamStabToLPG.Size = new System.Drawing.Size( 56, 24 );
                this.streamStabToLPG.TabIndex = 81;
                // 
                // cmdStream11on
                // 
                this.cmdStream11on.FlatStyle = System.Windows.Forms.FlatStyle.System;
                this.cmdStream11on.Font = new System.Drawing.Font( "Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
                this.cmdStream11on.Location = new System.Drawing.Point( 933, 236 );
                this.cmdStream11on.Name = "cmdStream11on";
                this.cmdStream11on.Size = new System.Drawing.Size( 20, 16 );
                this.cmdStream11on.TabIndex = 83;
                this.cmdStream11on.Text = "11";
                this.cmdStream11on.Click += new System.EventHandler( this.cmdStream_Click );
                // 
                // stream11
                // 
                this.stream11.ArrowVisible = true;
                this.stream11.BackColor = System.Drawing.SystemColors.Control;
                this.stream11.Direction = RalnoTo.Questor.Presentation.LineDirection.Vertical;
                this.stream11.DirectionArrow = System.Windows.Forms.ArrowDirection.Up;
                this.stream11.LineColor = System.Drawing.Color.Black;
                this.stream11.Location = new System.Drawing.Point( 921, 216 );
                this.stream11.Name = "stream11";
                this.stream11.PenWidth = 2;
                this.stream11.Size = new System.Drawing.Size( 44, 56 );
                this.stream11.TabIndex = 82;
                // 
                // streamStabToFuelGas
                // 
                this.streamStabToFuelGas.ArrowVisible = false;
                this.streamStabToFuelGas.BackColor = System.Drawing.SystemColors.Control;
                this.streamStabToFuelGas.Direction = RalnoTo.Questor.Presentation.LineDirection.Vertical;
                this.streamStabToFuelGas.DirectionArrow = System.Windows.Forms.ArrowDirection.Right;
                this.streamStabToFuelGas.LineColor = System.Drawing.Color.Black;
                this.streamStabToFuelGas.Location = new System.Drawing.Point( 929, 288 );
                this.streamStabToFuelGas.Name = "streamStabToFuelGas";
                this.streamStabToFuelGas.PenWidth = 2;
                this.streamStabToFuelGas.Size = new System.Drawing.Size( 28, 40 );
                this.streamStabToFuelGas.TabIndex = 84;
                // 
                // stream9
                // 
                this.stream9.ArrowVisible = false;
                this.stream9.BackColor = System.Drawing.SystemColors.Control;
                this.stream9.Direction = RalnoTo.Questor.Presentation.LineDirection.Vertical;
                this.stream9.DirectionArrow = System.Windows.Forms.ArrowDirection.Right;
                this.stream9.LineColor = System.Drawing.Color.Black;
                this.stream9.Location = new System.Drawing.Point( 797, 336 );
                this.stream9.Name = "stream9";
                this.stream9.PenWidth = 2;
                this.stream9.Size = new System.Drawing.Size( 28, 28 );
                this.stream9.TabIndex = 85;
                // 
                // streamGasolineSpike
                // 
                this.streamGasolineSpike.ArrowVisible = true;
                this.streamGasolineSpike.BackColor = System.Drawing.SystemColors.Control;
                this.streamGasolineSpike.Direction = RalnoTo.Questor.Presentation.LineDirection.Vertical;
                this.streamGasolineSpike.DirectionArrow = System.Windows.Forms.ArrowDirection.Down;
                this.streamGasolineSpike.LineColor = System.Drawing.Color.Black;
                this.streamGasolineSpike.Location = new System.Drawing.Point( 793, 392 );
                this.streamGasolineSpike.Name = "streamGasolineSpike";
                this.streamGasolineSpike.PenWidth = 2;
                this.streamGasolineSpike.Size = new System.Drawing.Size( 36, 24 );
                this.streamGasolineSpike.TabIndex = 86;
                // 
                // stream6Line
                // 
                this.stream6Line.ArrowVisible = true;
                this.stream6Line.BackColor = System.Drawing.SystemColors.Control;
                this.stream6Line.Direction = RalnoTo.Questor.Presentation.LineDirection.Vertical;
                this.stream6Line.DirectionArrow = System.Windows.Forms.ArrowDirection.Down;
                this.stream6Line.LineColor = System.Drawing.Color.Black;
                this.stream6Line.Location = new System.Drawing.Point( 793, 240 );
                this.stream6Line.Name = "stream6Line";
                this.stream6Line.PenWidth = 2;
                this.stream6Line.Size = new System.Drawing.Size( 36, 32 );
                this.stream6Line.TabIndex = 87;
                // 
                // stream7LineOn
                // 
                this.stream7LineOn.ArrowVisible = true;
                this.stream7LineOn.BackColor = System.Drawing.SystemColors.Control;
                this.stream7LineOn.Direction = RalnoTo.Questor.Presentation.LineDirection.Vertical;
                this.stream7LineOn.DirectionArrow = System.Windows.Forms.ArrowDirection.Down;
                this.stream7LineOn.LineColor = System.Drawing.Color.Black;
                this.stream7LineOn.Location = new System.Drawing.Point( 793, 288 );
                this.stream7LineOn.Name = "stream7LineOn";
                this.stream7LineOn.PenWidth = 2;
                this.stream7LineOn.Size = new System.Drawing.Size( 36, 32 );
                this.stream7LineOn.TabIndex = 88;
                // 
                // streamCondToStream6arrow
                // 
                this.streamCondToStream6arrow.ArrowVisible = false;
                this.streamCondToStream6arrow.BackColor = System.Drawing.SystemColors.Control;
                this.streamCondToStream6arrow.Direction = RalnoTo.Questor.Presentation.LineDirection.RightAngleTopLeft;
                this.streamCondToStream6arrow.DirectionArrow = System.Windows.Forms.ArrowDirection.Right;
                this.streamCondToStream6arrow.LineColor = System.Drawing.Color.Black;
                this.streamCondToStream6arrow.Location = new System.Drawing.Point( 617, 279 );
                this.streamCondToStream6arrow.Name = "streamCondToStream6arrow";
                this.streamCondToStream6arrow.PenWidth = 2;
                this.streamCondToStream6arrow.Size = new System.Drawing.Size( 188, 96 );
                this.streamCondToStream6arrow.TabIndex = 89;
                // 
                // streamCondToStream6
                // 
                this.streamCondToStream6.ArrowVisible = true;
                this.streamCondToStream6.BackColor = System.Drawing.SystemColors.Control;
                this.streamCondToStream6.Direction = RalnoTo.Questor.Presentation.LineDirection.Horizontal;
                this.streamCondToStream6.DirectionArrow = System.Windows.Forms.ArrowDirection.Right;
                this.streamCondToStream6.LineColor = System.Drawing.Color.Black;
                this.streamCondToStream6.Location = new System.Drawing.Point( 712, 268 );
                this.streamCondToStream6.Name = "streamCondToStream6";
                this.streamCondToStream6.PenWidth = 2;
                this.streamCondToStream6.Size = new System.Drawing.Size( 29, 24 );
                this.streamCondToStream6.TabIndex = 90;
                // 
                // streamCondToStream7
                // 
                this.streamCondToStream7.ArrowVisible = true;
                this.streamCondToStream7.BackColor = System.Drawing.SystemColors.Control;
                this.streamCondToStream7.Direction = RalnoTo.Questor.Presentation.LineDirection.Horizontal;
                this.streamCondToStream7.DirectionArrow = System.Windows.Forms.ArrowDirection.Right;
                this.streamCondToStream7.LineColor = System.Drawing.Color.Black;
                this.streamCondToStream7.Location = new System.Drawing.Point( 712, 288 );
                this.streamCondToStream7.Name = "streamCondToStream7";
                this.streamCondToStream7.PenWidth = 2;
                this.streamCondToStream7.Size = new System.Drawing.Size( 89, 24 );
                this.streamCondToStream7.TabIndex = 91;
                // 
                // cmdStream12on
                // 
                this.cmdStream12on.FlatStyle = System.Windows.Forms.FlatStyle.System;
                this.cmdStream12on.Font = new System.Drawing.Font( "Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
                this.cmdStream12on.Location = new System.Drawing.Point( 657, 319 );
                this.cmdStream12on.Name = "cmdStream12on";
                this.cmdStream12on.Size = new System.Drawing.Size( 20, 16 );
                this.cmdStream12on.TabIndex = 93;
                this.cmdStream12on.Text = "12";
                this.cmdStream12on.Click += new System.EventHandler( this.cmdStream_Click );
                // 
                // streamCondToStream7arrow
                // 
                this.streamCondToStream7arrow.ArrowVisible = false;
                this.streamCondToStream7arrow.BackColor = System.Drawing.SystemColors.Control;
                this.streamCondToStream7arrow.Direction = RalnoTo.Questor.Presentation.LineDirection.RightAngleTopLeft;
                this.streamCondToStream7arrow.DirectionArrow = System.Windows.Forms.ArrowDirection.Right;
                this.streamCondToStream7arrow.LineColor = System.Drawing.Color.Black;
                this.streamCondToStream7arrow.Location = new System.Drawing.Point( 617, 299 );
                this.streamCondToStream7arrow.Name = "streamCondToStream7arrow";
                this.streamCondToStream7arrow.PenWidth = 2;
                this.streamCondToStream7arrow.Size = new System.Drawing.Size( 188, 55 );
                this.streamCondToStream7arrow.TabIndex = 94;
                // 
                // streamCondToStream9arrow
                // 
                this.streamCondToStream9arrow.ArrowVisible = false;
                this.streamCondToStream9arrow.BackColor = System.Drawing.SystemColors.Control;
                this.streamCondToStream9arrow.Direction = RalnoTo.Questor.Presentation.LineDirection.RightAngleBottomLeft;
                this.streamCondToStream9arrow.DirectionArrow = System.Windows.Forms.ArrowDirection.Right;
                this.streamCondToStream9arrow.LineColor = System.Drawing.Color.Black;
                this.streamCondToStream9arrow.Location = new System.Drawing.Point( 617, 304 );
                this.streamCondToStream9arrow.Name = "streamCondToStream9arrow";
                this.streamCondToStream9arrow.PenWidth = 2;
                this.streamCondToStream9arrow.Size = new System.Drawing.Size( 188, 45 );
                this.streamCondToStream9arrow.TabIndex = 95;
                // 
                // streamCondToStream9
                // 
                this.streamCondToStream9.ArrowVisible = true;
                this.streamCondToStream9.BackColor = System.Drawing.SystemColors.Control;
                this.streamCondToStream9.Direction = RalnoTo.Questor.Presentation.LineDirection.Horizontal;
                this.streamCondToStream9.DirectionArrow = System.Windows.Forms.ArrowDirection.Right;
                this.streamCondToStream9.LineColor = System.Drawing.Color.Black;
                this.streamCondToStream9.Location = new System.Drawing.Point( 712, 336 );
                this.streamCondToStream9.Name = "streamCondToStream9";
                this.streamCondToStream9.PenWidth = 2;
                this.streamCondToStream9.Size = new System.Drawing.Size( 89, 24 );
                this.streamCondToStream9.TabIndex = 96;
                // 
                // frmProductionFacilitiesGasProcessing
                // 
                this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
                this.ClientSize = new System.Drawing.Size( 984, 712 );
                this.Name = "frmProductionFacilitiesGasProcessing";
                this.qvalcntMain.ResumeLayout( false );
                this.pnlButtons.ResumeLayout( false );
                this.panSulphur.ResumeLayout( false );
                this.qvalcntSulphur.ResumeLayout( false );
                this.grpSulphurProcess.ResumeLayout( false );
                this.ResumeLayout( false );
            }
			#endregion

			/// <summary>
			/// Used when a parent component is known; otherwise identical to the single-argument
			/// constructor.
			/// </summary>
			public frmProductionFacilitiesGasProcessing( GasProcessing gasProcessing, QFieldDevComponent parentComponent )
				: base( gasProcessing, parentComponent )
			{
				//
				// Required for Windows Form Designer support
				//
				InitializeComponent();

				// _gasProcessing must be assigned before SetupControls and SetAllControls, because
				// both read it. InitializeComponent must also run first, because both use the
				// controls it creates.
				_gasProcessing = gasProcessing;
				SetupControls();
				// One full visibility pass at construction, so the first display matches the
				// loaded properties.
				SetAllControls();
			}

			public frmProductionFacilitiesGasProcessing( GasProcessing gasProcessing )
				: base( gasProcessing )
			{
				//
				// Required for Windows Form Designer support
				//
				InitializeComponent();

				// Same order as in the other constructor: the controls are created, then the field
				// is set, then the controls are bound and drawn.
				_gasProcessing = gasProcessing;
				SetupControls();
				SetAllControls();
			}
		#endregion

		#region Private/Protected Methods

			/// <summary>
			/// Runs once per form: fills the radio group, binds the sulphur unit inputs, then binds
			/// both process checkboxes.
			/// </summary>
			private void SetupControls()
			{
				// These are the whole gas processing object's properties, not the sulphur unit's,
				// which SetSulphurControls reads separately.
				QProperties properties = _gasProcessing.Properties;
				
				// SULPHUR
				ListDictionary ph = new ListDictionary()
				{
					{ SulphurRemovalProcess.Incineration, "Incineration" },
					{ SulphurRemovalProcess.Claus, "Claus" },
					{ SulphurRemovalProcess.ClausAndTailGas, "Claus unit and tail gas clean up" },
					{ SulphurRemovalProcess.TailGasUnitOnly, "Tail gas unit only" },
				};

				// The property key is used exactly as spelled; it must match the key stored in the
				// gas processing properties.
				qvalradSulphurProcess.DimensionQRadioButton( ph, 1, ph.Count, 0, 26, 120, 30, properties[ "SulpurRemovalProcess" ] );
				// This must run before the checkbox values are bound, so that the sulphur panel is
				// attached when the checkbox is first populated.
				SetSulphurControls();

				// Both checkboxes are bound after the sulphur controls, and both feed
				// ProcessSelectionValueChanged.
				qvalchkSulphur.QValue = properties[ "ProcessSulphurRemoval" ];
				qvalchkDeethaniser.QValue = properties[ "ProcessDeethaniser" ];
			}

			/// <summary>
			/// Binds the sulphur inputs to the sulphur remover unit. When that unit is not an
			/// IQTechnicalEngine, the bindings are set to null. ComponentForSynchronisation
			/// likewise becomes null when the unit is not IRecalculable.
			/// </summary>
			private void SetSulphurControls()
			{
                // The unit can change between calls, so it is looked up again on every call rather
                // than cached.
                var q = _gasProcessing.SulphurRemoverUnit();
				// The as casts yield null instead of throwing, including when the returned unit is
				// itself null.
				var engine = q as IQTechnicalEngine;

				if ( engine != null )
				{
					qvaltxtSulphurProductionFlowrate.QValue = engine.Properties[ "SulphurProductionQuantity" ];
					qvalchkSulphurPlant.QValue = engine.Properties[ "SulphurPlantSelection" ];
				}
				else
				{
					qvaltxtSulphurProductionFlowrate.QValue = null;
					qvalchkSulphurPlant.QValue = null;
				}

				IRecalculable recalculable = q as IRecalculable;
				// Assigning null clears any synchronisation left over from an earlier unit.
				qvalcntSulphur.ComponentForSynchronisation = recalculable;

            }

			/// <summary>
			/// Rebuilds the visibility of the whole schematic from the current properties. Later
			/// blocks deliberately overwrite what earlier blocks set, so the order of the blocks
			/// decides the final state. For example, the NGL block hides the LPG label that the
			/// deethaniser block may have shown, and the final block hides every downstream stream
			/// when the deethaniser checkbox is hidden. Any reordering must be checked against
			/// these overrides.
			/// </summary>
			private void SetAllControls()
			{
				// The assert fires only in debug builds; in release the null check below skips the
				// property-driven blocks, but the deethaniser clean-up further down still runs.
				Debug.Assert( null != _gasProcessing,
					"ERROR: No GP defined in presentation view" );

				if ( null != _gasProcessing )
				{
					QProperties properties = _gasProcessing.Properties;
					// Styling only; on every pass the SulphurRemover case also rebinds the sulphur
					// inputs to the current unit.
					SetControls( Process.SulphurRemover, properties[ "ProcessSulphurRemoval" ].ToBoolean() );
					SetControls( Process.Deethaniser, properties[ "ProcessDeethaniser" ].ToBoolean() );

					bool lpgExported = properties[ "LPGExported" ].ToBoolean();
					bool nglExported = properties[ "NGLExported" ].ToBoolean();
					bool gasolineExported = properties[ "GasolineExported" ].ToBoolean();
					bool oilCase = properties[ "OilCase" ].ToBoolean();
					// Chooses which condensate route the switch below draws.
					GasProcessingConcepts gasProductSpec = _gasProcessing.GasProductSpec;
					bool stabInOilSep = _gasProcessing.StabilisationInOilProcessing;
					bool condensateAvailable = false;

					// Condensate routing is drawn only when at least one liquid product is
					// exported and this is not an oil case. Otherwise every condensate line and
					// button 12 is hidden, and condensateAvailable stays false.
					if ( ( ( lpgExported || gasolineExported || nglExported ) && !oilCase ) )
					{
						// There is no default case: any other concept leaves the condensate
						// controls as they were from the previous pass and condensateAvailable
						// false. Example: Pipeline with stabilisation in oil processing, LPG
						// exported and not an oil case shows the stream 9 route and button 12,
						// hides routes 6 and 7, and sets condensateAvailable true.
						switch ( gasProductSpec )
						{
							// Concepts grouped by the units GasProcessingConceptSelector gives them: with
							// dewpoint control, ...
							case GasProcessingConcepts.GasGrid:
							case GasProcessingConcepts.Pipeline:
							case GasProcessingConcepts.LNG:
							case GasProcessingConcepts.Industrial:
								streamCondToStream6.Visible = false;
								streamCondToStream6arrow.Visible = false;

								// When stabilisation takes place in oil processing, condensate
								// joins stream 9 instead of stream 7. Only one of the two routes
								// is shown at a time.
								if ( stabInOilSep )
								{
									streamCondToStream7.Visible = false;
									streamCondToStream7arrow.Visible = false;
									streamCondToStream9.Visible = true;
									streamCondToStream9arrow.Visible = true;
								}
								else
								{
									streamCondToStream7.Visible = true;
									streamCondToStream7arrow.Visible = true;
									streamCondToStream9.Visible = false;
									streamCondToStream9arrow.Visible = false;
								}
								cmdStream12on.Visible = true;
								condensateAvailable = true;
								break;
							// ... without dewpoint control but with LPG/NGL recovery, ...
							case GasProcessingConcepts.FlareFuel:
							case GasProcessingConcepts.GasReinjection:
								streamCondToStream6.Visible = true;
								streamCondToStream6arrow.Visible = true;
								cmdStream12on.Visible = true;
								streamCondToStream7.Visible = false;
								streamCondToStream7arrow.Visible = false;
								streamCondToStream9.Visible = false;
								streamCondToStream9arrow.Visible = false;
								condensateAvailable = true;
								break;
							// ... and the combined gas and condensate export, which processes no
							// condensate, so condensateAvailable is left false here.
							case GasProcessingConcepts.CombinedGasAndCondensate:
								streamCondToStream6.Visible = false;
								streamCondToStream6arrow.Visible = false;
								streamCondToStream7.Visible = false;
								streamCondToStream7arrow.Visible = false;
								streamCondToStream9.Visible = false;
								streamCondToStream9arrow.Visible = false;
								cmdStream12on.Visible = false;
								break;
						}
					}
					else
					{
						streamCondToStream6.Visible = false;
						streamCondToStream6arrow.Visible = false;
						streamCondToStream7.Visible = false;
						streamCondToStream7arrow.Visible = false;
						streamCondToStream9.Visible = false;
						streamCondToStream9arrow.Visible = false;
						cmdStream12on.Visible = false;
					}

					// Receives false both when no liquid is exported and when the concept draws no
					// condensate route.
					DisplayConnectedCondensateFlow( condensateAvailable );
					DisplayNGLProcesses( nglExported );

					// The sulphur plant applies only when acid gas removal is on with the
					// conventional (not membrane) process. Every sulphur control follows this single flag.
					bool sulphurPlantVisible = properties[ "ProcessAcidGasRemoval" ].ToBoolean() &&
										       properties[ "ConventionalSelection" ].ToBoolean();

					qvalchkSulphur.Visible = sulphurPlantVisible;
					panSulphur.Visible = sulphurPlantVisible;
					grpSulphurProcess.Visible = sulphurPlantVisible;
					qvalchkSulphurPlant.Visible = sulphurPlantVisible;
					qvaltxtSulphurProductionFlowrate.Visible = sulphurPlantVisible;
					streamSulphurLine.Visible = sulphurPlantVisible;
					streamSulphurArrow.Visible = sulphurPlantVisible;
					lblSulphur.Visible = sulphurPlantVisible;

					// Receives the same flag that has just set the visibility of every sulphur
					// control.
					DisplaySulphurProcess( sulphurPlantVisible );

					// Without dewpoint control, the deethaniser and stream 6/7 only make sense
					// when condensate is available. With dewpoint control they are always shown.
					if ( !( properties[ "ProcessDewpointControl" ].ToBoolean() ) )
					{
						// Example: without dewpoint control, a CombinedGasAndCondensate spec
						// leaves condensateAvailable false, so the deethaniser is hidden here and
						// the final clean-up below hides every downstream stream.
						qvalchkDeethaniser.Visible = condensateAvailable;
						cmdStream6.Visible = condensateAvailable;
						stream6Line.Visible = condensateAvailable;
						stream7LineOn.Visible = condensateAvailable;
					}
					else
					{
						qvalchkDeethaniser.Visible = true;
						cmdStream6.Visible = true;
						stream6Line.Visible = true;
						stream7LineOn.Visible = true;
					}

					// With the deethaniser on, fuel gas leaves through its own export line and
					// stream 11, so the stabiliser-to-fuel-gas line is hidden.
					if ( properties[ "ProcessDeethaniser" ].ToBoolean() )
					{
						streamFuelGasExport.Visible = true;
						stream11.Visible = true;
						cmdStream11on.Visible = true;
						streamStabToFuelGas.Visible = false;
						lblFuelGas.Visible = true;
					}
					else
					{
						streamFuelGasExport.Visible = false;

						// No deethaniser and LPG exported: the LPG export path replaces the fuel
						// gas path.
						if ( lpgExported )
						{
							streamStabToFuelGas.Visible = false;
							stream11.Visible = false;
							lblFuelGas.Visible = false;
							streamLPGExport.Visible = true;
							cmdStream8.Visible = true;
							lblLPG.Visible = true;
							streamStabToLPG.Visible = true;
							cmdStream11on.Visible = false;
						}
						else
						{
							streamStabToFuelGas.Visible = false;
							lblLPG.Visible = false;
							streamLPGExport.Visible = false;
							cmdStream8.Visible = false;
							streamStabToLPG.Visible = false;

							// This test is always true here, because this branch is reached only
							// when the deethaniser is off.
							if ( !( properties[ "ProcessDeethaniser" ].ToBoolean() ) )
							{
								stream11.Visible = false;
								lblFuelGas.Visible = false;
								cmdStream11on.Visible = false;
							}
						}
					}

					// NGL export takes precedence over LPG: it hides the LPG label, button 8 and
					// LPG export line even if the deethaniser or LPG blocks showed them.
					if ( nglExported )
					{
						streamNGLExport.Visible = true;
						lblNGL.Visible = true;
						lblLPG.Visible = false;
						cmdStream8.Visible = false;
						streamLPGExport.Visible = false;
						streamStabToFuelGas.Visible = false;
					}
					else
					{
						streamNGLExport.Visible = false;
						lblNGL.Visible = false;
					}

					// This block can show again the LPG controls that the NGL block hid. Example:
					// stabiliser on, LPG not exported, deethaniser off shows both
					// stabiliser-to-LPG and stabiliser-to-fuel-gas lines plus stream 11 and its
					// label and button.
					if ( properties[ "ProcessStabiliser" ].ToBoolean() )
					{
						if ( lpgExported )
						{
							streamStabToLPG.Visible = true;
							streamStabToFuelGas.Visible = false;
							streamLPGExport.Visible = true;
							cmdStream8.Visible = true;
							lblLPG.Visible = true;
						}
						else
						{
							if ( !( properties[ "ProcessDeethaniser" ].ToBoolean() ) )
							{
								streamStabToLPG.Visible = true;
								streamStabToFuelGas.Visible = true;
							}
							else
							{
								streamStabToLPG.Visible = false;
							}

							stream11.Visible = true;
							lblFuelGas.Visible = true;
							cmdStream11on.Visible = true;
							lblLPG.Visible = false;
							streamLPGExport.Visible = false;
							cmdStream8.Visible = false;
						}

						// Stream 9 and its button are shown whenever the stabiliser is on,
						// whatever is exported.
						stream9.Visible = true;
						cmdStream9on.Visible = true;
                        // The gasoline label depends on the adapter's export flag rather than the
                        // local gasolineExported value, and the export arrow follows the label.
                        lblGasoline.Visible = _gasProcessing.Adapter.IsExportingGasoline;
                        streamGasolineExport.Visible = lblGasoline.Visible;
                        
						if ( gasolineExported )
						{
							// For CombinedGasAndCondensate the existing visibility of stream9Line
							// is kept; only its direction changes.
							if ( _gasProcessing.GasProductSpec != GasProcessingConcepts.CombinedGasAndCondensate )
							{
								stream9Line.Visible = false;
							}

							// With gasoline exported, stream9Line runs straight across. Otherwise
							// it turns up to the right.
							stream9Line.Direction = LineDirection.Horizontal;
						}
						else
						{
							stream9Line.Direction = LineDirection.RightAngleTopRight;
						}
					}
					else
					{
						// With the stabiliser off, every stabiliser product line is hidden, even
						// if earlier blocks showed it, and stream9Line is set back to its turning
						// shape.
						streamStabToFuelGas.Visible = false;
						streamStabToLPG.Visible = false;
						lblLPG.Visible = false;
						streamLPGExport.Visible = false;
						cmdStream8.Visible = false;
						stream9.Visible = false;
						cmdStream9on.Visible = false;
						lblGasoline.Visible = false;
						streamGasolineExport.Visible = false;
						streamStabToLPG.Visible = false;
						stream9Line.Direction = LineDirection.RightAngleTopRight;
					}

					// A gasoline spike is drawn only together with dewpoint control. It forces
					// stream9Line back on and hides the gasoline export arrow, overriding the
					// stabiliser block.
					if ( properties[ "SpikeGasoline" ].ToBoolean() )
					{
						// A spike flag without dewpoint control only hides the spike line;
						// stream9Line and the gasoline export keep what the stabiliser block set.
						if ( properties[ "ProcessDewpointControl" ].ToBoolean() )
						{
							streamGasolineSpike.Visible = true;
							stream9Line.Visible = true;
							streamGasolineExport.Visible = false;
						}
						else
						{
							streamGasolineSpike.Visible = false;
						}
					}
					else
					{
						streamGasolineSpike.Visible = false;
					}
				}

				// Runs even when _gasProcessing is null, so the clean-up and z-ordering below
				// still apply.
				if ( null != qvalchkDeethaniser )
				{
					// A hidden deethaniser checkbox means no product train downstream, so
					// everything set above is cleared regardless of the earlier branches.
					if ( !( qvalchkDeethaniser.Visible ) )
					{
						stream11.Visible = false;
						cmdStream11on.Visible = false;
						streamFuelGasExport.Visible = false;
						lblFuelGas.Visible = false;
						streamNGLExport.Visible = false;
						lblNGL.Visible = false;
						streamStabToLPG.Visible = false;
						streamStabToFuelGas.Visible = false;
						lblLPG.Visible = false;
						cmdStream8.Visible = false;
						cmdStream9on.Visible = false;
						lblGasoline.Visible = false;
						streamGasolineExport.Visible = false;
						streamGasolineSpike.Visible = false;
						stream9Line.Visible = false;
					}

					// Labels and stream buttons sit on top of overlapping ArrowLine controls.
					// Without this they could be drawn underneath and become hidden or
					// unclickable.
					lblLPG.BringToFront();
					lblFuelGas.BringToFront();
					cmdStream11on.BringToFront();
					cmdStream8.BringToFront();
					cmdStream9on.BringToFront();
					lblGasoline.BringToFront();
					cmdStream12on.BringToFront();

					// This runs after all visibility decisions, so that it has the last word.
					HideOffshoreSpecificControls();

					// Spiked gasoline
					if ( stream9Line.Visible )
					{
						if ( streamGasolineSpike.Visible )
						{
							streamGasolineSpike.ArrowVisible = false;
						}
					}
					else
					{
						if ( streamGasolineSpike.Visible )
						{
							streamGasolineSpike.ArrowVisible = true;
						}
					}
				}
			}

			/// <summary>
			/// Only changes colours and enabled states; visibility is left to SetAllControls. The
			/// sulphur case also rebinds the unit, because the remover unit may have changed with
			/// the selection.
			/// </summary>
			private void SetControls( Process process, bool enabled )
			{
				// Has no default case; a value outside the two listed does nothing.
				switch ( process )
				{
					case Process.SulphurRemover :
						if ( enabled )
						{
							qvalchkSulphur.BackColor = SystemColors.ActiveCaption;
							qvalchkSulphur.ForeColor = SystemColors.ActiveCaptionText;
						}
						else
						{	
							qvalchkSulphur.BackColor = SystemColors.InactiveCaption;
							qvalchkSulphur.ForeColor = SystemColors.InactiveCaptionText;
						}
						
						qvalradSulphurProcess.Enabled = enabled;
						qvaltxtSulphurProductionFlowrate.Enabled = enabled;
						// Runs whether enabled is true or false, so the inputs are rebound on
						// every SetAllControls pass.
						SetSulphurControls();
						break;

					case Process.Deethaniser:
						if ( enabled )
						{
							qvalchkDeethaniser.BackColor = SystemColors.ActiveCaption;
							qvalchkDeethaniser.ForeColor = SystemColors.ActiveCaptionText;
						}
						else
						{	
							qvalchkDeethaniser.BackColor = SystemColors.InactiveCaption;
							qvalchkDeethaniser.ForeColor = SystemColors.InactiveCaptionText;
						}

						break;
				}
			}

		#endregion

		#region Protected methods

			/// <summary>
			/// Sulphur inputs are re-enabled first, then the base unlock runs, then the schematic
			/// is redrawn to reflect the unlocked state.
			/// </summary>
			protected override void OnUnlockAll()
			{
				// Forces the sulphur inputs on for the base unlock; SetAllControls then calls
				// SetControls again with ProcessSulphurRemoval, so the final enabled state follows
				// that property.
				SetControls( Process.SulphurRemover, true );
				base.OnUnlockAll();
				SetAllControls();
			}

			/// <summary>
			/// The radio group is refreshed after the redraw, because recalculation may change the
			/// selected removal process.
			/// </summary>
			protected override void Recalculate()
			{
				// The base work runs first so the redraw reads the recalculated properties.
				base.Recalculate();
				SetAllControls();

				if ( null != qvalradSulphurProcess )
				{
					qvalradSulphurProcess.RefreshValue();
				}
			}

			protected override void GasProductSpecChanged()
			{
				// The base handler runs first, so SetAllControls sees the new GasProductSpec when
				// choosing the condensate route.
				base.GasProductSpecChanged();
				SetAllControls();
			}

			/// <summary>
			/// Starts false and is true only while the guarded block of ProcessSelected is running.
			/// </summary>
			protected bool ChangingProcess;

			/// <summary>
			/// ChangingProcess guards against re-entry. SetAllControls and UpdateCooling change
			/// control values, which raise ValueChanged and lead back here. Any new path that calls
			/// base.ProcessSelected while this runs is therefore ignored.
			/// </summary>
			protected override void ProcessSelected( )
			{
				// At the end of this method we seem to be stimulating other events.  Need to stop this event
				if ( !ChangingProcess )
				{
					// The flag is set before any work so that nested ValueChanged events return at
					// once.
					ChangingProcess = true;
					// Runs inside the guard, so any ValueChanged it raises returns here without
					// doing any work.
					base.ProcessSelected();
					SetAllControls();
					// Runs after the redraw, so it works against the visibility state that
					// SetAllControls has just set.
					UpdateCooling();
					ChangingProcess = false;
				}
			}

			/// <summary>
			/// The sender must be a Button whose Text is the stream number, for example "6", "9" or
			/// "11". That text is passed to DisplayStream.
			/// </summary>
			protected override void cmdStream_Click( object sender, EventArgs e )
			{
				// A sender that is not a Button makes the cast null, and reading Text then throws
				// a NullReferenceException.
				DisplayStream( ( sender as Button ).Text );
				SetAllControls();
			}

		#endregion

		/// <summary>
		/// Both the sulphur and deethaniser checkboxes route through ProcessSelected, so they share
		/// its re-entry guard.
		/// </summary>
		private void ProcessSelectionValueChanged( object sender, EventArgs e )
		{
			// The sender and event arguments are ignored; every checkbox change follows the same
			// path.
			ProcessSelected();
		}
    }
}
