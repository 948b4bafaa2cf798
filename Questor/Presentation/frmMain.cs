/*
 * Runs an editing window for a subsea network diagram. It draws each network of the supplied
 * subsea data onto a Schematic canvas, then keeps the canvas and the component model in step as
 * the user adds, links, duplicates, renames, edits and deletes items. Canvas nodes and links carry
 * their model component in Tag, and that is how the handlers find the component to change. A newly
 * placed node first carries a toolbar Tag string, which schMain_AddNodeFinished swaps for a new
 * component. Annotations and label settings live on the canvas, but they are copied back into the
 * subsea data before any rebuild, print or close, because BuildSchematic clears the canvas and
 * recreates it from that data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Application;
using RalnoTo.Questor.Core.Reporting;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Domain;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Presentation;
using RalnoTo.Questor.QuestorShared;
using Application = System.Windows.Forms.Application;

namespace RalnoTo.Questor.Presentation
{
  public class frmMain : frmProjectNotesDialog
  {
    #region  Fields/Constructors /Dispose

    /// <summary>
    /// Node image data file that the constructor hands to SubseaGraphics before any toolbar node or
    /// drop-down item is looked up.
    /// </summary>
    private const string _cSCHEMATIC_NODE_DATA_FILE = "SchematicNodeData.xml";
    /// <summary>
    /// Label given to the umbilical arrow in RefreshLink. schMain_LinkDoubleClick compares a
    /// clicked arrow's label with this value to choose the umbilical editor over the link editor,
    /// so both places must use this constant.
    /// </summary>
    private const string UmbArrowAbbr = "Umb";
    private const string _FORM_TITLE_RENAME_ITEM = "Rename item";
    private const string _FORM_TITLE_RENAME_LINK = "Rename link";
    private System.ComponentModel.IContainer components;
    private ImageList imlMainToolbar;
    private ToolBarButton tbrbtnSep1;
    private ToolBar tbrMain;
    private ToolBarButton tbrbtnWellSatellite_Water;
    private ToolBarButton tbrbtnRedraw;
    private ToolBarButton tbrbtnManifold_Commingling;
    private ToolBarButton tbrbtnWellSatellite_Gas;
    private ToolBarButton tbrbtnSep4;
    private ToolBarButton tbrbtnWellSatellite_Oil;
    private ToolBarButton tbrbtnSep3;
    private ToolBarButton tbrbtnSep2;
    private ToolBarButton tbrbtnLink;
    private ToolBarButton tbrbtnSep5;
    private ToolBarButton tbrbtnLabels;
    private ToolBarButton tbrbtnAnnotation;
    private Schematic schMain;
    private Button cmdPrint;
    private Button cmdPrintPreview;
    /// <summary>
    /// Subsea data being edited. It is set once in the public constructor and read by most methods,
    /// so BuildSchematic cannot run before it is assigned.
    /// </summary>
    private SubseaUI _Data;
    private QMessageStatusBar qsbrMain;
    private ToolBarButton tbrbtnSep6;
    private ToolBarButton tbrbtnSep7;
    private ToolBarButton tbrbtnClear;
    private Button cmdCopyImage;
    private ToolTip ttpMain;
    private ToolBarButton tbrbtnWellTemplate;
    private ToolBarButton tbrbtnEquipment;
    private ToolBarButton tbrbtnSep8;
    private ToolBarButton tbrbtnSimpleNode;
    private ToolBarButton tbrbtnSep9;
    /// <summary>
    /// Node most recently placed from the toolbar. schMain_AddNodeFinished sets it; the next
    /// mouse-up on the canvas stores its position in its component and then clears it.
    /// </summary>
    private Node _lastAddedNode;
    /// <summary>
    /// Component that the edit methods act on. Double-click and menu handlers assign it before they
    /// call EditItem, EditLink or EditUmbilical, and it keeps its last value between calls.
    /// </summary>
    private QFieldDevComponent _qfdc;
    /// <summary>
    /// Link-end move in progress, started from the link context menu. schMain_MoveLinkFinished
    /// finishes or aborts it and then sets it back to null.
    /// </summary>
    private LinkMove _MoveLinkOperation;
    /// <summary>
    /// Shared domain manager, used here only to copy data from original components to their
    /// duplicates.
    /// </summary>
    private DomainManager _domainManager = DomainManager.Instance();

    /// <summary>
    /// Builds the controls only. With no subsea data, no drop-down menus and no BuildSchematic
    /// call, this instance shows an empty diagram.
    /// </summary>
    private frmMain()
    {
      InitializeComponent();
    }

    public frmMain(SubseaUI SubseaData)
    {
      this.InitializeComponent();
      // The node image data is loaded before anything asks SubseaGraphics for item data, including
      // the two menu-click calls below.
      SubseaGraphics.ReadSchematicImageInfo(_cSCHEMATIC_NODE_DATA_FILE);

      var wellClusterContextMenu = new ContextMenu();
      
      // Depths 4, 6, 8, 10 and 12 give five items, "4 Well Cluster" through "12 Well Cluster". The
      // item text is the key that mnuWellCluster_Click passes to SubseaGraphics.GetSubseaItemData.
      for (int depth = 4; depth <= 12; depth += 2)
      {
        wellClusterContextMenu.MenuItems.Add(new MenuItem(depth + " Well Cluster", mnuWellCluster_Click));  
      }

      tbrbtnWellCluster.DropDownMenu = wellClusterContextMenu;
      
      var wellTemplateContextMenu = new ContextMenu();

      for (int depth = 4; depth <= 12; depth += 2)
      {
        wellTemplateContextMenu.MenuItems.Add(new MenuItem(depth + " Well Template", mnuWellTemplate_Click));
      }

      tbrbtnWellTemplate.DropDownMenu = wellTemplateContextMenu;
      // Calling the click handlers with each menu's first item gives both drop-down buttons an
      // image, a tooltip and a Tag, so clicking a button before choosing from its menu still adds
      // a node of the first kind.
      mnuWellCluster_Click(wellClusterContextMenu.MenuItems[0], EventArgs.Empty);
      mnuWellTemplate_Click(wellTemplateContextMenu.MenuItems[0], EventArgs.Empty);

      // Must be assigned before BuildSchematic, which reads the networks, annotations and label
      // settings from it.
      _Data = SubseaData;
      BuildSchematic();

      Cursor.Current = Cursors.Default;
    }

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

    #region Properties

    /// <summary>
    /// Drop-down toolbar button whose Tag, image and tooltip are replaced by the well-cluster menu
    /// item clicked last. tbrMain_ButtonClick uses that Tag as the node kind to add.
    /// </summary>
    private ToolBarButton tbrbtnWellCluster;

    #endregion

    #region Windows Form Designer generated code

    /// <summary>
    /// Lays out the toolbar, the schematic, the status bar and the bottom buttons, and wires the
    /// schematic, toolbar and form events to the handlers below. Each fixed toolbar Tag string here
    /// is a key that tbrMain_ButtonClick switches on; any Tag it does not recognise is treated as a
    /// node kind.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
      NodeList nodeList1 = new NodeList();
      this.imlMainToolbar = new System.Windows.Forms.ImageList(this.components);
      this.tbrMain = new System.Windows.Forms.ToolBar();
      this.tbrbtnSep1 = new System.Windows.Forms.ToolBarButton();
      this.tbrbtnWellCluster = new System.Windows.Forms.ToolBarButton();
      this.tbrbtnSep2 = new System.Windows.Forms.ToolBarButton();
      this.tbrbtnWellTemplate = new System.Windows.Forms.ToolBarButton();
      this.tbrbtnSep3 = new System.Windows.Forms.ToolBarButton();
      this.tbrbtnWellSatellite_Oil = new System.Windows.Forms.ToolBarButton();
      this.tbrbtnWellSatellite_Gas = new System.Windows.Forms.ToolBarButton();
      this.tbrbtnWellSatellite_Water = new System.Windows.Forms.ToolBarButton();
      this.tbrbtnSep4 = new System.Windows.Forms.ToolBarButton();
      this.tbrbtnManifold_Commingling = new System.Windows.Forms.ToolBarButton();
      this.tbrbtnSep5 = new System.Windows.Forms.ToolBarButton();
      this.tbrbtnEquipment = new System.Windows.Forms.ToolBarButton();
      this.tbrbtnSep6 = new System.Windows.Forms.ToolBarButton();
      this.tbrbtnSimpleNode = new System.Windows.Forms.ToolBarButton();
      this.tbrbtnSep7 = new System.Windows.Forms.ToolBarButton();
      this.tbrbtnLink = new System.Windows.Forms.ToolBarButton();
      this.tbrbtnSep8 = new System.Windows.Forms.ToolBarButton();
      this.tbrbtnLabels = new System.Windows.Forms.ToolBarButton();
      this.tbrbtnAnnotation = new System.Windows.Forms.ToolBarButton();
      this.tbrbtnSep9 = new System.Windows.Forms.ToolBarButton();
      this.tbrbtnRedraw = new System.Windows.Forms.ToolBarButton();
      this.tbrbtnClear = new System.Windows.Forms.ToolBarButton();
      this.schMain = new Schematic();
      this.cmdPrint = new System.Windows.Forms.Button();
      this.cmdPrintPreview = new System.Windows.Forms.Button();
      this.qsbrMain = new RalnoTo.Questor.CoreUI.QMessageStatusBar();
      this.cmdCopyImage = new System.Windows.Forms.Button();
      this.ttpMain = new System.Windows.Forms.ToolTip(this.components);
      this.pnlButtons.SuspendLayout();
      this.SuspendLayout();
      // 
      // pnlButtons
      // 
      this.pnlButtons.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.pnlButtons.Controls.Add(this.cmdPrintPreview);
      this.pnlButtons.Controls.Add(this.cmdPrint);
      this.pnlButtons.Controls.Add(this.cmdCopyImage);
      this.pnlButtons.Dock = System.Windows.Forms.DockStyle.None;
      this.pnlButtons.Location = new System.Drawing.Point(0, 561);
      this.pnlButtons.Size = new System.Drawing.Size(880, 30);
      this.pnlButtons.TabIndex = 2;
      this.pnlButtons.Controls.SetChildIndex(this.cmdCopyImage, 0);
      this.pnlButtons.Controls.SetChildIndex(this.cmdPrint, 0);
      this.pnlButtons.Controls.SetChildIndex(this.cmdPrintPreview, 0);
      this.pnlButtons.Controls.SetChildIndex(this.cmdOK, 0);
      this.pnlButtons.Controls.SetChildIndex(this.cmdCancel, 0);
      this.cmdOK.Location = new System.Drawing.Point(718, 4);
      this.cmdOK.TabIndex = 2;
      this.cmdCancel.Location = new System.Drawing.Point(797, 4);
      this.cmdCancel.TabIndex = 3;
      // 
      // imlMainToolbar
      // 
      this.imlMainToolbar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlMainToolbar.ImageStream")));
      this.imlMainToolbar.TransparentColor = System.Drawing.Color.Transparent;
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
      this.imlMainToolbar.Images.SetKeyName(13, "");
      this.imlMainToolbar.Images.SetKeyName(14, "");
      this.imlMainToolbar.Images.SetKeyName(15, "");
      this.imlMainToolbar.Images.SetKeyName(16, "");
      this.imlMainToolbar.Images.SetKeyName(17, "");
      this.imlMainToolbar.Images.SetKeyName(18, "");
      this.imlMainToolbar.Images.SetKeyName(19, "");
      this.imlMainToolbar.Images.SetKeyName(20, "");
      this.imlMainToolbar.Images.SetKeyName(21, "");
      this.imlMainToolbar.Images.SetKeyName(22, "");
      this.imlMainToolbar.Images.SetKeyName(23, "");
      this.imlMainToolbar.Images.SetKeyName(24, "");
      // 
      // tbrMain
      // 
      this.tbrMain.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.tbrbtnSep1,
            this.tbrbtnWellCluster,
            this.tbrbtnSep2,
            this.tbrbtnWellTemplate,
            this.tbrbtnSep3,
            this.tbrbtnWellSatellite_Oil,
            this.tbrbtnWellSatellite_Gas,
            this.tbrbtnWellSatellite_Water,
            this.tbrbtnSep4,
            this.tbrbtnManifold_Commingling,
            this.tbrbtnSep5,
            this.tbrbtnEquipment,
            this.tbrbtnSep6,
            this.tbrbtnSimpleNode,
            this.tbrbtnSep7,
            this.tbrbtnLink,
            this.tbrbtnSep8,
            this.tbrbtnLabels,
            this.tbrbtnAnnotation,
            this.tbrbtnSep9,
            this.tbrbtnRedraw,
            this.tbrbtnClear});
      this.tbrMain.ButtonSize = new System.Drawing.Size(32, 32);
      this.tbrMain.DropDownArrows = true;
      this.tbrMain.ImageList = this.imlMainToolbar;
      this.tbrMain.Location = new System.Drawing.Point(0, 0);
      this.tbrMain.Name = "tbrMain";
      this.tbrMain.ShowToolTips = true;
      this.tbrMain.Size = new System.Drawing.Size(892, 44);
      this.tbrMain.TabIndex = 0;
      this.tbrMain.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.tbrMain_ButtonClick);
      // 
      // tbrbtnSep1
      // 
      this.tbrbtnSep1.Name = "tbrbtnSep1";
      this.tbrbtnSep1.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
      // 
      // tbrbtnWellCluster
      // 
      this.tbrbtnWellCluster.Name = "tbrbtnWellCluster";
      this.tbrbtnWellCluster.Style = System.Windows.Forms.ToolBarButtonStyle.DropDownButton;
      this.tbrbtnWellCluster.Tag = "";
      // 
      // tbrbtnSep2
      // 
      this.tbrbtnSep2.Name = "tbrbtnSep2";
      this.tbrbtnSep2.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
      // 
      // tbrbtnWellTemplate
      // 
      this.tbrbtnWellTemplate.Name = "tbrbtnWellTemplate";
      this.tbrbtnWellTemplate.Style = System.Windows.Forms.ToolBarButtonStyle.DropDownButton;
      this.tbrbtnWellTemplate.Tag = "";
      // 
      // tbrbtnSep3
      // 
      this.tbrbtnSep3.Name = "tbrbtnSep3";
      this.tbrbtnSep3.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
      // 
      // tbrbtnWellSatellite_Oil
      // 
      this.tbrbtnWellSatellite_Oil.ImageIndex = 8;
      this.tbrbtnWellSatellite_Oil.Name = "tbrbtnWellSatellite_Oil";
      this.tbrbtnWellSatellite_Oil.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
      this.tbrbtnWellSatellite_Oil.Tag = "WellSatellite_Oil";
      this.tbrbtnWellSatellite_Oil.ToolTipText = "Production satellite well";
      // 
      // tbrbtnWellSatellite_Gas
      // 
      this.tbrbtnWellSatellite_Gas.ImageIndex = 7;
      this.tbrbtnWellSatellite_Gas.Name = "tbrbtnWellSatellite_Gas";
      this.tbrbtnWellSatellite_Gas.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
      this.tbrbtnWellSatellite_Gas.Tag = "WellSatellite_Gas";
      this.tbrbtnWellSatellite_Gas.ToolTipText = "Gas injection satellite well";
      // 
      // tbrbtnWellSatellite_Water
      // 
      this.tbrbtnWellSatellite_Water.ImageIndex = 9;
      this.tbrbtnWellSatellite_Water.Name = "tbrbtnWellSatellite_Water";
      this.tbrbtnWellSatellite_Water.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
      this.tbrbtnWellSatellite_Water.Tag = "WellSatellite_Water";
      this.tbrbtnWellSatellite_Water.ToolTipText = "Water injection satellite well";
      // 
      // tbrbtnSep4
      // 
      this.tbrbtnSep4.Name = "tbrbtnSep4";
      this.tbrbtnSep4.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
      // 
      // tbrbtnManifold_Commingling
      // 
      this.tbrbtnManifold_Commingling.ImageIndex = 0;
      this.tbrbtnManifold_Commingling.Name = "tbrbtnManifold_Commingling";
      this.tbrbtnManifold_Commingling.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
      this.tbrbtnManifold_Commingling.Tag = "Manifold_Commingling";
      this.tbrbtnManifold_Commingling.ToolTipText = "Commingling manifold";
      // 
      // tbrbtnSep5
      // 
      this.tbrbtnSep5.Name = "tbrbtnSep5";
      this.tbrbtnSep5.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
      // 
      // tbrbtnEquipment
      // 
      this.tbrbtnEquipment.ImageIndex = 23;
      this.tbrbtnEquipment.Name = "tbrbtnEquipment";
      this.tbrbtnEquipment.Tag = "Equipment";
      this.tbrbtnEquipment.ToolTipText = "Equipment";
      // 
      // tbrbtnSep6
      // 
      this.tbrbtnSep6.Name = "tbrbtnSep6";
      this.tbrbtnSep6.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
      // 
      // tbrbtnSimpleNode
      // 
      this.tbrbtnSimpleNode.ImageIndex = 24;
      this.tbrbtnSimpleNode.Name = "tbrbtnSimpleNode";
      this.tbrbtnSimpleNode.Tag = "SimpleNode";
      this.tbrbtnSimpleNode.ToolTipText = "Simple node";
      // 
      // tbrbtnSep7
      // 
      this.tbrbtnSep7.Name = "tbrbtnSep7";
      this.tbrbtnSep7.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
      // 
      // tbrbtnLink
      // 
      this.tbrbtnLink.ImageIndex = 15;
      this.tbrbtnLink.Name = "tbrbtnLink";
      this.tbrbtnLink.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
      this.tbrbtnLink.Tag = "Link";
      this.tbrbtnLink.ToolTipText = "Link";
      // 
      // tbrbtnSep8
      // 
      this.tbrbtnSep8.Name = "tbrbtnSep8";
      this.tbrbtnSep8.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
      // 
      // tbrbtnLabels
      // 
      this.tbrbtnLabels.ImageIndex = 22;
      this.tbrbtnLabels.Name = "tbrbtnLabels";
      this.tbrbtnLabels.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
      this.tbrbtnLabels.Tag = "Labels";
      this.tbrbtnLabels.ToolTipText = "Hide all component labels";
      // 
      // tbrbtnAnnotation
      // 
      this.tbrbtnAnnotation.ImageIndex = 21;
      this.tbrbtnAnnotation.Name = "tbrbtnAnnotation";
      this.tbrbtnAnnotation.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
      this.tbrbtnAnnotation.Tag = "Annotation";
      this.tbrbtnAnnotation.ToolTipText = "Annotation label";
      // 
      // tbrbtnSep9
      // 
      this.tbrbtnSep9.Name = "tbrbtnSep9";
      this.tbrbtnSep9.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
      // 
      // tbrbtnRedraw
      // 
      this.tbrbtnRedraw.ImageIndex = 17;
      this.tbrbtnRedraw.Name = "tbrbtnRedraw";
      this.tbrbtnRedraw.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
      this.tbrbtnRedraw.Tag = "Redraw";
      this.tbrbtnRedraw.ToolTipText = "Redraw the configuration";
      // 
      // tbrbtnClear
      // 
      this.tbrbtnClear.ImageIndex = 18;
      this.tbrbtnClear.Name = "tbrbtnClear";
      this.tbrbtnClear.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
      this.tbrbtnClear.Tag = "Clear";
      this.tbrbtnClear.ToolTipText = "Clear all";
      // 
      // schMain
      // 
      this.schMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.schMain.BackColor = System.Drawing.Color.White;
      this.schMain.Location = new System.Drawing.Point(0, 44);
      this.schMain.Name = "schMain";
      this.schMain.SelectedNodes = nodeList1;
      this.schMain.Size = new System.Drawing.Size(892, 486);
      this.schMain.TabIndex = 1;
      this.schMain.AddLinkFinished += new AddLinkFinishedEventHandler(this.schMain_AddLinkFinished);
      this.schMain.MoveLinkFinished += new MoveLinkFinishedEventHandler(this.schMain_MoveLinkFinished);
      this.schMain.AddNodeFinished += new AddNodeFinishedEventHandler(this.schMain_AddNodeFinished);
      this.schMain.DuplicateNodesFinished += new DuplicateNodesFinishedEventHandler(this.schMain_DuplicateNodesFinished);
      this.schMain.AddCanvasInfoBoxFinished += new AddCanvasInfoBoxFinishedEventHandler(this.schMain_AddCanvasInfoBoxFinished);
      this.schMain.NodeContextMenuRequest += new NodeContextMenuRequestEventHandler(this.schMain_NodeContextMenuRequest);
      this.schMain.LinkContextMenuRequest += new LinkContextMenuRequestEventHandler(this.schMain_LinkContextMenuRequest);
      this.schMain.InfoBoxContextMenuRequest += new InfoBoxContextMenuRequestEventHandler(this.schMain_InfoBoxContextMenuRequest);
      this.schMain.NodeDoubleClick += new NodeDoubleClickEventHandler(this.schMain_NodeDoubleClick);
      this.schMain.LinkDoubleClick += new LinkDoubleClickEventHandler(this.schMain_LinkDoubleClick);
      this.schMain.InfoBoxDoubleClick += new InfoBoxDoubleClickEventHandler(this.schMain_InfoBoxDoubleClick);
      this.schMain.NodesMoved += new NodesMovedEventHandler(this.schMain_NodesMoved);
      this.schMain.ValidateConnection += new ValidateConnectionEventHandler(this.schMain_ValidateConnection);
      this.schMain.PickNodeConnectionPointsForLink += new PickNodeConnectionPointsForLinkEventHandler(this.schMain_PickNodeConnectionPointsForLink);
      this.schMain.LinkTooltipRequest += new LinkTooltipRequestEventHandler(schMain_LinkTooltipRequest);
      this.schMain.KeyDown += new System.Windows.Forms.KeyEventHandler(this.schMain_KeyDown);
      this.schMain.MouseUp += new System.Windows.Forms.MouseEventHandler(this.schMain_MouseUp);
      // 
      // cmdPrint
      // 
      this.cmdPrint.Anchor = System.Windows.Forms.AnchorStyles.Right;
      this.cmdPrint.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.cmdPrint.Location = new System.Drawing.Point(540, 4);
      this.cmdPrint.Name = "cmdPrint";
      this.cmdPrint.Size = new System.Drawing.Size(75, 23);
      this.cmdPrint.TabIndex = 0;
      this.cmdPrint.Text = "Print";
      this.cmdPrint.Click += new System.EventHandler(this.cmdPrint_Click);
      // 
      // cmdPrintPreview
      // 
      this.cmdPrintPreview.Anchor = System.Windows.Forms.AnchorStyles.Right;
      this.cmdPrintPreview.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.cmdPrintPreview.Location = new System.Drawing.Point(620, 4);
      this.cmdPrintPreview.Name = "cmdPrintPreview";
      this.cmdPrintPreview.Size = new System.Drawing.Size(75, 23);
      this.cmdPrintPreview.TabIndex = 1;
      this.cmdPrintPreview.Text = "Preview";
      this.cmdPrintPreview.Click += new System.EventHandler(this.cmdPrintPreview_Click);
      // 
      // qsbrMain
      // 
      this.qsbrMain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.qsbrMain.EmailTooltip = null;
      this.qsbrMain.HyperlinkAddress = null;
      this.qsbrMain.Location = new System.Drawing.Point(0, 531);
      this.qsbrMain.Name = "qsbrMain";
      this.qsbrMain.Size = new System.Drawing.Size(892, 28);
      this.qsbrMain.StatusTextWidth = 300;
      this.qsbrMain.TabIndex = 5;
      // 
      // cmdCopyImage
      // 
      this.cmdCopyImage.Anchor = System.Windows.Forms.AnchorStyles.Right;
      this.cmdCopyImage.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.cmdCopyImage.Location = new System.Drawing.Point(452, 4);
      this.cmdCopyImage.Name = "cmdCopyImage";
      this.cmdCopyImage.Size = new System.Drawing.Size(75, 23);
      this.cmdCopyImage.TabIndex = 6;
      this.cmdCopyImage.Text = "Copy image";
      this.ttpMain.SetToolTip(this.cmdCopyImage, "Copy schematic image to clipboard");
      this.cmdCopyImage.Click += new System.EventHandler(this.cmdCopyImage_Click);
      // 
      // frmMain
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.CancelButton = null;
      this.ClientSize = new System.Drawing.Size(892, 591);
      this.ControlBox = false;
      this.Controls.Add(this.schMain);
      this.Controls.Add(this.tbrMain);
      this.Controls.Add(this.qsbrMain);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.MinimumSize = new System.Drawing.Size(800, 500);
      this.Name = "frmMain";
      this.ShowInTaskbar = false;
      this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
      this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
      this.Text = "Subsea configuration";
      this.Closed += new System.EventHandler(this.frmMain_Closed);
      this.Load += new System.EventHandler(this.frmMain_Load);
      this.Controls.SetChildIndex(this.qsbrMain, 0);
      this.Controls.SetChildIndex(this.tbrMain, 0);
      this.Controls.SetChildIndex(this.schMain, 0);
      this.Controls.SetChildIndex(this.pnlButtons, 0);
      this.pnlButtons.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    #region General Methods/Event Handling

    /// <summary>
    /// Clears the stored-position flag on every node component and resets every sub-component's
    /// info box offset, across all networks. A rebuild after this no longer carries the positions
    /// and label offsets saved by schMain_NodesMoved and schMain_MouseUp. A component that
    /// implements both interfaces gets both resets.
    /// </summary>
    private void ResetPositions()
    {
      foreach (var network in this._Data.SubseaData.SubProject.NetworkList)
      {
        foreach (var comp in network.ComponentsSorted)
        {
          if (comp is IComponentSubseaNode)
          {
            var node = comp as IComponentSubseaNode;
            node.IsPositionStored = false;
          }

          if (comp is IComponentSubseaSubComponent)
          {
            var sub = comp as IComponentSubseaSubComponent;
            sub.ResetInfoBoxOffset();
          }
        }
      }
    }

    /// <summary>
    /// Redraws the whole diagram from the subsea data. It clears the canvas and scrolls to the top,
    /// then gives each drawn network an equal strip of the visible width. Finally it reapplies link
    /// arrows, stored annotations and label visibility. Anything that exists only on the canvas is
    /// lost, which is why callers run PersistAnnotations first.
    /// </summary>
    private void BuildSchematic()
    {
      this.schMain.Clear();
      this.schMain.SetVisibleAreaTopLeft(new Point(0, 40));

      //Skip networks that consist of the installation alone
      var networksWithMoreThanOneNode = 
        _Data.SubseaData.SubProject.NetworkList
        .Where(n => n.ComponentCount != 1 || !(n.FirstComponent is SubseaInstallation));

      var networkIndex = 0;
      // Worked example: a visible width of 900 with three drawn networks gives 300 each, so the
      // network at index 1 gets the strip from 300 to 600. Math.Max keeps the divisor at 1 or more
      // when every network is skipped, and the loop then draws nothing. The filter is a deferred
      // query, so Count() and the foreach each run it over NetworkList.
      var areaWidthForEachNetwork = 
        this.schMain.VisibleArea.Width / Math.Max(1, networksWithMoreThanOneNode.Count());
      foreach (var comp in networksWithMoreThanOneNode)
      {
        var left = areaWidthForEachNetwork * networkIndex;
        var networkArea = 
          Rectangle.FromLTRB(left, schMain.Top, left + areaWidthForEachNetwork, schMain.Bottom);
        SubseaNetworkRenderer.Render(this.schMain, comp, networkArea);
        networkIndex++;
      }

      // Arrows are rebuilt only after every network is drawn, because RefreshLink reads the
      // component tags on each connection's end nodes. Annotations and label visibility are
      // applied last, to the finished canvas.
      this.CheckLinkTags();
      this.AddAnnotations();
      this.SetLabelVisibility();
    }

    /// <summary>
    /// Used once a node has been placed. The labels button keeps its state because it stands for
    /// the lasting hide-all-labels setting, not for an action in progress.
    /// </summary>
    private void ResetToolbarButtons()
    {
      //Unpush all controls except labels button
      foreach (ToolBarButton tbrbtn in this.tbrMain.Buttons)
      {
        if (tbrbtn.Name != "tbrbtnLabels")
        {
          tbrbtn.Pushed = false;
        }
      }
    }

    /// <summary>
    /// Used when a toolbar button is clicked. The clicked button keeps its state as well, so a
    /// toggle such as Link or Annotation stays pushed while its action runs.
    /// </summary>
    private void ResetToolbarButtons(ToolBarButton Pressed)
    {
      //Unpush all controls except labels button
      foreach (ToolBarButton tbrbtn in this.tbrMain.Buttons)
      {
        if (tbrbtn.Name != "tbrbtnLabels" && tbrbtn != Pressed)
        {
          tbrbtn.Pushed = false;
        }
      }
    }

    /// <summary>
    /// Deletes the current selection, checked in the order link, annotation, nodes; only the first
    /// kind found is handled in a call. Answering No to any prompt changes nothing. Deleting an
    /// annotation does not set itemDeleted, so AfterDeletionTidyUp runs only after link or node
    /// deletions.
    /// </summary>
    private void DeleteUserSelectedItems()
    {
      var itemDeleted = false;

      if (schMain.SelectedLink != null)
      {
        if (MessageBox.Show(this, "Are you sure you want to delete this link?",
                            Application.ProductName, MessageBoxButtons.YesNo,
                            MessageBoxIcon.Exclamation) == DialogResult.No)
        {
          return;
        }

        itemDeleted = true;

        // The model link is removed before the canvas connection, while SelectedLink and its Tag
        // can still be read.
        this._Data.SubseaData.Configuration.RemoveSubseaLink((QFieldDevComponent)schMain.SelectedLink.Tag);
        this.schMain.DeleteConnection(schMain.SelectedLink.ID);
      }
      else if (this.schMain.SelectedInfoBox != null)
      {
        var canvasInfoBox = this.schMain.SelectedInfoBox as CanvasInfoBox;
        if (canvasInfoBox != null)
        {
          DeleteCanvasInfoBox(canvasInfoBox);
        }
      }
      // node
      else if (this.schMain.SelectedNodes != null)
      {
        // DeleteNodes shows its own prompt. It returns false when only root nodes were selected or
        // the user answered No.
        itemDeleted = this.DeleteNodes(this.schMain.SelectedNodes, true);
      }

      if (itemDeleted)
      {
        this.AfterDeletionTidyUp();
      }
    }

    /// <summary>
    /// Removes the given nodes and their components, but never a riser base or tie-back root; each
    /// root met writes a status-bar message instead. Returns true once at least one node with a
    /// component Tag has been removed. Passing false for IsConfirmationRequired skips the prompt;
    /// DeleteAllNodes does this because it has already asked.
    /// </summary>
    private bool DeleteNodes(NodeList ListOfNodesToDelete, Boolean IsConfirmationRequired)
    {
      var itemDeleted = false;

      if (ListOfNodesToDelete.Count > 0)
      {
        var listwithoutRootNode = new NodeList();
        //remove the root component - its always the manifold of type riser base or tieback (required for subsea models)
        foreach (Node nodeToDelete in ListOfNodesToDelete)
        {
          if (IsRootNode(nodeToDelete))
          {
            // The cast and the Type read rely on IsRootNode having found a SubseaManifold in the
            // Tag.
            var manifold = (nodeToDelete.Tag as SubseaManifold) as IQTechnicalEngine;
            var configType = (SubseaConfigItemType)manifold.Properties["Type"].ToInt();
            if (configType == SubseaConfigItemType.RiserBase)
            {
              this.qsbrMain.Text = "Cannot delete riser base. Subsea requires a root component.";
            }
            else if (configType == SubseaConfigItemType.TieBack)
            {
              this.qsbrMain.Text = "Cannot delete tie-back. Subsea requires a root component.";
            }
          }
          else
          {
            //just add it to list
            listwithoutRootNode.Add(nodeToDelete);
          }
        }

        if (listwithoutRootNode.Count > 0)
        {
          DialogResult result;
          if (IsConfirmationRequired)
          {
            var text = "Are you sure you want to delete the selected item(s)? Associated link(s) will also be removed.";
            result = MessageBox.Show(this, text, Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
          }
          else
          {
            result = DialogResult.Yes;
          }

          if (result == DialogResult.No) { return itemDeleted; }
          // refreshMessages is true only for the last component. For example, three nodes give
          // false, false, true, so the configuration refreshes its messages once and not after
          // each removal.
          var totalCountOfComponents = listwithoutRootNode.Count;
          var counter = 0;
          foreach (Node nodeToDelete in listwithoutRootNode)
          {
            var comp = nodeToDelete.Tag as QFieldDevComponent;
            if (comp != null)
            {
              counter++;
              var refreshMessages = counter == totalCountOfComponents;
              this._Data.SubseaData.Configuration.RemoveSubseaNodeComponent(comp, refreshMessages);
              this.schMain.DeleteNode(nodeToDelete);
              itemDeleted = true;
            }
          }

          if (!itemDeleted) { return itemDeleted; }
          // The scroll position is saved here because BuildSchematic scrolls back to the top.
          // Restoring it afterwards keeps the user's view.
          var x = schMain.VisibleArea.X;
          var y = schMain.VisibleArea.Y;
          // Canvas annotations are copied into the subsea data first, because BuildSchematic
          // clears the canvas and recreates the annotations from that data.
          this.PersistAnnotations();
          BuildSchematic();

          schMain.SetVisibleAreaTopLeft(new Point(x, y));

          //Refresh validation messages
          RefreshMessageList();
        }
      }

      return itemDeleted;
    }

    /// <summary>
    /// Asks before removing an annotation, with No as the default button, so pressing Enter keeps
    /// it. Returns true only when the annotation was deleted. Only the canvas changes here; the
    /// stored list catches up at the next PersistAnnotations.
    /// </summary>
    private bool DeleteCanvasInfoBox(CanvasInfoBox infoBoxToDelete)
    {
      var userDecision = MessageBox.Show(this, "Are you sure you want to delete the selected annotation?", "Delete confirmation",
                                         MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);

      if (userDecision == DialogResult.Yes)
      {
        Cursor.Current = Cursors.WaitCursor;
        this.schMain.DeleteCanvasInfoBox(infoBoxToDelete.ID);
        this.schMain.Refresh();
        Cursor.Current = Cursors.Default;
      }

      return (userDecision == DialogResult.Yes);
    }

    /// <summary>
    /// Rebuilds the diagram after a deletion and lets the subsea data update its GUI actions and
    /// daisy chaining. It then rewrites each sub-component's label text, recomputes link arrows
    /// with one redraw and refreshes the messages. The rebuild comes first so that the label and
    /// link refreshes act on the new canvas objects.
    /// </summary>
    private void AfterDeletionTidyUp()
    {
      BuildSchematic();

      _Data.SubseaData.UpdateUserSubseaGUIActions();
      _Data.SubseaData.UpdateDaisyChaining();

      foreach (QFieldDevComponent subcomp in _Data.SubseaData.SubProject.SubComponents)
      {
        RefreshComponentInfoBox(subcomp);
      }

      RefreshAllLinks(true);

      //Refresh validation messages
      RefreshMessageList();
    }

    /// <summary>
    /// Hands every subproject component except the installation sub-component to the status bar,
    /// which shows their validation messages. If the installation sub-component is not a
    /// SubseaInstallation, the `as` cast yields null and nothing is filtered out.
    /// </summary>
    private void RefreshMessageList()
    {
      //Filter out the installation item from messages
      var installation = _Data.SubseaData.InstallationSubComponent as SubseaInstallation;
      var qfdcList =
        this._Data.SubseaData.SubProject.Components.Where(c => c != installation);

      //Refresh the list
      qsbrMain.RefreshMessages(qfdcList);
    }

    private void DeleteAllNodes()
    {
      // Any answer other than No goes ahead. The first root node found is taken out of the list
      // and the loop stops there; the remaining nodes are deleted without a second prompt.
      if (MessageBox.Show(this, "Clear all subsea items and links ( except the root component )?",
                          Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) != DialogResult.No)
      {
        //Remove the root node before , we do not want to delete this, bit is in the list of nodes.
        var listwithoutRootNode = schMain.Nodes;
        foreach (Node nodeToDelete in listwithoutRootNode)
        {
          if (IsRootNode(nodeToDelete))
          {
            //just remove it                
            listwithoutRootNode.Remove(nodeToDelete.ID);
            break;
          }
        }

        if (listwithoutRootNode.Count > 0)
        {
          var result = DeleteNodes(listwithoutRootNode, false);
          if (result)
          {
            this.AfterDeletionTidyUp();
          }
        }
      }
    }

    /// <summary>
    /// True when the node's Tag is a SubseaManifold whose Type property is RiserBase or TieBack.
    /// False for a null node, a tag that is not a manifold, or any other manifold type. The delete,
    /// duplicate and menu code uses this to keep the diagram's root component.
    /// </summary>
    private bool IsRootNode(Node NodeToCheck)
    {
      var isRoot = false;
      if (NodeToCheck == null) { return false; }

      //test for riser base in the selected nodelist
      var manifold = NodeToCheck.Tag as SubseaManifold;
      if (manifold != null)
      {
        var componentType = (SubseaConfigItemType)(manifold as IQTechnicalEngine).Properties["Type"].ToInt();
        if (componentType == SubseaConfigItemType.RiserBase)
        {
          isRoot = true;
        }
        else if (componentType == SubseaConfigItemType.TieBack)
        {
          isRoot = true;
        }
      }

      return isRoot;
    }

    /// <summary>
    /// Opens the editor that matches the type of _qfdc: item, commingling manifold, any other
    /// manifold, equipment, or simple node. Any other type does nothing. Each path refreshes links
    /// and messages only when its dialog returns OK.
    /// </summary>
    private void EditItem()
    {
      var item = _qfdc as SubseaItem;
      if (item != null)
      {
        using (var SubseaItemDialog = new frmSubseaItem(item, _Data.SubseaData))
        {
          if (SubseaItemDialog.ShowDialog(this) == DialogResult.OK)
          {
            // After an item edit, a fresh node is built from the item and swapped in for the old
            // one, keeping the component's label visibility. The old node is taken as the first
            // selected node, so the edited node must be the selected one.
            var oldNode = this.schMain.SelectedNodes.GetByIndex(0);
            var newNode = SubseaGraphics.CreateSubseaItemNode(this.schMain, item);
            SetLabelVisibility(newNode);
            this.schMain.ReplaceNode(oldNode, newNode);
            RefreshAllLinks(true);
            RefreshMessageList();
          }
        }
      }
      else
      {
        var manifold = _qfdc as SubseaManifold;
        if (manifold != null)
        {
          if (manifold.Type == SubseaConfigItemType.ComminglingManifold)
          {
            using (frmSubseaComminglingManifold dialog = new frmSubseaComminglingManifold(manifold, this._Data.SubseaData))
            {
              if (dialog.ShowDialog() == DialogResult.OK)
              {
                RefreshAllLinks(true);
                RefreshMessageList();
              }
            }
          }
          else
          {
            // Every manifold type other than commingling opens this editor. On OK, this path alone
            // saves annotations and rebuilds the whole diagram; the other editors only refresh
            // links.
            using (frmSubseaTieBack dialog = new frmSubseaTieBack(manifold, this._Data.SubseaData))
            {
              if (dialog.ShowDialog() == DialogResult.OK)
              {
                this.PersistAnnotations();
                this.BuildSchematic();
                RefreshAllLinks(true);
                RefreshMessageList();
              }
            }
          }
        }
        else
        {
          var equipment = _qfdc as SubseaEquipment;
          if (equipment != null)
          {
            using (frmSubseaEquipment dialog = new frmSubseaEquipment(equipment, this._Data.SubseaData))
            {
              if (dialog.ShowDialog() == DialogResult.OK)
              {
                RefreshAllLinks(true);
                RefreshMessageList();
              }
            }
          }
          else
          {
            var node = _qfdc as SubseaSimpleNode;
            if (node != null)
            {
              using (frmSubseaSingleNode dialog = new frmSubseaSingleNode(node, this._Data.SubseaData))
              {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                  RefreshAllLinks(true);
                  RefreshMessageList();
                }
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// Recomputes arrows on every link connection without redrawing. BuildSchematic and
    /// schMain_AddLinkFinished call it and leave the repaint to later steps.
    /// </summary>
    private void CheckLinkTags()
    {
      foreach (var conn in schMain.Connections)
      {
        if (conn is LinkConnection)
        {
          var link = (LinkConnection)conn;
          RefreshLink(link, false);
        }
      }
    }

    private void RefreshAllLinks()
    {
      RefreshAllLinks(false);
    }

    /// <summary>
    /// Each link is refreshed without its own redraw; when refreshSchematic is true the canvas is
    /// repainted once at the end.
    /// </summary>
    private void RefreshAllLinks(bool refreshSchematic)
    {
      foreach (var conn in this.schMain.Connections)
      {
        var link = conn as LinkConnection;
        if (link != null)
        {
          this.RefreshLink(link, false);
        }
      }

      if (refreshSchematic)
      {
        this.schMain.Refresh();
      }
    }

    private void RefreshLink(LinkConnection link)
    {
      RefreshLink(link, true);
    }

    /// <summary>
    /// Rebuilds a link's arrows from the model: one arrow for each flowline component with at least
    /// one flowline, then an umbilical arrow if the link has umbilical connections. Nothing is
    /// added when either end node lacks a component Tag. Only the direction arrowhead is set when
    /// the link's Tag is not a SubseaLink.
    /// </summary>
    private void RefreshLink(LinkConnection link, bool refreshSchematic)
    {
      link.CustomArrows.Clear();

      //Get the links startnode
      var startqfdc = link.StartNode.Tag as QFieldDevComponent;
      //Get the links endnode
      var endqfdc = link.EndNode.Tag as QFieldDevComponent;

      link.CustomArrows.Clear();
      if ((endqfdc != null) && (startqfdc != null))
      {
        link.DirectionArrowhead = Arrowhead.ArrowOnEnd;

        var linkfdc = link.Tag as SubseaLink;
        if (linkfdc != null)
        {
          // Flowlines are taken from the SubProject of the link component; the cast to
          // QFieldDevComponent is what gives access to it.
          var flowlines = ((QFieldDevComponent)linkfdc).SubProject.Components.OfType<SubseaFlowline>();
          foreach (var flowline in flowlines)
          {
            var properties = (flowline as IQTechnicalEngine).Properties;
            var numberOfFlowlines = flowline.NumberOfFlowlines;

            if (numberOfFlowlines > 0)
            {
              var arrow = new LinkCustomArrow();
              // A FlowDirection of "Forward" points the arrow from start node to end node; any
              // other value reverses it.
              if (properties["FlowDirection"].ToString() == "Forward")
              {
                arrow.From = link.StartNode;
                arrow.To = link.EndNode;
              }
              else
              {
                arrow.From = link.EndNode;
                arrow.To = link.StartNode;
              }
              arrow.Tag = flowline;
              var flowTypeAbbreviation = GetFlowTypeAbbrForLink(flowline);
                  
              arrow.Label = flowTypeAbbreviation;
              // Worked example: a ProductionFlowline with NumberOfFlowlines 3 gets the label "PR
              // (x3)" in black; with 1 the label is just "PR".
              if (numberOfFlowlines > 1) { arrow.Label += string.Format(" (x{0})", numberOfFlowlines.ToString()); }
              arrow.Colour = GetFlowTypeColourForLink(flowline);
              link.CustomArrows.Add(arrow);
            }
          }

          // The link's label visibility follows the flag stored on the link component.
          link.InfoBox.Visible = linkfdc.InfoBoxVisible;

          //Add an umbilical arrow
          if (linkfdc.UmbilicalConnections)
          {
            // The umbilical arrow always runs from end node to start node and carries the link
            // component as its Tag. schMain_LinkTooltipRequest reads that Tag for the tooltip, and
            // the label tells schMain_LinkDoubleClick to open the umbilical editor.
            var arrow = new LinkCustomArrow
              {
                From = link.EndNode,
                To = link.StartNode,
                Tag = link.Tag,
                Label = UmbArrowAbbr,
                Colour = Color.DarkGoldenrod
              };

            link.CustomArrows.Add(arrow);
          }
        }

        if (refreshSchematic)
        {
          this.schMain.Refresh();
        }
      }
    }

    /// <summary>
    /// Maps a flowline Name to its short arrow label. An unlisted name returns null, so the arrow
    /// label is either empty or only the " (xN)" count suffix.
    /// </summary>
    private static string GetFlowTypeAbbrForLink(SubseaFlowline flowline)
    {
      switch (flowline.Name)
      {
        case "ProductionFlowline":
          return "PR";
        case "WaterInjectionFlowline":
          return "WI";
        case "GasInjectionFlowline":
          return "GI";
        case "TestServiceFlowline":
          return "TS";
        case "GasLiftFlowline":
          return "GL";
        case "ChemicalInjectionFlowline":
          return "CI";
        default:
          return null;
      }
    }

    /// <summary>
    /// Water injection is drawn blue, gas injection and gas lift red, and every other name, unknown
    /// names included, black.
    /// </summary>
    private static Color GetFlowTypeColourForLink(SubseaFlowline flowline)
    {
      switch (flowline.Name)
      {
        case "ProductionFlowline":
        case "TestServiceFlowline":
        case "ChemicalInjectionFlowline":
          return Color.Black;
        case "WaterInjectionFlowline":
          return Color.Blue;
        case "GasInjectionFlowline":
        case "GasLiftFlowline":
          return Color.Red;
        default:
          return Color.Black;
      }
    }

    /// <summary>
    /// Opens the alias editor for a node or link component. On OK it rewrites the canvas label text
    /// and refreshes the messages; the caller repaints. Returns the dialog result.
    /// </summary>
    private DialogResult RenameComponent(string formTitle, QFieldDevComponent qfdc)
    {
      var result = DialogResult.None;

      using (var dialog = new frmAliasEdit(formTitle, qfdc))
      {
        result = dialog.ShowDialog(this);
        if (result == DialogResult.OK)
        {
          this.RefreshComponentInfoBox(qfdc);
          this.RefreshMessageList();
        }
      }

      return result;
    }

    /// <summary>
    /// Rewrites the label text wherever the component is drawn. The first node whose Tag is this
    /// exact object gets the alias; the first link connection tagged with it gets the text from
    /// GetLinkLabel. Both searches always run, so one method serves node and link components.
    /// </summary>
    private void RefreshComponentInfoBox(QFieldDevComponent Component)
    {
      //find and refresh the node infobox
      Node node = null;
      foreach (Node n in this.schMain.Nodes)
      {
        if (n.Tag == Component)
        {
          node = n;
          break;
        }
      }
      if (node != null)
      {
        var ib = node.InfoBox;
        if (ib != null)
        {
          ib.Text = Component.Alias;
        }
      }

      //find and refresh the link infobox
      LinkConnection link = null;
      foreach (Connection conn in this.schMain.Connections)
      {
        if (((conn is LinkConnection)) && conn.Tag == Component)
        {
          link = (LinkConnection)conn;
          break;
        }
      }
      if (link != null)
      {
        var ib = link.InfoBox;
        if (ib != null)
        {
          // The cast relies on link connection Tags holding SubseaLink components, as
          // schMain_AddLinkFinished and DrawDuplicateLink set them.
          ib.Text = SubseaNetworkRenderer.GetLinkLabel((SubseaLink)Component);
        }
      }
    }

    /// <summary>
    /// Recreates one canvas info box per stored annotation, at its stored X and Y offset.
    /// BuildSchematic calls it right after clearing the canvas.
    /// </summary>
    private void AddAnnotations()
    {
      foreach (SubseaAnnotation annotation in this._Data.SubseaData.AnnotationList)
      {
        var canvasInfoBox = this.schMain.CreateCanvasInfoBox();
        canvasInfoBox.Text = annotation.Text;
        var offset = new Point(annotation.XPosition, annotation.YPosition);
        this.schMain.AddCanvasInfoBox(canvasInfoBox, offset);
      }
    }

    /// <summary>
    /// Edits the text of any info box; the text changes only on OK. The result is returned so the
    /// Annotation toolbar case can cancel placement.
    /// </summary>
    private DialogResult EditAnnotation(InfoBox ibx)
    {
      using (var dialog = new frmSubseaAnnotationEdit(ibx.Text))
      {
        var result = dialog.ShowDialog(this);

        if (result == DialogResult.OK) { ibx.Text = dialog.AnnotationText; }
        return result;
      }
    }

    /// <summary>
    /// Replaces the stored annotation list with the annotations now on the canvas, each saved with
    /// its text and its offset width and height as X and Y, and then persists the list. Clearing
    /// first stops deleted annotations from coming back at the next rebuild.
    /// </summary>
    private void PersistAnnotations()
    {
      this._Data.SubseaData.ClearAnnotationList();
      foreach (CanvasInfoBox ibx in this.schMain.CanvasInfoBoxes)
      {
        this._Data.SubseaData.AddAnnotation(ibx.Text, ibx.Offset.Width, ibx.Offset.Height);
      }
      this._Data.SubseaData.PersistAnnotations();
    }

    public Image CreateSchematicImage(Size imageSize)
    {
      // Renders only the used area of the canvas, scaled into an image of the requested size.
      return this.schMain.CreateImage(this.schMain.UsedArea, imageSize);
    }

    /// <summary>
    /// Decides, through e.IsValid, whether the link being drawn may be made; only
    /// ConnectionType.Link is checked. It clears the status text first, so a refusal can leave a
    /// reason there. With no end component, the question is whether the start may take a stub link.
    /// </summary>
    private void ValidateLinkConnection(ValidateConnectionEventArgs e)
    {
      var alreadyLinkedWarning = false;
      //default status bar to blank
      this.qsbrMain.Text = "";

      if (e.Type == ConnectionType.Link)
      {
        var start = (QFieldDevComponent)e.Start.Tag;
        // The null-conditional operator lets the end node be missing, which the branch below
        // handles.
        var end = (QFieldDevComponent)(e.End?.Tag);

        //equipment cannot be linked
        if (start is SubseaEquipment || end is SubseaEquipment)
        {
          e.IsValid = false;
          return;
        }

        //no link end is selected
        if (end == null)
        {
          var item = start as SubseaItem;
          if (item != null)
          {
            e.IsValid = true;
            // A start item, manifold or simple node whose HasStub is false is reported as already
            // linked and refused.
            alreadyLinkedWarning = item.HasStub == false;
          }
          
          var manifold = start as SubseaManifold;
          if (manifold != null)
          {
            e.IsValid = true;
            alreadyLinkedWarning = manifold.HasStub == false;
          }

          var subseaNode = start as SubseaSimpleNode;
          if (subseaNode != null)
          {
            e.IsValid = true;
            alreadyLinkedWarning = subseaNode.HasStub == false;
          }

          // stub valid, but item already linked, display to user
          if (alreadyLinkedWarning)
          {
            this.qsbrMain.Text = "Item is already linked.";
            e.IsValid = false;
            return;
          }

          // the start node only valid when its first linked - OutboundLinks
          if (start.OutboundLinks.Count == 0)
          {
            e.IsValid = true;
            return;
          }

          // A start that already has outbound links is accepted only when its first outbound link
          // has no outbound link of its own.
          var subseaLink = start.OutboundLinks[0] as SubseaLink;
          if (subseaLink != null && subseaLink.OutboundLinks.Count == 0)
          {
            e.IsValid = true;
            return;
          }
        }
        else
        {
          // A link between two components already in the same network is refused, before any type
          // rule is checked.
          var closedLoopLink = IsLinkCausingAClosedLoop(start, end);
          if (closedLoopLink)
          {
            e.IsValid = false;
            return;
          }

          //validate link as an outbound link from the startqfdc to the endqfcd
          var outboundList = start.OutboundLinks;
          // Refuses a second link from start to end, found as start → link component → end.
          foreach (QFieldDevComponent linkComponent in outboundList)
          {
            if (linkComponent is SubseaLink)
            {
              var linkOutboundList = linkComponent.OutboundLinks;
              foreach (var ccomp in linkOutboundList)
              {
                if (ccomp == end)
                {
                  //the components already have a link.
                  e.IsValid = false;
                  return;
                }
              }
            }
          }

          //validate link as an inbound link from the startqfdc to the endqfcd
          var inboundList = start.InboundLinks;
          // Refuses the reverse too: a link component feeding start whose own inbound list holds
          // end.
          foreach (var iobj in inboundList)
          {
            if (iobj is SubseaLink)
            {
              var icomp = iobj as SubseaLink;
              var inboundLinkList = icomp.InboundLinks;
              foreach (var ccomp in inboundLinkList)
              {
                if (ccomp == end)
                {
                  //the components already have a link.
                  e.IsValid = false;
                  return;
                }
              }
            }
          }

          // Type rules follow. An item may link to a component whose SpecificType is
          // NotApplicable, to a manifold or to a simple node. Item-to-item links follow
          // AllowDaisyChaining.
          if (start is SubseaItem && end.SpecificType == SpecificType.NotApplicable)
          {
            e.IsValid = true;
            return;
          }
          //test for all other node combinations 
          if (start is SubseaItem && end is SubseaManifold || (start is SubseaItem && end is SubseaSimpleNode))
          {
            e.IsValid = true;
            return;
          }
          if (start is SubseaItem && end is SubseaItem)
          {
            e.IsValid = AllowDaisyChaining(start as SubseaItem, end as SubseaItem);
            return;
          }
          // A manifold start towards a NotApplicable end, another manifold or a simple node is
          // accepted only for the one Type property value tested below; other manifold types
          // return no verdict here.
          if (start is SubseaManifold && end.SpecificType == SpecificType.NotApplicable)
          {
            var manifold = (start as SubseaManifold as IQTechnicalEngine).Properties["Type"].ToInt();
            if (manifold == 4) //subsea.cu ManifoldConfigurationType.CommingleManifold
            {
              e.IsValid = true;
              return;
            }
          }
          else if ((start is SubseaManifold && end is SubseaManifold) ||
                   (start is SubseaManifold && end is SubseaSimpleNode))
          {
            var manifold = (start as SubseaManifold as IQTechnicalEngine).Properties["Type"].ToInt();
            if (manifold == 4) //subsea.cu ManifoldConfigurationType.CommingleManifold
            {
              e.IsValid = true;
              return;
            }
          }
          else if (start is SubseaSimpleNode && (end is SubseaItem == false))
          {
            // A simple node may link to anything that is not a SubseaItem.
            e.IsValid = true;
          }
        }
      }
    }

    /// <summary>
    /// When the start is a satellite well, at least one phase must match. Example: production to
    /// production passes, but gas injection only to water injection only fails. A start that is not
    /// a satellite well passes unless the end is a satellite well.
    /// </summary>
    private bool AllowDaisyChaining(SubseaItem start, SubseaItem end)
    {
      var validType = false;
      //test for startnode is satellite well, if so then one or more of the phases must match or
      //the daisy chain is invalid
      if (start.IsSatelliteWell)
      {
        if (start.HasProduction && end.HasProduction)
        {
          validType = true;
        }
        else if (start.HasWaterInjection && end.HasWaterInjection)
        {
          validType = true;
        }
        else if (start.HasGasInjection && end.HasGasInjection)
        {
          validType = true;
        }
        else { validType = false; }
      }
      else//we know the startnode is not a satellite well, is the endnode a satellite well, if 
      //so then the daisy chain is invalid
      if (end.IsSatelliteWell)
      {
        validType = false;
      }
      else { validType = true; }
      return validType;
    }

    /// <summary>
    /// True when one network's sorted component list holds both start and end; the search stops at
    /// the first such network. Components in different networks give false.
    /// </summary>
    private bool IsLinkCausingAClosedLoop(QFieldDevComponent start, QFieldDevComponent end)
    {
      var closedLoop = false;

      //validate that the link will not will not form a closed loop - eg satellite well to root
      foreach (var net in this._Data.SubseaData.SubProject.NetworkList)
      {
        var test = net.ComponentsSorted;

        var start1 = false;
        var end1 = false;
        foreach (var subtest in test)
        {
          if (subtest == start)
          {
            start1 = true;
          }
          else if (subtest == end)
          {
            end1 = true;
          }
        }
        //they are all in the same network   
        if (start1 && end1)
        {
          closedLoop = true;
          break;
        }
      }

      return closedLoop;
    }

    /// <summary>
    /// Both pickers return the node's "Centre" connection point when both nodes carry a Tag, and
    /// null otherwise.
    /// </summary>
    private ConnectionPoint PickConnectionPointForStartNode(Node nodStart, Node nodEnd)
    {
      //Always return the centre of the component, the style cg is the only cp supported
      ConnectionPoint cpPreferStart = null;

      if ((nodStart.Tag != null) && (nodEnd.Tag != null))
      {
        cpPreferStart = nodStart.GetConnectionPoint("Centre");
      }
      return cpPreferStart;
    }

    private ConnectionPoint PickConnectionPointForEndNode(Node nodStart, Node nodEnd)
    {
      //Always return the centre of the component, the style cg is the only cp supported
      ConnectionPoint cpPreferEnd = null;

      if ((nodStart.Tag != null) && (nodEnd.Tag != null))
      {
        cpPreferEnd = nodEnd.GetConnectionPoint("Centre");
      }
      return cpPreferEnd;
    }

    /// <summary>
    /// Sets the labels button state and then runs the toolbar handler's "Labels" case directly, so
    /// HideAllInfoBoxes and the stored HideAllLabels change exactly as on a user click. The handler
    /// also unpushes the other buttons and clears the status text.
    /// </summary>
    private void SetHideLabels(bool hideLabels)
    {
      tbrbtnLabels.Pushed = hideLabels;
      tbrMain_ButtonClick(this, new ToolBarButtonClickEventArgs(tbrbtnLabels));
    }

    /// <summary>
    /// Applies each component's stored label visibility to every labelled node and link, then the
    /// global hide flag from the subsea data. BuildSchematic calls it last.
    /// </summary>
    private void SetLabelVisibility()
    {
      foreach (Node safeNode in this.SafeLabelNodes)
      {
        SetLabelVisibility(safeNode);
      }
      foreach (LinkConnection safeLink in this.SafeLabelConnections)
      {
        SetLabelVisibility(safeLink);
      }
      SetHideLabels(this._Data.SubseaData.HideAllLabels);
    }

    /// <summary>
    /// A node label shows when its component's InfoBoxVisible is true and hides when the Tag is not
    /// a sub-component. InfoBox must not be null, which is why callers pass only nodes that pass
    /// IsSafeLabelNode.
    /// </summary>
    private static void SetLabelVisibility(Node node)
    {
      var labelledComponentSubseaSubComponent = node.Tag as IComponentSubseaSubComponent;
      var hideLabel = false;
      if (labelledComponentSubseaSubComponent != null)
      {
        hideLabel = labelledComponentSubseaSubComponent.InfoBoxVisible;
      }

      node.InfoBox.Visible = hideLabel;
    }

    /// <summary>
    /// Sets the canvas label and the component's InfoBoxVisible together, so the choice survives
    /// BuildSchematic, which reads it back. Nodes without a Tag or an InfoBox are ignored.
    /// </summary>
    private void SetLabelVisibility(Node node, bool visibiltyRequested)
    {
      if (IsSafeLabelNode(node))
      {
        node.InfoBox.Visible = visibiltyRequested;
        var labelledComponentSubseaSubComponent = node.Tag as IComponentSubseaSubComponent;
        if (labelledComponentSubseaSubComponent != null)
        {
          labelledComponentSubseaSubComponent.InfoBoxVisible = visibiltyRequested;
        }

        this.schMain.Refresh();
      }
    }

    /// <summary>
    /// A node label's visibility is set through its parent node, so the component flag is updated
    /// too.
    /// </summary>
    private void SetLabelVisibility(NodeInfoBox nodeLabel, bool visibiltyRequested)
    {
      this.SetLabelVisibility(nodeLabel.AssociatedConnectionPoint.ParentNode, visibiltyRequested);
    }

    /// <summary>
    /// Link counterpart of the node version: the label shows when the link component's
    /// InfoBoxVisible is true.
    /// </summary>
    private static void SetLabelVisibility(LinkConnection linkConnection)
    {
      //find the associated component
      var labelledComponentSubseaSubComponent = linkConnection.Tag as IComponentSubseaSubComponent;
      var hideLabel = false;
      if (labelledComponentSubseaSubComponent != null)
      {
        hideLabel = labelledComponentSubseaSubComponent.InfoBoxVisible;
      }
      linkConnection.InfoBox.Visible = hideLabel;
    }

    /// <summary>
    /// Updates the canvas label and the component flag together, then repaints; links without a Tag
    /// or an InfoBox are ignored.
    /// </summary>
    private void SetLabelVisibility(LinkConnection linkConnection, bool visibiltyRequested)
    {
      if (IsSafeLabelConnection(linkConnection))
      {
        linkConnection.InfoBox.Visible = visibiltyRequested;
        var labelledComponentSubseaSubComponent = linkConnection.Tag as IComponentSubseaSubComponent;
        if (labelledComponentSubseaSubComponent != null)
        {
          labelledComponentSubseaSubComponent.InfoBoxVisible = visibiltyRequested;
        }
        this.schMain.Refresh();
      }
    }

    /// <summary>
    /// A link label's visibility is set through its link, so the component flag is updated too.
    /// </summary>
    private void SetLabelVisibility(LinkInfoBox linkLabel, bool visibiltyRequested)
    {
      this.SetLabelVisibility(linkLabel.AssociatedLink, visibiltyRequested);
    }

    /// <summary>
    /// Builds a new list on each read, holding the nodes that have both a Tag and an InfoBox.
    /// </summary>
    private NodeList SafeLabelNodes
    {
      get
      {
        var safeList = new NodeList();
        foreach (Node n in this.schMain.Nodes)
        {
          if (IsSafeLabelNode(n))
          {
            safeList.Add(n);
          }
        }
        return safeList;
      }
    }

    /// <summary>
    /// A node qualifies for label changes only when it exists and has both a Tag and an InfoBox.
    /// </summary>
    private static bool IsSafeLabelNode(Node node)
    {
      if ((node != null) && (node.Tag != null) && (node.InfoBox != null))
      {
        return true;
      }
      return false;
    }

    /// <summary>
    /// Builds a new list on each read, holding the link connections that have both a Tag and an
    /// InfoBox.
    /// </summary>
    private ConnectionList SafeLabelConnections
    {
      get
      {
        var safeList = new ConnectionList();
        foreach (LinkConnection link in this.schMain.Connections)
        {
          if (IsSafeLabelConnection(link))
          {
            safeList.Add(link);
          }
        }
        return safeList;
      }
    }

    private static bool IsSafeLabelConnection(LinkConnection linkConnection)
    {
      if ((linkConnection != null) && (linkConnection.Tag != null) && (linkConnection.InfoBox != null))
      {
        return true;
      }
      return false;
    }

    #endregion

    #region Print

    private void DoPrint()
    {
      this.DoPrinting(true);
    }

    private void DoPrintPreview()
    {
      this.DoPrinting(false);
    }

    /// <summary>
    /// Shows the print dialog when PrintDirect is true and the print preview otherwise. With no
    /// printer set up, it only shows a message.
    /// </summary>
    private void DoPrinting(bool PrintDirect)
    {
      if (ReportDocument.PrinterAvailable)
      {
        // Annotations are saved first, so the subsea data handed to the report holds the current
        // canvas annotations.
        this.PersistAnnotations();

        var eventArgs = new SubseaPrintReportEventArgs(_Data.SubseaData);
        // A RequestReportSection handler must fill ReportSection. With no handler, or a null
        // section, nothing is shown.
        this.RaiseRequestReportSection(eventArgs);

        if (eventArgs.ReportSection != null)
        {
          using (var report = new SubseaReport(eventArgs.ReportSection))
          {
            report.DocumentName = "QUE$TOR Subsea Report";

            if (PrintDirect)
            {
              report.ShowPrintDialog(this);
            }
            else
            {
              report.ShowPrintPreviewDialog(this);
            }
          }
        }
      }
      else
      {
        MessageBox.Show(this, "There is currently no printer set up. Add a printer and try again.",
          Application.ProductName, MessageBoxButtons.OK,
          MessageBoxIcon.Exclamation);
      }
    }

    #endregion

    #region Schematic Events

    /// <summary>
    /// Copies the top-left of each moved node's region into its component and marks the position
    /// stored. Nodes whose Tag is not a node component are skipped.
    /// </summary>
    private void schMain_NodesMoved(object sender, NodesMovedEventArgs e)
    {
      foreach (Node node in e.NodesMoved)
      {
        //only store the position if its actually been moved
        if (!(node.Tag is IComponentSubseaNode))
        {
          continue;
        }

        var qfdc = (IComponentSubseaNode)node.Tag;
        var xpos = node.Region.Location.X;
        var ypos = node.Region.Location.Y;
        qfdc.NodePositionX = xpos;
        qfdc.NodePositionY = ypos;
        qfdc.IsPositionStored = true;
      }
    }

    /// <summary>
    /// Runs on every mouse-up over the schematic. It first stores the position of a node just
    /// placed from the toolbar, then saves the label offset of every labelled node and link,
    /// whether or not it was dragged, so a rebuild keeps labels where the user left them.
    /// </summary>
    private void schMain_MouseUp(object sender, MouseEventArgs e)
    {
      //store the position of the new item
      if (this._lastAddedNode != null)
      {
        if (this._lastAddedNode.Tag is IComponentSubseaNode)
        {
          var qfdc = (IComponentSubseaNode)this._lastAddedNode.Tag;
          {
            var xpos = this._lastAddedNode.Region.Location.X;
            var ypos = this._lastAddedNode.Region.Location.Y;
            qfdc.NodePositionX = xpos;
            qfdc.NodePositionY = ypos;
            qfdc.IsPositionStored = true;
          }
        }
        _lastAddedNode = null;
      }

      //store the infobox offsets - have you dragged them somewhere - if so store prefered infobox area so it stays there
      IComponentSubseaSubComponent qfdcs = null;
      // sender is cast to Schematic; only schMain's MouseUp is wired to this handler.
      var schem = sender as Schematic;
      foreach (Node node in schem.Nodes)
      {
        if (node.Tag is IComponentSubseaSubComponent)
        {
          qfdcs = (IComponentSubseaSubComponent)node.Tag;
          // A node whose Tag is a sub-component is expected to have an InfoBox here.
          var infobox = node.InfoBox;
          qfdcs.InfoBoxOffsetWidth = infobox.Offset.Width;
          qfdcs.InfoBoxOffsetHeight = infobox.Offset.Height;
        }
      }

      foreach (var item in schem.Connections)
      {
        var link = item as LinkConnection;
        if (link != null && link.Tag is IComponentSubseaSubComponent)
        {
          qfdcs = (IComponentSubseaSubComponent)link.Tag;
          var infobox = link.InfoBox;
          qfdcs.InfoBoxOffsetWidth = infobox.Offset.Width;
          qfdcs.InfoBoxOffsetHeight = infobox.Offset.Height;
        }
      }
    }

    /// <summary>
    /// The double-clicked node's component becomes _qfdc and EditItem opens the matching editor.
    /// </summary>
    private void schMain_NodeDoubleClick(object sender, NodeDoubleClickEventArgs e)
    {
      this._qfdc = (QFieldDevComponent)e.NodeSelected.Tag;
      this.EditItem();
    }

    /// <summary>
    /// The component is looked up by name in the subproject and written back into the Tag, so the
    /// Tag holds the object the subproject knows by that name. A click on the umbilical arrow opens
    /// EditUmbilical; any other click opens EditLink.
    /// </summary>
    private void schMain_LinkDoubleClick(object sender, LinkDoubleClickEventArgs e)
    {
      var compname = ((QFieldDevComponent)e.LinkSelected.Tag).Name;
      //force the correct qfdc type
      this._qfdc = _Data.SubseaData.SubProject.FindComponentByName(compname);
      //must correct the tag since the linktype not cast correctly if we are firing the contextmenu
      e.LinkSelected.Tag = this._qfdc;
      if(e.Arrow != null && e.Arrow.Label == UmbArrowAbbr)
        EditUmbilical();
      else
        EditLink();
    }

    /// <summary>
    /// Opens the umbilical editor for the link in _qfdc. UpdateLink runs whether or not the dialog
    /// returned OK.
    /// </summary>
    private void EditUmbilical()
    {
      using (System.Windows.Forms.Form dialog = new frmSubseaLinkUmbilical((QFieldDevSubComponent)this._qfdc, this._Data.SubseaData))
      {
        DialogResult result = dialog.ShowDialog();
        if (result == DialogResult.OK)
        {
          this.RefreshMessageList();
        }
      }
      UpdateLink();
    }

    private void EditLink()
    {
      using (System.Windows.Forms.Form dialog = new frmSubseaLink((QFieldDevSubComponent)this._qfdc, this._Data.SubseaData))
      {
        DialogResult result = dialog.ShowDialog();
        if (result == DialogResult.OK)
        {
          this.RefreshMessageList();
        }
      }
      UpdateLink();
    }

    /// <summary>
    /// Rewrites the selected link's label from _qfdc, which must be a SubseaLink, then recomputes
    /// every link's arrows with a repaint. With no selected link, only the arrows are refreshed.
    /// </summary>
    private void UpdateLink()
    {
      LinkInfoBox lib = this.schMain.SelectedLink?.InfoBox;
      if (lib != null)
      {
        var subseaLink = (SubseaLink)this._qfdc;
        lib.Text = SubseaNetworkRenderer.GetLinkLabel(subseaLink);
      }
      RefreshAllLinks(true);
    }

    /// <summary>
    /// Any key clears the status text; only Delete acts.
    /// </summary>
    private void schMain_KeyDown(object sender, KeyEventArgs e)
    {
      this.qsbrMain.Text = "";
      if (e.KeyCode == Keys.Delete)
      {
        this.DeleteUserSelectedItems();
      }
    }

    /// <summary>
    /// The Link button is unpushed whether or not a link was made. When one was made, a model link
    /// is created between the two end components, stored as the connection Tag and labelled, and
    /// then every link's arrows are recomputed.
    /// </summary>
    private void schMain_AddLinkFinished(object sender, AddLinkFinishedEventArgs e)
    {
      this.qsbrMain.Text = "";

      this.tbrbtnLink.Pushed = false;

      if (e.Link != null)
      {
        var qfdcFrom = (QFieldDevComponent)e.Link.StartNode.Tag;
        var qfdcTo = (QFieldDevComponent)e.Link.EndNode.Tag;

        //create the link/component and add to the project
        var qfdc = (SubseaLink)_Data.SubseaData.Configuration.AddSubseaLink(qfdcFrom, qfdcTo);
        e.Link.Tag = qfdc;
        SubseaNetworkRenderer.AddLinkInfoBox(e.Link, qfdc);

        this.CheckLinkTags();
        this.RefreshMessageList();
      }

      this.qsbrMain.Text = "Ready";
    }

    private void schMain_ValidateConnection(object sender, ValidateConnectionEventArgs e)
    {
      this.ValidateLinkConnection(e);
    }

    private void schMain_PickNodeConnectionPointsForLink(object sender, PickNodeConnectionPointsForLinkEventArgs e)
    {
      e.ConnectionPointOnStartNode = PickConnectionPointForStartNode(e.StartNode, e.EndNode);
      e.ConnectionPointOnEndNode = PickConnectionPointForEndNode(e.StartNode, e.EndNode);
    }
    
    /// <summary>
    /// A single node gets Edit item (the default), Rename and Show label, plus Duplicate and Delete
    /// unless it is a root. A multi-selection gets Duplicate and Delete, plus the label items.
    /// </summary>
    private void schMain_NodeContextMenuRequest(object sender,
                                                NodeContextMenuRequestEventArgs e)
    {
      var contextMenu = new ContextMenu();
      //create the context menu and it's items, these appear for a node or selection of nodes
      if (e.NodesSelected.Count == 1)
      {
        var itmMenuItem = contextMenu.MenuItems.Add("Edit item", EditItem_Click);
        itmMenuItem.DefaultItem = true;
        contextMenu.MenuItems.Add("Rename", NodeContextMenu_Rename_Click);
        AddNodeShowLabelMenuItem(e, contextMenu);
        if (!IsRootNode(e.NodesSelected.GetByIndex(0)))
        {
          //dont support root component deletion/duplication
          contextMenu.MenuItems.Add("-");
          contextMenu.MenuItems.Add("Duplicate", ContextMenu_Duplicate_Click);
          contextMenu.MenuItems.Add("-");
          contextMenu.MenuItems.Add("Delete", ContextMenu_Delete_Click);
        }
      }
      else
      {
        // Show and hide items for all selected labels are offered only while labels are not hidden
        // globally.
        if (!this.schMain.HideAllInfoBoxes)
        {
          contextMenu.MenuItems.Add("Show component labels", NodeContextMenu_ShowAllLabel_Click);
          contextMenu.MenuItems.Add("Hide component labels", NodeContextMenu_HideAllLabel_Click);
          contextMenu.MenuItems.Add("-");
        }

        // A multi-selection may include the root; the duplicate and delete handlers skip root
        // nodes themselves.
        contextMenu.MenuItems.Add("Duplicate", ContextMenu_Duplicate_Click);
        contextMenu.MenuItems.Add("-");
        contextMenu.MenuItems.Add("Delete", ContextMenu_Delete_Click);
      }

      e.ContextMenu = contextMenu;
    }

    private void schMain_LinkContextMenuRequest(object sender, LinkContextMenuRequestEventArgs e)
    {
      //define the context menu
      var contextMenu = new ContextMenu();

      //adds an item to the menu - not cast to qfieldcomponent can fail
      var itmMenuItem = contextMenu.MenuItems.Add("Edit link", EditLink_Click);
      itmMenuItem.DefaultItem = true;

      var linkConn = e.LinkSelected;
      // The move item names the current end component's alias, read from the end node's Tag.
      var qfDevC = (QFieldDevComponent)linkConn.EndNode.Tag;
      var moveDestinationItem = new MenuItem("Change link end (" + qfDevC.Alias + ")", LinkContextMenu_MoveDestination_Click);
      contextMenu.MenuItems.Add(moveDestinationItem);
      contextMenu.MenuItems.Add("Rename", LinkContextMenu_Rename_Click);
      AddLinkShowLabelMenuItem(e, contextMenu);
      contextMenu.MenuItems.Add("-");
      contextMenu.MenuItems.Add("Delete", ContextMenu_Delete_Click);

      e.ContextMenu = contextMenu;
    }

    /// <summary>
    /// Stores the move operation so schMain_MoveLinkFinished can finish or abort it. Nothing
    /// happens when no link is selected.
    /// </summary>
    private void LinkContextMenu_MoveDestination_Click(object sender, EventArgs e)
    {
      var link = this.schMain.SelectedLink;

      if (link != null)
      {
        this._MoveLinkOperation = new LinkMoveDestination(link,this._Data.SubseaData, this.schMain);
        this._MoveLinkOperation.Start();
      }
    }

    /// <summary>
    /// The check mark shows the requested visibility, and the item is disabled while all labels are
    /// hidden globally.
    /// </summary>
    private void AddNodeShowLabelMenuItem(NodeContextMenuRequestEventArgs e, ContextMenu ctxmnu)
    {
      var node = e.NodesSelected.GetByIndex(0);
      if (IsSafeLabelNode(node))
      {
        var info = node.InfoBox;
        var itmMenuItem = ctxmnu.MenuItems.Add("Show label", NodeContextMenu_ShowLabel_Click);
        itmMenuItem.Checked = info.VisibilityRequested;
        itmMenuItem.Enabled = !this.schMain.HideAllInfoBoxes;
      }
    }

    private void AddLinkShowLabelMenuItem(LinkContextMenuRequestEventArgs e, ContextMenu ctxmnu)
    {
      var link = e.LinkSelected;
      if (IsSafeLabelConnection(link))
      {
        var info = link.InfoBox;
        var itmMenuItem = ctxmnu.MenuItems.Add("Show label", LinkContextMenu_ShowLabel_Click);
        itmMenuItem.Checked = info.VisibilityRequested;
        itmMenuItem.Enabled = !this.schMain.HideAllInfoBoxes;
      }
    }

    /// <summary>
    /// A flowline arrow's tooltip lists its alias, its liquid, gas and water flow rates and its
    /// nominal diameter. Example: alias "F1" with 2 flowlines and total liquid 10 gives "F1 (x2)",
    /// then a liquid line of 10 with "5 per flowline", each in the category's default unit. An
    /// umbilical arrow shows its link's own tooltip text.
    /// </summary>
    private void schMain_LinkTooltipRequest(object sender, LinkTooltipRequestEventArgs e)
    {
      var arrow = e.Arrow;
      if (arrow != null)
      {
        var flowline = arrow.Tag as SubseaFlowline;
        if (flowline != null)
        {
          var builder = new StringBuilder();
          var fwCount = flowline.NumberOfFlowlines;
          builder.Append(flowline.Alias);
          if (fwCount > 1)
          {
            builder.AppendFormat(" (x{0})", fwCount);
          }
          // Three decimal places apply to every figure in the tooltip.
          var precision = new QPrecision(QPrecisionType.DecimalPlaces, 3);
          builder.Append(GetFlowrateText("Liquid", fwCount, flowline.TotalHCLiquidFlow_Mbbl_day, QUnitCategoryID.LiquidVolumeFlow, QUnitID.Liquid_volume_flow_Thousand_barrels_per_day, precision));
          builder.Append(GetFlowrateText("Gas", fwCount, flowline.TotalGasFlow_MMscf_day, QUnitCategoryID.GasStandardFlow, QUnitID.Gas_standard_flow_Million_standard_cubic_feet_per_day, precision));
          builder.Append(GetFlowrateText("Water", fwCount, flowline.TotalWaterFlow_Mbbl_day, QUnitCategoryID.LiquidVolumeFlow, QUnitID.Liquid_volume_flow_Thousand_barrels_per_day, precision));
          builder.AppendFormat("{0}Nominal diameter: {1}", Environment.NewLine,
                               RoundAndUnitise(flowline.Diameter_in, QUnitID.Length_Inches, QUnitCategoryID.LengthShort, precision));
          e.Text = builder.ToString();
        }
        else
        {
          var link = arrow.Tag as SubseaLink;
          if (link != null)
          {
            e.Text = link.UmbilicalArrowToolTipText;
          }
        }
      }
    }

    /// <summary>
    /// Returns an empty string when the total is zero or less, so that flow type is left out.
    /// Otherwise it returns a line that starts with a newline; when there is more than one flowline
    /// it adds a per-flowline share, e.g. 12 over 3 flowlines gives 4 per flowline.
    /// </summary>
    private static String GetFlowrateText(string flowTypeText, double flowlineCount, double totalFlowrate, 
      QUnitCategoryID flowrateUnitCategory, QUnitID flowrateUnit, QPrecision precision)
    {
      string flowRateText = string.Empty;
      if (totalFlowrate > 0d)
      {
        flowRateText = string.Format("{0}{1} flowrate: {2}", Environment.NewLine, flowTypeText, RoundAndUnitise(totalFlowrate, flowrateUnit, flowrateUnitCategory, precision));
        if (flowlineCount > 1)
        {
          flowRateText += string.Format(" ({0} per flowline)", RoundAndUnitise(totalFlowrate / flowlineCount, flowrateUnit, flowrateUnitCategory, precision));
        }
      }
      return flowRateText;
    }

    /// <summary>
    /// Converts the value from its given unit into the default unit of its category, rounds it with
    /// the given precision and appends that unit's abbreviation. The shown unit therefore follows
    /// the unit database's default, not the unit passed in.
    /// </summary>
    private static string RoundAndUnitise(double value, QUnitID valueUnit, QUnitCategoryID unitCategory, QPrecision precision)
    {
      var volumeFlowrates = CoreUnitDatabase.QUnitDatabase.GetQUnitCategory(unitCategory);
      //get the default unit of the category
      var MBDunit = volumeFlowrates.DefaultQUnit;
      var defaultMBD = volumeFlowrates.Convert(valueUnit, MBDunit.ID, value);
      var rounded = precision.Round(defaultMBD);
      return rounded + " " + MBDunit.Abbr;
    }

    /// <summary>
    /// On entry the new node's Tag is the toolbar button's Tag string. It is replaced by a
    /// component that the configuration creates from that string, and the node gets a visible label
    /// with the alias.
    /// </summary>
    private void schMain_AddNodeFinished(object sender, AddNodeFinishedEventArgs e)
    {
      this.ResetToolbarButtons();

      var node = e.NodeAdded;
      if (node != null)
      {
        //create the component and add it to the package
        var qfdc = this._Data.SubseaData.Configuration.AddSubseaNodeComponent((string)node.Tag);

        //reset the node tag to link it with the component in the package
        node.Tag = qfdc;
        // Remembered so the next mouse-up stores the node's final position in its component.
        this._lastAddedNode = node;

        var ibx = node.AddInfoBox(e.NodeAdded.GetConnectionPoint("Centre"));
        ibx.Text = qfdc.Alias;
        // The label sits 15 units left of and 15 below the node's centre connection point.
        ibx.Offset = new Size(-15, 15);
        ibx.Visible = true;

        //Refresh validation messages
        this.RefreshMessageList();
      }
      
      this.qsbrMain.Text = "Ready.";
    }

    /// <summary>
    /// Runs only when the duplication was not aborted. Node components are copied first, then the
    /// links leaving the originals; the copied links are then drawn, and the configuration is
    /// closed with FinalizeDuplication.
    /// </summary>
    private void schMain_DuplicateNodesFinished(object sender, DuplicateNodesFinishedEventArgs e)
    {
      if (e.Aborted == false)
      {
        Cursor.Current = Cursors.WaitCursor;
        this._Data.SubseaData.Configuration.PrepareDuplication();

        var duplicateComponents =
          new Dictionary<string, Tuple<QFieldDevComponent, QFieldDevComponent>>();

        // The order matters: link duplication looks up duplicate nodes in the shared dictionary,
        // and drawing reads the duplicate links created in the step before.
        this.DuplicateNodeComponents(e.Mapping, duplicateComponents);
        this.DuplicateRelatedLinkComponents(e.Mapping, duplicateComponents);
        this.DrawDuplicateLinks(e.Mapping);
        this._Data.SubseaData.Configuration.FinalizeDuplication();

        this.RefreshMessageList();
        Cursor.Current = Cursors.Default;
      }
      this.qsbrMain.Text = "Ready";
    }

    /// <summary>
    /// An annotation opens its text editor, a node label renames the node's component, and a link
    /// label renames the link's component.
    /// </summary>
    private void schMain_InfoBoxDoubleClick(object sender, InfoBoxDoubleClickEventArgs e)
    {
      //call the appropriate edit or rename method
      var ibx = e.InfoBoxSelected;
      if (ibx is CanvasInfoBox)
      {
        this.EditAnnotation(ibx);
        this.schMain.Refresh();
      }
      else if (ibx is NodeInfoBox)
      {
        var qfdc = (QFieldDevComponent)((NodeInfoBox)ibx).AssociatedConnectionPoint.ParentNode.Tag;
        this.RenameComponent(_FORM_TITLE_RENAME_ITEM , qfdc);
        this.schMain.Refresh();
      }
      else if (ibx is LinkInfoBox)
      {
        var qfdc = (QFieldDevComponent)((LinkInfoBox)ibx).AssociatedLink.Tag;
        this.RenameComponent(_FORM_TITLE_RENAME_LINK, qfdc);
        this.schMain.Refresh();
      }
    }

    /// <summary>
    /// An annotation gets Edit and Delete, while node and link labels get Rename and Hide label.
    /// Any other info box gets a null menu, because e.ContextMenu is set from the variable at the
    /// end.
    /// </summary>
    private void schMain_InfoBoxContextMenuRequest(object sender, InfoBoxContextMenuRequestEventArgs e)
    {
      //define the context menu
      ContextMenu contextMenu = null;

      var ibx = e.InfoBoxSelected;
      if (e.InfoBoxSelected is CanvasInfoBox)
      {
        contextMenu = new ContextMenu();
        var itmMenuItem = contextMenu.MenuItems.Add("Edit annotation text", InfoBoxContextMenu_Edit_Click);
        itmMenuItem.DefaultItem = true;
        contextMenu.MenuItems.Add("Delete annotation", InfoBoxContextMenu_Delete_Click);
        e.ContextMenu = contextMenu;
      }

      if (ibx is NodeInfoBox)
      {
        contextMenu = new ContextMenu();

        var itmMenuItem = contextMenu.MenuItems.Add("Rename", NodeContextMenu_Rename_Click);
        itmMenuItem.DefaultItem = true;
        contextMenu.MenuItems.Add("-");
        contextMenu.MenuItems.Add("Hide label", NodeInfoBoxContextMenu_HideLabel_Click);
      }
      else if (ibx is LinkInfoBox)
      {
        contextMenu = new ContextMenu();

        var itmMenuItem = contextMenu.MenuItems.Add("Rename", LinkContextMenu_Rename_Click);
        itmMenuItem.DefaultItem = true;
        contextMenu.MenuItems.Add("-");
        contextMenu.MenuItems.Add("Hide label", LinkInfoBoxContextMenu_HideLabel_Click);
      }

      e.ContextMenu = contextMenu;
    }

    private void InfoBoxContextMenu_Edit_Click(object sender, EventArgs e)
    {
      this.EditAnnotation(this.schMain.SelectedInfoBox);
      this.schMain.Refresh();
    }

    private void InfoBoxContextMenu_Delete_Click(object sender, EventArgs e)
    {
      var ibx = this.schMain.SelectedInfoBox as CanvasInfoBox;
      if (ibx != null)
      {
        this.DeleteCanvasInfoBox(ibx);
      }
    }

    /// <summary>
    /// Placement of an annotation has ended, so the Annotation button is released.
    /// </summary>
    private void schMain_AddCanvasInfoBoxFinished(object sender, AddCanvasInfoBoxFinishedEventArgs e)
    {
      this.tbrbtnAnnotation.Pushed = false;
      this.qsbrMain.Text = "Ready.";
    }

    /// <summary>
    /// Ignored unless a move was started from the link context menu. A null new link aborts the
    /// move; otherwise the operation finishes with the new connection. In both cases the field is
    /// cleared and the messages are refreshed.
    /// </summary>
    private void schMain_MoveLinkFinished(object sender, MoveLinkFinishedEventArgs e)
    {
      if (_MoveLinkOperation == null)
      {
        return;
      }

      Cursor.Current = Cursors.WaitCursor;
      var linkConn = e.NewLink;
      if (linkConn == null)
      {
        _MoveLinkOperation.Abort();
      }
      else
      {
        _MoveLinkOperation.Finish(linkConn);
        RefreshAllLinks(true);
      }
      _MoveLinkOperation = null;
      this.RefreshMessageList();
      Cursor.Current = Cursors.Default;
      this.qsbrMain.Text = "Ready";
    }
    #endregion

    #region Toolbar buttons

    /// <summary>
    /// Drives every toolbar button by its Tag string. Redraw, Clear, Link, Annotation and Labels
    /// have fixed actions, and any other Tag is taken as a node kind to place.
    /// </summary>
    private void tbrMain_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
    {
      this.ResetToolbarButtons(e.Button);
      this.qsbrMain.Text = "";

      Node node = null;

      // Node placement text is set first; cases that are not node placements replace it.
      this.qsbrMain.Text = "Position node and click left mouse button.";

      // determine which button just fired, assume its a node button
      string button = e.Button.Tag.ToString();
      switch (button)
      {
        case "Redraw":
          // Saves annotations, forgets stored positions and label offsets, and rebuilds; the
          // button then releases itself.
          this.PersistAnnotations();
          ResetPositions();
          BuildSchematic();
          e.Button.Pushed = false;
          break;
        case "Clear":
          // Annotations are saved before the clear, because deleting nodes rebuilds the diagram
          // from the stored list.
          this.PersistAnnotations();
          this.DeleteAllNodes();
          e.Button.Pushed = false;
          break;
        case "Link":
          this.qsbrMain.Text = "Select start point, then end point for link.";
          // Pushing Link starts link drawing, and unpushing it aborts a link in progress.
          if (e.Button.Pushed)
          {
            this.schMain.AddLink(LinkType.Straight);
          }
          else { this.schMain.AddLinkAbort(); }
          break;
        case "Annotation":
          // The text is asked for before placement. A cancelled dialog releases the button instead
          // of starting placement.
          var canvasInfoBox = this.schMain.CreateCanvasInfoBox();
          {
            canvasInfoBox.Text = string.Empty;
            if (EditAnnotation(canvasInfoBox) == DialogResult.OK)
            {
              this.qsbrMain.Text = "Position annotation and click left mouse button.";
              this.schMain.AddCanvasInfoBox(canvasInfoBox);
            }
            else
            {
              tbrbtnAnnotation.Pushed = false;
              this.qsbrMain.Text = "Ready";
            }
          }
          break;
        case "Labels":
          // The button state becomes the global hide flag and is also stored in the subsea data,
          // which SetLabelVisibility reads back after each rebuild.
          schMain.HideAllInfoBoxes = e.Button.Pushed;
          this._Data.SubseaData.HideAllLabels = schMain.HideAllInfoBoxes;
          this.qsbrMain.Text = string.Empty;
          break;
        default:
          // The node is built from the image info keyed by the Tag, and keeps the Tag string until
          // schMain_AddNodeFinished swaps it for a component.
          node = SubseaGraphics.CreateNode(this.schMain, SubseaGraphics.GetImageInfo(button));
          //set the tag to save any additional information
          node.Tag = button;
          this.schMain.AddNode(node);
          break;
      }
    }

    /// <summary>
    /// Copies the chosen menu item's image, tooltip and internal ID onto the cluster button, so the
    /// next click on the button places that kind of node.
    /// </summary>
    private void mnuWellCluster_Click(object sender, EventArgs e)
    {
      var itemData = SubseaGraphics.GetSubseaItemData((sender as MenuItem).Text);
      tbrbtnWellCluster.ImageIndex = itemData.ImageListIndex;
      tbrbtnWellCluster.ToolTipText = itemData.DisplayText;
      tbrbtnWellCluster.Tag = itemData.InternalID;
    }
    

    /// <summary>
    /// Same as the cluster menu, for the template button.
    /// </summary>
    private void mnuWellTemplate_Click(object sender, EventArgs e)
    {
      var itemData = SubseaGraphics.GetSubseaItemData((sender as MenuItem).Text);
      tbrbtnWellTemplate.ImageIndex = itemData.ImageListIndex;
      tbrbtnWellTemplate.ToolTipText = itemData.DisplayText;
      tbrbtnWellTemplate.Tag = itemData.InternalID;
    }

    #endregion

    #region Form Events

    private void frmMain_Load(object sender, EventArgs e)
    {
      // The window title carries the alias of the subsea data.
      this.Text = "Subsea configuration - " + this._Data.SubseaData.Alias;
      this.HelpTopic = SchematicHelp.SubseaConfiguration;

      var filename = UserData.QuestorSettingsFilename;
      var settings = new QSettings(QSettingType.User, filename);
      
      // Restores the window's saved location and size under the "SubseaUI" key, or centres it on
      // the parent when nothing is stored.
      settings.GetFormLocationAndSizeSettings(
          this, FormStartPosition.CenterParent, "SubseaUI");

      this.RefreshMessageList();
    }

    private void frmMain_Closed(object sender, EventArgs e)
    {
      // Canvas annotations are written back to the subsea data before the window's location and
      // size are saved.
      this.PersistAnnotations();

      var filename = UserData.QuestorSettingsFilename;
      var settings = new QSettings(QSettingType.User, filename);
      settings.SetFormLocationAndSizeSettings(this, "SubseaUI");
      settings.WriteSettings();
    }

    private void cmdCopyImage_Click(object sender, EventArgs e)
    {
      Cursor.Current = Cursors.WaitCursor;
      schMain.CopyToClipboard();
      Cursor.Current = Cursors.Default;
    }

    private void cmdPrintPreview_Click(object sender, EventArgs e)
    {
      DoPrintPreview();
    }

    private void cmdPrint_Click(object sender, EventArgs e)
    {
      DoPrint();
    }

    public event SubseaPrintReportDelegate RequestReportSection;
    /// <summary>
    /// Raises the RequestReportSection event.
    /// </summary>
    /// <param name="arg">An SubseaPrintReportEventArgs object that contains the 
    /// event data.</param>
    private void RaiseRequestReportSection(SubseaPrintReportEventArgs arg)
    {
      // Raised only when a handler is attached.
      if (this.RequestReportSection != null)
      {
        this.RequestReportSection(this, arg);
      }
    }
    #endregion

    #region ContextMenu

    /// <summary>
    /// Starts duplication of the selected nodes minus any root node. The canvas then asks the user
    /// to place the copies, and schMain_DuplicateNodesFinished creates their components.
    /// </summary>
    private void ContextMenu_Duplicate_Click(object sender, EventArgs e)
    {
      var selectedNodes = new NodeList();
      foreach (Node n in this.schMain.SelectedNodes)
      {
        if (!this.IsRootNode(n))
        {
          selectedNodes.Add(n);
        }
      }
      this.schMain.DuplicateNodes(selectedNodes);
      this.qsbrMain.Text = "Position duplicates and click left mouse button.";
    }

    private void ContextMenu_Delete_Click(object sender, EventArgs e)
    {
      this.DeleteUserSelectedItems();
    }

    /// <summary>
    /// Serves both the node menu and the node label menu. It uses the single selected node, or else
    /// the node that owns the selected label.
    /// </summary>
    private void NodeContextMenu_Rename_Click(object sender, EventArgs e)
    {
      Node node = null;
      if (this.schMain.SelectedNodes.Count == 1)
      {
        node = this.schMain.SelectedNodes.GetByIndex(0);
      }
      else
      {
        var NodeLabel = this.schMain.SelectedInfoBox as NodeInfoBox;
        if (NodeLabel != null)
        {
          node = NodeLabel.AssociatedConnectionPoint.ParentNode;
        }
      }
      if (node != null)
      {
        var qfdc = node.Tag as QFieldDevComponent;
        if (qfdc != null)
        {
          this.RenameComponent(_FORM_TITLE_RENAME_ITEM, qfdc);
          this.schMain.Refresh();
        }
      }
    }

    /// <summary>
    /// Flips the selected node's requested label visibility.
    /// </summary>
    private void NodeContextMenu_ShowLabel_Click(object sender, EventArgs e)
    {
      var node = this.schMain.SelectedNodes.GetByIndex(0);
      if (IsSafeLabelNode(node))
      {
        this.SetLabelVisibility(node, !node.InfoBox.VisibilityRequested);
      }
    }

    private void NodeInfoBoxContextMenu_HideLabel_Click(object sender, EventArgs e)
    {
      var nodeLabel = this.schMain.SelectedInfoBox as NodeInfoBox;
      if (nodeLabel != null)
      {
        this.SetLabelVisibility(nodeLabel, false);
      }
    }

    private void NodeContextMenu_ShowAllLabel_Click(object sender, EventArgs e)
    {
      this.SetNodeLabelVisibility(this.schMain.SelectedNodes, true);
    }

    private void NodeContextMenu_HideAllLabel_Click(object sender, EventArgs e)
    {
      this.SetNodeLabelVisibility(this.schMain.SelectedNodes, false);
    }

    /// <summary>
    /// Applies one visibility to every selected node that has a Tag and an InfoBox.
    /// </summary>
    private void SetNodeLabelVisibility(NodeList nodes, bool labelVisible)
    {
      foreach (Node n in nodes)
      {
        if (IsSafeLabelNode(n))
        {
          this.SetLabelVisibility(n, labelVisible);
        }
      }
    }

    /// <summary>
    /// Serves both the link menu and the link label menu. It uses the selected link, or else the
    /// link that owns the selected label.
    /// </summary>
    private void LinkContextMenu_Rename_Click(object sender, EventArgs e)
    {
      LinkConnection link = schMain.SelectedLink;
      if (link == null)
      {
        var linkLabel = this.schMain.SelectedInfoBox as LinkInfoBox;
        if (linkLabel != null)
        {
          link = linkLabel.AssociatedLink;
        }
      }
      if (link != null)
      {
        var qfdc = link.Tag as QFieldDevComponent;
        if (qfdc != null)
        {
          this.RenameComponent(_FORM_TITLE_RENAME_LINK, qfdc);
          this.schMain.Refresh();
        }
      }
    }

    private void LinkInfoBoxContextMenu_HideLabel_Click(object sender, EventArgs e)
    {
      var linkLabel = this.schMain.SelectedInfoBox as LinkInfoBox;
      if (linkLabel != null)
      {
        this.SetLabelVisibility(linkLabel, false);
      }
    }

    private void LinkContextMenu_ShowLabel_Click(object sender, EventArgs e)
    {
      var linkConnection = this.schMain.SelectedLink;
      if (IsSafeLabelConnection(linkConnection))
      {
        this.SetLabelVisibility(linkConnection, !linkConnection.InfoBox.VisibilityRequested);
      }
    }

    #endregion

    #region Pop up Menu

    /// <summary>
    /// With no node selected, _qfdc keeps its previous value and EditItem acts on that.
    /// </summary>
    private void EditItem_Click(object sender, EventArgs e)
    {
      var nodes = this.schMain.SelectedNodes;
      if (nodes.Count > 0)
      {
        var node = nodes.GetByIndex(0);
        this._qfdc = (QFieldDevComponent)node.Tag;
      }

      this.EditItem();
    }

    /// <summary>
    /// The selected link's component is cast directly; unlike a double-click, it is not looked up
    /// again by name.
    /// </summary>
    private void EditLink_Click(object sender, EventArgs e)
    {
      var linkConn = this.schMain.SelectedLink;
      this._qfdc = (QFieldDevComponent)linkConn.Tag;
      this.EditLink();
    }

    /// <summary>
    /// For each original and duplicate node pair, creates a duplicate component and copies the
    /// original's data into it. It then gives the copy its alias and the duplicate node's position,
    /// and tags the duplicate node with it. Each pair is recorded under the original component's ID
    /// for the link step.
    /// </summary>
    private void DuplicateNodeComponents(IDictionary<int,DuplicateNodesFinishedEventArgs.DuplicateNodeMapping> mapping,
                                         Dictionary<string, Tuple<QFieldDevComponent, QFieldDevComponent>> duplicateComponents)
    {
      //Duplicate the node components
      foreach (var item in mapping)
      {
        var original = item.Value.Original;
        var duplicate = item.Value.Duplicate;

        var x = duplicate.Region.Location.X;
        var y = duplicate.Region.Location.Y;

        //make sure we copy the infobox properties from the old qfdc to the new qfdc
        var oldComp = (QFieldDevComponent)original.Tag;
        // The configuration creates the copy first; the domain manager then copies the data, and
        // only after that are the alias and position set.
        var newComp = _Data.SubseaData.Configuration.CreateDuplicateComponent(oldComp);

        _domainManager.Duplicate(oldComp, newComp);
        _Data.SubseaData.Configuration.SetDuplicateComponentAlias(newComp);
        _Data.SubseaData.Configuration.SetDuplicateComponentPosition(newComp, x, y);

        duplicate.Tag = newComp;
        this.RefreshComponentInfoBox(newComp);

        // Dictionary.Add throws if the same original ID is added twice.
        duplicateComponents.Add(oldComp.ID, new Tuple<QFieldDevComponent, QFieldDevComponent>(oldComp, newComp));
      }
    }

    /// <summary>
    /// Copies only the first outbound link of each original node, attaches the copy to the
    /// duplicate node and records the pair. All recorded pairs then go to LinkDuplicateComponents.
    /// </summary>
    private void DuplicateRelatedLinkComponents(IEnumerable<KeyValuePair<int, DuplicateNodesFinishedEventArgs.DuplicateNodeMapping>> mapping, 
      Dictionary<string, Tuple<QFieldDevComponent, QFieldDevComponent>> duplicateComponents)
    {
      foreach (var entry in mapping)
      {
        var originalNodeComponent = (QFieldDevComponent)entry.Value.Original.Tag;

        //now duplicate the related link components
        if (originalNodeComponent.OutboundLinks.Count > 0)
        {
          var originalLink = originalNodeComponent.OutboundLinks[0];
          var duplicateLink = _Data.SubseaData.Configuration.CreateDuplicateComponent(originalLink);

          _domainManager.Duplicate(originalLink, duplicateLink);
          _Data.SubseaData.Configuration.SetDuplicateComponentAlias(duplicateLink);

          // The duplicate node component must already be in the dictionary, which
          // DuplicateNodeComponents ensures by running first.
          var duplicateNodeComponent = duplicateComponents[originalNodeComponent.ID].Item2;
          _Data.SubseaData.SubProject.CreateLink(duplicateNodeComponent, duplicateLink);

          duplicateComponents.Add(originalLink.ID, new Tuple<QFieldDevComponent, QFieldDevComponent>(originalLink, duplicateLink));
        }
      }

      _Data.SubseaData.Configuration.LinkDuplicateComponents(duplicateComponents);
    }

    /// <summary>
    /// For each original node, every link connection that starts at it is redrawn from the
    /// duplicate node. The drawn link uses the duplicate component's first outbound link and the
    /// node found for that link's end.
    /// </summary>
    private void DrawDuplicateLinks(IEnumerable<KeyValuePair<int, DuplicateNodesFinishedEventArgs.DuplicateNodeMapping>> mapping)
    {
      //Draw the links
      foreach (var item in mapping)
      {
        var original = item.Value.Original;

        foreach (LinkConnection link in original.GetConnections((int)ConnectionType.Link))
        {
          if (link.StartNode == original)
          {
            var duplicateOrigin = item.Value.Duplicate;
            // Relies on DuplicateRelatedLinkComponents having given the duplicate component an
            // outbound link.
            var duplicateLink = (SubseaLink)((QFieldDevComponent)duplicateOrigin.Tag).OutboundLinks[0];
            var duplicateDestination = this.FindDuplicateEndNode(duplicateLink);
            DrawDuplicateLink(duplicateOrigin, duplicateDestination, duplicateLink, link);
          }
        }
      }
    }

    /// <summary>
    /// For a link that is not a stub, returns the canvas node tagged with the link's first outbound
    /// component, or null when no node has that Tag. A stub returns null.
    /// </summary>
    private Node FindDuplicateEndNode(SubseaLink duplicatedLink)
    {
      //it is not a stub
      if (!duplicatedLink.IsStub)
      {
        var outboundComponent = (duplicatedLink as QFieldDevComponent).OutboundLinks[0];

        return
          this.schMain.Nodes.Cast<Node>().FirstOrDefault(node => node.Tag == outboundComponent);
      }
      return null;
    }

    /// <summary>
    /// Draws nothing when no end node was found. Otherwise it connects the duplicate nodes at the
    /// same connection point IDs as the original link, copies its colours, widths and arrowhead,
    /// then tags and labels the new link and rebuilds its arrows with a repaint.
    /// </summary>
    private void DrawDuplicateLink(Node duplicateStart, Node duplicateEnd, SubseaLink duplicatedLinkComponent, LinkConnection originalLinkConnection)
    {
      if (duplicateEnd != null)
      {
        var startCP = originalLinkConnection.StartConnectionPoint.ID;
        var endCP = originalLinkConnection.EndConnectionPoint.ID;

        var link = this.schMain.AddLink(originalLinkConnection.Type,
                                        duplicateStart.GetConnectionPoint(startCP),
                                        duplicateEnd.GetConnectionPoint(endCP));

        link.Color = originalLinkConnection.Color;
        link.ColorWhenSelected = originalLinkConnection.ColorWhenSelected;
        link.Width = originalLinkConnection.Width;
        link.WidthWhenSelected = originalLinkConnection.WidthWhenSelected;
        link.DirectionArrowhead = originalLinkConnection.DirectionArrowhead;
        link.Tag = duplicatedLinkComponent;
        
        //add the info box
        SubseaNetworkRenderer.AddLinkInfoBox(link, duplicatedLinkComponent);
     
        //arrows
        this.RefreshLink(link);
      }
    }
    #endregion
  }
}
