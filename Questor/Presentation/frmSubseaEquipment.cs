/*
 * Edits the water depth of one piece of subsea equipment. It relies on members of
 * frmQValueSubComponentBase: _subComponent, _parentComponent, qvalcntMain and pnlButtons. On OK,
 * the base handling runs first. Unless that handling cancels, the parent Subsea refreshes its GUI
 * actions under a wait cursor. Cancel asks the DomainManager instance to undo changes within the
 * sub-component for the parent's sub-project.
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

    /// <summary>
    /// Properties of a piece of subsea equipment on the subsea schematic: its water depth.
    /// </summary>
    internal class frmSubseaEquipment : frmQValueSubComponentBase
    {
        #region Component Designer generated code
        private System.ComponentModel.IContainer components = null;
        private GroupBox gbEquipment;
        private QValueTextBox qvaltxtWaterDepth;

        public frmSubseaEquipment(SubseaEquipment equipment, Subsea subsea) :
            base(equipment, subsea)
        {
            InitializeComponent();

            // The title is built from the alias; an alias X gives "X properties".
            this.Text = _subComponent.Alias + " properties";
            qvalcntMain.ComponentForSynchronisation = equipment;

            qvaltxtWaterDepth.QValue = _subComponent.Properties[SubseaEquipment.PropertyName.WaterDepth];
        }

        #region OnOK
        protected override void OnOK(System.ComponentModel.CancelEventArgs e)
        {
            // The base may set e.Cancel, and the refresh below runs only when the dialog is going
            // to close.
            base.OnOK(e);

            if (!e.Cancel)
            {
                Cursor.Current = Cursors.WaitCursor;
                // The cast expects the parent component to be the Subsea that was given to the
                // constructor.
                Subsea subsea = (Subsea)_parentComponent;
                subsea.UpdateUserSubseaGUIActions();
                Cursor.Current = Cursors.Default;
            }
        }
        #endregion

        #region OnCancel
        protected override void OnCancel(System.ComponentModel.CancelEventArgs e)
        {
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

        /// <summary>
        /// The button panel is placed at y = 62, directly under the 62-pixel value container, so
        /// the client height is 62 + 38 = 100.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbEquipment = new System.Windows.Forms.GroupBox();
            this.qvaltxtWaterDepth = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvalcntMain.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.gbEquipment.SuspendLayout();
            this.SuspendLayout();
            this.qvalcntMain.Controls.Add(this.gbEquipment);
            this.qvalcntMain.Size = new System.Drawing.Size(242, 62);
            this.pnlButtons.Location = new System.Drawing.Point(0, 62);
            this.pnlButtons.Size = new System.Drawing.Size(242, 38);
            this.gbEquipment.Controls.Add(this.qvaltxtWaterDepth);
            this.gbEquipment.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gbEquipment.Location = new System.Drawing.Point(8, 4);
            this.gbEquipment.Name = "gbEquipment";
            this.gbEquipment.Size = new System.Drawing.Size(225, 54);
            this.gbEquipment.TabIndex = 0;
            this.gbEquipment.TabStop = false;
            this.qvaltxtWaterDepth.Caption = "Water depth";
            this.qvaltxtWaterDepth.Location = new System.Drawing.Point(12, 20);
            this.qvaltxtWaterDepth.Margin1 = 110;
            this.qvaltxtWaterDepth.Margin2 = 160;
            this.qvaltxtWaterDepth.Name = "qvaltxtWaterDepth";
            this.qvaltxtWaterDepth.Size = new System.Drawing.Size(207, 24);
            this.qvaltxtWaterDepth.TabIndex = 0;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(242, 100);
            this.Name = "frmSubseaEquipment";
            this.Text = "frmSubseaEquipment";
            this.qvalcntMain.ResumeLayout(false);
            this.pnlButtons.ResumeLayout(false);
            this.gbEquipment.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
