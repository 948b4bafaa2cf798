using System;
using System.ComponentModel;
using System.Windows.Forms;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Presentation.QValueControls;

namespace RalnoTo.Questor.CoreUI
{
    /// <summary>
    /// The base of the dialogs that edit the inputs of several items at once (the terminations of
    /// a set of flowlines, the wells of a wellpad group ...): the MultiQValue controls sit in
    /// mqvalcntMain, above the OK/Cancel buttons. OK is refused while a value is invalid.
    /// </summary>
    public class frmMultiQValueComponentExtraInputBase : frmQuestorDialog
    {
        #region Designer generated code

        protected RalnoTo.Questor.Presentation.QValueControls.MultiQValueContainer mqvalcntMain;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.mqvalcntMain = new RalnoTo.Questor.Presentation.QValueControls.MultiQValueContainer();
            this.SuspendLayout();
            // 
            // mqvalcntMain
            // 
            this.mqvalcntMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mqvalcntMain.Location = new System.Drawing.Point(0, 0);
            this.mqvalcntMain.Name = "mqvalcntMain";
            this.mqvalcntMain.Size = new System.Drawing.Size(310, 228);
            this.mqvalcntMain.TabIndex = 0;
            // 
            // frmMultiQValueComponentExtraInputBase
            // 
            this.Controls.Add(this.mqvalcntMain);
            this.mqvalcntMain.BringToFront();
            this.Name = "frmMultiQValueComponentExtraInputBase";
            this.ResumeLayout(false);
        }

        #endregion

        public frmMultiQValueComponentExtraInputBase()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A dialog for the items of the given owner; an owner that recalculates is told of every
        /// value the user changes.
        /// </summary>
        public frmMultiQValueComponentExtraInputBase(object component)
            : this()
        {
            IRecalculable recalculable = component as IRecalculable;
            if (recalculable != null)
            {
                this.mqvalcntMain.ComponentsForSynchronisation = new IRecalculable[] { recalculable };
            }
        }

        /// <summary>
        /// Refuses OK while a value is invalid, naming the invalid values.
        /// </summary>
        protected override void OnOK(CancelEventArgs e)
        {
            base.OnOK(e);
            if (e.Cancel)
            {
                return;
            }

            MultiQValueControl[] invalidControls;
            if (this.mqvalcntMain.Validate(out invalidControls) == QValueStatusLevel.Critical)
            {
                string message = "The following values are invalid:" + Environment.NewLine;
                foreach (MultiQValueControl control in invalidControls)
                {
                    message += "  " + control.Name + Environment.NewLine;
                }
                MessageBox.Show(this, message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                e.Cancel = true;
            }
        }
    }
}
