/*
 * Edits an onshore pipeline's sections and stations as stacked rows of custom controls, one row
 * per section and one per station. On Load, DimensionSheet reads both lists from the pipeline,
 * fills the header unit labels from the first section, and reuses or creates row controls named
 * with a 1-based index, keeping _PSC and _BSC in display order. Clicking a unit label opens a
 * menu, and the chosen unit is stored in that label's Tag; UpdateUnits then pushes every tag into
 * every section. Row events pass lengths, elevations and diameters between rows and start
 * recalculation, which resizes the pipeline and then each active section. OK checks the section
 * lengths against the pipeline length and warns about wall thickness before the dialog may close.
 */
namespace RalnoTo.Questor.Presentation.CustomControl
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using RalnoTo.Questor.Core;
    using RalnoTo.Questor.CoreUI;
    using RalnoTo.Questor.Domain.Component;
    using RalnoTo.Questor.Domain.Component.PipeSize;
    using RalnoTo.Questor.Presentation.PipelineOnshoreCustomControl;
    using RalnoTo.Questor.QuestorShared;
    using RalnoTo.Questor.SharedResources;

    /// <summary>
    /// Dialog bound to one PipelineOnshore; rows are built in DimensionSheet and the result is
    /// checked in OnOK before closing.
    /// </summary>
    internal class frmPipelineOnshoreSections : frmProjectNotesDialog
    {
        /// <summary>
        /// Prefix of section row names; the 1-based index is appended, for example
        /// pipelineSectionControl3. Name lookups and the number parsing in the row handlers depend
        /// on this. The designer's pipelineSectionControl1 matches the first generated name, so it
        /// is reused as row 1.
        /// </summary>
        private const string PIPELINE_SECTION_CONTROL = "pipelineSectionControl";
        /// <summary>
        /// Prefix of station row names, built the same way; the designer's stationControl1 is
        /// reused as the first station row.
        /// </summary>
        private const string STATION_CONTROL = "stationControl";

        /// <summary>
        /// Pipeline passed to the constructor; every read and change made by the dialog goes
        /// through it.
        /// </summary>
        private PipelineOnshore _PO;

        /// <summary>
        /// Section row controls for the current sections, in display order; cleared and refilled on
        /// every DimensionSheet call.
        /// </summary>
        private List<PipelineSectionControl> _PSC = new List<PipelineSectionControl>();

        /// <summary>
        /// Station row controls for the current stations, in display order, refilled the same way.
        /// </summary>
        private List<PipelineStationControl> _BSC = new List<PipelineStationControl>();

        /// <summary>
        /// First section from the last rebuild; its properties supply the units shown in the header
        /// labels.
        /// </summary>
        private PipelineOnshoreSection _firstSection;

        /// <summary>
        /// First station from the last rebuild; set to null when removal leaves a single section.
        /// </summary>
        private PipelineOnshoreStation _firstStation;

        /// <summary>
        /// Values in this group are read from the first section in DisplayUnits, and each one backs
        /// one header unit label.
        /// </summary>
        private QValue _qvalHCF;

        private QValue _qvalWF;

        private QValue _qvalGF;

        private QValue _qvalIP;

        private QValue _qvalOP;

        private QValue _qvalIE;

        private QValue _qvalOE;

        private QValue _qvalL;

        private QValue _qvalD;

        private QValue _qvalWT;

        /// <summary>
        /// Holds CladdingThickness for clad materials and CorrosionAllowance otherwise.
        /// </summary>
        private QValue _qvalCorrAllowOrCladThick;

        /// <summary>
        /// Value whose unit the context menu edits; a mouse-down handler sets it before the menu is
        /// built.
        /// </summary>
        private QValue _qvalActive;

        /// <summary>
        /// Maps each menu item index to its unit; rebuilt every time the menu opens, so indexes
        /// from an earlier menu are not reused.
        /// </summary>
        private Dictionary<int, QUnit> _htbUnitMenu;

        /// <summary>
        /// Sections as returned at the last rebuild; PSC_OutletElevationChanged counts it again to
        /// find the last section.
        /// </summary>
        private IEnumerable<PipelineOnshoreSection> _sectionList;

        private IEnumerable<PipelineOnshoreStation> _stationList;

        /// <summary>
        /// Section count from the last rebuild; it controls the Remove button, the unit labels that
        /// accept clicks, and which length edits are redistributed.
        /// </summary>
        private int _sectionsCount;

        /// <summary>
        /// Station count from the last rebuild; when it is zero the first station row is hidden.
        /// </summary>
        private int _stationCount;

        /// <summary>
        /// Builds the controls and sets up the tooltip; rows are not filled until the Load handler
        /// calls DimensionSheet.
        /// </summary>
        public frmPipelineOnshoreSections(PipelineOnshore PO)
        {
            // Must run first so that picLengthTooltipMessage and the panels exist before they are
            // used below.
            this.InitializeComponent();
            _PO = PO;

            //Load the tooltip message for an icon
            this.picLengthTooltipMessage.Image = ResourceRetriever.GetIcon16x16("Information_32bpp.ico").ToBitmap();

            //This creates the tooltip values when user hovers over the link
            System.Windows.Forms.ToolTip toolTip = new System.Windows.Forms.ToolTip();
            const string toolTipMessage = "Length is cumulative across all terrains in each section.\r\nSelect Terrain + crossing to adjust the length of each terrain.";
            toolTip.SetToolTip(this.picLengthTooltipMessage, toolTipMessage);
        }

        /// <summary>
        /// Rebuilds the section and station rows from the pipeline. Existing controls are reused by
        /// name and only moved; missing ones are created and wired to events. The init flag decides
        /// whether diameter unit updates are paused while each row is filled.
        /// </summary>
        private void DimensionSheet(bool init)
        {
            // Paired with Redraw.Resume at the end of this method; no path returns early between
            // the two calls.
            Redraw.Suspend();

            //Reset
            _sectionsCount = 0;
            _stationCount = 0;
            // Only the lists are cleared; the row controls stay in their panels and are matched
            // again by name below.
            _PSC.Clear();
            _BSC.Clear();

            // All-liquid pipelines label this station column as product export; otherwise it is
            // gas compression.
            if (_PO.IsAllLiquid)
            {
                lblPEGC.Text = "Product export";
            }
            else
            {
                lblPEGC.Text = "Gas compression";
            }

            _sectionList = _PO.GetSections();
            _firstSection = _sectionList.FirstOrDefault();
            // The count comes from the same sequence the loop below walks, so the row indexes run
            // from 1 up to this count.
            _sectionsCount = _sectionList.Count();

            _stationList = _PO.GetStations();
            _firstStation = _stationList.FirstOrDefault();
            _stationCount = _stationList.Count();

            // Unit labels are read from the first section, so all sections are shown in the first
            // section's units.
            if (_firstSection != null)
            {
                // DisplayUnits(true) reads the first section's properties, so it is skipped when
                // there are no sections.
                DisplayUnits(true);
            }

            if (_firstStation != null)
            {
                // DisplayUnits(false) makes the station header labels visible; the designer leaves
                // them hidden.
                DisplayUnits(false);
            }

            // The " flowrate" suffix is removed from the flow name so it fits the column header.
            string strHCLF = ((IQTechnicalEngine)_PO).Properties["HCLiquidFlowName"].ToString();
            // A name such as "Oil flowrate" becomes "Oil"; a name without the suffix is left
            // unchanged.
            strHCLF = strHCLF.Replace(" flowrate", "");

            lblLiquidFlow.Text = strHCLF;

            // _PSC was cleared above, so here UpdateUnits changes no section and only resets the
            // unit label cursors for the new section count.
            UpdateUnits();
            // With one section or none, there is no last section that can be removed.
            btnRemove.Enabled = (_sectionsCount > 1);

            // Both panels are hidden while rows are moved and added, then shown again at the end.
            this.panSectionControls.Visible = false;
            this.panStationControls.Visible = false;

            //0 for sections, create section control, setup dimension sheet, add to list
            if (_sectionsCount > 0)
            {
                // Rows are stacked at their own height plus an 8-pixel gap, offset by the current
                // scroll position so they line up when the panel is scrolled. Example: a 24-pixel
                // row puts row 3 at y = 2 * 32 = 64 before scrolling.
                int heightDiff = this.pipelineSectionControl1.Height + 8;
                // Starts at 1 so that generated names match the designer's
                // pipelineSectionControl1.
                int sectionIndex = 1;
                foreach (PipelineOnshoreSection PAS in _sectionList)
                {
                    // Returns null when no row has this name yet, for example after sections were
                    // added.
                    PipelineSectionControl PSC = GetPipelineSectionControlByName(PIPELINE_SECTION_CONTROL + sectionIndex.ToString());
                    if (PSC != null)
                    {
                        PSC.Location = new Point(0 + 8, ((sectionIndex - 1) * heightDiff)) + (Size)this.panSectionControls.AutoScrollPosition;
                    }
                    else
                    {
                        // A newly created control is filled with unit updates left active, so the
                        // rest of this rebuild runs as if init were true.
                        init = true;
                        PSC = new PipelineSectionControl();
                        PSC.Name = PIPELINE_SECTION_CONTROL + sectionIndex.ToString();
                        PSC.Location = new Point(0 + 8, ((sectionIndex - 1) * heightDiff)) + (Size)this.panSectionControls.AutoScrollPosition;
                        // A new row is wired to the same five handlers that InitializeComponent
                        // wires for the designer row.
                        PSC.DiameterChanged += this.PSC_DiameterChanged;
                        PSC.LengthChanged += this.PSC_LengthChanged;
                        PSC.OutletElevationChanged += this.PSC_OutletElevationChanged;
                        PSC.ResizeSection += this.PSC_ResizeSection;
                        PSC.ValueUnlocked += this.PSC_ValueUnlocked;
                        // Adding the row to the panel lets later name lookups in this class find
                        // it.
                        this.panSectionControls.Controls.Add(PSC);
                    }
                    //New section becomes visible
                    PSC.Visible = true;

                    //Section is first section, default to false
                    PSC.FirstSection = false;
                    //Section is last section, default to false
                    PSC.LastSection = false;

                    //Only section is first and last section
                    PSC.OnlySection = false;
                    // The first, last and only flags are reset on every row before being set
                    // again, so rows left over from an earlier count do not keep stale flags.
                    if (_sectionsCount == 1)
                    {
                        PSC.OnlySection = true;
                    }
                    else
                    {
                        if (sectionIndex == 1)
                        {
                            PSC.FirstSection = true;
                        }

                        //...else section being redrawn becomes the last section
                        //This is okay as every time a new section is added, 
                        //the previous last section is redrawn as well as the newly
                        //added section
                        //Therefore, all sections are redrawn and are updated
                        //properly in terms of FirstSection/LastSection/OnlySection.
                        if (sectionIndex == _sectionsCount)
                        {
                            PSC.LastSection = true;
                        }
                    }

                    // For a reused row with init false, combo box diameter unit updates are paused
                    // only while the row is filled.
                    if (init == false)
                    {
                        PSC.DeactivateDiameterComboBoxUnitUpdate();
                    }

                    // Fills the row from its section model and the pipeline.
                    PSC.DimensionSheet(PAS, _PO);

                    // Runs for every row, so updates are active after filling whichever branch was
                    // taken above.
                    PSC.ActivateDiameterComboBoxUnitUpdate();

                    // _PSC ends up in the same order as the section list, which UpdateUnits and
                    // the recalculation wrapper rely on.
                    _PSC.Add(PSC);
                    sectionIndex++;
                }
            }

            if (_stationCount > 0)
            {
                // The designer station row is 72 pixels high, so rows are 80 pixels apart: row 2
                // is placed at y = 80 before the scroll offset is added.
                int heightDiff = this.stationControl1.Height + 8;
                int stationIndex = 1;
                foreach (PipelineOnshoreStation PAB in _stationList)
                {
                    // Despite the variable name, this is a station row found by its station name.
                    PipelineStationControl PSC = GetStationControlByName(STATION_CONTROL + stationIndex.ToString());
                    if (PSC != null)
                    {
                        PSC.Location = new Point(0 + 8, ((stationIndex - 1) * heightDiff)) + (Size)this.panStationControls.AutoScrollPosition;
                    }
                    else
                    {
                        PSC = new PipelineStationControl();
                        PSC.Name = STATION_CONTROL + stationIndex.ToString();
                        PSC.Location = new Point(0 + 8, ((stationIndex - 1) * heightDiff)) + (Size)this.panStationControls.AutoScrollPosition;
                        this.panStationControls.Controls.Add(PSC);
                        // New station rows only raise the booster or reducer checkbox event back
                        // to this dialog.
                        PSC.BoosterReducerCheckBoxChanged += this.BSC_BoosterReducerCheckBoxChanged;
                    }

                    PSC.Visible = true;

                    // Fills the station row from its station model and the pipeline.
                    PSC.DimensionSheet(PAB, _PO);
                    _BSC.Add(PSC);
                    stationIndex++;
                }
            }
            else
            {
                // With no stations the designer's template station row is hidden.
                stationControl1.Visible = false;
            }

            // Shown again only after every row has been placed and filled.
            this.panSectionControls.Visible = true;
            this.panStationControls.Visible = true;

            // Runs after the rows are filled, so the header text matches the current pipeline
            // material.
            this.SetCorrosionAllowanceOrCladdingThickness();

            Redraw.Resume();
        }

        private void SetCorrosionAllowanceOrCladdingThickness()
        {
            // The same material test chooses the value in
            // GetCorrosionAllowanceOrCladdingThicknessQValue, so the header text and the value
            // agree.
            if (_PO.PipelineMaterial.IsClad())
            {
                lblCorrAllOrCladding.Text = "Cladding thickness";
            }
            else
            {
                lblCorrAllOrCladding.Text = "Corrosion allowance";
            }
        }

        private PipelineSectionControl GetPipelineSectionControlByName(string name)
        {
            // OfType skips any control in the panel that is not a section row; if no name matches,
            // the result is null.
            return this.panSectionControls.Controls.OfType<PipelineSectionControl>().FirstOrDefault(ctrl => ctrl.Name == name);
        }

        private PipelineStationControl GetStationControlByName(string name)
        {
            // Same lookup for station rows in the station panel.
            return this.panStationControls.Controls.OfType<PipelineStationControl>().FirstOrDefault(ctrl => ctrl.Name == name);
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the components container when one exists, then passes disposal on to the
            // base dialog.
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
        /// Rebuilds the unit menu for the active value. Each menu index is mapped to its unit for
        /// the click handler, and the current unit is marked as the default item.
        /// </summary>
        private void UnitLabelMouseDown()
        {
            //Important!
            _htbUnitMenu = new Dictionary<int, QUnit>();
            // Clearing first makes the new items start at index 0, matching the dictionary that
            // was just created.
            ctxUnitList.MenuItems.Clear();
            foreach (QUnit U in _qvalActive.QUnitCategory.AllowedUnits)
            {
                // Every item uses the same click handler, which finds its unit through the item's
                // index.
                MenuItem menuItem = ctxUnitList.MenuItems.Add(U.ToString(), this.ctxUnitList_Click);
                //By default, the current unit is checked
                menuItem.DefaultItem = (U.ID == _qvalActive.QUnit.ID);
                // Each Add returns a new item with its own index, so the keys are unique for one
                // opening of the menu.
                _htbUnitMenu.Add(menuItem.Index, U);
            }
        }

        /// <summary>
        /// Inlet elevation units can be changed at any section count and with any material.
        /// </summary>
        private void lblUnitIE_MouseDown(object sender, MouseEventArgs e)
        {
            _qvalActive = _qvalIE;
            _lblActive = lblUnitIE;
            UnitLabelMouseDown();
            ctxUnitList.Show(lblUnitIE, new Point(e.X, e.Y));
        }

        /// <summary>
        /// Outlet elevation units can be changed without conditions, like inlet elevation.
        /// </summary>
        private void lblUnitOE_MouseDown(object sender, MouseEventArgs e)
        {
            _qvalActive = _qvalOE;
            _lblActive = lblUnitOE;
            UnitLabelMouseDown();
            ctxUnitList.Show(lblUnitOE, new Point(e.X, e.Y));
        }

        private void lblUnitD_MouseDown(object sender, MouseEventArgs e)
        {
            // Diameter clicks are ignored with a fixed diameter or a single section; the
            // mouse-enter handler and the cursor update use the same test.
            bool fixed_Diameter = _PO.FixedDiameter;

            // Diameter units can change only with more than one section and no fixed diameter.
            if (_sectionsCount > 1 && fixed_Diameter != true)
            {
                _qvalActive = _qvalD;
                _lblActive = lblUnitD;
                UnitLabelMouseDown();
                ctxUnitList.Show(lblUnitD, new Point(e.X, e.Y));
            }
        }

        private void lblUnitWT_MouseDown(object sender, MouseEventArgs e)
        {
            // Wall thickness units can change only with more than one section and a material other
            // than a clad one.
            if (_sectionsCount > 1 && !_PO.PipelineMaterial.IsClad())
            {
                _qvalActive = _qvalWT;
                _lblActive = lblUnitWT;
                UnitLabelMouseDown();
                ctxUnitList.Show(lblUnitWT, new Point(e.X, e.Y));
            }
        }

        private void lblUnitCorrAllowOrCladThick_MouseDown(object sender, MouseEventArgs e)
        {
            // Uses the same condition as the wall thickness label.
            if (_sectionsCount > 1 && !_PO.PipelineMaterial.IsClad())
            {
                _qvalActive = _qvalCorrAllowOrCladThick;
                _lblActive = lblUnitCorrAllowOrCladThick;
                UnitLabelMouseDown();
                ctxUnitList.Show(lblUnitCorrAllowOrCladThick, new Point(e.X, e.Y));
            }
        }

        private void ctxUnitList_Click(object sender, EventArgs e)
        {
            //cast the source of the popup menu
            var item = (MenuItem)sender;
            //compare and find the correct item.
            QUnit unit = _htbUnitMenu[item.Index];
            // Changing the unit on the active value also updates the label text and tag;
            // UpdateUnits reads the unit from the tags and pushes it into every section.
            _qvalActive.ChangeUnit(unit.ID);
            _lblActive.Text = unit.Abbr;
            _lblActive.Tag = unit;
            // Suspended so that refilling every section row appears as one update.
            Redraw.Suspend();
            UpdateUnits();
            Redraw.Resume();
        }

        /// <summary>
        /// Applies the header units to every section model and refills each row. Each unit label's
        /// Tag must hold a QUnit, set in DisplayUnits or by the menu click, or the casts below
        /// fail.
        /// </summary>
        private void UpdateUnits()
        {
            foreach (PipelineSectionControl sectionControl in _PSC)
            {
                // The row's Component is the section it shows, so the model and its row change
                // together.
                PipelineOnshoreSection section = sectionControl.Component;
                IQTechnicalEngine technical = (IQTechnicalEngine)section;
                // Every section's properties take the units held in the header label tags, so all
                // rows share one set of units.
                technical.Properties["HCLiquidFlow"].ChangeUnit((QUnit)lblUnitLF.Tag);
                technical.Properties["WaterFlow"].ChangeUnit((QUnit)lblUnitWF.Tag);
                technical.Properties["GasFlow"].ChangeUnit((QUnit)lblUnitGF.Tag);
                technical.Properties["PressureIn"].ChangeUnit((QUnit)lblUnitIP.Tag);
                technical.Properties["PressureOut"].ChangeUnit((QUnit)lblUnitOP.Tag);
                technical.Properties["InletElevationm"].ChangeUnit((QUnit)lblUnitIE.Tag);
                technical.Properties["OutletElevationm"].ChangeUnit((QUnit)lblUnitOE.Tag);
                technical.Properties["Length"].ChangeUnit((QUnit)lblUnitL.Tag);
                technical.Properties["Diameter"].ChangeUnit((QUnit)lblUnitD.Tag);
                // Wall thickness and corrosion or cladding units are changed only for materials
                // other than clad ones, matching where those labels accept clicks.
                if (!_PO.PipelineMaterial.IsClad())
                {
                    technical.Properties["WallThickness"].ChangeUnit((QUnit)lblUnitWT.Tag);

                    QValue corrosionAllowanceOrCladdingThicknessQValue = this.GetCorrosionAllowanceOrCladdingThicknessQValue(technical.Properties);
                    corrosionAllowanceOrCladdingThicknessQValue.ChangeUnit((QUnit)lblUnitCorrAllowOrCladThick.Tag);
                }

                // The row is told the new diameter unit before it is refilled.
                sectionControl.DiameterUnitChanged((QUnit)lblUnitD.Tag);
                // Refilling the row shows its values in the units that were just applied.
                sectionControl.DimensionSheet(section, _PO);
            }
            // Cursors are updated after every unit change as well as after each rebuild.
            this.UpdateUnitLabelCursors();
        }

        /// <summary>
        /// The hand cursor marks which unit labels accept clicks, under the same conditions as
        /// their mouse-down handlers.
        /// </summary>
        private void UpdateUnitLabelCursors()
        {
            // All three are reset first, so a hand cursor from an earlier state does not remain
            // when its condition no longer holds.
            lblUnitD.Cursor = Cursors.Default;
            lblUnitWT.Cursor = Cursors.Default;
            lblUnitCorrAllowOrCladThick.Cursor = Cursors.Default;

            bool fixed_Diameter = _PO.FixedDiameter;

            if (_sectionsCount > 1 && fixed_Diameter != true)
            {
                lblUnitD.Cursor = Cursors.Hand;
            }

            if (_sectionsCount > 1 && !_PO.PipelineMaterial.IsClad())
            {
                lblUnitWT.Cursor = Cursors.Hand;
                lblUnitCorrAllowOrCladThick.Cursor = Cursors.Hand;
            }
        }

        /// <summary>
        /// With true, it caches each of the first section's values and writes its unit abbreviation
        /// to the label Text and the unit itself to the Tag. UpdateUnits later reads the Tag. With
        /// false, it only reveals the station headers.
        /// </summary>
        private void DisplayUnits(bool Section)
        {
            if (Section == true)
            {
                IQTechnicalEngine technical = _firstSection as IQTechnicalEngine;
                _qvalHCF = technical.Properties["HCLiquidFlow"];
                lblUnitLF.Text = _qvalHCF.QUnit.Abbr;
                lblUnitLF.Tag = _qvalHCF.QUnit;

                _qvalWF = technical.Properties["WaterFlow"];
                lblUnitWF.Text = _qvalWF.QUnit.Abbr;
                lblUnitWF.Tag = _qvalWF.QUnit;

                _qvalGF = technical.Properties["GasFlow"];
                lblUnitGF.Text = _qvalGF.QUnit.Abbr;
                lblUnitGF.Tag = _qvalGF.QUnit;

                _qvalIP = technical.Properties["PressureIn"];
                lblUnitIP.Text = _qvalIP.QUnit.Abbr;
                lblUnitIP.Tag = _qvalIP.QUnit;

                _qvalOP = technical.Properties["PressureOut"];
                lblUnitOP.Text = _qvalOP.QUnit.Abbr;
                lblUnitOP.Tag = _qvalOP.QUnit;

                _qvalIE = technical.Properties["InletElevationm"];
                lblUnitIE.Text = _qvalIE.QUnit.Abbr;
                lblUnitIE.Tag = _qvalIE.QUnit;

                _qvalOE = technical.Properties["OutletElevationm"];
                lblUnitOE.Text = _qvalOE.QUnit.Abbr;
                lblUnitOE.Tag = _qvalOE.QUnit;

                _qvalL = technical.Properties["Length"];
                lblUnitL.Text = _qvalL.QUnit.Abbr;
                lblUnitL.Tag = _qvalL.QUnit;

                _qvalD = technical.Properties["Diameter"];
                lblUnitD.Text = _qvalD.QUnit.Abbr;
                lblUnitD.Tag = _qvalD.QUnit;

                _qvalWT = technical.Properties["WallThickness"];
                lblUnitWT.Text = _qvalWT.QUnit.Abbr;
                lblUnitWT.Tag = _qvalWT.QUnit;

                // Chooses between cladding thickness and corrosion allowance by material, like the
                // header text.
                _qvalCorrAllowOrCladThick = this.GetCorrosionAllowanceOrCladdingThicknessQValue(technical.Properties);
                lblUnitCorrAllowOrCladThick.Text = _qvalCorrAllowOrCladThick.QUnit.Abbr;
                lblUnitCorrAllowOrCladThick.Tag = _qvalCorrAllowOrCladThick.QUnit;

                // The insulation unit is the default for its category, not a value read from the
                // section.
                lblUnitIN.Text = UnitHandler.DefaultUnitAbbreviation(QUnitCategoryID.PipelineWalls);
                // The insulation unit label is centred under its header at y = 36, the row the
                // other unit labels use.
                lblUnitIN.Location = new Point(lblInsulation.Left + ((lblInsulation.Width / 2) - (lblUnitIN.Width / 2)), 36);
            }
            else
            {
                // Only direct children are changed; the row panel is not a label, so labels inside
                // rows are left alone.
                foreach (Control cnt in this.panStationMain.Controls)
                {
                    if (cnt is Label)
                    {
                        (cnt as Label).Visible = true;
                    }
                }
            }
        }

        /// <summary>
        /// Gets the corrosion allowance or cladding thickness Q value.
        /// </summary>
        private QValue GetCorrosionAllowanceOrCladdingThicknessQValue(QProperties properties)
        {
            // Both branches read from the section's properties passed in, so one section's values
            // decide nothing for the others.
            if (_PO.PipelineMaterial.IsClad())
            {
                return properties["CladdingThickness"];
            }
            else
            {
                return properties["CorrosionAllowance"];
            }
        }

        protected override void OnOK(CancelEventArgs e)
        {
            // The dialog stays open unless every check below passes and the user does not refuse
            // at the prompt; each early return leaves the cancel flag set.
            e.Cancel = true;

            //Check that the sum of the length of sections adds up to the
            //pipeline length.

            QUnit lengthUnit = ((IQTechnicalEngine)_PO).Properties["Length"].QUnit;
            // The pipeline length is read in its own unit, and every section length below is
            // converted to that unit.
            double poLength = ((IQTechnicalEngine)_PO).Properties["Length"].ToDouble(lengthUnit);

            double lengthOfSections = 0;
            double lengthOfLastSection = 0;
            foreach (PipelineOnshoreSection PAS in _PO.GetSections())
            {
                // After the loop this holds the last section's length, which the first check uses.
                lengthOfLastSection = ((IQTechnicalEngine)PAS).Properties["Length"].ToDouble(lengthUnit);
                lengthOfSections += lengthOfLastSection;
            }

            // Ratio of pipeline length to the sum of section lengths, both in the pipeline's
            // length unit. Example: 100 km against sections summing to 100.5 km gives about 0.995,
            // which passes; 98 km of sections gives about 1.02, which fails.
            double lengthRatio = (poLength / lengthOfSections);
            string strMessage = "";

            // Only the last section's length is checked for being positive. With no sections the
            // sum stays 0, the ratio is infinite or NaN, and this first check rejects it.
            if (lengthOfLastSection <= 0)
            {
                strMessage = "The length of the last section must be greater than 0 " + lengthUnit.Abbr;
                MessageBox.Show(this, strMessage, "QUE$TOR", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            else if (lengthRatio < 0.99 || lengthRatio > 1.01)
            {
                strMessage = "The total length of all sections must be within +/- 1% of the pipeline length.\r\n";
                // The section total is rounded to one decimal place in the message, but the
                // pipeline length is shown unrounded.
                strMessage = strMessage + "Pipeline length = " + poLength.ToString() + " " + lengthUnit.Abbr + ": total length of sections = " + Maths.Round(lengthOfSections, 1).ToString() + " " + lengthUnit.Abbr;
                MessageBox.Show(this, strMessage, "QUE$TOR", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            //Reset
            strMessage = "";

            // Wall thickness is checked only when there is more than one section.
            if (_PO.CountSections > 1)
            {
                // Warnings from all sections are joined into one message, so the user sees every
                // failure at once.
                foreach (PipelineOnshoreSection PAS in _PO.GetSections())
                {
                    QValue qvalDiameter = ((IQTechnicalEngine)PAS).Properties["Diameter"];
                    QValue qvalWallThickness = ((IQTechnicalEngine)PAS).Properties["WallThickness"];
                    string thickness = "";

                    // When the check fails, the warning text for this section is returned through
                    // thickness.
                    if (!PipelineSizing.CheckMinimumWallThickness(qvalDiameter, qvalWallThickness, ref thickness, false))
                    {
                        strMessage += thickness;
                    }
                }
            }

            if (strMessage != "")
            {
                strMessage += "Do you wish to continue?";

                //Resize the network
                _PO.Resize();
                // The rows are rebuilt after the resize, so they show the resized values while the
                // prompt is open.
                DimensionSheet(false);
                if (MessageBox.Show(this,
                                    strMessage,
                                    "QUE$TOR",
                                    MessageBoxButtons.YesNo,
                                    MessageBoxIcon.Exclamation) == DialogResult.No)
                {
                    // Answering No leaves Cancel set, and the user stays in the dialog.
                    return;
                }
            }

            // Reached only when the length checks pass and either there are no warnings or the
            // user chose to continue.
            e.Cancel = false;
        }

        #region Controls

        private Label lblLiquidFlow;
        private Label lblFlowsText;
        private Label lblWaterFlow;
        private Label lblGasFlow;
        private Label lblPressureIn;
        private Label lblPressureOut;
        private Label lblInElev;
        private Label lblOutElev;
        private Label lblLength;
        private Label lblDiameter;
        private Label lblWT;
        private Label lblCorrAllOrCladding;
        private Label lblCoating;
        private Label lblInsulation;
        private Label lblCorrPro;
        private Label lblTerrain;
        private Label lblPipeSect;
        private Label lblPipelineSections;
        private Label lblUnitLF;
        private Label lblUnitGF;
        private Label lblUnitIP;
        private Label lblUnitOP;
        private Label lblUnitIE;
        private Label lblUnitOE;
        private Label lblUnitL;
        private Label lblUnitWT;
        private Label lblUnitWF;
        private Label lblUnitD;
        private Panel panStationMain;
        private Label lblStations;
        private Label lblFrom;
        private Label lblTo;
        private Label lblStation;
        /// <summary>
        /// Rebuilt on each unit label click by UnitLabelMouseDown.
        /// </summary>
        private ContextMenu ctxUnitList;
        private Label lblFunctions;
        private Button btnSchematic;
        private Label lblUnitIN;
        private Label lblUnitCorrAllowOrCladThick;
        private Panel panSectionControls;
        private Panel panSectionsMain;
        private Button btnRemove;
        private Button btnAdd;
        private Panel panStationControls;
        private PictureBox picLengthTooltipMessage;
        /// <summary>
        /// Reused as row 1 because its name matches the first generated section name.
        /// </summary>
        private PipelineSectionControl pipelineSectionControl1;
        /// <summary>
        /// Reused as the first station row, or hidden when there are no stations.
        /// </summary>
        private PipelineStationControl stationControl1;
        private Button btnRecalc;
        private Label lblFuelGasCompression;
        private Label lblFS;
        private Label lblCC;
        private Label lblUtilities;
        private Label lblCivils;
        private Label lblPower;
        /// <summary>
        /// Its text switches between "Product export" and "Gas compression" depending on whether
        /// the pipeline is all liquid.
        /// </summary>
        private Label lblPEGC;

        /// <summary>
        /// The label to be clicked for unit change
        /// </summary>
        private Label _lblActive;

        /// <summary>
        /// Disposed in Dispose when it has been assigned.
        /// </summary>
        private Container components;

        #region InitializeComponent

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panSectionsMain = new System.Windows.Forms.Panel();
            this.lblUnitWF = new System.Windows.Forms.Label();
            this.panSectionControls = new System.Windows.Forms.Panel();
            this.pipelineSectionControl1 = new RalnoTo.Questor.Presentation.PipelineOnshoreCustomControl.PipelineSectionControl();
            this.lblUnitCorrAllowOrCladThick = new System.Windows.Forms.Label();
            this.lblUnitIN = new System.Windows.Forms.Label();
            this.lblUnitWT = new System.Windows.Forms.Label();
            this.lblUnitD = new System.Windows.Forms.Label();
            this.lblUnitL = new System.Windows.Forms.Label();
            this.lblUnitOE = new System.Windows.Forms.Label();
            this.lblUnitIE = new System.Windows.Forms.Label();
            this.lblUnitOP = new System.Windows.Forms.Label();
            this.lblUnitIP = new System.Windows.Forms.Label();
            this.lblUnitGF = new System.Windows.Forms.Label();
            this.lblUnitLF = new System.Windows.Forms.Label();
            this.lblPipeSect = new System.Windows.Forms.Label();
            this.lblTerrain = new System.Windows.Forms.Label();
            this.lblCorrPro = new System.Windows.Forms.Label();
            this.lblInsulation = new System.Windows.Forms.Label();
            this.lblCoating = new System.Windows.Forms.Label();
            this.lblCorrAllOrCladding = new System.Windows.Forms.Label();
            this.lblWT = new System.Windows.Forms.Label();
            this.lblDiameter = new System.Windows.Forms.Label();
            this.lblLength = new System.Windows.Forms.Label();
            this.lblOutElev = new System.Windows.Forms.Label();
            this.lblInElev = new System.Windows.Forms.Label();
            this.lblPressureOut = new System.Windows.Forms.Label();
            this.lblPressureIn = new System.Windows.Forms.Label();
            this.lblGasFlow = new System.Windows.Forms.Label();
            this.lblLiquidFlow = new System.Windows.Forms.Label();
            this.lblFlowsText = new System.Windows.Forms.Label();
            this.lblWaterFlow = new System.Windows.Forms.Label();
            this.picLengthTooltipMessage = new System.Windows.Forms.PictureBox();
            this.lblPipelineSections = new System.Windows.Forms.Label();
            this.lblStations = new System.Windows.Forms.Label();
            this.panStationMain = new System.Windows.Forms.Panel();
            this.panStationControls = new System.Windows.Forms.Panel();
            this.stationControl1 = new RalnoTo.Questor.Presentation.PipelineOnshoreCustomControl.PipelineStationControl();
            this.lblTo = new System.Windows.Forms.Label();
            this.lblFunctions = new System.Windows.Forms.Label();
            this.lblFrom = new System.Windows.Forms.Label();
            this.lblStation = new System.Windows.Forms.Label();
            this.lblFuelGasCompression = new System.Windows.Forms.Label();
            this.lblFS = new System.Windows.Forms.Label();
            this.lblCivils = new System.Windows.Forms.Label();
            this.lblPower = new System.Windows.Forms.Label();
            this.lblCC = new System.Windows.Forms.Label();
            this.lblPEGC = new System.Windows.Forms.Label();
            this.lblUtilities = new System.Windows.Forms.Label();
            this.ctxUnitList = new System.Windows.Forms.ContextMenu();
            this.btnSchematic = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnRecalc = new System.Windows.Forms.Button();
            this.pnlButtons.SuspendLayout();
            this.panSectionsMain.SuspendLayout();
            this.panSectionControls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLengthTooltipMessage)).BeginInit();
            this.panStationMain.SuspendLayout();
            this.panStationControls.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnRecalc);
            this.pnlButtons.Controls.Add(this.btnAdd);
            this.pnlButtons.Controls.Add(this.btnRemove);
            this.pnlButtons.Controls.Add(this.btnSchematic);
            this.pnlButtons.Location = new System.Drawing.Point(0, 498);
            this.pnlButtons.Size = new System.Drawing.Size(1018, 38);
            this.pnlButtons.Controls.SetChildIndex(this.btnSchematic, 0);
            this.pnlButtons.Controls.SetChildIndex(this.btnRemove, 0);
            this.pnlButtons.Controls.SetChildIndex(this.btnAdd, 0);
            this.pnlButtons.Controls.SetChildIndex(this.btnRecalc, 0);
            this.pnlButtons.Controls.SetChildIndex(this.cmdCancel, 0);
            this.pnlButtons.Controls.SetChildIndex(this.cmdOK, 0);
            // 
            // cmdOK
            // 
            this.cmdOK.Location = new System.Drawing.Point(10166, 8);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(10245, 8);
            // 
            // panSectionsMain
            // 
            this.panSectionsMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panSectionsMain.Controls.Add(this.lblUnitWF);
            this.panSectionsMain.Controls.Add(this.panSectionControls);
            this.panSectionsMain.Controls.Add(this.lblUnitCorrAllowOrCladThick);
            this.panSectionsMain.Controls.Add(this.lblUnitIN);
            this.panSectionsMain.Controls.Add(this.lblUnitWT);
            this.panSectionsMain.Controls.Add(this.lblUnitD);
            this.panSectionsMain.Controls.Add(this.lblUnitL);
            this.panSectionsMain.Controls.Add(this.lblUnitOE);
            this.panSectionsMain.Controls.Add(this.lblUnitIE);
            this.panSectionsMain.Controls.Add(this.lblUnitOP);
            this.panSectionsMain.Controls.Add(this.lblUnitIP);
            this.panSectionsMain.Controls.Add(this.lblUnitGF);
            this.panSectionsMain.Controls.Add(this.lblUnitLF);
            this.panSectionsMain.Controls.Add(this.lblPipeSect);
            this.panSectionsMain.Controls.Add(this.lblTerrain);
            this.panSectionsMain.Controls.Add(this.lblCorrPro);
            this.panSectionsMain.Controls.Add(this.lblInsulation);
            this.panSectionsMain.Controls.Add(this.lblCoating);
            this.panSectionsMain.Controls.Add(this.lblCorrAllOrCladding);
            this.panSectionsMain.Controls.Add(this.lblWT);
            this.panSectionsMain.Controls.Add(this.lblDiameter);
            this.panSectionsMain.Controls.Add(this.lblLength);
            this.panSectionsMain.Controls.Add(this.lblOutElev);
            this.panSectionsMain.Controls.Add(this.lblInElev);
            this.panSectionsMain.Controls.Add(this.lblPressureOut);
            this.panSectionsMain.Controls.Add(this.lblPressureIn);
            this.panSectionsMain.Controls.Add(this.lblFlowsText);
            this.panSectionsMain.Controls.Add(this.lblGasFlow);
            this.panSectionsMain.Controls.Add(this.lblLiquidFlow);
            this.panSectionsMain.Controls.Add(this.lblWaterFlow);
            this.panSectionsMain.Controls.Add(this.picLengthTooltipMessage);
            this.panSectionsMain.Location = new System.Drawing.Point(4, 32);
            this.panSectionsMain.Name = "panSectionsMain";
            this.panSectionsMain.Size = new System.Drawing.Size(1008, 212);
            this.panSectionsMain.TabIndex = 0;
            // 
            // lblUnitWF
            // 
            this.lblUnitWF.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblUnitWF.Location = new System.Drawing.Point(134, 36);
            this.lblUnitWF.Name = "lblUnitWF";
            this.lblUnitWF.Size = new System.Drawing.Size(50, 16);
            this.lblUnitWF.TabIndex = 53;
            this.lblUnitWF.Text = "Unit";
            this.lblUnitWF.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panSectionControls
            // 
            this.panSectionControls.AutoScroll = true;
            this.panSectionControls.Controls.Add(this.pipelineSectionControl1);
            this.panSectionControls.Location = new System.Drawing.Point(0, 58);
            this.panSectionControls.Name = "panSectionControls";
            this.panSectionControls.Size = new System.Drawing.Size(1008, 152);
            this.panSectionControls.TabIndex = 28;
            // 
            // pipelineSectionControl1
            // 
            this.pipelineSectionControl1.IsActive = false;
            this.pipelineSectionControl1.LastSection = false;
            this.pipelineSectionControl1.Location = new System.Drawing.Point(8, 0);
            this.pipelineSectionControl1.Name = "pipelineSectionControl1";
            this.pipelineSectionControl1.Size = new System.Drawing.Size(968, 24);
            this.pipelineSectionControl1.TabIndex = 3;
            this.pipelineSectionControl1.OutletElevationChanged += new RalnoTo.Questor.Presentation.PipelineOnshoreCustomControl.OutletElevationChangedEvent(this.PSC_OutletElevationChanged);
            this.pipelineSectionControl1.LengthChanged += new RalnoTo.Questor.Presentation.PipelineOnshoreCustomControl.LengthChangedEvent(this.PSC_LengthChanged);
            this.pipelineSectionControl1.DiameterChanged += new RalnoTo.Questor.Presentation.PipelineOnshoreCustomControl.DiameterChangedEvent(this.PSC_DiameterChanged);
            this.pipelineSectionControl1.ResizeSection += new RalnoTo.Questor.Presentation.PipelineOnshoreCustomControl.ResizeSectionEvent(this.PSC_ResizeSection);
            this.pipelineSectionControl1.ValueUnlocked += new RalnoTo.Questor.Presentation.PipelineOnshoreCustomControl.ValueUnlockedEvent(this.PSC_ValueUnlocked);
            // 
            // lblUnitCorrAllowOrCladThick
            // 
            this.lblUnitCorrAllowOrCladThick.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblUnitCorrAllowOrCladThick.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblUnitCorrAllowOrCladThick.Location = new System.Drawing.Point(695, 36);
            this.lblUnitCorrAllowOrCladThick.Name = "lblUnitCorrAllowOrCladThick";
            this.lblUnitCorrAllowOrCladThick.Size = new System.Drawing.Size(56, 16);
            this.lblUnitCorrAllowOrCladThick.TabIndex = 27;
            this.lblUnitCorrAllowOrCladThick.Text = "Unit";
            this.lblUnitCorrAllowOrCladThick.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblUnitCorrAllowOrCladThick.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblUnitCorrAllowOrCladThick_MouseDown);
            this.lblUnitCorrAllowOrCladThick.MouseEnter += new System.EventHandler(this.lblUnitCorrAllowOrCladThick_MouseEnter);
            this.lblUnitCorrAllowOrCladThick.MouseLeave += new System.EventHandler(this.lblUnitCorrAllowOrCladThick_MouseLeave);
            // 
            // lblUnitIN
            // 
            this.lblUnitIN.AutoSize = true;
            this.lblUnitIN.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblUnitIN.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblUnitIN.Location = new System.Drawing.Point(779, 36);
            this.lblUnitIN.Name = "lblUnitIN";
            this.lblUnitIN.Size = new System.Drawing.Size(26, 13);
            this.lblUnitIN.TabIndex = 27;
            this.lblUnitIN.Text = "Unit";
            this.lblUnitIN.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblUnitWT
            // 
            this.lblUnitWT.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblUnitWT.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblUnitWT.Location = new System.Drawing.Point(631, 36);
            this.lblUnitWT.Name = "lblUnitWT";
            this.lblUnitWT.Size = new System.Drawing.Size(56, 16);
            this.lblUnitWT.TabIndex = 26;
            this.lblUnitWT.Text = "Unit";
            this.lblUnitWT.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblUnitWT.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblUnitWT_MouseDown);
            this.lblUnitWT.MouseEnter += new System.EventHandler(this.lblUnitWT_MouseEnter);
            this.lblUnitWT.MouseLeave += new System.EventHandler(this.lblUnitWT_MouseLeave);
            // 
            // lblUnitD
            // 
            this.lblUnitD.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblUnitD.Location = new System.Drawing.Point(560, 36);
            this.lblUnitD.Name = "lblUnitD";
            this.lblUnitD.Size = new System.Drawing.Size(56, 16);
            this.lblUnitD.TabIndex = 25;
            this.lblUnitD.Text = "Unit";
            this.lblUnitD.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblUnitD.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblUnitD_MouseDown);
            this.lblUnitD.MouseEnter += new System.EventHandler(this.lblUnitD_MouseEnter);
            this.lblUnitD.MouseLeave += new System.EventHandler(this.lblUnitD_MouseLeave);
            // 
            // lblUnitL
            // 
            this.lblUnitL.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblUnitL.Location = new System.Drawing.Point(498, 36);
            this.lblUnitL.Name = "lblUnitL";
            this.lblUnitL.Size = new System.Drawing.Size(56, 16);
            this.lblUnitL.TabIndex = 24;
            this.lblUnitL.Text = "Unit";
            this.lblUnitL.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblUnitOE
            // 
            this.lblUnitOE.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblUnitOE.Location = new System.Drawing.Point(436, 36);
            this.lblUnitOE.Name = "lblUnitOE";
            this.lblUnitOE.Size = new System.Drawing.Size(56, 16);
            this.lblUnitOE.TabIndex = 23;
            this.lblUnitOE.Text = "Unit";
            this.lblUnitOE.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblUnitOE.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblUnitOE_MouseDown);
            this.lblUnitOE.MouseEnter += new System.EventHandler(this.lblUnitOE_MouseEnter);
            this.lblUnitOE.MouseLeave += new System.EventHandler(this.lblUnitOE_MouseLeave);
            // 
            // lblUnitIE
            // 
            this.lblUnitIE.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblUnitIE.Location = new System.Drawing.Point(370, 36);
            this.lblUnitIE.Name = "lblUnitIE";
            this.lblUnitIE.Size = new System.Drawing.Size(56, 16);
            this.lblUnitIE.TabIndex = 22;
            this.lblUnitIE.Text = "Unit";
            this.lblUnitIE.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblUnitIE.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblUnitIE_MouseDown);
            this.lblUnitIE.MouseEnter += new System.EventHandler(this.lblUnitIE_MouseEnter);
            this.lblUnitIE.MouseLeave += new System.EventHandler(this.lblUnitIE_MouseLeave);
            // 
            // lblUnitOP
            // 
            this.lblUnitOP.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblUnitOP.Location = new System.Drawing.Point(308, 36);
            this.lblUnitOP.Name = "lblUnitOP";
            this.lblUnitOP.Size = new System.Drawing.Size(56, 16);
            this.lblUnitOP.TabIndex = 21;
            this.lblUnitOP.Text = "Unit";
            this.lblUnitOP.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblUnitIP
            // 
            this.lblUnitIP.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblUnitIP.Location = new System.Drawing.Point(244, 36);
            this.lblUnitIP.Name = "lblUnitIP";
            this.lblUnitIP.Size = new System.Drawing.Size(56, 16);
            this.lblUnitIP.TabIndex = 20;
            this.lblUnitIP.Text = "Unit";
            this.lblUnitIP.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblUnitGF
            // 
            this.lblUnitGF.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblUnitGF.Location = new System.Drawing.Point(181, 36);
            this.lblUnitGF.Name = "lblUnitGF";
            this.lblUnitGF.Size = new System.Drawing.Size(66, 16);
            this.lblUnitGF.TabIndex = 19;
            this.lblUnitGF.Text = "Unit";
            this.lblUnitGF.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblUnitLF
            // 
            this.lblUnitLF.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblUnitLF.Location = new System.Drawing.Point(83, 36);
            this.lblUnitLF.Name = "lblUnitLF";
            this.lblUnitLF.Size = new System.Drawing.Size(50, 16);
            this.lblUnitLF.TabIndex = 18;
            this.lblUnitLF.Text = "Unit";
            this.lblUnitLF.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblPipeSect
            // 
            this.lblPipeSect.Location = new System.Drawing.Point(18, 8);
            this.lblPipeSect.Name = "lblPipeSect";
            this.lblPipeSect.Size = new System.Drawing.Size(48, 32);
            this.lblPipeSect.TabIndex = 16;
            this.lblPipeSect.Text = "Pipeline section";
            this.lblPipeSect.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTerrain
            // 
            this.lblTerrain.Location = new System.Drawing.Point(942, 8);
            this.lblTerrain.Name = "lblTerrain";
            this.lblTerrain.Size = new System.Drawing.Size(56, 32);
            this.lblTerrain.TabIndex = 14;
            this.lblTerrain.Text = "Terrain + crossing";
            this.lblTerrain.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblCorrPro
            // 
            this.lblCorrPro.Location = new System.Drawing.Point(890, 8);
            this.lblCorrPro.Name = "lblCorrPro";
            this.lblCorrPro.Size = new System.Drawing.Size(56, 24);
            this.lblCorrPro.TabIndex = 13;
            this.lblCorrPro.Text = "Corrosion protection";
            this.lblCorrPro.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblInsulation
            // 
            this.lblInsulation.Location = new System.Drawing.Point(777, 8);
            this.lblInsulation.Name = "lblInsulation";
            this.lblInsulation.Size = new System.Drawing.Size(54, 33);
            this.lblInsulation.TabIndex = 12;
            this.lblInsulation.Text = "Insulation U value";
            this.lblInsulation.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblCoating
            // 
            this.lblCoating.Location = new System.Drawing.Point(837, 8);
            this.lblCoating.Name = "lblCoating";
            this.lblCoating.Size = new System.Drawing.Size(56, 24);
            this.lblCoating.TabIndex = 11;
            this.lblCoating.Text = "Coating + wrapping";
            this.lblCoating.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCorrAllOrCladding
            // 
            this.lblCorrAllOrCladding.Location = new System.Drawing.Point(695, 8);
            this.lblCorrAllOrCladding.Name = "lblCorrAllOrCladding";
            this.lblCorrAllOrCladding.Size = new System.Drawing.Size(56, 24);
            this.lblCorrAllOrCladding.TabIndex = 10;
            this.lblCorrAllOrCladding.Text = "Corrosion allowance";
            this.lblCorrAllOrCladding.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblWT
            // 
            this.lblWT.Location = new System.Drawing.Point(631, 8);
            this.lblWT.Name = "lblWT";
            this.lblWT.Size = new System.Drawing.Size(56, 24);
            this.lblWT.TabIndex = 9;
            this.lblWT.Text = "Wall thickness";
            this.lblWT.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblDiameter
            // 
            this.lblDiameter.Location = new System.Drawing.Point(562, 8);
            this.lblDiameter.Name = "lblDiameter";
            this.lblDiameter.Size = new System.Drawing.Size(56, 24);
            this.lblDiameter.TabIndex = 8;
            this.lblDiameter.Text = "Nominal diameter";
            this.lblDiameter.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblLength
            // 
            this.lblLength.AutoSize = true;
            this.lblLength.Location = new System.Drawing.Point(507, 16);
            this.lblLength.Name = "lblLength";
            this.lblLength.Size = new System.Drawing.Size(40, 13);
            this.lblLength.TabIndex = 7;
            this.lblLength.Text = "Length";
            // 
            // lblOutElev
            // 
            this.lblOutElev.Location = new System.Drawing.Point(436, 8);
            this.lblOutElev.Name = "lblOutElev";
            this.lblOutElev.Size = new System.Drawing.Size(56, 24);
            this.lblOutElev.TabIndex = 6;
            this.lblOutElev.Text = "Outlet elevation";
            this.lblOutElev.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblInElev
            // 
            this.lblInElev.Location = new System.Drawing.Point(370, 8);
            this.lblInElev.Name = "lblInElev";
            this.lblInElev.Size = new System.Drawing.Size(56, 24);
            this.lblInElev.TabIndex = 5;
            this.lblInElev.Text = "Inlet elevation";
            this.lblInElev.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblPressureOut
            // 
            this.lblPressureOut.Location = new System.Drawing.Point(312, 8);
            this.lblPressureOut.Name = "lblPressureOut";
            this.lblPressureOut.Size = new System.Drawing.Size(48, 24);
            this.lblPressureOut.TabIndex = 4;
            this.lblPressureOut.Text = "Outlet pressure";
            this.lblPressureOut.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblPressureIn
            // 
            this.lblPressureIn.Location = new System.Drawing.Point(246, 8);
            this.lblPressureIn.Name = "lblPressureIn";
            this.lblPressureIn.Size = new System.Drawing.Size(52, 24);
            this.lblPressureIn.TabIndex = 3;
            this.lblPressureIn.Text = "Inlet pressure";
            this.lblPressureIn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblGasFlow
            // 
            this.lblGasFlow.Location = new System.Drawing.Point(189, 16);
            this.lblGasFlow.Name = "lblGasFlow";
            this.lblGasFlow.Size = new System.Drawing.Size(50, 24);
            this.lblGasFlow.TabIndex = 2;
            this.lblGasFlow.Text = "Gas";
            this.lblGasFlow.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblLiquidFlow
            // 
            this.lblLiquidFlow.Location = new System.Drawing.Point(83, 16);
            this.lblLiquidFlow.Name = "lblLiquidFlow";
            this.lblLiquidFlow.Size = new System.Drawing.Size(50, 24);
            this.lblLiquidFlow.TabIndex = 1;
            this.lblLiquidFlow.Text = "Liquid";
            this.lblLiquidFlow.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // picLengthTooltipMessage
            // 
            this.picLengthTooltipMessage.BackColor = System.Drawing.SystemColors.Control;
            this.picLengthTooltipMessage.Location = new System.Drawing.Point(518, 2);
            this.picLengthTooltipMessage.Name = "picLengthTooltipMessage";
            this.picLengthTooltipMessage.Size = new System.Drawing.Size(16, 16);
            this.picLengthTooltipMessage.TabIndex = 51;
            this.picLengthTooltipMessage.TabStop = false;
            // 
            // lblFlowsText
            // 
            this.lblFlowsText.AutoSize = true;
            this.lblFlowsText.Location = new System.Drawing.Point(106, 5);
            this.lblFlowsText.Name = "lblFlowsText";
            this.lblFlowsText.Size = new System.Drawing.Size(94, 13);
            this.lblFlowsText.TabIndex = 3;
            this.lblFlowsText.Text = "---------  Flows --------";
            this.lblFlowsText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblWaterFlow
            // 
            this.lblWaterFlow.Location = new System.Drawing.Point(136, 17);
            this.lblWaterFlow.Name = "lblWaterFlow";
            this.lblWaterFlow.Size = new System.Drawing.Size(50, 24);
            this.lblWaterFlow.TabIndex = 2;
            this.lblWaterFlow.Text = "Water";
            this.lblWaterFlow.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblPipelineSections
            // 
            this.lblPipelineSections.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPipelineSections.Location = new System.Drawing.Point(8, 8);
            this.lblPipelineSections.Name = "lblPipelineSections";
            this.lblPipelineSections.Size = new System.Drawing.Size(128, 16);
            this.lblPipelineSections.TabIndex = 1;
            this.lblPipelineSections.Text = "Pipeline sections";
            // 
            // lblStations
            // 
            this.lblStations.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStations.Location = new System.Drawing.Point(8, 256);
            this.lblStations.Name = "lblStations";
            this.lblStations.Size = new System.Drawing.Size(180, 23);
            this.lblStations.TabIndex = 4;
            this.lblStations.Text = "Stations";
            // 
            // panStationMain
            // 
            this.panStationMain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.panStationMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panStationMain.Controls.Add(this.panStationControls);
            this.panStationMain.Controls.Add(this.lblTo);
            this.panStationMain.Controls.Add(this.lblFunctions);
            this.panStationMain.Controls.Add(this.lblFrom);
            this.panStationMain.Controls.Add(this.lblStation);
            this.panStationMain.Controls.Add(this.lblFuelGasCompression);
            this.panStationMain.Controls.Add(this.lblFS);
            this.panStationMain.Controls.Add(this.lblCivils);
            this.panStationMain.Controls.Add(this.lblPower);
            this.panStationMain.Controls.Add(this.lblCC);
            this.panStationMain.Controls.Add(this.lblPEGC);
            this.panStationMain.Controls.Add(this.lblUtilities);
            this.panStationMain.Location = new System.Drawing.Point(4, 280);
            this.panStationMain.Name = "panStationMain";
            this.panStationMain.Size = new System.Drawing.Size(1008, 212);
            this.panStationMain.TabIndex = 1;
            // 
            // panStationControls
            // 
            this.panStationControls.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.panStationControls.AutoScroll = true;
            this.panStationControls.Controls.Add(this.stationControl1);
            this.panStationControls.Location = new System.Drawing.Point(0, 58);
            this.panStationControls.Name = "panStationControls";
            this.panStationControls.Size = new System.Drawing.Size(1008, 152);
            this.panStationControls.TabIndex = 52;
            // 
            // stationControl1
            // 
            this.stationControl1.Location = new System.Drawing.Point(8, 0);
            this.stationControl1.Name = "stationControl1";
            this.stationControl1.Size = new System.Drawing.Size(968, 72);
            this.stationControl1.TabIndex = 0;
            this.stationControl1.BoosterReducerCheckBoxChanged += new RalnoTo.Questor.Presentation.PipelineOnshoreCustomControl.BoosterReducerCheckBoxChangedEvent(this.BSC_BoosterReducerCheckBoxChanged);
            // 
            // lblTo
            // 
            this.lblTo.Location = new System.Drawing.Point(83, 8);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(44, 32);
            this.lblTo.TabIndex = 28;
            this.lblTo.Text = "To section";
            this.lblTo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTo.Visible = false;
            // 
            // lblFunctions
            // 
            this.lblFunctions.Location = new System.Drawing.Point(180, 8);
            this.lblFunctions.Name = "lblFunctions";
            this.lblFunctions.Size = new System.Drawing.Size(64, 32);
            this.lblFunctions.TabIndex = 51;
            this.lblFunctions.Text = "Functions";
            this.lblFunctions.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblFunctions.Visible = false;
            // 
            // lblFrom
            // 
            this.lblFrom.Location = new System.Drawing.Point(1, 8);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(48, 32);
            this.lblFrom.TabIndex = 40;
            this.lblFrom.Text = "From section";
            this.lblFrom.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblFrom.Visible = false;
            // 
            // lblStation
            // 
            this.lblStation.Location = new System.Drawing.Point(33, 16);
            this.lblStation.Name = "lblStation";
            this.lblStation.Size = new System.Drawing.Size(64, 24);
            this.lblStation.TabIndex = 27;
            this.lblStation.Text = "Station";
            this.lblStation.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblStation.Visible = false;
            // 
            // lblFuelGasCompression
            // 
            this.lblFuelGasCompression.Location = new System.Drawing.Point(416, 16);
            this.lblFuelGasCompression.Name = "lblFuelGasCompression";
            this.lblFuelGasCompression.Size = new System.Drawing.Size(72, 24);
            this.lblFuelGasCompression.TabIndex = 55;
            this.lblFuelGasCompression.Text = "Fuel supply";
            this.lblFuelGasCompression.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblFuelGasCompression.Visible = false;
            // 
            // lblFS
            // 
            this.lblFS.Location = new System.Drawing.Point(801, 16);
            this.lblFS.Name = "lblFS";
            this.lblFS.Size = new System.Drawing.Size(64, 24);
            this.lblFS.TabIndex = 55;
            this.lblFS.Text = "Fuel supply";
            this.lblFS.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblFS.Visible = false;
            // 
            // lblCivils
            // 
            this.lblCivils.Location = new System.Drawing.Point(932, 16);
            this.lblCivils.Name = "lblCivils";
            this.lblCivils.Size = new System.Drawing.Size(56, 24);
            this.lblCivils.TabIndex = 55;
            this.lblCivils.Text = "Civils";
            this.lblCivils.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblCivils.Visible = false;
            // 
            // lblPower
            // 
            this.lblPower.Location = new System.Drawing.Point(724, 16);
            this.lblPower.Name = "lblPower";
            this.lblPower.Size = new System.Drawing.Size(40, 24);
            this.lblPower.TabIndex = 57;
            this.lblPower.Text = "Power";
            this.lblPower.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblPower.Visible = false;
            // 
            // lblCC
            // 
            this.lblCC.Location = new System.Drawing.Point(557, 16);
            this.lblCC.Name = "lblCC";
            this.lblCC.Size = new System.Drawing.Size(50, 24);
            this.lblCC.TabIndex = 58;
            this.lblCC.Text = "Control + comms";
            this.lblCC.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblCC.Visible = false;
            // 
            // lblPEGC
            // 
            this.lblPEGC.Location = new System.Drawing.Point(331, 16);
            this.lblPEGC.Name = "lblPEGC";
            this.lblPEGC.Size = new System.Drawing.Size(68, 24);
            this.lblPEGC.TabIndex = 60;
            this.lblPEGC.Text = "Product export";
            this.lblPEGC.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblPEGC.Visible = false;
            // 
            // lblUtilities
            // 
            this.lblUtilities.Location = new System.Drawing.Point(647, 16);
            this.lblUtilities.Name = "lblUtilities";
            this.lblUtilities.Size = new System.Drawing.Size(44, 24);
            this.lblUtilities.TabIndex = 56;
            this.lblUtilities.Text = "Utilities";
            this.lblUtilities.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblUtilities.Visible = false;
            // 
            // btnSchematic
            // 
            this.btnSchematic.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnSchematic.Location = new System.Drawing.Point(774, 8);
            this.btnSchematic.Name = "btnSchematic";
            this.btnSchematic.Size = new System.Drawing.Size(75, 23);
            this.btnSchematic.TabIndex = 5;
            this.btnSchematic.Text = "Schematic";
            this.btnSchematic.Click += new System.EventHandler(this.btnSchematic_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnRemove.Location = new System.Drawing.Point(160, 6);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(112, 23);
            this.btnRemove.TabIndex = 3;
            this.btnRemove.Text = "Remove last section";
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnAdd.Location = new System.Drawing.Point(43, 6);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(112, 23);
            this.btnAdd.TabIndex = 2;
            this.btnAdd.Text = "Add new section";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnRecalc
            // 
            this.btnRecalc.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnRecalc.Location = new System.Drawing.Point(694, 8);
            this.btnRecalc.Name = "btnRecalc";
            this.btnRecalc.Size = new System.Drawing.Size(75, 23);
            this.btnRecalc.TabIndex = 4;
            this.btnRecalc.Text = "Recalc";
            this.btnRecalc.Click += new System.EventHandler(this.btnRecalc_Click);
            // 
            // frmPipelineOnshoreSections
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(1018, 536);
            this.ControlBox = false;
            this.Controls.Add(this.panStationMain);
            this.Controls.Add(this.lblStations);
            this.Controls.Add(this.lblPipelineSections);
            this.Controls.Add(this.panSectionsMain);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(1034, 2000);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(1034, 575);
            this.Name = "frmPipelineOnshoreSections";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Pipeline sections";
            this.Load += new System.EventHandler(this.frmPipelineOnshoreSections_Load);
            this.Controls.SetChildIndex(this.pnlButtons, 0);
            this.Controls.SetChildIndex(this.panSectionsMain, 0);
            this.Controls.SetChildIndex(this.lblPipelineSections, 0);
            this.Controls.SetChildIndex(this.lblStations, 0);
            this.Controls.SetChildIndex(this.panStationMain, 0);
            this.pnlButtons.ResumeLayout(false);
            this.panSectionsMain.ResumeLayout(false);
            this.panSectionsMain.PerformLayout();
            this.panSectionControls.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picLengthTooltipMessage)).EndInit();
            this.panStationMain.ResumeLayout(false);
            this.panStationControls.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion InitializeComponent

        /// <summary>
        /// Handles the Load event of the form.
        /// </summary>
        /// <param name="sender">
        /// The source of the event.
        /// </param>
        /// <param name="e">
        /// The <see cref="EventArgs"></see> instance containing the event data.
        /// </param>
        private void frmPipelineOnshoreSections_Load(object sender, EventArgs e)
        {
            // The first build passes init true, so combo box diameter unit updates stay active
            // while each row is filled.
            DimensionSheet(true);
        }

        private void btnSchematic_Click(object sender, EventArgs e)
        {
            // Shown modally for the same pipeline; using disposes the schematic form once it
            // closes.
            using (frmPipelineOnshoreSchematic POSchematic = new frmPipelineOnshoreSchematic(_PO))
            {
                POSchematic.ShowDialog();
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Adding stops at the pipeline's maximum number of sections.
            if (_sectionsCount < PipelineOnshore.MaximumNumberOfPipelineSections)
            {
                Redraw.Suspend();
                // Adds one section to the model; DimensionSheet then creates the row controls that
                // are missing, and the sections are resized afterwards.
                _PO.AddPipelineSection(1);
                DimensionSheet(false);
                // Called directly, not through the flicker-free wrapper, so diameter combo updates
                // stay active while the sections are resized.
                RecalculateAllSections();
                // After the rebuild the new last section and station rows are scrolled into view;
                // this needs at least one row of each.
                this.panSectionControls.ScrollControlIntoView(_PSC.Last());
                this.panStationControls.ScrollControlIntoView(_BSC.Last());
                Redraw.Resume();
            }
            else
            {
                // Shows the limit taken from PipelineOnshore so the message matches the check
                // above.
                MessageBox.Show(this,
                                "Maximum number of sections is " + PipelineOnshore.MaximumNumberOfPipelineSections.ToString() + ".",
                                "QUE$TOR",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation);
            }
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            // Nothing is redrawn if the pipeline refuses to remove its last section.
            if (_PO.RemoveLastPipelineSection() == false)
            {
                return;
            }
            Redraw.Suspend();

            // With one section left there are no stations between sections, so the station header
            // labels are hidden.
            if (_PO.GetSections().Count() == 1)
            {
                foreach (Control cnt in this.panStationMain.Controls)
                {
                    if (cnt is Label)
                    {
                        (cnt as Label).Visible = false;
                    }
                }
                // Cleared so that no station from before the removal is treated as the first
                // station.
                _firstStation = null;
            }

            //Due to the update code, it compares the control with the control index one level higher
            //At the end, the control count is always one level higher. 
            //Therefore we need to remove the final controls one level higher.
            int controlCount = _PO.CountSections;
            // After removal the pipeline has one section fewer, so the section control to drop is
            // named with the old count, controlCount + 1. Stations sit between sections, so the
            // station control dropped is the one numbered controlCount.
            PipelineSectionControl psc = GetPipelineSectionControlByName(PIPELINE_SECTION_CONTROL + (controlCount + 1).ToString());
            // Example: with 3 sections before removal, CountSections is now 2, so
            // pipelineSectionControl3 and stationControl2 are removed.
            this.panSectionControls.Controls.Remove(psc);
            PipelineStationControl bsc = GetStationControlByName(STATION_CONTROL + controlCount.ToString());
            this.panStationControls.Controls.Remove(bsc);

            // Rebuilds from the remaining sections, which resets the first, last and only flags on
            // the rows that are left.
            DimensionSheet(false);
            Redraw.Resume();
        }

        /// <summary>
        /// Handles a length typed into a row. The section number is the row name with its prefix
        /// removed; for example, pipelineSectionControl2 gives 2.
        /// </summary>
        private void PSC_LengthChanged(string LengthControlName, double Length, QUnit LengthUnit)
        {
            // Only an edit to a section before the last redistributes lengths; the number is read
            // back from the control name, so names must stay "pipelineSectionControl" plus a
            // 1-based index.
            if (int.Parse(LengthControlName.Replace(PIPELINE_SECTION_CONTROL, "")) < _sectionsCount)
            {
                QUnit PolengthUnit = ((IQTechnicalEngine)_PO).Properties["Length"].QUnit;
                double poLength = ((IQTechnicalEngine)_PO).Properties["Length"].ToDouble(PolengthUnit);

                double lockedLength = 0;
                double lockedSectionCount = 0;
                // The count comes from the model, not the count saved at the last rebuild.
                double sectionCount = _PO.CountSections;

                foreach (Control cnt in panSectionControls.Controls)
                {
                    if (cnt is PipelineSectionControl)
                    {
                        PipelineSectionControl sectionControl = cnt as PipelineSectionControl;
                        // Only active rows with a locked length count, and each length is
                        // converted to the pipeline's unit.
                        if (sectionControl.IsActive && sectionControl.LengthLocked)
                        {
                            //We found one !
                            lockedSectionCount++;
                            //Add the length
                            lockedLength += sectionControl.GetLength(PolengthUnit);
                        }
                    }
                }

                // Locked sections keep their length; the rest of the pipeline length is shared
                // evenly among the other sections. Example: pipeline 100 km, 4 sections, one
                // locked at 40 km gives (100 - 40) / (4 - 1) = 20 km each. If every section is
                // locked the divisor is zero.
                double sharedSectionLength = ((poLength - lockedLength) / (sectionCount - lockedSectionCount));

                foreach (Control cnt in panSectionControls.Controls)
                {
                    if (cnt is PipelineSectionControl)
                    {
                        PipelineSectionControl sectionControl = (cnt as PipelineSectionControl);
                        // The edited section keeps the value just typed; every other active
                        // section that is not locked receives the shared length.
                        if (sectionControl.IsActive && !sectionControl.LengthLocked && sectionControl.Name != LengthControlName)
                        {
                            sectionControl.SetLength(sharedSectionLength, PolengthUnit);
                            sectionControl.Refresh();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Handles a diameter change in a row; nothing happens here when the pipeline has no fixed
        /// diameter.
        /// </summary>
        private void PSC_DiameterChanged(string DiameterControlName, double Diameter, QUnit DiameterUnit)
        {
            bool fixed_Diameter = _PO.FixedDiameter;
            // Read once before the loop, so every row receives the same value.
            QValue qval_Max_Diameter = _PO.GetMaximumDiameter();

            // With a fixed diameter, a change to one section sets every active section to the
            // pipeline's maximum diameter.
            if (fixed_Diameter == true)
            {
                foreach (Control cnt in panSectionControls.Controls)
                {
                    if (cnt is PipelineSectionControl)
                    {
                        PipelineSectionControl PSC = ((cnt as PipelineSectionControl) as PipelineSectionControl);
                        if (PSC.IsActive)
                        {
                            // The maximum is passed in its own unit, so no conversion is needed.
                            PSC.SetDiameter(qval_Max_Diameter.ToDouble(qval_Max_Diameter.QUnit), qval_Max_Diameter.QUnit);
                            PSC.Refresh();
                        }
                    }
                }
            }
        }

        private void PSC_OutletElevationChanged(string outletElevationControlName, double outletElevation, QUnit outletElevationUnit)
        {
            // Same name parsing as the length handler; a row name without the numeric suffix would
            // fail to parse.
            int sectionNumber = int.Parse(outletElevationControlName.Replace(PIPELINE_SECTION_CONTROL, ""));
            // The outlet elevation of a section becomes the next section's inlet elevation; the
            // last section has no next one.
            if (sectionNumber < _sectionList.Count())
            {
                int nextSectionNumber = sectionNumber + 1;
                string nextSectionControlName = PIPELINE_SECTION_CONTROL + nextSectionNumber.ToString();

                foreach (Control cnt in panSectionControls.Controls)
                {
                    if (cnt is PipelineSectionControl && cnt.Name == nextSectionControlName)
                    {
                        (cnt as PipelineSectionControl as PipelineSectionControl).SetInletElevation(outletElevation, outletElevationUnit);
                        (cnt as PipelineSectionControl as PipelineSectionControl).Refresh();
                        // Names are unique within the panel, so the search stops at the first
                        // match.
                        break;
                    }
                }
            }

            // Recalculation runs after every outlet change, including one in the last section.
            RecalcuateAllSectionsWithoutFlicker();
        }

        private void BSC_BoosterReducerCheckBoxChanged(string boosterStationID)
        {
            // Sections are recalculated before the matching section row is refreshed, so the row
            // shows the new results.
            this.RecalcuateAllSectionsWithoutFlicker();
            // The station ID names the section control to refresh, so it must match a section
            // number.
            PipelineSectionControl psc = this.GetPipelineSectionControlByName(PIPELINE_SECTION_CONTROL + boosterStationID);
            psc.RefreshView();
        }

        private void PSC_ResizeSection(int SectionID)
        {
            // The station before a section is numbered one less than the section.
            PipelineStationControl bsc = GetStationControlByName(STATION_CONTROL + ((SectionID - 1).ToString()));
            // Example: section 3 looks up stationControl2; section 1 looks up stationControl0,
            // which does not exist, so nothing happens.
            if (bsc != null)
            {
                bsc.RecalculateBoosters();
            }
        }

        private void PSC_ValueUnlocked()
        {
            // Unlocking a value can change sizing, so every section is recalculated.
            this.RecalcuateAllSectionsWithoutFlicker();
        }

        private void btnRecalc_Click(object sender, EventArgs e)
        {
            this.RecalcuateAllSectionsWithoutFlicker();
        }

        /// <summary>
        /// Wraps RecalculateAllSections so that all section rows change in one visible update.
        /// </summary>
        private void RecalcuateAllSectionsWithoutFlicker()
        {
            Redraw.Suspend();

            // Diameter unit updates from the combo boxes are paused while sizing runs, then
            // resumed once all sections are recalculated.
            foreach (PipelineSectionControl PSC in _PSC)
            {
                PSC.DeactivateDiameterComboBoxUnitUpdate();
            }

            // Runs while every row in _PSC has its combo box diameter unit updates paused.
            this.RecalculateAllSections();

            foreach (PipelineSectionControl PSC in _PSC)
            {
                PSC.ActivateDiameterComboBoxUnitUpdate();
            }

            Redraw.Resume();
        }

        /// <summary>
        /// Resizes the pipeline, then each active section row, and gathers any section messages
        /// into one message box.
        /// </summary>
        private void RecalculateAllSections()
        {
            // The count comes from the model, so the rows named 1 to count must match the current
            // sections.
            int count = _PO.CountSections;
            // One message slot per section, index i - 1 for control i; each slot is filled only
            // for active sections.
            string[] strError = new string[count];

            // The pipeline is resized before each section control resizes itself from it.
            _PO.Resize();

            // Uses 1-based indexes so they match the row names.
            for (int i = 1; i < count + 1; i++)
            {
                PipelineSectionControl psc = GetPipelineSectionControlByName(PIPELINE_SECTION_CONTROL + i.ToString());
                // Every control named 1 to count must exist in the panel, or this line fails on a
                // null control.
                if (psc.IsActive)
                {
                    // Each row writes its own message slot, so messages stay in section order.
                    psc.ResizePipelineSection(ref strError[i - 1]);
                }
            }

            string message = "";

            for (int i = 1; i < count + 1; i++)
            {
                // Inactive sections leave their slot null, and null is not equal to "", so that
                // check lets them through; appending null adds nothing to the message.
                if (strError[i - 1] != "")
                {
                    message += strError[i - 1];
                }
            }

            // The box appears only if at least one section returned text.
            if (message != "")
            {
                MessageBox.Show(this, message, "QUE$TOR", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        #region Control Event Handlers

        /// <summary>
        /// Highlights the label with the hot-track colour and underline while the mouse is over it;
        /// the leave handler sets it back.
        /// </summary>
        private void lblUnitIE_MouseEnter(object sender, EventArgs e)
        {
            this.lblUnitIE.ForeColor = SystemColors.HotTrack;
            // A new Font is created from the current one with only its style changed.
            this.lblUnitIE.Font = new Font(this.lblUnitIE.Font, FontStyle.Underline);
        }

        private void lblUnitIE_MouseLeave(object sender, EventArgs e)
        {
            this.lblUnitIE.ForeColor = SystemColors.WindowText;
            this.lblUnitIE.Font = new Font(this.lblUnitIE.Font, FontStyle.Regular);
        }

        private void lblUnitOE_MouseEnter(object sender, EventArgs e)
        {
            this.lblUnitOE.ForeColor = SystemColors.HotTrack;
            this.lblUnitOE.Font = new Font(this.lblUnitOE.Font, FontStyle.Underline);
        }

        private void lblUnitOE_MouseLeave(object sender, EventArgs e)
        {
            this.lblUnitOE.ForeColor = SystemColors.WindowText;
            this.lblUnitOE.Font = new Font(this.lblUnitOE.Font, FontStyle.Regular);
        }

        /// <summary>
        /// Highlights only under the same condition that lets a click open the menu, so the
        /// highlight marks a working label.
        /// </summary>
        private void lblUnitD_MouseEnter(object sender, EventArgs e)
        {
            bool fixed_Diameter = _PO.FixedDiameter;

            if (_sectionsCount > 1 && fixed_Diameter != true)
            {
                this.lblUnitD.ForeColor = SystemColors.HotTrack;
                this.lblUnitD.Font = new Font(this.lblUnitD.Font, FontStyle.Underline);
            }
        }

        private void lblUnitD_MouseLeave(object sender, EventArgs e)
        {
            // Resets without checking the condition, which is harmless when no highlight was
            // applied.
            this.lblUnitD.ForeColor = SystemColors.WindowText;
            this.lblUnitD.Font = new Font(this.lblUnitD.Font, FontStyle.Regular);
        }

        private void lblUnitWT_MouseEnter(object sender, EventArgs e)
        {
            // Same condition as the wall thickness click handler.
            if (_sectionsCount > 1 && !_PO.PipelineMaterial.IsClad())
            {
                this.lblUnitWT.ForeColor = SystemColors.HotTrack;
                this.lblUnitWT.Font = new Font(this.lblUnitWT.Font, FontStyle.Underline);
            }
        }

        private void lblUnitWT_MouseLeave(object sender, EventArgs e)
        {
            this.lblUnitWT.ForeColor = SystemColors.WindowText;
            this.lblUnitWT.Font = new Font(this.lblUnitWT.Font, FontStyle.Regular);
        }

        private void lblUnitCorrAllowOrCladThick_MouseEnter(object sender, EventArgs e)
        {
            // Same condition as the corrosion or cladding click handler.
            if (_sectionsCount > 1 && !_PO.PipelineMaterial.IsClad())
            {
                this.lblUnitCorrAllowOrCladThick.ForeColor = SystemColors.HotTrack;
                this.lblUnitCorrAllowOrCladThick.Font = new Font(this.lblUnitCorrAllowOrCladThick.Font, FontStyle.Underline);
            }
        }

        private void lblUnitCorrAllowOrCladThick_MouseLeave(object sender, EventArgs e)
        {
            this.lblUnitCorrAllowOrCladThick.ForeColor = SystemColors.WindowText;
            this.lblUnitCorrAllowOrCladThick.Font = new Font(this.lblUnitCorrAllowOrCladThick.Font, FontStyle.Regular);
        }
        #endregion Control Event Handlers
        #endregion Controls
    }
}
