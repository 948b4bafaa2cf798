/*
 * Dialog where the user sets ghosting options for drilling components, using two OptionsGhosting
 * rows: one for offshore drilling and one for onshore drilling. ShowForm gives each row a display
 * name and the component type its options cover, then shows the dialog modally. Only when the user
 * confirms with OK does it walk the form's control tree through GhostingControls and call
 * SaveOptions on every OptionsGhosting control it finds. Closing the dialog any other way saves
 * nothing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using RalnoTo.Questor.Domain.Component;

namespace RalnoTo.Questor.Presentation
{
    public class frmGhostOptions : RalnoTo.Questor.CoreUI.frmProjectNotesDialog
    {
        #region Designer and constructor

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox grpGhost;
        private System.Windows.Forms.Label lblGhostDescription;
        private System.Windows.Forms.Label lblGhostDecomm;
        private System.Windows.Forms.Label lblGhostOpex;
        private System.Windows.Forms.Label lblGhostCapex;
        private System.Windows.Forms.Label lblComponentType;
        private OptionsGhosting optGhostOnshoreDrill;
        private OptionsGhosting optGhostOffshoreDrill;

        public frmGhostOptions()
        {
            InitializeComponent();
        }

        #endregion //Designer and constructor

        #region Public Methods

        public void ShowForm()
        {
            //Show form
            base.HelpTopic = @".\Options\Ghosting\Ghosting_-_Drilling_options.htm";

            optGhostOffshoreDrill.ComponentName = "Offshore drilling";
            // Pairing a name with a type here sets which component type each row's options apply
            // to: the offshore row is bound to Drilling and the onshore row to DrillingOnshore.
            optGhostOffshoreDrill.SetSupportedInterfaces(typeof(Drilling));

            optGhostOnshoreDrill.ComponentName = "Onshore drilling";
            optGhostOnshoreDrill.SetSupportedInterfaces(typeof(DrillingOnshore));

            // Any result other than OK, such as Cancel, skips the save loop, so changes made in
            // the rows are not written.
            if (ShowDialog() == DialogResult.OK)
            {
                // save the data
                foreach(OptionsGhosting c in this.GhostingControls)
                    c.SaveOptions();
            }
        }

        /// <summary>
        /// Finds OptionsGhosting controls anywhere under the form, not just its direct children,
        /// searching breadth first. Each dequeued collection's OptionsGhosting members are kept,
        /// and every other control's child collection is queued for a later pass. Both rows here
        /// sit inside grpGhost, so they are found on the second pass, after the form's own
        /// collection has queued grpGhost.Controls.
        /// </summary>
        private List<OptionsGhosting> GhostingControls
        {
            get
            {
                List<OptionsGhosting> ctrls = new List<OptionsGhosting>();
                Queue queue = new Queue();
                queue.Enqueue(this.Controls);
                while (queue.Count > 0)
                {
                    Control.ControlCollection controls = (queue.Dequeue()) as Control.ControlCollection;
                    // Leaf controls such as labels enqueue an empty collection, and skipping it
                    // here ends that branch.
                    if (null == controls || 0 == controls.Count)
                        continue;
                    foreach (Control c in controls)
                    {
                        // The search stops at an OptionsGhosting control and does not look inside
                        // its children.
                        if (c is OptionsGhosting)
                        {
                            ctrls.Add((OptionsGhosting)c);
                        }
                        else
                        {
                            queue.Enqueue(c.Controls);
                        }
                    }
                }
                return ctrls;
            }
        }
        #endregion //Public Methods

        #region Private Methods

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // The components container is released only when disposing is true, meaning Dispose
            // was called explicitly and not from a finalizer.
            if( disposing )
            {
                if(components != null)
                    components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            grpGhost = new System.Windows.Forms.GroupBox();
            lblGhostDecomm = new System.Windows.Forms.Label();
            lblGhostOpex = new System.Windows.Forms.Label();
            lblGhostCapex = new System.Windows.Forms.Label();
            lblComponentType = new System.Windows.Forms.Label();
            lblGhostDescription = new System.Windows.Forms.Label();
            optGhostOnshoreDrill = new OptionsGhosting();
            optGhostOffshoreDrill = new OptionsGhosting();
            pnlButtons.SuspendLayout();
            grpGhost.SuspendLayout();
            SuspendLayout();
            // 
            // pnlButtons
            // 
            this.pnlButtons.Location = new System.Drawing.Point(0, 206);
            // 
            // grpGhost
            // 
            this.grpGhost.Controls.Add(optGhostOnshoreDrill);
            this.grpGhost.Controls.Add(optGhostOffshoreDrill);
            this.grpGhost.Controls.Add(this.lblGhostDecomm);
            this.grpGhost.Controls.Add(this.lblGhostOpex);
            this.grpGhost.Controls.Add(this.lblGhostCapex);
            this.grpGhost.Controls.Add(this.lblComponentType);
            this.grpGhost.Controls.Add(this.lblGhostDescription);
            this.grpGhost.Location = new System.Drawing.Point(12, 15);
            this.grpGhost.Name = "grpGhost";
            this.grpGhost.Size = new System.Drawing.Size(505, 185);
            this.grpGhost.TabIndex = 2;
            this.grpGhost.TabStop = false;
            this.grpGhost.Text = "Ghosting new components";
            // 
            // lblGhostDecomm
            // 
            this.lblGhostDecomm.AutoSize = true;
            this.lblGhostDecomm.Location = new System.Drawing.Point(364, 76);
            this.lblGhostDecomm.Name = "lblGhostDecomm";
            this.lblGhostDecomm.Size = new System.Drawing.Size(118, 13);
            this.lblGhostDecomm.TabIndex = 4;
            this.lblGhostDecomm.Text = "Ghost decommissioning";
            // 
            // lblGhostOpex
            // 
            this.lblGhostOpex.AutoSize = true;
            this.lblGhostOpex.Location = new System.Drawing.Point(265, 76);
            this.lblGhostOpex.Name = "lblGhostOpex";
            this.lblGhostOpex.Size = new System.Drawing.Size(67, 13);
            this.lblGhostOpex.TabIndex = 3;
            this.lblGhostOpex.Text = "Ghost OPEX";
            // 
            // lblGhostCapex
            // 
            this.lblGhostCapex.AutoSize = true;
            this.lblGhostCapex.Location = new System.Drawing.Point(155, 76);
            this.lblGhostCapex.Name = "lblGhostCapex";
            this.lblGhostCapex.Size = new System.Drawing.Size(73, 13);
            this.lblGhostCapex.TabIndex = 2;
            this.lblGhostCapex.Text = "Ghost CAPEX";
            // 
            // lblComponentType
            // 
            this.lblComponentType.AutoSize = true;
            this.lblComponentType.Location = new System.Drawing.Point(14, 76);
            this.lblComponentType.Name = "lblComponentType";
            this.lblComponentType.Size = new System.Drawing.Size(84, 13);
            this.lblComponentType.TabIndex = 1;
            this.lblComponentType.Text = "Component type";
            // 
            // lblGhostDescription
            // 
            this.lblGhostDescription.Location = new System.Drawing.Point(13, 22);
            this.lblGhostDescription.Name = "lblGhostDescription";
            this.lblGhostDescription.Size = new System.Drawing.Size(477, 36);
            this.lblGhostDescription.TabIndex = 0;
            this.lblGhostDescription.Text = "Ghosting allows you to ignore the cost of some components. These options do not " +
                "affect existing components.";
            // 
            // optGhostOnshoreDrill
            // 
            this.optGhostOnshoreDrill.ComponentName = "Onshore drilling";
            this.optGhostOnshoreDrill.Location = new System.Drawing.Point(16, 122);
            this.optGhostOnshoreDrill.Name = "optGhostOnshoreDrill";
            this.optGhostOnshoreDrill.Size = new System.Drawing.Size(460, 24);
            this.optGhostOnshoreDrill.TabIndex = 6;
            // 
            // optGhostOffshoreDrill
            // 
            this.optGhostOffshoreDrill.ComponentName = "Offshore drilling";
            this.optGhostOffshoreDrill.Location = new System.Drawing.Point(16, 92);
            this.optGhostOffshoreDrill.Name = "optGhostOffshoreDrill";
            this.optGhostOffshoreDrill.Size = new System.Drawing.Size(460, 24);
            this.optGhostOffshoreDrill.TabIndex = 5;
            // 
            // frmGhostOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(528, 244);
            this.ControlBox = false;
            this.Controls.Add(this.grpGhost);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmGhostOptions";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Drilling components - Ghost options";
            this.Controls.SetChildIndex(this.grpGhost, 0);
            this.Controls.SetChildIndex(this.pnlButtons, 0);
            pnlButtons.ResumeLayout(false);
            grpGhost.ResumeLayout(false);
            grpGhost.PerformLayout();
            ResumeLayout(false);
        }
        #endregion //Windows Form Designer generated code
        #endregion //Private Methods
    }
}
