/*
 * A dialog for editing the terrain rows of one onshore pipeline section. On load, and after each
 * add or remove, DimensionSheet lays out one TerrainControl per terrain in a scrolling panel. It
 * finds each row's control by its numbered name, so the designer's terrainControl1 is reused for
 * the first row and any missing rows are created. When a row's length is edited, tc_LengthChanged
 * shares the section length left after locked rows across the unlocked rows. OK is refused unless
 * the last terrain has a positive length and the terrain lengths total within 1% of the section
 * length.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Presentation.PipelineOnshoreCustomControl;
using System.Linq;

namespace RalnoTo.Questor.Presentation.CustomControl
{
    internal class frmPipelineOnshoreSectionsTerrain : frmQValueComponentExtraInputBase
    {
        /// <summary>
        /// Prefix for row control names; a 1-based row index is appended to it, and
        /// tc_LengthChanged parses that index back out, so rows must keep this naming.
        /// </summary>
        private const string TERRAIN_CONTROL = "terrainControl";

        private System.Windows.Forms.Label lblTerrainType;
        private System.Windows.Forms.Label lblConsDur;
        private System.Windows.Forms.Label lblRailway;
        private System.Windows.Forms.Label lblMinorRoad;
        private System.Windows.Forms.Label lblMajorRoad;
        private System.Windows.Forms.Label lblMinorRiver;
        private System.Windows.Forms.Label lblMajorRiver;
        private System.Windows.Forms.Label lblEstuary;
        private System.Windows.Forms.Label lblLength;
        private System.Windows.Forms.Label lblConsType;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.Panel panMain;
        private System.Windows.Forms.Panel panTerrainControls;
        private System.Windows.Forms.Label lblNoCrossings;
        private System.Windows.Forms.Label lblLayPipe;
        private System.Windows.Forms.Label lblCrossingDur;
        private TerrainControl terrainControl1;
        private System.ComponentModel.Container components = null;
        private PipelineOnshoreSection _PipelineOnshoreSection;
        private System.Windows.Forms.Label lblPipeline;
        private QUnit _LengthUnit;

        /// <summary>
        /// Keeps the section and the display length unit for later layout passes, and puts the
        /// section alias in the title.
        /// </summary>
        public frmPipelineOnshoreSectionsTerrain(PipelineOnshoreSection section, QUnit LengthUnit) : base(section as QFieldDevComponent)
        {
            InitializeComponent();
            this.Text = "Terrain / crossings: " + section.Alias;
            _PipelineOnshoreSection = section;
            _LengthUnit = LengthUnit;
            this.ContextMenu = null;
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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

        /// <summary>
        /// Searches only the TerrainControl children of the row panel and returns null when no name
        /// matches.
        /// </summary>
        private TerrainControl GetTerrainControlByName(string name)
        {
            foreach (TerrainControl c in panTerrainControls.Controls.OfType<TerrainControl>())
            {
                if (c.Name == name)
                    return c;
            }
            return null;
        }

        /// <summary>
        /// Brings the row controls in line with the section's current terrains: it updates or
        /// creates one row per terrain, in order, between paired Redraw Suspend and Resume calls.
        /// </summary>
        private void DimensionSheet()
        {
            Redraw.Suspend();

            IEnumerable<PipelineOnshoreSectionTerrain> terrains = _PipelineOnshoreSection.GetTerrains();
            int n = terrains.Count();

            // Remove is enabled only when more than one terrain exists, so at least one row is
            // always kept.
            btnRemove.Enabled = (n > 1);

            if (n > 0)
            {
                TerrainControl tc;
                int i = 1;
                foreach (PipelineOnshoreSectionTerrain t in terrains)
                {
                    tc = GetTerrainControlByName(TERRAIN_CONTROL + i.ToString());

                    if (tc != null)
                    {
                        // Rows sit 24 pixels apart. AutoScrollPosition is added so placement stays
                        // right while the panel is scrolled: with a 30-pixel scroll, the third row
                        // gets y = 48 - 30 = 18.
                        tc.Location = new Point(0, (i-1)*24) + (Size)panTerrainControls.AutoScrollPosition;
                    }
                    else
                    {
                        tc = new TerrainControl();
                        tc.Name = TERRAIN_CONTROL + i.ToString();
                        tc.Location = new Point(0, (i - 1) * 24) + (Size)panTerrainControls.AutoScrollPosition;
                        panTerrainControls.Controls.Add(tc);
                    }
                    // Every row is reset before the current last one is flagged, because add and
                    // remove change which row is last.
                    tc.LastTerrain = false;
                    if (i == n)
                    {
                        tc.LastTerrain = true;
                    }
                    tc.DimensionSheet(t, _PipelineOnshoreSection, _LengthUnit);
                    // Removing the handler before adding it means repeated layout passes over a
                    // reused control attach it only once.
                    tc.LengthChanged -= new LengthChangedEvent(tc_LengthChanged);
                    tc.LengthChanged += new LengthChangedEvent(tc_LengthChanged);
                    tc.Visible = true;
                    panTerrainControls.Refresh();

                    i++;
                }
            }

            Redraw.Resume();
        }

        /// <summary>
        /// Cancel starts true so that every early return keeps the dialog open; only input that
        /// passes both checks reaches base.OnOK with Cancel false.
        /// </summary>
        protected override void OnOK(System.ComponentModel.CancelEventArgs e)
        {
            //NOTE: this cancel applies to the OKClick CANCEL not the other option being in Base class
            e.Cancel = true;
            // All lengths are read in the section's own Length unit, so the terrain lengths and
            // the section length compare directly.
            QUnit m = _PipelineOnshoreSection.Properties["Length"].QUnit;
            double secLen = _PipelineOnshoreSection.Properties["Length"].ToDouble(m);
            double terrLenTot = 0;
            double terrLenLast = 0;

            // terrLenLast ends as the length of the last terrain met in SubComponents order, and
            // terrLenTot sums all of them.
            foreach (QFieldDevComponent comp in _PipelineOnshoreSection.SubProject.SubComponents)
            {
                if (comp is PipelineOnshoreSectionTerrain)
                {
                    terrLenLast = (comp as IQTechnicalEngine).Properties["Length"].ToDouble(m);
                    terrLenTot += terrLenLast;
                }
            }

            // The ratio is the section length over the terrain total. For example, 100 over 99.5
            // gives about 1.005 and passes; 100 over 98 gives about 1.02 and fails. With no
            // terrains, terrLenLast stays 0, so the first check returns before diff is used.
            double diff = secLen / terrLenTot;

            if (terrLenLast <= 0)
            {
                string warnString = "The length of the last terrain must be greater than 0 " + m.Abbr;
                MessageBox.Show(this, warnString, "QUE$TOR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (diff < 0.99 || diff > 1.01)
            {
                string warnString = "The total length of all terrains must be within +/- 1% of the section length.\r\n";
                warnString += "Section length = " + secLen.ToString() + " " + m.Abbr + ": total length of terrains = " + terrLenTot.ToString() + " " + m.Abbr;
                MessageBox.Show(this, warnString, "QUE$TOR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            //
            // if we've got this far all is ok so we can issue a true cancelevent arg
            //
            e.Cancel = false;
            base.OnOK(e);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.panMain = new System.Windows.Forms.Panel();
            this.lblPipeline = new System.Windows.Forms.Label();
            this.lblCrossingDur = new System.Windows.Forms.Label();
            this.lblLayPipe = new System.Windows.Forms.Label();
            this.panTerrainControls = new System.Windows.Forms.Panel();
            this.terrainControl1 = new TerrainControl();
            this.lblTerrainType = new System.Windows.Forms.Label();
            this.lblRailway = new System.Windows.Forms.Label();
            this.lblMinorRoad = new System.Windows.Forms.Label();
            this.lblMajorRoad = new System.Windows.Forms.Label();
            this.lblMinorRiver = new System.Windows.Forms.Label();
            this.lblMajorRiver = new System.Windows.Forms.Label();
            this.lblEstuary = new System.Windows.Forms.Label();
            this.lblLength = new System.Windows.Forms.Label();
            this.lblConsType = new System.Windows.Forms.Label();
            this.lblConsDur = new System.Windows.Forms.Label();
            this.lblNoCrossings = new System.Windows.Forms.Label();

            qvalcntMain.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            panMain.SuspendLayout();
            this.panTerrainControls.SuspendLayout();
            this.SuspendLayout();
            // 
            // qvalcntMain
            // 
            this.qvalcntMain.Controls.Add(this.panMain);
            this.qvalcntMain.Size = new System.Drawing.Size(927, 188);
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnRemove);
            this.pnlButtons.Controls.Add(this.btnAdd);
            this.pnlButtons.Location = new System.Drawing.Point(0, 188);
            this.pnlButtons.Size = new System.Drawing.Size(927, 38);
            this.pnlButtons.Controls.SetChildIndex(this.btnAdd, 0);
            this.pnlButtons.Controls.SetChildIndex(this.cmdCancel, 0);
            this.pnlButtons.Controls.SetChildIndex(this.btnRemove, 0);
            this.pnlButtons.Controls.SetChildIndex(this.cmdOK, 0);
            this.cmdOK.Location = new System.Drawing.Point(1924, 8);
            this.cmdCancel.Location = new System.Drawing.Point(2003, 8);
            // 
            // btnAdd
            // 
            this.btnAdd.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnAdd.Location = new System.Drawing.Point(52, 8);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(104, 23);
            this.btnAdd.TabIndex = 4;
            this.btnAdd.Text = "Add new terrain";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnRemove.Location = new System.Drawing.Point(164, 8);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(104, 23);
            this.btnRemove.TabIndex = 5;
            this.btnRemove.Text = "Remove last terrain";
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // panMain
            // 
            this.panMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panMain.Controls.Add(this.lblPipeline);
            this.panMain.Controls.Add(this.lblCrossingDur);
            this.panMain.Controls.Add(this.lblLayPipe);
            this.panMain.Controls.Add(this.panTerrainControls);
            this.panMain.Controls.Add(this.lblTerrainType);
            this.panMain.Controls.Add(this.lblRailway);
            this.panMain.Controls.Add(this.lblMinorRoad);
            this.panMain.Controls.Add(this.lblMajorRoad);
            this.panMain.Controls.Add(this.lblMinorRiver);
            this.panMain.Controls.Add(this.lblMajorRiver);
            this.panMain.Controls.Add(this.lblEstuary);
            this.panMain.Controls.Add(this.lblLength);
            this.panMain.Controls.Add(this.lblConsType);
            this.panMain.Controls.Add(this.lblConsDur);
            this.panMain.Controls.Add(this.lblNoCrossings);
            this.panMain.Location = new System.Drawing.Point(8, 4);
            this.panMain.Name = "panMain";
            this.panMain.Size = new System.Drawing.Size(910, 180);
            this.panMain.TabIndex = 4;
            // 
            // lblPipeline
            // 
            this.lblPipeline.Location = new System.Drawing.Point(657, 31);
            this.lblPipeline.Name = "lblPipeline";
            this.lblPipeline.Size = new System.Drawing.Size(57, 24);
            this.lblPipeline.TabIndex = 198;
            this.lblPipeline.Text = "Pipeline";
            this.lblPipeline.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCrossingDur
            // 
            this.lblCrossingDur.Location = new System.Drawing.Point(796, 32);
            this.lblCrossingDur.Name = "lblCrossingDur";
            this.lblCrossingDur.Size = new System.Drawing.Size(64, 24);
            this.lblCrossingDur.TabIndex = 197;
            this.lblCrossingDur.Text = "Crossings";
            this.lblCrossingDur.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblLayPipe
            // 
            this.lblLayPipe.Location = new System.Drawing.Point(720, 32);
            this.lblLayPipe.Name = "lblLayPipe";
            this.lblLayPipe.Size = new System.Drawing.Size(59, 24);
            this.lblLayPipe.TabIndex = 196;
            this.lblLayPipe.Text = "Lay pipe";
            this.lblLayPipe.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // panTerrainControls
            // 
            this.panTerrainControls.AutoScroll = true;
            this.panTerrainControls.Controls.Add(this.terrainControl1);
            this.panTerrainControls.Location = new System.Drawing.Point(0, 60);
            this.panTerrainControls.Name = "panTerrainControls";
            this.panTerrainControls.Size = new System.Drawing.Size(909, 120);
            this.panTerrainControls.TabIndex = 195;
            // 
            // terrainControl1
            // 
            this.terrainControl1.Location = new System.Drawing.Point(0, 0);
            this.terrainControl1.Name = "terrainControl1";
            this.terrainControl1.Size = new System.Drawing.Size(875, 24);
            this.terrainControl1.TabIndex = 22;
            // 
            // lblTerrainType
            // 
            this.lblTerrainType.Location = new System.Drawing.Point(40, 32);
            this.lblTerrainType.Name = "lblTerrainType";
            this.lblTerrainType.Size = new System.Drawing.Size(72, 24);
            this.lblTerrainType.TabIndex = 193;
            this.lblTerrainType.Text = "Terrain type";
            this.lblTerrainType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRailway
            // 
            this.lblRailway.Location = new System.Drawing.Point(604, 32);
            this.lblRailway.Name = "lblRailway";
            this.lblRailway.Size = new System.Drawing.Size(57, 24);
            this.lblRailway.TabIndex = 191;
            this.lblRailway.Text = "Railway";
            this.lblRailway.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMinorRoad
            // 
            this.lblMinorRoad.Location = new System.Drawing.Point(550, 25);
            this.lblMinorRoad.Name = "lblMinorRoad";
            this.lblMinorRoad.Size = new System.Drawing.Size(48, 31);
            this.lblMinorRoad.TabIndex = 190;
            this.lblMinorRoad.Text = "Minor road";
            this.lblMinorRoad.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMajorRoad
            // 
            this.lblMajorRoad.Location = new System.Drawing.Point(499, 25);
            this.lblMajorRoad.Name = "lblMajorRoad";
            this.lblMajorRoad.Size = new System.Drawing.Size(45, 31);
            this.lblMajorRoad.TabIndex = 189;
            this.lblMajorRoad.Text = "Major road";
            this.lblMajorRoad.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMinorRiver
            // 
            this.lblMinorRiver.Location = new System.Drawing.Point(446, 25);
            this.lblMinorRiver.Name = "lblMinorRiver";
            this.lblMinorRiver.Size = new System.Drawing.Size(47, 30);
            this.lblMinorRiver.TabIndex = 188;
            this.lblMinorRiver.Text = "Minor river";
            this.lblMinorRiver.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMajorRiver
            // 
            this.lblMajorRiver.Location = new System.Drawing.Point(393, 25);
            this.lblMajorRiver.Name = "lblMajorRiver";
            this.lblMajorRiver.Size = new System.Drawing.Size(47, 30);
            this.lblMajorRiver.TabIndex = 187;
            this.lblMajorRiver.Text = "Major river";
            this.lblMajorRiver.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblEstuary
            // 
            this.lblEstuary.Location = new System.Drawing.Point(338, 32);
            this.lblEstuary.Name = "lblEstuary";
            this.lblEstuary.Size = new System.Drawing.Size(64, 24);
            this.lblEstuary.TabIndex = 186;
            this.lblEstuary.Text = "Estuary";
            this.lblEstuary.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblLength
            // 
            this.lblLength.Location = new System.Drawing.Point(244, 32);
            this.lblLength.Name = "lblLength";
            this.lblLength.Size = new System.Drawing.Size(72, 24);
            this.lblLength.TabIndex = 185;
            this.lblLength.Text = "Length";
            this.lblLength.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblConsType
            // 
            this.lblConsType.Location = new System.Drawing.Point(144, 32);
            this.lblConsType.Name = "lblConsType";
            this.lblConsType.Size = new System.Drawing.Size(96, 24);
            this.lblConsType.TabIndex = 184;
            this.lblConsType.Text = "Construction type";
            this.lblConsType.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblConsDur
            // 
            this.lblConsDur.Location = new System.Drawing.Point(720, 8);
            this.lblConsDur.Name = "lblConsDur";
            this.lblConsDur.Size = new System.Drawing.Size(128, 23);
            this.lblConsDur.TabIndex = 192;
            this.lblConsDur.Text = "Construction durations";
            this.lblConsDur.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblNoCrossings
            // 
            this.lblNoCrossings.Location = new System.Drawing.Point(468, 8);
            this.lblNoCrossings.Name = "lblNoCrossings";
            this.lblNoCrossings.Size = new System.Drawing.Size(112, 23);
            this.lblNoCrossings.TabIndex = 194;
            this.lblNoCrossings.Text = "Number of crossings";
            // 
            // frmPipelineOnshoreSectionsTerrain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(927, 226);
            this.Name = "frmPipelineOnshoreSectionsTerrain";
            this.Text = "Terrain / crossings: <Section alias>";
            this.Load += new System.EventHandler(this.frmPipelineOnshoreSectionsTerrain_Load);
            qvalcntMain.ResumeLayout(false);
            this.pnlButtons.ResumeLayout(false);
            panMain.ResumeLayout(false);
            this.panTerrainControls.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        #region Event Handlers
        // Note: Any methods called directly or indirectly from these handlers must not depend on controls
        // being initialised for the get value in case the handlers are called when the form is initially loaded.

        private void frmPipelineOnshoreSectionsTerrain_Load(object sender, System.EventArgs e)
        {
            // Builds the rows when the form loads.
            DimensionSheet();
        }

        private void btnAdd_Click(object sender, System.EventArgs e)
        {
            // The cap is checked against the count of sub-components in the section's sub-project.
            if (_PipelineOnshoreSection.SubProject.SubComponents.Length < PipelineOnshoreSection.MaximumNumberOfPipelineTerrains)
            {
                Redraw.Suspend();

                _PipelineOnshoreSection.AddSectionTerrain();
                DimensionSheet();

                // The new terrain is the last row, named by the terrain count, and it is scrolled
                // into view.
                int maxTerrainCount = _PipelineOnshoreSection.NumberOfTerrains;
                TerrainControl tc = GetTerrainControlByName(TERRAIN_CONTROL + maxTerrainCount.ToString());
                panTerrainControls.ScrollControlIntoView(tc);

                Redraw.Resume();
            }
            else
            {
                MessageBox.Show(this, "Maximum number of terrains is " + PipelineOnshoreSection.MaximumNumberOfPipelineTerrains.ToString()+".", "QUE$TOR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void btnRemove_Click(object sender, System.EventArgs e)
        {
            // RemoveLastTerrain returning false means the terrain was not removed, and the warning
            // is shown instead.
            if (_PipelineOnshoreSection.RemoveLastTerrain())
            {
                Redraw.Suspend();

                int maxTerrainCount = _PipelineOnshoreSection.NumberOfTerrains;
                // After removal the count has dropped by one, so the unused control has suffix
                // count + 1. It is removed before re-layout so that DimensionSheet cannot reuse
                // it.
                TerrainControl tc = GetTerrainControlByName(TERRAIN_CONTROL + (maxTerrainCount+1).ToString());
                panTerrainControls.Controls.Remove(tc);
                DimensionSheet();

                Redraw.Resume();
            }
            else
            {
                MessageBox.Show(this, "A pipeline section must cross at least one type of terrain.", "QUE$TOR", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void tc_LengthChanged(string LengthControlName, double Length, QUnit LengthUnit)
        {
            // Takes the row index from the control name, so "terrainControl3" gives 3. Only an
            // edit above the last row (index < n) spreads lengths.
            int index = int.Parse(LengthControlName.Replace(TERRAIN_CONTROL, ""));
            int n = _PipelineOnshoreSection.SubProject.SubComponents.Length;

            if (index < n)
            {
                // Adjust terrain lengths to compensate for unlocked fields
                var sectionLength = _PipelineOnshoreSection.Properties["Length"].ToDouble(LengthUnit);

                double remain = 0;
                double lockedTerrainCount = 0;
                // Names the last row so that it is left out of the locked total.
                string thisControlName = TERRAIN_CONTROL+n.ToString();

                foreach (TerrainControl tc in panTerrainControls.Controls.OfType<TerrainControl>())
                {
                    if (tc.Name != thisControlName && tc.IsActive() && tc.GetLengthLocked())
                    {
                        remain = remain + tc.GetLength(LengthUnit);
                        lockedTerrainCount++;
                    }
                }
                
                // Negative values are clamped to 0 so unlocked rows are never given a negative
                // length.
                double difference = sectionLength - remain;

                if (difference < 0)
                {
                    difference = 0;
                }

                // Example: section length 100, n = 4, row 2 locked at 30, and row 1 edited. Then
                // remain = 30, lockedTerrainCount = 1 and difference = 70, so newLength = 70 / 3 ≈
                // 23.33. That value goes to each active, unlocked row other than row 1.
                double unlockedTerrainCount = n - lockedTerrainCount;
                double newLength = 0;

                if (unlockedTerrainCount > 0)
                {
                    newLength = difference / unlockedTerrainCount;
                }

                foreach (TerrainControl tc in panTerrainControls.Controls.OfType<TerrainControl>())
                {
                    if (tc.IsActive() && !tc.GetLengthLocked() && tc.Name != LengthControlName)
                    {
                        // Each adjusted row's component is recalculated on its own and its view
                        // refreshed to show the new length.
                        tc.SetLength(newLength, LengthUnit);
                        tc.Component.CalculateMeOnly();
                        tc.RefreshView();
                    }
                }
            }
        }
        #endregion
    }
}
