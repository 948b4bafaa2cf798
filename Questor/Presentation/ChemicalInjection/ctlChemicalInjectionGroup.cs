/*
 * Shows one row control for each chemical injection system of a group, stacked in a scrolling
 * panel under four column headings, and re-raises any row's value change as its own ValueChanged
 * event. Setting GroupForSynchronisation builds the rows. Each layout pass then moves the headings
 * to the field positions reported by the first row, and copies the system weight position into
 * HeadingPosSystemWeight so the owning form can align its total.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

using RalnoTo.Questor.Core;
using RalnoTo.Questor.QuestorShared.ChemicalInjection;
using RalnoTo.Questor.Presentation.QValueControls;


namespace RalnoTo.Questor.Presentation.ChemicalInjection
{
    partial class ctlChemicalInjectionGroup : UserControl
    {
        /// <summary>
        /// Null until GroupForSynchronisation is set; the row builder reads the sub-project from
        /// it.
        /// </summary>
        ChemicalInjectionGroup _group = null;


        public ctlChemicalInjectionGroup()
        {
            InitializeComponent();
        }

        [Browsable(false)]
        [DefaultValue(null)]
        public ChemicalInjectionGroup GroupForSynchronisation
        {
            get { return _group; }
            set
            {
                _group = value;
                AddChemicalInjectionSystemControls();
            }
        }
        
        /// <summary>
        /// Rows are placed top to bottom with a 2-pixel gap, so with the designed row height of 25
        /// their tops are 0, 27 and 54. Each row is made as wide as the panel and anchored left and
        /// right, so it stretches with the panel.
        /// </summary>
        private void AddChemicalInjectionSystemControls()
        {
            this.SuspendLayout();

            int topPos = 0;
            // Only components of type ChemicalInjectionSystem in the group's sub-project get rows,
            // in the order the sub-project lists them.
            foreach (ChemicalInjectionSystem cis in _group.SubProject.Components.OfType<ChemicalInjectionSystem>())
            {
                ctlChemicalInjectionSystem ctlChemInjSys = new ctlChemicalInjectionSystem();
                ctlChemInjSys.SystemForSynchronisation = cis;
                ctlChemInjSys.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
                ctlChemInjSys.ValueChanged += new ValueChangedEventHandler(system_ValueChanged);
                panChemicalSystems.Controls.Add(ctlChemInjSys);
                ctlChemInjSys.Location = new System.Drawing.Point(0, topPos);
                ctlChemInjSys.Width = panChemicalSystems.Width;
                topPos += (ctlChemInjSys.Size.Height + 2);
            }

            this.ResumeLayout();
        }
        
        #region ValueChanged EventHandling
        /// <summary>
        /// Occurs when the user causes any value of the control to change.
        /// </summary>
        [Description("Occurs when the user causes any value of the control to change.")]
        public event ValueChangedEventHandler ValueChanged;

        /// <summary>
        /// Raise the OnValueChanged event.
        /// </summary>
        /// <param name="QValueCtl">The QValueControl that caused the change</param>
        protected void RaiseValueChanged(QValueControl QValueCtl)
        {
            if (ValueChanged != null)
            {
                ValueChanged(QValueCtl, EventArgs.Empty);
            }
        }
        #endregion

        [Browsable(false)]
        [DefaultValue(0)]
        public int HeadingPosSystemWeight
        {
            get;
            private set;
        }

        /// <summary>
        /// Rows raise ValueChanged with the changed QValueControl as sender, so the cast holds for
        /// events coming from them.
        /// </summary>
        void system_ValueChanged(object sender, EventArgs e)
        {
            RaiseValueChanged((QValueControl)sender);
        }

        /// <summary>
        /// Only the first row is measured, because every row is the same control at the same width.
        /// With no rows, the headings keep their designer positions and HeadingPosSystemWeight
        /// keeps its last value, which is 0 at first.
        /// </summary>
        private void ctlChemicalInjectionGroup_Layout(object sender, LayoutEventArgs e)
        {
            ctlChemicalInjectionSystem ctl = panChemicalSystems.Controls.OfType<ctlChemicalInjectionSystem>().FirstOrDefault();
            if (ctl != null)
            {
                this.SuspendLayout();
                lblDosageLevel.Left = ctl.HeadingPosDosageLevel;
                lblDosageRate.Left = ctl.HeadingPosDosageRate;
                lblStorageCapacity.Left = ctl.HeadingPosStorageCapacity;
                HeadingPosSystemWeight = ctl.HeadingPosSystemWeight;
                lblSystemWeight.Left = HeadingPosSystemWeight;
                this.ResumeLayout();
            }
        }

    }
}
