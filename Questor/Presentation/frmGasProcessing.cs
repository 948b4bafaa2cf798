using System;
using System.Drawing;
using System.Windows.Forms;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Presentation.QValueControls;

namespace RalnoTo.Questor.Presentation
{
	/// <summary>
	/// The gas processing diagram of a topsides: the gas train from the inlet through cooling,
	/// mercury removal, acid gas removal, dehydration and dewpoint control to metering and sales
	/// gas, with the condensate going to the stabiliser. Each unit is a check box that selects the
	/// process (highlighted while the unit is present); each stream button opens that stream's
	/// values. frmProductionFacilitiesGasProcessing adds the onshore units to this diagram.
	/// </summary>
	internal class frmGasProcessing : frmQValueSubComponentBase
	{
		#region Fields

			private System.ComponentModel.Container components = null;
			private QValueComboBox qvalcboProductSpec;
			private QValueGasProcCheckBox qvalchkCooler;
			private QValueGasProcCheckBox qvalchkMercury;
			private QValueGasProcCheckBox qvalchkAcidGas;
			private QValueGasProcCheckBox qvalchkDehydration;
			private QValueGasProcCheckBox qvalchkDewpoint;
			private QValueGasProcCheckBox qvalchkMetering;
			private QValueGasProcCheckBox qvalchkStabiliser;
			private QLabel lblInlet;
			private QLabel lblSalesGas;
			private QLabel lblAcidGas;
			private QLabel lblCondensate;
			private QButton cmdStream1;
			private QButton cmdStream1a;
			private QButton cmdStream2;
			private QButton cmdStream3;
			private QButton cmdStream4;
			private QButton cmdStream5;
			private QButton cmdStream9;
			private QButton cmdStream10;
			private ArrowLine stream1Line;
			private ArrowLine stream1aLine;
			private ArrowLine stream2Line;
			private ArrowLine stream3Line;
			private ArrowLine stream4Line;
			private ArrowLine stream5Line;
			private ArrowLine stream10Line;
			private ArrowLine salesGasLine;
			private ArrowLine condensateLine;
			/// <summary>
			/// The stabilised condensate (stream 9) leaving the stabiliser.
			/// </summary>
			protected ArrowLine stream9Line;

			/// <summary>
			/// Top of the sulphur unit that a derived diagram draws below the acid gas removal
			/// unit; stream 3 runs down to it while the sulphur plant is shown.
			/// </summary>
			private const int SulphurUnitTop = 441;

			private readonly GasProcessing _gasProcessing;

			/// <summary>
			/// Set while the controls show the recalculated values, so the value changes that
			/// this raises do not start another recalculation.
			/// </summary>
			private bool _refreshing;

		#endregion

		#region Construction

			public frmGasProcessing( GasProcessing gasProcessing )
				: this( gasProcessing, null )
			{
			}

			public frmGasProcessing( GasProcessing gasProcessing, QFieldDevComponent parentComponent )
				: base( gasProcessing, parentComponent )
			{
				InitializeComponent();

				_gasProcessing = gasProcessing;
				SetupControls();
				ShowUnits();
			}

			/// <summary>
			/// Clean up any resources being used.
			/// </summary>
			protected override void Dispose( bool disposing )
			{
				if ( disposing && ( null != components ) )
				{
					components.Dispose();
				}

				base.Dispose( disposing );
			}

		#endregion

		#region Windows Form Designer generated code

			private void InitializeComponent()
			{
				this.qvalcboProductSpec = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
				this.qvalchkCooler = new RalnoTo.Questor.Presentation.QValueControls.QValueGasProcCheckBox();
				this.qvalchkMercury = new RalnoTo.Questor.Presentation.QValueControls.QValueGasProcCheckBox();
				this.qvalchkAcidGas = new RalnoTo.Questor.Presentation.QValueControls.QValueGasProcCheckBox();
				this.qvalchkDehydration = new RalnoTo.Questor.Presentation.QValueControls.QValueGasProcCheckBox();
				this.qvalchkDewpoint = new RalnoTo.Questor.Presentation.QValueControls.QValueGasProcCheckBox();
				this.qvalchkMetering = new RalnoTo.Questor.Presentation.QValueControls.QValueGasProcCheckBox();
				this.qvalchkStabiliser = new RalnoTo.Questor.Presentation.QValueControls.QValueGasProcCheckBox();
				this.lblInlet = new RalnoTo.Questor.Presentation.QLabel();
				this.lblSalesGas = new RalnoTo.Questor.Presentation.QLabel();
				this.lblAcidGas = new RalnoTo.Questor.Presentation.QLabel();
				this.lblCondensate = new RalnoTo.Questor.Presentation.QLabel();
				this.cmdStream1 = new RalnoTo.Questor.Presentation.QButton();
				this.cmdStream1a = new RalnoTo.Questor.Presentation.QButton();
				this.cmdStream2 = new RalnoTo.Questor.Presentation.QButton();
				this.cmdStream3 = new RalnoTo.Questor.Presentation.QButton();
				this.cmdStream4 = new RalnoTo.Questor.Presentation.QButton();
				this.cmdStream5 = new RalnoTo.Questor.Presentation.QButton();
				this.cmdStream9 = new RalnoTo.Questor.Presentation.QButton();
				this.cmdStream10 = new RalnoTo.Questor.Presentation.QButton();
				this.stream1Line = new RalnoTo.Questor.Presentation.ArrowLine();
				this.stream1aLine = new RalnoTo.Questor.Presentation.ArrowLine();
				this.stream2Line = new RalnoTo.Questor.Presentation.ArrowLine();
				this.stream3Line = new RalnoTo.Questor.Presentation.ArrowLine();
				this.stream4Line = new RalnoTo.Questor.Presentation.ArrowLine();
				this.stream5Line = new RalnoTo.Questor.Presentation.ArrowLine();
				this.stream10Line = new RalnoTo.Questor.Presentation.ArrowLine();
				this.salesGasLine = new RalnoTo.Questor.Presentation.ArrowLine();
				this.condensateLine = new RalnoTo.Questor.Presentation.ArrowLine();
				this.stream9Line = new RalnoTo.Questor.Presentation.ArrowLine();
				this.qvalcntMain.SuspendLayout();
				this.pnlButtons.SuspendLayout();
				this.SuspendLayout();
				// 
				// qvalcntMain
				// 
				this.qvalcntMain.Controls.Add( this.qvalcboProductSpec );
				this.qvalcntMain.Controls.Add( this.lblInlet );
				this.qvalcntMain.Controls.Add( this.cmdStream1 );
				this.qvalcntMain.Controls.Add( this.stream1Line );
				this.qvalcntMain.Controls.Add( this.qvalchkCooler );
				this.qvalcntMain.Controls.Add( this.cmdStream1a );
				this.qvalcntMain.Controls.Add( this.stream1aLine );
				this.qvalcntMain.Controls.Add( this.qvalchkMercury );
				this.qvalcntMain.Controls.Add( this.cmdStream2 );
				this.qvalcntMain.Controls.Add( this.stream2Line );
				this.qvalcntMain.Controls.Add( this.qvalchkAcidGas );
				this.qvalcntMain.Controls.Add( this.cmdStream3 );
				this.qvalcntMain.Controls.Add( this.stream3Line );
				this.qvalcntMain.Controls.Add( this.lblAcidGas );
				this.qvalcntMain.Controls.Add( this.cmdStream4 );
				this.qvalcntMain.Controls.Add( this.stream4Line );
				this.qvalcntMain.Controls.Add( this.qvalchkDehydration );
				this.qvalcntMain.Controls.Add( this.cmdStream5 );
				this.qvalcntMain.Controls.Add( this.stream5Line );
				this.qvalcntMain.Controls.Add( this.qvalchkDewpoint );
				this.qvalcntMain.Controls.Add( this.cmdStream10 );
				this.qvalcntMain.Controls.Add( this.stream10Line );
				this.qvalcntMain.Controls.Add( this.qvalchkMetering );
				this.qvalcntMain.Controls.Add( this.salesGasLine );
				this.qvalcntMain.Controls.Add( this.lblSalesGas );
				this.qvalcntMain.Controls.Add( this.condensateLine );
				this.qvalcntMain.Controls.Add( this.qvalchkStabiliser );
				this.qvalcntMain.Controls.Add( this.cmdStream9 );
				this.qvalcntMain.Controls.Add( this.stream9Line );
				this.qvalcntMain.Controls.Add( this.lblCondensate );
				this.qvalcntMain.Size = new System.Drawing.Size( 984, 674 );
				// 
				// pnlButtons
				// 
				this.pnlButtons.Location = new System.Drawing.Point( 0, 674 );
				this.pnlButtons.Size = new System.Drawing.Size( 984, 38 );
				// 
				// cmdOK
				// 
				this.cmdOK.Location = new System.Drawing.Point( 740, 8 );
				// 
				// cmdCancel
				// 
				this.cmdCancel.Location = new System.Drawing.Point( 825, 8 );
				// 
				// qvalcboProductSpec
				// 
				this.qvalcboProductSpec.Caption = "Gas product spec.";
				this.qvalcboProductSpec.Location = new System.Drawing.Point( 8, 8 );
				this.qvalcboProductSpec.Margin1 = 110;
				this.qvalcboProductSpec.Margin2 = 350;
				this.qvalcboProductSpec.Name = "qvalcboProductSpec";
				this.qvalcboProductSpec.Size = new System.Drawing.Size( 360, 21 );
				this.qvalcboProductSpec.TabIndex = 0;
				// 
				// process units
				// 
				SetupUnit( this.qvalchkCooler, "qvalchkCooler", "Cooler", 84, 192, 72, 1 );
				SetupUnit( this.qvalchkMercury, "qvalchkMercury", "Mercury", 184, 192, 72, 2 );
				SetupUnit( this.qvalchkAcidGas, "qvalchkAcidGas", "Acid gas removal", 293, 192, 152, 3 );
				SetupUnit( this.qvalchkDehydration, "qvalchkDehydration", "Dehydration", 473, 192, 100, 4 );
				SetupUnit( this.qvalchkDewpoint, "qvalchkDewpoint", "Dewpoint control", 741, 192, 144, 5 );
				SetupUnit( this.qvalchkMetering, "qvalchkMetering", "Metering", 897, 192, 80, 6 );
				SetupUnit( this.qvalchkStabiliser, "qvalchkStabiliser", "Stabiliser", 741, 320, 144, 7 );
				// 
				// streams: the gas train along y = 200, acid gas down from its unit, condensate
				// down from the dewpoint control to the stabiliser and on to export
				// 
				SetupLine( this.stream1Line, "stream1Line", LineDirection.Horizontal, ArrowDirection.Right, true, 56, 188, 28, 24 );
				SetupLine( this.stream1aLine, "stream1aLine", LineDirection.Horizontal, ArrowDirection.Right, true, 156, 188, 28, 24 );
				SetupLine( this.stream2Line, "stream2Line", LineDirection.Horizontal, ArrowDirection.Right, true, 256, 188, 37, 24 );
				SetupLine( this.stream3Line, "stream3Line", LineDirection.Vertical, ArrowDirection.Down, true, 357, 208, 24, 40 );
				SetupLine( this.stream4Line, "stream4Line", LineDirection.Horizontal, ArrowDirection.Right, true, 445, 188, 28, 24 );
				SetupLine( this.stream5Line, "stream5Line", LineDirection.Horizontal, ArrowDirection.Right, true, 573, 188, 168, 24 );
				SetupLine( this.stream10Line, "stream10Line", LineDirection.Horizontal, ArrowDirection.Right, true, 885, 188, 12, 24 );
				SetupLine( this.salesGasLine, "salesGasLine", LineDirection.Vertical, ArrowDirection.Up, true, 925, 164, 24, 28 );
				SetupLine( this.condensateLine, "condensateLine", LineDirection.Vertical, ArrowDirection.Down, true, 793, 208, 36, 112 );
				SetupLine( this.stream9Line, "stream9Line", LineDirection.RightAngleTopRight, ArrowDirection.Right, true, 732, 336, 170, 56 );
				SetupStreamButton( this.cmdStream1, "cmdStream1", "1", 60, 172, 8 );
				SetupStreamButton( this.cmdStream1a, "cmdStream1a", "1a", 160, 172, 9 );
				SetupStreamButton( this.cmdStream2, "cmdStream2", "2", 264, 172, 10 );
				SetupStreamButton( this.cmdStream3, "cmdStream3", "3", 359, 216, 11 );
				SetupStreamButton( this.cmdStream4, "cmdStream4", "4", 449, 172, 12 );
				SetupStreamButton( this.cmdStream5, "cmdStream5", "5", 647, 172, 13 );
				SetupStreamButton( this.cmdStream10, "cmdStream10", "10", 881, 172, 14 );
				SetupStreamButton( this.cmdStream9, "cmdStream9", "9", 857, 356, 15 );
				// 
				// product labels
				// 
				SetupLabel( this.lblInlet, "lblInlet", "Inlet", 4, 190, 52, 20 );
				SetupLabel( this.lblSalesGas, "lblSalesGas", "Sales gas", 901, 144, 72, 20 );
				SetupLabel( this.lblAcidGas, "lblAcidGas", "Acid gas", 329, 248, 80, 20 );
				SetupLabel( this.lblCondensate, "lblCondensate", "Condensate", 902, 354, 76, 20 );
				// 
				// frmGasProcessing
				// 
				this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
				this.ClientSize = new System.Drawing.Size( 984, 712 );
				this.Name = "frmGasProcessing";
				this.Text = "Gas processing";
				this.qvalcntMain.ResumeLayout( false );
				this.pnlButtons.ResumeLayout( false );
				this.ResumeLayout( false );
			}

			private static void SetupUnit( QValueGasProcCheckBox unit, string name, string caption, int x, int y, int width, int tabIndex )
			{
				unit.BackColor = System.Drawing.SystemColors.ActiveCaption;
				unit.Caption = caption;
				unit.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
				unit.Location = new System.Drawing.Point( x, y );
				unit.Name = name;
				unit.Size = new System.Drawing.Size( width, 16 );
				unit.TabIndex = tabIndex;
			}

			private static void SetupLine( ArrowLine line, string name, LineDirection direction, ArrowDirection arrow, bool arrowVisible, int x, int y, int width, int height )
			{
				line.ArrowVisible = arrowVisible;
				line.BackColor = System.Drawing.SystemColors.Control;
				line.Direction = direction;
				line.DirectionArrow = arrow;
				line.LineColor = System.Drawing.Color.Black;
				line.Location = new System.Drawing.Point( x, y );
				line.Name = name;
				line.PenWidth = 2;
				line.Size = new System.Drawing.Size( width, height );
				line.TabStop = false;
			}

			private void SetupStreamButton( QButton button, string name, string stream, int x, int y, int tabIndex )
			{
				button.FlatStyle = System.Windows.Forms.FlatStyle.System;
				button.Font = new System.Drawing.Font( "Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
				button.Location = new System.Drawing.Point( x, y );
				button.Name = name;
				button.Size = new System.Drawing.Size( 20, 16 );
				button.TabIndex = tabIndex;
				button.Text = stream;
				button.Click += new System.EventHandler( this.cmdStream_Click );
			}

			private static void SetupLabel( QLabel label, string name, string text, int x, int y, int width, int height )
			{
				label.BackColor = System.Drawing.SystemColors.Window;
				label.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
				label.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
				label.Location = new System.Drawing.Point( x, y );
				label.Name = name;
				label.Size = new System.Drawing.Size( width, height );
				label.Text = text;
				label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			}

		#endregion

		#region Private Methods

			/// <summary>
			/// Binds the product spec and the unit selections. The change handlers are attached
			/// after binding, so binding starts no recalculation.
			/// </summary>
			private void SetupControls()
			{
				QProperties properties = _gasProcessing.Properties;

				qvalcboProductSpec.UseEnumeration = true;
				qvalcboProductSpec.QValue = properties[ "Concept" ];
				qvalcboProductSpec.ValueChanged += new ValueChangedEventHandler( this.ProductSpecValueChanged );

				BindUnit( qvalchkCooler, properties[ "ProcessCooling" ] );
				BindUnit( qvalchkMercury, properties[ "ProcessMercuryRemoval" ] );
				BindUnit( qvalchkAcidGas, properties[ "ProcessAcidGasRemoval" ] );
				BindUnit( qvalchkDehydration, properties[ "ProcessDehydration" ] );
				BindUnit( qvalchkDewpoint, properties[ "ProcessDewpointControl" ] );
				BindUnit( qvalchkMetering, properties[ "ProcessGasMetering" ] );
				BindUnit( qvalchkStabiliser, properties[ "ProcessStabiliser" ] );
			}

			private void BindUnit( QValueGasProcCheckBox unit, QValue selection )
			{
				unit.QValue = selection;
				unit.ValueChanged += new ValueChangedEventHandler( this.UnitSelectionValueChanged );
			}

			/// <summary>
			/// Shows which units the current configuration holds, and the streams that follow
			/// from them.
			/// </summary>
			private void ShowUnits()
			{
				ShowUnit( qvalchkCooler, _gasProcessing.CoolerPresent() );
				ShowUnit( qvalchkMercury, _gasProcessing.MercuryRemoverPresent() );
				ShowUnit( qvalchkAcidGas, _gasProcessing.AcidGasPresent() );
				ShowUnit( qvalchkDehydration, _gasProcessing.DehydratorPresent() );
				ShowUnit( qvalchkDewpoint, _gasProcessing.DewpointPresent() );
				ShowUnit( qvalchkMetering, _gasProcessing.MeteringPresent() );
				ShowUnit( qvalchkStabiliser, _gasProcessing.StabiliserPresent() );

				// Stream 3 is the acid gas off the acid gas removal unit
				bool acidGas = _gasProcessing.AcidGasPresent();
				stream3Line.Visible = acidGas;
				cmdStream3.Visible = acidGas;
				lblAcidGas.Visible = acidGas;

				// Condensate comes out of the dewpoint control; stream 9 out of the stabiliser
				DisplayConnectedCondensateFlow( _gasProcessing.DewpointPresent() );
				bool stabiliser = _gasProcessing.StabiliserPresent();
				stream9Line.Visible = stabiliser;
				cmdStream9.Visible = stabiliser;
				lblCondensate.Visible = stabiliser;

				QProperties properties = _gasProcessing.Properties;
				DisplayNGLProcesses( properties[ "NGLExported" ].ToBoolean() );
				DisplaySulphurProcess( _gasProcessing.SulphurRemoverPresent() );
				HideOffshoreSpecificControls();
			}

			/// <summary>
			/// A present unit is drawn in the active caption colours, an absent one greyed.
			/// </summary>
			private static void ShowUnit( QValueGasProcCheckBox unit, bool present )
			{
				unit.BackColor = present ? SystemColors.ActiveCaption : SystemColors.InactiveCaption;
				unit.ForeColor = present ? SystemColors.ActiveCaptionText : SystemColors.InactiveCaptionText;
			}

			private void UnitSelectionValueChanged( object sender, EventArgs e )
			{
				ProcessSelected();
			}

			private void ProductSpecValueChanged( object sender, EventArgs e )
			{
				if ( !_refreshing )
				{
					GasProductSpecChanged();
				}
			}

		#endregion

		#region Protected Methods

			/// <summary>
			/// Recalculates the gas processing (which adds or removes the units the selections
			/// ask for) and shows the new values and units.
			/// </summary>
			protected virtual void Recalculate()
			{
				Cursor.Current = Cursors.WaitCursor;
				_gasProcessing.CalculateMeOnly();

				_refreshing = true;
				try
				{
					RefreshControls();
				}
				finally
				{
					_refreshing = false;
				}
				ShowUnits();
				Cursor.Current = Cursors.Default;
			}

			/// <summary>
			/// Builds the configuration of the newly selected product spec.
			/// </summary>
			protected virtual void GasProductSpecChanged()
			{
				_gasProcessing.ChangeProductSpec();
				Recalculate();
			}

			/// <summary>
			/// A unit was selected or deselected.
			/// </summary>
			protected virtual void ProcessSelected()
			{
				if ( !_refreshing )
				{
					Recalculate();
				}
			}

			/// <summary>
			/// The sender is a stream button whose Text is the stream number.
			/// </summary>
			protected virtual void cmdStream_Click( object sender, EventArgs e )
			{
				DisplayStream( ( sender as Button ).Text );
			}

			protected override void OnUnlockAll()
			{
				base.OnUnlockAll();
				ShowUnits();
			}

			/// <summary>
			/// Opens the values of stream "Stream {number}"; on OK the gas processing recalculates.
			/// </summary>
			protected void DisplayStream( string number )
			{
				GasProcessingStream stream = _gasProcessing.SubProject.FindComponentByName( "Stream " + number ) as GasProcessingStream;
				if ( null == stream )
				{
					return;
				}

				using ( frmGasProcessingStream frm = new frmGasProcessingStream( stream ) )
				{
					if ( frm.ShowDialog( this ) == DialogResult.OK )
					{
						Recalculate();
					}
				}
			}

			/// <summary>
			/// Shows whether the cooler is present after its selection changed.
			/// </summary>
			protected void UpdateCooling()
			{
				qvalchkCooler.RefreshValue();
				ShowUnit( qvalchkCooler, _gasProcessing.CoolerPresent() );
			}

			/// <summary>
			/// The condensate line from the dewpoint control to the stabiliser is drawn only
			/// while condensate flows that way.
			/// </summary>
			protected void DisplayConnectedCondensateFlow( bool condensateAvailable )
			{
				condensateLine.Visible = condensateAvailable;
			}

			/// <summary>
			/// With NGL exported the stabiliser product leaves as NGL.
			/// </summary>
			protected void DisplayNGLProcesses( bool nglExported )
			{
				lblCondensate.Text = nglExported ? "NGL" : "Condensate";
			}

			/// <summary>
			/// While the sulphur plant is shown, the acid gas (stream 3) runs down to it instead of
			/// ending at the acid gas label.
			/// </summary>
			protected void DisplaySulphurProcess( bool sulphurPlantVisible )
			{
				if ( sulphurPlantVisible )
				{
					stream3Line.Height = SulphurUnitTop - stream3Line.Top;
					lblAcidGas.Visible = false;
				}
				else
				{
					stream3Line.Height = lblAcidGas.Top - stream3Line.Top;
				}
			}

			/// <summary>
			/// Onshore the stabilised condensate is spiked into the oil (see
			/// GasProcessing.SpikeGasolineIntoOil) and not exported on its own, so the condensate
			/// export is shown offshore only.
			/// </summary>
			protected void HideOffshoreSpecificControls()
			{
				if ( !_gasProcessing.Properties[ "IsOffshore" ].ToBoolean() )
				{
					lblCondensate.Visible = false;
					cmdStream9.Visible = false;
				}
			}

		#endregion
	}
}
