using System;
using System.ComponentModel;
using System.Windows.Forms;
using RalnoTo.Questor.Core.Application;
using RalnoTo.Questor.Domain.Component;

namespace RalnoTo.Questor.Presentation
{
    /// <summary>
    /// User control shown on options tab.  Allows user to indicate the components
    /// for which they can apply ghosting enforcement.
    /// </summary>
    internal class OptionsGhosting: UserControl
    {
        /// <summary>
        /// Stays null until SetSupportedInterfaces runs, and SaveOptions does nothing while it is
        /// null.
        /// </summary>
        private Type componentType;
        private IContainer components;
        private Label lblComponentName;
        private CheckBox chkOpex;
        private CheckBox chkCapex;
        private CheckBox chkDecomm;
        private string componentName = string.Empty;

        /// <summary>
        /// Assign initial values to properties. 
        /// </summary>
        public OptionsGhosting()
        {
            // InitializeComponent must run first, because ComponentName and SetSupportedInterfaces
            // write to the label and checkboxes it creates.
            InitializeComponent();
        }

        #region Properties

        /// <summary>
        /// Name of the component as it appears in the UI.
        /// </summary>
        [Category("Appearance")]
        [DefaultValue(true)]
        [Description("Label describing component name.")]
        public String ComponentName
        {
            get { return componentName; }
            set
            { 
                this.componentName = value;
                this.lblComponentName.Text = this.componentName;
            }
        }

        #endregion

        /// <summary>
        /// Respond to the request to indicate what the user control will support based
        /// upon the component it represents.
        /// </summary>
        /// <param name="ComponentType">The type of component</param>
        /// <remarks>If the user does not use the control, it will not appear.</remarks>
        public void SetSupportedInterfaces(Type ComponentType)
        {
            componentType = ComponentType;

            // Indicate if the options should appear...
            IsCapexGhostable = QFieldDevComponent.IsComponentTypeCapexGhostable(componentType);
            IsOpexGhostable = QFieldDevComponent.IsComponentTypeOpexGhostable(componentType);
            IsDecommGhostable = QFieldDevComponent.IsComponentTypeDecommGhostable(componentType);

            // Obtain the values for the component type...
            bool isCapexGhosted = false;
            bool isOpexGhosted = false;
            bool isDecommGhosted = false;
            // Settings are keyed by the type's simple name, without its namespace, so SaveOption
            // must build the key the same way or saved values will not be found.
            string componentTypeName = ComponentType.Name.ToString();
            // Options the type does not support are never read, so they stay false and their
            // checkboxes stay hidden.
            if (IsCapexGhostable)
            {
                isCapexGhosted = UserData.GetGhostSetting(componentTypeName, GhostedOption.Capex);
            }
            if (IsOpexGhostable)
            {
                isOpexGhosted = UserData.GetGhostSetting(componentTypeName, GhostedOption.Opex);
            }
            if (IsDecommGhostable)
            {
                isDecommGhosted = UserData.GetGhostSetting(componentTypeName, GhostedOption.Decommissioning);
            }

            // Allow appearance of options if component type supports them...
            DisplayOptions(IsCapexGhostable, isCapexGhosted,
                           IsOpexGhostable, isOpexGhosted,
                           IsDecommGhostable, isDecommGhosted);
        }

        private bool DoesTypeSupportInterface(Type ComponentType, Type GhostInterfaceType)
        {
            string ghostInterfaceName = GhostInterfaceType.Name;
            return (ComponentType.GetInterface(ghostInterfaceName) != null);
        }

        private void DisplayOptions(bool IsCapexGhostable, bool IsCapexGhosted,
                                    bool IsOpexGhostable, bool IsOpexGhosted,
                                    bool IsDecommGhostable, bool IsDecommGhosted)
        {
            DisplayOption(IsCapexGhostable, IsCapexGhosted, chkCapex);
            DisplayOption(IsOpexGhostable, IsOpexGhosted, chkOpex);
            DisplayOption(IsDecommGhostable, IsDecommGhosted, this.chkDecomm);
        }

        /// <summary>
        /// The box is ticked even when hidden, so SaveOptions uses the ghostable flags, not
        /// visibility, to decide what to write.
        /// </summary>
        private void DisplayOption(bool IsGhostable, bool IsGhosted, CheckBox chkOption)
        {
            chkOption.Visible = IsGhostable;
            chkOption.Checked = IsGhosted;
        }

        /// <summary>
        /// These default to false, so SaveOptions writes nothing until SetSupportedInterfaces has
        /// set them.
        /// </summary>
        private bool IsCapexGhostable { get; set; }
        private bool IsOpexGhostable { get; set; }
        private bool IsDecommGhostable { get; set; }

        /// <summary>
        /// Persist values entered by the user.
        /// </summary>
        public void SaveOptions()
        {
            // Verify dealing with properly initialized component setting...
            if (componentType != null)
            {
                // Save value indicated by user...  This is done so the value is stored
                // even prior to the project being saved so that when the project is saved
                // the value is obtained using the component when it is initialized to
                // know the users preference and is persisted...
                if (IsCapexGhostable)
                {
                    // Only supported options are written, so stored values for unsupported ones
                    // are left unchanged.
                    SaveOption(componentType, GhostedOption.Capex, this.chkCapex.Checked);
                }
                if (IsOpexGhostable)
                {
                    SaveOption(componentType, GhostedOption.Opex, this.chkOpex.Checked);
                }
                if (IsDecommGhostable)
                {
                    SaveOption(componentType, GhostedOption.Decommissioning, this.chkDecomm.Checked);
                }
            }
        }
        
        private void SaveOption(Type ComponentType, GhostedOption GhostOption, bool IsGhosted)
        {
            // This key must match the one SetSupportedInterfaces reads, which is the type's simple
            // name.
            UserData.SetGhostSetting(ComponentType.Name.ToString(), GhostOption, IsGhosted);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// The checkboxes sit at X 174, 275 and 376, 101 pixels apart, and their TabIndex follows
        /// that left-to-right order: Capex, Opex, Decomm.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblComponentName = new System.Windows.Forms.Label();
            this.chkOpex = new System.Windows.Forms.CheckBox();
            this.chkCapex = new System.Windows.Forms.CheckBox();
            this.chkDecomm = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // lblComponentName
            // 
            this.lblComponentName.AutoSize = true;
            this.lblComponentName.Location = new System.Drawing.Point(7, 7);
            this.lblComponentName.Name = "lblComponentName";
            this.lblComponentName.Size = new System.Drawing.Size(99, 13);
            this.lblComponentName.TabIndex = 0;
            this.lblComponentName.Text = "lblComponentName";
            // 
            // chkOpex
            // 
            this.chkOpex.AutoSize = true;
            this.chkOpex.Location = new System.Drawing.Point(275, 6);
            this.chkOpex.Name = "chkOpex";
            this.chkOpex.Size = new System.Drawing.Size(15, 14);
            this.chkOpex.TabIndex = 2;
            this.chkOpex.UseVisualStyleBackColor = true;
            // 
            // chkCapex
            // 
            this.chkCapex.AutoSize = true;
            this.chkCapex.Location = new System.Drawing.Point(174, 6);
            this.chkCapex.Name = "chkCapex";
            this.chkCapex.Size = new System.Drawing.Size(15, 14);
            this.chkCapex.TabIndex = 1;
            this.chkCapex.UseVisualStyleBackColor = true;
            // 
            // chkDecomm
            // 
            this.chkDecomm.AutoSize = true;
            this.chkDecomm.Location = new System.Drawing.Point(376, 6);
            this.chkDecomm.Name = "chkDecomm";
            this.chkDecomm.Size = new System.Drawing.Size(15, 14);
            this.chkDecomm.TabIndex = 3;
            this.chkDecomm.UseVisualStyleBackColor = true;
            // 
            // OptionsGhosting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chkDecomm);
            this.Controls.Add(this.chkCapex);
            this.Controls.Add(this.chkOpex);
            this.Controls.Add(this.lblComponentName);
            this.Name = "OptionsGhosting";
            this.Size = new System.Drawing.Size(460, 24);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
