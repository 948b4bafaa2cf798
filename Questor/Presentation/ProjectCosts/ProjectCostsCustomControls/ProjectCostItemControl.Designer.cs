namespace RalnoTo.Questor.Presentation.ProjectCosts.ProjectCostsCustomControls
{
    partial class ProjectCostItemControl
    {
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
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProjectCostItemControl));
            this.qvalContainer = new RalnoTo.Questor.Presentation.QValueControls.QValueContainer();
            this.calculationMethod = new CalculationMethodControl();
            this.qvcbEnabled = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
            this.btnDeleteItem = new System.Windows.Forms.Button();
            this.qvccName = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
            this.qvalContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // qvalContainer
            // 
            this.qvalContainer.ComponentForSynchronisation = null;
            this.qvalContainer.Controls.Add(this.calculationMethod);
            this.qvalContainer.Controls.Add(this.qvcbEnabled);
            this.qvalContainer.Controls.Add(this.btnDeleteItem);
            this.qvalContainer.Controls.Add(this.qvccName);
            this.qvalContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.qvalContainer.Location = new System.Drawing.Point(0, 0);
            this.qvalContainer.Name = "qvalContainer";
            this.qvalContainer.QValue = null;
            this.qvalContainer.Size = new System.Drawing.Size(716, 33);
            this.qvalContainer.TabIndex = 0;
            this.qvalContainer.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(this.qvalContainer_ValueChanged);
            this.qvalContainer.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(this.qvalContainer_LockStatusChanged);
            // 
            // calculationMethod
            // 
            this.calculationMethod.EnableEdit = false;
            this.calculationMethod.Location = new System.Drawing.Point(314, 4);
            this.calculationMethod.Name = "calculationMethod";
            this.calculationMethod.Size = new System.Drawing.Size(390, 23);
            this.calculationMethod.TabIndex = 3;
            // 
            // qvcbEnabled
            // 
            this.qvcbEnabled.Caption = "";
            this.qvcbEnabled.Location = new System.Drawing.Point(273, 6);
            this.qvcbEnabled.Name = "qvcbEnabled";
            this.qvcbEnabled.QValue = null;
            this.qvcbEnabled.Size = new System.Drawing.Size(42, 23);
            this.qvcbEnabled.TabIndex = 2;
            
            // 
            // btnDeleteItem
            // 
            this.btnDeleteItem.AccessibleDescription = "Remove";
            this.btnDeleteItem.Image = ((System.Drawing.Image)(resources.GetObject("btnDeleteItem.Image")));
            this.btnDeleteItem.Location = new System.Drawing.Point(20, 2);
            this.btnDeleteItem.Name = "btnDeleteItem";
            this.btnDeleteItem.Size = new System.Drawing.Size(23, 23);
            this.btnDeleteItem.TabIndex = 0;
            this.btnDeleteItem.UseVisualStyleBackColor = true;
            this.btnDeleteItem.Click += new System.EventHandler(this.btnDeleteItem_Click);
            // 
            // qvccName
            // 
            this.qvccName.Caption = "";
            this.qvccName.Location = new System.Drawing.Point(49, 3);
            this.qvccName.Margin1 = 15;
            this.qvccName.Margin2 = 210;
            this.qvccName.Name = "qvccName";
            this.qvccName.QValue = null;
            this.qvccName.Size = new System.Drawing.Size(218, 24);
            this.qvccName.TabIndex = 1;
            this.qvccName.UseEnumeration = false;
            // 
            // ProjectCostItemControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.qvalContainer);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ProjectCostItemControl";
            this.Size = new System.Drawing.Size(716, 33);
            this.qvalContainer.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
