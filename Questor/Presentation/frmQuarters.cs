/*
 * Lets the user edit a topside quarters sub-component. The constructor builds the designer
 * controls, keeps the sub-component as TopsideQuarters and registers it for synchronisation. It
 * then binds each value control to a named entry in the component's property collection and fills
 * two radio groups from lists the component supplies. The Manning button clones the component
 * before opening a modal dialog. It then keeps or undoes that dialog's changes and refreshes the
 * dependent controls.
 */
using System;
using System.Collections.Specialized;
using System.Windows.Forms;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Domain;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Presentation.QValueControls;
namespace RalnoTo.Questor.Presentation
{
	/// <summary>
	/// Base-class form whose inherited main container and button panel hold the groups built in
	/// InitializeComponent.
	/// </summary>
	public class frmQuarters : frmQValueSubComponentBase
	{
		/// <summary>
		/// Same object as the sub-component passed to the base class, held under its concrete type.
		/// </summary>
		private TopsideQuarters _quarters;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.GroupBox gbExistingFacilities;
		private RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox qvalChkExistingFacilities;
		private System.Windows.Forms.GroupBox gbNumberOfBeds;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvalTxtExistingBeds;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvalTxtRequired;
		private RalnoTo.Questor.Presentation.QValueControls.QValueTextBox qvalTxtAdditional;
		private RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox qvalChkAccommodationUpgrade;
		private RalnoTo.Questor.CoreUI.SubComponentButton btnManning;
		private RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox qvalChkHelideck;
		private System.Windows.Forms.GroupBox gbCabinSize;
		private RalnoTo.Questor.Presentation.QValueControls.QValueRadioButton qvalRbCabinSize;
		private System.Windows.Forms.GroupBox gbHelideck;
		private RalnoTo.Questor.Presentation.QValueControls.QValueRadioButton qvalRbHelideck;
		private System.Windows.Forms.GroupBox gbBlastWall;
		private RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox qvalchkBlastWall;
		public frmQuarters(QFieldDevSubComponent subComponent, QFieldDevComponent parentComponent)
			: base (subComponent, parentComponent)
		{
			// Must run before SetupControls, which writes to the controls this call creates.
			InitializeComponent();
			// A direct cast, so a sub-component of another type throws here.
			_quarters = (TopsideQuarters) subComponent;
			// The 'as' cast leaves the value null when the sub-component is not IRecalculable.
			base.ComponentForSynchronisation = subComponent as IRecalculable;

			SetupControls();
		}

		private void SetupControls()
		{
			QProperties properties = _quarters.Properties;

			qvalChkExistingFacilities.QValue = properties["ExistingFacilities"];
			qvalTxtExistingBeds.QValue = properties["NumExistingBeds"];
			qvalChkHelideck.QValue = properties["Helideck"];
			qvalchkBlastWall.QValue = properties["BlastWall"];
			qvalTxtRequired.QValue = properties["NumRequiredBeds"];
			qvalTxtAdditional.QValue = properties["NumAdditionalBeds"];
			// The additional-beds count can only be shown here, not typed.
			qvalTxtAdditional.ReadOnly = true;
			qvalChkAccommodationUpgrade.QValue = properties["AccommodationUpgrade"];

			// Radio options come from the component's own list, and the choice is bound to the
			// CabinSize property.
			ListDictionary dict = _quarters.UICabinLists();
			qvalRbCabinSize.DimensionQRadioButton(dict, 3, 1, 120, 20, 
				120, 20, properties["CabinSize"]);
			
			ListDictionary dict2 = _quarters.UIHelideckSizes();
			qvalRbHelideck.DimensionQRadioButton(dict2, 2, 1, 120, 20, 
				120, 20, properties["HelideckSize1"]);
		}

		private void cmdManning_Click (object sender, EventArgs e)
		{
			DomainManager dMgr = DomainManager.Instance();
			// The clone is taken first so that edits made in the manning dialog can be rolled
			// back.
			dMgr.CloneComponent(_quarters);

			using (Form frmManning = new frmManning(_quarters))
			{
				if (frmManning.ShowDialog(this) == DialogResult.OK)
				{
					// On OK the edits stay and the stored clone is reset.
					dMgr.ResetLastClone();
				}
				else
				{
					// Cancel, or any result other than OK, reverts the component within the
					// parent's sub-project.
					dMgr.UndoChangeWithinSubComponent((QFieldDevSubComponent)_quarters, _parentComponent.SubProject);
				}
			}
			// The dialog works on the same _quarters object, so these controls re-read values it
			// may have changed.
			qvalTxtRequired.RefreshControl();
			qvalRbHelideck.RefreshValue();
		}

		#region Windows Form Designer generated code

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The components container is disposed only on an explicit dispose, not during
			// finalisation.
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.gbExistingFacilities = new System.Windows.Forms.GroupBox();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.qvalChkHelideck = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
			this.qvalTxtExistingBeds = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvalChkExistingFacilities = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
			this.gbNumberOfBeds = new System.Windows.Forms.GroupBox();
			this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
			this.qvalTxtRequired = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvalTxtAdditional = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvalChkAccommodationUpgrade = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
			this.btnManning = new RalnoTo.Questor.CoreUI.SubComponentButton();
			this.gbCabinSize = new System.Windows.Forms.GroupBox();
			this.qvalRbCabinSize = new RalnoTo.Questor.Presentation.QValueControls.QValueRadioButton();
			this.gbHelideck = new System.Windows.Forms.GroupBox();
			this.qvalRbHelideck = new RalnoTo.Questor.Presentation.QValueControls.QValueRadioButton();
			this.gbBlastWall = new System.Windows.Forms.GroupBox();
			this.qvalchkBlastWall = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
			this.qvalcntMain.SuspendLayout();
			this.pnlButtons.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.gbExistingFacilities.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			this.gbNumberOfBeds.SuspendLayout();
			this.tableLayoutPanel3.SuspendLayout();
			this.gbCabinSize.SuspendLayout();
			this.gbHelideck.SuspendLayout();
			this.gbBlastWall.SuspendLayout();
			this.SuspendLayout();
			// 
			// qvalcntMain
			// 
			this.qvalcntMain.Controls.Add(this.gbCabinSize);
			this.qvalcntMain.Controls.Add(this.gbHelideck);
			this.qvalcntMain.Controls.Add(this.gbBlastWall);
			this.qvalcntMain.Controls.Add(this.tableLayoutPanel1);
			this.qvalcntMain.Size = new System.Drawing.Size(381, 362);
			// 
			// pnlButtons
			// 
			this.pnlButtons.Location = new System.Drawing.Point(0, 362);
			this.pnlButtons.Size = new System.Drawing.Size(381, 38);
			// 
			// cmdOK
			// 
			this.cmdOK.Location = new System.Drawing.Point(-892, 8);
			// 
			// cmdCancel
			// 
			this.cmdCancel.Location = new System.Drawing.Point(-813, 8);
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.AutoSize = true;
			this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanel1.ColumnCount = 1;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.Controls.Add(this.gbExistingFacilities, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.gbNumberOfBeds, 0, 1);
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 2;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 77F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 114F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 61F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 61F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(381, 191);
			this.tableLayoutPanel1.TabIndex = 0;
			// 
			// gbExistingFacilities
			// 
			this.gbExistingFacilities.Controls.Add(this.tableLayoutPanel2);
			this.gbExistingFacilities.Controls.Add(this.qvalChkExistingFacilities);
			this.gbExistingFacilities.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbExistingFacilities.Location = new System.Drawing.Point(8, 8);
			this.gbExistingFacilities.Margin = new System.Windows.Forms.Padding(8, 8, 8, 0);
			this.gbExistingFacilities.Name = "gbExistingFacilities";
			this.gbExistingFacilities.Size = new System.Drawing.Size(365, 69);
			this.gbExistingFacilities.TabIndex = 0;
			this.gbExistingFacilities.TabStop = false;
			// 
			// tableLayoutPanel2
			// 
			this.tableLayoutPanel2.AutoSize = true;
			this.tableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanel2.ColumnCount = 1;
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel2.Controls.Add(this.qvalChkHelideck, 0, 1);
			this.tableLayoutPanel2.Controls.Add(this.qvalTxtExistingBeds, 0, 0);
			this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 16);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			this.tableLayoutPanel2.RowCount = 2;
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel2.Size = new System.Drawing.Size(359, 50);
			this.tableLayoutPanel2.TabIndex = 1;
			// 
			// qvalChkHelideck
			// 
			this.qvalChkHelideck.Caption = "Helideck";
			this.qvalChkHelideck.Location = new System.Drawing.Point(3, 29);
			this.qvalChkHelideck.Name = "qvalChkHelideck";
			this.qvalChkHelideck.QValue = null;
			this.qvalChkHelideck.Size = new System.Drawing.Size(163, 16);
			this.qvalChkHelideck.TabIndex = 1;
			// 
			// qvalTxtExistingBeds
			// 
			this.qvalTxtExistingBeds.Caption = "Existing beds";
			this.qvalTxtExistingBeds.Location = new System.Drawing.Point(3, 3);
			this.qvalTxtExistingBeds.Margin1 = 130;
			this.qvalTxtExistingBeds.Margin2 = 230;
			this.qvalTxtExistingBeds.Name = "qvalTxtExistingBeds";
			this.qvalTxtExistingBeds.QValue = null;
			this.qvalTxtExistingBeds.Size = new System.Drawing.Size(230, 20);
			this.qvalTxtExistingBeds.TabIndex = 0;
			// 
			// qvalChkExistingFacilities
			// 
			this.qvalChkExistingFacilities.Caption = "Existing facilities";
			this.qvalChkExistingFacilities.Location = new System.Drawing.Point(9, 0);
			this.qvalChkExistingFacilities.Name = "qvalChkExistingFacilities";
			this.qvalChkExistingFacilities.QValue = null;
			this.qvalChkExistingFacilities.Size = new System.Drawing.Size(119, 16);
			this.qvalChkExistingFacilities.TabIndex = 0;
			// 
			// gbNumberOfBeds
			// 
			this.gbNumberOfBeds.Controls.Add(this.tableLayoutPanel3);
			this.gbNumberOfBeds.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbNumberOfBeds.Location = new System.Drawing.Point(8, 85);
			this.gbNumberOfBeds.Margin = new System.Windows.Forms.Padding(8, 8, 8, 2);
			this.gbNumberOfBeds.Name = "gbNumberOfBeds";
			this.gbNumberOfBeds.Size = new System.Drawing.Size(365, 104);
			this.gbNumberOfBeds.TabIndex = 1;
			this.gbNumberOfBeds.TabStop = false;
			this.gbNumberOfBeds.Text = "Number of beds";
			// 
			// tableLayoutPanel3
			// 
			this.tableLayoutPanel3.ColumnCount = 2;
			this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 71.31783F));
			this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 28.68217F));
			this.tableLayoutPanel3.Controls.Add(this.qvalTxtRequired, 0, 0);
			this.tableLayoutPanel3.Controls.Add(this.qvalTxtAdditional, 0, 1);
			this.tableLayoutPanel3.Controls.Add(this.qvalChkAccommodationUpgrade, 0, 2);
			this.tableLayoutPanel3.Controls.Add(this.btnManning, 1, 0);
			this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 16);
			this.tableLayoutPanel3.Name = "tableLayoutPanel3";
			this.tableLayoutPanel3.RowCount = 3;
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());			
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());			
			this.tableLayoutPanel3.Size = new System.Drawing.Size(359, 85);
			this.tableLayoutPanel3.TabIndex = 0;
			// 
			// qvalTxtRequired
			// 
			this.qvalTxtRequired.Caption = "Required";
			this.qvalTxtRequired.Location = new System.Drawing.Point(3, 3);
			this.qvalTxtRequired.Margin1 = 130;
			this.qvalTxtRequired.Margin2 = 230;
			this.qvalTxtRequired.Name = "qvalTxtRequired";
			this.qvalTxtRequired.QValue = null;
			this.qvalTxtRequired.Size = new System.Drawing.Size(235, 24);
			this.qvalTxtRequired.TabIndex = 0;
			// 
			// qvalTxtAdditional
			// 
			this.qvalTxtAdditional.Caption = "Additional";
			this.qvalTxtAdditional.Location = new System.Drawing.Point(3, 33);			
			this.qvalTxtAdditional.Margin1 = 130;
			this.qvalTxtAdditional.Margin2 = 230;
			this.qvalTxtAdditional.Name = "qvalTxtAdditional";
			this.qvalTxtAdditional.QValue = null;
			this.qvalTxtAdditional.Size = new System.Drawing.Size(235, 24);
			this.qvalTxtAdditional.TabIndex = 1;
			// 
			// qvalChkAccommodationUpgrade
			// 
			this.qvalChkAccommodationUpgrade.Caption = "Accommodation upgrade";
			this.qvalChkAccommodationUpgrade.Location = new System.Drawing.Point(3, 63);			
			this.qvalChkAccommodationUpgrade.Name = "qvalChkAccommodationUpgrade";
			this.qvalChkAccommodationUpgrade.QValue = null;
			this.qvalChkAccommodationUpgrade.Size = new System.Drawing.Size(163, 18);
			this.qvalChkAccommodationUpgrade.TabIndex = 2;
			// 
			// btnManning
			// 
			this.btnManning.Caption = "Manning";
			this.btnManning.Location = new System.Drawing.Point(266, 4);
			this.btnManning.Margin = new System.Windows.Forms.Padding(10, 4, 3, 3);
			this.btnManning.Name = "btnManning";
			this.btnManning.Size = new System.Drawing.Size(73, 20);
			this.btnManning.TabIndex = 3;
			this.btnManning.Click += new System.EventHandler(this.cmdManning_Click);
			// 
			// gbCabinSize
			// 
			this.gbCabinSize.Controls.Add(this.qvalRbCabinSize);
			this.gbCabinSize.Location = new System.Drawing.Point(8, 254);
			this.gbCabinSize.Margin = new System.Windows.Forms.Padding(8);
			this.gbCabinSize.Name = "gbCabinSize";
			this.gbCabinSize.Size = new System.Drawing.Size(365, 45);
			this.gbCabinSize.TabIndex = 3;
			this.gbCabinSize.TabStop = false;
			this.gbCabinSize.Text = "Cabin size";
			// 
			// qvalRbCabinSize
			// 
			this.qvalRbCabinSize.Location = new System.Drawing.Point(6, 19);
			this.qvalRbCabinSize.Name = "qvalRbCabinSize";
			this.qvalRbCabinSize.QValue = null;
			this.qvalRbCabinSize.Size = new System.Drawing.Size(353, 22);
			this.qvalRbCabinSize.TabIndex = 0;
			// 
			// gbHelideck
			// 
			this.gbHelideck.Controls.Add(this.qvalRbHelideck);
			this.gbHelideck.Location = new System.Drawing.Point(8, 309);
			this.gbHelideck.Margin = new System.Windows.Forms.Padding(8);
			this.gbHelideck.Name = "gbHelideck";
			this.gbHelideck.Size = new System.Drawing.Size(365, 45);
			this.gbHelideck.TabIndex = 4;
			this.gbHelideck.TabStop = false;
			this.gbHelideck.Text = "Helideck";
			// 
			// qvalRbHelideck
			// 
			this.qvalRbHelideck.Location = new System.Drawing.Point(6, 19);
			this.qvalRbHelideck.Name = "qvalRbHelideck";
			this.qvalRbHelideck.QValue = null;
			this.qvalRbHelideck.Size = new System.Drawing.Size(353, 22);
			this.qvalRbHelideck.TabIndex = 0;
			// 
			// gbBlastWall
			// 
			this.gbBlastWall.Controls.Add(this.qvalchkBlastWall);
			this.gbBlastWall.Location = new System.Drawing.Point(8, 198);
			this.gbBlastWall.Margin = new System.Windows.Forms.Padding(8);
			this.gbBlastWall.Name = "gbBlastWall";
			this.gbBlastWall.Size = new System.Drawing.Size(365, 45);
			this.gbBlastWall.TabIndex = 2;
			this.gbBlastWall.TabStop = false;
			// 
			// qvalchkBlastWall
			// 
			this.qvalchkBlastWall.Caption = "Blast wall";
			this.qvalchkBlastWall.Location = new System.Drawing.Point(6, 18);
			this.qvalchkBlastWall.Name = "qvalchkBlastWall";
			this.qvalchkBlastWall.QValue = null;
			this.qvalchkBlastWall.Size = new System.Drawing.Size(164, 18);
			this.qvalchkBlastWall.TabIndex = 0;
			// 
			// frmQuarters
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(381, 400);
			this.Name = "frmQuarters";
			this.Text = "Platform accommodation & helideck";
			this.qvalcntMain.ResumeLayout(false);
			this.qvalcntMain.PerformLayout();
			this.pnlButtons.ResumeLayout(false);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.gbExistingFacilities.ResumeLayout(false);
			this.gbExistingFacilities.PerformLayout();
			this.tableLayoutPanel2.ResumeLayout(false);
			this.gbNumberOfBeds.ResumeLayout(false);
			this.tableLayoutPanel3.ResumeLayout(false);
			this.gbCabinSize.ResumeLayout(false);
			this.gbHelideck.ResumeLayout(false);
			this.gbBlastWall.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
