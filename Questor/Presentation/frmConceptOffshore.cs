/*
 * Lets the user pick an offshore development concept with its main export and secondary disposal
 * methods, keeping the choices as QValue properties in the project profile held by the base form
 * (_qPropProfile, _profile, _oil, _newConcept). The constructor binds the distance boxes and fills
 * the "Last selected" tab unless the concept is new. It then writes the default concept into the
 * profile and fills the combos. Finally it selects the stored concept, which raises
 * cboConcept_SelectedIndexChanged. That handler unlocks the fields, writes the concept's values
 * through SetValues, sets which fields are enabled and rebuilds the method lists. Lock and value
 * events route back into SetValues and the method text properties, and distance status flags
 * decide whether OnOK may commit the concept and method IDs.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Concept;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.Presentation.QValueControls;
using RalnoTo.Questor.DataAccess;


namespace RalnoTo.Questor.Presentation
{
	/// <summary>
	/// Offshore concept selection and export methods display form.
	/// </summary>
	partial class frmConceptOffshore : frmConcept
	{
		private System.ComponentModel.Container components = null;

		private System.Windows.Forms.TabPage tabNew;
		private System.Windows.Forms.TabPage tabOld;
		private System.Windows.Forms.GroupBox grpAssExport;
		private System.Windows.Forms.GroupBox grpMainExport;
		private System.Windows.Forms.GroupBox grpDevelopmentConcept;

		private System.Windows.Forms.TextBox txtDescription;
		private System.Windows.Forms.ComboBox cboConcept;

		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.TextBox txtLastDetails;
		private QValueTextBox qvaltxtLastSelected;

		private System.Windows.Forms.GroupBox grpLastMainExport;
		private QValueTextBox qvaltxtLastMainExportDistance;
		private QValueTextBox qvaltxtLastMainMethod;
		private System.Windows.Forms.GroupBox grpLastAssExport;
		private QValueTextBox qvaltxtLastAssExportDistance;
		private QValueTextBox qvaltxtLastAssMethod;
		private System.Windows.Forms.TabControl tabConcept;

		private QValueTextBox qvaltxtExportDistance;
		private QValueTextBox qvaltxtDisposalDistance;
		private QValueComboBox qvalcboExportMethod;
		private QValueComboBox qvalcboDisposalMethod;


		/// <summary>
		/// Concepts for this profile and fluid; the same objects are the cboConcept items, so
		/// OnOK's Export and Disposal assignments change these entries.
		/// </summary>
		private ConceptDetails[ ] _concept;
		/// <summary>
		/// True while any bound QValue control on the form reports Warning level; recomputed by
		/// QValueTextbox_ValueChanged.
		/// </summary>
		private bool _bException;
		/// <summary>
		/// True while any bound QValue control reports Critical level; OnOK keeps the form open
		/// while it is set.
		/// </summary>
		private bool _bCritical;


		/// <summary>
		/// Private constructor, not used.
		/// </summary>
		private frmConceptOffshore() 
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}


		/// <summary>
		/// Public constructor.
		/// </summary>
		/// <param name="Project">Project object.</param>
		public frmConceptOffshore( QFieldDevProject Project ) : base( Project ) 
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();


			// Handle any value lock changes
			qvalcboExportMethod.LockStatusChanged += new LockStatusChangedEventHandler( qcboExportMethod_ValueChanged );
			// A lock change on either combo also rewrites its method text property, on top of the
			// designer's AnyField_LockStatusChanged handler.
			qvalcboDisposalMethod.LockStatusChanged += new LockStatusChangedEventHandler( qcboDisposalMethod_ValueChanged );

			// Handle any value changes
			qvaltxtExportDistance.QValue = _qPropProfile[ "PrimaryDistanceToDP" ];
			// The distance boxes get their profile values first, so the unlock below and the null
			// checks in cboConcept_SelectedIndexChanged find a value.
			qvaltxtExportDistance.ValueChanged += new ValueChangedEventHandler( this.QValueTextbox_ValueChanged );
			qvaltxtDisposalDistance.QValue = _qPropProfile[ "SecondaryDistanceToDP" ];
			qvaltxtDisposalDistance.ValueChanged += new ValueChangedEventHandler( this.QValueTextbox_ValueChanged );

			SetupForm();

			// Fill the previously selected concept description
			if ( ! _newConcept )
			{
				// Reads _profile.Properties before GetDefaults parses the default concept's keys
				// into _qPropProfile.
				LoadLastSelectedConcept();
			}

			// Unlock the distances, because they can be modified in the concept page
			qvaltxtDisposalDistance.QValue.IsLocked = false;
			// Unlocked so that SetValues may replace the export distance with the concept's
			// distance.
			qvaltxtExportDistance.QValue.IsLocked = false;
			
			// Because SetValues(true) looks up ConceptID in _qPropProfile, the concept selected at
			// start is the default one written here.
			GetDefaults();
			// Adding items selects nothing, so no concept change event is raised yet.
			PopulateConceptCombo();

			if ( ! _qPropProfile.ItemExists( "PrimaryExportMethodIndex" ) )
			{
				_qPropProfile.CreateProperty( "PrimaryExportMethodIndex", QValueType.Integer, QUnitCategoryID.Dimensionless );
			}
			// The property is created once and reparsed on every open; e.g. PrimaryExportMethodID
			// 3 becomes index 2.
			_qPropProfile[ "PrimaryExportMethodIndex" ].Parse( _qPropProfile[ "PrimaryExportMethodID" ].ToInt() - 1, QUnitID.Dimensionless_Dimensionless ); //To convert it to an index

			if ( ! _qPropProfile.ItemExists( "SecondaryExportMethodIndex" ) )
			{
				_qPropProfile.CreateProperty( "SecondaryExportMethodIndex", QValueType.Integer, QUnitCategoryID.Dimensionless );
			}
			// The secondary ID is copied with no offset, e.g. 0 stays 0.
			_qPropProfile[ "SecondaryExportMethodIndex" ].Parse( _qPropProfile[ "SecondaryExportMethodID" ].ToInt(), QUnitID.Dimensionless_Dimensionless );

			// No concept is selected yet, so the subsea filtering inside is skipped; the selection
			// made by SetValues(true) runs it again.
			PopulateExportCombos();
			// Selecting the stored concept raises cboConcept_SelectedIndexChanged, which fills the
			// description, writes values and sets enabled states.
			SetValues( true );

			// "Change development concept" menu item was clicked
			if ( _newConcept ) 
			{
				tabNew.Show();
				// Only the "New" tab is left for a concept change.
				tabConcept.TabPages.Remove( tabOld );
			}

			// Run last so the caption follows the concept now selected.
			SetDeliveryDistanceText();
		}


		#region Dispose

		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null ) 
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#endregion


		#region Setup

		
		/// <summary>
		/// Initialise some of the form controls.
		/// </summary>
		private void SetupForm() 
		{
			// Oil fields show oil export with gas disposal; gas fields show gas export with
			// condensate disposal.
			if( _oil ) 
			{
				grpMainExport.Text = "Oil export";
				grpAssExport.Text = "Gas disposal";
			} 
			else 
			{
				grpMainExport.Text = "Gas export";
				grpAssExport.Text = "Condensate disposal";
			}

			// Keep the two tabs' groupbox titles in sync
			grpLastMainExport.Text = grpMainExport.Text;
			grpLastAssExport.Text = grpAssExport.Text;

			// The description box stays a read-only display of the selected concept.
			ShowAsEnabled( this.cboConcept );
			ShowAsDisabled( this.txtDescription );
		}


		#endregion Setup


		#region Population

		
		/// <summary>
		/// Populate the development concept combobox.
		/// </summary>
		private void PopulateConceptCombo ( ) 
		{
			// Each concept is added as an object, so the combo shows its ToString text and
			// SelectedItem returns the concept itself.
			_concept = OffshoreDetails.GetConcepts( _profile, _oil );

			for ( int i = 0; i < _concept.Length; i++ ) 
			{
				cboConcept.Items.Add( _concept[ i ] );
			}
		}


		/// <summary>
		/// Populate the Main pipeline export method and the Associated gas 
		/// disposal method combo boxes.
		/// </summary>
		private void PopulateExportCombos () 
		{
			// Main Export Method
			qvalcboExportMethod.UseEnumeration = true;
			// Keyed by method ID; GetExportMethods filters by the distance to the delivery or
			// tie-back point.
			ListDictionary	exportMethods = ExportList();
			if ( _oil ) 
			{
				OffshoreDetails concept = (OffshoreDetails) cboConcept.SelectedItem;
				// The subsea test here uses the name prefix, while IsCurrentConceptSubseaTieback
				// compares Number with 2.
				if ( concept != null && concept.Name.StartsWith( "Subsea tie" ) ) 
				{
					// ListDictionary.Remove does nothing when the key is absent.
					exportMethods.Remove( (int) OffshoreExportMethodID.ExportToPortableContainers );
				}
			}
			ArrayList	docEntries = new ArrayList( exportMethods );
			// The list is replaced on each call, so it follows the current concept and distance.
			qvalcboExportMethod.Items = exportMethods;
			// The combo is bound to the index property, not to PrimaryExportMethodID.
			qvalcboExportMethod.QValue = _qPropProfile[ "PrimaryExportMethodIndex" ];

			// Associated Gas Disposal Method
			qvalcboDisposalMethod.UseEnumeration = true;
			ListDictionary disposalMethods = DisposalList();
			if ( ! _oil ) 
			{
				OffshoreDetails concept = (OffshoreDetails) cboConcept.SelectedItem;
				if ( concept != null && concept.Name.StartsWith( "Subsea tie" ) ) 
				{
					// For gas subsea concepts, condensate reinjection is taken out of the disposal
					// choices.
					disposalMethods.Remove( (int) OffshoreExportMethodID.Reinject );
				}
			}
			qvalcboDisposalMethod.Items = disposalMethods;
			qvalcboDisposalMethod.QValue = _qPropProfile[ "SecondaryExportMethodIndex" ];
		}


		#endregion Population


		#region Get Defaults

		
		/// <summary>
		/// If this is a new concept selection, get the defaults and insert them into
		/// the profiles.
		/// </summary>
		private void GetDefaults() 
		{
			// If the default concept is not OffshoreDetails, the cast yields null and the next
			// line throws NullReferenceException.
			OffshoreDetails defaultConcept = ConceptDetails.GetDefaultConcept( _profile, _oil ) as OffshoreDetails;

			// Written on every open, whether or not the concept is new.
			_qPropProfile[ "ConceptID" ].Parse( defaultConcept.Number );
			_qPropProfile[ "PrimaryExportMethodID" ].Parse( defaultConcept.Export );
			_qPropProfile[ "PrimaryExportMethodText" ].Parse( defaultConcept.ExportText );
			_qPropProfile[ "SecondaryExportMethodID" ].Parse( defaultConcept.Disposal );
			_qPropProfile[ "SecondaryExportMethodText" ].Parse( defaultConcept.DisposalText );
			_qPropProfile[ "ConceptName" ].Parse( defaultConcept.Name );
			_qPropProfile[ "ConceptDescription" ].Parse( defaultConcept.Description );
		}


		/// <summary>
		/// Load the last opened concept.
		/// </summary>
		private void LoadLastSelectedConcept() 
		{
			// The captions follow the stored ConceptID, not the combo selection.
			SetLastConceptDeliveryDistanceText();

			// Concept description
			this.qvaltxtLastSelected.QValue = CloneLastSelectedConceptDetails( "ConceptName" );
			txtLastDetails.Text = _profile.Properties.Items( "ConceptDescription" ).ToString();

			// ID 15 shows only name and description; IDs 1 and 2 also show main method and
			// distance; any other ID also shows the secondary method and distance.
			switch ( _profile.Properties["ConceptID"].ToInt() ) 
			{
				case 15:
					break;
				case 1:
				case 2:
					this.qvaltxtLastMainMethod.QValue = CloneLastSelectedConceptDetails( "PrimaryExportMethodText" );
					this.qvaltxtLastMainExportDistance.QValue = CloneLastSelectedConceptDetails( "PrimaryDistanceToDP" );
					break;
				default:
					this.qvaltxtLastMainMethod.QValue = CloneLastSelectedConceptDetails( "PrimaryExportMethodText" );
					this.qvaltxtLastMainExportDistance.QValue = CloneLastSelectedConceptDetails( "PrimaryDistanceToDP" );
					
					this.qvaltxtLastAssMethod.QValue = CloneLastSelectedConceptDetails( "SecondaryExportMethodText" );
					this.qvaltxtLastAssExportDistance.QValue = CloneLastSelectedConceptDetails( "SecondaryDistanceToDP" );
					break;
			}

			ShowAsDisabled( this.txtLastDetails );
		}


		private QValue CloneLastSelectedConceptDetails( string qvalueName )
		{
			// The clone returned is unlocked; IsLocked on the profile entry is not set here.
			QValue qvalue = (QValue) _profile.Properties[ qvalueName ].Clone();
			qvalue.IsLocked = false;
			return qvalue;
		}

		#endregion Get Defaults

		#region Utility

		/// <summary>
		/// Identify if the current concept is Subsea Tieback concept.
		/// </summary>
		private bool IsCurrentConceptSubseaTieback
		{
			get
			{
				OffshoreDetails concept = (OffshoreDetails) cboConcept.SelectedItem;
				// False when nothing is selected or the Number is not 2.
				if ( concept != null && concept.Number == (int)OffshoreConceptID.SubseaTieback )
					return true;

				return false;
			}
		}

		/// <summary>
		/// Identify if the last concept is Subsea Tieback concept.
		/// </summary>
		private bool IsLastConceptSubseaTieback
		{
			get
			{
				if ( _profile.Properties[ "ConceptID" ].ToInt() == (int)OffshoreConceptID.SubseaTieback )
					return true;

				return false;
			}
		}

		/// <summary>
		/// Distance to delivery point depending whether it is a Subsea Tieback or not.
		/// </summary>
		private double DistanceToDeliveryOrTiebackPointKm
		{
			get
			{
				// Example: if Subsea Tieback is selected and this distance is unlocked, the
				// technical table's tie-back distance is used in km; otherwise the field distance
				// is converted, e.g. a locked 40 km gives 40.
				QValue distanceToDeliveryPoint = _profile.Properties[ "FieldLevelPrimaryDistanceToDP" ];
				if ( IsCurrentConceptSubseaTieback && ! distanceToDeliveryPoint.IsLocked )
				{
					return ( JetDBReader.Technical.GetItem( DataItem.SubseaTieBackOrTQRTieBackDistance, QUnitID.Length_Kilometres ) ); 
				}
				
				return( distanceToDeliveryPoint.ToDouble( QUnitID.Length_Kilometres ) );
			}
		}

		#endregion Utility
		


		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() 
		{
			this.tabConcept = new System.Windows.Forms.TabControl();
			this.tabNew = new System.Windows.Forms.TabPage();
			this.grpAssExport = new System.Windows.Forms.GroupBox();
			this.qvalcboDisposalMethod = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
			this.qvaltxtDisposalDistance = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.grpMainExport = new System.Windows.Forms.GroupBox();
			this.qvalcboExportMethod = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
			this.qvaltxtExportDistance = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.grpDevelopmentConcept = new System.Windows.Forms.GroupBox();
			this.txtDescription = new System.Windows.Forms.TextBox();
			this.cboConcept = new System.Windows.Forms.ComboBox();
			this.tabOld = new System.Windows.Forms.TabPage();
			this.grpLastAssExport = new System.Windows.Forms.GroupBox();
			this.qvaltxtLastAssMethod = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtLastAssExportDistance = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.grpLastMainExport = new System.Windows.Forms.GroupBox();
			this.qvaltxtLastMainMethod = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvaltxtLastMainExportDistance = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.qvaltxtLastSelected = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.txtLastDetails = new System.Windows.Forms.TextBox();
			this.pnlButtons.SuspendLayout();
			this.tabConcept.SuspendLayout();
			this.tabNew.SuspendLayout();
			this.grpAssExport.SuspendLayout();
			this.grpMainExport.SuspendLayout();
			this.grpDevelopmentConcept.SuspendLayout();
			this.tabOld.SuspendLayout();
			this.grpLastAssExport.SuspendLayout();
			this.grpLastMainExport.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlButtons
			// 
			this.pnlButtons.Location = new System.Drawing.Point( 0, 401 );
			this.pnlButtons.Size = new System.Drawing.Size( 614, 38 );
			// 
			// tabConcept
			// 
			this.tabConcept.Controls.Add( this.tabNew );
			this.tabConcept.Controls.Add( this.tabOld );
			this.tabConcept.Location = new System.Drawing.Point( 8, 8 );
			this.tabConcept.Name = "tabConcept";
			this.tabConcept.SelectedIndex = 0;
			this.tabConcept.Size = new System.Drawing.Size( 600, 388 );
			this.tabConcept.TabIndex = 0;
			// 
			// tabNew
			// 
			this.tabNew.Controls.Add( this.grpAssExport );
			this.tabNew.Controls.Add( this.grpMainExport );
			this.tabNew.Controls.Add( this.grpDevelopmentConcept );
			this.tabNew.Location = new System.Drawing.Point( 4, 22 );
			this.tabNew.Name = "tabNew";
			this.tabNew.Size = new System.Drawing.Size( 592, 362 );
			this.tabNew.TabIndex = 0;
			this.tabNew.Text = "New";
			// 
			// grpAssExport
			// 
			this.grpAssExport.Controls.Add( this.qvalcboDisposalMethod );
			this.grpAssExport.Controls.Add( this.qvaltxtDisposalDistance );
			this.grpAssExport.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpAssExport.Location = new System.Drawing.Point( 8, 272 );
			this.grpAssExport.Name = "grpAssExport";
			this.grpAssExport.Size = new System.Drawing.Size( 576, 76 );
			this.grpAssExport.TabIndex = 2;
			this.grpAssExport.TabStop = false;
			this.grpAssExport.Text = "Oil export";
			// 
			// qvalcboDisposalMethod
			// 
			this.qvalcboDisposalMethod.Caption = "Method";
			this.qvalcboDisposalMethod.Location = new System.Drawing.Point( 12, 16 );
			this.qvalcboDisposalMethod.Margin1 = 152;
			this.qvalcboDisposalMethod.Margin2 = 555;
			this.qvalcboDisposalMethod.Name = "qvalcboDisposalMethod";
			this.qvalcboDisposalMethod.QValue = null;
			this.qvalcboDisposalMethod.Size = new System.Drawing.Size( 560, 24 );
			this.qvalcboDisposalMethod.TabIndex = 0;
			this.qvalcboDisposalMethod.UseEnumeration = false;
			this.qvalcboDisposalMethod.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler( qcboDisposalMethod_ValueChanged );
			this.qvalcboDisposalMethod.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler( this.AnyField_LockStatusChanged );
			// 
			// qvaltxtDisposalDistance
			// 
			this.qvaltxtDisposalDistance.Caption = "&Distance to delivery point";
			this.qvaltxtDisposalDistance.Location = new System.Drawing.Point( 12, 44 );
			this.qvaltxtDisposalDistance.Margin1 = 152;
			this.qvaltxtDisposalDistance.Margin2 = 230;
			this.qvaltxtDisposalDistance.Name = "qvaltxtDisposalDistance";
			this.qvaltxtDisposalDistance.QValue = null;
			this.qvaltxtDisposalDistance.Size = new System.Drawing.Size( 488, 24 );
			this.qvaltxtDisposalDistance.TabIndex = 1;
			this.qvaltxtDisposalDistance.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler( this.AnyField_LockStatusChanged );
			// 
			// grpMainExport
			// 
			this.grpMainExport.Controls.Add( this.qvalcboExportMethod );
			this.grpMainExport.Controls.Add( this.qvaltxtExportDistance );
			this.grpMainExport.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpMainExport.Location = new System.Drawing.Point( 8, 184 );
			this.grpMainExport.Name = "grpMainExport";
			this.grpMainExport.Size = new System.Drawing.Size( 576, 76 );
			this.grpMainExport.TabIndex = 1;
			this.grpMainExport.TabStop = false;
			this.grpMainExport.Text = "Oil export";
			// 
			// qvalcboExportMethod
			// 
			this.qvalcboExportMethod.Caption = "Method";
			this.qvalcboExportMethod.Location = new System.Drawing.Point( 12, 16 );
			this.qvalcboExportMethod.Margin1 = 152;
			this.qvalcboExportMethod.Margin2 = 555;
			this.qvalcboExportMethod.Name = "qvalcboExportMethod";
			this.qvalcboExportMethod.QValue = null;
			this.qvalcboExportMethod.Size = new System.Drawing.Size( 560, 24 );
			this.qvalcboExportMethod.TabIndex = 0;
			this.qvalcboExportMethod.UseEnumeration = false;
			this.qvalcboExportMethod.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler( qcboExportMethod_ValueChanged );
			this.qvalcboExportMethod.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler( this.AnyField_LockStatusChanged );
			// 
			// qvaltxtExportDistance
			// 
			this.qvaltxtExportDistance.Caption = "&Distance to delivery point";
			this.qvaltxtExportDistance.Location = new System.Drawing.Point( 12, 44 );
			this.qvaltxtExportDistance.Margin1 = 152;
			this.qvaltxtExportDistance.Margin2 = 230;
			this.qvaltxtExportDistance.Name = "qvaltxtExportDistance";
			this.qvaltxtExportDistance.QValue = null;
			this.qvaltxtExportDistance.Size = new System.Drawing.Size( 488, 24 );
			this.qvaltxtExportDistance.TabIndex = 1;
			this.qvaltxtExportDistance.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler( this.AnyField_LockStatusChanged );
			// 
			// grpDevelopmentConcept
			// 
			this.grpDevelopmentConcept.Controls.Add( this.txtDescription );
			this.grpDevelopmentConcept.Controls.Add( this.cboConcept );
			this.grpDevelopmentConcept.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpDevelopmentConcept.Location = new System.Drawing.Point( 8, 16 );
			this.grpDevelopmentConcept.Name = "grpDevelopmentConcept";
			this.grpDevelopmentConcept.Size = new System.Drawing.Size( 576, 156 );
			this.grpDevelopmentConcept.TabIndex = 0;
			this.grpDevelopmentConcept.TabStop = false;
			this.grpDevelopmentConcept.Text = "Development concept";
			// 
			// txtDescription
			// 
			this.txtDescription.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
						| System.Windows.Forms.AnchorStyles.Left )
						| System.Windows.Forms.AnchorStyles.Right ) ) );
			this.txtDescription.Location = new System.Drawing.Point( 8, 44 );
			this.txtDescription.Multiline = true;
			this.txtDescription.Name = "txtDescription";
			this.txtDescription.ReadOnly = true;
			this.txtDescription.Size = new System.Drawing.Size( 560, 104 );
			this.txtDescription.TabIndex = 1;
			// 
			// cboConcept
			// 
			this.cboConcept.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left ) 
				| System.Windows.Forms.AnchorStyles.Right ) );
			this.cboConcept.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboConcept.Location = new System.Drawing.Point( 8, 16 );
			this.cboConcept.MaxDropDownItems = 20;
			this.cboConcept.Name = "cboConcept";
			this.cboConcept.Size = new System.Drawing.Size( 560, 21 );
			this.cboConcept.TabIndex = 0;
			this.cboConcept.SelectedIndexChanged += new System.EventHandler( this.cboConcept_SelectedIndexChanged );
			// 
			// tabOld
			// 
			this.tabOld.Controls.Add( this.grpLastAssExport );
			this.tabOld.Controls.Add( this.grpLastMainExport );
			this.tabOld.Controls.Add( this.groupBox1 );
			this.tabOld.Location = new System.Drawing.Point( 4, 22 );
			this.tabOld.Name = "tabOld";
			this.tabOld.Size = new System.Drawing.Size( 592, 362 );
			this.tabOld.TabIndex = 1;
			this.tabOld.Text = "Last selected";
			// 
			// grpLastAssExport
			// 
			this.grpLastAssExport.Controls.Add( this.qvaltxtLastAssMethod );
			this.grpLastAssExport.Controls.Add( this.qvaltxtLastAssExportDistance );
			this.grpLastAssExport.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpLastAssExport.Location = new System.Drawing.Point( 8, 272 );
			this.grpLastAssExport.Name = "grpLastAssExport";
			this.grpLastAssExport.Size = new System.Drawing.Size( 576, 76 );
			this.grpLastAssExport.TabIndex = 2;
			this.grpLastAssExport.TabStop = false;
			this.grpLastAssExport.Text = "Oil export";
			// 
			// qvaltxtLastAssMethod
			// 
			this.qvaltxtLastAssMethod.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
							| System.Windows.Forms.AnchorStyles.Right ) ) );
			this.qvaltxtLastAssMethod.Caption = "Method";
			this.qvaltxtLastAssMethod.Location = new System.Drawing.Point( 12, 19 );
			this.qvaltxtLastAssMethod.Margin1 = 152;
			this.qvaltxtLastAssMethod.Margin2 = 555;
			this.qvaltxtLastAssMethod.Name = "qvaltxtLastAssMethod";
			this.qvaltxtLastAssMethod.QValue = null;
			this.qvaltxtLastAssMethod.ReadOnly = true;
			this.qvaltxtLastAssMethod.Size = new System.Drawing.Size( 560, 20 );
			this.qvaltxtLastAssMethod.TabIndex = 1;
			// 
			// qvaltxtLastAssExportDistance
			// 
			this.qvaltxtLastAssExportDistance.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
							| System.Windows.Forms.AnchorStyles.Right ) ) );
			this.qvaltxtLastAssExportDistance.Caption = "Distance to delivery point";
			this.qvaltxtLastAssExportDistance.Location = new System.Drawing.Point( 12, 44 );
			this.qvaltxtLastAssExportDistance.Margin1 = 152;
			this.qvaltxtLastAssExportDistance.Margin2 = 230;
			this.qvaltxtLastAssExportDistance.Name = "qvaltxtLastAssExportDistance";
			this.qvaltxtLastAssExportDistance.QValue = null;
			this.qvaltxtLastAssExportDistance.ReadOnly = true;
			this.qvaltxtLastAssExportDistance.Size = new System.Drawing.Size( 548, 24 );
			this.qvaltxtLastAssExportDistance.TabIndex = 2;
			// 
			// grpLastMainExport
			// 
			this.grpLastMainExport.Controls.Add( this.qvaltxtLastMainMethod );
			this.grpLastMainExport.Controls.Add( this.qvaltxtLastMainExportDistance );
			this.grpLastMainExport.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.grpLastMainExport.Location = new System.Drawing.Point( 8, 184 );
			this.grpLastMainExport.Name = "grpLastMainExport";
			this.grpLastMainExport.Size = new System.Drawing.Size( 576, 76 );
			this.grpLastMainExport.TabIndex = 1;
			this.grpLastMainExport.TabStop = false;
			this.grpLastMainExport.Text = "Oil export";
			// 
			// qvaltxtLastMainMethod
			// 
			this.qvaltxtLastMainMethod.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
							| System.Windows.Forms.AnchorStyles.Right ) ) );
			this.qvaltxtLastMainMethod.Caption = "Method";
			this.qvaltxtLastMainMethod.Location = new System.Drawing.Point( 12, 19 );
			this.qvaltxtLastMainMethod.Margin1 = 152;
			this.qvaltxtLastMainMethod.Margin2 = 555;
			this.qvaltxtLastMainMethod.Name = "qvaltxtLastMainMethod";
			this.qvaltxtLastMainMethod.QValue = null;
			this.qvaltxtLastMainMethod.ReadOnly = true;
			this.qvaltxtLastMainMethod.Size = new System.Drawing.Size( 560, 20 );
			this.qvaltxtLastMainMethod.TabIndex = 1;
			// 
			// qvaltxtLastMainExportDistance
			// 
			this.qvaltxtLastMainExportDistance.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
							| System.Windows.Forms.AnchorStyles.Right ) ) );
			this.qvaltxtLastMainExportDistance.Caption = "Distance to delivery point";
			this.qvaltxtLastMainExportDistance.Location = new System.Drawing.Point( 12, 44 );
			this.qvaltxtLastMainExportDistance.Margin1 = 152;
			this.qvaltxtLastMainExportDistance.Margin2 = 230;
			this.qvaltxtLastMainExportDistance.Name = "qvaltxtLastMainExportDistance";
			this.qvaltxtLastMainExportDistance.QValue = null;
			this.qvaltxtLastMainExportDistance.ReadOnly = true;
			this.qvaltxtLastMainExportDistance.Size = new System.Drawing.Size( 544, 24 );
			this.qvaltxtLastMainExportDistance.TabIndex = 2;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add( this.qvaltxtLastSelected );
			this.groupBox1.Controls.Add( this.txtLastDetails );
			this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.groupBox1.Location = new System.Drawing.Point( 8, 16 );
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size( 576, 156 );
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Development concept";
			// 
			// qvaltxtLastSelected
			// 
			this.qvaltxtLastSelected.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
							| System.Windows.Forms.AnchorStyles.Right ) ) );
			this.qvaltxtLastSelected.Caption = "";
			this.qvaltxtLastSelected.Location = new System.Drawing.Point( 4, 16 );
			this.qvaltxtLastSelected.Margin1 = 0;
			this.qvaltxtLastSelected.Margin2 = 564;
			this.qvaltxtLastSelected.Name = "qvaltxtLastSelected";
			this.qvaltxtLastSelected.QValue = null;
			this.qvaltxtLastSelected.ReadOnly = true;
			this.qvaltxtLastSelected.Size = new System.Drawing.Size( 565, 21 );
			this.qvaltxtLastSelected.TabIndex = 0;
			// 
			// txtLastDetails
			// 
			this.txtLastDetails.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
							| System.Windows.Forms.AnchorStyles.Left )
							| System.Windows.Forms.AnchorStyles.Right ) ) );
			this.txtLastDetails.Enabled = false;
			this.txtLastDetails.Location = new System.Drawing.Point( 8, 44 );
			this.txtLastDetails.Multiline = true;
			this.txtLastDetails.Name = "txtLastDetails";
			this.txtLastDetails.ReadOnly = true;
			this.txtLastDetails.Size = new System.Drawing.Size( 560, 104 );
			this.txtLastDetails.TabIndex = 1;
			// 
			// frmConceptOffshore
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
			this.ClientSize = new System.Drawing.Size( 614, 439 );
			this.Controls.Add( this.tabConcept );
			this.Name = "frmConceptOffshore";
			this.Controls.SetChildIndex( this.pnlButtons, 0 );
			this.Controls.SetChildIndex( this.tabConcept, 0 );
			this.pnlButtons.ResumeLayout( false );
			this.tabConcept.ResumeLayout( false );
			this.tabNew.ResumeLayout( false );
			this.grpAssExport.ResumeLayout( false );
			this.grpMainExport.ResumeLayout( false );
			this.grpDevelopmentConcept.ResumeLayout( false );
			this.grpDevelopmentConcept.PerformLayout();
			this.tabOld.ResumeLayout( false );
			this.grpLastAssExport.ResumeLayout( false );
			this.grpLastAssExport.PerformLayout();
			this.grpLastMainExport.ResumeLayout( false );
			this.grpLastMainExport.PerformLayout();
			this.groupBox1.ResumeLayout( false );
			this.groupBox1.PerformLayout();
			this.ResumeLayout( false );

		}


		#endregion


		#region Events

		/// <summary>
		/// When the development concept is changed, update all the fields accordingly.
		/// </summary>
		private void cboConcept_SelectedIndexChanged(object sender, System.EventArgs e) 
		{
			OffshoreDetails concept = (OffshoreDetails)cboConcept.SelectedItem;
			txtDescription.Text = concept.Description;

			// Unlock export methods
			if ( this.qvalcboExportMethod.QValue != null )
			{
				// All four values are unlocked before SetValues so the new concept's values
				// replace any the user locked; locked values would otherwise survive the switch.
				this.qvalcboExportMethod.QValue.IsLocked = false;
				qvalcboExportMethod.RefreshControl();
			}

			// Unlock disposal methods
			if ( this.qvalcboDisposalMethod.QValue != null )
			{
				this.qvalcboDisposalMethod.QValue.IsLocked = false;
				qvalcboDisposalMethod.RefreshControl();
			}

			// Unlock export distance
			if ( this.qvaltxtExportDistance.QValue != null )
			{
				this.qvaltxtExportDistance.QValue.IsLocked = false;
				qvaltxtExportDistance.RefreshControl();
			}

			// Unlock disposal distance
			if ( this.qvaltxtDisposalDistance.QValue != null )
			{
				this.qvaltxtDisposalDistance.QValue.IsLocked = false;
				qvaltxtDisposalDistance.RefreshControl();
			}

			SetValues( false );

			// A concept named "Blank..." disables all four method and distance fields.
			if ( concept.Name.StartsWith("Blank") ) 
			{
				qvalcboExportMethod.Enabled = false;
				qvalcboDisposalMethod.Enabled = false;
				qvaltxtExportDistance.Enabled = false;
				qvaltxtDisposalDistance.Enabled = false;
			} 
			else 
			{
				qvalcboExportMethod.Enabled = true;

				//user does not select reinject/ or shipping for subsea tie-backs/Wellheads only, hence disable the associated field options
				if ( ( concept.HasSubsea || concept.IsWellheadsOnly ) 
					&& ( ( ! _oil && ! qvalcboExportMethod.SelectedText.StartsWith("inject") ) 
					|| (    _oil && ! qvalcboExportMethod.SelectedText.StartsWith("ship" ) ) ) ) 
				{
					qvalcboDisposalMethod.QValue.Parse( (int) OffshoreExportMethodID.NotApplicable );
					qvalcboDisposalMethod.RefreshValue();
					qvalcboDisposalMethod.Enabled = false;
				} 
				else 
				{
					qvalcboDisposalMethod.Enabled = true;
				}

				// Each distance box is enabled only when its method combo is.
				qvaltxtExportDistance.Enabled = qvalcboExportMethod.Enabled;
				qvaltxtDisposalDistance.Enabled = qvalcboDisposalMethod.Enabled;
			}

			// The lists are rebuilt because their filtering depends on the concept just selected.
			PopulateExportCombos();
			// Refreshed so the controls show what SetValues and the disposal override wrote.
			qvalcboExportMethod.RefreshValue();
			qvalcboDisposalMethod.RefreshValue();
			qvaltxtExportDistance.RefreshValue();
			qvaltxtDisposalDistance.RefreshValue();

			SetDeliveryDistanceText();
		}


		/// <summary>
		/// Set the Export and Disposal distance caption text
		/// </summary>
		private void SetDeliveryDistanceText() 
		{
			// Change the distance to delivery point label text if the Subsea Tieback concept is selected
			if ( IsCurrentConceptSubseaTieback ) 
			{
				qvaltxtExportDistance.Caption = "Distance to tie-back point";
				qvaltxtDisposalDistance.Caption = "Distance to tie-back point";
			}
			else
			{
				qvaltxtExportDistance.Caption = "Distance to delivery point";
				qvaltxtDisposalDistance.Caption = "Distance to delivery point";
			}
		}

		/// <summary>
		/// Set the Last as selected Export and Disposal components caption text
		/// </summary>
		private void SetLastConceptDeliveryDistanceText() 
		{
			// Change the distance to last delivery point label text if the Subsea Tieback concept is selected
			if ( IsLastConceptSubseaTieback ) 
			{
				qvaltxtLastMainExportDistance.Caption = "Distance to tie-back point";
				qvaltxtLastAssExportDistance.Caption = "Distance to tie-back point";
			}
			else
			{
				qvaltxtLastMainExportDistance.Caption = "Distance to delivery point";
				qvaltxtLastAssExportDistance.Caption = "Distance to delivery point";
			}
		}

		private void QValueTextbox_ValueChanged( object sender, EventArgs e )
		{
			// Only the two distance boxes subscribe, so sender is one of them.
			QValueControl qtxt = sender as QValueControl;

			// Seeded from the sender, then ORed over every control, so each flag ends true if any
			// bound control is at that level.
			_bException = ( qtxt.Status.Level == QValueStatusLevel.Warning );
			_bCritical = ( qtxt.Status.Level == QValueStatusLevel.Critical );

			foreach ( Control c in this.ControlsAll() )
			{
				QValueControl qvalueControl = c as QValueControl;
				if ( qvalueControl != null )
				{
				  // Controls with no bound QValue are skipped.
				  if ( qvalueControl.QValue != null )
				  {
					  if ( ! _bException )
					  {
						  _bException = ( qvalueControl.Status.Level == QValueStatusLevel.Warning );
					  }

					  if ( ! _bCritical )
					  {
						  _bCritical = ( qvalueControl.Status.Level == QValueStatusLevel.Critical );
					  }
				  }
				}
			}
		}

		/// <summary>
		/// Manage lock status changed events for qvaluecontrols.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void AnyField_LockStatusChanged( object sender, System.EventArgs e )
		{
			QValueControl item = sender as QValueControl;
			// Only an unlock triggers SetValues(false), which puts the concept's value back into
			// the now unlocked property; locking keeps the user's value.
			if ( item != null && ! item.QValue.IsLocked  )
			{
				SetValues( false );
			}
		}

		#endregion


		#region Values

		/// <summary>
		/// Method IDs of the project defaults export and disposal tables that the form treats apart.
		/// </summary>
		private enum OffshoreExportMethodID
		{
			/// <summary>No method; the tables' IDs start at 1.</summary>
			NotApplicable = 0,
			/// <summary>Gas field condensate injected back into the producer wells.</summary>
			Reinject = (int) OffshoreCondensateDisposal.InjectIntoProducerWell,
			/// <summary>Oil shipped ashore in portable containers.</summary>
			ExportToPortableContainers = (int) OffshoreOilExportMethod.ExportToPortableContainers
		}

		/// <summary>
		/// Concept numbers (ConceptNumber of the concept tables) that the form treats apart.
		/// </summary>
		private enum OffshoreConceptID
		{
			/// <summary>Subsea wells tied back to a host, exporting the main product only.</summary>
			SubseaTieback = 2
		}

		/// <summary>
		/// On the first call the concept stored in the profile is selected, which raises the concept
		/// change. Later calls write the selected concept into the profile: its number, name and
		/// description, and its export and disposal methods and delivery distance where the user has
		/// not locked them.
		/// </summary>
		private void SetValues( bool firstCall )
		{
			if ( firstCall )
			{
				int conceptID = _qPropProfile[ "ConceptID" ].ToInt();
				foreach ( ConceptDetails item in cboConcept.Items )
				{
					if ( item.Number == conceptID )
					{
						// Setting SelectedItem raises SelectedIndexChanged when the selection
						// changes; if no concept matches, nothing is selected and no event fires.
						cboConcept.SelectedItem = item;
						break;
					}
				}
				return;
			}

			OffshoreDetails concept = cboConcept.SelectedItem as OffshoreDetails;
			if ( concept == null )
				return;

			// Number, name and description are written whatever the lock states.
			_qPropProfile[ "ConceptID" ].Parse( concept.Number );
			_qPropProfile[ "ConceptName" ].Parse( concept.Name );
			_qPropProfile[ "ConceptDescription" ].Parse( concept.Description );

			QValue export = _qPropProfile[ "PrimaryExportMethodIndex" ];
			if ( ! export.IsLocked )
			{
				// concept.Export is parsed as is into the index property.
				export.Parse( concept.Export, QUnitID.Dimensionless_Dimensionless );
				_qPropProfile[ "PrimaryExportMethodText" ].Parse( concept.ExportText );
			}
			QValue disposal = _qPropProfile[ "SecondaryExportMethodIndex" ];
			if ( ! disposal.IsLocked )
			{
				disposal.Parse( concept.Disposal, QUnitID.Dimensionless_Dimensionless );
				_qPropProfile[ "SecondaryExportMethodText" ].Parse( concept.DisposalText );
			}
			QValue exportDistance = _qPropProfile[ "PrimaryDistanceToDP" ];
			if ( ! exportDistance.IsLocked )
			{
				// Only PrimaryDistanceToDP is written; SecondaryDistanceToDP is left as it was.
				// Example: an unlocked value with a 25 km field distance becomes 25 km.
				exportDistance.Parse( DistanceToDeliveryOrTiebackPointKm, QUnitID.Length_Kilometres );
			}
		}

		private void qcboExportMethod_ValueChanged( object sender, EventArgs e )
		{
			// Also runs on lock changes, so the text always matches the displayed item.
			_qPropProfile[ "PrimaryExportMethodText" ].Parse( qvalcboExportMethod.SelectedText );
		}

		private void qcboDisposalMethod_ValueChanged( object sender, EventArgs e )
		{
			_qPropProfile[ "SecondaryExportMethodText" ].Parse( qvalcboDisposalMethod.SelectedText );
		}

		/// <summary>
		/// Invalid values keep the form open; replacing an existing development asks first. The
		/// picked methods go into the selected concept and the profile, and the concept becomes the
		/// form's Concept.
		/// </summary>
		protected override void OnOK( CancelEventArgs e )
		{
			// _bCritical holds the result of the last distance change.
			if ( _bCritical )
			{
				MessageBox.Show( this, "Some of the values are invalid.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error );
				e.Cancel = true;
				return;
			}

			// Confirmation is asked only when replacing an existing development; answering No
			// keeps the form open.
			if ( ! _newConcept && MessageBox.Show( "You have chosen to replace the current development with the new concept [ " +
				cboConcept.Text + " ]. This will replace all components and delete all of your changes in this project." +
				Environment.NewLine + "Do you want to continue?", "New concept", MessageBoxButtons.YesNo, MessageBoxIcon.Warning ) == DialogResult.No )
			{
				e.Cancel = true;
				return;
			}

			OffshoreDetails concept = (OffshoreDetails) cboConcept.SelectedItem;
			// SelectedItemKey is the ListDictionary key, i.e. the method ID, which goes into the
			// ...ID properties rather than the index.
			concept.Export = qvalcboExportMethod.SelectedItemKey;
			// A disabled disposal combo is stored as 0 whatever it shows.
			concept.Disposal = qvalcboDisposalMethod.Enabled ? qvalcboDisposalMethod.SelectedItemKey : (int) OffshoreExportMethodID.NotApplicable;

			_qPropProfile[ "ConceptID" ].Parse( concept.Number );
			_qPropProfile[ "ConceptName" ].Parse( concept.Name );
			_qPropProfile[ "ConceptDescription" ].Parse( concept.Description );
			_qPropProfile[ "PrimaryExportMethodID" ].Parse( concept.Export );
			_qPropProfile[ "PrimaryExportMethodText" ].Parse( concept.ExportText );
			_qPropProfile[ "SecondaryExportMethodID" ].Parse( concept.Disposal );
			_qPropProfile[ "SecondaryExportMethodText" ].Parse( concept.DisposalText );
			// The committed concept is exposed to the base form.
			_selectedConcept = concept;
		}

		#endregion Values

		#region Utils

		/// <summary>
		/// Create the export methods list and filter from specified distance to delivery point.
		/// </summary>
		private ListDictionary ExportList() 
		{
			// true asks for export methods; duplicate IDs would make Add throw ArgumentException.
			OffshoreExportMethod[ ] exportMethods = OffshoreDetails.GetExportMethods( _profile, true, _oil, DistanceToDeliveryOrTiebackPointKm );
			ListDictionary exportList = new ListDictionary();

			for ( int i = 0; i < exportMethods.Length; i++ ) 
			{
				exportList.Add( exportMethods[ i ].ID, exportMethods[ i ] );
			}

			return exportList;
		}

		/// <summary>
		/// Create the disposal methods list and filter from specified distance to delivery point.
		/// </summary>
		private ListDictionary DisposalList() 
		{
			// false asks for disposal methods, with the same distance filter.
			OffshoreExportMethod[ ] exportMethods = OffshoreDetails.GetExportMethods( _profile, false, _oil, DistanceToDeliveryOrTiebackPointKm );
			ListDictionary exportList = new ListDictionary();

			for ( int i = 0; i < exportMethods.Length; i++ ) 
			{
				exportList.Add( exportMethods[ i ].ID, exportMethods[ i ] );
			}

			return exportList;
		}

		#endregion Utils

	}
}
