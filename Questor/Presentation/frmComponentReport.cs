/*
 * A dialog lets the user pick which parts of a component report to produce: either the ordinary
 * input and cost sheets or the decommissioning pair, plus an optional equipment list. The public
 * constructor picks the mode, shows the matching checkboxes and loads their states from user
 * settings, which default to checked. Callers read the choices through the read-only properties.
 * Clicking OK saves the current mode's choices and the equipment-list choice back to settings.
 * Every checkbox change reruns SetEnabling, so OK stays disabled while nothing is selected.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Core.Application;

namespace RalnoTo.Questor.Presentation
{
  public class frmComponentReport : QuestorForm
  {
    /// <summary>
    /// Set once by the constructor. It decides which checkbox pair is shown and which setting keys
    /// cmdOK_Click writes.
    /// </summary>
    bool _Decommissioning;

    private System.Windows.Forms.Label lblComponentReport;
    private System.Windows.Forms.CheckBox chkInput;
    private System.Windows.Forms.CheckBox chkCost;
    private System.Windows.Forms.Button cmdOK;
    private System.Windows.Forms.Button cmdCancel;

    #region Registry Setting Names
    private const string _COMPONENT_REPORT_INCLUDE_INPUT = "ComponentReport_IncludeInput";
    private const string _COMPONENT_REPORT_INCLUDE_COST = "ComponentReport_IncludeCost";
    #endregion Registry Setting Names

    private System.Windows.Forms.CheckBox chkDecommInput;
    private System.Windows.Forms.CheckBox chkDecommCost;
    #region Registry Setting Names
    private const string _COMPONENT_REPORT_INCLUDE_DECOMMISSIONING_INPUT = "ComponentReport_IncludeDecommissioningInput";
    private const string _COMPONENT_REPORT_INCLUDE_DECOMMISSIONING_COST = "ComponentReport_IncludeDecommissioningCost";
    #endregion Registry Setting Names
  	private System.Windows.Forms.CheckBox chkEquipmentList;
    private const string _COMPONENT_REPORT_INCLUDE_EQUIPMENT_LIST = "ComponentReport_EquipmentList";
  
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.Container components = null;

    public bool Input
    { get { return chkInput.Checked; } }

    public bool Cost
    { get { return chkCost.Checked; } }

    public bool DecommissioningInput
    { get { return chkDecommInput.Checked; } }

    public bool DecommissioningCost
    { get { return chkDecommCost.Checked; } }

    public bool EquipmentList
    { get { return chkEquipmentList.Checked;}}

    /// <summary>
    /// The public constructor chains here, so all controls exist before it reads or changes them.
    /// </summary>
    private frmComponentReport()
    {
      InitializeComponent();
    }

    /// <summary>
    /// If DetailedDEcommissioning is false, the decommissioning input box is hidden and unchecked.
    /// If UserDefined is true, the ordinary input box is disabled and unchecked. If equipmentList
    /// is false, the equipment list box is hidden and unchecked whatever the stored setting says.
    /// </summary>
    public frmComponentReport(string ComponentName, bool Decommissioning, bool DetailedDEcommissioning, bool UserDefined, bool equipmentList) : this()
    {
      QSettings CompRepQSettings = new QSettings(QSettingType.User, UserData.QuestorSettingsFilename);

      _Decommissioning = Decommissioning;

      if (_Decommissioning)
      {
        Text = ComponentName + " decommissioning report";
        lblComponentReport.Text = "Select the items you would like in the decommissioning report for this component";
        chkInput.Visible = false;
        chkCost.Visible = false;
        chkDecommInput.Visible = true;
        chkDecommCost.Visible = true;
        chkDecommInput.Checked = CompRepQSettings.GetSetting(_COMPONENT_REPORT_INCLUDE_DECOMMISSIONING_INPUT , true);
        chkDecommCost.Checked = CompRepQSettings.GetSetting(_COMPONENT_REPORT_INCLUDE_DECOMMISSIONING_COST , true);

        // Checked is cleared as well as Visible, because the DecommissioningInput property and
        // SetEnabling read Checked, not visibility.
        if(!DetailedDEcommissioning)
        {
          chkDecommInput.Visible = false;
          chkDecommInput.Checked = false;
        }

      }
      else
      {
        Text = ComponentName + " component report";
        chkInput.Visible = true;
        chkCost.Visible = true;
        chkDecommInput.Visible = false;
        chkDecommCost.Visible = false;
        chkInput.Checked = CompRepQSettings.GetSetting(_COMPONENT_REPORT_INCLUDE_INPUT , true);
        chkCost.Checked = CompRepQSettings.GetSetting(_COMPONENT_REPORT_INCLUDE_COST , true);

        // This overrides the loaded setting. If OK is pressed, the forced false is saved, so the
        // next non-user-defined component opens with input unchecked.
        if(UserDefined)
        {
          chkInput.Enabled = false;
          chkInput.Checked = false;
        }
        else
        {
          chkInput.Enabled = true;
        }
      }
      chkEquipmentList.Visible = equipmentList;
      // When equipmentList is false, the setting is never read. For example, a stored true still
      // gives an unchecked box.
      chkEquipmentList.Checked = equipmentList && CompRepQSettings.GetSetting(_COMPONENT_REPORT_INCLUDE_EQUIPMENT_LIST, true);
      // If no Checked value changed during setup, no CheckedChanged event fired, so this call sets
      // OK's first state.
      SetEnabling();
    }
    

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      if( disposing )
      {
        if( components != null )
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
      this.lblComponentReport = new System.Windows.Forms.Label();
      this.chkInput = new System.Windows.Forms.CheckBox();
      this.chkCost = new System.Windows.Forms.CheckBox();
      this.cmdOK = new System.Windows.Forms.Button();
      this.cmdCancel = new System.Windows.Forms.Button();
      this.chkDecommInput = new System.Windows.Forms.CheckBox();
      this.chkDecommCost = new System.Windows.Forms.CheckBox();
      this.chkEquipmentList = new System.Windows.Forms.CheckBox();
      this.SuspendLayout();
      // 
      // lblComponentReport
      // 
      this.lblComponentReport.Location = new System.Drawing.Point(12, 8);
      this.lblComponentReport.Name = "lblComponentReport";
      this.lblComponentReport.Size = new System.Drawing.Size(304, 32);
      this.lblComponentReport.TabIndex = 0;
      this.lblComponentReport.Text = "Select the items you would like in the report for this component";
      // 
      // chkInput
      // 
      this.chkInput.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.chkInput.Location = new System.Drawing.Point(84, 48);
      this.chkInput.Name = "chkInput";
      this.chkInput.Size = new System.Drawing.Size(104, 24);
      this.chkInput.TabIndex = 1;
      this.chkInput.Text = "Input data";
      this.chkInput.CheckedChanged += new System.EventHandler(this.chkSelection_Changed);
      // 
      // chkCost
      // 
      this.chkCost.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.chkCost.Location = new System.Drawing.Point(84, 76);
      this.chkCost.Name = "chkCost";
      this.chkCost.Size = new System.Drawing.Size(104, 24);
      this.chkCost.TabIndex = 3;
      this.chkCost.Text = "Cost sheet";
      this.chkCost.CheckedChanged += new System.EventHandler(this.chkSelection_Changed);
      // 
      // cmdOK
      // 
      this.cmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.cmdOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.cmdOK.Location = new System.Drawing.Point(161, 138);
      this.cmdOK.Name = "cmdOK";
      this.cmdOK.Size = new System.Drawing.Size(75, 23);
      this.cmdOK.TabIndex = 6;
      this.cmdOK.Text = "OK";
      this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
      // 
      // cmdCancel
      // 
      this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.cmdCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.cmdCancel.Location = new System.Drawing.Point(241, 138);
      this.cmdCancel.Name = "cmdCancel";
      this.cmdCancel.Size = new System.Drawing.Size(75, 23);
      this.cmdCancel.TabIndex = 7;
      this.cmdCancel.Text = "Cancel";
      // 
      // chkDecommInput
      // 
      this.chkDecommInput.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.chkDecommInput.Location = new System.Drawing.Point(84, 48);
      this.chkDecommInput.Name = "chkDecommInput";
      this.chkDecommInput.Size = new System.Drawing.Size(160, 24);
      this.chkDecommInput.TabIndex = 2;
      this.chkDecommInput.Text = "Decommissioning input data";
      this.chkDecommInput.CheckedChanged += new System.EventHandler(this.chkSelection_Changed);
      // 
      // chkDecommCost
      // 
      this.chkDecommCost.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.chkDecommCost.Location = new System.Drawing.Point(84, 76);
      this.chkDecommCost.Name = "chkDecommCost";
      this.chkDecommCost.Size = new System.Drawing.Size(160, 24);
      this.chkDecommCost.TabIndex = 4;
      this.chkDecommCost.Text = "Decommissioning cost sheet";
      this.chkDecommCost.CheckedChanged += new System.EventHandler(this.chkSelection_Changed);
      // 
      // chkEquipmentList
      // 
      this.chkEquipmentList.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.chkEquipmentList.Location = new System.Drawing.Point(84, 104);
      this.chkEquipmentList.Name = "chkEquipmentList";
      this.chkEquipmentList.Size = new System.Drawing.Size(160, 24);
      this.chkEquipmentList.TabIndex = 5;
      this.chkEquipmentList.Text = "Equipment list";
      this.chkEquipmentList.CheckedChanged += new System.EventHandler(this.chkSelection_Changed);
      // 
      // frmComponentReport
      // 
      this.AcceptButton = this.cmdOK;
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      this.CancelButton = this.cmdCancel;
      this.ClientSize = new System.Drawing.Size(324, 173);
      this.ControlBox = false;
      this.Controls.Add(this.chkEquipmentList);
      this.Controls.Add(this.chkDecommCost);
      this.Controls.Add(this.chkDecommInput);
      this.Controls.Add(this.cmdCancel);
      this.Controls.Add(this.cmdOK);
      this.Controls.Add(this.chkCost);
      this.Controls.Add(this.chkInput);
      this.Controls.Add(this.lblComponentReport);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "frmComponentReport";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Component report";
      this.ResumeLayout(false);
    }
    #endregion

    void SetEnabling()
    {
      // Hidden boxes count too, but they are either cleared above or left at the designer default
      // of unchecked. Only visible selections can enable OK.
      cmdOK.Enabled = chkInput.Checked || chkCost.Checked || chkDecommInput.Checked || chkDecommCost.Checked || chkEquipmentList.Checked;
    }

    /// <summary>
    /// Only the keys for the active mode are written; the other mode's stored choices are left as
    /// they were. Cancel writes nothing.
    /// </summary>
    private void cmdOK_Click(object sender, System.EventArgs e) 
    {
      QSettings CompRepQSettings = new QSettings(QSettingType.User, UserData.QuestorSettingsFilename);

      if(_Decommissioning)
      {
        CompRepQSettings.SetSetting(_COMPONENT_REPORT_INCLUDE_DECOMMISSIONING_INPUT, chkDecommInput.Checked);
        CompRepQSettings.SetSetting(_COMPONENT_REPORT_INCLUDE_DECOMMISSIONING_COST, chkDecommCost.Checked);
      }
      else
      {
        CompRepQSettings.SetSetting(_COMPONENT_REPORT_INCLUDE_INPUT, chkInput.Checked);
        CompRepQSettings.SetSetting(_COMPONENT_REPORT_INCLUDE_COST, chkCost.Checked);
      }
      CompRepQSettings.SetSetting(_COMPONENT_REPORT_INCLUDE_EQUIPMENT_LIST, chkEquipmentList.Checked);
      CompRepQSettings.WriteSettings();
    }

    /// <summary>
    /// All five checkboxes share this handler.
    /// </summary>
    private void chkSelection_Changed(object sender, System.EventArgs e)
    {
      SetEnabling();
    }

  }
}
