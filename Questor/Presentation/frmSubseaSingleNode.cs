/*
 * Edits the properties of a subsea single node in a dialog. The constructor titles the form from
 * the node's alias and binds the water depth control to the node's "WaterDepth" property. On OK,
 * the base handling runs first and, unless it cancelled, the parent subsea refreshes its GUI
 * actions and daisy chaining under a wait cursor. On Cancel, the domain manager is asked to undo
 * changes within the sub-component.
 */
namespace RalnoTo.Questor.Presentation
{
    #region Using Directives
    using System.Windows.Forms;
    using RalnoTo.Questor.Presentation.QValueControls;
    using RalnoTo.Questor.Core;
    using RalnoTo.Questor.CoreUI;
    using RalnoTo.Questor.Domain;
    using RalnoTo.Questor.Domain.Component;
    #endregion

    internal class frmSubseaSingleNode : frmQValueSubComponentBase
    {
        #region Component Designer generated code
        private System.ComponentModel.IContainer components = null;
        private GroupBox gbManifold;
        private QValueTextBox qvaltxtRiserSystem;
        private QValueTextBox qvaltxtRiserLength;
        private QValueTextBox qvaltxtWaterDepth;
        private QValueComboBox qvalcboTerminationTypeSpecific;

        public frmSubseaSingleNode(SubseaSimpleNode simpleNode, Subsea subsea) :
            base(simpleNode, subsea)
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();

            this.Text = _subComponent.Alias + " properties";
            // Ties the main value container to this node for synchronisation.
            qvalcntMain.ComponentForSynchronisation = simpleNode;

            QProperties properties = _subComponent.Properties;
            qvaltxtWaterDepth.QValue = properties["WaterDepth"];
        }

        #region OnOK
        protected override void OnOK(System.ComponentModel.CancelEventArgs e)
        {
            base.OnOK(e);

            // The subsea refresh runs only when the base OK handling left the event uncancelled.
            if (!e.Cancel)
            {
                Cursor.Current = Cursors.WaitCursor;
                // This cast throws InvalidCastException if the parent component is not a Subsea.
                Subsea subsea = (Subsea)_parentComponent;
                subsea.UpdateUserSubseaGUIActions();
                subsea.UpdateDaisyChaining();
                Cursor.Current = Cursors.Default;
            }
        }
        #endregion

        #region OnCancel
        protected override void OnCancel(System.ComponentModel.CancelEventArgs e)
        {
            // The base cancel handling is not called; the undo goes to the domain manager, scoped
            // to this sub-component and the parent's sub-project.
            DomainManager.Instance().UndoChangeWithinSubComponent(_subComponent, _parentComponent.SubProject);
        }
        #endregion

        #region Dispose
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
        #endregion

        private void InitializeComponent()
        {
            this.gbManifold = new System.Windows.Forms.GroupBox();
            this.qvalcboTerminationTypeSpecific = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
            this.qvaltxtRiserLength = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtRiserSystem = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvaltxtWaterDepth = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvalcntMain.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.gbManifold.SuspendLayout();
            this.SuspendLayout();
            // 
            // qvalcntMain
            // 
            this.qvalcntMain.Controls.Add(this.gbManifold);
            this.qvalcntMain.Size = new System.Drawing.Size(242, 62);
            // 
            // pnlButtons
            // 
            this.pnlButtons.Location = new System.Drawing.Point(0, 62);
            this.pnlButtons.Size = new System.Drawing.Size(242, 38);
            // 
            // cmdOK
            // 
            this.cmdOK.Location = new System.Drawing.Point(-424, 8);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(-344, 8);
            // 
            // gbManifold
            // 
            this.gbManifold.Controls.Add(this.qvalcboTerminationTypeSpecific);
            this.gbManifold.Controls.Add(this.qvaltxtRiserLength);
            this.gbManifold.Controls.Add(this.qvaltxtRiserSystem);
            this.gbManifold.Controls.Add(this.qvaltxtWaterDepth);
            this.gbManifold.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gbManifold.Location = new System.Drawing.Point(8, 4);
            this.gbManifold.Name = "gbManifold";
            this.gbManifold.Size = new System.Drawing.Size(225, 54);
            this.gbManifold.TabIndex = 0;
            this.gbManifold.TabStop = false;
            // 
            // qvalcboTerminationTypeSpecific
            // 
            this.qvalcboTerminationTypeSpecific.Caption = "Sub-type";
            this.qvalcboTerminationTypeSpecific.Location = new System.Drawing.Point(12, 96);
            this.qvalcboTerminationTypeSpecific.Margin1 = 110;
            this.qvalcboTerminationTypeSpecific.Name = "qvalcboTerminationTypeSpecific";
            this.qvalcboTerminationTypeSpecific.Size = new System.Drawing.Size(258, 24);
            this.qvalcboTerminationTypeSpecific.TabIndex = 3;
            this.qvalcboTerminationTypeSpecific.UseEnumeration = false;
            // 
            // qvaltxtRiserLength
            // 
            this.qvaltxtRiserLength.Caption = "Riser length";
            this.qvaltxtRiserLength.Location = new System.Drawing.Point(12, 148);
            this.qvaltxtRiserLength.Margin1 = 110;
            this.qvaltxtRiserLength.Margin2 = 160;
            this.qvaltxtRiserLength.Name = "qvaltxtRiserLength";
            this.qvaltxtRiserLength.Size = new System.Drawing.Size(228, 24);
            this.qvaltxtRiserLength.TabIndex = 5;
            // 
            // qvaltxtRiserSystem
            // 
            this.qvaltxtRiserSystem.Caption = "Riser systems";
            this.qvaltxtRiserSystem.Location = new System.Drawing.Point(12, 122);
            this.qvaltxtRiserSystem.Margin1 = 110;
            this.qvaltxtRiserSystem.Margin2 = 160;
            this.qvaltxtRiserSystem.Name = "qvaltxtRiserSystem";
            this.qvaltxtRiserSystem.Size = new System.Drawing.Size(228, 24);
            this.qvaltxtRiserSystem.TabIndex = 4;
            // 
            // qvaltxtWaterDepth
            // 
            this.qvaltxtWaterDepth.Caption = "Water depth";
            this.qvaltxtWaterDepth.Location = new System.Drawing.Point(12, 20);
            this.qvaltxtWaterDepth.Margin1 = 110;
            this.qvaltxtWaterDepth.Margin2 = 160;
            this.qvaltxtWaterDepth.Name = "qvaltxtWaterDepth";
            this.qvaltxtWaterDepth.Size = new System.Drawing.Size(207, 24);
            this.qvaltxtWaterDepth.TabIndex = 0;
            // 
            // frmSubseaSingleNode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(242, 100);
            this.Name = "frmSubseaSingleNode";
            this.Text = "frmSubseaSingleNode";
            this.qvalcntMain.ResumeLayout(false);
            this.pnlButtons.ResumeLayout(false);
            this.gbManifold.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
