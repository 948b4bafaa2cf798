/*
 * Edits one subsea item in a modal dialog whose controls are bound by name to entries in the
 * item's property set. The constructor builds the controls, then binds them. From then on, every
 * value change, and every unlock of a non-null value reported by a bound control, rebinds or
 * clears the controls that depend on item type and well counts, and re-evaluates the pump button.
 * The first outbound link is cloned when the dialog opens. Cancel rolls that link and the item
 * back, while OK discards the clone and asks the parent Subsea to refresh its GUI actions and
 * daisy chaining.
 */
#region Namespaces

using System;
using System.Drawing;
using System.Windows.Forms;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.CoreUI.SharedComponents;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Presentation.QValueControls;
using RalnoTo.Questor.QuestorShared;

#endregion

namespace RalnoTo.Questor.Presentation
{
  /// <summary>
  /// _subComponent, _parentComponent, qvalcntMain, pnlButtons and the OK and Cancel buttons used
  /// here are inherited from frmQValueSubComponentBase, since none is declared in this class.
  /// </summary>
  internal class frmSubseaItem : frmQValueSubComponentBase
  {
    #region Fields

    /// <summary>
    /// The same item as the first constructor argument, kept with its concrete SubseaItem type so
    /// the pump button can reach MultiphasePump.
    /// </summary>
    private readonly SubseaItem _itemComponent;
    /// <summary>
    /// Cached from the item in InitializeForm. Every binding and rule in this form looks up its
    /// property by a string key such as "Type" or "ProductionWells", so a renamed key has to be
    /// changed here too.
    /// </summary>
    private QProperties _SubseaItemProperties;
    /// <summary>
    /// The first outbound link of the item, captured and cloned in InitializeForm and handed to the
    /// undo in OnCancel.
    /// </summary>
    private QFieldDevComponent _UpstreamLinkComponent;

    private System.ComponentModel.IContainer components;
    private GroupBox gbWellDetails;
    private QValueTextBox qvaltxtNumberOfSpareSlots;
    private QValueTextBox qvaltxtNumberOfGasInjectionWells;
    private QValueTextBox qvaltxtNumberOfWaterInjectionWells;
    private QValueTextBox qvaltxtNumberOfProductionWells;
    private GroupBox gbOtherDetails;
    private QValueCheckBox qvalchkHasTestService;
    private QValueCheckBox qvalchkHasGasLift;
    private QValueCheckBox qvalchkHasChemicalInjection;
    private GroupBox gbGeneral;
    private QValueComboBox qvalcboItemType;
    private QValueTextBox qvaltxtWaterDepth;
    private QValueTextBox qvaltxtProductionFlowratePerWell;
    private Label lblFlowratePerWell;
    private Label lblWells;
    private QValueTextBox qvaltxtTotalWellsAndSpares;
    private QValueTextBox qvaltxtGasInjectionFlowratePerWell;
    private QValueTextBox qvaltxtWaterInjectionFlowratePerWell;
    private QValueComboBox qvalcboSpareSlotsType;
    private GroupBox gbMultiphaseMetering;
    private QValueCheckBox qvalchkOnWellheads;
    private QValueCheckBox qvalchkOnProductionManifold;
    private QValueCheckBox qvalchkOnTestManifold;
    private GroupBox gbUmbilicalTerminations;
    private QValueTextBox qvaltxtUtaHydraulicFlyingLeads;
    private QValueTextBox qvaltxtSduHydraulicFlyingLeads;
    private Label lblHydraulicFlyingLeads;
    private QValueTextBox qvaltxtWellsServiced;
    private QValueTextBox qvaltxtUtaElectricalFlyingLeads;
    private QValueTextBox qvaltxtSduElectricalFlyingLeads;
    private Label lblElectricalFlyingLeads;
    private QValueCheckBox qvalchkSduSelected;
    /// <summary>
    /// A plain CheckBox bound to no property. The designer leaves it checked and disabled, and the
    /// code only shows or hides it.
    /// </summary>
    private CheckBox chkSduDisabled;
    private QValueCheckBox qvalchkHipps;
    private Label label3;
    private Label label2;
    private Label lblLeadLength;
    private QValueTextBox qvaltxtSduFlyingLeadLength;
    private QValueTextBox qvaltxtUtaFlyingLeadLength;
    private QValueComboBox qvalcboJumperType;
    private GroupBox gbMultiphasePumping;
    private QValueCheckBox qvalchkMultiphasePumping;
    private SubComponentButton cmpcmdMultiphasePumping;

    #endregion

    #region Construction

    /// <summary>
    /// InitializeComponent has to run before InitializeForm, because the binding steps assign
    /// QValue to controls that the designer code creates.
    /// </summary>
    public frmSubseaItem(SubseaItem SubseaItemComponent, QFieldDevComponent SubseaComponent): base(SubseaItemComponent, SubseaComponent)
    {
      _itemComponent = SubseaItemComponent;
      InitializeComponent();

      InitializeForm();
    }

    protected override void Dispose(bool disposing)
    {
      if(disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #endregion

    #region Control Visibility and Enabling

    private void InitializeForm()
    {
      Text = _subComponent.Alias + " properties";

      // The as-cast yields null when the item is not IRecalculable, which leaves the container
      // with no component to synchronise. The cast on the next line is dereferenced at once, so it
      // requires the item to be an IQTechnicalEngine.
      qvalcntMain.ComponentForSynchronisation = _subComponent as IRecalculable;
      _SubseaItemProperties = (_subComponent as IQTechnicalEngine).Properties;
      _UpstreamLinkComponent = _subComponent.OutboundLinks[0];
      // A clone of the upstream link is taken as the dialog opens so that OnCancel can undo
      // changes made to it. This expects at least one outbound link, since index 0 is read without
      // a check.
      DomainManager.Instance().CloneComponent(_UpstreamLinkComponent);

      InitializeQValueControls();
    }

    /// <summary>
    /// Binds each control to its property. For the item-type combo, the list of choices and the
    /// enumeration mode are set before the value is bound, the same order used later for the
    /// spare-slot type combo.
    /// </summary>
    private void InitializeQValueControls()
    {
      qvalcboItemType.Items = Subsea.UIDevelopmentTypes();
      qvalcboItemType.UseEnumeration = true;
      qvalcboItemType.QValue = _SubseaItemProperties["Type"];

      qvaltxtNumberOfProductionWells.QValue = _SubseaItemProperties["ProductionWells"];
      qvaltxtNumberOfWaterInjectionWells.QValue = _SubseaItemProperties["WIWells"];
      qvaltxtNumberOfGasInjectionWells.QValue = _SubseaItemProperties["GIWells"];
      // The production flowrate control binds to the oil or the gas property depending on
      // IsOilCase. This is decided once, as the form opens.
      if ((_subComponent as SubseaItem).IsOilCase)
      {
        qvaltxtProductionFlowratePerWell.QValue = _SubseaItemProperties["OilFlowratePerProductionWell"];
      }
      else
      {
        qvaltxtProductionFlowratePerWell.QValue = _SubseaItemProperties["GasFlowratePerProductionWell"];
      }
      qvaltxtWaterInjectionFlowratePerWell.QValue = _SubseaItemProperties["FlowratePerWaterInjectionWell"];
      qvaltxtGasInjectionFlowratePerWell.QValue = _SubseaItemProperties["FlowratePerGasInjectionWell"];
      // Size feeds the read-only total of wells and spares, and it is the property revalidated in
      // OnCancel.
      qvaltxtTotalWellsAndSpares.QValue = _SubseaItemProperties["Size"];
      qvalcboJumperType.UseEnumeration = true;
      qvalcboJumperType.QValue = _SubseaItemProperties["ClusterJumperType"];
      qvaltxtWaterDepth.QValue = _SubseaItemProperties["WaterDepth"];
      qvalchkHasChemicalInjection.QValue = _SubseaItemProperties["ChemicalInjection"];
      qvalchkHipps.QValue = _SubseaItemProperties["Hipps"];

      qvalchkMultiphasePumping.QValue = _SubseaItemProperties["MultiphasePumpingSelected"];
      qvalchkOnTestManifold.QValue = _SubseaItemProperties["MultiphaseMeteringOnTestManifold"];
      qvalchkOnProductionManifold.QValue = _SubseaItemProperties["MultiphaseMeteringOnProductionManifold"];
      qvalchkOnWellheads.QValue = _SubseaItemProperties["MultiphaseMeteringOnWellheads"];

      qvalchkSduSelected.QValue = _SubseaItemProperties["SubseaDistributionUnitSelected"];
      qvaltxtWellsServiced.QValue = _SubseaItemProperties["SubseaDistributionUnitWellsServiced"];
      qvaltxtUtaHydraulicFlyingLeads.QValue = _SubseaItemProperties["UmbilicalTerminationAssemblyHydraulicFlyingLeads"];
      qvaltxtUtaElectricalFlyingLeads.QValue = _SubseaItemProperties["UmbilicalTerminationAssemblyElectricalFlyingLeads"];
      qvaltxtUtaFlyingLeadLength.QValue = _SubseaItemProperties["UmbilicalTerminationAssemblyFlyingLeadLength"];
      qvaltxtSduHydraulicFlyingLeads.QValue = _SubseaItemProperties["SubseaDistributionUnitHydraulicFlyingLeads"];
      qvaltxtSduElectricalFlyingLeads.QValue = _SubseaItemProperties["SubseaDistributionUnitElectricalFlyingLeads"];
      qvaltxtSduFlyingLeadLength.QValue = _SubseaItemProperties["SubseaDistributionUnitFlyingLeadLength"];

      // The dependent controls are set from the values just bound, so the form opens in the same
      // state that a later value change would produce.
      UpdateItemAndWellTypeDependentControls();
      UpdateMultiphasePumpingEnabling();
    }

    #region Item Type Dependent Controls

    /// <summary>
    /// The item type and the well counts drive which controls are bound. This is called whenever a
    /// value or lock changes, so it has to be safe to run again and again.
    /// </summary>
    private void UpdateItemAndWellTypeDependentControls()
    {
      UpdateItemTypeDependentControls();
      UpdateWellTypeDependentControls();
    }

    private void UpdateItemTypeDependentControls()
    {
      // The stored value is read as an integer and cast. C# does not check this cast, so an
      // integer with no matching enum member still passes and is treated as a non-satellite type
      // below.
      SubseaConfigItemType developmentType = (SubseaConfigItemType)_SubseaItemProperties["Type"].ToInt();

      UpdateSatelliteItemTypeDependentControls(developmentType);

      UpdateItemTypeDependentUmbilicalTerminationControls(developmentType);
    }

    private void UpdateSatelliteItemTypeDependentControls(SubseaConfigItemType developmentType)
    {
      // A satellite has no spare slots, so both spare-slot controls are unbound; every other type
      // binds them again.
      if(developmentType == SubseaConfigItemType.WellSatellite)
      {
        qvaltxtNumberOfSpareSlots.QValue = null;
        qvalcboSpareSlotsType.QValue = null;
      }
      else
      {
        qvaltxtNumberOfSpareSlots.QValue = _SubseaItemProperties["SpareSlots"];
        // Items and the enumeration mode are assigned again on each run of this branch, which
        // happens on every value change while the type is not a satellite.
        qvalcboSpareSlotsType.Items = Subsea.UISpareSlotTypes();
        qvalcboSpareSlotsType.UseEnumeration = true;
        qvalcboSpareSlotsType.QValue = _SubseaItemProperties["SpareSlotsType"];
      }
    }

    private void UpdateItemTypeDependentUmbilicalTerminationControls(SubseaConfigItemType developmentType)
    {
      // Visibility is set to true first and then cleared when a hiding condition holds. Example: a
      // non-satellite type with a non-null SDU value leaves it visible, and switching the type to
      // WellSatellite hides it on the next refresh.
      chkSduDisabled.Visible = true;
      // The indicator is hidden for satellites and whenever the SDU value is null, and shown in
      // every other case.
      if(developmentType == SubseaConfigItemType.WellSatellite || qvalchkSduSelected.QValue.IsNull)
      {
        chkSduDisabled.Visible = false;
      }
    }

    #endregion

    /// <summary>
    /// Three outcomes follow from the production well count and the parent's MainProduct flag.
    /// Example: ProductionWells = 3 with MainProduct true binds both checkboxes. ProductionWells =
    /// 3 with MainProduct false binds test service but unlocks and clears gas lift. ProductionWells
    /// = 0 unlocks and clears both.
    /// </summary>
    private void UpdateWellTypeDependentControls()
    {
      // Any count of zero or below, after ToInt, takes the else branch.
      if(_SubseaItemProperties["ProductionWells"].ToInt() > 0)
      {
        qvalchkHasTestService.QValue = _SubseaItemProperties["TestService"];
        // Gas lift can only be edited when the parent's MainProduct is true. Otherwise it is
        // unlocked and its control cleared, so no locked value stays hidden from the user.
        if((_parentComponent as IQTechnicalEngine).Properties["MainProduct"].ToBoolean())
        {
          qvalchkHasGasLift.QValue = _SubseaItemProperties["GasLift"];  
        }
        else
        {
          _SubseaItemProperties["GasLift"].IsLocked = false;
          qvalchkHasGasLift.QValue = null;  
        }
      }
      else
      {
        // The lock is released on the property itself, so the change is made to the item and not
        // just to the display. Clearing QValue only detaches the control.
        _SubseaItemProperties["TestService"].IsLocked = false;
        qvalchkHasTestService.QValue = null;
        _SubseaItemProperties["GasLift"].IsLocked = false;
        qvalchkHasGasLift.QValue = null;
      }
    }

    private void UpdateMultiphasePumpingEnabling()
    {
      // The pump properties button is enabled only while multiphase pumping is selected. An item's
      // property set holds no such value, so for an item the button stays off.
      cmpcmdMultiphasePumping.Enabled = _SubseaItemProperties["MultiphasePumpingSelected"]?.ToBoolean() == true;
    }

    #endregion

    #region Overrides of frmQValueSubComponentBase

    /// <summary>
    /// The base OK handling runs first, and the steps below depend on the e.Cancel value it leaves.
    /// </summary>
    protected override void OnOK(System.ComponentModel.CancelEventArgs e)
    {
      base.OnOK(e);
      if(!e.Cancel)
      {
        // The clone only exists to serve OnCancel, so it is dropped once the edits are accepted.
        // Nothing happens here if the base validation has set e.Cancel.
        DomainManager.Instance().ResetLastClone();
        // The parent must be a Subsea here, because a parent of another type makes this cast throw
        // InvalidCastException.
        Subsea subsea = (Subsea)_parentComponent;
        // The parent has to refresh its GUI actions and daisy chaining after the edit, because the
        // item type and well counts can change how the items link together.
        subsea.UpdateUserSubseaGUIActions();
        subsea.UpdateDaisyChaining();
      }
    }

    protected override void OnCancel(System.ComponentModel.CancelEventArgs e)
    {
      // The upstream link is rolled back before the item itself, so both return to the state they
      // had when the dialog opened; the clone for this undo is taken in InitializeForm.
      DomainManager.Instance().UndoChangeWithinSubComponent((QFieldDevSubComponent)_UpstreamLinkComponent, _parentComponent.SubProject);
      DomainManager.Instance().UndoChangeWithinSubComponent(_subComponent, _parentComponent.SubProject );
      // Recalculation comes after both undos, so it works from the restored inputs.
      _subComponent.CalculateMeOnly();
      // Undoing the clone restores property values without running their validation, so the total
      // of wells and spares has to be checked again here or a stale validation state can survive.
      _SubseaItemProperties["Size"].Validate(); // we must recheck this because of the use of a clone being undone (the clone doesn't execute validate!)
    }

    protected override void OnUnlockAll()
    {
      base.OnUnlockAll();
      // Unlocking everything can clear the values that the item and well types depend on, so those
      // controls are rebuilt afterwards.
      UpdateItemAndWellTypeDependentControls();
    }

    #endregion

    #region EventHandlers

    /// <summary>
    /// Senders that are not QValueControl instances fail the as-cast and are ignored. Example:
    /// unlocking the Type value while it holds a type refreshes the dependent controls, while
    /// unlocking a value that is null does nothing.
    /// </summary>
    private void qvalcntMain_LockStatusChanged(object sender, EventArgs e)
    {
      QValueControl qValueControl =  sender as QValueControl;
      // Controls are refreshed only when a value has just become unlocked and is not null, so
      // locking a value leaves the dependent controls as they are.
      if(qValueControl != null && !qValueControl.QValue.IsNull && !qValueControl.QValue.IsLocked)
      {
        UpdateItemAndWellTypeDependentControls();
        UpdateMultiphasePumpingEnabling();
      }
    }

    /// <summary>
    /// Runs the same refresh as the lock handler but with no conditions, for any value change the
    /// container reports.
    /// </summary>
    private void qvalcntMain_ValueChanged(object sender, EventArgs e)
    {
      UpdateItemAndWellTypeDependentControls();
      UpdateMultiphasePumpingEnabling();
    }

    #endregion

    private void cmpcmdMultiphasePumping_Click(object sender, EventArgs e)
    {
      MultiphasePump multiphasePump = _itemComponent.MultiphasePump as MultiphasePump;
      if(multiphasePump != null)
      {
        // Changes are applied to the parent before the pump dialog opens, so the pump sees the
        // current values from this form. The button does nothing if the item has no pump of this
        // type.
        _parentComponent.ApplyChanges();
        // The pump dialog receives the pump and this item. The using block disposes the dialog
        // once the modal ShowDialog call returns.
        using(frmMultiphasePump frmMultiphasePump = new frmMultiphasePump(multiphasePump, _subComponent))
        {
          frmMultiphasePump.ShowDialog();
        }
      }
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Creates the controls and groups them under qvalcntMain. The ValueChanged and
    /// LockStatusChanged subscriptions made here route edits to the refresh methods, and the Click
    /// subscription connects the pump button to its handler. The per-well flowrate and the total
    /// wells boxes are marked ReadOnly. Layout is suspended while the controls are added and
    /// resumed at the end.
    /// </summary>
    private void InitializeComponent()
    {
      this.gbWellDetails = new GroupBox();
      this.qvalcboJumperType = new QValueComboBox();
      this.qvalcboSpareSlotsType = new QValueComboBox();
      this.qvaltxtGasInjectionFlowratePerWell = new QValueTextBox();
      this.qvaltxtWaterInjectionFlowratePerWell = new QValueTextBox();
      this.qvaltxtTotalWellsAndSpares = new QValueTextBox();
      this.qvaltxtProductionFlowratePerWell = new QValueTextBox();
      this.lblFlowratePerWell = new Label();
      this.lblWells = new Label();
      this.qvaltxtNumberOfSpareSlots = new QValueTextBox();
      this.qvaltxtNumberOfGasInjectionWells = new QValueTextBox();
      this.qvaltxtNumberOfWaterInjectionWells = new QValueTextBox();
      this.qvaltxtNumberOfProductionWells = new QValueTextBox();
      this.gbOtherDetails = new GroupBox();
      this.qvalchkHipps = new QValueCheckBox();
      this.qvalchkHasChemicalInjection = new QValueCheckBox();
      this.qvalchkHasTestService = new QValueCheckBox();
      this.qvalchkHasGasLift = new QValueCheckBox();
      this.gbGeneral = new GroupBox();
      this.qvalcboItemType = new QValueComboBox();
      this.qvaltxtWaterDepth = new QValueTextBox();
      this.gbMultiphaseMetering = new GroupBox();
      this.qvalchkOnWellheads = new QValueCheckBox();
      this.qvalchkOnProductionManifold = new QValueCheckBox();
      this.qvalchkOnTestManifold = new QValueCheckBox();
      this.gbUmbilicalTerminations = new GroupBox();
      this.lblLeadLength = new Label();
      this.qvaltxtSduFlyingLeadLength = new QValueTextBox();
      this.qvaltxtUtaFlyingLeadLength = new QValueTextBox();
      this.qvaltxtSduHydraulicFlyingLeads = new QValueTextBox();
      this.qvaltxtUtaHydraulicFlyingLeads = new QValueTextBox();
      this.label3 = new Label();
      this.label2 = new Label();
      this.lblElectricalFlyingLeads = new Label();
      this.lblHydraulicFlyingLeads = new Label();
      this.qvaltxtUtaElectricalFlyingLeads = new QValueTextBox();
      this.qvaltxtSduElectricalFlyingLeads = new QValueTextBox();
      this.qvaltxtWellsServiced = new QValueTextBox();
      this.chkSduDisabled = new CheckBox();
      this.qvalchkSduSelected = new QValueCheckBox();
      this.gbMultiphasePumping = new GroupBox();
      this.qvalchkMultiphasePumping = new QValueCheckBox();
      this.cmpcmdMultiphasePumping = new SubComponentButton();
      this.qvalcntMain.SuspendLayout();
      this.pnlButtons.SuspendLayout();
      this.gbWellDetails.SuspendLayout();
      this.gbOtherDetails.SuspendLayout();
      this.gbGeneral.SuspendLayout();
      this.gbMultiphaseMetering.SuspendLayout();
      this.gbUmbilicalTerminations.SuspendLayout();
      this.gbMultiphasePumping.SuspendLayout();
      this.SuspendLayout();
      // 
      // qvalcntMain
      // 
      this.qvalcntMain.Controls.Add(this.gbMultiphasePumping);
      this.qvalcntMain.Controls.Add(this.gbUmbilicalTerminations);
      this.qvalcntMain.Controls.Add(this.gbMultiphaseMetering);
      this.qvalcntMain.Controls.Add(this.gbGeneral);
      this.qvalcntMain.Controls.Add(this.gbOtherDetails);
      this.qvalcntMain.Controls.Add(this.gbWellDetails);
      this.qvalcntMain.Size = new Size(687, 377);
      this.qvalcntMain.ValueChanged += new ValueChangedEventHandler(this.qvalcntMain_ValueChanged);
      this.qvalcntMain.LockStatusChanged += new LockStatusChangedEventHandler(this.qvalcntMain_LockStatusChanged);
      // 
      // pnlButtons
      // 
      this.pnlButtons.Location = new Point(0, 377);
      this.pnlButtons.Size = new Size(687, 38);
      this.pnlButtons.TabIndex = 1;
      // 
      // cmdOK
      // 
      this.cmdOK.Location = new Point(-2088, 8);
      // 
      // cmdCancel
      // 
      this.cmdCancel.Location = new Point(-2009, 8);
      // 
      // gbWellDetails
      // 
      this.gbWellDetails.Controls.Add(this.qvalcboJumperType);
      this.gbWellDetails.Controls.Add(this.qvalcboSpareSlotsType);
      this.gbWellDetails.Controls.Add(this.qvaltxtGasInjectionFlowratePerWell);
      this.gbWellDetails.Controls.Add(this.qvaltxtWaterInjectionFlowratePerWell);
      this.gbWellDetails.Controls.Add(this.qvaltxtTotalWellsAndSpares);
      this.gbWellDetails.Controls.Add(this.qvaltxtProductionFlowratePerWell);
      this.gbWellDetails.Controls.Add(this.lblFlowratePerWell);
      this.gbWellDetails.Controls.Add(this.lblWells);
      this.gbWellDetails.Controls.Add(this.qvaltxtNumberOfSpareSlots);
      this.gbWellDetails.Controls.Add(this.qvaltxtNumberOfGasInjectionWells);
      this.gbWellDetails.Controls.Add(this.qvaltxtNumberOfWaterInjectionWells);
      this.gbWellDetails.Controls.Add(this.qvaltxtNumberOfProductionWells);
      this.gbWellDetails.FlatStyle = FlatStyle.System;
      this.gbWellDetails.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      this.gbWellDetails.Location = new Point(8, 90);
      this.gbWellDetails.Name = "gbWellDetails";
      this.gbWellDetails.Size = new Size(331, 198);
      this.gbWellDetails.TabIndex = 1;
      this.gbWellDetails.TabStop = false;
      this.gbWellDetails.Text = "Well details";
      // 
      // qvalcboJumperType
      // 
      this.qvalcboJumperType.Caption = "Jumper type";
      this.qvalcboJumperType.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      this.qvalcboJumperType.Location = new Point(12, 168);
      this.qvalcboJumperType.Margin1 = 140;
      this.qvalcboJumperType.Margin2 = 248;
      this.qvalcboJumperType.Name = "qvalcboJumperType";
      this.qvalcboJumperType.Size = new Size(258, 24);
      this.qvalcboJumperType.TabIndex = 11;
      this.qvalcboJumperType.UseEnumeration = false;
      // 
      // qvalcboSpareSlotsType
      // 
      this.qvalcboSpareSlotsType.Caption = "";
      this.qvalcboSpareSlotsType.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      this.qvalcboSpareSlotsType.Location = new Point(188, 111);
      this.qvalcboSpareSlotsType.Margin1 = 13;
      this.qvalcboSpareSlotsType.Margin2 = 130;
      this.qvalcboSpareSlotsType.Name = "qvalcboSpareSlotsType";
      this.qvalcboSpareSlotsType.Size = new Size(134, 24);
      this.qvalcboSpareSlotsType.TabIndex = 9;
      this.qvalcboSpareSlotsType.UseEnumeration = false;
      // 
      // qvaltxtGasInjectionFlowratePerWell
      // 
      this.qvaltxtGasInjectionFlowratePerWell.Caption = "";
      this.qvaltxtGasInjectionFlowratePerWell.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      this.qvaltxtGasInjectionFlowratePerWell.Location = new Point(188, 86);
      this.qvaltxtGasInjectionFlowratePerWell.Margin1 = 12;
      this.qvaltxtGasInjectionFlowratePerWell.Margin2 = 70;
      this.qvaltxtGasInjectionFlowratePerWell.Name = "qvaltxtGasInjectionFlowratePerWell";
      this.qvaltxtGasInjectionFlowratePerWell.ReadOnly = true;
      this.qvaltxtGasInjectionFlowratePerWell.Size = new Size(132, 24);
      this.qvaltxtGasInjectionFlowratePerWell.TabIndex = 7;
      // 
      // qvaltxtWaterInjectionFlowratePerWell
      // 
      this.qvaltxtWaterInjectionFlowratePerWell.Caption = "";
      this.qvaltxtWaterInjectionFlowratePerWell.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      this.qvaltxtWaterInjectionFlowratePerWell.Location = new Point(188, 61);
      this.qvaltxtWaterInjectionFlowratePerWell.Margin1 = 12;
      this.qvaltxtWaterInjectionFlowratePerWell.Margin2 = 70;
      this.qvaltxtWaterInjectionFlowratePerWell.Name = "qvaltxtWaterInjectionFlowratePerWell";
      this.qvaltxtWaterInjectionFlowratePerWell.ReadOnly = true;
      this.qvaltxtWaterInjectionFlowratePerWell.Size = new Size(132, 24);
      this.qvaltxtWaterInjectionFlowratePerWell.TabIndex = 5;
      // 
      // qvaltxtTotalWellsAndSpares
      // 
      this.qvaltxtTotalWellsAndSpares.Caption = "Total wells and spares";
      this.qvaltxtTotalWellsAndSpares.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      this.qvaltxtTotalWellsAndSpares.Location = new Point(12, 142);
      this.qvaltxtTotalWellsAndSpares.Margin1 = 140;
      this.qvaltxtTotalWellsAndSpares.Margin2 = 170;
      this.qvaltxtTotalWellsAndSpares.Name = "qvaltxtTotalWellsAndSpares";
      this.qvaltxtTotalWellsAndSpares.ReadOnly = true;
      this.qvaltxtTotalWellsAndSpares.Size = new Size(171, 24);
      this.qvaltxtTotalWellsAndSpares.TabIndex = 10;
      // 
      // qvaltxtProductionFlowratePerWell
      // 
      this.qvaltxtProductionFlowratePerWell.Caption = "";
      this.qvaltxtProductionFlowratePerWell.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      this.qvaltxtProductionFlowratePerWell.Location = new Point(188, 36);
      this.qvaltxtProductionFlowratePerWell.Margin1 = 12;
      this.qvaltxtProductionFlowratePerWell.Margin2 = 70;
      this.qvaltxtProductionFlowratePerWell.Name = "qvaltxtProductionFlowratePerWell";
      this.qvaltxtProductionFlowratePerWell.ReadOnly = true;
      this.qvaltxtProductionFlowratePerWell.Size = new Size(132, 24);
      this.qvaltxtProductionFlowratePerWell.TabIndex = 3;
      // 
      // lblFlowratePerWell
      // 
      this.lblFlowratePerWell.AutoSize = true;
      this.lblFlowratePerWell.Location = new Point(195, 17);
      this.lblFlowratePerWell.Name = "lblFlowratePerWell";
      this.lblFlowratePerWell.Size = new Size(76, 13);
      this.lblFlowratePerWell.TabIndex = 1;
      this.lblFlowratePerWell.Text = "Flowrate / well";
      // 
      // lblWells
      // 
      this.lblWells.AutoSize = true;
      this.lblWells.Location = new Point(154, 17);
      this.lblWells.Name = "lblWells";
      this.lblWells.Size = new Size(33, 13);
      this.lblWells.TabIndex = 0;
      this.lblWells.Text = "Wells";
      // 
      // qvaltxtNumberOfSpareSlots
      // 
      this.qvaltxtNumberOfSpareSlots.Caption = "Spare slots and type";
      this.qvaltxtNumberOfSpareSlots.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      this.qvaltxtNumberOfSpareSlots.Location = new Point(12, 111);
      this.qvaltxtNumberOfSpareSlots.Margin1 = 140;
      this.qvaltxtNumberOfSpareSlots.Margin2 = 170;
      this.qvaltxtNumberOfSpareSlots.Name = "qvaltxtNumberOfSpareSlots";
      this.qvaltxtNumberOfSpareSlots.Size = new Size(171, 24);
      this.qvaltxtNumberOfSpareSlots.TabIndex = 8;
      // 
      // qvaltxtNumberOfGasInjectionWells
      // 
      this.qvaltxtNumberOfGasInjectionWells.Caption = "Gas injection wells";
      this.qvaltxtNumberOfGasInjectionWells.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      this.qvaltxtNumberOfGasInjectionWells.Location = new Point(12, 86);
      this.qvaltxtNumberOfGasInjectionWells.Margin1 = 140;
      this.qvaltxtNumberOfGasInjectionWells.Margin2 = 170;
      this.qvaltxtNumberOfGasInjectionWells.Name = "qvaltxtNumberOfGasInjectionWells";
      this.qvaltxtNumberOfGasInjectionWells.Size = new Size(171, 24);
      this.qvaltxtNumberOfGasInjectionWells.TabIndex = 6;
      // 
      // qvaltxtNumberOfWaterInjectionWells
      // 
      this.qvaltxtNumberOfWaterInjectionWells.Caption = "Water injection wells";
      this.qvaltxtNumberOfWaterInjectionWells.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      this.qvaltxtNumberOfWaterInjectionWells.Location = new Point(12, 61);
      this.qvaltxtNumberOfWaterInjectionWells.Margin1 = 140;
      this.qvaltxtNumberOfWaterInjectionWells.Margin2 = 170;
      this.qvaltxtNumberOfWaterInjectionWells.Name = "qvaltxtNumberOfWaterInjectionWells";
      this.qvaltxtNumberOfWaterInjectionWells.Size = new Size(171, 24);
      this.qvaltxtNumberOfWaterInjectionWells.TabIndex = 4;
      // 
      // qvaltxtNumberOfProductionWells
      // 
      this.qvaltxtNumberOfProductionWells.Caption = "Production wells";
      this.qvaltxtNumberOfProductionWells.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      this.qvaltxtNumberOfProductionWells.Location = new Point(12, 36);
      this.qvaltxtNumberOfProductionWells.Margin1 = 140;
      this.qvaltxtNumberOfProductionWells.Margin2 = 170;
      this.qvaltxtNumberOfProductionWells.Name = "qvaltxtNumberOfProductionWells";
      this.qvaltxtNumberOfProductionWells.Size = new Size(171, 24);
      this.qvaltxtNumberOfProductionWells.TabIndex = 2;
      // 
      // gbOtherDetails
      // 
      this.gbOtherDetails.Controls.Add(this.qvalchkHipps);
      this.gbOtherDetails.Controls.Add(this.qvalchkHasChemicalInjection);
      this.gbOtherDetails.Controls.Add(this.qvalchkHasTestService);
      this.gbOtherDetails.Controls.Add(this.qvalchkHasGasLift);
      this.gbOtherDetails.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      this.gbOtherDetails.Location = new Point(8, 294);
      this.gbOtherDetails.Name = "gbOtherDetails";
      this.gbOtherDetails.Size = new Size(331, 76);
      this.gbOtherDetails.TabIndex = 2;
      this.gbOtherDetails.TabStop = false;
      this.gbOtherDetails.Text = "Services";
      // 
      // qvalchkHipps
      // 
      this.qvalchkHipps.Caption = "HIPPS";
      this.qvalchkHipps.Location = new Point(176, 46);
      this.qvalchkHipps.Name = "qvalchkHipps";
      this.qvalchkHipps.Size = new Size(154, 20);
      this.qvalchkHipps.TabIndex = 3;
      // 
      // qvalchkHasChemicalInjection
      // 
      this.qvalchkHasChemicalInjection.Caption = "Chemical injection";
      this.qvalchkHasChemicalInjection.Location = new Point(12, 46);
      this.qvalchkHasChemicalInjection.Name = "qvalchkHasChemicalInjection";
      this.qvalchkHasChemicalInjection.Size = new Size(154, 18);
      this.qvalchkHasChemicalInjection.TabIndex = 2;
      // 
      // qvalchkHasTestService
      // 
      this.qvalchkHasTestService.Caption = "Test service";
      this.qvalchkHasTestService.Location = new Point(12, 22);
      this.qvalchkHasTestService.Name = "qvalchkHasTestService";
      this.qvalchkHasTestService.Size = new Size(154, 18);
      this.qvalchkHasTestService.TabIndex = 0;
      // 
      // qvalchkHasGasLift
      // 
      this.qvalchkHasGasLift.Caption = "Gas lift";
      this.qvalchkHasGasLift.Location = new Point(176, 22);
      this.qvalchkHasGasLift.Name = "qvalchkHasGasLift";
      this.qvalchkHasGasLift.Size = new Size(154, 18);
      this.qvalchkHasGasLift.TabIndex = 1;
      // 
      // gbGeneral
      // 
      this.gbGeneral.Controls.Add(this.qvalcboItemType);
      this.gbGeneral.Controls.Add(this.qvaltxtWaterDepth);
      this.gbGeneral.Location = new Point(8, 8);
      this.gbGeneral.Name = "gbGeneral";
      this.gbGeneral.Size = new Size(331, 76);
      this.gbGeneral.TabIndex = 0;
      this.gbGeneral.TabStop = false;
      this.gbGeneral.Text = "General";
      // 
      // qvalcboItemType
      // 
      this.qvalcboItemType.Caption = "Item type";
      this.qvalcboItemType.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      this.qvalcboItemType.Location = new Point(12, 20);
      this.qvalcboItemType.Margin1 = 140;
      this.qvalcboItemType.Margin2 = 248;
      this.qvalcboItemType.Name = "qvalcboItemType";
      this.qvalcboItemType.Size = new Size(258, 24);
      this.qvalcboItemType.TabIndex = 0;
      this.qvalcboItemType.UseEnumeration = false;
      // 
      // qvaltxtWaterDepth
      // 
      this.qvaltxtWaterDepth.Caption = "Water depth";
      this.qvaltxtWaterDepth.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      this.qvaltxtWaterDepth.Location = new Point(12, 45);
      this.qvaltxtWaterDepth.Margin1 = 140;
      this.qvaltxtWaterDepth.Margin2 = 200;
      this.qvaltxtWaterDepth.Name = "qvaltxtWaterDepth";
      this.qvaltxtWaterDepth.Size = new Size(228, 24);
      this.qvaltxtWaterDepth.TabIndex = 1;
      // 
      // gbMultiphaseMetering
      // 
      this.gbMultiphaseMetering.Controls.Add(this.qvalchkOnWellheads);
      this.gbMultiphaseMetering.Controls.Add(this.qvalchkOnProductionManifold);
      this.gbMultiphaseMetering.Controls.Add(this.qvalchkOnTestManifold);
      this.gbMultiphaseMetering.Location = new Point(345, 75);
      this.gbMultiphaseMetering.Name = "gbMultiphaseMetering";
      this.gbMultiphaseMetering.Size = new Size(331, 76);
      this.gbMultiphaseMetering.TabIndex = 4;
      this.gbMultiphaseMetering.TabStop = false;
      this.gbMultiphaseMetering.Text = "Multiphase metering";
      // 
      // qvalchkOnWellheads
      // 
      this.qvalchkOnWellheads.Caption = "On wellhead(s)";
      this.qvalchkOnWellheads.Location = new Point(12, 46);
      this.qvalchkOnWellheads.Name = "qvalchkOnWellheads";
      this.qvalchkOnWellheads.Size = new Size(154, 18);
      this.qvalchkOnWellheads.TabIndex = 2;
      // 
      // qvalchkOnProductionManifold
      // 
      this.qvalchkOnProductionManifold.Caption = "On production manifold";
      this.qvalchkOnProductionManifold.Location = new Point(176, 22);
      this.qvalchkOnProductionManifold.Name = "qvalchkOnProductionManifold";
      this.qvalchkOnProductionManifold.Size = new Size(154, 18);
      this.qvalchkOnProductionManifold.TabIndex = 1;
      // 
      // qvalchkOnTestManifold
      // 
      this.qvalchkOnTestManifold.Caption = "On test manifold";
      this.qvalchkOnTestManifold.Location = new Point(12, 22);
      this.qvalchkOnTestManifold.Name = "qvalchkOnTestManifold";
      this.qvalchkOnTestManifold.Size = new Size(154, 18);
      this.qvalchkOnTestManifold.TabIndex = 0;
      // 
      // gbUmbilicalTerminations
      // 
      this.gbUmbilicalTerminations.Controls.Add(this.lblLeadLength);
      this.gbUmbilicalTerminations.Controls.Add(this.qvaltxtSduFlyingLeadLength);
      this.gbUmbilicalTerminations.Controls.Add(this.qvaltxtUtaFlyingLeadLength);
      this.gbUmbilicalTerminations.Controls.Add(this.qvaltxtSduHydraulicFlyingLeads);
      this.gbUmbilicalTerminations.Controls.Add(this.qvaltxtUtaHydraulicFlyingLeads);
      this.gbUmbilicalTerminations.Controls.Add(this.label3);
      this.gbUmbilicalTerminations.Controls.Add(this.label2);
      this.gbUmbilicalTerminations.Controls.Add(this.lblElectricalFlyingLeads);
      this.gbUmbilicalTerminations.Controls.Add(this.lblHydraulicFlyingLeads);
      this.gbUmbilicalTerminations.Controls.Add(this.qvaltxtUtaElectricalFlyingLeads);
      this.gbUmbilicalTerminations.Controls.Add(this.qvaltxtSduElectricalFlyingLeads);
      this.gbUmbilicalTerminations.Controls.Add(this.qvaltxtWellsServiced);
      this.gbUmbilicalTerminations.Controls.Add(this.chkSduDisabled);
      this.gbUmbilicalTerminations.Controls.Add(this.qvalchkSduSelected);
      this.gbUmbilicalTerminations.FlatStyle = FlatStyle.System;
      this.gbUmbilicalTerminations.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      this.gbUmbilicalTerminations.Location = new Point(345, 157);
      this.gbUmbilicalTerminations.Name = "gbUmbilicalTerminations";
      this.gbUmbilicalTerminations.Size = new Size(331, 176);
      this.gbUmbilicalTerminations.TabIndex = 5;
      this.gbUmbilicalTerminations.TabStop = false;
      this.gbUmbilicalTerminations.Text = "Umbilical terminations";
      // 
      // lblLeadLength
      // 
      this.lblLeadLength.Location = new Point(269, 72);
      this.lblLeadLength.Name = "lblLeadLength";
      this.lblLeadLength.Size = new Size(41, 34);
      this.lblLeadLength.TabIndex = 5;
      this.lblLeadLength.Text = "Lead length";
      this.lblLeadLength.TextAlign = ContentAlignment.MiddleCenter;
      // 
      // qvaltxtSduFlyingLeadLength
      // 
      this.qvaltxtSduFlyingLeadLength.Caption = "";
      this.qvaltxtSduFlyingLeadLength.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      this.qvaltxtSduFlyingLeadLength.Location = new Point(253, 138);
      this.qvaltxtSduFlyingLeadLength.Margin1 = 12;
      this.qvaltxtSduFlyingLeadLength.Margin2 = 53;
      this.qvaltxtSduFlyingLeadLength.Name = "qvaltxtSduFlyingLeadLength";
      this.qvaltxtSduFlyingLeadLength.Size = new Size(70, 24);
      this.qvaltxtSduFlyingLeadLength.TabIndex = 13;
      // 
      // qvaltxtUtaFlyingLeadLength
      // 
      this.qvaltxtUtaFlyingLeadLength.Caption = "";
      this.qvaltxtUtaFlyingLeadLength.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      this.qvaltxtUtaFlyingLeadLength.Location = new Point(253, 113);
      this.qvaltxtUtaFlyingLeadLength.Margin1 = 12;
      this.qvaltxtUtaFlyingLeadLength.Margin2 = 53;
      this.qvaltxtUtaFlyingLeadLength.Name = "qvaltxtUtaFlyingLeadLength";
      this.qvaltxtUtaFlyingLeadLength.Size = new Size(70, 24);
      this.qvaltxtUtaFlyingLeadLength.TabIndex = 9;
      // 
      // qvaltxtSduHydraulicFlyingLeads
      // 
      this.qvaltxtSduHydraulicFlyingLeads.Caption = "";
      this.qvaltxtSduHydraulicFlyingLeads.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      this.qvaltxtSduHydraulicFlyingLeads.Location = new Point(131, 138);
      this.qvaltxtSduHydraulicFlyingLeads.Margin1 = 12;
      this.qvaltxtSduHydraulicFlyingLeads.Margin2 = 43;
      this.qvaltxtSduHydraulicFlyingLeads.Name = "qvaltxtSduHydraulicFlyingLeads";
      this.qvaltxtSduHydraulicFlyingLeads.Size = new Size(43, 24);
      this.qvaltxtSduHydraulicFlyingLeads.TabIndex = 11;
      // 
      // qvaltxtUtaHydraulicFlyingLeads
      // 
      this.qvaltxtUtaHydraulicFlyingLeads.Caption = "";
      this.qvaltxtUtaHydraulicFlyingLeads.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      this.qvaltxtUtaHydraulicFlyingLeads.Location = new Point(131, 113);
      this.qvaltxtUtaHydraulicFlyingLeads.Margin1 = 12;
      this.qvaltxtUtaHydraulicFlyingLeads.Margin2 = 43;
      this.qvaltxtUtaHydraulicFlyingLeads.Name = "qvaltxtUtaHydraulicFlyingLeads";
      this.qvaltxtUtaHydraulicFlyingLeads.Size = new Size(43, 24);
      this.qvaltxtUtaHydraulicFlyingLeads.TabIndex = 7;
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.Location = new Point(12, 138);
      this.label3.Name = "label3";
      this.label3.Size = new Size(111, 13);
      this.label3.TabIndex = 10;
      this.label3.Text = "Flying leads from SDU";
      this.label3.TextAlign = ContentAlignment.MiddleLeft;
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new Point(12, 113);
      this.label2.Name = "label2";
      this.label2.Size = new Size(110, 13);
      this.label2.TabIndex = 6;
      this.label2.Text = "Flying leads from UTA";
      this.label2.TextAlign = ContentAlignment.MiddleLeft;
      // 
      // lblElectricalFlyingLeads
      // 
      this.lblElectricalFlyingLeads.Location = new Point(194, 86);
      this.lblElectricalFlyingLeads.Name = "lblElectricalFlyingLeads";
      this.lblElectricalFlyingLeads.Size = new Size(55, 19);
      this.lblElectricalFlyingLeads.TabIndex = 4;
      this.lblElectricalFlyingLeads.Text = "Electrical";
      this.lblElectricalFlyingLeads.TextAlign = ContentAlignment.MiddleCenter;
      // 
      // lblHydraulicFlyingLeads
      // 
      this.lblHydraulicFlyingLeads.Location = new Point(131, 86);
      this.lblHydraulicFlyingLeads.Name = "lblHydraulicFlyingLeads";
      this.lblHydraulicFlyingLeads.Size = new Size(60, 19);
      this.lblHydraulicFlyingLeads.TabIndex = 3;
      this.lblHydraulicFlyingLeads.Text = "Hydraulic";
      this.lblHydraulicFlyingLeads.TextAlign = ContentAlignment.MiddleCenter;
      // 
      // qvaltxtUtaElectricalFlyingLeads
      // 
      this.qvaltxtUtaElectricalFlyingLeads.Caption = "";
      this.qvaltxtUtaElectricalFlyingLeads.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      this.qvaltxtUtaElectricalFlyingLeads.Location = new Point(192, 113);
      this.qvaltxtUtaElectricalFlyingLeads.Margin1 = 12;
      this.qvaltxtUtaElectricalFlyingLeads.Margin2 = 43;
      this.qvaltxtUtaElectricalFlyingLeads.Name = "qvaltxtUtaElectricalFlyingLeads";
      this.qvaltxtUtaElectricalFlyingLeads.Size = new Size(43, 24);
      this.qvaltxtUtaElectricalFlyingLeads.TabIndex = 8;
      // 
      // qvaltxtSduElectricalFlyingLeads
      // 
      this.qvaltxtSduElectricalFlyingLeads.Caption = "";
      this.qvaltxtSduElectricalFlyingLeads.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      this.qvaltxtSduElectricalFlyingLeads.Location = new Point(192, 138);
      this.qvaltxtSduElectricalFlyingLeads.Margin1 = 12;
      this.qvaltxtSduElectricalFlyingLeads.Margin2 = 43;
      this.qvaltxtSduElectricalFlyingLeads.Name = "qvaltxtSduElectricalFlyingLeads";
      this.qvaltxtSduElectricalFlyingLeads.Size = new Size(43, 24);
      this.qvaltxtSduElectricalFlyingLeads.TabIndex = 12;
      // 
      // qvaltxtWellsServiced
      // 
      this.qvaltxtWellsServiced.Caption = "Wells serviced";
      this.qvaltxtWellsServiced.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      this.qvaltxtWellsServiced.Location = new Point(12, 44);
      this.qvaltxtWellsServiced.Margin1 = 144;
      this.qvaltxtWellsServiced.Margin2 = 175;
      this.qvaltxtWellsServiced.Name = "qvaltxtWellsServiced";
      this.qvaltxtWellsServiced.Size = new Size(254, 24);
      this.qvaltxtWellsServiced.TabIndex = 2;
      // 
      // chkSduDisabled
      // 
      this.chkSduDisabled.CheckAlign = ContentAlignment.MiddleRight;
      this.chkSduDisabled.Checked = true;
      this.chkSduDisabled.CheckState = CheckState.Checked;
      this.chkSduDisabled.Enabled = false;
      this.chkSduDisabled.Location = new Point(148, 24);
      this.chkSduDisabled.Name = "chkSduDisabled";
      this.chkSduDisabled.Size = new Size(27, 14);
      this.chkSduDisabled.TabIndex = 1;
      this.chkSduDisabled.UseVisualStyleBackColor = true;
      // 
      // qvalchkSduSelected
      // 
      this.qvalchkSduSelected.Caption = "Subsea distribution unit";
      this.qvalchkSduSelected.Location = new Point(12, 22);
      this.qvalchkSduSelected.Margin = new Padding(3, 0, 0, 3);
      this.qvalchkSduSelected.Name = "qvalchkSduSelected";
      this.qvalchkSduSelected.Size = new Size(179, 18);
      this.qvalchkSduSelected.TabIndex = 0;
      // 
      // gbMultiphasePumping
      // 
      this.gbMultiphasePumping.Controls.Add(this.qvalchkMultiphasePumping);
      this.gbMultiphasePumping.Controls.Add(this.cmpcmdMultiphasePumping);
      this.gbMultiphasePumping.Location = new Point(345, 12);
      this.gbMultiphasePumping.Name = "gbMultiphasePumping";
      this.gbMultiphasePumping.Size = new Size(331, 57);
      this.gbMultiphasePumping.TabIndex = 3;
      this.gbMultiphasePumping.TabStop = false;
      this.gbMultiphasePumping.Text = "Multiphase pumping";
      // 
      // qvalchkMultiphasePumping
      // 
      this.qvalchkMultiphasePumping.Caption = "";
      this.qvalchkMultiphasePumping.Location = new Point(115, 0);
      this.qvalchkMultiphasePumping.Name = "qvalchkMultiphasePumping";
      this.qvalchkMultiphasePumping.Size = new Size(40, 18);
      this.qvalchkMultiphasePumping.TabIndex = 0;
      // 
      // cmpcmdMultiphasePumping
      // 
      this.cmpcmdMultiphasePumping.Caption = "Multiphase pump properties";
      this.cmpcmdMultiphasePumping.Location = new Point(18, 24);
      this.cmpcmdMultiphasePumping.MinimumSize = new Size(120, 20);
      this.cmpcmdMultiphasePumping.Name = "cmpcmdMultiphasePumping";
      this.cmpcmdMultiphasePumping.Size = new Size(173, 20);
      this.cmpcmdMultiphasePumping.TabIndex = 1;
      this.cmpcmdMultiphasePumping.TabStop = false;
      this.cmpcmdMultiphasePumping.Click += new EventHandler(this.cmpcmdMultiphasePumping_Click);
      // 
      // frmSubseaItem
      // 
      this.AutoScaleDimensions = new SizeF(6F, 13F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.ClientSize = new Size(687, 415);
      this.Name = "frmSubseaItem";
      this.Text = "Subsea item properties";
      this.qvalcntMain.ResumeLayout(false);
      this.pnlButtons.ResumeLayout(false);
      this.gbWellDetails.ResumeLayout(false);
      this.gbWellDetails.PerformLayout();
      this.gbOtherDetails.ResumeLayout(false);
      this.gbGeneral.ResumeLayout(false);
      this.gbMultiphaseMetering.ResumeLayout(false);
      this.gbUmbilicalTerminations.ResumeLayout(false);
      this.gbUmbilicalTerminations.PerformLayout();
      this.gbMultiphasePumping.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    #endregion

  }
}
