/*
 * Edits a chemical injection and storage sub-component, with one tab for each chemical injection
 * group holding a group control and a total weight box below the tabs. A value change in any group
 * recalculates the sub-component's total weight and refreshes that box. On layout, the total box
 * is shifted so that its input lines up under the first group's system weight column.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using RalnoTo.Questor.QuestorShared.ChemicalInjection;
using RalnoTo.Questor.Domain.Component;


namespace RalnoTo.Questor.Presentation.ChemicalInjection
{
    partial class frmChemicalInjection : RalnoTo.Questor.CoreUI.frmQValueSubComponentBase
    {
        /// <summary>
        /// Builds the form without binding any QValues or creating tabs.
        /// </summary>
        public frmChemicalInjection()
        {
            InitializeComponent();
        }

        public frmChemicalInjection(ChemicalInjectionAndStorage subComponent, QFieldDevComponent parentComponent)
            : base(subComponent, parentComponent)
        {
            InitializeComponent();

            InitializeQValueControls();
        }

        private void InitializeQValueControls()
        {
            this.SuspendLayout();

            var qprops = _subComponent.Properties;
            qvaltxtTotalWeight.QValue = qprops["TotalWeight"];

            // Tabs follow the order of the group components in the sub-project, and each tab is
            // named and captioned with its group's alias.
            foreach (ChemicalInjectionGroup group in _subComponent.SubProject.Components.OfType<ChemicalInjectionGroup>())
            {
                TabPage tp = new TabPage(group.Alias);
                tp.Name = group.Alias;
                ctlChemicalInjectionGroup ctl = new ctlChemicalInjectionGroup();
                ctl.GroupForSynchronisation = group;
                tp.Controls.Add(ctl);
                ctl.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(groupUI_ValueChanged);
                ctl.Dock = DockStyle.Fill;

                tabGroups.TabPages.Add(tp);
            }

            this.ResumeLayout();
        }

        /// <summary>
        /// The recalculation targets the total weight QValue, and the box is refreshed afterwards
        /// so it shows the new figure.
        /// </summary>
        private void groupUI_ValueChanged(object sender, EventArgs e)
        {
            ((RalnoTo.Questor.Core.IRecalculable)_subComponent).Recalculate(qvaltxtTotalWeight.QValue);
            qvaltxtTotalWeight.RefreshControl();
        }

        private void frmChemicalInjection_Layout(object sender, LayoutEventArgs e)
        {
            TabPage tp = tabGroups.TabPages.OfType<TabPage>().FirstOrDefault();
            if (tp != null)
            {
                ctlChemicalInjectionGroup ctl = tp.Controls.OfType<ctlChemicalInjectionGroup>().FirstOrDefault();
                this.SuspendLayout();
                // HeadingPosSystemWeight is relative to the group control, so the offsets of the
                // group, the tab page and the tab control are added to reach the parent it shares
                // with the total box. Margin1 is subtracted so that the box's input, not its
                // caption, starts at the heading. With a heading of 535 and tabGroups.Left of 4,
                // Left is 535 - 185 + 4 plus the page and group offsets.
                qvaltxtTotalWeight.Left = (ctl.HeadingPosSystemWeight - qvaltxtTotalWeight.Margin1 + tabGroups.Left + tp.Left + ctl.Left);
                this.ResumeLayout();
            }
        }
    }
}
