/*
 * Shows one procurement strategy in a read-only dialog, as either its offshore or its onshore
 * form. The constructor stores the strategy in the field that matches the flag. It then calls
 * DisplayDetails, which fills the audit panel and the currency box and shows one cost-centre
 * group. Each row of that group is filled by SetCostCentreDetails, and the other group is hidden.
 * The two groups share the same location and size, so visibility alone decides which one appears.
 * The Close button returns OK, and the Activated and Resize handlers keep it pinned to the
 * bottom-right corner.
 */
namespace RalnoTo.Questor.CoreUI
{
  using RalnoTo.Questor.DataAccess;
  using RalnoTo.Questor.Presentation.CustomControl;
  using System;
  using System.Windows.Forms;

  /// <summary>
  /// frmViewContractingStrategy
  /// </summary>
  public class frmViewContractingStrategy : RalnoTo.Questor.CoreUI.QuestorForm
  {
    /// <summary>
    /// Only one of these two fields is assigned, and the other stays null; DisplayDetails reads
    /// just the one that matches _IsOffshore, so the field and the flag must always agree.
    /// </summary>
    private RalnoTo.Questor.DataAccess.ContractingStrategyInfo _ProcurementStrategyOffshore;
    private RalnoTo.Questor.DataAccess.ContractingStrategyInfo _ProcurementStrategyOnshore;
    /// <summary>
    /// Set once in the constructor; it decides which field holds the strategy and which cost-centre
    /// group is shown.
    /// </summary>
    private bool _IsOffshore;
    private string _ProcurementStrategyName;

    /// <summary>
    /// Its designer caption is overwritten with "Offshore" or "Onshore" by DisplayDetails.
    /// </summary>
    private System.Windows.Forms.GroupBox grpProcurementStrategy;
    private System.Windows.Forms.Panel pnlAuditTrail;
    private System.Windows.Forms.TextBox txtLastModifiedBy;
    private System.Windows.Forms.Label lblLastModifiedBy;
    private System.Windows.Forms.Label lblLastModified;
    private System.Windows.Forms.TextBox txtLastModified;
    private System.Windows.Forms.Label lblDatabaseVersion;
    private System.Windows.Forms.TextBox txtDatabaseVersion;
    private System.Windows.Forms.TextBox txtCreatedBy;
    private System.Windows.Forms.Label lblCreatedBy;
    private System.Windows.Forms.Label lblDateCreated;
    private System.Windows.Forms.TextBox txtDateCreated;
    private System.Windows.Forms.GroupBox gbxNewCurrency;
    private System.Windows.Forms.Label lblCurrencySymbol;
    private System.Windows.Forms.TextBox txtCurrencySymbol;
    private System.Windows.Forms.Label lblExchangeRate;
    private System.Windows.Forms.Label lblCurrencyName;
    private System.Windows.Forms.TextBox txtCurrencyName;
    private System.Windows.Forms.TextBox txtExchangeRate;
    /// <summary>
    /// grpOnshore and grpOffshore both sit at (13, 175) with size 580 x 312, so they overlap
    /// exactly and DisplayDetails picks one by toggling Visible.
    /// </summary>
    private System.Windows.Forms.GroupBox grpOnshore;
    private System.Windows.Forms.GroupBox grpOffshore;
    private System.Windows.Forms.TextBox txtFreightRateOff;
    private System.Windows.Forms.TextBox txtCertificationRateOff;
    private System.Windows.Forms.TextBox txtOpexRateOff;
    private System.Windows.Forms.TextBox txtDesManRateOff;
    private System.Windows.Forms.TextBox txtInstallationRateOff;
    private System.Windows.Forms.TextBox txtLinepipeRateOff;
    private System.Windows.Forms.TextBox txtFabricationRateOff;
    private System.Windows.Forms.TextBox txtMaterialsRateOff;
    private System.Windows.Forms.TextBox txtEquipmentRateOff;
    private System.Windows.Forms.TextBox txtContingencyRateOff;
    private System.Windows.Forms.Label lblOffshoreCurrencyColumn;
    private System.Windows.Forms.Label lblDBExchangeRate;
    private System.Windows.Forms.Label lblCostDatabase;
    private System.Windows.Forms.TextBox txtFreightCurrencyOff;
    private System.Windows.Forms.TextBox txtCertificationCurrencyOff;
    private System.Windows.Forms.TextBox txtOpexCurrencyOff;
    private System.Windows.Forms.TextBox txtDesManCurrencyOff;
    private System.Windows.Forms.TextBox txtInstallationCurrencyOff;
    private System.Windows.Forms.TextBox txtLinepipeCurrencyOff;
    private System.Windows.Forms.TextBox txtFabricationCurrencyOff;
    private System.Windows.Forms.TextBox txtMaterialsCurrencyOff;
    private System.Windows.Forms.TextBox txtEquipmentCurrencyOff;
    private System.Windows.Forms.TextBox txtContingencyCurrencyOff;
    private System.Windows.Forms.TextBox txtFreightDatabaseOff;
    private System.Windows.Forms.TextBox txtCertificationDatabaseOff;
    private System.Windows.Forms.TextBox txtOpexDatabaseOff;
    private System.Windows.Forms.TextBox txtDesManDatabaseOff;
    private System.Windows.Forms.TextBox txtInstallationDatabaseOff;
    private System.Windows.Forms.TextBox txtLinepipeDatabaseOff;
    private System.Windows.Forms.TextBox txtFabricationDatabaseOff;
    private System.Windows.Forms.TextBox txtMaterialsDatabaseOff;
    private System.Windows.Forms.TextBox txtEquipmentDatabaseOff;
    private System.Windows.Forms.TextBox txtContingencyDatabaseOff;
    private System.Windows.Forms.Label lblContingency;
    private System.Windows.Forms.Label lblEquipment;
    private System.Windows.Forms.Label lblFreight;
    private System.Windows.Forms.Label lblCertification;
    private System.Windows.Forms.Label lblOpex;
    private System.Windows.Forms.Label lblDesMan;
    private System.Windows.Forms.Label lblInstallation;
    private System.Windows.Forms.Label lblLinepipe;
    private System.Windows.Forms.Label lblFabrication;
    private System.Windows.Forms.Label lblMaterials;
    private System.Windows.Forms.TextBox txtCertificationRateOn;
    private System.Windows.Forms.TextBox txtCertificationCurrencyOn;
    private System.Windows.Forms.TextBox txtCertificationDatabaseOn;
    private System.Windows.Forms.Label lblCertificationOn;
    private System.Windows.Forms.TextBox txtEquipmentRateOn;
    private System.Windows.Forms.TextBox txtOpexRateOn;
    private System.Windows.Forms.TextBox txtDesManRateOn;
    private System.Windows.Forms.TextBox txtConstructionRateOn;
    private System.Windows.Forms.TextBox txtLinepipeRateOn;
    private System.Windows.Forms.TextBox txtFabricationRateOn;
    private System.Windows.Forms.TextBox txtMaterialsRateOn;
    private System.Windows.Forms.TextBox txtContingencyRateOn;
    private System.Windows.Forms.TextBox txtOpexCurrencyOn;
    private System.Windows.Forms.TextBox txtDesManCurrencyOn;
    private System.Windows.Forms.TextBox txtConstructionCurrencyOn;
    private System.Windows.Forms.TextBox txtLinepipeCurrencyOn;
    private System.Windows.Forms.TextBox txtFabricationCurrencyOn;
    private System.Windows.Forms.TextBox txtMaterialsCurrencyOn;
    private System.Windows.Forms.TextBox txtEquipmentCurrencyOn;
    private System.Windows.Forms.TextBox txtContingencyCurrencyOn;
    private System.Windows.Forms.TextBox txtDesManDatabaseOn;
    private System.Windows.Forms.TextBox txtOpexDatabaseOn;
    private System.Windows.Forms.TextBox txtConstructionDatabaseOn;
    private System.Windows.Forms.TextBox txtLinepipeDatabaseOn;
    private System.Windows.Forms.TextBox txtFabricationDatabaseOn;
    private System.Windows.Forms.TextBox txtMaterialsDatabaseOn;
    private System.Windows.Forms.TextBox txtEquipmentDatabaseOn;
    private System.Windows.Forms.TextBox txtContingencyDatabaseOn;
    private System.Windows.Forms.Label lblOpexOn;
    private System.Windows.Forms.Label lblDesManOn;
    private System.Windows.Forms.Label lblConstructionOn;
    private System.Windows.Forms.Label lblLinepipeOn;
    private System.Windows.Forms.Label lblFabricationOn;
    private System.Windows.Forms.Label lblMaterialsOn;
    private System.Windows.Forms.Label lblEquipmentOn;
    private System.Windows.Forms.Label lblDBExchangeRateOn;
    private System.Windows.Forms.Label lblOnshoreCurrencyColumn;
    private System.Windows.Forms.Label lblCostDatabaseOn;
    private System.Windows.Forms.Label lblContingencyOn;
    private System.Windows.Forms.Button cmdClose;
    private System.ComponentModel.Container components;

    #region Properties

    /// <summary>
    /// IsOffshore and IsOnshore are just views of _IsOffshore, so nothing else needs updating when
    /// the flag is set.
    /// </summary>
    private bool IsOffshore => this._IsOffshore;

    private bool IsOnshore => !this._IsOffshore;

    /// <summary>
    /// Setting the name also rewrites the window caption, for example "North" gives "View
    /// procurement strategy - North". This replaces the plain caption set by InitializeComponent,
    /// so it has to run after that call.
    /// </summary>
    private string ProcurementStrategyName
    {
      get => this._ProcurementStrategyName;
      set
      {
        this._ProcurementStrategyName = value;
        this.Text = "View procurement strategy - " + this._ProcurementStrategyName;
      }
    }
    #endregion Properties

    /// <summary>
    /// frmViewContractingStrategy - constructor
    /// </summary>
    public frmViewContractingStrategy(RalnoTo.Questor.DataAccess.ContractingStrategyInfo procurementStrategyDetails, string procurementStrategyName, bool isOffshore)
    {
      // Must come first: the name setter writes Text and DisplayDetails writes the text boxes, and
      // all of those controls exist only after this call.
      this.InitializeComponent();

      this.ProcurementStrategyName = procurementStrategyName;
      // The flag has to be stored before the branch below, which reads it through IsOffshore.
      this._IsOffshore = isOffshore;

      if (this.IsOffshore)
      {
        this._ProcurementStrategyOffshore = procurementStrategyDetails;
      }
      else
      {
        this._ProcurementStrategyOnshore = procurementStrategyDetails;
      }

      // Runs last because it reads the field that was just assigned; a null
      // procurementStrategyDetails fails here when SetAuditInfo dereferences it.
      this.DisplayDetails();
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // Disposes the component container only on an explicit dispose and only if it was created,
      // then lets the base form release its own controls.
      if (disposing  && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the layout: the audit panel on top, the currency box under it, and the two
    /// overlapping cost-centre groups below. All value boxes are ReadOnly, and layout is suspended
    /// until every control is placed.
    /// </summary>
    private void InitializeComponent()
    {
      this.cmdClose = new System.Windows.Forms.Button();
      this.grpProcurementStrategy = new System.Windows.Forms.GroupBox();
      this.gbxNewCurrency = new System.Windows.Forms.GroupBox();
      this.lblCurrencySymbol = new System.Windows.Forms.Label();
      this.txtCurrencySymbol = new System.Windows.Forms.TextBox();
      this.lblExchangeRate = new System.Windows.Forms.Label();
      this.lblCurrencyName = new System.Windows.Forms.Label();
      this.txtCurrencyName = new System.Windows.Forms.TextBox();
      this.txtExchangeRate = new System.Windows.Forms.TextBox();
      this.pnlAuditTrail = new System.Windows.Forms.Panel();
      this.txtLastModifiedBy = new System.Windows.Forms.TextBox();
      this.lblLastModifiedBy = new System.Windows.Forms.Label();
      this.lblLastModified = new System.Windows.Forms.Label();
      this.txtLastModified = new System.Windows.Forms.TextBox();
      this.lblDatabaseVersion = new System.Windows.Forms.Label();
      this.txtDatabaseVersion = new System.Windows.Forms.TextBox();
      this.txtCreatedBy = new System.Windows.Forms.TextBox();
      this.lblCreatedBy = new System.Windows.Forms.Label();
      this.lblDateCreated = new System.Windows.Forms.Label();
      this.txtDateCreated = new System.Windows.Forms.TextBox();
      this.grpOffshore = new System.Windows.Forms.GroupBox();
      this.txtFreightRateOff = new System.Windows.Forms.TextBox();
      this.txtCertificationRateOff = new System.Windows.Forms.TextBox();
      this.txtOpexRateOff = new System.Windows.Forms.TextBox();
      this.txtDesManRateOff = new System.Windows.Forms.TextBox();
      this.txtInstallationRateOff = new System.Windows.Forms.TextBox();
      this.txtLinepipeRateOff = new System.Windows.Forms.TextBox();
      this.txtFabricationRateOff = new System.Windows.Forms.TextBox();
      this.txtMaterialsRateOff = new System.Windows.Forms.TextBox();
      this.txtEquipmentRateOff = new System.Windows.Forms.TextBox();
      this.txtContingencyRateOff = new System.Windows.Forms.TextBox();
      this.lblOffshoreCurrencyColumn = new System.Windows.Forms.Label();
      this.lblDBExchangeRate = new System.Windows.Forms.Label();
      this.lblCostDatabase = new System.Windows.Forms.Label();
      this.txtFreightCurrencyOff = new System.Windows.Forms.TextBox();
      this.txtCertificationCurrencyOff = new System.Windows.Forms.TextBox();
      this.txtOpexCurrencyOff = new System.Windows.Forms.TextBox();
      this.txtDesManCurrencyOff = new System.Windows.Forms.TextBox();
      this.txtInstallationCurrencyOff = new System.Windows.Forms.TextBox();
      this.txtLinepipeCurrencyOff = new System.Windows.Forms.TextBox();
      this.txtFabricationCurrencyOff = new System.Windows.Forms.TextBox();
      this.txtMaterialsCurrencyOff = new System.Windows.Forms.TextBox();
      this.txtEquipmentCurrencyOff = new System.Windows.Forms.TextBox();
      this.txtContingencyCurrencyOff = new System.Windows.Forms.TextBox();
      this.txtFreightDatabaseOff = new System.Windows.Forms.TextBox();
      this.txtCertificationDatabaseOff = new System.Windows.Forms.TextBox();
      this.txtOpexDatabaseOff = new System.Windows.Forms.TextBox();
      this.txtDesManDatabaseOff = new System.Windows.Forms.TextBox();
      this.txtInstallationDatabaseOff = new System.Windows.Forms.TextBox();
      this.txtLinepipeDatabaseOff = new System.Windows.Forms.TextBox();
      this.txtFabricationDatabaseOff = new System.Windows.Forms.TextBox();
      this.txtMaterialsDatabaseOff = new System.Windows.Forms.TextBox();
      this.txtEquipmentDatabaseOff = new System.Windows.Forms.TextBox();
      this.txtContingencyDatabaseOff = new System.Windows.Forms.TextBox();
      this.lblContingency = new System.Windows.Forms.Label();
      this.lblEquipment = new System.Windows.Forms.Label();
      this.lblFreight = new System.Windows.Forms.Label();
      this.lblCertification = new System.Windows.Forms.Label();
      this.lblOpex = new System.Windows.Forms.Label();
      this.lblDesMan = new System.Windows.Forms.Label();
      this.lblInstallation = new System.Windows.Forms.Label();
      this.lblLinepipe = new System.Windows.Forms.Label();
      this.lblFabrication = new System.Windows.Forms.Label();
      this.lblMaterials = new System.Windows.Forms.Label();
      this.grpOnshore = new System.Windows.Forms.GroupBox();
      this.txtCertificationRateOn = new System.Windows.Forms.TextBox();
      this.txtCertificationCurrencyOn = new System.Windows.Forms.TextBox();
      this.txtCertificationDatabaseOn = new System.Windows.Forms.TextBox();
      this.lblCertificationOn = new System.Windows.Forms.Label();
      this.txtEquipmentRateOn = new System.Windows.Forms.TextBox();
      this.txtOpexRateOn = new System.Windows.Forms.TextBox();
      this.txtDesManRateOn = new System.Windows.Forms.TextBox();
      this.txtConstructionRateOn = new System.Windows.Forms.TextBox();
      this.txtLinepipeRateOn = new System.Windows.Forms.TextBox();
      this.txtFabricationRateOn = new System.Windows.Forms.TextBox();
      this.txtMaterialsRateOn = new System.Windows.Forms.TextBox();
      this.txtContingencyRateOn = new System.Windows.Forms.TextBox();
      this.txtOpexCurrencyOn = new System.Windows.Forms.TextBox();
      this.txtDesManCurrencyOn = new System.Windows.Forms.TextBox();
      this.txtConstructionCurrencyOn = new System.Windows.Forms.TextBox();
      this.txtLinepipeCurrencyOn = new System.Windows.Forms.TextBox();
      this.txtFabricationCurrencyOn = new System.Windows.Forms.TextBox();
      this.txtMaterialsCurrencyOn = new System.Windows.Forms.TextBox();
      this.txtEquipmentCurrencyOn = new System.Windows.Forms.TextBox();
      this.txtContingencyCurrencyOn = new System.Windows.Forms.TextBox();
      this.txtDesManDatabaseOn = new System.Windows.Forms.TextBox();
      this.txtOpexDatabaseOn = new System.Windows.Forms.TextBox();
      this.txtConstructionDatabaseOn = new System.Windows.Forms.TextBox();
      this.txtLinepipeDatabaseOn = new System.Windows.Forms.TextBox();
      this.txtFabricationDatabaseOn = new System.Windows.Forms.TextBox();
      this.txtMaterialsDatabaseOn = new System.Windows.Forms.TextBox();
      this.txtEquipmentDatabaseOn = new System.Windows.Forms.TextBox();
      this.txtContingencyDatabaseOn = new System.Windows.Forms.TextBox();
      this.lblOpexOn = new System.Windows.Forms.Label();
      this.lblDesManOn = new System.Windows.Forms.Label();
      this.lblConstructionOn = new System.Windows.Forms.Label();
      this.lblLinepipeOn = new System.Windows.Forms.Label();
      this.lblFabricationOn = new System.Windows.Forms.Label();
      this.lblMaterialsOn = new System.Windows.Forms.Label();
      this.lblEquipmentOn = new System.Windows.Forms.Label();
      this.lblDBExchangeRateOn = new System.Windows.Forms.Label();
      this.lblOnshoreCurrencyColumn = new System.Windows.Forms.Label();
      this.lblCostDatabaseOn = new System.Windows.Forms.Label();
      this.lblContingencyOn = new System.Windows.Forms.Label();
      this.grpProcurementStrategy.SuspendLayout();
      this.gbxNewCurrency.SuspendLayout();
      this.pnlAuditTrail.SuspendLayout();
      this.grpOffshore.SuspendLayout();
      this.grpOnshore.SuspendLayout();
      this.SuspendLayout();
      // 
      // cmdClose
      // 
      this.cmdClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.cmdClose.Location = new System.Drawing.Point(542, 422);
      this.cmdClose.Name = "cmdClose";
      this.cmdClose.Size = new System.Drawing.Size(75, 23);
      this.cmdClose.TabIndex = 1;
      this.cmdClose.Text = "Close";
      this.cmdClose.Click += new System.EventHandler(this.cmdClose_Click);
      // 
      // grpProcurementStrategy
      // 
      this.grpProcurementStrategy.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.grpProcurementStrategy.Controls.Add(this.gbxNewCurrency);
      this.grpProcurementStrategy.Controls.Add(this.pnlAuditTrail);
      this.grpProcurementStrategy.Controls.Add(this.grpOffshore);
      this.grpProcurementStrategy.Controls.Add(this.grpOnshore);
      this.grpProcurementStrategy.Location = new System.Drawing.Point(12, 12);
      this.grpProcurementStrategy.Name = "grpProcurementStrategy";
      this.grpProcurementStrategy.Size = new System.Drawing.Size(605, 503);
      this.grpProcurementStrategy.TabIndex = 0;
      this.grpProcurementStrategy.TabStop = false;
      this.grpProcurementStrategy.Text = "Offshore";
      // 
      // gbxNewCurrency
      // 
      this.gbxNewCurrency.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.gbxNewCurrency.Controls.Add(this.txtCurrencyName);
      this.gbxNewCurrency.Controls.Add(this.lblCurrencySymbol);
      this.gbxNewCurrency.Controls.Add(this.txtCurrencySymbol);
      this.gbxNewCurrency.Controls.Add(this.lblExchangeRate);
      this.gbxNewCurrency.Controls.Add(this.lblCurrencyName);
      this.gbxNewCurrency.Controls.Add(this.txtExchangeRate);
      this.gbxNewCurrency.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.gbxNewCurrency.Location = new System.Drawing.Point(13, 114);
      this.gbxNewCurrency.Name = "gbxNewCurrency";
      this.gbxNewCurrency.Size = new System.Drawing.Size(580, 55);
      this.gbxNewCurrency.TabIndex = 1;
      this.gbxNewCurrency.TabStop = false;
      this.gbxNewCurrency.Text = "Procurement strategy currency";
      // 
      // lblCurrencySymbol
      // 
      this.lblCurrencySymbol.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.lblCurrencySymbol.Location = new System.Drawing.Point(179, 29);
      this.lblCurrencySymbol.Name = "lblCurrencySymbol";
      this.lblCurrencySymbol.Size = new System.Drawing.Size(44, 16);
      this.lblCurrencySymbol.TabIndex = 2;
      this.lblCurrencySymbol.Text = "Symbol";
      // 
      // txtCurrencySymbol
      // 
      this.txtCurrencySymbol.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.txtCurrencySymbol.Location = new System.Drawing.Point(231, 25);
      this.txtCurrencySymbol.MaxLength = 3;
      this.txtCurrencySymbol.Name = "txtCurrencySymbol";
      this.txtCurrencySymbol.ReadOnly = true;
      this.txtCurrencySymbol.Size = new System.Drawing.Size(40, 20);
      this.txtCurrencySymbol.TabIndex = 2;
      this.txtCurrencySymbol.TabStop = false;
      // 
      // lblExchangeRate
      // 
      this.lblExchangeRate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.lblExchangeRate.Location = new System.Drawing.Point(357, 29);
      this.lblExchangeRate.Name = "lblExchangeRate";
      this.lblExchangeRate.Size = new System.Drawing.Size(144, 16);
      this.lblExchangeRate.TabIndex = 4;
      this.lblExchangeRate.Text = "Exchange rate (per US$)";
      // 
      // lblCurrencyName
      // 
      this.lblCurrencyName.Location = new System.Drawing.Point(11, 29);
      this.lblCurrencyName.Name = "lblCurrencyName";
      this.lblCurrencyName.Size = new System.Drawing.Size(44, 16);
      this.lblCurrencyName.TabIndex = 0;
      this.lblCurrencyName.Text = "Name";
      // 
      // txtCurrencyName
      // 
      this.txtCurrencyName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.txtCurrencyName.Location = new System.Drawing.Point(50, 25);
      this.txtCurrencyName.MaxLength = 12;
      this.txtCurrencyName.Name = "txtCurrencyName";
      this.txtCurrencyName.ReadOnly = true;
      this.txtCurrencyName.Size = new System.Drawing.Size(117, 20);
      this.txtCurrencyName.TabIndex = 1;
      this.txtCurrencyName.TabStop = false;
      // 
      // txtExchangeRate
      // 
      this.txtExchangeRate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.txtExchangeRate.Location = new System.Drawing.Point(509, 25);
      this.txtExchangeRate.MaxLength = 7;
      this.txtExchangeRate.Name = "txtExchangeRate";
      this.txtExchangeRate.ReadOnly = true;
      this.txtExchangeRate.Size = new System.Drawing.Size(44, 20);
      this.txtExchangeRate.TabIndex = 3;
      this.txtExchangeRate.TabStop = false;
      this.txtExchangeRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      // 
      // pnlAuditTrail
      // 
      this.pnlAuditTrail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.pnlAuditTrail.Controls.Add(this.txtLastModifiedBy);
      this.pnlAuditTrail.Controls.Add(this.lblLastModifiedBy);
      this.pnlAuditTrail.Controls.Add(this.lblLastModified);
      this.pnlAuditTrail.Controls.Add(this.txtLastModified);
      this.pnlAuditTrail.Controls.Add(this.lblDatabaseVersion);
      this.pnlAuditTrail.Controls.Add(this.txtDatabaseVersion);
      this.pnlAuditTrail.Controls.Add(this.txtCreatedBy);
      this.pnlAuditTrail.Controls.Add(this.lblCreatedBy);
      this.pnlAuditTrail.Controls.Add(this.lblDateCreated);
      this.pnlAuditTrail.Controls.Add(this.txtDateCreated);
      this.pnlAuditTrail.Location = new System.Drawing.Point(13, 19);
      this.pnlAuditTrail.Name = "pnlAuditTrail";
      this.pnlAuditTrail.Size = new System.Drawing.Size(580, 89);
      this.pnlAuditTrail.TabIndex = 0;
      // 
      // txtLastModifiedBy
      // 
      this.txtLastModifiedBy.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.txtLastModifiedBy.Location = new System.Drawing.Point(384, 34);
      this.txtLastModifiedBy.Name = "txtLastModifiedBy";
      this.txtLastModifiedBy.ReadOnly = true;
      this.txtLastModifiedBy.Size = new System.Drawing.Size(129, 20);
      this.txtLastModifiedBy.TabIndex = 4;
      this.txtLastModifiedBy.TabStop = false;
      // 
      // lblLastModifiedBy
      // 
      this.lblLastModifiedBy.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.lblLastModifiedBy.Location = new System.Drawing.Point(278, 37);
      this.lblLastModifiedBy.Name = "lblLastModifiedBy";
      this.lblLastModifiedBy.Size = new System.Drawing.Size(90, 20);
      this.lblLastModifiedBy.TabIndex = 25;
      this.lblLastModifiedBy.Text = "Last modified by";
      // 
      // lblLastModified
      // 
      this.lblLastModified.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.lblLastModified.Location = new System.Drawing.Point(25, 37);
      this.lblLastModified.Name = "lblLastModified";
      this.lblLastModified.Size = new System.Drawing.Size(74, 20);
      this.lblLastModified.TabIndex = 24;
      this.lblLastModified.Text = "Last modified";
      // 
      // txtLastModified
      // 
      this.txtLastModified.Location = new System.Drawing.Point(126, 34);
      this.txtLastModified.Name = "txtLastModified";
      this.txtLastModified.ReadOnly = true;
      this.txtLastModified.Size = new System.Drawing.Size(128, 20);
      this.txtLastModified.TabIndex = 3;
      this.txtLastModified.TabStop = false;
      // 
      // lblDatabaseVersion
      // 
      this.lblDatabaseVersion.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.lblDatabaseVersion.Location = new System.Drawing.Point(25, 64);
      this.lblDatabaseVersion.Name = "lblDatabaseVersion";
      this.lblDatabaseVersion.Size = new System.Drawing.Size(94, 20);
      this.lblDatabaseVersion.TabIndex = 22;
      this.lblDatabaseVersion.Text = "Database version";
      // 
      // txtDatabaseVersion
      // 
      this.txtDatabaseVersion.Location = new System.Drawing.Point(126, 61);
      this.txtDatabaseVersion.Name = "txtDatabaseVersion";
      this.txtDatabaseVersion.ReadOnly = true;
      this.txtDatabaseVersion.Size = new System.Drawing.Size(129, 20);
      this.txtDatabaseVersion.TabIndex = 5;
      this.txtDatabaseVersion.TabStop = false;
      // 
      // txtCreatedBy
      // 
      this.txtCreatedBy.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.txtCreatedBy.Location = new System.Drawing.Point(384, 7);
      this.txtCreatedBy.Name = "txtCreatedBy";
      this.txtCreatedBy.ReadOnly = true;
      this.txtCreatedBy.Size = new System.Drawing.Size(129, 20);
      this.txtCreatedBy.TabIndex = 2;
      this.txtCreatedBy.TabStop = false;
      // 
      // lblCreatedBy
      // 
      this.lblCreatedBy.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.lblCreatedBy.Location = new System.Drawing.Point(278, 10);
      this.lblCreatedBy.Name = "lblCreatedBy";
      this.lblCreatedBy.Size = new System.Drawing.Size(60, 20);
      this.lblCreatedBy.TabIndex = 19;
      this.lblCreatedBy.Text = "Created by";
      // 
      // lblDateCreated
      // 
      this.lblDateCreated.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.lblDateCreated.Location = new System.Drawing.Point(25, 10);
      this.lblDateCreated.Name = "lblDateCreated";
      this.lblDateCreated.Size = new System.Drawing.Size(74, 20);
      this.lblDateCreated.TabIndex = 18;
      this.lblDateCreated.Text = "Date created";
      // 
      // txtDateCreated
      // 
      this.txtDateCreated.Location = new System.Drawing.Point(126, 7);
      this.txtDateCreated.Name = "txtDateCreated";
      this.txtDateCreated.ReadOnly = true;
      this.txtDateCreated.Size = new System.Drawing.Size(128, 20);
      this.txtDateCreated.TabIndex = 1;
      this.txtDateCreated.TabStop = false;
      // 
      // grpOffshore
      // 
      this.grpOffshore.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.grpOffshore.Controls.Add(this.txtFreightRateOff);
      this.grpOffshore.Controls.Add(this.txtCertificationRateOff);
      this.grpOffshore.Controls.Add(this.txtOpexRateOff);
      this.grpOffshore.Controls.Add(this.txtDesManRateOff);
      this.grpOffshore.Controls.Add(this.txtInstallationRateOff);
      this.grpOffshore.Controls.Add(this.txtLinepipeRateOff);
      this.grpOffshore.Controls.Add(this.txtFabricationRateOff);
      this.grpOffshore.Controls.Add(this.txtMaterialsRateOff);
      this.grpOffshore.Controls.Add(this.txtEquipmentRateOff);
      this.grpOffshore.Controls.Add(this.txtContingencyRateOff);
      this.grpOffshore.Controls.Add(this.lblOffshoreCurrencyColumn);
      this.grpOffshore.Controls.Add(this.lblDBExchangeRate);
      this.grpOffshore.Controls.Add(this.lblCostDatabase);
      this.grpOffshore.Controls.Add(this.txtFreightCurrencyOff);
      this.grpOffshore.Controls.Add(this.txtCertificationCurrencyOff);
      this.grpOffshore.Controls.Add(this.txtOpexCurrencyOff);
      this.grpOffshore.Controls.Add(this.txtDesManCurrencyOff);
      this.grpOffshore.Controls.Add(this.txtInstallationCurrencyOff);
      this.grpOffshore.Controls.Add(this.txtLinepipeCurrencyOff);
      this.grpOffshore.Controls.Add(this.txtFabricationCurrencyOff);
      this.grpOffshore.Controls.Add(this.txtMaterialsCurrencyOff);
      this.grpOffshore.Controls.Add(this.txtEquipmentCurrencyOff);
      this.grpOffshore.Controls.Add(this.txtContingencyCurrencyOff);
      this.grpOffshore.Controls.Add(this.txtFreightDatabaseOff);
      this.grpOffshore.Controls.Add(this.txtCertificationDatabaseOff);
      this.grpOffshore.Controls.Add(this.txtOpexDatabaseOff);
      this.grpOffshore.Controls.Add(this.txtDesManDatabaseOff);
      this.grpOffshore.Controls.Add(this.txtInstallationDatabaseOff);
      this.grpOffshore.Controls.Add(this.txtLinepipeDatabaseOff);
      this.grpOffshore.Controls.Add(this.txtFabricationDatabaseOff);
      this.grpOffshore.Controls.Add(this.txtMaterialsDatabaseOff);
      this.grpOffshore.Controls.Add(this.txtEquipmentDatabaseOff);
      this.grpOffshore.Controls.Add(this.txtContingencyDatabaseOff);
      this.grpOffshore.Controls.Add(this.lblContingency);
      this.grpOffshore.Controls.Add(this.lblEquipment);
      this.grpOffshore.Controls.Add(this.lblFreight);
      this.grpOffshore.Controls.Add(this.lblCertification);
      this.grpOffshore.Controls.Add(this.lblOpex);
      this.grpOffshore.Controls.Add(this.lblDesMan);
      this.grpOffshore.Controls.Add(this.lblInstallation);
      this.grpOffshore.Controls.Add(this.lblLinepipe);
      this.grpOffshore.Controls.Add(this.lblFabrication);
      this.grpOffshore.Controls.Add(this.lblMaterials);
      this.grpOffshore.Location = new System.Drawing.Point(13, 175);
      this.grpOffshore.Name = "grpOffshore";
      this.grpOffshore.Size = new System.Drawing.Size(580, 312);
      this.grpOffshore.TabIndex = 2;
      this.grpOffshore.TabStop = false;
      this.grpOffshore.Text = "Cost centres";
      // 
      // txtFreightRateOff
      // 
      this.txtFreightRateOff.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.txtFreightRateOff.Location = new System.Drawing.Point(506, 280);
      this.txtFreightRateOff.MaxLength = 7;
      this.txtFreightRateOff.Name = "txtFreightRateOff";
      this.txtFreightRateOff.ReadOnly = true;
      this.txtFreightRateOff.Size = new System.Drawing.Size(45, 20);
      this.txtFreightRateOff.TabIndex = 85;
      this.txtFreightRateOff.TabStop = false;
      this.txtFreightRateOff.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      // 
      // txtCertificationRateOff
      // 
      this.txtCertificationRateOff.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.txtCertificationRateOff.Location = new System.Drawing.Point(506, 255);
      this.txtCertificationRateOff.MaxLength = 7;
      this.txtCertificationRateOff.Name = "txtCertificationRateOff";
      this.txtCertificationRateOff.ReadOnly = true;
      this.txtCertificationRateOff.Size = new System.Drawing.Size(45, 20);
      this.txtCertificationRateOff.TabIndex = 81;
      this.txtCertificationRateOff.TabStop = false;
      this.txtCertificationRateOff.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      // 
      // txtOpexRateOff
      // 
      this.txtOpexRateOff.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.txtOpexRateOff.Location = new System.Drawing.Point(506, 230);
      this.txtOpexRateOff.MaxLength = 7;
      this.txtOpexRateOff.Name = "txtOpexRateOff";
      this.txtOpexRateOff.ReadOnly = true;
      this.txtOpexRateOff.Size = new System.Drawing.Size(45, 20);
      this.txtOpexRateOff.TabIndex = 77;
      this.txtOpexRateOff.TabStop = false;
      this.txtOpexRateOff.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      // 
      // txtDesManRateOff
      // 
      this.txtDesManRateOff.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.txtDesManRateOff.Location = new System.Drawing.Point(506, 205);
      this.txtDesManRateOff.MaxLength = 7;
      this.txtDesManRateOff.Name = "txtDesManRateOff";
      this.txtDesManRateOff.ReadOnly = true;
      this.txtDesManRateOff.Size = new System.Drawing.Size(45, 20);
      this.txtDesManRateOff.TabIndex = 73;
      this.txtDesManRateOff.TabStop = false;
      this.txtDesManRateOff.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      // 
      // txtInstallationRateOff
      // 
      this.txtInstallationRateOff.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.txtInstallationRateOff.Location = new System.Drawing.Point(506, 180);
      this.txtInstallationRateOff.MaxLength = 7;
      this.txtInstallationRateOff.Name = "txtInstallationRateOff";
      this.txtInstallationRateOff.ReadOnly = true;
      this.txtInstallationRateOff.Size = new System.Drawing.Size(45, 20);
      this.txtInstallationRateOff.TabIndex = 69;
      this.txtInstallationRateOff.TabStop = false;
      this.txtInstallationRateOff.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      // 
      // txtLinepipeRateOff
      // 
      this.txtLinepipeRateOff.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.txtLinepipeRateOff.Location = new System.Drawing.Point(506, 155);
      this.txtLinepipeRateOff.MaxLength = 7;
      this.txtLinepipeRateOff.Name = "txtLinepipeRateOff";
      this.txtLinepipeRateOff.ReadOnly = true;
      this.txtLinepipeRateOff.Size = new System.Drawing.Size(45, 20);
      this.txtLinepipeRateOff.TabIndex = 65;
      this.txtLinepipeRateOff.TabStop = false;
      this.txtLinepipeRateOff.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      // 
      // txtFabricationRateOff
      // 
      this.txtFabricationRateOff.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.txtFabricationRateOff.Location = new System.Drawing.Point(506, 130);
      this.txtFabricationRateOff.MaxLength = 7;
      this.txtFabricationRateOff.Name = "txtFabricationRateOff";
      this.txtFabricationRateOff.ReadOnly = true;
      this.txtFabricationRateOff.Size = new System.Drawing.Size(45, 20);
      this.txtFabricationRateOff.TabIndex = 61;
      this.txtFabricationRateOff.TabStop = false;
      this.txtFabricationRateOff.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      // 
      // txtMaterialsRateOff
      // 
      this.txtMaterialsRateOff.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.txtMaterialsRateOff.Location = new System.Drawing.Point(506, 105);
      this.txtMaterialsRateOff.MaxLength = 7;
      this.txtMaterialsRateOff.Name = "txtMaterialsRateOff";
      this.txtMaterialsRateOff.ReadOnly = true;
      this.txtMaterialsRateOff.Size = new System.Drawing.Size(45, 20);
      this.txtMaterialsRateOff.TabIndex = 57;
      this.txtMaterialsRateOff.TabStop = false;
      this.txtMaterialsRateOff.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      // 
      // txtEquipmentRateOff
      // 
      this.txtEquipmentRateOff.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.txtEquipmentRateOff.Location = new System.Drawing.Point(506, 80);
      this.txtEquipmentRateOff.MaxLength = 7;
      this.txtEquipmentRateOff.Name = "txtEquipmentRateOff";
      this.txtEquipmentRateOff.ReadOnly = true;
      this.txtEquipmentRateOff.Size = new System.Drawing.Size(45, 20);
      this.txtEquipmentRateOff.TabIndex = 53;
      this.txtEquipmentRateOff.TabStop = false;
      this.txtEquipmentRateOff.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      // 
      // txtContingencyRateOff
      // 
      this.txtContingencyRateOff.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.txtContingencyRateOff.Location = new System.Drawing.Point(506, 55);
      this.txtContingencyRateOff.MaxLength = 7;
      this.txtContingencyRateOff.Name = "txtContingencyRateOff";
      this.txtContingencyRateOff.ReadOnly = true;
      this.txtContingencyRateOff.Size = new System.Drawing.Size(45, 20);
      this.txtContingencyRateOff.TabIndex = 49;
      this.txtContingencyRateOff.TabStop = false;
      this.txtContingencyRateOff.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      // 
      // lblOffshoreCurrencyColumn
      // 
      this.lblOffshoreCurrencyColumn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.lblOffshoreCurrencyColumn.AutoSize = true;
      this.lblOffshoreCurrencyColumn.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.lblOffshoreCurrencyColumn.Location = new System.Drawing.Point(396, 37);
      this.lblOffshoreCurrencyColumn.Name = "lblOffshoreCurrencyColumn";
      this.lblOffshoreCurrencyColumn.Size = new System.Drawing.Size(49, 13);
      this.lblOffshoreCurrencyColumn.TabIndex = 44;
      this.lblOffshoreCurrencyColumn.Text = "Currency";
      this.lblOffshoreCurrencyColumn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // lblDBExchangeRate
      // 
      this.lblDBExchangeRate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.lblDBExchangeRate.Location = new System.Drawing.Point(497, 13);
      this.lblDBExchangeRate.Name = "lblDBExchangeRate";
      this.lblDBExchangeRate.Size = new System.Drawing.Size(64, 40);
      this.lblDBExchangeRate.TabIndex = 45;
      this.lblDBExchangeRate.Text = "*Exchange rate per US$*";
      this.lblDBExchangeRate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // lblCostDatabase
      // 
      this.lblCostDatabase.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.lblCostDatabase.Location = new System.Drawing.Point(188, 37);
      this.lblCostDatabase.Name = "lblCostDatabase";
      this.lblCostDatabase.Size = new System.Drawing.Size(124, 12);
      this.lblCostDatabase.TabIndex = 43;
      this.lblCostDatabase.Text = "Cost database";
      // 
      // txtFreightCurrencyOff
      // 
      this.txtFreightCurrencyOff.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.txtFreightCurrencyOff.Location = new System.Drawing.Point(400, 280);
      this.txtFreightCurrencyOff.Name = "txtFreightCurrencyOff";
      this.txtFreightCurrencyOff.ReadOnly = true;
      this.txtFreightCurrencyOff.Size = new System.Drawing.Size(100, 20);
      this.txtFreightCurrencyOff.TabIndex = 84;
      this.txtFreightCurrencyOff.TabStop = false;
      // 
      // txtCertificationCurrencyOff
      // 
      this.txtCertificationCurrencyOff.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.txtCertificationCurrencyOff.Location = new System.Drawing.Point(400, 255);
      this.txtCertificationCurrencyOff.Name = "txtCertificationCurrencyOff";
      this.txtCertificationCurrencyOff.ReadOnly = true;
      this.txtCertificationCurrencyOff.Size = new System.Drawing.Size(100, 20);
      this.txtCertificationCurrencyOff.TabIndex = 80;
      this.txtCertificationCurrencyOff.TabStop = false;
      // 
      // txtOpexCurrencyOff
      // 
      this.txtOpexCurrencyOff.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.txtOpexCurrencyOff.Location = new System.Drawing.Point(400, 230);
      this.txtOpexCurrencyOff.Name = "txtOpexCurrencyOff";
      this.txtOpexCurrencyOff.ReadOnly = true;
      this.txtOpexCurrencyOff.Size = new System.Drawing.Size(100, 20);
      this.txtOpexCurrencyOff.TabIndex = 76;
      this.txtOpexCurrencyOff.TabStop = false;
      // 
      // txtDesManCurrencyOff
      // 
      this.txtDesManCurrencyOff.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.txtDesManCurrencyOff.Location = new System.Drawing.Point(400, 205);
      this.txtDesManCurrencyOff.Name = "txtDesManCurrencyOff";
      this.txtDesManCurrencyOff.ReadOnly = true;
      this.txtDesManCurrencyOff.Size = new System.Drawing.Size(100, 20);
      this.txtDesManCurrencyOff.TabIndex = 72;
      this.txtDesManCurrencyOff.TabStop = false;
      // 
      // txtInstallationCurrencyOff
      // 
      this.txtInstallationCurrencyOff.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.txtInstallationCurrencyOff.Location = new System.Drawing.Point(400, 180);
      this.txtInstallationCurrencyOff.Name = "txtInstallationCurrencyOff";
      this.txtInstallationCurrencyOff.ReadOnly = true;
      this.txtInstallationCurrencyOff.Size = new System.Drawing.Size(100, 20);
      this.txtInstallationCurrencyOff.TabIndex = 68;
      this.txtInstallationCurrencyOff.TabStop = false;
      // 
      // txtLinepipeCurrencyOff
      // 
      this.txtLinepipeCurrencyOff.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.txtLinepipeCurrencyOff.Location = new System.Drawing.Point(400, 155);
      this.txtLinepipeCurrencyOff.Name = "txtLinepipeCurrencyOff";
      this.txtLinepipeCurrencyOff.ReadOnly = true;
      this.txtLinepipeCurrencyOff.Size = new System.Drawing.Size(100, 20);
      this.txtLinepipeCurrencyOff.TabIndex = 64;
      this.txtLinepipeCurrencyOff.TabStop = false;
      // 
      // txtFabricationCurrencyOff
      // 
      this.txtFabricationCurrencyOff.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.txtFabricationCurrencyOff.Location = new System.Drawing.Point(400, 130);
      this.txtFabricationCurrencyOff.Name = "txtFabricationCurrencyOff";
      this.txtFabricationCurrencyOff.ReadOnly = true;
      this.txtFabricationCurrencyOff.Size = new System.Drawing.Size(100, 20);
      this.txtFabricationCurrencyOff.TabIndex = 60;
      this.txtFabricationCurrencyOff.TabStop = false;
      // 
      // txtMaterialsCurrencyOff
      // 
      this.txtMaterialsCurrencyOff.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.txtMaterialsCurrencyOff.Location = new System.Drawing.Point(400, 105);
      this.txtMaterialsCurrencyOff.Name = "txtMaterialsCurrencyOff";
      this.txtMaterialsCurrencyOff.ReadOnly = true;
      this.txtMaterialsCurrencyOff.Size = new System.Drawing.Size(100, 20);
      this.txtMaterialsCurrencyOff.TabIndex = 56;
      this.txtMaterialsCurrencyOff.TabStop = false;
      // 
      // txtEquipmentCurrencyOff
      // 
      this.txtEquipmentCurrencyOff.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.txtEquipmentCurrencyOff.Location = new System.Drawing.Point(400, 80);
      this.txtEquipmentCurrencyOff.Name = "txtEquipmentCurrencyOff";
      this.txtEquipmentCurrencyOff.ReadOnly = true;
      this.txtEquipmentCurrencyOff.Size = new System.Drawing.Size(100, 20);
      this.txtEquipmentCurrencyOff.TabIndex = 52;
      this.txtEquipmentCurrencyOff.TabStop = false;
      // 
      // txtContingencyCurrencyOff
      // 
      this.txtContingencyCurrencyOff.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.txtContingencyCurrencyOff.Location = new System.Drawing.Point(400, 55);
      this.txtContingencyCurrencyOff.Name = "txtContingencyCurrencyOff";
      this.txtContingencyCurrencyOff.ReadOnly = true;
      this.txtContingencyCurrencyOff.Size = new System.Drawing.Size(100, 20);
      this.txtContingencyCurrencyOff.TabIndex = 48;
      this.txtContingencyCurrencyOff.TabStop = false;
      // 
      // txtFreightDatabaseOff
      // 
      this.txtFreightDatabaseOff.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.txtFreightDatabaseOff.Location = new System.Drawing.Point(188, 280);
      this.txtFreightDatabaseOff.Name = "txtFreightDatabaseOff";
      this.txtFreightDatabaseOff.ReadOnly = true;
      this.txtFreightDatabaseOff.Size = new System.Drawing.Size(206, 20);
      this.txtFreightDatabaseOff.TabIndex = 83;
      this.txtFreightDatabaseOff.TabStop = false;
      // 
      // txtCertificationDatabaseOff
      // 
      this.txtCertificationDatabaseOff.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.txtCertificationDatabaseOff.Location = new System.Drawing.Point(188, 255);
      this.txtCertificationDatabaseOff.Name = "txtCertificationDatabaseOff";
      this.txtCertificationDatabaseOff.ReadOnly = true;
      this.txtCertificationDatabaseOff.Size = new System.Drawing.Size(206, 20);
      this.txtCertificationDatabaseOff.TabIndex = 79;
      this.txtCertificationDatabaseOff.TabStop = false;
      // 
      // txtOpexDatabaseOff
      // 
      this.txtOpexDatabaseOff.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.txtOpexDatabaseOff.Location = new System.Drawing.Point(188, 230);
      this.txtOpexDatabaseOff.Name = "txtOpexDatabaseOff";
      this.txtOpexDatabaseOff.ReadOnly = true;
      this.txtOpexDatabaseOff.Size = new System.Drawing.Size(206, 20);
      this.txtOpexDatabaseOff.TabIndex = 75;
      this.txtOpexDatabaseOff.TabStop = false;
      // 
      // txtDesManDatabaseOff
      // 
      this.txtDesManDatabaseOff.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.txtDesManDatabaseOff.Location = new System.Drawing.Point(188, 205);
      this.txtDesManDatabaseOff.Name = "txtDesManDatabaseOff";
      this.txtDesManDatabaseOff.ReadOnly = true;
      this.txtDesManDatabaseOff.Size = new System.Drawing.Size(206, 20);
      this.txtDesManDatabaseOff.TabIndex = 71;
      this.txtDesManDatabaseOff.TabStop = false;
      // 
      // txtInstallationDatabaseOff
      // 
      this.txtInstallationDatabaseOff.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.txtInstallationDatabaseOff.Location = new System.Drawing.Point(188, 180);
      this.txtInstallationDatabaseOff.Name = "txtInstallationDatabaseOff";
      this.txtInstallationDatabaseOff.ReadOnly = true;
      this.txtInstallationDatabaseOff.Size = new System.Drawing.Size(206, 20);
      this.txtInstallationDatabaseOff.TabIndex = 67;
      this.txtInstallationDatabaseOff.TabStop = false;
      // 
      // txtLinepipeDatabaseOff
      // 
      this.txtLinepipeDatabaseOff.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.txtLinepipeDatabaseOff.Location = new System.Drawing.Point(188, 155);
      this.txtLinepipeDatabaseOff.Name = "txtLinepipeDatabaseOff";
      this.txtLinepipeDatabaseOff.ReadOnly = true;
      this.txtLinepipeDatabaseOff.Size = new System.Drawing.Size(206, 20);
      this.txtLinepipeDatabaseOff.TabIndex = 63;
      this.txtLinepipeDatabaseOff.TabStop = false;
      // 
      // txtFabricationDatabaseOff
      // 
      this.txtFabricationDatabaseOff.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.txtFabricationDatabaseOff.Location = new System.Drawing.Point(188, 130);
      this.txtFabricationDatabaseOff.Name = "txtFabricationDatabaseOff";
      this.txtFabricationDatabaseOff.ReadOnly = true;
      this.txtFabricationDatabaseOff.Size = new System.Drawing.Size(206, 20);
      this.txtFabricationDatabaseOff.TabIndex = 59;
      this.txtFabricationDatabaseOff.TabStop = false;
      // 
      // txtMaterialsDatabaseOff
      // 
      this.txtMaterialsDatabaseOff.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.txtMaterialsDatabaseOff.Location = new System.Drawing.Point(188, 105);
      this.txtMaterialsDatabaseOff.Name = "txtMaterialsDatabaseOff";
      this.txtMaterialsDatabaseOff.ReadOnly = true;
      this.txtMaterialsDatabaseOff.Size = new System.Drawing.Size(206, 20);
      this.txtMaterialsDatabaseOff.TabIndex = 55;
      this.txtMaterialsDatabaseOff.TabStop = false;
      // 
      // txtEquipmentDatabaseOff
      // 
      this.txtEquipmentDatabaseOff.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.txtEquipmentDatabaseOff.Location = new System.Drawing.Point(188, 80);
      this.txtEquipmentDatabaseOff.Name = "txtEquipmentDatabaseOff";
      this.txtEquipmentDatabaseOff.ReadOnly = true;
      this.txtEquipmentDatabaseOff.Size = new System.Drawing.Size(206, 20);
      this.txtEquipmentDatabaseOff.TabIndex = 51;
      this.txtEquipmentDatabaseOff.TabStop = false;
      // 
      // txtContingencyDatabaseOff
      // 
      this.txtContingencyDatabaseOff.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.txtContingencyDatabaseOff.Location = new System.Drawing.Point(188, 55);
      this.txtContingencyDatabaseOff.Name = "txtContingencyDatabaseOff";
      this.txtContingencyDatabaseOff.ReadOnly = true;
      this.txtContingencyDatabaseOff.Size = new System.Drawing.Size(206, 20);
      this.txtContingencyDatabaseOff.TabIndex = 47;
      this.txtContingencyDatabaseOff.TabStop = false;
      // 
      // lblContingency
      // 
      this.lblContingency.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.lblContingency.Location = new System.Drawing.Point(19, 58);
      this.lblContingency.Name = "lblContingency";
      this.lblContingency.Size = new System.Drawing.Size(172, 16);
      this.lblContingency.TabIndex = 46;
      this.lblContingency.Text = "Contingency";
      // 
      // lblEquipment
      // 
      this.lblEquipment.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.lblEquipment.Location = new System.Drawing.Point(19, 83);
      this.lblEquipment.Name = "lblEquipment";
      this.lblEquipment.Size = new System.Drawing.Size(172, 16);
      this.lblEquipment.TabIndex = 50;
      this.lblEquipment.Text = "Equipment";
      // 
      // lblFreight
      // 
      this.lblFreight.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.lblFreight.Location = new System.Drawing.Point(19, 283);
      this.lblFreight.Name = "lblFreight";
      this.lblFreight.Size = new System.Drawing.Size(172, 16);
      this.lblFreight.TabIndex = 82;
      this.lblFreight.Text = "Freight";
      // 
      // lblCertification
      // 
      this.lblCertification.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.lblCertification.Location = new System.Drawing.Point(19, 258);
      this.lblCertification.Name = "lblCertification";
      this.lblCertification.Size = new System.Drawing.Size(172, 16);
      this.lblCertification.TabIndex = 78;
      this.lblCertification.Text = "Insurance and certification";
      // 
      // lblOpex
      // 
      this.lblOpex.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.lblOpex.Location = new System.Drawing.Point(19, 233);
      this.lblOpex.Name = "lblOpex";
      this.lblOpex.Size = new System.Drawing.Size(172, 16);
      this.lblOpex.TabIndex = 74;
      this.lblOpex.Text = "OPEX";
      // 
      // lblDesMan
      // 
      this.lblDesMan.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.lblDesMan.Location = new System.Drawing.Point(19, 208);
      this.lblDesMan.Name = "lblDesMan";
      this.lblDesMan.Size = new System.Drawing.Size(172, 16);
      this.lblDesMan.TabIndex = 70;
      this.lblDesMan.Text = "Design and project management";
      // 
      // lblInstallation
      // 
      this.lblInstallation.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.lblInstallation.Location = new System.Drawing.Point(19, 183);
      this.lblInstallation.Name = "lblInstallation";
      this.lblInstallation.Size = new System.Drawing.Size(172, 16);
      this.lblInstallation.TabIndex = 66;
      this.lblInstallation.Text = "Installation";
      // 
      // lblLinepipe
      // 
      this.lblLinepipe.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.lblLinepipe.Location = new System.Drawing.Point(19, 158);
      this.lblLinepipe.Name = "lblLinepipe";
      this.lblLinepipe.Size = new System.Drawing.Size(172, 16);
      this.lblLinepipe.TabIndex = 62;
      this.lblLinepipe.Text = "Linepipe";
      // 
      // lblFabrication
      // 
      this.lblFabrication.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.lblFabrication.Location = new System.Drawing.Point(19, 133);
      this.lblFabrication.Name = "lblFabrication";
      this.lblFabrication.Size = new System.Drawing.Size(172, 16);
      this.lblFabrication.TabIndex = 58;
      this.lblFabrication.Text = "Fabrication";
      // 
      // lblMaterials
      // 
      this.lblMaterials.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.lblMaterials.Location = new System.Drawing.Point(19, 108);
      this.lblMaterials.Name = "lblMaterials";
      this.lblMaterials.Size = new System.Drawing.Size(172, 16);
      this.lblMaterials.TabIndex = 54;
      this.lblMaterials.Text = "Materials";
      // 
      // grpOnshore
      // 
      this.grpOnshore.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.grpOnshore.Controls.Add(this.txtCertificationRateOn);
      this.grpOnshore.Controls.Add(this.txtCertificationCurrencyOn);
      this.grpOnshore.Controls.Add(this.txtCertificationDatabaseOn);
      this.grpOnshore.Controls.Add(this.lblCertificationOn);
      this.grpOnshore.Controls.Add(this.txtEquipmentRateOn);
      this.grpOnshore.Controls.Add(this.txtOpexRateOn);
      this.grpOnshore.Controls.Add(this.txtDesManRateOn);
      this.grpOnshore.Controls.Add(this.txtConstructionRateOn);
      this.grpOnshore.Controls.Add(this.txtLinepipeRateOn);
      this.grpOnshore.Controls.Add(this.txtFabricationRateOn);
      this.grpOnshore.Controls.Add(this.txtMaterialsRateOn);
      this.grpOnshore.Controls.Add(this.txtContingencyRateOn);
      this.grpOnshore.Controls.Add(this.txtOpexCurrencyOn);
      this.grpOnshore.Controls.Add(this.txtDesManCurrencyOn);
      this.grpOnshore.Controls.Add(this.txtConstructionCurrencyOn);
      this.grpOnshore.Controls.Add(this.txtLinepipeCurrencyOn);
      this.grpOnshore.Controls.Add(this.txtFabricationCurrencyOn);
      this.grpOnshore.Controls.Add(this.txtMaterialsCurrencyOn);
      this.grpOnshore.Controls.Add(this.txtEquipmentCurrencyOn);
      this.grpOnshore.Controls.Add(this.txtContingencyCurrencyOn);
      this.grpOnshore.Controls.Add(this.txtDesManDatabaseOn);
      this.grpOnshore.Controls.Add(this.txtOpexDatabaseOn);
      this.grpOnshore.Controls.Add(this.txtConstructionDatabaseOn);
      this.grpOnshore.Controls.Add(this.txtLinepipeDatabaseOn);
      this.grpOnshore.Controls.Add(this.txtFabricationDatabaseOn);
      this.grpOnshore.Controls.Add(this.txtMaterialsDatabaseOn);
      this.grpOnshore.Controls.Add(this.txtEquipmentDatabaseOn);
      this.grpOnshore.Controls.Add(this.txtContingencyDatabaseOn);
      this.grpOnshore.Controls.Add(this.lblOpexOn);
      this.grpOnshore.Controls.Add(this.lblDesManOn);
      this.grpOnshore.Controls.Add(this.lblConstructionOn);
      this.grpOnshore.Controls.Add(this.lblLinepipeOn);
      this.grpOnshore.Controls.Add(this.lblFabricationOn);
      this.grpOnshore.Controls.Add(this.lblMaterialsOn);
      this.grpOnshore.Controls.Add(this.lblEquipmentOn);
      this.grpOnshore.Controls.Add(this.lblDBExchangeRateOn);
      this.grpOnshore.Controls.Add(this.lblOnshoreCurrencyColumn);
      this.grpOnshore.Controls.Add(this.lblCostDatabaseOn);
      this.grpOnshore.Controls.Add(this.lblContingencyOn);
      this.grpOnshore.Location = new System.Drawing.Point(13, 175);
      this.grpOnshore.Name = "grpOnshore";
      this.grpOnshore.Size = new System.Drawing.Size(580, 312);
      this.grpOnshore.TabIndex = 2;
      this.grpOnshore.TabStop = false;
      this.grpOnshore.Text = "Cost centres";
      // 
      // txtCertificationRateOn
      // 
      this.txtCertificationRateOn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.txtCertificationRateOn.Location = new System.Drawing.Point(506, 242);
      this.txtCertificationRateOn.MaxLength = 7;
      this.txtCertificationRateOn.Name = "txtCertificationRateOn";
      this.txtCertificationRateOn.ReadOnly = true;
      this.txtCertificationRateOn.Size = new System.Drawing.Size(45, 20);
      this.txtCertificationRateOn.TabIndex = 73;
      this.txtCertificationRateOn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      // 
      // txtCertificationCurrencyOn
      // 
      this.txtCertificationCurrencyOn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.txtCertificationCurrencyOn.Location = new System.Drawing.Point(400, 242);
      this.txtCertificationCurrencyOn.Name = "txtCertificationCurrencyOn";
      this.txtCertificationCurrencyOn.ReadOnly = true;
      this.txtCertificationCurrencyOn.Size = new System.Drawing.Size(100, 20);
      this.txtCertificationCurrencyOn.TabIndex = 72;
      // 
      // txtCertificationDatabaseOn
      // 
      this.txtCertificationDatabaseOn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.txtCertificationDatabaseOn.Location = new System.Drawing.Point(188, 242);
      this.txtCertificationDatabaseOn.Name = "txtCertificationDatabaseOn";
      this.txtCertificationDatabaseOn.ReadOnly = true;
      this.txtCertificationDatabaseOn.Size = new System.Drawing.Size(206, 20);
      this.txtCertificationDatabaseOn.TabIndex = 71;
      // 
      // lblCertificationOn
      // 
      this.lblCertificationOn.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.lblCertificationOn.Location = new System.Drawing.Point(19, 245);
      this.lblCertificationOn.Name = "lblCertificationOn";
      this.lblCertificationOn.Size = new System.Drawing.Size(152, 16);
      this.lblCertificationOn.TabIndex = 70;
      this.lblCertificationOn.Text = "Insurance and certification";
      // 
      // txtEquipmentRateOn
      // 
      this.txtEquipmentRateOn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.txtEquipmentRateOn.Location = new System.Drawing.Point(506, 92);
      this.txtEquipmentRateOn.MaxLength = 7;
      this.txtEquipmentRateOn.Name = "txtEquipmentRateOn";
      this.txtEquipmentRateOn.ReadOnly = true;
      this.txtEquipmentRateOn.Size = new System.Drawing.Size(45, 20);
      this.txtEquipmentRateOn.TabIndex = 49;
      this.txtEquipmentRateOn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      // 
      // txtOpexRateOn
      // 
      this.txtOpexRateOn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.txtOpexRateOn.Location = new System.Drawing.Point(506, 267);
      this.txtOpexRateOn.MaxLength = 7;
      this.txtOpexRateOn.Name = "txtOpexRateOn";
      this.txtOpexRateOn.ReadOnly = true;
      this.txtOpexRateOn.Size = new System.Drawing.Size(45, 20);
      this.txtOpexRateOn.TabIndex = 77;
      this.txtOpexRateOn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      // 
      // txtDesManRateOn
      // 
      this.txtDesManRateOn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.txtDesManRateOn.Location = new System.Drawing.Point(506, 217);
      this.txtDesManRateOn.MaxLength = 7;
      this.txtDesManRateOn.Name = "txtDesManRateOn";
      this.txtDesManRateOn.ReadOnly = true;
      this.txtDesManRateOn.Size = new System.Drawing.Size(45, 20);
      this.txtDesManRateOn.TabIndex = 69;
      this.txtDesManRateOn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      // 
      // txtConstructionRateOn
      // 
      this.txtConstructionRateOn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.txtConstructionRateOn.Location = new System.Drawing.Point(506, 192);
      this.txtConstructionRateOn.MaxLength = 7;
      this.txtConstructionRateOn.Name = "txtConstructionRateOn";
      this.txtConstructionRateOn.ReadOnly = true;
      this.txtConstructionRateOn.Size = new System.Drawing.Size(45, 20);
      this.txtConstructionRateOn.TabIndex = 65;
      this.txtConstructionRateOn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      // 
      // txtLinepipeRateOn
      // 
      this.txtLinepipeRateOn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.txtLinepipeRateOn.Location = new System.Drawing.Point(506, 167);
      this.txtLinepipeRateOn.MaxLength = 7;
      this.txtLinepipeRateOn.Name = "txtLinepipeRateOn";
      this.txtLinepipeRateOn.ReadOnly = true;
      this.txtLinepipeRateOn.Size = new System.Drawing.Size(45, 20);
      this.txtLinepipeRateOn.TabIndex = 61;
      this.txtLinepipeRateOn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      // 
      // txtFabricationRateOn
      // 
      this.txtFabricationRateOn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.txtFabricationRateOn.Location = new System.Drawing.Point(506, 142);
      this.txtFabricationRateOn.MaxLength = 7;
      this.txtFabricationRateOn.Name = "txtFabricationRateOn";
      this.txtFabricationRateOn.ReadOnly = true;
      this.txtFabricationRateOn.Size = new System.Drawing.Size(45, 20);
      this.txtFabricationRateOn.TabIndex = 57;
      this.txtFabricationRateOn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      // 
      // txtMaterialsRateOn
      // 
      this.txtMaterialsRateOn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.txtMaterialsRateOn.Location = new System.Drawing.Point(506, 117);
      this.txtMaterialsRateOn.MaxLength = 7;
      this.txtMaterialsRateOn.Name = "txtMaterialsRateOn";
      this.txtMaterialsRateOn.ReadOnly = true;
      this.txtMaterialsRateOn.Size = new System.Drawing.Size(45, 20);
      this.txtMaterialsRateOn.TabIndex = 53;
      this.txtMaterialsRateOn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      // 
      // txtContingencyRateOn
      // 
      this.txtContingencyRateOn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.txtContingencyRateOn.Location = new System.Drawing.Point(506, 67);
      this.txtContingencyRateOn.MaxLength = 7;
      this.txtContingencyRateOn.Name = "txtContingencyRateOn";
      this.txtContingencyRateOn.ReadOnly = true;
      this.txtContingencyRateOn.Size = new System.Drawing.Size(45, 20);
      this.txtContingencyRateOn.TabIndex = 45;
      this.txtContingencyRateOn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      // 
      // txtOpexCurrencyOn
      // 
      this.txtOpexCurrencyOn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.txtOpexCurrencyOn.Location = new System.Drawing.Point(400, 267);
      this.txtOpexCurrencyOn.Name = "txtOpexCurrencyOn";
      this.txtOpexCurrencyOn.ReadOnly = true;
      this.txtOpexCurrencyOn.Size = new System.Drawing.Size(100, 20);
      this.txtOpexCurrencyOn.TabIndex = 76;
      // 
      // txtDesManCurrencyOn
      // 
      this.txtDesManCurrencyOn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.txtDesManCurrencyOn.Location = new System.Drawing.Point(400, 217);
      this.txtDesManCurrencyOn.Name = "txtDesManCurrencyOn";
      this.txtDesManCurrencyOn.ReadOnly = true;
      this.txtDesManCurrencyOn.Size = new System.Drawing.Size(100, 20);
      this.txtDesManCurrencyOn.TabIndex = 68;
      // 
      // txtConstructionCurrencyOn
      // 
      this.txtConstructionCurrencyOn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.txtConstructionCurrencyOn.Location = new System.Drawing.Point(400, 192);
      this.txtConstructionCurrencyOn.Name = "txtConstructionCurrencyOn";
      this.txtConstructionCurrencyOn.ReadOnly = true;
      this.txtConstructionCurrencyOn.Size = new System.Drawing.Size(100, 20);
      this.txtConstructionCurrencyOn.TabIndex = 64;
      // 
      // txtLinepipeCurrencyOn
      // 
      this.txtLinepipeCurrencyOn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.txtLinepipeCurrencyOn.Location = new System.Drawing.Point(400, 167);
      this.txtLinepipeCurrencyOn.Name = "txtLinepipeCurrencyOn";
      this.txtLinepipeCurrencyOn.ReadOnly = true;
      this.txtLinepipeCurrencyOn.Size = new System.Drawing.Size(100, 20);
      this.txtLinepipeCurrencyOn.TabIndex = 60;
      // 
      // txtFabricationCurrencyOn
      // 
      this.txtFabricationCurrencyOn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.txtFabricationCurrencyOn.Location = new System.Drawing.Point(400, 142);
      this.txtFabricationCurrencyOn.Name = "txtFabricationCurrencyOn";
      this.txtFabricationCurrencyOn.ReadOnly = true;
      this.txtFabricationCurrencyOn.Size = new System.Drawing.Size(100, 20);
      this.txtFabricationCurrencyOn.TabIndex = 56;
      // 
      // txtMaterialsCurrencyOn
      // 
      this.txtMaterialsCurrencyOn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.txtMaterialsCurrencyOn.Location = new System.Drawing.Point(400, 117);
      this.txtMaterialsCurrencyOn.Name = "txtMaterialsCurrencyOn";
      this.txtMaterialsCurrencyOn.ReadOnly = true;
      this.txtMaterialsCurrencyOn.Size = new System.Drawing.Size(100, 20);
      this.txtMaterialsCurrencyOn.TabIndex = 52;
      // 
      // txtEquipmentCurrencyOn
      // 
      this.txtEquipmentCurrencyOn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.txtEquipmentCurrencyOn.Location = new System.Drawing.Point(400, 92);
      this.txtEquipmentCurrencyOn.Name = "txtEquipmentCurrencyOn";
      this.txtEquipmentCurrencyOn.ReadOnly = true;
      this.txtEquipmentCurrencyOn.Size = new System.Drawing.Size(100, 20);
      this.txtEquipmentCurrencyOn.TabIndex = 48;
      // 
      // txtContingencyCurrencyOn
      // 
      this.txtContingencyCurrencyOn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.txtContingencyCurrencyOn.Location = new System.Drawing.Point(400, 67);
      this.txtContingencyCurrencyOn.Name = "txtContingencyCurrencyOn";
      this.txtContingencyCurrencyOn.ReadOnly = true;
      this.txtContingencyCurrencyOn.Size = new System.Drawing.Size(100, 20);
      this.txtContingencyCurrencyOn.TabIndex = 44;
      // 
      // txtDesManDatabaseOn
      // 
      this.txtDesManDatabaseOn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.txtDesManDatabaseOn.Location = new System.Drawing.Point(188, 217);
      this.txtDesManDatabaseOn.Name = "txtDesManDatabaseOn";
      this.txtDesManDatabaseOn.ReadOnly = true;
      this.txtDesManDatabaseOn.Size = new System.Drawing.Size(206, 20);
      this.txtDesManDatabaseOn.TabIndex = 67;
      // 
      // txtOpexDatabaseOn
      // 
      this.txtOpexDatabaseOn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.txtOpexDatabaseOn.Location = new System.Drawing.Point(188, 267);
      this.txtOpexDatabaseOn.Name = "txtOpexDatabaseOn";
      this.txtOpexDatabaseOn.ReadOnly = true;
      this.txtOpexDatabaseOn.Size = new System.Drawing.Size(206, 20);
      this.txtOpexDatabaseOn.TabIndex = 75;
      // 
      // txtConstructionDatabaseOn
      // 
      this.txtConstructionDatabaseOn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.txtConstructionDatabaseOn.Location = new System.Drawing.Point(188, 192);
      this.txtConstructionDatabaseOn.Name = "txtConstructionDatabaseOn";
      this.txtConstructionDatabaseOn.ReadOnly = true;
      this.txtConstructionDatabaseOn.Size = new System.Drawing.Size(206, 20);
      this.txtConstructionDatabaseOn.TabIndex = 63;
      // 
      // txtLinepipeDatabaseOn
      // 
      this.txtLinepipeDatabaseOn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.txtLinepipeDatabaseOn.Location = new System.Drawing.Point(188, 167);
      this.txtLinepipeDatabaseOn.Name = "txtLinepipeDatabaseOn";
      this.txtLinepipeDatabaseOn.ReadOnly = true;
      this.txtLinepipeDatabaseOn.Size = new System.Drawing.Size(206, 20);
      this.txtLinepipeDatabaseOn.TabIndex = 59;
      // 
      // txtFabricationDatabaseOn
      // 
      this.txtFabricationDatabaseOn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.txtFabricationDatabaseOn.Location = new System.Drawing.Point(188, 142);
      this.txtFabricationDatabaseOn.Name = "txtFabricationDatabaseOn";
      this.txtFabricationDatabaseOn.ReadOnly = true;
      this.txtFabricationDatabaseOn.Size = new System.Drawing.Size(206, 20);
      this.txtFabricationDatabaseOn.TabIndex = 55;
      // 
      // txtMaterialsDatabaseOn
      // 
      this.txtMaterialsDatabaseOn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.txtMaterialsDatabaseOn.Location = new System.Drawing.Point(188, 117);
      this.txtMaterialsDatabaseOn.Name = "txtMaterialsDatabaseOn";
      this.txtMaterialsDatabaseOn.ReadOnly = true;
      this.txtMaterialsDatabaseOn.Size = new System.Drawing.Size(206, 20);
      this.txtMaterialsDatabaseOn.TabIndex = 51;
      // 
      // txtEquipmentDatabaseOn
      // 
      this.txtEquipmentDatabaseOn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.txtEquipmentDatabaseOn.Location = new System.Drawing.Point(188, 92);
      this.txtEquipmentDatabaseOn.Name = "txtEquipmentDatabaseOn";
      this.txtEquipmentDatabaseOn.ReadOnly = true;
      this.txtEquipmentDatabaseOn.Size = new System.Drawing.Size(206, 20);
      this.txtEquipmentDatabaseOn.TabIndex = 47;
      // 
      // txtContingencyDatabaseOn
      // 
      this.txtContingencyDatabaseOn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.txtContingencyDatabaseOn.Location = new System.Drawing.Point(188, 67);
      this.txtContingencyDatabaseOn.Name = "txtContingencyDatabaseOn";
      this.txtContingencyDatabaseOn.ReadOnly = true;
      this.txtContingencyDatabaseOn.Size = new System.Drawing.Size(206, 20);
      this.txtContingencyDatabaseOn.TabIndex = 43;
      // 
      // lblOpexOn
      // 
      this.lblOpexOn.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.lblOpexOn.Location = new System.Drawing.Point(19, 270);
      this.lblOpexOn.Name = "lblOpexOn";
      this.lblOpexOn.Size = new System.Drawing.Size(40, 16);
      this.lblOpexOn.TabIndex = 74;
      this.lblOpexOn.Text = "OPEX";
      // 
      // lblDesManOn
      // 
      this.lblDesManOn.AutoSize = true;
      this.lblDesManOn.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.lblDesManOn.Location = new System.Drawing.Point(19, 220);
      this.lblDesManOn.Name = "lblDesManOn";
      this.lblDesManOn.Size = new System.Drawing.Size(160, 13);
      this.lblDesManOn.TabIndex = 66;
      this.lblDesManOn.Text = "Design and project management";
      // 
      // lblConstructionOn
      // 
      this.lblConstructionOn.AutoSize = true;
      this.lblConstructionOn.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.lblConstructionOn.Location = new System.Drawing.Point(19, 195);
      this.lblConstructionOn.Name = "lblConstructionOn";
      this.lblConstructionOn.Size = new System.Drawing.Size(66, 13);
      this.lblConstructionOn.TabIndex = 62;
      this.lblConstructionOn.Text = "Construction";
      // 
      // lblLinepipeOn
      // 
      this.lblLinepipeOn.AutoSize = true;
      this.lblLinepipeOn.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.lblLinepipeOn.Location = new System.Drawing.Point(19, 170);
      this.lblLinepipeOn.Name = "lblLinepipeOn";
      this.lblLinepipeOn.Size = new System.Drawing.Size(47, 13);
      this.lblLinepipeOn.TabIndex = 58;
      this.lblLinepipeOn.Text = "Linepipe";
      // 
      // lblFabricationOn
      // 
      this.lblFabricationOn.AutoSize = true;
      this.lblFabricationOn.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.lblFabricationOn.Location = new System.Drawing.Point(19, 145);
      this.lblFabricationOn.Name = "lblFabricationOn";
      this.lblFabricationOn.Size = new System.Drawing.Size(59, 13);
      this.lblFabricationOn.TabIndex = 54;
      this.lblFabricationOn.Text = "Fabrication";
      // 
      // lblMaterialsOn
      // 
      this.lblMaterialsOn.AutoSize = true;
      this.lblMaterialsOn.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.lblMaterialsOn.Location = new System.Drawing.Point(19, 120);
      this.lblMaterialsOn.Name = "lblMaterialsOn";
      this.lblMaterialsOn.Size = new System.Drawing.Size(49, 13);
      this.lblMaterialsOn.TabIndex = 50;
      this.lblMaterialsOn.Text = "Materials";
      // 
      // lblEquipmentOn
      // 
      this.lblEquipmentOn.AutoSize = true;
      this.lblEquipmentOn.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.lblEquipmentOn.Location = new System.Drawing.Point(19, 95);
      this.lblEquipmentOn.Name = "lblEquipmentOn";
      this.lblEquipmentOn.Size = new System.Drawing.Size(57, 13);
      this.lblEquipmentOn.TabIndex = 46;
      this.lblEquipmentOn.Text = "Equipment";
      // 
      // lblDBExchangeRateOn
      // 
      this.lblDBExchangeRateOn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.lblDBExchangeRateOn.Location = new System.Drawing.Point(497, 26);
      this.lblDBExchangeRateOn.Name = "lblDBExchangeRateOn";
      this.lblDBExchangeRateOn.Size = new System.Drawing.Size(64, 40);
      this.lblDBExchangeRateOn.TabIndex = 41;
      this.lblDBExchangeRateOn.Text = "*Exchange rate per US$*";
      this.lblDBExchangeRateOn.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      // 
      // lblOnshoreCurrencyColumn
      // 
      this.lblOnshoreCurrencyColumn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.lblOnshoreCurrencyColumn.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.lblOnshoreCurrencyColumn.Location = new System.Drawing.Point(400, 49);
      this.lblOnshoreCurrencyColumn.Name = "lblOnshoreCurrencyColumn";
      this.lblOnshoreCurrencyColumn.Size = new System.Drawing.Size(100, 23);
      this.lblOnshoreCurrencyColumn.TabIndex = 40;
      this.lblOnshoreCurrencyColumn.Text = "Currency";
      // 
      // lblCostDatabaseOn
      // 
      this.lblCostDatabaseOn.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.lblCostDatabaseOn.Location = new System.Drawing.Point(188, 49);
      this.lblCostDatabaseOn.Name = "lblCostDatabaseOn";
      this.lblCostDatabaseOn.Size = new System.Drawing.Size(100, 23);
      this.lblCostDatabaseOn.TabIndex = 39;
      this.lblCostDatabaseOn.Text = "Cost database";
      // 
      // lblContingencyOn
      // 
      this.lblContingencyOn.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.lblContingencyOn.Location = new System.Drawing.Point(19, 70);
      this.lblContingencyOn.Name = "lblContingencyOn";
      this.lblContingencyOn.Size = new System.Drawing.Size(104, 16);
      this.lblContingencyOn.TabIndex = 42;
      this.lblContingencyOn.Text = "Contingency";
      // 
      // frmViewContractingStrategy
      // 
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      this.ClientSize = new System.Drawing.Size(629, 561);
      this.ControlBox = false;
      this.Controls.Add(this.grpProcurementStrategy);
      this.Controls.Add(this.cmdClose);
      this.MaximizeBox = false;
      this.MaximumSize = new System.Drawing.Size(1600, 595);
      this.MinimizeBox = false;
      this.MinimumSize = new System.Drawing.Size(580, 595);
      this.Name = "frmViewContractingStrategy";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "View procurement strategy";
      this.Activated += new System.EventHandler(this.frmViewContractingStrategy_Activated);
      this.Load += new System.EventHandler(this.frmViewContractingStrategy_Load);
      this.Resize += new System.EventHandler(this.frmViewContractingStrategy_Resize);
      this.grpProcurementStrategy.ResumeLayout(false);
      this.gbxNewCurrency.ResumeLayout(false);
      this.gbxNewCurrency.PerformLayout();
      this.pnlAuditTrail.ResumeLayout(false);
      this.pnlAuditTrail.PerformLayout();
      this.grpOffshore.ResumeLayout(false);
      this.grpOffshore.PerformLayout();
      this.grpOnshore.ResumeLayout(false);
      this.grpOnshore.PerformLayout();
      this.ResumeLayout(false);

    }

    /// <summary>
    /// Passes the whole form, with its filled controls, to ControlColor.SetControlColors when it
    /// loads.
    /// </summary>
    private void frmViewContractingStrategy_Load(object sender, EventArgs e)
    {
      RalnoTo.Questor.Presentation.CustomControl.ControlColor.SetControlColors(this);
    }

    /// <summary>
    /// Each time the window is activated, the Close button is repositioned through the Resize
    /// handler and then takes focus.
    /// </summary>
    private void frmViewContractingStrategy_Activated(object sender, EventArgs e)
    {
      this.frmViewContractingStrategy_Resize(sender, e);
      this.cmdClose.Focus();
    }

    private void frmViewContractingStrategy_Resize(object sender, EventArgs e)
    {
      // Places the button relative to the outer form size, which includes the borders and title
      // bar. For example, Width 645 and a button width of 75 give Left = 645 - 75 - 20 = 550, and
      // Height 595 with a button height of 23 gives Top = 595 - 23 - 41 = 531.
      this.cmdClose.Left = this.Width - this.cmdClose.Width - 20;
      this.cmdClose.Top = this.Height - this.cmdClose.Height - 41;
    }

    private void cmdClose_Click(object sender, EventArgs e)
    {
      // The form has no control box, so this button is its on-screen way out. When the form is
      // shown modally, setting DialogResult closes it and returns OK to the caller.
      this.DialogResult = DialogResult.OK;
    }

    /// <summary>
    /// Fills every visible box from the stored strategy. The offshore branch fills ten rows, ending
    /// with Freight and including Installation. The onshore branch fills nine rows, with
    /// Construction instead of Installation and no Freight row. Each call passes the database,
    /// currency and rate boxes of one row together with the matching cost-centre record.
    /// </summary>
    private void DisplayDetails()
    {
      if (this.IsOffshore)
      {
        this.grpProcurementStrategy.Text = "Offshore";
        this.grpOffshore.Visible = true;
        this.grpOnshore.Visible = false;

        // Audit and currency data come from the same record as the cost centres, so all three
        // parts of the form describe one strategy.
        this.SetAuditInfo(this._ProcurementStrategyOffshore);
        this.SetExchangeRateHeader(this._ProcurementStrategyOffshore);

        this.SetCostCentreDetails(this.txtContingencyDatabaseOff, this.txtContingencyCurrencyOff, this.txtContingencyRateOff, this._ProcurementStrategyOffshore.Contingency_OFF);
        this.SetCostCentreDetails(this.txtEquipmentDatabaseOff, this.txtEquipmentCurrencyOff, this.txtEquipmentRateOff, this._ProcurementStrategyOffshore.Equipment_OFF);
        this.SetCostCentreDetails(this.txtMaterialsDatabaseOff, this.txtMaterialsCurrencyOff, this.txtMaterialsRateOff, this._ProcurementStrategyOffshore.Materials_OFF);
        this.SetCostCentreDetails(this.txtFabricationDatabaseOff, this.txtFabricationCurrencyOff, this.txtFabricationRateOff, this._ProcurementStrategyOffshore.Fabrication_OFF);
        this.SetCostCentreDetails(this.txtLinepipeDatabaseOff, this.txtLinepipeCurrencyOff, this.txtLinepipeRateOff, this._ProcurementStrategyOffshore.Linepipe_OFF);
        this.SetCostCentreDetails(this.txtInstallationDatabaseOff, this.txtInstallationCurrencyOff, this.txtInstallationRateOff, this._ProcurementStrategyOffshore.Installation_OFF);
        this.SetCostCentreDetails(this.txtDesManDatabaseOff, this.txtDesManCurrencyOff, this.txtDesManRateOff, this._ProcurementStrategyOffshore.DesMan_OFF);
        this.SetCostCentreDetails(this.txtOpexDatabaseOff, this.txtOpexCurrencyOff, this.txtOpexRateOff, this._ProcurementStrategyOffshore.Opex_OFF);
        this.SetCostCentreDetails(this.txtCertificationDatabaseOff, this.txtCertificationCurrencyOff, this.txtCertificationRateOff, this._ProcurementStrategyOffshore.Certification_OFF);
        this.SetCostCentreDetails(this.txtFreightDatabaseOff, this.txtFreightCurrencyOff, this.txtFreightRateOff, this._ProcurementStrategyOffshore.Freight_OFF);
      }
      else
      {
        this.grpProcurementStrategy.Text = "Onshore";
        this.grpOnshore.Visible = true;
        this.grpOffshore.Visible = false;

        this.SetAuditInfo(this._ProcurementStrategyOnshore);
        this.SetExchangeRateHeader(this._ProcurementStrategyOnshore);

        this.SetCostCentreDetails(this.txtContingencyDatabaseOn, this.txtContingencyCurrencyOn, this.txtContingencyRateOn, this._ProcurementStrategyOnshore.Contingency_ON);
        this.SetCostCentreDetails(this.txtEquipmentDatabaseOn, this.txtEquipmentCurrencyOn, this.txtEquipmentRateOn, this._ProcurementStrategyOnshore.Equipment_ON);
        this.SetCostCentreDetails(this.txtMaterialsDatabaseOn, this.txtMaterialsCurrencyOn, this.txtMaterialsRateOn, this._ProcurementStrategyOnshore.Materials_ON);
        this.SetCostCentreDetails(this.txtFabricationDatabaseOn, this.txtFabricationCurrencyOn, this.txtFabricationRateOn, this._ProcurementStrategyOnshore.Fabrication_ON);
        this.SetCostCentreDetails(this.txtLinepipeDatabaseOn, this.txtLinepipeCurrencyOn, this.txtLinepipeRateOn, this._ProcurementStrategyOnshore.Linepipe_ON);
        this.SetCostCentreDetails(this.txtConstructionDatabaseOn, this.txtConstructionCurrencyOn, this.txtConstructionRateOn, this._ProcurementStrategyOnshore.Construction_ON);
        this.SetCostCentreDetails(this.txtDesManDatabaseOn, this.txtDesManCurrencyOn, this.txtDesManRateOn, this._ProcurementStrategyOnshore.DesMan_ON);
        this.SetCostCentreDetails(this.txtOpexDatabaseOn, this.txtOpexCurrencyOn, this.txtOpexRateOn, this._ProcurementStrategyOnshore.Opex_ON);
        this.SetCostCentreDetails(this.txtCertificationDatabaseOn, this.txtCertificationCurrencyOn, this.txtCertificationRateOn, this._ProcurementStrategyOnshore.Certification_ON);
      }
    }

    private void SetAuditInfo(RalnoTo.Questor.DataAccess.ContractingStrategyInfo information)
    {
      this.txtLastModifiedBy.Text = information.LastModifiedBy;
      // The "g" format gives the short date and short time in the current culture, so the text
      // differs between regional settings.
      this.txtLastModified.Text = information.LastModified.ToString("g");
      this.txtCreatedBy.Text = information.CreatedBy;
      this.txtDateCreated.Text = information.Created.ToString("g");
      // Joins the three version numbers with dots, for example 2, 0 and 5 give "2.0.5".
      this.txtDatabaseVersion.Text = information.VersionMajor.ToString() + "." + information.VersionMinor.ToString() + "." + information.VersionRevision.ToString();
    }

    /// <summary>
    /// Replaces the designer text of both group headers with a two-line caption, whichever group is
    /// visible; the record is used only for the currency box.
    /// </summary>
    private void SetExchangeRateHeader(RalnoTo.Questor.DataAccess.ContractingStrategyInfo information)
    {
      //Offshore
      this.lblDBExchangeRate.Text = "Exchange rate " + System.Environment.NewLine + "(per US$)";
      //Onshore
      this.lblDBExchangeRateOn.Text = "Exchange rate " + System.Environment.NewLine + "(per US$)";

      // Converted with the current culture, so the decimal separator follows the user's regional
      // settings.
      this.txtExchangeRate.Text = information.CurrencyConversionFactor.ToString();
      this.txtCurrencyName.Text = information.CurrencyName;
      this.txtCurrencySymbol.Text = information.CurrencySymbol;
    }

    /// <summary>
    /// Fills one cost-centre row: the cost database name, the currency name and the conversion
    /// rate. A null record throws on its first property read.
    /// </summary>
    private void SetCostCentreDetails(System.Windows.Forms.TextBox database, System.Windows.Forms.TextBox currency, System.Windows.Forms.TextBox exchange, RalnoTo.Questor.DataAccess.CostCentreInfo information)
    {
      database.Text = information.Name;
      currency.Text = information.CurrencyName;
      exchange.Text = information.CurrencyConversion.ToString();
    }
  }
}
