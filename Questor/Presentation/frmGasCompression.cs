/*
 * Edits a gas compression sub-component in a form with four process columns (flash, export, lift,
 * injection), a derating group and a weights group. Assigning the GasCompression property stores
 * the domain object and binds every QValue control. Controls bind either to keys in the object's
 * Properties bag or to properties of the sub-object each process returns. Each section's
 * initializer asks the domain object for its process sub-object. If one is returned, the section's
 * controls are bound to it; if null comes back, the values the controls still hold are reset.
 * Every event that can change results runs the same sequence: CalculateMeOnly on the domain
 * object, a full rebind through InitializeQValueControls, then the inherited RefreshControls. The
 * pipeline sizing button opens a modal export dialog, and a clone of the property bag is restored
 * if that dialog is cancelled.
 */
using System;
using System.Windows.Forms;
using System.Collections.Specialized;

using RalnoTo.Questor.Core;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.Presentation.QValueControls;

namespace RalnoTo.Questor.Presentation
{
	/// <summary>
	/// Summary description for frmGasCompression.
	/// </summary>
	public class frmGasCompression : RalnoTo.Questor.CoreUI.frmQValueSubComponentBase
	{
		/// <summary>
		/// Set only through the GasCompression property. The parameterless constructor never sets
		/// it, so every handler that dereferences it needs the property assigned first.
		/// </summary>
		private RalnoTo.Questor.Domain.Component.GasCompression _GasCompression = null;
		/// <summary>
		/// Read by each section initializer for the top-level Properties bag, which holds the
		/// selection flags, driver ratings and derating values.
		/// </summary>
		private RalnoTo.Questor.Domain.Component.IQTechnicalEngine _GasCompressionTE = null;
		private QValueControls.QValueTextBox qvaltxtGasLiftInjCompressors;
		private System.Windows.Forms.Button btnRecalc;
		private RalnoTo.Questor.Domain.Project.QFieldDevProject _project;
		private RalnoTo.Questor.Domain.Component.ComponentType _parentComponentType;
		protected RalnoTo.Questor.CoreUI.FixedGroupBox grpDeratingFactor;
		private QValueControls.QValueTextBox qvaltxtDeratedPowerBasedOn;
		private QValueControls.QValueTextBox qvaltxtDeratingFactor;
		protected RalnoTo.Questor.CoreUI.FixedGroupBox grpWeights;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxt_GI_ScrubberWeight;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxt_GI_CompressorWeight;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxt_GI_CoolerWeight;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxt_GL_ScrubberWeight;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxt_GL_CompressorWeight;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxt_GL_CoolerWeight;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxt_EG_ScrubberWeight;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxt_EG_CompressorWeight;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxt_FG_ScrubberWeight;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxt_FG_CompressorWeight;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxt_FG_CoolerWeight;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxt_EG_CoolerWeight;
		private RalnoTo.Questor.CoreUI.FixedGroupBox grpDuty;
		private RalnoTo.Questor.CoreUI.FixedGroupBox grpGasInjection;
		private RalnoTo.Questor.Presentation.QValueControls.QValueComboBox qvalcbo_GI_CompressorType;
		private RalnoTo.Questor.Presentation.QValueControls.QValueComboBox qvalcbo_GL_CompressorType;
		private RalnoTo.Questor.Presentation.QValueControls.QValueComboBox qvalcbo_FG_CompressorType;
		private RalnoTo.Questor.Presentation.QValueControls.QValueComboBox qvalcbo_EG_CompressorType;
		private RalnoTo.Questor.Presentation.QValueControls.QValueComboBox qvalcbo_GI_DriverType;
		private RalnoTo.Questor.Presentation.QValueControls.QValueComboBox qvalcbo_GL_DriverType;
		private RalnoTo.Questor.Presentation.QValueControls.QValueComboBox qvalcbo_FG_DriverType;
		private RalnoTo.Questor.Presentation.QValueControls.QValueComboBox qvalcbo_EG_DriverType;
		private RalnoTo.Questor.Presentation.QValueControls.QValueComboBox qvalcbo_GI_NumberOfStages;
		private RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox qvalchk_GI_Selected;
		private RalnoTo.Questor.Presentation.QValueControls.QValueRadioButton qvalrad_GI_CoolerType;
		private System.Windows.Forms.Label lblGasInjectionPercentage;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxt_GI_DriverRating;
		private RalnoTo.Questor.Presentation.QValueControls.QValueComboBox qvalcbo_GI_TurbineDriverType;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxt_GI_DeratedPower;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxt_GI_DesignDuty;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxt_GI_NumberOfCompressors;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxt_GI_SuctionPressure;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxt_GI_Power;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxt_GI_DesignQuantity;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxt_GI_DischargePressure;
		private System.Windows.Forms.Label lblCoolers;
		private RalnoTo.Questor.CoreUI.FixedGroupBox grpGasLift;
		private QValueControls.QValueComboBox qvalcbo_GL_NumberOfStages;
		private QValueControls.QValueCheckBox qvalchk_GL_Selected;
		private QValueControls.QValueRadioButton qvalrad_GL_CoolerType;
		private System.Windows.Forms.Label lblGasLiftPercentage;
		private QValueControls.QValueTextBox qvaltxt_GL_DriverRating;
		private QValueControls.QValueComboBox qvalcbo_GL_TurbineDriverType;
		private QValueControls.QValueTextBox qvaltxt_GL_DeratedPower;
		private QValueControls.QValueTextBox qvaltxt_GL_DesignDuty;
		private QValueControls.QValueTextBox qvaltxt_GL_NumberOfCompressors;
		private QValueControls.QValueTextBox qvaltxt_GL_SuctionPressure;
		private QValueControls.QValueTextBox qvaltxt_GL_Power;
		private QValueControls.QValueTextBox qvaltxt_GL_DesignQuantity;
		private QValueControls.QValueTextBox qvaltxt_GL_DischargePressure;
		private RalnoTo.Questor.CoreUI.FixedGroupBox grpFlashGas;
		private RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox qvalchk_FG_Selected;
		private RalnoTo.Questor.Presentation.QValueControls.QValueRadioButton qvalrad_FG_CoolerType;
		private System.Windows.Forms.Label lblFlashGasPercentage;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxt_FG_DriverRating;
		private RalnoTo.Questor.Presentation.QValueControls.QValueComboBox qvalcbo_FG_TurbineDriverType;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxt_FG_DeratedPower;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxt_FG_DesignDuty;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxt_FG_NumberOfCompressors;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxt_FG_Power;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label lblRating;
		private System.Windows.Forms.Label lblDriverType;
		private System.Windows.Forms.Label labDriverType;
		private System.Windows.Forms.Label labDerPower;
		private System.Windows.Forms.Label labPower;
		private System.Windows.Forms.Label lblCompressorType;
		private System.Windows.Forms.Label lblNumberOfStages;
		private System.Windows.Forms.Label labDisPress;
		private System.Windows.Forms.Label labSucPress;
		private System.Windows.Forms.Label labDesQuant;
		private RalnoTo.Questor.CoreUI.FixedGroupBox grpExportGas;
		private RalnoTo.Questor.Presentation.QValueControls.QValueComboBox qvalcbo_EG_NumberOfStages;
		private RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox qvalchk_EG_Selected;
		private RalnoTo.Questor.Presentation.QValueControls.QValueRadioButton qvalrad_EG_CoolerType;
		private System.Windows.Forms.Label lblExportGasPercentage;
		private System.Windows.Forms.Button btnPipelineSizing;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxt_EG_DriverRating;
		private RalnoTo.Questor.Presentation.QValueControls.QValueComboBox qvalcbo_EG_TurbineDriverType;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxt_EG_DeratedPower;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxt_EG_DesignDuty;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxt_EG_NumberOfCompressors;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxt_EG_SuctionPressure;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxt_EG_Power;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxt_EG_DesignQuantity;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxt_EG_DischargePressure;
		/// <summary>
		/// Starts with no synchronisation target from the designer. The export initializer sets the
		/// target to the export sub-object's pigging data.
		/// </summary>
		protected RalnoTo.Questor.Presentation.QValueControls.QValueContainer qvalcntPigging;
		private System.Windows.Forms.Label lblPigLauncher;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvaltxt_EG_PigLauncherWeight;
		private RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox qvalchk_EG_PigLauncher;

		/// <summary>
		/// Designer container. Dispose checks it for null before disposing it.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Builds the controls but binds no values, because no GasCompression is assigned here.
		/// </summary>
		public frmGasCompression()
		{
			InitializeComponent();
		}


		/// <summary>
		/// The cast on the last line throws InvalidCastException unless subComponent is a
		/// GasCompression. A null parentComponent fails when its ComponentType is read.
		/// </summary>
		public frmGasCompression(QFieldDevSubComponent subComponent, 
			QFieldDevComponent parentComponent, 
			QFieldDevProject project)
			: base(subComponent, parentComponent)
		{
			// The controls must exist before the GasCompression assignment below, because that
			// setter writes QValues into them and would throw on null fields.
			InitializeComponent();

			// The parent type is stored because the pipeline sizing dialog needs it.
			_parentComponentType = parentComponent.ComponentType;
			_project = project;
			// This assignment triggers the full binding of all four sections through the property
			// setter.
			GasCompression = (GasCompression) subComponent;
		}

		#region Dispose

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed resources are released only on an explicit Dispose, not from a finalizer.
			// The base call runs in both cases.
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#endregion

		/// <summary>
		/// Clears a value back to null so that the controls of an absent process show nothing. A
		/// control that was never bound has a null QValue, which is ignored.
		/// </summary>
		private void DisableQValue(QValue qval)
		{
			if (qval != null)
			{
				qval.ResetToNull();
			}
		}


		/// <summary>
		/// Initialize all QValue controls with appropriate QValues
		/// </summary>
		private void InitializeQValueControls()
		{
			// General group
			QProperties qprops = _GasCompressionTE.Properties;

			// Both derating values come from the top-level bag, so they stay bound even when every
			// process sub-object is absent.
			qvaltxtDeratingFactor.QValue = qprops["DeratingFactor"];
			// The designer marks this control read-only, so the value is shown but not edited
			// here.
			qvaltxtDeratedPowerBasedOn.QValue = qprops["DeratingFactorTemp"];

			// The order of the four sections follows the column order of the duty group: flash,
			// export, lift, injection.
			InitializeFlashGasQValueControls();
			InitializeExportGasQValueControls();
			InitializeGasLiftQValueControls();
			InitializeGasInjectionQValueControls();
		}


		/// <summary>
		/// Binds the flash gas column and its three weight boxes. Unlike the other three columns,
		/// flash gas has no suction, discharge, design quantity or stage controls, so none of those
		/// keys are read.
		/// </summary>
		private void InitializeFlashGasQValueControls()
		{
			QProperties qprops = _GasCompressionTE.Properties;

			// Flash Gas Component
			qvalchk_FG_Selected.QValue = qprops["FlashRequired"];
			qvaltxt_FG_DriverRating.QValue = qprops["FlashGasDriverRating"];

			// A null return means this process does not exist for the current selection. The else
			// branch then clears every value still bound to the controls from a previous binding.
			GasCompGeneral gasComp = _GasCompression.FlashGas();
			// Casting a null reference yields null, so the test below amounts to a null test on
			// gasComp. A non-null object that does not implement IQTechnicalEngine would throw
			// InvalidCastException here instead.
			IQTechnicalEngine qte = (IQTechnicalEngine) gasComp;
			if (qte != null)
			{
				QProperties propGasComp = qte.Properties;

				// Initialize with appropriate QValues
				qvalcbo_FG_CompressorType.UseEnumeration = true;
				qvalcbo_FG_CompressorType.QValue = propGasComp["CompressorType"];
				qvaltxt_FG_DeratedPower.QValue = propGasComp["DeratedPower"];
				qvaltxt_FG_DesignDuty.QValue = propGasComp["DutyPerCompressor"];
				qvaltxt_FG_NumberOfCompressors.QValue = propGasComp["NumberOfCompressors"];
				qvaltxt_FG_Power.QValue = propGasComp["Power"];

				// Driver types are re-bound on every initialization because the available drivers
				// depend on the compressor type chosen just above.
				SetDriverTypesForCompressorType(gasComp, qvalcbo_FG_DriverType);

				// Enumeration mode is switched on only while the turbine list is empty, so items
				// already loaded are kept on a rebind.
				if (!qvalcbo_FG_TurbineDriverType.HasItems)
				{
					qvalcbo_FG_TurbineDriverType.UseEnumeration = true;
				}
				qvalcbo_FG_TurbineDriverType.QValue = propGasComp["TurbineID"];

				// CoolerType radio buttons
				QValue selectedCooler = propGasComp["CoolerType"];
				ListDictionary coolerTypes = _GasCompression.UICoolerTypes();
				// Radio buttons are laid out in a single column: one button for each cooler type
				// that UICoolerTypes returns.
				qvalrad_FG_CoolerType.DimensionQRadioButton(coolerTypes, coolerTypes.Count, 1, 90, 10, 90, 25, selectedCooler);

				qvaltxt_FG_ScrubberWeight.QValue = propGasComp["ScrubbersWeight"];
				qvaltxt_FG_CompressorWeight.QValue = propGasComp["CompressorWeight"];
				// Runs after the scrubber and compressor weights are bound, so all three weight
				// boxes in the flash column are bound to the same sub-object.
				SetFGCoolerWeightOnType();

				// The % label sits next to the design duty box and is shown only while the process
				// exists.
				lblFlashGasPercentage.Visible = true;
			}
			else
			{
				// Every value bound in the column is reset, but the selection checkbox is not
				// touched, so its flag still displays for an absent process.
				DisableQValue(qvaltxt_FG_DriverRating.QValue);
				DisableQValue(qvaltxt_FG_DeratedPower.QValue);
				DisableQValue(qvaltxt_FG_DesignDuty.QValue);
				DisableQValue(qvalcbo_FG_CompressorType.QValue);
				DisableQValue(qvaltxt_FG_NumberOfCompressors.QValue);
				DisableQValue(qvaltxt_FG_Power.QValue);
				DisableQValue(qvalcbo_FG_DriverType.QValue);
				DisableQValue(qvalcbo_FG_TurbineDriverType.QValue);
				DisableQValue(qvalrad_FG_CoolerType.QValue);
                DisableQValue(qvaltxt_FG_ScrubberWeight.QValue);
                DisableQValue(qvaltxt_FG_CompressorWeight.QValue);
                DisableQValue(qvaltxt_FG_CoolerWeight.QValue);
                // Reset clears the radio buttons built by DimensionQRadioButton, not just their
                // value, so a later rebind starts with no stale buttons.
                qvalrad_FG_CoolerType.Reset();

				lblFlashGasPercentage.Visible = false;
				// A repaint is forced here because the cleared values would otherwise keep showing
				// their old text.
				qvalcntMain.RefreshValues();
			}
		}


		/// <summary>
		/// Binds the export gas column. Compared with flash gas it adds suction, discharge, design
		/// quantity and stage controls, the pig launcher pair and the state of the pipeline sizing
		/// button.
		/// </summary>
		private void InitializeExportGasQValueControls()
		{
			QProperties qprops = _GasCompressionTE.Properties;

			// Export Gas Component
			qvalchk_EG_Selected.QValue = qprops["ExportRequired"];
			// Unlike the flash section, the else branch below leaves this driver rating bound with
			// its value.
			qvaltxt_EG_DriverRating.QValue = qprops["ExportGasDriverRating"];

			GasCompGeneral gasComp = _GasCompression.ExportGas();
			IQTechnicalEngine qte = (IQTechnicalEngine) gasComp;

			if (qte != null)
			{
				QProperties propGasComp = qte.Properties;

				// Initialize with appropriate QValues
				qvaltxt_EG_SuctionPressure.QValue = propGasComp["SuctionPressure"];
				qvaltxt_EG_Power.QValue = propGasComp["Power"];
				qvaltxt_EG_DesignQuantity.QValue = propGasComp["DesignQuantity"];
				qvaltxt_EG_DischargePressure.QValue = propGasComp["DischargePressure"];

				qvalcbo_EG_CompressorType.UseEnumeration = true;
				qvalcbo_EG_CompressorType.QValue = propGasComp["CompressorType"];

				// The stage list is loaded before the stage value is assigned. The lift and
				// injection columns load their lists from the same UICompressionStageCount call.
				qvalcbo_EG_NumberOfStages.Items = _GasCompression.UICompressionStageCount();
				qvalcbo_EG_NumberOfStages.QValue = propGasComp["NumberOfCompressionStages"];			
				
				qvaltxt_EG_DeratedPower.QValue = propGasComp["DeratedPower"];
				qvaltxt_EG_DesignDuty.QValue = propGasComp["DutyPerCompressor"];
				qvaltxt_EG_NumberOfCompressors.QValue = propGasComp["NumberOfCompressors"];

				SetDriverTypesForCompressorType(gasComp, qvalcbo_EG_DriverType);
				if (!qvalcbo_EG_TurbineDriverType.HasItems)
				{
					qvalcbo_EG_TurbineDriverType.UseEnumeration = true;
				}
				qvalcbo_EG_TurbineDriverType.QValue = propGasComp["TurbineID"];

				// CoolerType radio buttons
				QValue selectedCooler = propGasComp["CoolerType"];
				ListDictionary coolerTypes = _GasCompression.UICoolerTypes();
				qvalrad_EG_CoolerType.DimensionQRadioButton(coolerTypes, coolerTypes.Count, 1, 90, 10, 90, 25, selectedCooler);

				qvaltxt_EG_ScrubberWeight.QValue = propGasComp["ScrubbersWeight"];
				qvaltxt_EG_CompressorWeight.QValue = propGasComp["CompressorWeight"];
				SetEGCoolerWeightOnType();

				// The export sub-object is cast to its concrete type to reach its pigging data.
				// The pigging container then syncs with that object rather than with the main
				// component.
				GasCompExport gasCompExport = (GasCompExport)gasComp;
				qvalchk_EG_PigLauncher.QValue = gasCompExport.Pigging.PiggingSelected;
				qvaltxt_EG_PigLauncherWeight.QValue = gasCompExport.Pigging.PiggingWeight;
				qvalcntPigging.ComponentForSynchronisation = (IRecalculable)gasCompExport.Pigging;

				lblExportGasPercentage.Visible = true;
				// Pipeline sizing is offered only when a sales gas pipeline leaves this component
				// and export gas is selected.
				btnPipelineSizing.Enabled = (GasExportPipelineExists() && qvalchk_EG_Selected.QValue.ToBoolean());
			}
			else
			{
				DisableQValue(qvaltxt_EG_SuctionPressure.QValue);
				DisableQValue(qvaltxt_EG_Power.QValue);
				DisableQValue(qvaltxt_EG_DesignQuantity.QValue);
				DisableQValue(qvaltxt_EG_DischargePressure.QValue);
				DisableQValue(qvalcbo_EG_CompressorType.QValue);
				DisableQValue(qvalcbo_EG_NumberOfStages.QValue);
				DisableQValue(qvaltxt_EG_DeratedPower.QValue);
				DisableQValue(qvaltxt_EG_DesignDuty.QValue);
				DisableQValue(qvaltxt_EG_NumberOfCompressors.QValue);
				DisableQValue(qvalcbo_EG_DriverType.QValue);
				DisableQValue(qvalcbo_EG_TurbineDriverType.QValue);
				DisableQValue(qvalrad_EG_CoolerType.QValue);
                DisableQValue(qvaltxt_EG_ScrubberWeight.QValue);
                DisableQValue(qvaltxt_EG_CompressorWeight.QValue);
                DisableQValue(qvaltxt_EG_CoolerWeight.QValue);
                // The pigging values are reset here, but qvalcntPigging keeps whatever
                // synchronisation target an earlier binding gave it.
                DisableQValue(qvalchk_EG_PigLauncher.QValue);
                DisableQValue(qvaltxt_EG_PigLauncherWeight.QValue);
                qvalrad_EG_CoolerType.Reset();

                lblExportGasPercentage.Visible = false;
				qvalcntMain.RefreshValues();
				// When the export process is absent, the button is disabled whatever pipelines
				// exist.
				btnPipelineSizing.Enabled = false;
			}
		}


		/// <summary>
		/// Binds the gas lift column with the same keys and order as the export column, minus the
		/// pig launcher pair and the pipeline button.
		/// </summary>
		private void InitializeGasLiftQValueControls()
		{
			QProperties qprops = _GasCompressionTE.Properties;

			// Gas Lift Component
			qvalchk_GL_Selected.QValue = qprops["LiftRequired"];
			// Unlike the flash section, the else branch below leaves this driver rating bound with
			// its value.
			qvaltxt_GL_DriverRating.QValue = qprops["GasLiftDriverRating"];

			GasCompGeneral gasComp = _GasCompression.LiftGas();
			IQTechnicalEngine qte = (IQTechnicalEngine) gasComp;

			if (qte != null)
			{
				QProperties propGasComp = qte.Properties;

				// Initialize with appropriate QValues
				qvaltxt_GL_SuctionPressure.QValue = propGasComp["SuctionPressure"];
				qvaltxt_GL_Power.QValue = propGasComp["Power"];
				qvaltxt_GL_DesignQuantity.QValue = propGasComp["DesignQuantity"];
				qvaltxt_GL_DischargePressure.QValue = propGasComp["DischargePressure"];

				qvalcbo_GL_CompressorType.UseEnumeration = true;
				qvalcbo_GL_CompressorType.QValue = propGasComp["CompressorType"];

				qvalcbo_GL_NumberOfStages.Items = _GasCompression.UICompressionStageCount();
				qvalcbo_GL_NumberOfStages.QValue = propGasComp["NumberOfCompressionStages"];			
				
				qvaltxt_GL_DeratedPower.QValue = propGasComp["DeratedPower"];
				qvaltxt_GL_DesignDuty.QValue = propGasComp["DutyPerCompressor"];
				qvaltxt_GL_NumberOfCompressors.QValue = propGasComp["NumberOfCompressors"];

				SetDriverTypesForCompressorType(gasComp, qvalcbo_GL_DriverType);
				if (!qvalcbo_GL_TurbineDriverType.HasItems)
				{
					qvalcbo_GL_TurbineDriverType.UseEnumeration = true;
				}
				qvalcbo_GL_TurbineDriverType.QValue = propGasComp["TurbineID"];

				// CoolerType radio buttons
				QValue selectedCooler = propGasComp["CoolerType"];
				ListDictionary coolerTypes = _GasCompression.UICoolerTypes();
				qvalrad_GL_CoolerType.DimensionQRadioButton(coolerTypes, coolerTypes.Count, 1, 90, 10, 90, 25, selectedCooler);

				qvaltxt_GL_ScrubberWeight.QValue = propGasComp["ScrubbersWeight"];
				qvaltxt_GL_CompressorWeight.QValue = propGasComp["CompressorWeight"];
				SetGLCoolerWeightOnType();
				lblGasLiftPercentage.Visible = true;
			}
			else
			{
				DisableQValue(qvaltxt_GL_SuctionPressure.QValue);
				DisableQValue(qvaltxt_GL_Power.QValue);
				DisableQValue(qvaltxt_GL_DesignQuantity.QValue);
				DisableQValue(qvaltxt_GL_DischargePressure.QValue);
				DisableQValue(qvalcbo_GL_CompressorType.QValue);
				DisableQValue(qvalcbo_GL_NumberOfStages.QValue);
				DisableQValue(qvaltxt_GL_DeratedPower.QValue);
				DisableQValue(qvaltxt_GL_DesignDuty.QValue);
				DisableQValue(qvaltxt_GL_NumberOfCompressors.QValue);
				DisableQValue(qvalcbo_GL_DriverType.QValue);
				DisableQValue(qvalcbo_GL_TurbineDriverType.QValue);
				DisableQValue(qvalrad_GL_CoolerType.QValue);
                DisableQValue(qvaltxt_GL_ScrubberWeight.QValue);
                DisableQValue(qvaltxt_GL_CompressorWeight.QValue);
                DisableQValue(qvaltxt_GL_CoolerWeight.QValue);
                qvalrad_GL_CoolerType.Reset();
				lblGasLiftPercentage.Visible = false;
				qvalcntMain.RefreshValues();
			}
		}


		/// <summary>
		/// Binds the gas injection column like the lift column, but for the InjectionGas sub-object
		/// and the injection keys of the top-level bag.
		/// </summary>
		private void InitializeGasInjectionQValueControls()
		{
			QProperties qprops = _GasCompressionTE.Properties;

			// Gas Injection Component
			qvalchk_GI_Selected.QValue = qprops["InjectionRequired"];
			// Unlike the flash section, the else branch below leaves this driver rating bound with
			// its value.
			qvaltxt_GI_DriverRating.QValue = qprops["GasInjectionDriverRating"];

			GasCompGeneral gasComp = _GasCompression.InjectionGas();
			IQTechnicalEngine qte = (IQTechnicalEngine) gasComp;

			if (qte != null)
			{
				QProperties propGasComp = qte.Properties;

				// Initialize with appropriate QValues
				qvaltxt_GI_SuctionPressure.QValue = propGasComp["SuctionPressure"];
				qvaltxt_GI_Power.QValue = propGasComp["Power"];
				qvaltxt_GI_DesignQuantity.QValue = propGasComp["DesignQuantity"];

				qvalcbo_GI_CompressorType.UseEnumeration = true;
				qvalcbo_GI_CompressorType.QValue = propGasComp["CompressorType"];

				qvalcbo_GI_NumberOfStages.Items = _GasCompression.UICompressionStageCount();
				qvalcbo_GI_NumberOfStages.QValue = propGasComp["NumberOfCompressionStages"];							
				
				qvaltxt_GI_DischargePressure.QValue = propGasComp["DischargePressure"];
				qvaltxt_GI_DeratedPower.QValue = propGasComp["DeratedPower"];
				qvaltxt_GI_DesignDuty.QValue = propGasComp["DutyPerCompressor"];
				qvaltxt_GI_NumberOfCompressors.QValue = propGasComp["NumberOfCompressors"];

				SetDriverTypesForCompressorType(gasComp, qvalcbo_GI_DriverType);
				if (!qvalcbo_GI_TurbineDriverType.HasItems)
				{
					qvalcbo_GI_TurbineDriverType.UseEnumeration = true;
				}
				qvalcbo_GI_TurbineDriverType.QValue = propGasComp["TurbineID"];

				// CoolerType radio buttons
				QValue selectedCooler = propGasComp["CoolerType"];
				ListDictionary coolerTypes = _GasCompression.UICoolerTypes();
				qvalrad_GI_CoolerType.DimensionQRadioButton(coolerTypes, coolerTypes.Count, 1, 90, 10, 90, 25, selectedCooler);

				qvaltxt_GI_ScrubberWeight.QValue = propGasComp["ScrubbersWeight"];
				qvaltxt_GI_CompressorWeight.QValue = propGasComp["CompressorWeight"];
				SetGICoolerWeightOnType();

				lblGasInjectionPercentage.Visible = true;
			}
			else
			{
				DisableQValue(qvaltxt_GI_SuctionPressure.QValue);
				DisableQValue(qvaltxt_GI_Power.QValue);
				DisableQValue(qvaltxt_GI_DesignQuantity.QValue);
				DisableQValue(qvaltxt_GI_DischargePressure.QValue);
				DisableQValue(qvalcbo_GI_CompressorType.QValue);
				DisableQValue(qvalcbo_GI_NumberOfStages.QValue);
				DisableQValue(qvaltxt_GI_DeratedPower.QValue);
				DisableQValue(qvaltxt_GI_DesignDuty.QValue);
				DisableQValue(qvaltxt_GI_NumberOfCompressors.QValue);
				DisableQValue(qvalcbo_GI_DriverType.QValue);
				DisableQValue(qvalcbo_GI_TurbineDriverType.QValue);
				DisableQValue(qvalrad_GI_CoolerType.QValue);
                DisableQValue(qvaltxt_GI_ScrubberWeight.QValue);
                DisableQValue(qvaltxt_GI_CompressorWeight.QValue);
                DisableQValue(qvaltxt_GI_CoolerWeight.QValue);
                qvalrad_GI_CoolerType.Reset();
				lblGasInjectionPercentage.Visible = false;
				qvalcntMain.RefreshValues();
			}
		}

		
		
		/// <summary>
		/// Looks for an outbound oil or gas pipeline whose flow type is Sales and whose inbound
		/// links include this component. It returns false when there are no outbound links.
		/// </summary>
		private bool GasExportPipelineExists()
		{
			foreach (QFieldDevComponent qfdc in _parentComponent.OutboundLinks)
			{
				if ((qfdc.ComponentType == ComponentType.PIPELINE) || 
					(qfdc.ComponentType == ComponentType.PIPELINE))
				{
					// The cast throws InvalidCastException if a component of type PIPELINE does
					// not implement IComponentPipeline.
					IComponentPipeline iPipe = (IComponentPipeline) qfdc;
					// The returned flow type is cast to the PipeSize.FlowType enum, and only Gas
					// passes the test below.
					Domain.Component.PipeSize.FlowType flType = (Domain.Component.PipeSize.FlowType) iPipe.FlowType();
					// The method returns true on the first gas pipeline whose inbound links
					// contain this component. For example, a gas pipeline fed only by another
					// component is skipped, and the loop moves on.
					if ((pipelineExportsFromHere(_parentComponent, qfdc)) && 
						(flType == Domain.Component.PipeSize.FlowType.Gas))
					{
						return true;
					}
				}
			}
			// Also reached when OutboundLinks is empty or no link is a pipeline.
			return false;
		}


		/// <summary>
		/// Matches by ID rather than by reference, so a different instance of the same component
		/// still counts as linked.
		/// </summary>
		private bool pipelineExportsFromHere(QFieldDevComponent thisComponent, QFieldDevComponent pipeline)
		{
			bool foundComponent = false;
			foreach (QFieldDevComponent qfdc1 in pipeline.InboundLinks)
			{
				// The loop stops at the first ID match. An empty InboundLinks leaves the result
				// false.
				if (qfdc1.ID == thisComponent.ID) 
				{
					foundComponent = true;
					break;
				}
			}
			return foundComponent;
		}



		/// <summary>
		/// The cooler weight is bound to the sub-object's cooler quantity property, not to a key in
		/// the Properties bag. This method is called after the cooler type radio buttons are bound.
		/// </summary>
		private void SetEGCoolerWeightOnType()
		{
			GasCompGeneral gasComp = _GasCompression.ExportGas();
			if (gasComp != null)
			{
				qvaltxt_EG_CoolerWeight.QValue = gasComp.CoolersQuantityProperty;
			}
		}


		/// <summary>
		/// When FlashGas returns null, the cooler weight box keeps its previous binding. The flash
		/// initializer's else branch resets that value instead.
		/// </summary>
		private void SetFGCoolerWeightOnType()
		{
			GasCompGeneral gasComp = _GasCompression.FlashGas();
			if (gasComp != null)
			{
				qvaltxt_FG_CoolerWeight.QValue = gasComp.CoolersQuantityProperty;
			}
		}


		/// <summary>
		/// Same as the flash version, for the injection sub-object. A null sub-object leaves the
		/// previous binding in place.
		/// </summary>
		private void SetGICoolerWeightOnType()
		{
			GasCompGeneral gasComp = _GasCompression.InjectionGas();
			if (gasComp != null)
			{
				qvaltxt_GI_CoolerWeight.QValue = gasComp.CoolersQuantityProperty;
			}
		}


		/// <summary>
		/// Same as the flash version, for the lift sub-object. A null sub-object leaves the
		/// previous binding in place.
		/// </summary>
		private void SetGLCoolerWeightOnType()
		{
			GasCompGeneral gasComp = _GasCompression.LiftGas();
			if (gasComp != null)
			{
				qvaltxt_GL_CoolerWeight.QValue = gasComp.CoolersQuantityProperty;
			}
		}

		
		/// <summary>
		/// The list is cleared first so that driver entries for the previous compressor type are
		/// not kept when the enumeration reloads.
		/// </summary>
		private void SetDriverTypesForCompressorType(GasCompGeneral compressionSystem, QValueComboBox driverTypeCombo)
		{
			driverTypeCombo.ClearList();
			driverTypeCombo.UseEnumeration = true;
			// The driver value comes from the sub-object's DriverTypeProperty, not the Properties
			// bag. compressionSystem must be non-null; the initializers meet this by calling here
			// only inside their non-null branch.
			driverTypeCombo.QValue = compressionSystem.DriverTypeProperty;
		}


		#region OnUnlockAll

		/// <summary>
		/// After an unlock-all, values can return to their calculated defaults, so every binding is
		/// rebuilt.
		/// </summary>
		protected override void OnUnlockAll() 
		{
			// The base unlock runs first, so the rebind below reads values that are already
			// unlocked.
			base.OnUnlockAll();
			InitializeQValueControls();
			RefreshControls();
		}

		#endregion
        #region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.qvaltxtGasLiftInjCompressors = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.btnRecalc = new System.Windows.Forms.Button();
			this.grpDeratingFactor = new RalnoTo.Questor.CoreUI.FixedGroupBox();
			this.qvaltxtDeratedPowerBasedOn = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtDeratingFactor = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.grpWeights = new RalnoTo.Questor.CoreUI.FixedGroupBox();
			this.qvaltxt_EG_CoolerWeight = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxt_GI_ScrubberWeight = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxt_GI_CompressorWeight = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxt_GI_CoolerWeight = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxt_GL_ScrubberWeight = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxt_GL_CompressorWeight = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxt_GL_CoolerWeight = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxt_EG_ScrubberWeight = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxt_EG_CompressorWeight = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.qvaltxt_FG_ScrubberWeight = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxt_FG_CompressorWeight = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxt_FG_CoolerWeight = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvalcntPigging = new RalnoTo.Questor.Presentation.QValueControls.QValueContainer();
			this.lblPigLauncher = new System.Windows.Forms.Label();
			this.qvalchk_EG_PigLauncher = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
			this.qvaltxt_EG_PigLauncherWeight = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.grpDuty = new RalnoTo.Questor.CoreUI.FixedGroupBox();
			this.grpGasInjection = new RalnoTo.Questor.CoreUI.FixedGroupBox();
			this.qvalcbo_GI_CompressorType = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
			this.qvalcbo_GI_DriverType = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
			this.qvalcbo_GI_NumberOfStages = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
			this.qvalchk_GI_Selected = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
			this.qvalrad_GI_CoolerType = new RalnoTo.Questor.Presentation.QValueControls.QValueRadioButton();
			this.lblGasInjectionPercentage = new System.Windows.Forms.Label();
			this.qvaltxt_GI_DriverRating = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvalcbo_GI_TurbineDriverType = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
			this.qvaltxt_GI_DeratedPower = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxt_GI_DesignDuty = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxt_GI_NumberOfCompressors = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxt_GI_SuctionPressure = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxt_GI_Power = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxt_GI_DesignQuantity = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxt_GI_DischargePressure = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.lblCoolers = new System.Windows.Forms.Label();
			this.grpGasLift = new RalnoTo.Questor.CoreUI.FixedGroupBox();
			this.qvalcbo_GL_CompressorType = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
			this.qvalcbo_GL_DriverType = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
			this.qvalcbo_GL_NumberOfStages = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
			this.qvalchk_GL_Selected = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
			this.qvalrad_GL_CoolerType = new RalnoTo.Questor.Presentation.QValueControls.QValueRadioButton();
			this.lblGasLiftPercentage = new System.Windows.Forms.Label();
			this.qvaltxt_GL_DriverRating = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvalcbo_GL_TurbineDriverType = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
			this.qvaltxt_GL_DeratedPower = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxt_GL_DesignDuty = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxt_GL_NumberOfCompressors = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxt_GL_SuctionPressure = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxt_GL_Power = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxt_GL_DesignQuantity = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxt_GL_DischargePressure = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.grpFlashGas = new RalnoTo.Questor.CoreUI.FixedGroupBox();
			this.qvalcbo_FG_CompressorType = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
			this.qvalcbo_FG_DriverType = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
			this.qvalchk_FG_Selected = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
			this.qvalrad_FG_CoolerType = new RalnoTo.Questor.Presentation.QValueControls.QValueRadioButton();
			this.lblFlashGasPercentage = new System.Windows.Forms.Label();
			this.qvaltxt_FG_DriverRating = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvalcbo_FG_TurbineDriverType = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
			this.qvaltxt_FG_DeratedPower = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxt_FG_DesignDuty = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxt_FG_NumberOfCompressors = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxt_FG_Power = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.lblRating = new System.Windows.Forms.Label();
			this.lblDriverType = new System.Windows.Forms.Label();
			this.labDriverType = new System.Windows.Forms.Label();
			this.labDerPower = new System.Windows.Forms.Label();
			this.labPower = new System.Windows.Forms.Label();
			this.lblCompressorType = new System.Windows.Forms.Label();
			this.lblNumberOfStages = new System.Windows.Forms.Label();
			this.labDisPress = new System.Windows.Forms.Label();
			this.labSucPress = new System.Windows.Forms.Label();
			this.labDesQuant = new System.Windows.Forms.Label();
			this.grpExportGas = new RalnoTo.Questor.CoreUI.FixedGroupBox();
			this.qvalcbo_EG_DriverType = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
			this.qvalcbo_EG_CompressorType = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
			this.qvalcbo_EG_NumberOfStages = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
			this.qvalchk_EG_Selected = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
			this.qvalrad_EG_CoolerType = new RalnoTo.Questor.Presentation.QValueControls.QValueRadioButton();
			this.lblExportGasPercentage = new System.Windows.Forms.Label();
			this.btnPipelineSizing = new System.Windows.Forms.Button();
			this.qvaltxt_EG_DriverRating = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvalcbo_EG_TurbineDriverType = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
			this.qvaltxt_EG_DeratedPower = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxt_EG_DesignDuty = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxt_EG_NumberOfCompressors = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxt_EG_SuctionPressure = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxt_EG_Power = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxt_EG_DesignQuantity = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxt_EG_DischargePressure = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvalcntMain.SuspendLayout();
			this.pnlButtons.SuspendLayout();
			this.grpDeratingFactor.SuspendLayout();
			this.grpWeights.SuspendLayout();
			this.qvalcntPigging.SuspendLayout();
			this.grpDuty.SuspendLayout();
			this.grpGasInjection.SuspendLayout();
			this.grpGasLift.SuspendLayout();
			this.grpFlashGas.SuspendLayout();
			this.grpExportGas.SuspendLayout();
			this.SuspendLayout();
			// 
			// qvalcntMain
			// 
			this.qvalcntMain.Controls.Add(this.grpDeratingFactor);
			this.qvalcntMain.Controls.Add(this.grpWeights);
			this.qvalcntMain.Controls.Add(this.grpDuty);
			this.qvalcntMain.Size = new System.Drawing.Size(882, 649);
			// 
			// pnlButtons
			// 
			this.pnlButtons.Controls.Add(this.btnRecalc);
			this.pnlButtons.Location = new System.Drawing.Point(0, 649);
			this.pnlButtons.Size = new System.Drawing.Size(882, 38);
			this.pnlButtons.Controls.SetChildIndex(this.cmdCancel, 0);
			this.pnlButtons.Controls.SetChildIndex(this.cmdOK, 0);
			this.pnlButtons.Controls.SetChildIndex(this.btnRecalc, 0);
			// 
			// cmdOK
			// 
			this.cmdOK.Location = new System.Drawing.Point(8330, 8);
			this.cmdOK.TabIndex = 1;
			// 
			// cmdCancel
			// 
			this.cmdCancel.Location = new System.Drawing.Point(8406, 8);
			this.cmdCancel.TabIndex = 2;
			// 
			// qvaltxtGasLiftInjCompressors
			// 
			this.qvaltxtGasLiftInjCompressors.Caption = "Gas injection / lift compression";
			this.qvaltxtGasLiftInjCompressors.Location = new System.Drawing.Point(12, 68);
			this.qvaltxtGasLiftInjCompressors.Margin1 = 175;
			this.qvaltxtGasLiftInjCompressors.Margin2 = 250;
			this.qvaltxtGasLiftInjCompressors.Name = "qvaltxtGasLiftInjCompressors";
			this.qvaltxtGasLiftInjCompressors.QValue = null;
			this.qvaltxtGasLiftInjCompressors.Size = new System.Drawing.Size(300, 24);
			this.qvaltxtGasLiftInjCompressors.TabIndex = 34;
			this.qvaltxtGasLiftInjCompressors.TabStop = false;
			// 
			// btnRecalc
			// 
			this.btnRecalc.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnRecalc.Location = new System.Drawing.Point(648, 8);
			this.btnRecalc.Name = "btnRecalc";
			this.btnRecalc.Size = new System.Drawing.Size(75, 23);
			this.btnRecalc.TabIndex = 0;
			this.btnRecalc.Text = "Recalc";
			this.btnRecalc.Click += new System.EventHandler(this.btnRecalc_Click);
			// 
			// grpDeratingFactor
			// 
			this.grpDeratingFactor.Controls.Add(this.qvaltxtDeratedPowerBasedOn);
			this.grpDeratingFactor.Controls.Add(this.qvaltxtDeratingFactor);
			this.grpDeratingFactor.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpDeratingFactor.Location = new System.Drawing.Point(7, 5);
			this.grpDeratingFactor.Name = "grpDeratingFactor";
			this.grpDeratingFactor.Size = new System.Drawing.Size(868, 56);
			this.grpDeratingFactor.TabIndex = 3;
			this.grpDeratingFactor.TabStop = false;
			this.grpDeratingFactor.Text = "Derating factor";
			// 
			// qvaltxtDeratedPowerBasedOn
			// 
			this.qvaltxtDeratedPowerBasedOn.Caption = "Derated power based on";
			this.qvaltxtDeratedPowerBasedOn.Location = new System.Drawing.Point(248, 28);
			this.qvaltxtDeratedPowerBasedOn.Margin1 = 150;
			this.qvaltxtDeratedPowerBasedOn.Margin2 = 250;
			this.qvaltxtDeratedPowerBasedOn.Name = "qvaltxtDeratedPowerBasedOn";
			this.qvaltxtDeratedPowerBasedOn.QValue = null;
			this.qvaltxtDeratedPowerBasedOn.ReadOnly = true;
			this.qvaltxtDeratedPowerBasedOn.Size = new System.Drawing.Size(284, 24);
			this.qvaltxtDeratedPowerBasedOn.TabIndex = 1;
			this.qvaltxtDeratedPowerBasedOn.TabStop = false;
			// 
			// qvaltxtDeratingFactor
			// 
			this.qvaltxtDeratingFactor.Caption = "Derating factor";
			this.qvaltxtDeratingFactor.Location = new System.Drawing.Point(12, 28);
			this.qvaltxtDeratingFactor.Margin1 = 100;
			this.qvaltxtDeratingFactor.Margin2 = 200;
			this.qvaltxtDeratingFactor.Name = "qvaltxtDeratingFactor";
			this.qvaltxtDeratingFactor.QValue = null;
			this.qvaltxtDeratingFactor.Size = new System.Drawing.Size(220, 24);
			this.qvaltxtDeratingFactor.TabIndex = 0;
			this.qvaltxtDeratingFactor.TabStop = false;
			// 
			// grpWeights
			// 
			this.grpWeights.Controls.Add(this.qvaltxt_EG_CoolerWeight);
			this.grpWeights.Controls.Add(this.qvaltxt_GI_ScrubberWeight);
			this.grpWeights.Controls.Add(this.qvaltxt_GI_CompressorWeight);
			this.grpWeights.Controls.Add(this.qvaltxt_GI_CoolerWeight);
			this.grpWeights.Controls.Add(this.qvaltxt_GL_ScrubberWeight);
			this.grpWeights.Controls.Add(this.qvaltxt_GL_CompressorWeight);
			this.grpWeights.Controls.Add(this.qvaltxt_GL_CoolerWeight);
			this.grpWeights.Controls.Add(this.qvaltxt_EG_ScrubberWeight);
			this.grpWeights.Controls.Add(this.qvaltxt_EG_CompressorWeight);
			this.grpWeights.Controls.Add(this.label1);
			this.grpWeights.Controls.Add(this.label2);
			this.grpWeights.Controls.Add(this.label3);
			this.grpWeights.Controls.Add(this.label4);
			this.grpWeights.Controls.Add(this.label5);
			this.grpWeights.Controls.Add(this.label6);
			this.grpWeights.Controls.Add(this.label7);
			this.grpWeights.Controls.Add(this.qvaltxt_FG_ScrubberWeight);
			this.grpWeights.Controls.Add(this.qvaltxt_FG_CompressorWeight);
			this.grpWeights.Controls.Add(this.qvaltxt_FG_CoolerWeight);
			this.grpWeights.Controls.Add(this.qvalcntPigging);
			this.grpWeights.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpWeights.Location = new System.Drawing.Point(7, 494);
			this.grpWeights.Name = "grpWeights";
			this.grpWeights.Size = new System.Drawing.Size(870, 140);
			this.grpWeights.TabIndex = 5;
			this.grpWeights.TabStop = false;
			this.grpWeights.Text = "Weights";
			// 
			// qvaltxt_EG_CoolerWeight
			// 
			this.qvaltxt_EG_CoolerWeight.Caption = "";
			this.qvaltxt_EG_CoolerWeight.Location = new System.Drawing.Point(320, 84);
			this.qvaltxt_EG_CoolerWeight.Margin1 = 20;
			this.qvaltxt_EG_CoolerWeight.Margin2 = 95;
			this.qvaltxt_EG_CoolerWeight.Name = "qvaltxt_EG_CoolerWeight";
			this.qvaltxt_EG_CoolerWeight.QValue = null;
			this.qvaltxt_EG_CoolerWeight.Size = new System.Drawing.Size(168, 20);
			this.qvaltxt_EG_CoolerWeight.TabIndex = 10;
			this.qvaltxt_EG_CoolerWeight.TabStop = false;
			// 
			// qvaltxt_GI_ScrubberWeight
			// 
			this.qvaltxt_GI_ScrubberWeight.Caption = "";
			this.qvaltxt_GI_ScrubberWeight.Location = new System.Drawing.Point(688, 60);
			this.qvaltxt_GI_ScrubberWeight.Margin1 = 20;
			this.qvaltxt_GI_ScrubberWeight.Margin2 = 95;
			this.qvaltxt_GI_ScrubberWeight.Name = "qvaltxt_GI_ScrubberWeight";
			this.qvaltxt_GI_ScrubberWeight.QValue = null;
			this.qvaltxt_GI_ScrubberWeight.Size = new System.Drawing.Size(168, 24);
			this.qvaltxt_GI_ScrubberWeight.TabIndex = 18;
			this.qvaltxt_GI_ScrubberWeight.TabStop = false;
			// 
			// qvaltxt_GI_CompressorWeight
			// 
			this.qvaltxt_GI_CompressorWeight.Caption = "";
			this.qvaltxt_GI_CompressorWeight.Location = new System.Drawing.Point(688, 36);
			this.qvaltxt_GI_CompressorWeight.Margin1 = 20;
			this.qvaltxt_GI_CompressorWeight.Margin2 = 95;
			this.qvaltxt_GI_CompressorWeight.Name = "qvaltxt_GI_CompressorWeight";
			this.qvaltxt_GI_CompressorWeight.QValue = null;
			this.qvaltxt_GI_CompressorWeight.Size = new System.Drawing.Size(168, 24);
			this.qvaltxt_GI_CompressorWeight.TabIndex = 17;
			this.qvaltxt_GI_CompressorWeight.TabStop = false;
			// 
			// qvaltxt_GI_CoolerWeight
			// 
			this.qvaltxt_GI_CoolerWeight.Caption = "";
			this.qvaltxt_GI_CoolerWeight.Location = new System.Drawing.Point(688, 84);
			this.qvaltxt_GI_CoolerWeight.Margin1 = 20;
			this.qvaltxt_GI_CoolerWeight.Margin2 = 95;
			this.qvaltxt_GI_CoolerWeight.Name = "qvaltxt_GI_CoolerWeight";
			this.qvaltxt_GI_CoolerWeight.QValue = null;
			this.qvaltxt_GI_CoolerWeight.Size = new System.Drawing.Size(168, 24);
			this.qvaltxt_GI_CoolerWeight.TabIndex = 19;
			this.qvaltxt_GI_CoolerWeight.TabStop = false;
			// 
			// qvaltxt_GL_ScrubberWeight
			// 
			this.qvaltxt_GL_ScrubberWeight.Caption = "";
			this.qvaltxt_GL_ScrubberWeight.Location = new System.Drawing.Point(504, 60);
			this.qvaltxt_GL_ScrubberWeight.Margin1 = 20;
			this.qvaltxt_GL_ScrubberWeight.Margin2 = 95;
			this.qvaltxt_GL_ScrubberWeight.Name = "qvaltxt_GL_ScrubberWeight";
			this.qvaltxt_GL_ScrubberWeight.QValue = null;
			this.qvaltxt_GL_ScrubberWeight.Size = new System.Drawing.Size(168, 24);
			this.qvaltxt_GL_ScrubberWeight.TabIndex = 14;
			this.qvaltxt_GL_ScrubberWeight.TabStop = false;
			// 
			// qvaltxt_GL_CompressorWeight
			// 
			this.qvaltxt_GL_CompressorWeight.Caption = "";
			this.qvaltxt_GL_CompressorWeight.Location = new System.Drawing.Point(504, 36);
			this.qvaltxt_GL_CompressorWeight.Margin1 = 20;
			this.qvaltxt_GL_CompressorWeight.Margin2 = 95;
			this.qvaltxt_GL_CompressorWeight.Name = "qvaltxt_GL_CompressorWeight";
			this.qvaltxt_GL_CompressorWeight.QValue = null;
			this.qvaltxt_GL_CompressorWeight.Size = new System.Drawing.Size(168, 24);
			this.qvaltxt_GL_CompressorWeight.TabIndex = 13;
			this.qvaltxt_GL_CompressorWeight.TabStop = false;
			// 
			// qvaltxt_GL_CoolerWeight
			// 
			this.qvaltxt_GL_CoolerWeight.Caption = "";
			this.qvaltxt_GL_CoolerWeight.Location = new System.Drawing.Point(504, 84);
			this.qvaltxt_GL_CoolerWeight.Margin1 = 20;
			this.qvaltxt_GL_CoolerWeight.Margin2 = 95;
			this.qvaltxt_GL_CoolerWeight.Name = "qvaltxt_GL_CoolerWeight";
			this.qvaltxt_GL_CoolerWeight.QValue = null;
			this.qvaltxt_GL_CoolerWeight.Size = new System.Drawing.Size(168, 24);
			this.qvaltxt_GL_CoolerWeight.TabIndex = 15;
			this.qvaltxt_GL_CoolerWeight.TabStop = false;
			// 
			// qvaltxt_EG_ScrubberWeight
			// 
			this.qvaltxt_EG_ScrubberWeight.Caption = "";
			this.qvaltxt_EG_ScrubberWeight.Location = new System.Drawing.Point(320, 60);
			this.qvaltxt_EG_ScrubberWeight.Margin1 = 20;
			this.qvaltxt_EG_ScrubberWeight.Margin2 = 95;
			this.qvaltxt_EG_ScrubberWeight.Name = "qvaltxt_EG_ScrubberWeight";
			this.qvaltxt_EG_ScrubberWeight.QValue = null;
			this.qvaltxt_EG_ScrubberWeight.Size = new System.Drawing.Size(168, 24);
			this.qvaltxt_EG_ScrubberWeight.TabIndex = 9;
			this.qvaltxt_EG_ScrubberWeight.TabStop = false;
			// 
			// qvaltxt_EG_CompressorWeight
			// 
			this.qvaltxt_EG_CompressorWeight.Caption = "";
			this.qvaltxt_EG_CompressorWeight.Location = new System.Drawing.Point(320, 36);
			this.qvaltxt_EG_CompressorWeight.Margin1 = 20;
			this.qvaltxt_EG_CompressorWeight.Margin2 = 95;
			this.qvaltxt_EG_CompressorWeight.Name = "qvaltxt_EG_CompressorWeight";
			this.qvaltxt_EG_CompressorWeight.QValue = null;
			this.qvaltxt_EG_CompressorWeight.Size = new System.Drawing.Size(168, 24);
			this.qvaltxt_EG_CompressorWeight.TabIndex = 8;
			this.qvaltxt_EG_CompressorWeight.TabStop = false;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label1.Location = new System.Drawing.Point(716, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(68, 13);
			this.label1.TabIndex = 16;
			this.label1.Text = "Gas injection";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label2.Location = new System.Drawing.Point(544, 16);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(39, 13);
			this.label2.TabIndex = 12;
			this.label2.Text = "Gas lift";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label3.Location = new System.Drawing.Point(352, 16);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(57, 13);
			this.label3.TabIndex = 7;
			this.label3.Text = "Export gas";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label4.Location = new System.Drawing.Point(172, 16);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(52, 13);
			this.label4.TabIndex = 3;
			this.label4.Text = "Flash gas";
			// 
			// label5
			// 
			this.label5.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label5.Location = new System.Drawing.Point(8, 40);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(132, 16);
			this.label5.TabIndex = 0;
			this.label5.Text = "Compressors and drivers";
			// 
			// label6
			// 
			this.label6.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label6.Location = new System.Drawing.Point(8, 64);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(72, 16);
			this.label6.TabIndex = 1;
			this.label6.Text = "Scrubbers";
			// 
			// label7
			// 
			this.label7.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label7.Location = new System.Drawing.Point(8, 88);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(72, 16);
			this.label7.TabIndex = 2;
			this.label7.Text = "Coolers";
			// 
			// qvaltxt_FG_ScrubberWeight
			// 
			this.qvaltxt_FG_ScrubberWeight.Caption = "";
			this.qvaltxt_FG_ScrubberWeight.Location = new System.Drawing.Point(136, 60);
			this.qvaltxt_FG_ScrubberWeight.Margin1 = 20;
			this.qvaltxt_FG_ScrubberWeight.Margin2 = 95;
			this.qvaltxt_FG_ScrubberWeight.Name = "qvaltxt_FG_ScrubberWeight";
			this.qvaltxt_FG_ScrubberWeight.QValue = null;
			this.qvaltxt_FG_ScrubberWeight.Size = new System.Drawing.Size(168, 24);
			this.qvaltxt_FG_ScrubberWeight.TabIndex = 5;
			this.qvaltxt_FG_ScrubberWeight.TabStop = false;
			// 
			// qvaltxt_FG_CompressorWeight
			// 
			this.qvaltxt_FG_CompressorWeight.Caption = "";
			this.qvaltxt_FG_CompressorWeight.Location = new System.Drawing.Point(136, 36);
			this.qvaltxt_FG_CompressorWeight.Margin1 = 20;
			this.qvaltxt_FG_CompressorWeight.Margin2 = 95;
			this.qvaltxt_FG_CompressorWeight.Name = "qvaltxt_FG_CompressorWeight";
			this.qvaltxt_FG_CompressorWeight.QValue = null;
			this.qvaltxt_FG_CompressorWeight.Size = new System.Drawing.Size(168, 24);
			this.qvaltxt_FG_CompressorWeight.TabIndex = 4;
			this.qvaltxt_FG_CompressorWeight.TabStop = false;
			// 
			// qvaltxt_FG_CoolerWeight
			// 
			this.qvaltxt_FG_CoolerWeight.Caption = "";
			this.qvaltxt_FG_CoolerWeight.Location = new System.Drawing.Point(136, 84);
			this.qvaltxt_FG_CoolerWeight.Margin1 = 20;
			this.qvaltxt_FG_CoolerWeight.Margin2 = 95;
			this.qvaltxt_FG_CoolerWeight.Name = "qvaltxt_FG_CoolerWeight";
			this.qvaltxt_FG_CoolerWeight.QValue = null;
			this.qvaltxt_FG_CoolerWeight.Size = new System.Drawing.Size(168, 24);
			this.qvaltxt_FG_CoolerWeight.TabIndex = 6;
			this.qvaltxt_FG_CoolerWeight.TabStop = false;
			// 
			// qvalcntPigging
			// 
			this.qvalcntPigging.ComponentForSynchronisation = null;
			this.qvalcntPigging.ComponentForUnlockAll = null;
			this.qvalcntPigging.Controls.Add(this.lblPigLauncher);
			this.qvalcntPigging.Controls.Add(this.qvalchk_EG_PigLauncher);
			this.qvalcntPigging.Controls.Add(this.qvaltxt_EG_PigLauncherWeight);
			this.qvalcntPigging.Location = new System.Drawing.Point(6, 100);
			this.qvalcntPigging.Name = "qvalcntPigging";
			this.qvalcntPigging.QValue = null;
			this.qvalcntPigging.Size = new System.Drawing.Size(494, 36);
			this.qvalcntPigging.TabIndex = 11;
			// 
			// lblPigLauncher
			// 
			this.lblPigLauncher.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblPigLauncher.Location = new System.Drawing.Point(2, 12);
			this.lblPigLauncher.Name = "lblPigLauncher";
			this.lblPigLauncher.Size = new System.Drawing.Size(72, 16);
			this.lblPigLauncher.TabIndex = 22;
			this.lblPigLauncher.Text = "Pig launcher";
			// 
			// qvalchk_EG_PigLauncher
			// 
			this.qvalchk_EG_PigLauncher.Caption = "";
			this.qvalchk_EG_PigLauncher.Location = new System.Drawing.Point(310, 9);
			this.qvalchk_EG_PigLauncher.Name = "qvalchk_EG_PigLauncher";
			this.qvalchk_EG_PigLauncher.QValue = null;
			this.qvalchk_EG_PigLauncher.Size = new System.Drawing.Size(43, 23);
			this.qvalchk_EG_PigLauncher.TabIndex = 0;
			// 
			// qvaltxt_EG_PigLauncherWeight
			// 
			this.qvaltxt_EG_PigLauncherWeight.Caption = "";
			this.qvaltxt_EG_PigLauncherWeight.Location = new System.Drawing.Point(349, 8);
			this.qvaltxt_EG_PigLauncherWeight.Margin1 = 16;
			this.qvaltxt_EG_PigLauncherWeight.Margin2 = 60;
			this.qvaltxt_EG_PigLauncherWeight.Name = "qvaltxt_EG_PigLauncherWeight";
			this.qvaltxt_EG_PigLauncherWeight.QValue = null;
			this.qvaltxt_EG_PigLauncherWeight.Size = new System.Drawing.Size(105, 24);
			this.qvaltxt_EG_PigLauncherWeight.TabIndex = 1;
			this.qvaltxt_EG_PigLauncherWeight.TabStop = false;
			// 
			// grpDuty
			// 
			this.grpDuty.Controls.Add(this.grpGasInjection);
			this.grpDuty.Controls.Add(this.lblCoolers);
			this.grpDuty.Controls.Add(this.grpGasLift);
			this.grpDuty.Controls.Add(this.grpFlashGas);
			this.grpDuty.Controls.Add(this.label8);
			this.grpDuty.Controls.Add(this.label9);
			this.grpDuty.Controls.Add(this.lblRating);
			this.grpDuty.Controls.Add(this.lblDriverType);
			this.grpDuty.Controls.Add(this.labDriverType);
			this.grpDuty.Controls.Add(this.labDerPower);
			this.grpDuty.Controls.Add(this.labPower);
			this.grpDuty.Controls.Add(this.lblCompressorType);
			this.grpDuty.Controls.Add(this.lblNumberOfStages);
			this.grpDuty.Controls.Add(this.labDisPress);
			this.grpDuty.Controls.Add(this.labSucPress);
			this.grpDuty.Controls.Add(this.labDesQuant);
			this.grpDuty.Controls.Add(this.grpExportGas);
			this.grpDuty.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpDuty.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.grpDuty.Location = new System.Drawing.Point(7, 63);
			this.grpDuty.Name = "grpDuty";
			this.grpDuty.Size = new System.Drawing.Size(868, 425);
			this.grpDuty.TabIndex = 4;
			this.grpDuty.TabStop = false;
			this.grpDuty.Text = "Duty";
			// 
			// grpGasInjection
			// 
			this.grpGasInjection.Controls.Add(this.qvalcbo_GI_CompressorType);
			this.grpGasInjection.Controls.Add(this.qvalcbo_GI_DriverType);
			this.grpGasInjection.Controls.Add(this.qvalcbo_GI_NumberOfStages);
			this.grpGasInjection.Controls.Add(this.qvalchk_GI_Selected);
			this.grpGasInjection.Controls.Add(this.qvalrad_GI_CoolerType);
			this.grpGasInjection.Controls.Add(this.lblGasInjectionPercentage);
			this.grpGasInjection.Controls.Add(this.qvaltxt_GI_DriverRating);
			this.grpGasInjection.Controls.Add(this.qvalcbo_GI_TurbineDriverType);
			this.grpGasInjection.Controls.Add(this.qvaltxt_GI_DeratedPower);
			this.grpGasInjection.Controls.Add(this.qvaltxt_GI_DesignDuty);
			this.grpGasInjection.Controls.Add(this.qvaltxt_GI_NumberOfCompressors);
			this.grpGasInjection.Controls.Add(this.qvaltxt_GI_SuctionPressure);
			this.grpGasInjection.Controls.Add(this.qvaltxt_GI_Power);
			this.grpGasInjection.Controls.Add(this.qvaltxt_GI_DesignQuantity);
			this.grpGasInjection.Controls.Add(this.qvaltxt_GI_DischargePressure);
			this.grpGasInjection.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpGasInjection.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.grpGasInjection.Location = new System.Drawing.Point(682, 15);
			this.grpGasInjection.Name = "grpGasInjection";
			this.grpGasInjection.Size = new System.Drawing.Size(180, 388);
			this.grpGasInjection.TabIndex = 15;
			this.grpGasInjection.TabStop = false;
			this.grpGasInjection.Text = "Gas injection";
			// 
			// qvalcbo_GI_CompressorType
			// 
			this.qvalcbo_GI_CompressorType.Caption = "";
			this.qvalcbo_GI_CompressorType.Location = new System.Drawing.Point(8, 91);
			this.qvalcbo_GI_CompressorType.Margin1 = 20;
			this.qvalcbo_GI_CompressorType.Margin2 = 160;
			this.qvalcbo_GI_CompressorType.Name = "qvalcbo_GI_CompressorType";
			this.qvalcbo_GI_CompressorType.QValue = null;
			this.qvalcbo_GI_CompressorType.Size = new System.Drawing.Size(168, 24);
			this.qvalcbo_GI_CompressorType.TabIndex = 4;
			this.qvalcbo_GI_CompressorType.UseEnumeration = false;
			this.qvalcbo_GI_CompressorType.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.qvalcbo_CompressorType_ValueChanged);
			this.qvalcbo_GI_CompressorType.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.qvalcbo_CompressorType_LockStatusChanged);
			// 
			// qvalcbo_GI_DriverType
			// 
			this.qvalcbo_GI_DriverType.Caption = "";
			this.qvalcbo_GI_DriverType.Location = new System.Drawing.Point(6, 238);
			this.qvalcbo_GI_DriverType.Margin1 = 20;
			this.qvalcbo_GI_DriverType.Margin2 = 160;
			this.qvalcbo_GI_DriverType.Name = "qvalcbo_GI_DriverType";
			this.qvalcbo_GI_DriverType.QValue = null;
			this.qvalcbo_GI_DriverType.Size = new System.Drawing.Size(168, 24);
			this.qvalcbo_GI_DriverType.TabIndex = 11;
			this.qvalcbo_GI_DriverType.UseEnumeration = false;
			// 
			// qvalcbo_GI_NumberOfStages
			// 
			this.qvalcbo_GI_NumberOfStages.Caption = "";
			this.qvalcbo_GI_NumberOfStages.Location = new System.Drawing.Point(8, 115);
			this.qvalcbo_GI_NumberOfStages.Margin1 = 20;
			this.qvalcbo_GI_NumberOfStages.Margin2 = 95;
			this.qvalcbo_GI_NumberOfStages.Name = "qvalcbo_GI_NumberOfStages";
			this.qvalcbo_GI_NumberOfStages.QValue = null;
			this.qvalcbo_GI_NumberOfStages.Size = new System.Drawing.Size(168, 24);
			this.qvalcbo_GI_NumberOfStages.TabIndex = 5;
			this.qvalcbo_GI_NumberOfStages.UseEnumeration = false;
			// 
			// qvalchk_GI_Selected
			// 
			this.qvalchk_GI_Selected.Caption = "";
			this.qvalchk_GI_Selected.Location = new System.Drawing.Point(83, 0);
			this.qvalchk_GI_Selected.Name = "qvalchk_GI_Selected";
			this.qvalchk_GI_Selected.QValue = null;
			this.qvalchk_GI_Selected.Size = new System.Drawing.Size(40, 18);
			this.qvalchk_GI_Selected.TabIndex = 0;
			this.qvalchk_GI_Selected.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.ProcessSelection_ValueChanged);
			this.qvalchk_GI_Selected.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.ProcessSelection_LockStatusChanged);
			// 
			// qvalrad_GI_CoolerType
			// 
			this.qvalrad_GI_CoolerType.Location = new System.Drawing.Point(4, 353);
			this.qvalrad_GI_CoolerType.Name = "qvalrad_GI_CoolerType";
			this.qvalrad_GI_CoolerType.QValue = null;
			this.qvalrad_GI_CoolerType.Size = new System.Drawing.Size(172, 24);
			this.qvalrad_GI_CoolerType.TabIndex = 14;
			this.qvalrad_GI_CoolerType.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.qvalrad_GI_CoolerType_LockStatusChanged);
			// 
			// lblGasInjectionPercentage
			// 
			this.lblGasInjectionPercentage.AutoSize = true;
			this.lblGasInjectionPercentage.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblGasInjectionPercentage.Location = new System.Drawing.Point(108, 216);
			this.lblGasInjectionPercentage.Name = "lblGasInjectionPercentage";
			this.lblGasInjectionPercentage.Size = new System.Drawing.Size(15, 13);
			this.lblGasInjectionPercentage.TabIndex = 10;
			this.lblGasInjectionPercentage.Text = "%";
			// 
			// qvaltxt_GI_DriverRating
			// 
			this.qvaltxt_GI_DriverRating.Caption = "";
			this.qvaltxt_GI_DriverRating.Location = new System.Drawing.Point(8, 294);
			this.qvaltxt_GI_DriverRating.Margin1 = 20;
			this.qvaltxt_GI_DriverRating.Margin2 = 95;
			this.qvaltxt_GI_DriverRating.Name = "qvaltxt_GI_DriverRating";
			this.qvaltxt_GI_DriverRating.QValue = null;
			this.qvaltxt_GI_DriverRating.ReadOnly = true;
			this.qvaltxt_GI_DriverRating.Size = new System.Drawing.Size(168, 24);
			this.qvaltxt_GI_DriverRating.TabIndex = 13;
			this.qvaltxt_GI_DriverRating.TabStop = false;
			// 
			// qvalcbo_GI_TurbineDriverType
			// 
			this.qvalcbo_GI_TurbineDriverType.Caption = "";
			this.qvalcbo_GI_TurbineDriverType.Location = new System.Drawing.Point(6, 264);
			this.qvalcbo_GI_TurbineDriverType.Margin1 = 20;
			this.qvalcbo_GI_TurbineDriverType.Margin2 = 160;
			this.qvalcbo_GI_TurbineDriverType.Name = "qvalcbo_GI_TurbineDriverType";
			this.qvalcbo_GI_TurbineDriverType.QValue = null;
			this.qvalcbo_GI_TurbineDriverType.Size = new System.Drawing.Size(168, 24);
			this.qvalcbo_GI_TurbineDriverType.TabIndex = 12;
			this.qvalcbo_GI_TurbineDriverType.UseEnumeration = false;
			// 
			// qvaltxt_GI_DeratedPower
			// 
			this.qvaltxt_GI_DeratedPower.Caption = "";
			this.qvaltxt_GI_DeratedPower.Location = new System.Drawing.Point(8, 164);
			this.qvaltxt_GI_DeratedPower.Margin1 = 20;
			this.qvaltxt_GI_DeratedPower.Margin2 = 95;
			this.qvaltxt_GI_DeratedPower.Name = "qvaltxt_GI_DeratedPower";
			this.qvaltxt_GI_DeratedPower.QValue = null;
			this.qvaltxt_GI_DeratedPower.Size = new System.Drawing.Size(168, 24);
			this.qvaltxt_GI_DeratedPower.TabIndex = 7;
			this.qvaltxt_GI_DeratedPower.TabStop = false;
			// 
			// qvaltxt_GI_DesignDuty
			// 
			this.qvaltxt_GI_DesignDuty.Caption = "";
			this.qvaltxt_GI_DesignDuty.Location = new System.Drawing.Point(8, 212);
			this.qvaltxt_GI_DesignDuty.Margin1 = 20;
			this.qvaltxt_GI_DesignDuty.Margin2 = 95;
			this.qvaltxt_GI_DesignDuty.Name = "qvaltxt_GI_DesignDuty";
			this.qvaltxt_GI_DesignDuty.QValue = null;
			this.qvaltxt_GI_DesignDuty.Size = new System.Drawing.Size(168, 24);
			this.qvaltxt_GI_DesignDuty.TabIndex = 9;
			this.qvaltxt_GI_DesignDuty.TabStop = false;
			// 
			// qvaltxt_GI_NumberOfCompressors
			// 
			this.qvaltxt_GI_NumberOfCompressors.Caption = "";
			this.qvaltxt_GI_NumberOfCompressors.Location = new System.Drawing.Point(8, 188);
			this.qvaltxt_GI_NumberOfCompressors.Margin1 = 20;
			this.qvaltxt_GI_NumberOfCompressors.Margin2 = 95;
			this.qvaltxt_GI_NumberOfCompressors.Name = "qvaltxt_GI_NumberOfCompressors";
			this.qvaltxt_GI_NumberOfCompressors.QValue = null;
			this.qvaltxt_GI_NumberOfCompressors.Size = new System.Drawing.Size(168, 24);
			this.qvaltxt_GI_NumberOfCompressors.TabIndex = 8;
			this.qvaltxt_GI_NumberOfCompressors.TabStop = false;
			// 
			// qvaltxt_GI_SuctionPressure
			// 
			this.qvaltxt_GI_SuctionPressure.Caption = "";
			this.qvaltxt_GI_SuctionPressure.Location = new System.Drawing.Point(8, 44);
			this.qvaltxt_GI_SuctionPressure.Margin1 = 20;
			this.qvaltxt_GI_SuctionPressure.Margin2 = 95;
			this.qvaltxt_GI_SuctionPressure.Name = "qvaltxt_GI_SuctionPressure";
			this.qvaltxt_GI_SuctionPressure.QValue = null;
			this.qvaltxt_GI_SuctionPressure.Size = new System.Drawing.Size(168, 24);
			this.qvaltxt_GI_SuctionPressure.TabIndex = 2;
			this.qvaltxt_GI_SuctionPressure.TabStop = false;
			// 
			// qvaltxt_GI_Power
			// 
			this.qvaltxt_GI_Power.Caption = "";
			this.qvaltxt_GI_Power.Location = new System.Drawing.Point(8, 140);
			this.qvaltxt_GI_Power.Margin1 = 20;
			this.qvaltxt_GI_Power.Margin2 = 95;
			this.qvaltxt_GI_Power.Name = "qvaltxt_GI_Power";
			this.qvaltxt_GI_Power.QValue = null;
			this.qvaltxt_GI_Power.Size = new System.Drawing.Size(168, 24);
			this.qvaltxt_GI_Power.TabIndex = 6;
			this.qvaltxt_GI_Power.TabStop = false;
			// 
			// qvaltxt_GI_DesignQuantity
			// 
			this.qvaltxt_GI_DesignQuantity.Caption = "";
			this.qvaltxt_GI_DesignQuantity.Location = new System.Drawing.Point(8, 20);
			this.qvaltxt_GI_DesignQuantity.Margin1 = 20;
			this.qvaltxt_GI_DesignQuantity.Margin2 = 95;
			this.qvaltxt_GI_DesignQuantity.Name = "qvaltxt_GI_DesignQuantity";
			this.qvaltxt_GI_DesignQuantity.QValue = null;
			this.qvaltxt_GI_DesignQuantity.Size = new System.Drawing.Size(168, 24);
			this.qvaltxt_GI_DesignQuantity.TabIndex = 1;
			this.qvaltxt_GI_DesignQuantity.TabStop = false;
			// 
			// qvaltxt_GI_DischargePressure
			// 
			this.qvaltxt_GI_DischargePressure.Caption = "";
			this.qvaltxt_GI_DischargePressure.Location = new System.Drawing.Point(8, 68);
			this.qvaltxt_GI_DischargePressure.Margin1 = 20;
			this.qvaltxt_GI_DischargePressure.Margin2 = 95;
			this.qvaltxt_GI_DischargePressure.Name = "qvaltxt_GI_DischargePressure";
			this.qvaltxt_GI_DischargePressure.QValue = null;
			this.qvaltxt_GI_DischargePressure.Size = new System.Drawing.Size(168, 24);
			this.qvaltxt_GI_DischargePressure.TabIndex = 3;
			this.qvaltxt_GI_DischargePressure.TabStop = false;
			// 
			// lblCoolers
			// 
			this.lblCoolers.AutoSize = true;
			this.lblCoolers.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblCoolers.Location = new System.Drawing.Point(9, 357);
			this.lblCoolers.Name = "lblCoolers";
			this.lblCoolers.Size = new System.Drawing.Size(42, 13);
			this.lblCoolers.TabIndex = 11;
			this.lblCoolers.Text = "Coolers";
			// 
			// grpGasLift
			// 
			this.grpGasLift.Controls.Add(this.qvalcbo_GL_CompressorType);
			this.grpGasLift.Controls.Add(this.qvalcbo_GL_DriverType);
			this.grpGasLift.Controls.Add(this.qvalcbo_GL_NumberOfStages);
			this.grpGasLift.Controls.Add(this.qvalchk_GL_Selected);
			this.grpGasLift.Controls.Add(this.qvalrad_GL_CoolerType);
			this.grpGasLift.Controls.Add(this.lblGasLiftPercentage);
			this.grpGasLift.Controls.Add(this.qvaltxt_GL_DriverRating);
			this.grpGasLift.Controls.Add(this.qvalcbo_GL_TurbineDriverType);
			this.grpGasLift.Controls.Add(this.qvaltxt_GL_DeratedPower);
			this.grpGasLift.Controls.Add(this.qvaltxt_GL_DesignDuty);
			this.grpGasLift.Controls.Add(this.qvaltxt_GL_NumberOfCompressors);
			this.grpGasLift.Controls.Add(this.qvaltxt_GL_SuctionPressure);
			this.grpGasLift.Controls.Add(this.qvaltxt_GL_Power);
			this.grpGasLift.Controls.Add(this.qvaltxt_GL_DesignQuantity);
			this.grpGasLift.Controls.Add(this.qvaltxt_GL_DischargePressure);
			this.grpGasLift.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpGasLift.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.grpGasLift.Location = new System.Drawing.Point(496, 15);
			this.grpGasLift.Name = "grpGasLift";
			this.grpGasLift.Size = new System.Drawing.Size(180, 388);
			this.grpGasLift.TabIndex = 14;
			this.grpGasLift.TabStop = false;
			this.grpGasLift.Text = "Gas lift";
			// 
			// qvalcbo_GL_CompressorType
			// 
			this.qvalcbo_GL_CompressorType.Caption = "";
			this.qvalcbo_GL_CompressorType.Location = new System.Drawing.Point(8, 91);
			this.qvalcbo_GL_CompressorType.Margin1 = 20;
			this.qvalcbo_GL_CompressorType.Margin2 = 160;
			this.qvalcbo_GL_CompressorType.Name = "qvalcbo_GL_CompressorType";
			this.qvalcbo_GL_CompressorType.QValue = null;
			this.qvalcbo_GL_CompressorType.Size = new System.Drawing.Size(168, 24);
			this.qvalcbo_GL_CompressorType.TabIndex = 4;
			this.qvalcbo_GL_CompressorType.UseEnumeration = false;
			this.qvalcbo_GL_CompressorType.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.qvalcbo_CompressorType_ValueChanged);
			this.qvalcbo_GL_CompressorType.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.qvalcbo_CompressorType_LockStatusChanged);
			// 
			// qvalcbo_GL_DriverType
			// 
			this.qvalcbo_GL_DriverType.Caption = "";
			this.qvalcbo_GL_DriverType.Location = new System.Drawing.Point(8, 238);
			this.qvalcbo_GL_DriverType.Margin1 = 20;
			this.qvalcbo_GL_DriverType.Margin2 = 160;
			this.qvalcbo_GL_DriverType.Name = "qvalcbo_GL_DriverType";
			this.qvalcbo_GL_DriverType.QValue = null;
			this.qvalcbo_GL_DriverType.Size = new System.Drawing.Size(168, 24);
			this.qvalcbo_GL_DriverType.TabIndex = 11;
			this.qvalcbo_GL_DriverType.UseEnumeration = false;
			// 
			// qvalcbo_GL_NumberOfStages
			// 
			this.qvalcbo_GL_NumberOfStages.Caption = "";
			this.qvalcbo_GL_NumberOfStages.Location = new System.Drawing.Point(8, 115);
			this.qvalcbo_GL_NumberOfStages.Margin1 = 20;
			this.qvalcbo_GL_NumberOfStages.Margin2 = 95;
			this.qvalcbo_GL_NumberOfStages.Name = "qvalcbo_GL_NumberOfStages";
			this.qvalcbo_GL_NumberOfStages.QValue = null;
			this.qvalcbo_GL_NumberOfStages.Size = new System.Drawing.Size(168, 24);
			this.qvalcbo_GL_NumberOfStages.TabIndex = 5;
			this.qvalcbo_GL_NumberOfStages.UseEnumeration = false;
			// 
			// qvalchk_GL_Selected
			// 
			this.qvalchk_GL_Selected.Caption = "";
			this.qvalchk_GL_Selected.Location = new System.Drawing.Point(83, 0);
			this.qvalchk_GL_Selected.Name = "qvalchk_GL_Selected";
			this.qvalchk_GL_Selected.QValue = null;
			this.qvalchk_GL_Selected.Size = new System.Drawing.Size(40, 18);
			this.qvalchk_GL_Selected.TabIndex = 0;
			this.qvalchk_GL_Selected.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.ProcessSelection_ValueChanged);
			this.qvalchk_GL_Selected.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.ProcessSelection_LockStatusChanged);
			// 
			// qvalrad_GL_CoolerType
			// 
			this.qvalrad_GL_CoolerType.Location = new System.Drawing.Point(4, 353);
			this.qvalrad_GL_CoolerType.Name = "qvalrad_GL_CoolerType";
			this.qvalrad_GL_CoolerType.QValue = null;
			this.qvalrad_GL_CoolerType.Size = new System.Drawing.Size(172, 24);
			this.qvalrad_GL_CoolerType.TabIndex = 14;
			this.qvalrad_GL_CoolerType.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.qvalrad_GL_CoolerType_LockStatusChanged);
			// 
			// lblGasLiftPercentage
			// 
			this.lblGasLiftPercentage.AutoSize = true;
			this.lblGasLiftPercentage.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblGasLiftPercentage.Location = new System.Drawing.Point(108, 215);
			this.lblGasLiftPercentage.Name = "lblGasLiftPercentage";
			this.lblGasLiftPercentage.Size = new System.Drawing.Size(15, 13);
			this.lblGasLiftPercentage.TabIndex = 10;
			this.lblGasLiftPercentage.Text = "%";
			// 
			// qvaltxt_GL_DriverRating
			// 
			this.qvaltxt_GL_DriverRating.Caption = "";
			this.qvaltxt_GL_DriverRating.Location = new System.Drawing.Point(8, 294);
			this.qvaltxt_GL_DriverRating.Margin1 = 20;
			this.qvaltxt_GL_DriverRating.Margin2 = 95;
			this.qvaltxt_GL_DriverRating.Name = "qvaltxt_GL_DriverRating";
			this.qvaltxt_GL_DriverRating.QValue = null;
			this.qvaltxt_GL_DriverRating.ReadOnly = true;
			this.qvaltxt_GL_DriverRating.Size = new System.Drawing.Size(168, 24);
			this.qvaltxt_GL_DriverRating.TabIndex = 13;
			this.qvaltxt_GL_DriverRating.TabStop = false;
			// 
			// qvalcbo_GL_TurbineDriverType
			// 
			this.qvalcbo_GL_TurbineDriverType.Caption = "";
			this.qvalcbo_GL_TurbineDriverType.Location = new System.Drawing.Point(8, 264);
			this.qvalcbo_GL_TurbineDriverType.Margin1 = 20;
			this.qvalcbo_GL_TurbineDriverType.Margin2 = 160;
			this.qvalcbo_GL_TurbineDriverType.Name = "qvalcbo_GL_TurbineDriverType";
			this.qvalcbo_GL_TurbineDriverType.QValue = null;
			this.qvalcbo_GL_TurbineDriverType.Size = new System.Drawing.Size(168, 24);
			this.qvalcbo_GL_TurbineDriverType.TabIndex = 12;
			this.qvalcbo_GL_TurbineDriverType.UseEnumeration = false;
			// 
			// qvaltxt_GL_DeratedPower
			// 
			this.qvaltxt_GL_DeratedPower.Caption = "";
			this.qvaltxt_GL_DeratedPower.Location = new System.Drawing.Point(8, 163);
			this.qvaltxt_GL_DeratedPower.Margin1 = 20;
			this.qvaltxt_GL_DeratedPower.Margin2 = 95;
			this.qvaltxt_GL_DeratedPower.Name = "qvaltxt_GL_DeratedPower";
			this.qvaltxt_GL_DeratedPower.QValue = null;
			this.qvaltxt_GL_DeratedPower.Size = new System.Drawing.Size(168, 24);
			this.qvaltxt_GL_DeratedPower.TabIndex = 7;
			this.qvaltxt_GL_DeratedPower.TabStop = false;
			// 
			// qvaltxt_GL_DesignDuty
			// 
			this.qvaltxt_GL_DesignDuty.Caption = "";
			this.qvaltxt_GL_DesignDuty.Location = new System.Drawing.Point(8, 211);
			this.qvaltxt_GL_DesignDuty.Margin1 = 20;
			this.qvaltxt_GL_DesignDuty.Margin2 = 95;
			this.qvaltxt_GL_DesignDuty.Name = "qvaltxt_GL_DesignDuty";
			this.qvaltxt_GL_DesignDuty.QValue = null;
			this.qvaltxt_GL_DesignDuty.Size = new System.Drawing.Size(168, 24);
			this.qvaltxt_GL_DesignDuty.TabIndex = 9;
			this.qvaltxt_GL_DesignDuty.TabStop = false;
			// 
			// qvaltxt_GL_NumberOfCompressors
			// 
			this.qvaltxt_GL_NumberOfCompressors.Caption = "";
			this.qvaltxt_GL_NumberOfCompressors.Location = new System.Drawing.Point(8, 187);
			this.qvaltxt_GL_NumberOfCompressors.Margin1 = 20;
			this.qvaltxt_GL_NumberOfCompressors.Margin2 = 95;
			this.qvaltxt_GL_NumberOfCompressors.Name = "qvaltxt_GL_NumberOfCompressors";
			this.qvaltxt_GL_NumberOfCompressors.QValue = null;
			this.qvaltxt_GL_NumberOfCompressors.Size = new System.Drawing.Size(168, 24);
			this.qvaltxt_GL_NumberOfCompressors.TabIndex = 8;
			this.qvaltxt_GL_NumberOfCompressors.TabStop = false;
			// 
			// qvaltxt_GL_SuctionPressure
			// 
			this.qvaltxt_GL_SuctionPressure.Caption = "";
			this.qvaltxt_GL_SuctionPressure.Location = new System.Drawing.Point(8, 44);
			this.qvaltxt_GL_SuctionPressure.Margin1 = 20;
			this.qvaltxt_GL_SuctionPressure.Margin2 = 95;
			this.qvaltxt_GL_SuctionPressure.Name = "qvaltxt_GL_SuctionPressure";
			this.qvaltxt_GL_SuctionPressure.QValue = null;
			this.qvaltxt_GL_SuctionPressure.Size = new System.Drawing.Size(168, 24);
			this.qvaltxt_GL_SuctionPressure.TabIndex = 2;
			this.qvaltxt_GL_SuctionPressure.TabStop = false;
			// 
			// qvaltxt_GL_Power
			// 
			this.qvaltxt_GL_Power.Caption = "";
			this.qvaltxt_GL_Power.Location = new System.Drawing.Point(8, 139);
			this.qvaltxt_GL_Power.Margin1 = 20;
			this.qvaltxt_GL_Power.Margin2 = 95;
			this.qvaltxt_GL_Power.Name = "qvaltxt_GL_Power";
			this.qvaltxt_GL_Power.QValue = null;
			this.qvaltxt_GL_Power.Size = new System.Drawing.Size(168, 24);
			this.qvaltxt_GL_Power.TabIndex = 6;
			this.qvaltxt_GL_Power.TabStop = false;
			// 
			// qvaltxt_GL_DesignQuantity
			// 
			this.qvaltxt_GL_DesignQuantity.Caption = "";
			this.qvaltxt_GL_DesignQuantity.Location = new System.Drawing.Point(8, 20);
			this.qvaltxt_GL_DesignQuantity.Margin1 = 20;
			this.qvaltxt_GL_DesignQuantity.Margin2 = 95;
			this.qvaltxt_GL_DesignQuantity.Name = "qvaltxt_GL_DesignQuantity";
			this.qvaltxt_GL_DesignQuantity.QValue = null;
			this.qvaltxt_GL_DesignQuantity.Size = new System.Drawing.Size(168, 24);
			this.qvaltxt_GL_DesignQuantity.TabIndex = 1;
			this.qvaltxt_GL_DesignQuantity.TabStop = false;
			// 
			// qvaltxt_GL_DischargePressure
			// 
			this.qvaltxt_GL_DischargePressure.Caption = "";
			this.qvaltxt_GL_DischargePressure.Location = new System.Drawing.Point(8, 68);
			this.qvaltxt_GL_DischargePressure.Margin1 = 20;
			this.qvaltxt_GL_DischargePressure.Margin2 = 95;
			this.qvaltxt_GL_DischargePressure.Name = "qvaltxt_GL_DischargePressure";
			this.qvaltxt_GL_DischargePressure.QValue = null;
			this.qvaltxt_GL_DischargePressure.Size = new System.Drawing.Size(168, 24);
			this.qvaltxt_GL_DischargePressure.TabIndex = 3;
			this.qvaltxt_GL_DischargePressure.TabStop = false;
			// 
			// grpFlashGas
			// 
			this.grpFlashGas.Controls.Add(this.qvalcbo_FG_CompressorType);
			this.grpFlashGas.Controls.Add(this.qvalcbo_FG_DriverType);
			this.grpFlashGas.Controls.Add(this.qvalchk_FG_Selected);
			this.grpFlashGas.Controls.Add(this.qvalrad_FG_CoolerType);
			this.grpFlashGas.Controls.Add(this.lblFlashGasPercentage);
			this.grpFlashGas.Controls.Add(this.qvaltxt_FG_DriverRating);
			this.grpFlashGas.Controls.Add(this.qvalcbo_FG_TurbineDriverType);
			this.grpFlashGas.Controls.Add(this.qvaltxt_FG_DeratedPower);
			this.grpFlashGas.Controls.Add(this.qvaltxt_FG_DesignDuty);
			this.grpFlashGas.Controls.Add(this.qvaltxt_FG_NumberOfCompressors);
			this.grpFlashGas.Controls.Add(this.qvaltxt_FG_Power);
			this.grpFlashGas.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpFlashGas.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.grpFlashGas.Location = new System.Drawing.Point(128, 15);
			this.grpFlashGas.Name = "grpFlashGas";
			this.grpFlashGas.Size = new System.Drawing.Size(180, 388);
			this.grpFlashGas.TabIndex = 12;
			this.grpFlashGas.TabStop = false;
			this.grpFlashGas.Text = "Flash gas";
			// 
			// qvalcbo_FG_CompressorType
			// 
			this.qvalcbo_FG_CompressorType.Caption = "";
			this.qvalcbo_FG_CompressorType.Location = new System.Drawing.Point(8, 91);
			this.qvalcbo_FG_CompressorType.Margin1 = 20;
			this.qvalcbo_FG_CompressorType.Margin2 = 160;
			this.qvalcbo_FG_CompressorType.Name = "qvalcbo_FG_CompressorType";
			this.qvalcbo_FG_CompressorType.QValue = null;
			this.qvalcbo_FG_CompressorType.Size = new System.Drawing.Size(168, 24);
			this.qvalcbo_FG_CompressorType.TabIndex = 1;
			this.qvalcbo_FG_CompressorType.UseEnumeration = false;
			this.qvalcbo_FG_CompressorType.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.qvalcbo_CompressorType_ValueChanged);
			this.qvalcbo_FG_CompressorType.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.qvalcbo_CompressorType_LockStatusChanged);
			// 
			// qvalcbo_FG_DriverType
			// 
			this.qvalcbo_FG_DriverType.Caption = "";
			this.qvalcbo_FG_DriverType.Location = new System.Drawing.Point(10, 238);
			this.qvalcbo_FG_DriverType.Margin1 = 20;
			this.qvalcbo_FG_DriverType.Margin2 = 160;
			this.qvalcbo_FG_DriverType.Name = "qvalcbo_FG_DriverType";
			this.qvalcbo_FG_DriverType.QValue = null;
			this.qvalcbo_FG_DriverType.Size = new System.Drawing.Size(168, 24);
			this.qvalcbo_FG_DriverType.TabIndex = 7;
			this.qvalcbo_FG_DriverType.UseEnumeration = false;
			// 
			// qvalchk_FG_Selected
			// 
			this.qvalchk_FG_Selected.Caption = "";
			this.qvalchk_FG_Selected.Location = new System.Drawing.Point(83, 0);
			this.qvalchk_FG_Selected.Name = "qvalchk_FG_Selected";
			this.qvalchk_FG_Selected.QValue = null;
			this.qvalchk_FG_Selected.Size = new System.Drawing.Size(40, 18);
			this.qvalchk_FG_Selected.TabIndex = 0;
			this.qvalchk_FG_Selected.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.ProcessSelection_ValueChanged);
			this.qvalchk_FG_Selected.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.ProcessSelection_LockStatusChanged);
			// 
			// qvalrad_FG_CoolerType
			// 
			this.qvalrad_FG_CoolerType.Location = new System.Drawing.Point(4, 353);
			this.qvalrad_FG_CoolerType.Name = "qvalrad_FG_CoolerType";
			this.qvalrad_FG_CoolerType.QValue = null;
			this.qvalrad_FG_CoolerType.Size = new System.Drawing.Size(172, 24);
			this.qvalrad_FG_CoolerType.TabIndex = 10;
			this.qvalrad_FG_CoolerType.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.qvalrad_FG_CoolerType_LockStatusChanged);
			// 
			// lblFlashGasPercentage
			// 
			this.lblFlashGasPercentage.AutoSize = true;
			this.lblFlashGasPercentage.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblFlashGasPercentage.Location = new System.Drawing.Point(108, 216);
			this.lblFlashGasPercentage.Name = "lblFlashGasPercentage";
			this.lblFlashGasPercentage.Size = new System.Drawing.Size(15, 13);
			this.lblFlashGasPercentage.TabIndex = 6;
			this.lblFlashGasPercentage.Text = "%";
			// 
			// qvaltxt_FG_DriverRating
			// 
			this.qvaltxt_FG_DriverRating.Caption = "";
			this.qvaltxt_FG_DriverRating.Location = new System.Drawing.Point(8, 294);
			this.qvaltxt_FG_DriverRating.Margin1 = 20;
			this.qvaltxt_FG_DriverRating.Margin2 = 95;
			this.qvaltxt_FG_DriverRating.Name = "qvaltxt_FG_DriverRating";
			this.qvaltxt_FG_DriverRating.QValue = null;
			this.qvaltxt_FG_DriverRating.ReadOnly = true;
			this.qvaltxt_FG_DriverRating.Size = new System.Drawing.Size(168, 24);
			this.qvaltxt_FG_DriverRating.TabIndex = 9;
			this.qvaltxt_FG_DriverRating.TabStop = false;
			// 
			// qvalcbo_FG_TurbineDriverType
			// 
			this.qvalcbo_FG_TurbineDriverType.Caption = "";
			this.qvalcbo_FG_TurbineDriverType.Location = new System.Drawing.Point(10, 264);
			this.qvalcbo_FG_TurbineDriverType.Margin1 = 20;
			this.qvalcbo_FG_TurbineDriverType.Margin2 = 160;
			this.qvalcbo_FG_TurbineDriverType.Name = "qvalcbo_FG_TurbineDriverType";
			this.qvalcbo_FG_TurbineDriverType.QValue = null;
			this.qvalcbo_FG_TurbineDriverType.Size = new System.Drawing.Size(168, 24);
			this.qvalcbo_FG_TurbineDriverType.TabIndex = 8;
			this.qvalcbo_FG_TurbineDriverType.UseEnumeration = false;
			// 
			// qvaltxt_FG_DeratedPower
			// 
			this.qvaltxt_FG_DeratedPower.Caption = "";
			this.qvaltxt_FG_DeratedPower.Location = new System.Drawing.Point(8, 164);
			this.qvaltxt_FG_DeratedPower.Margin1 = 20;
			this.qvaltxt_FG_DeratedPower.Margin2 = 95;
			this.qvaltxt_FG_DeratedPower.Name = "qvaltxt_FG_DeratedPower";
			this.qvaltxt_FG_DeratedPower.QValue = null;
			this.qvaltxt_FG_DeratedPower.Size = new System.Drawing.Size(168, 24);
			this.qvaltxt_FG_DeratedPower.TabIndex = 3;
			this.qvaltxt_FG_DeratedPower.TabStop = false;
			// 
			// qvaltxt_FG_DesignDuty
			// 
			this.qvaltxt_FG_DesignDuty.Caption = "";
			this.qvaltxt_FG_DesignDuty.Location = new System.Drawing.Point(8, 212);
			this.qvaltxt_FG_DesignDuty.Margin1 = 20;
			this.qvaltxt_FG_DesignDuty.Margin2 = 95;
			this.qvaltxt_FG_DesignDuty.Name = "qvaltxt_FG_DesignDuty";
			this.qvaltxt_FG_DesignDuty.QValue = null;
			this.qvaltxt_FG_DesignDuty.Size = new System.Drawing.Size(168, 24);
			this.qvaltxt_FG_DesignDuty.TabIndex = 5;
			this.qvaltxt_FG_DesignDuty.TabStop = false;
			// 
			// qvaltxt_FG_NumberOfCompressors
			// 
			this.qvaltxt_FG_NumberOfCompressors.Caption = "";
			this.qvaltxt_FG_NumberOfCompressors.Location = new System.Drawing.Point(8, 188);
			this.qvaltxt_FG_NumberOfCompressors.Margin1 = 20;
			this.qvaltxt_FG_NumberOfCompressors.Margin2 = 95;
			this.qvaltxt_FG_NumberOfCompressors.Name = "qvaltxt_FG_NumberOfCompressors";
			this.qvaltxt_FG_NumberOfCompressors.QValue = null;
			this.qvaltxt_FG_NumberOfCompressors.Size = new System.Drawing.Size(168, 24);
			this.qvaltxt_FG_NumberOfCompressors.TabIndex = 4;
			this.qvaltxt_FG_NumberOfCompressors.TabStop = false;
			// 
			// qvaltxt_FG_Power
			// 
			this.qvaltxt_FG_Power.Caption = "";
			this.qvaltxt_FG_Power.Location = new System.Drawing.Point(8, 140);
			this.qvaltxt_FG_Power.Margin1 = 20;
			this.qvaltxt_FG_Power.Margin2 = 95;
			this.qvaltxt_FG_Power.Name = "qvaltxt_FG_Power";
			this.qvaltxt_FG_Power.QValue = null;
			this.qvaltxt_FG_Power.Size = new System.Drawing.Size(168, 24);
			this.qvaltxt_FG_Power.TabIndex = 2;
			this.qvaltxt_FG_Power.TabStop = false;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label8.Location = new System.Drawing.Point(8, 207);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(118, 13);
			this.label8.TabIndex = 7;
			this.label8.Text = "Number of compressors";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label9.Location = new System.Drawing.Point(8, 231);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(122, 13);
			this.label9.TabIndex = 8;
			this.label9.Text = "Design duty/compressor";
			// 
			// lblRating
			// 
			this.lblRating.AutoSize = true;
			this.lblRating.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblRating.Location = new System.Drawing.Point(8, 310);
			this.lblRating.Name = "lblRating";
			this.lblRating.Size = new System.Drawing.Size(64, 13);
			this.lblRating.TabIndex = 10;
			this.lblRating.Text = "Driver rating";
			// 
			// lblDriverType
			// 
			this.lblDriverType.AutoSize = true;
			this.lblDriverType.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblDriverType.Location = new System.Drawing.Point(8, 258);
			this.lblDriverType.Name = "lblDriverType";
			this.lblDriverType.Size = new System.Drawing.Size(58, 13);
			this.lblDriverType.TabIndex = 9;
			this.lblDriverType.Text = "Driver type";
			// 
			// labDriverType
			// 
			this.labDriverType.AutoSize = true;
			this.labDriverType.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.labDriverType.Location = new System.Drawing.Point(8, 282);
			this.labDriverType.Name = "labDriverType";
			this.labDriverType.Size = new System.Drawing.Size(66, 13);
			this.labDriverType.TabIndex = 9;
			this.labDriverType.Text = "Driver model";
			// 
			// labDerPower
			// 
			this.labDerPower.AutoSize = true;
			this.labDerPower.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.labDerPower.Location = new System.Drawing.Point(8, 183);
			this.labDerPower.Name = "labDerPower";
			this.labDerPower.Size = new System.Drawing.Size(77, 13);
			this.labDerPower.TabIndex = 6;
			this.labDerPower.Text = "Derated power";
			// 
			// labPower
			// 
			this.labPower.AutoSize = true;
			this.labPower.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.labPower.Location = new System.Drawing.Point(8, 159);
			this.labPower.Name = "labPower";
			this.labPower.Size = new System.Drawing.Size(37, 13);
			this.labPower.TabIndex = 5;
			this.labPower.Text = "Power";
			// 
			// lblCompressorType
			// 
			this.lblCompressorType.AutoSize = true;
			this.lblCompressorType.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblCompressorType.Location = new System.Drawing.Point(8, 111);
			this.lblCompressorType.Name = "lblCompressorType";
			this.lblCompressorType.Size = new System.Drawing.Size(85, 13);
			this.lblCompressorType.TabIndex = 4;
			this.lblCompressorType.Text = "Compressor type";
			// 
			// lblNumberOfStages
			// 
			this.lblNumberOfStages.AutoSize = true;
			this.lblNumberOfStages.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblNumberOfStages.Location = new System.Drawing.Point(8, 136);
			this.lblNumberOfStages.Name = "lblNumberOfStages";
			this.lblNumberOfStages.Size = new System.Drawing.Size(90, 13);
			this.lblNumberOfStages.TabIndex = 4;
			this.lblNumberOfStages.Text = "Number of stages";
			// 
			// labDisPress
			// 
			this.labDisPress.AutoSize = true;
			this.labDisPress.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.labDisPress.Location = new System.Drawing.Point(8, 83);
			this.labDisPress.Name = "labDisPress";
			this.labDisPress.Size = new System.Drawing.Size(98, 13);
			this.labDisPress.TabIndex = 2;
			this.labDisPress.Text = "Discharge pressure";
			// 
			// labSucPress
			// 
			this.labSucPress.AutoSize = true;
			this.labSucPress.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.labSucPress.Location = new System.Drawing.Point(8, 59);
			this.labSucPress.Name = "labSucPress";
			this.labSucPress.Size = new System.Drawing.Size(86, 13);
			this.labSucPress.TabIndex = 1;
			this.labSucPress.Text = "Suction pressure";
			// 
			// labDesQuant
			// 
			this.labDesQuant.AutoSize = true;
			this.labDesQuant.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.labDesQuant.Location = new System.Drawing.Point(8, 35);
			this.labDesQuant.Name = "labDesQuant";
			this.labDesQuant.Size = new System.Drawing.Size(80, 13);
			this.labDesQuant.TabIndex = 0;
			this.labDesQuant.Text = "Design quantity";
			// 
			// grpExportGas
			// 
			this.grpExportGas.Controls.Add(this.qvalcbo_EG_DriverType);
			this.grpExportGas.Controls.Add(this.qvalcbo_EG_CompressorType);
			this.grpExportGas.Controls.Add(this.qvalcbo_EG_NumberOfStages);
			this.grpExportGas.Controls.Add(this.qvalchk_EG_Selected);
			this.grpExportGas.Controls.Add(this.qvalrad_EG_CoolerType);
			this.grpExportGas.Controls.Add(this.lblExportGasPercentage);
			this.grpExportGas.Controls.Add(this.btnPipelineSizing);
			this.grpExportGas.Controls.Add(this.qvaltxt_EG_DriverRating);
			this.grpExportGas.Controls.Add(this.qvalcbo_EG_TurbineDriverType);
			this.grpExportGas.Controls.Add(this.qvaltxt_EG_DeratedPower);
			this.grpExportGas.Controls.Add(this.qvaltxt_EG_DesignDuty);
			this.grpExportGas.Controls.Add(this.qvaltxt_EG_NumberOfCompressors);
			this.grpExportGas.Controls.Add(this.qvaltxt_EG_SuctionPressure);
			this.grpExportGas.Controls.Add(this.qvaltxt_EG_Power);
			this.grpExportGas.Controls.Add(this.qvaltxt_EG_DesignQuantity);
			this.grpExportGas.Controls.Add(this.qvaltxt_EG_DischargePressure);
			this.grpExportGas.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpExportGas.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.grpExportGas.Location = new System.Drawing.Point(312, 15);
			this.grpExportGas.Name = "grpExportGas";
			this.grpExportGas.Size = new System.Drawing.Size(180, 388);
			this.grpExportGas.TabIndex = 13;
			this.grpExportGas.TabStop = false;
			this.grpExportGas.Text = "Export gas";
			// 
			// qvalcbo_EG_DriverType
			// 
			this.qvalcbo_EG_DriverType.Caption = "";
			this.qvalcbo_EG_DriverType.Location = new System.Drawing.Point(8, 238);
			this.qvalcbo_EG_DriverType.Margin1 = 20;
			this.qvalcbo_EG_DriverType.Margin2 = 160;
			this.qvalcbo_EG_DriverType.Name = "qvalcbo_EG_DriverType";
			this.qvalcbo_EG_DriverType.QValue = null;
			this.qvalcbo_EG_DriverType.Size = new System.Drawing.Size(168, 24);
			this.qvalcbo_EG_DriverType.TabIndex = 11;
			this.qvalcbo_EG_DriverType.UseEnumeration = false;
			// 
			// qvalcbo_EG_CompressorType
			// 
			this.qvalcbo_EG_CompressorType.Caption = "";
			this.qvalcbo_EG_CompressorType.Location = new System.Drawing.Point(8, 91);
			this.qvalcbo_EG_CompressorType.Margin1 = 20;
			this.qvalcbo_EG_CompressorType.Margin2 = 160;
			this.qvalcbo_EG_CompressorType.Name = "qvalcbo_EG_CompressorType";
			this.qvalcbo_EG_CompressorType.QValue = null;
			this.qvalcbo_EG_CompressorType.Size = new System.Drawing.Size(168, 24);
			this.qvalcbo_EG_CompressorType.TabIndex = 4;
			this.qvalcbo_EG_CompressorType.UseEnumeration = false;
			this.qvalcbo_EG_CompressorType.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.qvalcbo_CompressorType_ValueChanged);
			this.qvalcbo_EG_CompressorType.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.qvalcbo_CompressorType_LockStatusChanged);
			// 
			// qvalcbo_EG_NumberOfStages
			// 
			this.qvalcbo_EG_NumberOfStages.Caption = "";
			this.qvalcbo_EG_NumberOfStages.Location = new System.Drawing.Point(8, 115);
			this.qvalcbo_EG_NumberOfStages.Margin1 = 20;
			this.qvalcbo_EG_NumberOfStages.Margin2 = 95;
			this.qvalcbo_EG_NumberOfStages.Name = "qvalcbo_EG_NumberOfStages";
			this.qvalcbo_EG_NumberOfStages.QValue = null;
			this.qvalcbo_EG_NumberOfStages.Size = new System.Drawing.Size(168, 24);
			this.qvalcbo_EG_NumberOfStages.TabIndex = 5;
			this.qvalcbo_EG_NumberOfStages.UseEnumeration = false;
			// 
			// qvalchk_EG_Selected
			// 
			this.qvalchk_EG_Selected.Caption = "";
			this.qvalchk_EG_Selected.Location = new System.Drawing.Point(83, 0);
			this.qvalchk_EG_Selected.Name = "qvalchk_EG_Selected";
			this.qvalchk_EG_Selected.QValue = null;
			this.qvalchk_EG_Selected.Size = new System.Drawing.Size(40, 18);
			this.qvalchk_EG_Selected.TabIndex = 0;
			this.qvalchk_EG_Selected.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.ProcessSelection_ValueChanged);
			this.qvalchk_EG_Selected.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.ProcessSelection_LockStatusChanged);
			// 
			// qvalrad_EG_CoolerType
			// 
			this.qvalrad_EG_CoolerType.Location = new System.Drawing.Point(4, 353);
			this.qvalrad_EG_CoolerType.Name = "qvalrad_EG_CoolerType";
			this.qvalrad_EG_CoolerType.QValue = null;
			this.qvalrad_EG_CoolerType.Size = new System.Drawing.Size(172, 24);
			this.qvalrad_EG_CoolerType.TabIndex = 15;
			this.qvalrad_EG_CoolerType.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.qvalrad_EG_CoolerType_LockStatusChanged);
			// 
			// lblExportGasPercentage
			// 
			this.lblExportGasPercentage.AutoSize = true;
			this.lblExportGasPercentage.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblExportGasPercentage.Location = new System.Drawing.Point(108, 216);
			this.lblExportGasPercentage.Name = "lblExportGasPercentage";
			this.lblExportGasPercentage.Size = new System.Drawing.Size(15, 13);
			this.lblExportGasPercentage.TabIndex = 10;
			this.lblExportGasPercentage.Text = "%";
			// 
			// btnPipelineSizing
			// 
			this.btnPipelineSizing.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnPipelineSizing.Location = new System.Drawing.Point(14, 324);
			this.btnPipelineSizing.Name = "btnPipelineSizing";
			this.btnPipelineSizing.Size = new System.Drawing.Size(152, 23);
			this.btnPipelineSizing.TabIndex = 14;
			this.btnPipelineSizing.Text = "Pipeline sizing";
			this.btnPipelineSizing.Click += new System.EventHandler(this.btnPipelineSizing_Click);
			// 
			// qvaltxt_EG_DriverRating
			// 
			this.qvaltxt_EG_DriverRating.Caption = "";
			this.qvaltxt_EG_DriverRating.Location = new System.Drawing.Point(10, 294);
			this.qvaltxt_EG_DriverRating.Margin1 = 20;
			this.qvaltxt_EG_DriverRating.Margin2 = 95;
			this.qvaltxt_EG_DriverRating.Name = "qvaltxt_EG_DriverRating";
			this.qvaltxt_EG_DriverRating.QValue = null;
			this.qvaltxt_EG_DriverRating.ReadOnly = true;
			this.qvaltxt_EG_DriverRating.Size = new System.Drawing.Size(168, 24);
			this.qvaltxt_EG_DriverRating.TabIndex = 13;
			this.qvaltxt_EG_DriverRating.TabStop = false;
			// 
			// qvalcbo_EG_TurbineDriverType
			// 
			this.qvalcbo_EG_TurbineDriverType.Caption = "";
			this.qvalcbo_EG_TurbineDriverType.Location = new System.Drawing.Point(8, 264);
			this.qvalcbo_EG_TurbineDriverType.Margin1 = 20;
			this.qvalcbo_EG_TurbineDriverType.Margin2 = 160;
			this.qvalcbo_EG_TurbineDriverType.Name = "qvalcbo_EG_TurbineDriverType";
			this.qvalcbo_EG_TurbineDriverType.QValue = null;
			this.qvalcbo_EG_TurbineDriverType.Size = new System.Drawing.Size(168, 24);
			this.qvalcbo_EG_TurbineDriverType.TabIndex = 12;
			this.qvalcbo_EG_TurbineDriverType.UseEnumeration = false;
			// 
			// qvaltxt_EG_DeratedPower
			// 
			this.qvaltxt_EG_DeratedPower.Caption = "";
			this.qvaltxt_EG_DeratedPower.Location = new System.Drawing.Point(8, 164);
			this.qvaltxt_EG_DeratedPower.Margin1 = 20;
			this.qvaltxt_EG_DeratedPower.Margin2 = 95;
			this.qvaltxt_EG_DeratedPower.Name = "qvaltxt_EG_DeratedPower";
			this.qvaltxt_EG_DeratedPower.QValue = null;
			this.qvaltxt_EG_DeratedPower.Size = new System.Drawing.Size(168, 24);
			this.qvaltxt_EG_DeratedPower.TabIndex = 7;
			this.qvaltxt_EG_DeratedPower.TabStop = false;
			// 
			// qvaltxt_EG_DesignDuty
			// 
			this.qvaltxt_EG_DesignDuty.Caption = "";
			this.qvaltxt_EG_DesignDuty.Location = new System.Drawing.Point(8, 212);
			this.qvaltxt_EG_DesignDuty.Margin1 = 20;
			this.qvaltxt_EG_DesignDuty.Margin2 = 95;
			this.qvaltxt_EG_DesignDuty.Name = "qvaltxt_EG_DesignDuty";
			this.qvaltxt_EG_DesignDuty.QValue = null;
			this.qvaltxt_EG_DesignDuty.Size = new System.Drawing.Size(168, 24);
			this.qvaltxt_EG_DesignDuty.TabIndex = 9;
			this.qvaltxt_EG_DesignDuty.TabStop = false;
			// 
			// qvaltxt_EG_NumberOfCompressors
			// 
			this.qvaltxt_EG_NumberOfCompressors.Caption = "";
			this.qvaltxt_EG_NumberOfCompressors.Location = new System.Drawing.Point(8, 188);
			this.qvaltxt_EG_NumberOfCompressors.Margin1 = 20;
			this.qvaltxt_EG_NumberOfCompressors.Margin2 = 95;
			this.qvaltxt_EG_NumberOfCompressors.Name = "qvaltxt_EG_NumberOfCompressors";
			this.qvaltxt_EG_NumberOfCompressors.QValue = null;
			this.qvaltxt_EG_NumberOfCompressors.Size = new System.Drawing.Size(168, 24);
			this.qvaltxt_EG_NumberOfCompressors.TabIndex = 8;
			this.qvaltxt_EG_NumberOfCompressors.TabStop = false;
			// 
			// qvaltxt_EG_SuctionPressure
			// 
			this.qvaltxt_EG_SuctionPressure.Caption = "";
			this.qvaltxt_EG_SuctionPressure.Location = new System.Drawing.Point(8, 44);
			this.qvaltxt_EG_SuctionPressure.Margin1 = 20;
			this.qvaltxt_EG_SuctionPressure.Margin2 = 95;
			this.qvaltxt_EG_SuctionPressure.Name = "qvaltxt_EG_SuctionPressure";
			this.qvaltxt_EG_SuctionPressure.QValue = null;
			this.qvaltxt_EG_SuctionPressure.Size = new System.Drawing.Size(168, 24);
			this.qvaltxt_EG_SuctionPressure.TabIndex = 2;
			this.qvaltxt_EG_SuctionPressure.TabStop = false;
			// 
			// qvaltxt_EG_Power
			// 
			this.qvaltxt_EG_Power.Caption = "";
			this.qvaltxt_EG_Power.Location = new System.Drawing.Point(8, 140);
			this.qvaltxt_EG_Power.Margin1 = 20;
			this.qvaltxt_EG_Power.Margin2 = 95;
			this.qvaltxt_EG_Power.Name = "qvaltxt_EG_Power";
			this.qvaltxt_EG_Power.QValue = null;
			this.qvaltxt_EG_Power.Size = new System.Drawing.Size(168, 24);
			this.qvaltxt_EG_Power.TabIndex = 6;
			this.qvaltxt_EG_Power.TabStop = false;
			// 
			// qvaltxt_EG_DesignQuantity
			// 
			this.qvaltxt_EG_DesignQuantity.Caption = "";
			this.qvaltxt_EG_DesignQuantity.Location = new System.Drawing.Point(8, 20);
			this.qvaltxt_EG_DesignQuantity.Margin1 = 20;
			this.qvaltxt_EG_DesignQuantity.Margin2 = 95;
			this.qvaltxt_EG_DesignQuantity.Name = "qvaltxt_EG_DesignQuantity";
			this.qvaltxt_EG_DesignQuantity.QValue = null;
			this.qvaltxt_EG_DesignQuantity.Size = new System.Drawing.Size(168, 24);
			this.qvaltxt_EG_DesignQuantity.TabIndex = 1;
			this.qvaltxt_EG_DesignQuantity.TabStop = false;
			// 
			// qvaltxt_EG_DischargePressure
			// 
			this.qvaltxt_EG_DischargePressure.Caption = "";
			this.qvaltxt_EG_DischargePressure.Location = new System.Drawing.Point(8, 68);
			this.qvaltxt_EG_DischargePressure.Margin1 = 20;
			this.qvaltxt_EG_DischargePressure.Margin2 = 95;
			this.qvaltxt_EG_DischargePressure.Name = "qvaltxt_EG_DischargePressure";
			this.qvaltxt_EG_DischargePressure.QValue = null;
			this.qvaltxt_EG_DischargePressure.Size = new System.Drawing.Size(168, 24);
			this.qvaltxt_EG_DischargePressure.TabIndex = 3;
			this.qvaltxt_EG_DischargePressure.TabStop = false;
			// 
			// frmGasCompression
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(882, 687);
			this.Name = "frmGasCompression";
			this.Text = "Gas compression";
			this.Load += new System.EventHandler(this.frmGasCompression_Load);
			this.qvalcntMain.ResumeLayout(false);
			this.pnlButtons.ResumeLayout(false);
			this.grpDeratingFactor.ResumeLayout(false);
			this.grpWeights.ResumeLayout(false);
			this.grpWeights.PerformLayout();
			this.qvalcntPigging.ResumeLayout(false);
			this.grpDuty.ResumeLayout(false);
			this.grpDuty.PerformLayout();
			this.grpGasInjection.ResumeLayout(false);
			this.grpGasInjection.PerformLayout();
			this.grpGasLift.ResumeLayout(false);
			this.grpGasLift.PerformLayout();
			this.grpFlashGas.ResumeLayout(false);
			this.grpFlashGas.PerformLayout();
			this.grpExportGas.ResumeLayout(false);
			this.grpExportGas.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		#region Form events

		/// <summary>
		/// Runs after the constructor has bound the values, so its only job is to place the Recalc
		/// button next to the base form's OK button.
		/// </summary>
		private void frmGasCompression_Load(object sender, System.EventArgs e)
		{
			// Set relative position for recalc button
			btnRecalc.Width = cmdOK.Width;
			// The gap between OK and Cancel is reused so that Recalc sits the same distance to the
			// left of OK. For example, with OK at 100 and 75 wide and Cancel at 181, the gap is 6
			// and Recalc goes to 19.
			int offset = cmdCancel.Left - cmdOK.Left - cmdOK.Width;
			btnRecalc.Location = new System.Drawing.Point(cmdOK.Left - btnRecalc.Width - offset, cmdOK.Top);
		}

		#endregion

		#region Change/select event handlers

		/// <summary>
		/// Shared by the four process selection checkboxes that the designer wires to it.
		/// </summary>
		private void ProcessSelection_ValueChanged(object sender, System.EventArgs e)
		{
			// The sender's QValue is the flag that was toggled, and it is passed to
			// RecalculateProcesses below.
			QValueCheckBox chk = (QValueCheckBox) sender;
			// The gas compression is calculated before the processes are recalculated for the
			// toggled flag. All four sections are then rebound, because a process can gain or lose
			// its sub-object and its controls must be rebound or cleared.
			_GasCompression.CalculateMeOnly();
			_GasCompression.RecalculateProcesses(chk.QValue);
			// The rebind also resets the values of any process whose sub-object went away because
			// of the toggle.
			InitializeQValueControls();
			RefreshControls();
		}


		private void ProcessSelection_LockStatusChanged(object sender, System.EventArgs e)
		{
			QValueCheckBox chk = (QValueCheckBox) sender;
			// The recalculation runs only when the flag becomes unlocked. Locking a value keeps
			// the user's entry and needs no recalculation.
			if (!chk.QValue.IsLocked)
			{
				_GasCompression.CalculateMeOnly();
				_GasCompression.RecalculateProcesses(chk.QValue);
				InitializeQValueControls();
				RefreshControls();
			}
		}

		/// <summary>
		/// No control in the designer code subscribes to this handler. It follows the same
		/// unlock-then-recalculate pattern as the cooler handlers.
		/// </summary>
		private void DriverType_LockStatusChanged(object sender, System.EventArgs e)
		{
			QValueRadioButton radio = (QValueRadioButton) sender;
			if (!radio.QValue.IsLocked)
			{
				_GasCompression.CalculateMeOnly();
				InitializeQValueControls();
				RefreshControls();
			}
		}

		#endregion

		#region Button click event handlers

		private void btnPipelineSizing_Click(object sender, System.EventArgs e)
		{
			// Declared outside the try so it can be shown after the finally. If any setup step
			// throws, the exception propagates with the cursor reset and the dialog never opens.
			Form pipelineForm;
			// Snapshot of the whole property set taken before the pipeline dialog opens, so that
			// Cancel can restore every value the dialog or the pipeline defaults may have changed.
			QProperties oldProps = (QProperties) ((IQTechnicalEngine)_GasCompression).Properties.Clone();
			try
			{
				Cursor.Current = Cursors.WaitCursor;
				RalnoTo.Questor.Domain.Component.GasCompression.GasCompressionPipeline compressionPipeline = 
				new RalnoTo.Questor.Domain.Component.GasCompression.GasCompressionPipeline(_GasCompression);
				// Runs before the three Parse calls below, which fill in the default pressures.
				compressionPipeline.CreateDefaultPressures();

				// The default locked pressure is parsed from the integer 2 with no unit given,
				// while the inlet and outlet defaults below are given explicitly in bara.
				compressionPipeline.DefaultLockedPressure.Parse(2);
			
				// The inlet and outlet defaults come from the domain object's bara values and are
				// parsed with an explicit absolute-bar unit.
				compressionPipeline.DefaultPressureIn.Parse(_GasCompression.DefaultInletPressure_bara, QUnitID.Pressure_Bars_absolute);
				compressionPipeline.DefaultPressureOut.Parse(_GasCompression.DefaultOutletPressure_bara, QUnitID.Pressure_Bars_absolute);
			
				// The form is built inside the try so that the wait cursor covers the pipeline
				// setup. The cursor is reset in the finally before the dialog is shown modally.
				pipelineForm = new frmGasExport(compressionPipeline, _parentComponentType);
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}			

			// On Cancel the snapshot replaces the live properties. On OK the edits made in the
			// pipeline dialog stay in place. Either way the controls below are refreshed.
			if (pipelineForm.ShowDialog(this) == DialogResult.Cancel)
			{	
				((IQTechnicalEngine)_GasCompression).Properties = oldProps;	
			}

			// These three pressures are refreshed one by one before the recalculation, because the
			// pipeline dialog can change the export discharge pressure and the lift and injection
			// suction pressures.
			qvaltxt_EG_DischargePressure.RefreshControl();
			qvaltxt_GL_SuctionPressure.RefreshControl();
			qvaltxt_GI_SuctionPressure.RefreshControl();

			// The recalculation runs whether the dialog ended with OK or Cancel. After a Cancel
			// the rebind is needed, because the controls still hold QValues from the property set
			// that was replaced.
			_GasCompression.CalculateMeOnly();
			InitializeQValueControls();
			RefreshControls();
		}


		/// <summary>
		/// Recalc only recomputes and rebinds. OK and Cancel come from the base form.
		/// </summary>
		private void btnRecalc_Click(object sender, System.EventArgs e)
		{
			// Same sequence as the other handlers: compute, rebind, then refresh.
			_GasCompression.CalculateMeOnly();
			InitializeQValueControls();
			RefreshControls();
		}


		#endregion

		#region Cooler change event handlers

		/// <summary>
		/// The four cooler handlers are identical. Unlocking a cooler type makes it fall back to
		/// the calculated choice, so the weights and all bindings are refreshed.
		/// </summary>
		private void qvalrad_FG_CoolerType_LockStatusChanged(object sender, System.EventArgs e)
		{
			QValueRadioButton radio = (QValueRadioButton) sender;
			// Locking also raises this event, but only the unlock path recalculates.
			if (!radio.QValue.IsLocked)
			{
				_GasCompression.CalculateMeOnly();
				InitializeQValueControls();
				RefreshControls();
			}
		}


		/// <summary>
		/// Same as the flash cooler handler, for the export cooler radio buttons.
		/// </summary>
		private void qvalrad_EG_CoolerType_LockStatusChanged(object sender, System.EventArgs e)
		{
			QValueRadioButton radio = (QValueRadioButton) sender;
			if (!radio.QValue.IsLocked)
			{
				_GasCompression.CalculateMeOnly();
				InitializeQValueControls();
				RefreshControls();
			}
		}


		/// <summary>
		/// Same as the flash cooler handler, for the injection cooler radio buttons.
		/// </summary>
		private void qvalrad_GI_CoolerType_LockStatusChanged(object sender, System.EventArgs e)
		{
			QValueRadioButton radio = (QValueRadioButton) sender;
			if (!radio.QValue.IsLocked)
			{
				_GasCompression.CalculateMeOnly();
				InitializeQValueControls();
				RefreshControls();
			}
		}


		/// <summary>
		/// Same as the flash cooler handler, for the lift cooler radio buttons.
		/// </summary>
		private void qvalrad_GL_CoolerType_LockStatusChanged(object sender, System.EventArgs e)
		{
			QValueRadioButton radio = (QValueRadioButton) sender;
			if (!radio.QValue.IsLocked)
			{
				_GasCompression.CalculateMeOnly();
				InitializeQValueControls();
				RefreshControls();
			}
		}

		#endregion

		#region Compressor Type change event handlers

		/// <summary>
		/// This handler is shared by all four compressor type combos. It recalculates only on
		/// unlock, because the driver list depends on the compressor type.
		/// </summary>
		private void qvalcbo_CompressorType_LockStatusChanged(object sender, System.EventArgs e)
		{
			// The sender is cast to the base QValueControl, which covers all four compressor type
			// combos wired to this handler.
			QValueControl control = (QValueControl) sender;
			if (!control.QValue.IsLocked)
			{
				_GasCompression.CalculateMeOnly();
				InitializeQValueControls();
				RefreshControls();
			}
		}


		/// <summary>
		/// Any change of compressor type recalculates and rebinds everything, which also reloads
		/// the driver combo for the new type.
		/// </summary>
		private void qvalcbo_CompressorType_ValueChanged(object sender, System.EventArgs e)
		{
			// There is no lock test here, so every value change recalculates.
			// SetDriverTypesForCompressorType then reloads each driver combo during the rebind.
			_GasCompression.CalculateMeOnly();
			InitializeQValueControls();
			RefreshControls();
		}

		#endregion

		#region Public

		/// <summary>
		/// Reassigning the property rebinds every control to the new object. The getter returns
		/// whatever object was last assigned.
		/// </summary>
		public RalnoTo.Questor.Domain.Component.GasCompression GasCompression
		{
			get
			{
				return _GasCompression;
			}
			// Both fields point at the same object, the second viewed through its technical-engine
			// interface, which supplies the Properties bag used by every initializer. Assigning
			// null clears both without rebinding, so later handlers would fail on the null fields.
			set
			{
				_GasCompression = value;
				// The assignment compiles without a cast, so GasCompression implements
				// IQTechnicalEngine. The pipeline handler relies on the same fact when it casts
				// for its snapshot.
				_GasCompressionTE = value;
				if (value != null)
				{
					// The binding runs here rather than in Load, because the constructor assigns
					// this property right after InitializeComponent, when all the controls already
					// exist.
					InitializeQValueControls();
				}
			}
		}

		#endregion
	}
}
