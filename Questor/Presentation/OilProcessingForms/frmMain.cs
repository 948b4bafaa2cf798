/*
 * Runs the oil processing configuration dialog, which draws the process equipment as a schematic
 * and lets the user change it through a toolbar, context menus, double-clicks and a concept combo
 * box. The constructor reads node and link layout data from two embedded XML resources into an
 * equipment node list. BuildSchematic then clears the schematic and redraws every equipment chain
 * from the model held in _Data. Each node's Tag holds its equipment and each link's Tag holds a
 * StreamData (previous equipment, stream, next equipment). The handlers read these tags to insert,
 * move, remove or edit equipment through the OilProcessing object. After a model change they
 * recalculate where needed, rebuild the schematic and refresh the status bar messages, and each
 * rebuild ends by resetting the toolbar's enabled and pushed states.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using System.Data;
using System.Text;

using RalnoTo.Questor.Domain;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Technical;
using RalnoTo.Questor.Core.Reporting;
using RalnoTo.Questor.Core.Application;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Presentation.QValueControls;
using OilProcessingSubComponentTypes = RalnoTo.Questor.Domain.Component.OilProcessing.OilProcessingSubComponentTypes;

namespace RalnoTo.Questor.Presentation.OilProcessingForms // the subsea frmMain holds the parent namespace's name in this one assembly
{
/// <summary>
/// Derives from the project notes dialog: InitializeComponent moves the inherited pnlButtons, cmdOK
/// and cmdCancel, and OnOK is overridden to commit the edited model.
/// </summary>
internal class frmMain : RalnoTo.Questor.CoreUI.frmProjectNotesDialog
{
#region Constants

    /// <summary>
    /// ReadSchematicImageInfo prefixes this resource file name with _cDEFAULT_NAMESPACE and a dot
    /// to form the manifest resource name, then takes the NodeGraphics element from it.
    /// </summary>
    private const string _cSCHEMATIC_NODE_DATA_FILE = "SchematicNodeData.xml";
    private const string _cELEMENT_NODE_GRAPHICS    = "NodeGraphics";

    /// <summary>
    /// Used as the resource name prefix in place of this class's own namespace, so the files are
    /// looked up in the executing assembly as RalnoTo.Questor.Presentation.SchematicNodeData.xml
    /// and RalnoTo.Questor.Presentation.SchematicLinkData.xml.
    /// </summary>
    private const string _cDEFAULT_NAMESPACE        = "RalnoTo.Questor.Presentation";

    /// <summary>
    /// Element selected from the link data document and passed, with the node graphics element, to
    /// the EquipmentNodeList constructor.
    /// </summary>
    private const string _cELEMENT_UPSTREAM_NODES   = "UpstreamNodes";

    // The following IDs are taken from 'SchematicNodeData.xml':
    private const string _cEQUIPID_SEP_3PH              = "Sep_3ph"; 
    /// <summary>
    /// These IDs serve two purposes. GetEquipmentTypeString returns them as keys into
    /// _EquipmentNodeInfoList. AddNodeToSchematic compares them with the layout ID to decide which
    /// side-stream links a node gets.
    /// </summary>
    private const string _cEQUIPID_SEP_2PH              = "Sep_2ph_Horiz";
    private const string _cEQUIPID_SEP_V                = "Sep_2ph_Vert";
    private const string _cEQUIPID_HX_ST_HEATER         = "HX_S&T_Heater";
    private const string _cEQUIPID_HX_ST_COOLER         = "HX_S&T_Cooler";
    private const string _cEQUIPID_HX_ST_WATERHEATER    = "HX_S&T_WaterHeater";
    private const string _cEQUIPID_HX_AIR_COOLER        = "HX_Air_Cooler";
    /// <summary>
    /// Also the Tag of the reboiled stabiliser toolbar button, so tbrMain_ButtonClick matches it
    /// with this constant rather than a literal.
    /// </summary>
    private const string _cEQUIPID_REBOILED_STABILISER  = "ReboiledStabiliser";
    private const string _cEQUIPID_DEHY_HEATER_TREATER          = "Dehy_HeaterTreater";
    private const string _cEQUIPID_DEHY_ELECTROSTATIC_COALESCER = "Dehy_ElectrostaticCoalescer";
    private const string _cEQUIPID_DEHY_MOLECULAR_SIEVE         = "Dehy_MolecularSieve";
    private const string _cEQUIPID_DEHY_TANK_SETTLING           = "Dehy_Tank_Settling";
    private const string _cEQUIPID_DEHY_TANK_WASH               = "Dehy_Tank_Wash";
    private const string _cEQUIPID_DEHY_TANK_CONCENTRIC_WASH    = "Dehy_Tank_ConcentricWash";
    /// <summary>
    /// AddNodeToSchematic gives mixer nodes no side-stream links; BuildSchematic links a mixer's
    /// second hydrocarbon inlet after the primary chain is drawn.
    /// </summary>
    private const string _cEQUIPID_MIXER                        = "Mixer";

    private const string _cSCHEMATIC_LINK_DATA_FILE = "SchematicLinkData.xml";

    // The following IDs are taken from 'SchematicLinkData.xml':
    private const string _cCONNID_HC_IN_START       = "HCinStart";
    /// <summary>
    /// Connection point names passed to GetConnectionPoint; each Start/End pair bounds one link,
    /// for example HCinStart to HCinEnd is the inlet stub drawn before the first node of a chain.
    /// </summary>
    private const string _cCONNID_HC_IN_END         = "HCinEnd";
    /// <summary>
    /// The second inlet pair belongs to mixer nodes; BuildSchematic uses it for a mixer's streamlet
    /// stub or as the target of the link from a streamlet chain.
    /// </summary>
    private const string _cCONNID_HC_IN_START2      = "HCinStart2";
    private const string _cCONNID_HC_IN_END2        = "HCinEnd2";
    private const string _cCONNID_HC_OUT_START      = "HCoutStart";
    private const string _cCONNID_HC_OUT_END        = "HCoutEnd";
    /// <summary>
    /// Used on the last node of a mixer streamlet chain, both to place that chain and to draw its
    /// connector towards the mixer.
    /// </summary>
    private const string _cCONNID_STREAMLET_HC_OUT_START    = "StreamletHCoutStart";
    private const string _cCONNID_STREAMLET_HC_OUT_END      = "StreamletHCoutEnd";
    private const string _cCONNID_G_OUT_START       = "GoutStart";
    private const string _cCONNID_G_OUT_END         = "GoutEnd";
    private const string _cCONNID_W_IN_START        = "WinStart";
    private const string _cCONNID_W_IN_END          = "WinEnd";
    private const string _cCONNID_W_OUT_START       = "WoutStart";
    private const string _cCONNID_W_OUT_END         = "WoutEnd";

    /// <summary>
    /// One font shared by every stream-number label made in AddLinkToSchematic for this form
    /// instance.
    /// </summary>
    private readonly Font _cFONT_STREAM_LABEL = new Font("Arial", 7.0F);
    /// <summary>
    /// Applied as the MinimumSize of each stream-number label box.
    /// </summary>
    private readonly Size _cMINSIZE_STREAM_LABEL = new Size(4, 4);
    
#endregion

#region Private types

    /// <summary>
    /// Chooses which outlet GetStream returns. Each equipment class accepts only some values and
    /// GetStream throws ApplicationException for the rest, for example WaterOut on a heat
    /// exchanger.
    /// </summary>
    private enum StreamType
    {
        HydrocarbonIn = 0,
        HydrocarbonOut = 1,
        WaterIn = 2,
        WaterOut = 3,
        GasOut = 4,
    }

#endregion

#region Private members

    /// <summary>
    /// Passed to the public constructor. Its OilProcessing object is the model every handler edits
    /// and BuildSchematic draws, and its ConceptSelector supplies the allowed concepts and the
    /// current concept.
    /// </summary>
    private OilProcessingUI                 _Data                  = null;
    /// <summary>
    /// Layout data keyed by equipment type string, giving each node's graphics, the offset from one
    /// node to the next and the link type between them; it must be filled before the first
    /// BuildSchematic call.
    /// </summary>
    private EquipmentNodeList               _EquipmentNodeInfoList = null;
    private ToolBar tbrMain;
    private ToolBarButton tbnPrint;
    private ToolBarButton tbnPrintPreview;
    private ToolBarButton tbnSep1;
    private ToolBarButton tbnInsertSeparator;
    private ToolBarButton tbnInsertHeatExchanger;
    private ToolBarButton tbnSep2;
    private ToolBarButton tbnDesalter;
    private ToolBarButton tbnReboiledStabiliser;
    private ToolBarButton tbnTestSeparator;
    private ToolBarButton tbnSep3;
    private ToolBarButton tbnDeleteEquipment;
    private ToolBarButton tbnSep4;
    private ToolBarButton tbnDehydrator;
    private ImageList imlMainToolbar;
    private ToolBarButton tbnCopyToClipboard;
    /// <summary>
    /// Maps each allowed concept's integer value to its Concept object. It uses the same keys as
    /// the combo box items, so qvalcboConcept_ValueChanged can turn SelectedItemKey back into a
    /// Concept.
    /// </summary>
    private ListDictionary                  _allowedConcepts;
    private ToolBarButton tbnInsertMixer;
    private QValueComboBox qvalcboConcept;

    /// <summary>
    /// BuildSchematic clears and refills this control on every model change, so nodes and links
    /// held elsewhere stop being current after each rebuild.
    /// </summary>
    private Schematic schMain;
    private IContainer components;
    private ImageList imlMessages;
    private QMessageStatusBar qsbrMain;
#endregion

#region Constructors, Finalisers, and Dispose methods

    /// <summary>
    /// Builds the designer controls; the public constructor chains to it so every control exists
    /// before data is bound.
    /// </summary>
    private frmMain()
  : base()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Binds the concept combo box, loads the layout data, draws the schematic and shows the
    /// model's messages, in that order; BuildSchematic depends on the layout data already being
    /// read.
    /// </summary>
    public frmMain(OilProcessingUI OilProcessingData)
  : this()
    {
        _Data = OilProcessingData;

        // UISelectedConfiguration is the value shown in the combo box, LastConcept supplies its
        // starting value, and SelectedConfiguration supplies its lock when it is not already
        // locked.
        QValue concept = _Data.OilProcessing
            .Properties["UISelectedConfiguration"];
        QValue lastConcept = _Data.OilProcessing
            .Properties["LastConcept"];
        QValue selectedConfig = _Data.OilProcessing
            .Properties["SelectedConfiguration"];

        // Copies LastConcept's integer into the bound value before the combo box is attached, so
        // the first display shows the last concept.
        concept.ForceParse(lastConcept.ToInt());
        if (!concept.IsLocked)
        {
            concept.IsLocked = selectedConfig.IsLocked;
        }
        this.qvalcboConcept.QValue = concept;
        this.qvalcboConcept.UseEnumeration = true;

        // Two dictionaries get the same entries: items feeds the combo box, and _allowedConcepts
        // stays with the form for lookups when the selection changes. ListDictionary.Add throws
        // ArgumentException if two allowed concepts share a ThisConcept value.
        ListDictionary items = new ListDictionary();

        this._allowedConcepts = new ListDictionary();
        this._allowedConcepts.Clear();
        foreach (OilProcessingConceptSelector.Concept allowedConcept in
            this._Data.ConceptSelector.AllowedConcepts)
        {
            items.Add((int)allowedConcept.ThisConcept, allowedConcept);
            this._allowedConcepts.Add((int) allowedConcept.ThisConcept,
                                      allowedConcept);
        }

        // RefreshControl runs after both QValue and Items are set, so the control redraws against
        // the complete list.
        this.qvalcboConcept.Items = items;
        this.qvalcboConcept.RefreshControl();

        // Must precede BuildSchematic, which looks up every equipment type in
        // _EquipmentNodeInfoList.
        this.ReadSchematicImageInfo(_cSCHEMATIC_NODE_DATA_FILE,
                                    _cSCHEMATIC_LINK_DATA_FILE);
        // BuildSchematic reads the visible area's location before clearing, so this makes the
        // first build compare the drawing against the origin.
        schMain.SetVisibleAreaTopLeft(new Point(0, 0));
        this.BuildSchematic();

        // The status bar shows the model's messages from the start, before any edit.
        qsbrMain.RefreshMessages(_Data.OilProcessing);
    }

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

#endregion

#region Windows Form Designer generated code
    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources =
            new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
        RalnoTo.Questor.Presentation.NodeList nodelistTemp =
            new RalnoTo.Questor.Presentation.NodeList();
        this.tbrMain = new System.Windows.Forms.ToolBar();
        this.tbnPrint = new System.Windows.Forms.ToolBarButton();
        this.tbnPrintPreview = new System.Windows.Forms.ToolBarButton();
        this.tbnCopyToClipboard = new System.Windows.Forms.ToolBarButton();
        this.tbnSep1 = new System.Windows.Forms.ToolBarButton();
        this.tbnInsertSeparator = new System.Windows.Forms.ToolBarButton();
        this.tbnInsertHeatExchanger = new System.Windows.Forms.ToolBarButton();
        this.tbnInsertMixer = new System.Windows.Forms.ToolBarButton();
        this.tbnSep2 = new System.Windows.Forms.ToolBarButton();
        this.tbnDehydrator = new System.Windows.Forms.ToolBarButton();
        this.tbnDesalter = new System.Windows.Forms.ToolBarButton();
        this.tbnReboiledStabiliser = new System.Windows.Forms.ToolBarButton();
        this.tbnTestSeparator = new System.Windows.Forms.ToolBarButton();
        this.tbnSep3 = new System.Windows.Forms.ToolBarButton();
        this.tbnDeleteEquipment = new System.Windows.Forms.ToolBarButton();
        this.tbnSep4 = new System.Windows.Forms.ToolBarButton();
        this.imlMainToolbar = new System.Windows.Forms.ImageList(this.components);
        this.imlMessages = new System.Windows.Forms.ImageList(this.components);
        qsbrMain = new RalnoTo.Questor.CoreUI.QMessageStatusBar();
        this.qvalcboConcept = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
        this.schMain = new RalnoTo.Questor.Presentation.Schematic();
        this.pnlButtons.SuspendLayout();
        this.SuspendLayout();
        // 
        // pnlButtons
        // 
        this.pnlButtons.Anchor = (System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right);
        this.pnlButtons.Controls.AddRange(new System.Windows.Forms.Control[] {
                            qsbrMain});
        this.pnlButtons.Dock = System.Windows.Forms.DockStyle.None;
        this.pnlButtons.Location = new System.Drawing.Point(0, 608);
        this.pnlButtons.Size = new System.Drawing.Size(880, 25);
        this.pnlButtons.TabIndex = 3;
        this.pnlButtons.Controls.SetChildIndex(qsbrMain, 0);
        this.pnlButtons.Controls.SetChildIndex(this.cmdCancel, 0);
        this.pnlButtons.Controls.SetChildIndex(this.cmdOK, 0);
        // 
        // cmdOK
        // 
        this.cmdOK.Location = new System.Drawing.Point(718, 1);
        // 
        // cmdCancel
        // 
        this.cmdCancel.Location = new System.Drawing.Point(797, 1);
        // 
        // tbrMain
        // 
        this.tbrMain.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
        this.tbrMain.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
                      this.tbnPrint,
                      this.tbnPrintPreview,
                      this.tbnCopyToClipboard,
                      this.tbnSep1,
                      this.tbnInsertSeparator,
                      this.tbnInsertHeatExchanger,
                      this.tbnInsertMixer,
                      this.tbnSep2,
                      this.tbnDehydrator,
                      this.tbnDesalter,
                      this.tbnReboiledStabiliser,
                      this.tbnTestSeparator,
                      this.tbnSep3,
                      this.tbnDeleteEquipment,
                      this.tbnSep4});
        this.tbrMain.ButtonSize = new System.Drawing.Size(16, 16);
        this.tbrMain.DropDownArrows = true;
        this.tbrMain.ImageList = this.imlMainToolbar;
        this.tbrMain.Location = new System.Drawing.Point(0, 0);
        this.tbrMain.Name = "tbrMain";
        this.tbrMain.ShowToolTips = true;
        this.tbrMain.Size = new System.Drawing.Size(892, 28);
        this.tbrMain.TabIndex = 0;
        this.tbrMain.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tbrMain_ButtonClick);
        // 
        // tbnPrint
        // 
        this.tbnPrint.ImageIndex = 0;
        this.tbnPrint.Name = "tbnPrint";
        this.tbnPrint.Tag = "Print";
        this.tbnPrint.ToolTipText = "Print";
        // 
        // tbnPrintPreview
        // 
        this.tbnPrintPreview.ImageIndex = 1;
        this.tbnPrintPreview.Name = "tbnPrintPreview";
        this.tbnPrintPreview.Tag = "PrintPreview";
        this.tbnPrintPreview.ToolTipText = "Print preview";
        // 
        // tbnCopyToClipboard
        // 
        this.tbnCopyToClipboard.ImageIndex = 11;
        this.tbnCopyToClipboard.Name = "tbnCopyToClipboard";
        this.tbnCopyToClipboard.Tag = "CopyToClipboard";
        this.tbnCopyToClipboard.ToolTipText = "Copy schematic image to clipboard";
        // 
        // tbnSep1
        // 
        this.tbnSep1.Name = "tbnSep1";
        this.tbnSep1.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
        // 
        // tbnInsertSeparator
        // 
        this.tbnInsertSeparator.ImageIndex = 3;
        this.tbnInsertSeparator.Name = "tbnInsertSeparator";
        this.tbnInsertSeparator.Tag = "InsertSeparator";
        this.tbnInsertSeparator.ToolTipText = "Insert separator";
        // 
        // tbnInsertHeatExchanger
        // 
        this.tbnInsertHeatExchanger.ImageIndex = 4;
        this.tbnInsertHeatExchanger.Name = "tbnInsertHeatExchanger";
        this.tbnInsertHeatExchanger.Tag = "InsertHeatExchanger";
        this.tbnInsertHeatExchanger.ToolTipText = "Insert heat exchanger";
        // 
        // tbnInsertMixer
        // 
        this.tbnInsertMixer.ImageIndex = 12;
        this.tbnInsertMixer.Name = "tbnInsertMixer";
        this.tbnInsertMixer.Tag = "InsertMixer";
        this.tbnInsertMixer.ToolTipText = "Insert mixer";
        // 
        // tbnSep2
        // 
        this.tbnSep2.Name = "tbnSep2";
        this.tbnSep2.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
        // 
        // tbnDehydrator
        // 
        this.tbnDehydrator.ImageIndex = 5;
        this.tbnDehydrator.Name = "tbnDehydrator";
        this.tbnDehydrator.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
        this.tbnDehydrator.Tag = "Dehydrator";
        this.tbnDehydrator.ToolTipText = "Insert / remove dehydrator";
        // 
        // tbnDesalter
        // 
        this.tbnDesalter.ImageIndex = 6;
        this.tbnDesalter.Name = "tbnDesalter";
        this.tbnDesalter.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
        this.tbnDesalter.Tag = "Desalter";
        this.tbnDesalter.ToolTipText = "Insert / remove desalter";
        // 
        // tbnReboiledStabiliser
        // 
        this.tbnReboiledStabiliser.ImageIndex = 7;
        this.tbnReboiledStabiliser.Name = "tbnReboiledStabiliser";
        this.tbnReboiledStabiliser.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
        this.tbnReboiledStabiliser.Tag = _cEQUIPID_REBOILED_STABILISER;
        this.tbnReboiledStabiliser.ToolTipText = "Insert / remove reboiled stabiliser";
        // 
        // tbnTestSeparator
        // 
        this.tbnTestSeparator.ImageIndex = 3;
        this.tbnTestSeparator.Name = "tbnTestSeparator";
        this.tbnTestSeparator.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
        this.tbnTestSeparator.Tag = "TestSeparator";
        this.tbnTestSeparator.ToolTipText = "Insert / remove test separator";
        // 
        // tbnSep3
        // 
        this.tbnSep3.Name = "tbnSep3";
        this.tbnSep3.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
        // 
        // tbnDeleteEquipment
        // 
        this.tbnDeleteEquipment.ImageIndex = 8;
        this.tbnDeleteEquipment.Name = "tbnDeleteEquipment";
        this.tbnDeleteEquipment.Tag = "DeleteEquipment";
        this.tbnDeleteEquipment.ToolTipText = "Delete equipment";
        // 
        // tbnSep4
        // 
        this.tbnSep4.Name = "tbnSep4";
        this.tbnSep4.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
        // 
        // imlMainToolbar
        // 
        this.imlMainToolbar.ImageStream = ((System.Windows.Forms.ImageListStreamer) (resources.GetObject("imlMainToolbar.ImageStream")));
        this.imlMainToolbar.TransparentColor = System.Drawing.Color.Magenta;
        this.imlMainToolbar.Images.SetKeyName(0, "");
        this.imlMainToolbar.Images.SetKeyName(1, "");
        this.imlMainToolbar.Images.SetKeyName(2, "");
        this.imlMainToolbar.Images.SetKeyName(3, "");
        this.imlMainToolbar.Images.SetKeyName(4, "");
        this.imlMainToolbar.Images.SetKeyName(5, "");
        this.imlMainToolbar.Images.SetKeyName(6, "");
        this.imlMainToolbar.Images.SetKeyName(7, "");
        this.imlMainToolbar.Images.SetKeyName(8, "");
        this.imlMainToolbar.Images.SetKeyName(9, "");
        this.imlMainToolbar.Images.SetKeyName(10, "");
        this.imlMainToolbar.Images.SetKeyName(11, "");
        this.imlMainToolbar.Images.SetKeyName(12, "");
        // 
        // imlMessages
        // 
        this.imlMessages.ImageStream = ((System.Windows.Forms.ImageListStreamer) (resources.GetObject("imlMessages.ImageStream")));
        this.imlMessages.TransparentColor = System.Drawing.Color.Transparent;
        this.imlMessages.Images.SetKeyName(0, "");
        this.imlMessages.Images.SetKeyName(1, "");
        this.imlMessages.Images.SetKeyName(2, "");
        this.imlMessages.Images.SetKeyName(3, "");
        // 
        // qsbrMain
        // 
        qsbrMain.Anchor = (System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right);
        qsbrMain.EmailTooltip = null;
        qsbrMain.HyperlinkAddress = null;
        qsbrMain.Location = new System.Drawing.Point(40, 1);
        qsbrMain.Name = "qsbrMain";
        qsbrMain.Size = new System.Drawing.Size(832, 24);
        qsbrMain.StatusTextVisible = false;
        qsbrMain.StatusTextWidth = 150;
        qsbrMain.TabIndex = 27;
        // 
        // qvalcboConcept
        // 
        this.qvalcboConcept.Caption = "";
        this.qvalcboConcept.Location = new System.Drawing.Point(281, 4);
        this.qvalcboConcept.Margin1 = 20;
        this.qvalcboConcept.Margin2 = 300;
        this.qvalcboConcept.Name = "qvalcboConcept";
        this.qvalcboConcept.Size = new System.Drawing.Size(370, 24);
        this.qvalcboConcept.TabIndex = 1;
        this.qvalcboConcept.UseEnumeration = false;
        this.qvalcboConcept.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.qvalcboConcept_ValueChanged);
        this.qvalcboConcept.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.qvalcboConcept_LockStatusChanged);
        // 
        // schMain
        // 
        this.schMain.AllowInteractiveMoving = false;
        this.schMain.AllowNodeMultiSelect = false;
        this.schMain.Anchor = (System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
        this.schMain.BackColor = System.Drawing.Color.White;
        this.schMain.Location = new System.Drawing.Point(0, 28);
        this.schMain.Name = "schMain";
        this.schMain.SelectedNodes = nodelistTemp;
        this.schMain.Size = new System.Drawing.Size(892, 577);
        this.schMain.TabIndex = 2;
        this.schMain.NodeContextMenuRequest += new RalnoTo.Questor.Presentation.NodeContextMenuRequestEventHandler(this.schMain_NodeContextMenuRequest);
        this.schMain.LinkContextMenuRequest += new RalnoTo.Questor.Presentation.LinkContextMenuRequestEventHandler(this.schMain_LinkContextMenuRequest);
        this.schMain.InfoBoxContextMenuRequest += new RalnoTo.Questor.Presentation.InfoBoxContextMenuRequestEventHandler(this.schMain_InfoBoxContextMenuRequest);
        this.schMain.NodeDoubleClick += new RalnoTo.Questor.Presentation.NodeDoubleClickEventHandler(this.schMain_NodeDoubleClick);
        this.schMain.LinkDoubleClick += new RalnoTo.Questor.Presentation.LinkDoubleClickEventHandler(this.schMain_LinkDoubleClick);
        this.schMain.InfoBoxDoubleClick += new RalnoTo.Questor.Presentation.InfoBoxDoubleClickEventHandler(this.schMain_InfoBoxDoubleClick);
        this.schMain.SelectionChanged += new RalnoTo.Questor.Presentation.SelectionChangedEventHandler(this.schMain_SelectionChanged);
        this.schMain.LinkTooltipRequest += new RalnoTo.Questor.Presentation.LinkTooltipRequestEventHandler(this.schMain_LinkTooltipRequest);
        this.schMain.InfoBoxTooltipRequest += new RalnoTo.Questor.Presentation.InfoBoxTooltipRequestEventHandler(this.schMain_InfoBoxTooltipRequest);
        // 
        // frmMain
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.ClientSize = new System.Drawing.Size(892, 633);
        this.ControlBox = false;
        this.Controls.Add(this.qvalcboConcept);
        this.Controls.Add(this.schMain);
        this.Controls.Add(this.tbrMain);
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.MinimumSize = new System.Drawing.Size(400, 300);
        this.Name = "frmMain";
        this.ShowInTaskbar = false;
        this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
        this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
        this.Text = "Oil processing configuration";
        this.Closed += new System.EventHandler(this.frmMain_Closed);
        this.Load += new System.EventHandler(this.frmMain_Load);
        this.Controls.SetChildIndex(this.tbrMain, 0);
        this.Controls.SetChildIndex(this.schMain, 0);
        this.Controls.SetChildIndex(this.qvalcboConcept, 0);
        this.Controls.SetChildIndex(this.pnlButtons, 0);
        this.pnlButtons.ResumeLayout(false);
        this.ResumeLayout(false);
        this.PerformLayout();
    }
#endregion

#region ToolbarButton Click Handlers

    /// <summary>
    /// Dispatches on each button's Tag string set in InitializeComponent, so a tag and its case
    /// label must change together. The finally block restores the default cursor even when a domain
    /// call throws.
    /// </summary>
    private void tbrMain_ButtonClick(object sender, 
        System.Windows.Forms.ToolBarButtonClickEventArgs e)
    {
        try
        {
            Cursor.Current = Cursors.WaitCursor;

            switch (e.Button.Tag.ToString())
            {
            // The insert buttons reuse the context menu handlers, which act on
            // schMain.SelectedLink. UpdateToolbarBasedOnSelection enables these buttons only when
            // the selected link's StreamData allows that equipment type.
            case "InsertSeparator":
                this.InsertSeparator_Click(this, EventArgs.Empty);
                break;

            case "InsertHeatExchanger":
                this.InsertHeatExchanger_Click(this, EventArgs.Empty);
                break;

            case "InsertMixer":
                this.InsertMixer_Click(this, EventArgs.Empty);
                break;

            // Each toggle flips the equipment in the model and rebuilds; BuildSchematic ends by
            // resetting every toggle's Pushed state from the model, so the button matches whatever
            // the model accepted.
            case "Dehydrator":
                this._Data.OilProcessing.ToggleDehy();
                BuildSchematic();
                break;

            case "Desalter":
                this._Data.OilProcessing.ToggleDesalt();
                BuildSchematic();
                this.qsbrMain.RefreshMessages(_Data.OilProcessing);
                break;

            case _cEQUIPID_REBOILED_STABILISER:
                this._Data.OilProcessing.ToggleReboiler();
                BuildSchematic();
                this.qsbrMain.RefreshMessages(_Data.OilProcessing);
                break;

            case "TestSeparator":
                // The code treats Pushed as the state after the click: a pushed button inserts the
                // test separator and a released one removes it.
                if (e.Button.Pushed)
                {
                    this._Data.OilProcessing.InsertTestSeparator();
                }
                else
                {
                    this._Data.OilProcessing.RemoveTestSeparator();
                }
                BuildSchematic();
                this.qsbrMain.RefreshMessages(_Data.OilProcessing);
                break;

            case "Print":
                DoPrint();
                break;

            case "PrintPreview":
                DoPrintPreview();
                break;

            case "DeleteEquipment":
                // Takes the first selected node. UpdateToolbarBasedOnSelection disables this
                // button when no node is selected or the equipment cannot be removed, and
                // RemoveEquipment repeats the removal check.
                QFieldDevSubComponent EquipmentToRemove =
                    schMain.SelectedNodes.GetByIndex(0).Tag 
                        as QFieldDevSubComponent;
                this.RemoveEquipment(EquipmentToRemove);
                break;

            case "CopyToClipboard":
                Cursor.Current = Cursors.WaitCursor;
                schMain.CopyToClipboard();
                Cursor.Current = Cursors.Default;
                break;
    
            default:
                break;
            }
        }
        finally
        {
             Cursor.Current = Cursors.Default;
        }
    }

#endregion

#region Schematic event handlers

    /// <summary>
    /// Selecting a node or link changes which insert and delete buttons apply, so the toolbar is
    /// recomputed.
    /// </summary>
    private void schMain_SelectionChanged(object sender, 
        SelectionChangedEventArgs e)
    {
        UpdateToolbarBasedOnSelection();
    }

    private void schMain_NodeContextMenuRequest(object sender, 
        NodeContextMenuRequestEventArgs e)
    {
        // Builds the menu for the first selected node; the menu's Tag holds that node, which
        // GetContextMenuEquipment reads back when an item is clicked.
        e.ContextMenu = this.CreateNodeContextMenu(e.NodesSelected.GetByIndex(0));
    }

    /// <summary>
    /// Does nothing if the menu's node carries no equipment; otherwise it removes through the same
    /// checked path as the toolbar button.
    /// </summary>
    private void RemoveEquipment_Click(object sender, EventArgs e)
    {
        QFieldDevSubComponent EquipmentToRemove = 
            this.GetContextMenuEquipment(sender as MenuItem);

        if (EquipmentToRemove != null)
        {
            this.RemoveEquipment(EquipmentToRemove);
        }
    }

    /// <summary>
    /// Default item of a non-mixer node's menu, also run by double-clicking the node or its label.
    /// </summary>
    private void EquipmentProperties_Click(object sender, EventArgs e)
    {
        QFieldDevSubComponent EquipmentToEdit = 
            this.GetContextMenuEquipment(sender as MenuItem);

        if (EquipmentToEdit != null)
        {
            this.EditSubComponent(EquipmentToEdit);
        }
    }

    /// <summary>
    /// Default item of a mixer node's menu; RenameSubComponent shows no dialog for other equipment.
    /// </summary>
    private void EquipmentRename_Click(object sender, EventArgs e)
    {
        QFieldDevSubComponent equipmentToRename =
            this.GetContextMenuEquipment(sender as MenuItem);

        if (equipmentToRename != null)
        {
            this.RenameSubComponent(equipmentToRename);
        }
    }

    /// <summary>
    /// Each Move to submenu item carries its destination StreamData in Tag, set in
    /// CreateNodeContextMenu, while the equipment comes from the owning context menu's Tag node.
    /// </summary>
    private void EquipmentMoveTo_Click(object sender, EventArgs e)
    {
        MenuItem item = sender as MenuItem;
        StreamData streamData = item.Tag as StreamData;
        if (streamData != null)
        {
            QFieldDevSubComponent EquipmentToMove =
                this.GetContextMenuEquipment(item);

            if (EquipmentToMove != null)
            {
                // The equipment is moved between the destination link's previous and next
                // equipment on its stream; then only this component is recalculated before the
                // redraw and message refresh.
                this._Data.OilProcessing.MoveEquipment(EquipmentToMove,
                                                       streamData.PreviousEquipment,
                                                       streamData.NextEquipment,
                                                       streamData.Stream);

                this._Data.OilProcessing.CalculateMeOnly();
                this.BuildSchematic();
                this.qsbrMain.RefreshMessages(_Data.OilProcessing);
            }
        }
    }

    /// <summary>
    /// Follows the menu item to its context menu, then the Tag node, then that node's equipment. A
    /// null item, menu or node, or a Tag that is not equipment, gives null. GetContextMenu returns
    /// the top-level menu, so items inside the Move to submenu resolve the same way.
    /// </summary>
    private QFieldDevSubComponent GetContextMenuEquipment(MenuItem mnuitm)
    {
        if (mnuitm != null)
        {
            ContextMenu mnu = mnuitm.GetContextMenu();
            if (mnu != null)
            {
                Node node = mnu.Tag as Node;
                if (node != null)
                {
                    QFieldDevSubComponent equipment = node.Tag as QFieldDevSubComponent;
                    if (equipment != null)
                    {
                        return equipment;
                    }
                }
            }
        }
        return null;
    }

    private void schMain_LinkContextMenuRequest(
        object sender, 
        LinkContextMenuRequestEventArgs e)
    {
        // The cast takes the link's Tag to be the StreamData set by AddLinkToSchematic.
        StreamData TagData = (StreamData)e.LinkSelected.Tag;
        e.ContextMenu = CreateStreamContextMenu(TagData);
    }

    private void schMain_InfoBoxContextMenuRequest(object sender, 
        InfoBoxContextMenuRequestEventArgs e)
    {
        // Check if the InfoBox is a 'NodeInfoBox':
        NodeInfoBox nodeinfobox = e.InfoBoxSelected as NodeInfoBox;
        // Right-clicking a node's label behaves like right-clicking the node itself, with the node
        // made the sole selection first.
        if (nodeinfobox != null)
        {
            // Get the Node of which the InfoBox belongs to:
            Node nd = nodeinfobox.AssociatedConnectionPoint.ParentNode;

            // Construct a NodeList with only the selected Node:
            NodeList nodelist = new NodeList();
            // The new list replaces any existing multi-node selection.
            nodelist.Add(nd);

            // Display the node context-menu at the current cursor position:
            schMain.SelectedNodes = nodelist;
            this.CreateNodeContextMenu(nd).Show(schMain, 
                schMain.PointToClient(Cursor.Position));
        }
        else
        {
            LinkInfoBox linkinfobox;
            linkinfobox = e.InfoBoxSelected as LinkInfoBox;
            // For a stream label, the owning link is selected before its menu opens, so
            // StreamProperties_Click and the insert handlers, which read schMain.SelectedLink, act
            // on that stream.
            if (linkinfobox != null)
            {
                LinkConnection link = linkinfobox.AssociatedLink;
                schMain.SelectedLink = link;

                StreamData TagData = (StreamData)(link.Tag);

                // Display the node context-menu at the current cursor position:
                this.CreateStreamContextMenu(TagData).Show(schMain,
                    schMain.PointToClient(Cursor.Position));
            }
        }
    }

    private void StreamProperties_Click(object sender, EventArgs e)
    {
        // Reads the selected link instead of the menu, so the link has to be selected when its
        // menu is shown; the link label's text, the stream number, becomes the dialog caption.
        StreamData TagData = schMain.SelectedLink.Tag as StreamData;
        if (TagData != null)
        {
            ShowStreamProperties(TagData, schMain.SelectedLink.InfoBox.Text);
        }
    }

    /// <summary>
    /// Used both by the stream context menu and the toolbar; either way the target is the currently
    /// selected link.
    /// </summary>
    private void InsertSeparator_Click(object sender, EventArgs e)
    {
        InsertEquipment(OilProcessingSubComponentTypes.Separator, 
            schMain.SelectedLink);
    }

    private void InsertHeatExchanger_Click(object sender, EventArgs e)
    {
        InsertEquipment(OilProcessingSubComponentTypes.HeatExchanger,
            schMain.SelectedLink);
    }

    private void InsertMixer_Click(object sender, EventArgs e)
    {
        InsertEquipment(OilProcessingSubComponentTypes.Mixer,
            schMain.SelectedLink);
    }

    /// <summary>
    /// Inserts between the link's previous and next equipment on its stream, then recalculates this
    /// component, redraws and refreshes messages. It does nothing when no link is selected or the
    /// link's Tag is not StreamData.
    /// </summary>
    private void InsertEquipment(
        OilProcessingSubComponentTypes equipmentType,
        LinkConnection insertionPoint)
    {
        StreamData TagData = insertionPoint == null
                             ? null
                             : insertionPoint.Tag as StreamData;

        if (TagData != null)
        {
            this._Data.OilProcessing.InsertComponent(equipmentType,
                TagData.PreviousEquipment,
                TagData.NextEquipment,
                TagData.Stream);

            this._Data.OilProcessing.CalculateMeOnly();

            this.BuildSchematic();

            this.qsbrMain.RefreshMessages(_Data.OilProcessing);
        }
    }

#endregion
#region Form event handlers

    /// <summary>
    /// Commits the edited model to the domain when OK is pressed.
    /// </summary>
    protected override void OnOK(System.ComponentModel.CancelEventArgs e)
    {
        this._Data.OilProcessing.ApplyChanges();
    }

#endregion
#region Methods

    private void schMain_NodeDoubleClick(object sender,
        NodeDoubleClickEventArgs e)
    {
        // Double-clicking a node runs the default item of the menu it would show.
        ExecuteDefaultNodeAction(e.NodeSelected);
    }
    
    private void schMain_InfoBoxDoubleClick(object sender, 
        InfoBoxDoubleClickEventArgs e)
    {
        // A node label forwards to its node's default action; a stream label opens that stream's
        // properties, captioned with the label text.
        InfoBox infobox = e.InfoBoxSelected;
        if (infobox is NodeInfoBox)
        {
            Node node = (infobox as NodeInfoBox).AssociatedConnectionPoint.ParentNode;
            this.ExecuteDefaultNodeAction(node);
        }
        else if (infobox is LinkInfoBox)
        {
            LinkInfoBox linkinfobox = infobox as LinkInfoBox;
            string streamID = linkinfobox.Text;
            StreamData TagData = (StreamData)linkinfobox.AssociatedLink.Tag;
            this.ShowStreamProperties(TagData, streamID);
        }
    }

    /// <summary>
    /// Builds the node's context menu only to find its first enabled default item, Properties for
    /// ordinary equipment or Rename for a mixer, and calls PerformClick. The clicked handler then
    /// reads the node back from the menu's Tag. Nodes without equipment are ignored.
    /// </summary>
    private void ExecuteDefaultNodeAction(Node node)
    {
        if (node != null && node.Tag is QFieldDevSubComponent)
        {
            ContextMenu nodeContextMenu = this.CreateNodeContextMenu(node);
            foreach (MenuItem item in nodeContextMenu.MenuItems)
            {
                if (item.DefaultItem && item.Enabled)
                {
                    item.PerformClick();
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Snapshots the component with CloneComponent and shows the editor for its type. On OK the
    /// snapshot is reset and the schematic redrawn. Any other result undoes or resets and also
    /// redraws. A type with no editor shows nothing, keeps RetVal at None and so takes the cancel
    /// path.
    /// </summary>
    private DialogResult EditSubComponent(QFieldDevSubComponent SubComponent)
    {
        DialogResult RetVal = DialogResult.None;

        DomainManager dm = DomainManager.Instance();

        // The clone has to exist before any editor opens, because both the OK and cancel paths
        // below act on the last clone.
        dm.CloneComponent(SubComponent);

        if (SubComponent is Separator)
        {
            RetVal = frmSeparator.Display(this,
                                          SubComponent as Separator,
                                          _Data.OilProcessing);
        }
        else if (SubComponent is HeatExchanger)
        {
            RetVal = frmHeatExchanger.Display(this,
                                              SubComponent as HeatExchanger,
                                              _Data.OilProcessing);
        }
        else if (SubComponent is ReboiledStabiliser)
        {
            RetVal = frmReboiledStabiliser.Display(this,
                                                   SubComponent as
                                                       ReboiledStabiliser);
        }
        else if (SubComponent is Dehydrator)
        {
            RetVal = frmDehydrator.Display(this, SubComponent as Dehydrator,
                                                 this._Data.OilProcessing);
        }

        // User clicked OK:
        // Apply changes to the equipment:
        if (RetVal == DialogResult.OK)
        {
            // The edits stay on the component, so only the snapshot is discarded.
            dm.ResetLastClone();

            this.BuildSchematic();
    
            this.qsbrMain.RefreshMessages(_Data.OilProcessing);
        }
        else
        {
            // User clicked cancel:
            // Undo any changes made to the equipment:
            if (this._Data.OilProcessing.IsLocked())
            {
                // When the model is locked, the edits are reverted through the domain manager
                // within the sub-project; otherwise only the last clone is reset.
                dm.UndoChangeWithinSubComponent(SubComponent,
                                _Data.OilProcessing.SubProject);
            }
            else
            {
                dm.ResetLastClone();
            }

            // Recalculation and redraw run on cancel as well, so the schematic and messages
            // reflect the restored values.
            this._Data.OilProcessing.CalculateMeOnly();
            this.BuildSchematic();

            this.qsbrMain.RefreshMessages(_Data.OilProcessing);
        }

        return RetVal;
    }

    /// <summary>
    /// Only mixers can be renamed; other equipment returns None without a dialog. On OK the
    /// schematic is rebuilt, which redraws every node label from its equipment's Alias.
    /// </summary>
    private DialogResult RenameSubComponent(QFieldDevSubComponent subComponent)
    {
        DialogResult retVal = DialogResult.None;
        if (subComponent is OilProcessingMixer)
        {
            using (frmAliasEdit frm = new frmAliasEdit("Rename equipment",
                       subComponent))
            {
                retVal = frm.ShowDialog();
                if (retVal == DialogResult.OK)
                {
                    this.BuildSchematic();
                }
            }
        }
        return retVal;
    }

    /// <summary>
    /// A null component or one the model refuses to remove is ignored with no message; otherwise it
    /// is removed, this component recalculated, the schematic rebuilt and the messages refreshed.
    /// </summary>
    private void RemoveEquipment(QFieldDevSubComponent EquipmentToRemove)
    {
        if (EquipmentToRemove != null &&
            this._Data.OilProcessing.CanRemoveComponent(EquipmentToRemove))
        {
            this._Data.OilProcessing.RemoveComponent(EquipmentToRemove);
            this._Data.OilProcessing.CalculateMeOnly();
            this.BuildSchematic();
            this.qsbrMain.RefreshMessages(_Data.OilProcessing);
        }
    }

#endregion
#region Equipment Movement

    /// <summary>
    /// Builds the node menu. A non-mixer gets Properties as the default item followed by a
    /// separator, and a mixer gets Rename as the default item. An optional Move to submenu and its
    /// separator follow, then Remove, which is added for every node. The menu's Tag holds the node
    /// for the click handlers.
    /// </summary>
    private ContextMenu CreateNodeContextMenu(Node node)
    {
        ContextMenu RetVal = new ContextMenu();
        RetVal.Tag = node;

        if (!(node.Tag is OilProcessingMixer))
        {
            RetVal.MenuItems.Add("Properties",
                new EventHandler(this.EquipmentProperties_Click)).DefaultItem = true;
            RetVal.MenuItems.Add(new MenuItem("-"));
        }
        if (node.Tag is OilProcessingMixer)
        {
            RetVal.MenuItems.Add("Rename",
                new EventHandler(this.EquipmentRename_Click)).DefaultItem = true;
        }
        
        // Only mixers get destinations, so the Move to submenu appears only on mixer nodes, with
        // entries sorted by stream number.
        IEnumerable<StreamData> destinations = GetMoveEquipmentDestinations(node);

        if (destinations.Any())
        {
            MenuItem menu_moveTo = RetVal.MenuItems.Add("Move to");

            foreach (StreamData data in destinations.OrderBy(s => s.StreamID))
            {
                // The destination StreamData travels in the item's Tag to EquipmentMoveTo_Click.
                menu_moveTo.MenuItems.Add(
                    string.Format("Stream {0}", data.StreamID),
                    new EventHandler(this.EquipmentMoveTo_Click)).Tag = data;
            }

            RetVal.MenuItems.Add(new MenuItem("-"));
        }

        RetVal.MenuItems.Add(
            new MenuItem("Remove",
            new EventHandler(this.RemoveEquipment_Click)));

        return RetVal;
    }
    /// <summary>
    /// For a mixer node, scans every link in schMain that neither starts nor ends at that node and
    /// keeps those whose StreamData accepts an insert of the mixer's sub-type. Links without
    /// StreamData are skipped. For any other node the list is empty.
    /// </summary>
    private IEnumerable<StreamData> GetMoveEquipmentDestinations(Node node)
    {
        var destinations = new List<StreamData>();

        var mixer = node.Tag as OilProcessingMixer;
        if (mixer != null)
        {
            foreach (Connection lnk in schMain.Connections)
            {
                var link = lnk as LinkConnection;
                if (link != null &&
                    link.StartNode != node && link.EndNode != node)
                {
                    var data = link.Tag as StreamData;
                    if (data != null)
                    {
                        // The mixer's SubComponentSubType is cast to the sub-component type enum,
                        // so the same insert rule used for a new mixer decides where this one may
                        // move.
                        if (this._Data.OilProcessing.CanInsertEquipment(
                            (OilProcessingSubComponentTypes) mixer.SubComponentSubType,
                            data.Stream,
                            data.PreviousEquipment,
                            data.NextEquipment))
                        {
                            destinations.Add(data);
                        }
                    }
                }
            }
        }

        return destinations;
    }

    /// <summary>
    /// Properties is the default item, followed by a separator and one Insert entry per equipment
    /// type the model allows on this stream. The separator is removed again when no insert entry
    /// was added, so the menu does not end with a bare separator.
    /// </summary>
    private ContextMenu CreateStreamContextMenu(StreamData stream)
    {
        ContextMenu RetVal = new ContextMenu();
        RetVal.MenuItems.Add("Properties",
                new EventHandler(this.StreamProperties_Click)).DefaultItem = true;
        MenuItem menu_Separator = RetVal.MenuItems.Add("-");
        bool anyAdded = false;

        // Each check passes the stream with its previous and next equipment, the same arguments
        // the toolbar uses, so menu and toolbar agree on what can be inserted.
        if (this._Data.OilProcessing.CanInsertEquipment(
            OilProcessingSubComponentTypes.Separator,
            stream.Stream,
            stream.PreviousEquipment,
            stream.NextEquipment))
        {
            RetVal.MenuItems.Add(
                new MenuItem("Insert separator",
                    new EventHandler(this.InsertSeparator_Click)));
            anyAdded = true;
        }

        if (this._Data.OilProcessing.CanInsertEquipment(
            OilProcessingSubComponentTypes.HeatExchanger,
            stream.Stream,
            stream.PreviousEquipment,
            stream.NextEquipment))
        {
            RetVal.MenuItems.Add(
                new MenuItem("Insert heat exchanger",
                    new EventHandler(this.InsertHeatExchanger_Click)));
            anyAdded = true;
        }

        if (this._Data.OilProcessing.CanInsertEquipment(
            OilProcessingSubComponentTypes.Mixer,
            stream.Stream,
            stream.PreviousEquipment,
            stream.NextEquipment))
        {
            RetVal.MenuItems.Add(
                new MenuItem("Insert mixer",
                    new EventHandler(this.InsertMixer_Click)));
            anyAdded = true;
        }

        if (!anyAdded)
        {
            RetVal.MenuItems.Remove(menu_Separator);
        }

        return RetVal;
    }

#endregion
#region Tooltip handler
    /// <summary>
    /// Builds the tooltip text from seven quantities, each converted to its category's default
    /// unit. Each line starts with a newline, so the text begins with a line break. A quantity
    /// whose converted, rounded value is not positive is left out.
    /// </summary>
    private string CreateStreamDataTooltipText(QStream Stream)
    {
        string RetVal = string.Empty;
        // One precision, three decimal places, is shared by every line.
        QPrecision prc = new QPrecision(QPrecisionType.DecimalPlaces, 3);
        // Gas flow is read in million standard cubic feet per day and passed with that source unit
        // below.
        double GasVolumeFlow = Stream.GasStandardVolumeFlowMMSCFperDay;


        RetVal
            += CreateStreamDataTooltipTextLine("Oil flow",
                                               Stream.HCVolumeFlow,
                                               QUnitID.Liquid_volume_flow_Cubic_metres_per_day,
                                               QUnitCategoryID.LiquidVolumeFlow, prc);
        RetVal
            += CreateStreamDataTooltipTextLine("Gas flow",
                                               GasVolumeFlow,
                                               QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day,
                                               QUnitCategoryID.GasStandardFlow, prc
                );
        RetVal
            += CreateStreamDataTooltipTextLine("Water flow",
                                               Stream.WaterVolumeFlow,
                                               QUnitID.Liquid_volume_flow_Cubic_metres_per_day,
                                               QUnitCategoryID.LiquidVolumeFlow, prc);
        RetVal
            += CreateStreamDataTooltipTextLine("Temperature",
                                               Stream.Temperature,
                                               QUnitID.Temperature_Degrees_Centigrade,
                                               QUnitCategoryID.Temperature, prc
                );
        RetVal
            += CreateStreamDataTooltipTextLine("Pressure", Stream.Pressure,
                                               QUnitID.Pressure_Kilonewtons_per_square_metre,
                                               QUnitCategoryID.Pressure, prc);
        RetVal
            += CreateStreamDataTooltipTextLine("Oil density",
                                               Stream.HCDensity,
                                               QUnitID.Liquid_density_Kilograms_per_cubic_metre,
                                               QUnitCategoryID.DensityLiquid, prc);
        RetVal
            += CreateStreamDataTooltipTextLine("Gas MW", Stream.GasMW,
                                               QUnitID.Dimensionless_Dimensionless,
                                               QUnitCategoryID.Dimensionless, prc);
        return RetVal;
    }

    /// <summary>
    /// Converts Value from its source unit to the category's default unit and rounds it when a
    /// precision is given. It then formats a newline, the title, " = ", the value and, except for
    /// dimensionless quantities, the unit abbreviation.
    /// </summary>
    private string CreateStreamDataTooltipTextLine(string Title,
    double Value,
    QUnitID ValueSrcUnit,
    QUnitCategoryID UnitCategory, QPrecision prc)
    {
        string TextLine = string.Empty;
        QUnitCategory cat =
            CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(
                UnitCategory);
        QUnit unit = cat.DefaultQUnit;
        double convVal = cat.Convert(ValueSrcUnit, unit.ID, Value);
        if (prc != null)
        {
            convVal = prc.Round(convVal);
        }

        // Values at or below zero give an empty line, so a temperature that converts to -5 in the
        // default unit is not shown at all.
        if (convVal > 0)
        {
            if (UnitCategory != QUnitCategoryID.Dimensionless)
            {
                TextLine = Environment.NewLine + Title + " = " +
                convVal.ToString()
                + " " + unit.Abbr;
            }
            else
            {
                TextLine = Environment.NewLine + Title + " = " +
                convVal.ToString();
            }
        }
        return TextLine;
    }
#endregion
#region Reporting
    /// <summary>
    /// Builds a report from the current schematic and model, shows the print dialog, then disposes
    /// the document. Without an available printer it shows a warning instead.
    /// </summary>
    private void DoPrint()
    {
        // Set the form's owner so that the MessageBox follows
        if (ReportDocument.PrinterAvailable)
        {
            using (ReportDocument doc =
                new OilProcessingReport(schMain,
                                                  _Data.OilProcessing))
            {
                doc.DocumentName = "QUE$TOR Oil Processing Report";
                doc.ShowPrintDialog(this);
            }
        }
        else
        {
            MessageBox.Show(this,
                "There is currently no printer set up. Add a printer and try again.",
                Application.ProductName, MessageBoxButtons.OK,
                MessageBoxIcon.Exclamation);
        }
    }

    /// <summary>
    /// Same printer check and report construction as DoPrint, but shows the preview dialog.
    /// </summary>
    private void DoPrintPreview()
    {
        // Set the form's owner so that the MessageBox follows
        if (ReportDocument.PrinterAvailable)
        {
            using (ReportDocument doc =
                new OilProcessingReport(schMain, _Data.OilProcessing))
            {
                doc.DocumentName = "QUE$TOR Oil Processing Report";
                doc.ShowPrintPreviewDialog(this);
            }
        }
        else
        {
            MessageBox.Show(this,
                "There is currently no printer set up. Add a printer and try again.",
                Application.ProductName, MessageBoxButtons.OK,
                MessageBoxIcon.Exclamation);
        }
    }

    /// <summary>
    /// Builds a report section from schMain as it stands when called, so it reflects the most
    /// recent BuildSchematic.
    /// </summary>
    public OilProcessingReportSection CreateOilProcessingReportSection()
    {
        return new OilProcessingReportSection(schMain, _Data.OilProcessing);
    }
#endregion
#region Streams

    /// <summary>
    /// Picks the editor wrapper by comparing the stream with known streams: main inlet, test
    /// separator inlet, water inlet, a mixer's streamlet source, or else read-only. After the
    /// dialog it recalculates only on OK but always rebuilds, then reselects the link whose label
    /// equals streamID.
    /// </summary>
    private void ShowStreamProperties(StreamData streamData, string streamID)
    {
        // A null StreamData, or one without a stream, returns without showing a dialog.
        QStream stream = streamData?.Stream;
        if (stream == null)
        {
            return;
        }

        string streamCaption = "Stream " + streamID;

        OilProcessingStream streamObject;
            
        if (this._Data.OilProcessing.InputStream == stream)
        {
            streamObject = new MainProcessingInletStream(
                stream, streamCaption, this._Data.OilProcessing);
        }
        else if (this._Data.OilProcessing.TestSeparatorInputStream == stream)
        {
            streamObject = new TestSeparatorInletStream(
                stream, streamCaption, this._Data.OilProcessing);
        }
        else
        {
            if (this._Data.OilProcessing.WaterInputStream == stream)
            {
                streamObject = new WaterHeaterInletStream(
                    stream, streamCaption, this._Data.OilProcessing);
            }
            else
            {
                // The first mixer in the ordered list whose StreamletSource is this stream owns
                // the editor; if none matches, the stream is shown read-only.
                OilProcessingMixer mixer = this._Data.OilProcessing
                                               .GetOrderedMixerList()
                                               .FirstOrDefault(
                                                   m => m.StreamletSource ==
                                                        stream);

                if (mixer != null)
                {
                    streamObject = new StreamletSourceStream(stream,
                        streamCaption, mixer);
                }
                else
                {
                    streamObject = new ReadOnlyStream(stream, streamCaption);
                }
            }
        }

        using (frmStream form = new frmStream(streamObject))
        {
            if (form.ShowDialog() == DialogResult.OK)
            {
                this._Data.OilProcessing.CalculateMeOnly();
            }

            // Rebuilding replaces every link, so the previous selection is found again by its
            // label text.
            this.BuildSchematic();

            // Stops at the first match. Within one build each labelled link in schMain takes a
            // fresh value from the same counter, so the numbers are unique. The streamlet
            // connector has no label, which the null-conditional reads allow for.
            foreach (LinkConnection link in schMain.Connections)
            {
                if (link?.InfoBox?.Text == streamID)
                {
                    schMain.SelectedLink = link;
                    break;
                }
            }

            this.qsbrMain.RefreshMessages(this._Data.OilProcessing);
        }
    }

    private void schMain_LinkDoubleClick(object sender, 
        LinkDoubleClickEventArgs e)
    {
        // The label text is the stream number assigned during the last build.
        string streamID = e.LinkSelected.InfoBox.Text;
        StreamData TagData = (StreamData)(e.LinkSelected.Tag);
        this.ShowStreamProperties(TagData, streamID);
    }

    /// <summary>
    /// Titles the tooltip with the stream number and fills it from the link's stream values.
    /// </summary>
    private void schMain_LinkTooltipRequest(object sender, 
        LinkTooltipRequestEventArgs e)
    {
        string streamID = e.Link.InfoBox.Text;
        QStream stream = ((StreamData)(e.Link.Tag)).Stream;
        e.Title = "Stream " + streamID;
        e.Text = CreateStreamDataTooltipText(stream);
    }

    private void schMain_InfoBoxTooltipRequest(object sender, 
        InfoBoxTooltipRequestEventArgs e)
    {
        InfoBox infobox = e.InfoBox;
        // Only stream labels get a tooltip; node labels leave the event arguments unchanged.
        if (infobox is LinkInfoBox)
        {
            LinkInfoBox linkinfobox = infobox as LinkInfoBox;
            string streamID = linkinfobox.Text;
            QStream stream = ((StreamData)(linkinfobox.AssociatedLink.Tag)).Stream;
            e.Title = "Stream " + streamID;
            e.Text = CreateStreamDataTooltipText(stream);
        }
    }

#endregion
#region Form events

    /// <summary>
    /// Hides the form while restoring its saved location and size under the OilProcessingUI key,
    /// passing CenterParent as the fallback start position, then shows it again.
    /// </summary>
    private void frmMain_Load(object sender, System.EventArgs e)
    {
        QSettings settings = new QSettings(QSettingType.User,
                                           UserData.
                                               QuestorSettingsFilename);
        this.Visible = false;
        settings.GetFormLocationAndSizeSettings(this, 
            FormStartPosition.CenterParent, "OilProcessingUI");
        this.Visible = true;
    }

    /// <summary>
    /// Stores the location and size under the same key that frmMain_Load reads, then writes the
    /// user settings file.
    /// </summary>
    private void frmMain_Closed(object sender, System.EventArgs e)
    {
        QSettings settings = new QSettings(QSettingType.User,
                                            UserData.
                                                QuestorSettingsFilename);
        settings.SetFormLocationAndSizeSettings(this, "OilProcessingUI");
        settings.WriteSettings();
    }
#endregion
#region Schematic methods

    /// <summary>
    /// Wraps the manifest resource stream in a StreamReader and returns its BaseStream, which is
    /// the resource stream itself. A missing resource gives a null stream, and the StreamReader
    /// constructor throws ArgumentNullException for it.
    /// </summary>
    private static System.IO.Stream GetEmbeddedResourceStream(Assembly assembly,
        string Identifier)
    {
        return new StreamReader(
            assembly.GetManifestResourceStream(Identifier)).BaseStream;
    }

    /// <summary>
    /// Loads the whole resource into an XmlDocument and closes the stream before returning.
    /// </summary>
    private static XmlDocument GetEmbeddedResourceXMLDoc(Assembly assembly,
        string Identifier)
    {
        System.IO.Stream stream = GetEmbeddedResourceStream(assembly, Identifier);
        XmlDocument doc = new XmlDocument();
        doc.Load(stream);
        stream.Close();
        return doc;
    }

    /// <summary>
    /// Reads both layout resources and builds the equipment node list. SelectSingleNode with a bare
    /// name on the document matches only a root element of that name, so a different root gives
    /// null to the EquipmentNodeList constructor.
    /// </summary>
    private void ReadSchematicImageInfo(string NodeDataFilename,
        string LinkDataFilename)
    {
        Assembly assembly = Assembly.GetExecutingAssembly();
        string resourcePrefix = _cDEFAULT_NAMESPACE;

        XmlNode nodeGraphics = GetEmbeddedResourceXMLDoc(assembly,
            resourcePrefix + "." + NodeDataFilename)
            .SelectSingleNode(_cELEMENT_NODE_GRAPHICS);
        XmlNode upstreamNodes = GetEmbeddedResourceXMLDoc(assembly,
            resourcePrefix + "." + LinkDataFilename)
            .SelectSingleNode(_cELEMENT_UPSTREAM_NODES);

        _EquipmentNodeInfoList = new EquipmentNodeList(nodeGraphics, upstreamNodes);
    }

    /// <summary>
    /// Clears schMain and redraws, in order: the primary chain from FirstComponent, its final
    /// outlet, each mixer's second inlet (a plain stub, or a streamlet chain drawn below), then the
    /// test separator chain below everything. Each chain is first drawn into a trial schematic at
    /// (0,0) to measure how far it reaches left or up. One counter numbers every labelled stream
    /// from 1.
    /// </summary>
    private void BuildSchematic()
    {
        // Shared by every labelled link in schMain so stream numbers never repeat within a build;
        // the trial drawings use their own counter.
        int schStreamLabelSequence = 1;
        int sequence;

        // Get the location of the visible area before we start, so that if
        // the used area is no further left/up, we restore the visible area.
        Point initVisAreaLoc = this.schMain.VisibleArea.Location;

        this.schMain.Clear();

        // Scratch schematic used only for measuring; it is cleared before each trial drawing and
        // never shown.
        Schematic secondarySchematic = new Schematic();

        // Draw the primary chain of equipment:
        QFieldDevSubComponent primaryEquipmentHead =
            this._Data.OilProcessing.FirstComponent;
        if (primaryEquipmentHead != null)
        {
            secondarySchematic.Clear();

            Point secStartLoc = new Point(0, 0);
            sequence = 1;
            this.BuildEquipmentChain(secondarySchematic,
                primaryEquipmentHead, _Data.OilProcessing.InputStream,
                secStartLoc, ref sequence);

            // The trial used area's top-left gives the shift. If it starts at (-50, -20), the
            // offset is (50, 20) and the real chain starts at (54, 24), keeping a 4-pixel margin.
            Point secondaryOffset = secStartLoc - new Size(secondarySchematic.UsedArea.Location);
            Point schematicStartPt = new Point(4, 4) + new Size(secondaryOffset);

            // Returns the last node of the chain, which AddFinalHcStream gives its outlet stub.
            Node temp = this.BuildEquipmentChain(this.schMain,
                primaryEquipmentHead, _Data.OilProcessing.InputStream,
                schematicStartPt, ref schStreamLabelSequence);

            // The final outlet takes the next stream number after everything in the chain.
            this.AddFinalHcStream(this.schMain, temp,
                schStreamLabelSequence++);

            // Add the mixer draw-off lines:
            foreach (OilProcessingMixer mixer in this._Data.OilProcessing.GetOrderedMixerList())
            {
                Node mixerNode = null;
                // Finds the mixer's node by Tag identity; the primary chain must already be drawn,
                // otherwise the exception below is thrown.
                foreach (Node node in this.schMain.Nodes)
                {
                    if (node.Tag == mixer)
                    {
                        mixerNode = node;
                        break;
                    }
                }

                if (mixerNode == null)
                {
                    throw new InvalidOperationException(
                        "Unable to find downstream mixer node");
                }

                // If there's no first-equipment, the mixer has no streamlet
                if (mixer.StreamletInputComponent == null)
                {
                    // Use the stream-object, not the equipment ref.
                    var streamData = new StreamData(
                        null,
                        mixer.StreamletInput,
                        mixer,
                        StreamData.StreamTypes.Oil);

                    // Stub between the mixer's own HCinStart2 and HCinEnd2 points, tagged with the
                    // mixer's StreamletInput, no previous equipment and the mixer as next
                    // equipment.
                    this.AddLinkToSchematic(this.schMain,
                                            streamData,
                                            LinkType.VerticalHorizontal,
                                            mixerNode.GetConnectionPoint(_cCONNID_HC_IN_START2),
                                            mixerNode.GetConnectionPoint(_cCONNID_HC_IN_END2),
                                            Color.Green,
                                            Color.LightGreen,
                                            schStreamLabelSequence++);
                }
                else
                {
                    // Get the first equipment in the mixer streamlet:
                    QFieldDevSubComponent previousEquipmentHead = _Data.OilProcessing.GetStreamletFirstEquipment(mixer);


                    //Clearing the scheamtic as we are building a single equipment to get the schamatic location of streamlets 
                    secondarySchematic.Clear();


                    // Start at the mixer (we display right to left):
                    Point secondarystreamStartLoc = new Point(0, 0);
                    // The trial build gets its own counter so measuring does not use up stream
                    // numbers.
                    sequence = 1;
                    // BuildEquipmentChain stops before the mixer that takes this chain as
                    // streamlet input, so head is the last streamlet node, not the mixer.
                    Node head = this.BuildEquipmentChain(secondarySchematic,
                        previousEquipmentHead, mixer.StreamletSource,
                        secondarystreamStartLoc, ref sequence);

                    if (head != null)
                    {
                        ConnectionPoint hcOutStart =
                            head.GetConnectionPoint(_cCONNID_STREAMLET_HC_OUT_END);
                        ConnectionPoint downstreamMixerConnectionPoint =
                            mixerNode.GetConnectionPoint(
                                _cCONNID_HC_IN_END2);

                        //Offset of streamlet Equipment Location with downStreamMixerConnectionPoint
                        Point streamletOffset = secondarystreamStartLoc - new Size(secondarySchematic.UsedArea.Location);
                        // X puts the chain so its last node's StreamletHCoutEnd point falls 30
                        // pixels left of the mixer's HCinEnd2 point, using that point's position
                        // in the trial drawing. For example, a mixer point at X 600 and a trial
                        // point at X 120 give X 450. Y starts 8 pixels below everything drawn so
                        // far, plus the trial offset.
                        Point startPt = new Point(downstreamMixerConnectionPoint.Location.X - hcOutStart.Location.X - 30, schMain.UsedArea.Bottom+8 + streamletOffset.Y);
                       
                        // The last streamlet equipment; its node info and the mixer's give the
                        // link type for the connector below.
                        QFieldDevSubComponent newHead = head.Tag as QFieldDevSubComponent;
                        string nextEquipTypeString =
                            this.GetEquipmentTypeString(
                                newHead);

                        EquipmentNodeInfo nextEquipTypeInfo =
                            _EquipmentNodeInfoList[nextEquipTypeString];

                        string prevEquipTypeString =
                            this.GetEquipmentTypeString(mixer);

                        EquipmentNodeInfo prevEquipTypeInfo =
                            _EquipmentNodeInfoList[prevEquipTypeString];

                        //Adding the streamlet to schematic at startPt
                        head = BuildEquipmentChain(this.schMain,
                        previousEquipmentHead, mixer.StreamletSource,
                                                   startPt, ref schStreamLabelSequence);


                        //Creating a link between downstream equipment 
                        ConnectionPoint hcOutBegin =
                                head.GetConnectionPoint(
                                    _cCONNID_STREAMLET_HC_OUT_START);

                            ConnectionPoint hcOutEnd =
                                head.GetConnectionPoint(
                                    _cCONNID_STREAMLET_HC_OUT_END);

                            // Connector between the last streamlet node's own StreamletHCoutStart
                            // and StreamletHCoutEnd points. It has no arrowhead, Active is false,
                            // and it gets no Tag and no stream number.
                            LinkConnection hcOutLine =
                                this.schMain.AddLink(
                                    nextEquipTypeInfo.LinkTypeToNode(
                                        prevEquipTypeInfo),
                                    hcOutBegin, hcOutEnd);
                            hcOutLine.DirectionArrowhead =
                                Arrowhead.NoArrow;
                            hcOutLine.Color = Color.Green;
                            hcOutLine.ColorWhenSelected = Color.LightGreen;
                            hcOutLine.Active = false;

                            // Add the 'Hydrocarbon Out' link to the Schematic:
                            StreamData streamData = new StreamData(
                                newHead,
                                this.GetStream(newHead,
                                    frmMain.StreamType.HydrocarbonOut),
                                mixer,
                                StreamData.StreamTypes.Oil);

                            // Adding a link between the mixer and the stream

                            this.AddLinkToSchematic(this.schMain,
                                streamData,
                                LinkType.VerticalHorizontal,
                                head.GetConnectionPoint(_cCONNID_STREAMLET_HC_OUT_END),
                                mixerNode.GetConnectionPoint(
                                    _cCONNID_HC_IN_END2),
                                Color.Green,
                                Color.LightGreen,
                                schStreamLabelSequence++);
                    }
                }
            }
        }

        //Draw the test separator chain of equipment
        Separator testSeparator = this._Data.OilProcessing.TestSeparator;

        // The test separator chain is drawn whether or not a primary chain exists, and with the
        // same trial-then-real placement.
        if (testSeparator != null)
        {
            secondarySchematic.Clear();
            Point secStartLoc = new Point(0, 0);
            sequence = 1;
            this.BuildEquipmentChain(secondarySchematic, testSeparator,
                _Data.OilProcessing.TestSeparatorInputStream, secStartLoc,
                ref sequence);

            Point secondaryOffset = secStartLoc - new Size(secondarySchematic.UsedArea.Location);
            // X is 4 plus the trial offset, and Y is 8 pixels below the bottom of everything
            // already drawn, so the test chain never overlaps the primary chain or streamlets.
            Point schematicStartPt = new Point(4, schMain.UsedArea.Bottom + 8) + new Size(secondaryOffset);

            Node temp = this.BuildEquipmentChain(this.schMain,
                testSeparator,
                _Data.OilProcessing.TestSeparatorInputStream,
                schematicStartPt,
                ref schStreamLabelSequence);

            this.AddFinalHcStream(this.schMain, temp,
                schStreamLabelSequence++);
        }

        // If the used area seems to have slipped offscreen on the left or top
        // adjust accordingly, else restore the visible area.
        if (schMain.UsedArea.Left < initVisAreaLoc.X
            || schMain.UsedArea.Top < initVisAreaLoc.Y)
        {
            // When the redraw reaches above or left of the previous view, the view moves to the
            // used area's top-left less a 4-pixel margin; otherwise the earlier scroll position is
            // kept.
            schMain.SetVisibleAreaTopLeft(
                schMain.UsedArea.Location - new Size(4, 4));
        }
        else
        {
            schMain.SetVisibleAreaTopLeft(initVisAreaLoc);
        }

        // Force an update to change enabled states etc:
        UpdateToolbarBasedOnSelection();
    }

    /// <summary>
    /// Draws the outlet stub after a chain's last node, carrying that equipment's hydrocarbon
    /// outlet with no next equipment. A null node, from an empty chain, adds nothing.
    /// </summary>
    private void AddFinalHcStream(Schematic sch, Node finalNode, int streamId)
    {
        if (finalNode != null)
        {
            QFieldDevSubComponent equipment = finalNode.Tag as QFieldDevSubComponent;
            StreamData streamData = new StreamData(equipment, this.GetStream(equipment,
                                                                                frmMain.StreamType.
                                                                                    HydrocarbonOut),
                                                   null,
                                                   StreamData.StreamTypes.Oil);
            this.AddLinkToSchematic(sch,
                                    streamData,
                                     
                                    LinkType.StraightLine,
                                   finalNode.GetConnectionPoint(
                                        _cCONNID_HC_OUT_START),
                                    finalNode.GetConnectionPoint(
                                        _cCONNID_HC_OUT_END),
                                    Color.Green,
                                    Color.LightGreen, streamId);
        }
    }

    /// <summary>
    /// Follows OutboundLinks[0] from FirstEquipmentItem and places each node at StartLocation or at
    /// the previous location plus the layout offset. The first node gets an inlet stub carrying
    /// FirstStream; later nodes are linked from the previous node's hydrocarbon outlet. The loop
    /// ends at equipment with no outbound link, or one feeding a mixer as its streamlet input. It
    /// returns the last node, or null when FirstEquipmentItem is null.
    /// </summary>
    private Node BuildEquipmentChain(Schematic sch,
    QFieldDevSubComponent FirstEquipmentItem,
    QStream FirstStream,
    Point StartLocation,
    ref int currentStreamId)
    {
        Point previousLocation = Point.Empty;
        QFieldDevSubComponent previousEquipment, nextEquipment;
        string previousEquipType;

        previousEquipment = null;
        nextEquipment = FirstEquipmentItem; 

        previousEquipType = string.Empty;

        EquipmentNodeInfo previousEquipInfo = null;
        Point nodeLoc;
        Node previousNode = null;

        while (nextEquipment != null)
        {
            string nextEquipTypeString = this.GetEquipmentTypeString(nextEquipment);
            EquipmentNodeInfo nextEquipInfo = this._EquipmentNodeInfoList[nextEquipTypeString];

            // An empty previous type marks the first node, which goes exactly at StartLocation.
            if (previousEquipType == string.Empty)
            {
                nodeLoc = StartLocation;
            }
            else
            {
                previousEquipInfo = this._EquipmentNodeInfoList[previousEquipType];
                // The layout data gives the offset between these two equipment types, so spacing
                // depends on both neighbours.
                Size offset = previousEquipInfo.OffsetToNode(nextEquipInfo);
                nodeLoc = previousLocation + offset;
            }

            // The incoming link's number is reserved before AddNodeToSchematic numbers the node's
            // side streams. With the counter at 5, the incoming link gets 5 and a three-phase
            // separator's two side outlets get 6 and 7, leaving the counter at 8.
            int lineOutId = currentStreamId;
            ++currentStreamId;
            Node currentNode = this.AddNodeToSchematic(sch, nextEquipment, nextEquipInfo, nodeLoc, ref currentStreamId);

            // previousEquipInfo is set only once a previous node exists, so null means this is the
            // chain's first node.
            if (previousEquipInfo == null)
            {
                // Add the inlet link to the Schematic:
                StreamData streamData = new StreamData(previousEquipment, FirstStream, nextEquipment,
                                                       StreamData.StreamTypes.Oil);
                this.AddLinkToSchematic(sch, streamData,
                                        LinkType.StraightLine,
                                        currentNode.GetConnectionPoint(
                                            _cCONNID_HC_IN_START),
                                        currentNode.GetConnectionPoint(
                                            _cCONNID_HC_IN_END),
                                        Color.Green,
                                        Color.LightGreen, lineOutId);
            }
            else
            {
                // Add the 'Hydrocarbon Out' link to the Schematic:
                StreamData streamData =
                    new StreamData(previousEquipment,
                        this.GetStream(previousEquipment,frmMain.StreamType.HydrocarbonOut),
                        nextEquipment,
                        StreamData.StreamTypes.Oil);

                // Link type and start point come from the previous node, and the end point from
                // the current node's HCinEnd.
                this.AddLinkToSchematic(sch, streamData,
                                        previousEquipInfo.LinkTypeToNode(
                                            nextEquipInfo),
                                        previousNode.GetConnectionPoint(
                                            _cCONNID_HC_OUT_START),
                                        currentNode.GetConnectionPoint(
                                            _cCONNID_HC_IN_END),
                                        Color.Green,
                                        Color.LightGreen, lineOutId);
            }

            // If it's a desalting dehydrator, add the water heater:
            if (nextEquipment is DesaltingDehydrator)
            {
                // A desalting dehydrator also gets a water heater drawn before its water inlet.
                // The heater is the first HeatExchanger among the dehydrator's inbound links. It
                // is placed at the dehydrator's location less the layout offset to the
                // dehydrator's WinEnd point, and linked in blue from the heater's WoutStart to
                // that point.
                EquipmentNodeInfo dehyNodeInfo = nextEquipInfo;
                EquipmentNodeInfo waterHeaterNodeInfo =
                    this._EquipmentNodeInfoList[
                        _cEQUIPID_HX_ST_WATERHEATER];

                // Add the "Water Out" link to the Schematic:
                int lineWaterOutId = currentStreamId;
                // The water link's number is reserved before the heater node's own water inlet
                // takes the next one; continuing the example, 8 goes to this link and 9 to the
                // heater's inlet.
                ++currentStreamId;

                QFieldDevSubComponent waterHeater = null;
                foreach (QFieldDevSubComponent eqp in ((QFieldDevComponent)nextEquipment).InboundLinks.OfType<QFieldDevSubComponent>())
                {
                    if (eqp is HeatExchanger)
                    {
                        waterHeater = eqp as QFieldDevSubComponent;
                        break;
                    }
                }
                Node waterHeaterNode = this.AddNodeToSchematic(sch,
                    waterHeater, waterHeaterNodeInfo,
                    nodeLoc - waterHeaterNodeInfo.OffsetToNode(
                        dehyNodeInfo, _cCONNID_W_IN_END),
                    ref currentStreamId);
                // The heater's OilStream supplies the stream shown on this water link.
                StreamData streamData2 = new StreamData(
                    waterHeater, ((HeatExchanger)waterHeater).OilStream,
                    nextEquipment,
                    StreamData.StreamTypes.Water);
                this.AddLinkToSchematic(sch, streamData2,
                                        waterHeaterNodeInfo
                                            .LinkTypeToNode(dehyNodeInfo),
                                        waterHeaterNode.GetConnectionPoint(
                                            _cCONNID_W_OUT_START),
                                        currentNode.GetConnectionPoint(
                                            _cCONNID_W_IN_END),
                                        Color.Blue,
                                        Color.LightBlue, lineWaterOutId);
            }

            // Reset the loop:
            previousEquipment = nextEquipment;
            previousEquipType = nextEquipTypeString;
            previousLocation = nodeLoc;
            previousNode = currentNode;
            // Only the first outbound link is followed, so the chain is drawn as a single line of
            // equipment.
            if (nextEquipment.OutboundLinks.Count > 0)
            {
                OilProcessingMixer mixer = nextEquipment.OutboundLinks[0] 
                    as OilProcessingMixer;
                // Stopping here leaves the mixer for the caller, which links the streamlet to the
                // mixer's second inlet.
                if ((mixer != null) && (mixer.StreamletInputComponent == 
                    nextEquipment))
                {
                    break;
                }
                nextEquipment =
                    (QFieldDevSubComponent)nextEquipment.OutboundLinks[0];
            }
            else
            {
                nextEquipment = null;
            }
        }
        return previousNode;
    }

    /// <summary>
    /// Adds the node graphic at Location and tags it with the equipment. It then adds side-stream
    /// links chosen by the layout ID, each taking the next counter value. Finally the node is
    /// labelled with the equipment's Alias, shifted left by half the label's width.
    /// </summary>
    private Node AddNodeToSchematic(Schematic sch,
    QFieldDevSubComponent Equipment,
    EquipmentNodeInfo NodeToAdd,
    Point Location,
    ref int currentStreamId)
    {
        Node RetVal = NodeToAdd.AddToSchematic(sch, Location);
        StreamData otherOut, waterOut;
        RetVal.Tag = Equipment;
        otherOut = null;
        waterOut = null;
        string id = NodeToAdd.ID;

        // A three-phase separator gets two side links: first the water outlet in blue, then the
        // gas outlet in red, in that numbering order.
        if(id ==_cEQUIPID_SEP_3PH)
        {
            otherOut = new StreamData(Equipment, ((Separator)Equipment).WaterStream, null, StreamData.StreamTypes.Water);
            waterOut = new StreamData(Equipment, ((Separator)Equipment).GasStream, null, StreamData.StreamTypes.Gas);
            this.AddLinkToSchematic(sch, 
                otherOut,
                LinkType.StraightLine,
                RetVal.GetConnectionPoint(_cCONNID_W_OUT_START),
                RetVal.GetConnectionPoint(_cCONNID_W_OUT_END),
                Color.Blue, Color.LightBlue, 
                currentStreamId++);
            this.AddLinkToSchematic(sch, 
                waterOut,
                LinkType.StraightLine,
                RetVal.GetConnectionPoint(_cCONNID_G_OUT_START),
                RetVal.GetConnectionPoint(_cCONNID_G_OUT_END),
                Color.Red, Color.LightSalmon,
                currentStreamId++);
        }
        else if(    id ==_cEQUIPID_SEP_V ||
                    id==_cEQUIPID_SEP_2PH        )
        {
            // Two-phase separators, horizontal or vertical, get only the gas outlet.
            waterOut = new StreamData(Equipment, ((Separator)Equipment).GasStream, null, StreamData.StreamTypes.Gas);
            this.AddLinkToSchematic(sch,
                                    waterOut,
                                    LinkType.StraightLine,
                                    RetVal.GetConnectionPoint(
                                        _cCONNID_G_OUT_START),
                                    RetVal.GetConnectionPoint(
                                        _cCONNID_G_OUT_END),
                                    Color.Red,
                                    Color.LightSalmon,
                                    currentStreamId++);
        }
        else if(id==_cEQUIPID_HX_ST_WATERHEATER)
        {
            // Add the "Water In" link to the Schematic:
            if (Equipment != null)
            {
                // The water heater's inlet stub carries the model's water input stream, with the
                // heater as next equipment.
                otherOut = new StreamData(null, this._Data.OilProcessing.WaterInputStream, Equipment, StreamData.StreamTypes.Water);
            }
            this.AddLinkToSchematic(sch,
                                    otherOut,
                                    LinkType.StraightLine,
                                    RetVal.GetConnectionPoint(
                                        _cCONNID_W_IN_START),
                                    RetVal.GetConnectionPoint(
                                        _cCONNID_W_IN_END),
                                    Color.Blue,
                                    Color.LightBlue,
                                    currentStreamId++);
        }
        else if(id==_cEQUIPID_REBOILED_STABILISER)
        {
            // Add the "Gas" link to the Schematic:
            if (Equipment != null)
            {
                // The reboiled stabiliser's side link carries its gas stream.
                waterOut = new StreamData(Equipment, ((ReboiledStabiliser)Equipment).GasStream, null, StreamData.StreamTypes.Gas);
            }
            this.AddLinkToSchematic(sch,
                                    waterOut,
                                    LinkType.StraightLine,
                                    RetVal.GetConnectionPoint(
                                        _cCONNID_G_OUT_START),
                                    RetVal.GetConnectionPoint(
                                        _cCONNID_G_OUT_END),
                                    Color.Red,
                                    Color.LightSalmon,
                                    currentStreamId++);
        }
        else if( id == _cEQUIPID_DEHY_TANK_SETTLING                   ||
                 id == _cEQUIPID_DEHY_HEATER_TREATER                  ||
                 id == _cEQUIPID_DEHY_TANK_WASH                       ||
                 id == _cEQUIPID_DEHY_TANK_CONCENTRIC_WASH            ||
                 id == _cEQUIPID_DEHY_ELECTROSTATIC_COALESCER            )
        {
            // Add the "Water Out" link to the Schematic:
            if (Equipment != null)
            {
                // These dehydrator layouts get a water outlet stub; any other layout ID, such as
                // the mixer's, adds no side links.
                otherOut = new StreamData(Equipment, ((Dehydrator)Equipment).WaterStream, null, StreamData.StreamTypes.Water);
            }
            this.AddLinkToSchematic(sch, 
                                    otherOut,
                                    LinkType.StraightLine,
                                    RetVal.GetConnectionPoint(
                                        _cCONNID_W_OUT_START),
                                    RetVal.GetConnectionPoint(
                                        _cCONNID_W_OUT_END),
                                    Color.Blue, 
                                    Color.LightBlue, 
                                    currentStreamId++);
        }

        // Add the component data to the equipment node:
        InfoBox infobox = RetVal.InfoBox;
        // The node label shows the equipment's Alias.
        infobox.Text = Equipment.Alias;

        // Size the InfoBox correctly:
        using (Graphics graphics = sch.CreateGraphics())
        {
            // Refresh measures the label with a Graphics from the target schematic before its
            // Width is used for the offset below.
            infobox.Refresh(graphics);
        }
        infobox.Offset = new Size(-infobox.Width / 2, 0);
        infobox.Visible = true;

        return RetVal;
    }

    /// <summary>
    /// Writes the stream number into the StreamData, adds the link with an arrowhead at its end,
    /// colours it, tags it and labels it with the number in a small white box that cannot be moved.
    /// ShowStreamProperties later matches this label text to reselect the link.
    /// </summary>
    private LinkConnection AddLinkToSchematic(Schematic sch,
        StreamData TagData, LinkType lnktype, ConnectionPoint Start,
        ConnectionPoint End,
        Color UnselectedColor, Color SelectedColor, int StreamNumber)
    {
        // Identify the stream:
        TagData.StreamID = StreamNumber;

        // Add the link to the schematic:
        LinkConnection lnk = sch.AddLink(lnktype, Start, End);

        // Set the arrowhead direction: 
        lnk.DirectionArrowhead = Arrowhead.HeadOnEnd;

        // Set the colours based on the stream type:
        lnk.Color = UnselectedColor;
        lnk.ColorWhenSelected = SelectedColor;

        // Set the tag for the link: 
        lnk.Tag = TagData;

        // Add a label to the link:
        InfoBox ibx = (InfoBox)lnk.AddInfoBox();
        ibx.BaseFont = _cFONT_STREAM_LABEL;
        ibx.BackColor = Color.White;
        ibx.MinimumSize = _cMINSIZE_STREAM_LABEL;
        ibx.Text = StreamNumber.ToString();
        ibx.Movable = false;
        ibx.Visible = true;

        return lnk;
    }

    /// <summary>
    /// Maps equipment to the layout ID used as the key into _EquipmentNodeInfoList and by
    /// AddNodeToSchematic. Unknown separator or heat exchanger types and unrecognised equipment
    /// classes throw ApplicationException.
    /// </summary>
    private string GetEquipmentTypeString(QFieldDevSubComponent EquipmentItem)
    {
        string RetVal = string.Empty;

        if (EquipmentItem is Separator)
        {
            // Separator graphics follow the integer SeparatorType property: 4, 0 and 6 are mapped,
            // and any other value throws.
            int separatorType = ((IQTechnicalEngine)EquipmentItem)
                .Properties["SeparatorType"].ToInt();
            switch (separatorType)
            {
            case 4:
                RetVal = _cEQUIPID_SEP_3PH;
                break;
            case 0:
                RetVal = _cEQUIPID_SEP_2PH;
                break;
            case 6:
                RetVal = _cEQUIPID_SEP_V;
                break;
            default:
                throw new ApplicationException(string.Format(
                    "Unknown separator type ({0}).", separatorType));
            }
        }
        else if (EquipmentItem is HeatExchanger)
        {
            HeatExchanger heatExchanger = EquipmentItem as HeatExchanger;
            HeatExchanger.HeatExchangerType hxType = heatExchanger.HxType;
            switch (hxType)
            {
            case HeatExchanger.HeatExchangerType.FinFan:
                RetVal = _cEQUIPID_HX_AIR_COOLER;
                break;
            case HeatExchanger.HeatExchangerType.ShellAndTube:
            case HeatExchanger.HeatExchangerType.PlateAndFrame:
                // Shell-and-tube and plate-and-frame share the shell-and-tube graphics, chosen as
                // cooler or heater by IsCooler.
                RetVal = heatExchanger.IsCooler
                         ? _cEQUIPID_HX_ST_COOLER
                         : _cEQUIPID_HX_ST_HEATER;
                break;
            default:
                throw new ApplicationException(string.Format(
                    "Unknown separator type ({0}).", hxType));
            }
        }
        else if (EquipmentItem is Dehydrator)
        {
            // Type values 0 and 3 share one layout and the other listed values each map to their
            // own; an unlisted value leaves the result as an empty string.
            switch (((IQTechnicalEngine)EquipmentItem).Properties["Type"].ToInt())
            {
            case 0:
            case 3:
                RetVal = _cEQUIPID_DEHY_ELECTROSTATIC_COALESCER;
                break;
            case 1:
                RetVal = _cEQUIPID_DEHY_HEATER_TREATER;
                break;
            case 2:
                RetVal = _cEQUIPID_DEHY_MOLECULAR_SIEVE;
                break;
            case 5:
                RetVal = _cEQUIPID_DEHY_TANK_WASH;
                break;
            case 6:
                RetVal = _cEQUIPID_DEHY_TANK_CONCENTRIC_WASH;
                break;
            case 7:
                RetVal = _cEQUIPID_DEHY_TANK_SETTLING;
                break;
            default:
                break;
            }
        }
        else if (EquipmentItem is ReboiledStabiliser)
        {
            RetVal = _cEQUIPID_REBOILED_STABILISER;
        }
        else if (EquipmentItem is OilProcessingMixer)
        {
            RetVal = _cEQUIPID_MIXER;
        }
        else
        {
            // The exception names the equipment, which identifies the item without an entry in
            // this mapping.
            throw new ApplicationException(string.Format(
                "Unrecognised type of equipment ({0})", EquipmentItem.Name));
        }

        return RetVal;
    }

    /// <summary>
    /// Returns the requested outlet stream for heat exchangers, separators, dehydrators, reboiled
    /// stabilisers and mixers. An outlet type that equipment does not have, or an unknown equipment
    /// class, throws ApplicationException instead of returning null.
    /// </summary>
    private QStream GetStream(QFieldDevSubComponent Equipment, StreamType Type)
    {
        QStream RetVal = null;

        if (Equipment is HeatExchanger)
        {
            if (Type == StreamType.HydrocarbonOut)
            {
                RetVal = (Equipment as HeatExchanger).OilStream;
            }
            else
            {
                throw new ApplicationException(string.Format(
                    "Attempt to get invalid stream ({0}) from heat exchanger.",
                    Type.ToString()));
            }
        }
        else if (Equipment is Separator)
        {
            Separator separator = Equipment as Separator;
            switch (Type)
            {
            case StreamType.HydrocarbonOut:
                RetVal = separator.OilStream;
                break;
            case StreamType.GasOut:
                RetVal = separator.GasStream;
                break;
            case StreamType.WaterOut:
                RetVal = separator.WaterStream;
                break;
            default:
                throw new ApplicationException(string.Format(
                    "Attempt to get invalid stream ({0}) from separator.",
                    Type.ToString()));
            }
        }
        else if (Equipment is Dehydrator)
        {
            Dehydrator dehydrator = Equipment as Dehydrator;
            switch (Type)
            {
            case StreamType.HydrocarbonOut:
                RetVal = dehydrator.OilStream;
                break;
            case StreamType.WaterOut:
                RetVal = dehydrator.WaterStream;
                break;
            default:
                throw new ApplicationException(string.Format(
                    "Attempt to get invalid stream ({0}) from dehydrator.",
                    Type.ToString()));
            }
        }
        else if (Equipment is ReboiledStabiliser)
        {
            ReboiledStabiliser stabiliser = Equipment as ReboiledStabiliser;
            switch (Type)
            {
            case StreamType.HydrocarbonOut:
                RetVal = stabiliser.OilStream;
                break;
            case StreamType.GasOut:
                RetVal = stabiliser.GasStream;
                break;
            default:
                throw new ApplicationException(string.Format(
                    "Attempt to get invalid stream ({0}) from reboiled stabiliser.",
                    Type.ToString()));
            }
        }
        else
        {
            OilProcessingMixer mixer = Equipment as OilProcessingMixer;
            if (mixer == null)
            {
                throw new ApplicationException(
                    "Unable to GetStream of unknown equipment type");
            }

            if (Type == StreamType.HydrocarbonOut)
            {
                RetVal = mixer.OilStream;
            }
            else
            {
                throw new ApplicationException(string.Format(
                    "Attempt to get invalid stream ({0}) from mixer.",
                    Type.ToString()));
            }
        }

        return RetVal;
    }

#endregion
#region Toolbar actions

    /// <summary>
    /// Runs after every rebuild and selection change; it sets toggle states from the model and
    /// enables each editing button only when the model allows that action.
    /// </summary>
    private void UpdateToolbarBasedOnSelection()
    {
        // The test separator button reflects the model even when no oil processing is occurring.
        this.tbnTestSeparator.Pushed =
            this._Data.OilProcessing.TestSeparator != null;


        // With no oil processing occurring, every editing button is disabled and the concept combo
        // box is hidden.
        if (this._Data.OilProcessing.IsOilProcessingOccurring)
        {
            this.tbnReboiledStabiliser.Pushed 
                = this._Data.OilProcessing.ReboilerPresent();
            this.tbnReboiledStabiliser.Enabled   
                = this._Data.OilProcessing.CanToggleReboiler();
            this.tbnDehydrator.Pushed 
                = this._Data.OilProcessing.DehyPresent();
            this.tbnDehydrator.Enabled                             
                = this._Data.OilProcessing.CanToggleDehy();
            this.tbnDesalter.Pushed 
                = this._Data.OilProcessing.DesaltPresent();
            this.tbnDesalter.Enabled                               
                = this._Data.OilProcessing.CanToggleDesalt();

            QFieldDevSubComponent selEquipment = null;
            // Only the first selected node decides whether Delete is enabled.
            if (schMain.SelectedNodes.Count > 0)
            {
                selEquipment = 
                    schMain.SelectedNodes.GetByIndex(0).Tag as 
                        QFieldDevSubComponent;
            }
            if (selEquipment != null)
            {
                this.tbnDeleteEquipment.Enabled =
                    this._Data.OilProcessing.CanRemoveComponent(
                    selEquipment);
            }
            else
            {
                this.tbnDeleteEquipment.Enabled = false;
            }
            // Each insert button is enabled only if the selected link's stream accepts that
            // equipment type between its previous and next equipment.
            StreamData streamData = schMain.SelectedLink?.Tag as StreamData;
            if (streamData != null)
            {
                this.tbnInsertHeatExchanger.Enabled =
                    this._Data.OilProcessing.CanInsertEquipment(
                    OilProcessingSubComponentTypes.HeatExchanger,
                    streamData.Stream,
                    streamData.PreviousEquipment,
                    streamData.NextEquipment);

                this.tbnInsertMixer.Enabled =
                    this._Data.OilProcessing.CanInsertEquipment(
                    OilProcessingSubComponentTypes.Mixer,
                    streamData.Stream,
                    streamData.PreviousEquipment,
                    streamData.NextEquipment);

                this.tbnInsertSeparator.Enabled =
                    this._Data.OilProcessing.CanInsertEquipment(
                    OilProcessingSubComponentTypes.Separator,
                    streamData.Stream,
                    streamData.PreviousEquipment,
                    streamData.NextEquipment);
            }
            else
            {
                this.tbnInsertHeatExchanger.Enabled = false;
                this.tbnInsertMixer.Enabled = false;
                this.tbnInsertSeparator.Enabled = false;
            }

            this.qvalcboConcept.Visible = true;
        }
        else
        {
            this.tbnReboiledStabiliser.Enabled = false;
            this.tbnDehydrator.Enabled         = false;
            this.tbnDesalter.Enabled           = false;
            this.tbnInsertSeparator.Enabled    = false;
            this.tbnInsertHeatExchanger.Enabled= false;
            this.tbnInsertMixer.Enabled = false;
            this.tbnDeleteEquipment.Enabled    = false;
            this.qvalcboConcept.Visible = false;
        }

        // Print, preview and copy need something drawn: either the processing chain or a test
        // separator.
        if (this._Data.OilProcessing.IsOilProcessingOccurring ||
            this._Data.OilProcessing.TestSeparator != null)
        {
            this.tbnPrint.Enabled = true;
            this.tbnPrintPreview.Enabled = true;
            this.tbnCopyToClipboard.Enabled = true;
        }
        else
        {
            this.tbnPrint.Enabled = false;
            this.tbnPrintPreview.Enabled = false;
            this.tbnCopyToClipboard.Enabled = false;
        }
    }
#endregion

/// <summary>
/// Looks up the Concept for the combo box's key. Only when it differs from the current concept is
/// it made current, the configuration regenerated for it, and the schematic and messages refreshed.
/// Choosing the concept already current changes nothing.
/// </summary>
private void qvalcboConcept_ValueChanged(object sender, EventArgs e)
{
    if (((OilProcessingConceptSelector.Concept)this._allowedConcepts[this.qvalcboConcept.SelectedItemKey]).ThisConcept !=
        this._Data.ConceptSelector.CurrentConceptStruct.
            ThisConcept)
    {
        this._Data.ConceptSelector.CurrentConceptStruct = (OilProcessingConceptSelector.Concept)
            this._allowedConcepts[this.qvalcboConcept.SelectedItemKey];
        this._Data.ConceptSelector.GenerateConfiguration(
            this._Data.OilProcessing,
            this._Data.ConceptSelector
                .CurrentConceptStruct.ThisConcept);

        this.BuildSchematic();
        this.qsbrMain.RefreshMessages(_Data.OilProcessing);
    }
}

/// <summary>
/// Acts only when the combo box's value becomes unlocked. It unlocks SelectedConfiguration, runs a
/// full Calculate rather than CalculateMeOnly, and redraws. It then resets the combo box to
/// LastConcept's value as read after that calculation.
/// </summary>
private void qvalcboConcept_LockStatusChanged(object sender, EventArgs e)
{
    if (!this.qvalcboConcept.QValue.IsLocked)
    {
        this._Data.OilProcessing.Properties["SelectedConfiguration"]
            .IsLocked = false;

        this._Data.OilProcessing.Calculate();
        this.BuildSchematic();
        this.qsbrMain.RefreshMessages(_Data.OilProcessing);

        QValue concept = this._Data.OilProcessing.Properties["LastConcept"];
        this.qvalcboConcept.QValue.Parse(concept.ToInt());
        this.qvalcboConcept.RefreshValue();
    }
}

}
}
