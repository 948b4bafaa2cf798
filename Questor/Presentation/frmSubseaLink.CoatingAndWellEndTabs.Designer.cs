using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Presentation.QValueControls;
namespace RalnoTo.Questor.Presentation
{
    public partial class frmSubseaLink : frmQValueSubComponentBase
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Needed by All: Part 3
        /// </summary>
        private void InitializeComponentPart3()
        {
            // 
            // qvalcntGasLiftCoatingAndInsulationTab
            // 
            this.qvalcntGasLiftCoatingAndInsulationTab.Location = new System.Drawing.Point(6, 19);
            this.qvalcntGasLiftCoatingAndInsulationTab.Name = "qvalcntGasLiftCoatingAndInsulationTab";
            this.qvalcntGasLiftCoatingAndInsulationTab.Size = new System.Drawing.Size(161, 125);
            this.qvalcntGasLiftCoatingAndInsulationTab.TabIndex = 1;
            this.qvalcntGasLiftCoatingAndInsulationTab.ValueChanged += new ValueChangedEventHandler(this.GasLiftContainerValueChanged);
            this.qvalcntGasLiftCoatingAndInsulationTab.LockStatusChanged += new LockStatusChangedEventHandler(this.GasLiftContainerLockStatusChanged);

            // 
            // qvalcboGasLiftInsulationUValue
            // 
            qvalcboGasLiftInsulationUValue.Caption = "";
            qvalcboGasLiftInsulationUValue.Location = new System.Drawing.Point(0, 98);
            qvalcboGasLiftInsulationUValue.Margin1 = 12;
            qvalcboGasLiftInsulationUValue.Margin2 = 86;
            qvalcboGasLiftInsulationUValue.Name = "qvalcboGasLiftInsulationUValue";
            qvalcboGasLiftInsulationUValue.Size = new System.Drawing.Size(147, 24);
            qvalcboGasLiftInsulationUValue.TabIndex = 4;
            qvalcboGasLiftInsulationUValue.UseEnumeration = false;
            // 
            // qvalcboGasLiftInsulationMaterial
            // 
            qvalcboGasLiftInsulationMaterial.Caption = "";
            qvalcboGasLiftInsulationMaterial.Location = new System.Drawing.Point(0, 73);
            qvalcboGasLiftInsulationMaterial.Margin1 = 12;
            qvalcboGasLiftInsulationMaterial.Margin2 = 144;
            qvalcboGasLiftInsulationMaterial.Name = "qvalcboGasLiftInsulationMaterial";
            qvalcboGasLiftInsulationMaterial.Size = new System.Drawing.Size(144, 24);
            qvalcboGasLiftInsulationMaterial.TabIndex = 3;
            qvalcboGasLiftInsulationMaterial.UseEnumeration = false;
            // 
            // qvalchkGasLiftCathodicProtection
            // 
            qvalchkGasLiftCathodicProtection.Caption = "";
            qvalchkGasLiftCathodicProtection.Location = new System.Drawing.Point(3, 49);
            qvalchkGasLiftCathodicProtection.Name = "qvalchkGasLiftCathodicProtection";
            qvalchkGasLiftCathodicProtection.RightToLeft = RightToLeft.Yes;
            qvalchkGasLiftCathodicProtection.Size = new System.Drawing.Size(43, 18);
            qvalchkGasLiftCathodicProtection.TabIndex = 2;
            // 
            // qvalchkGasLiftCoating
            // 
            qvalchkGasLiftCoating.Caption = "";
            qvalchkGasLiftCoating.Location = new System.Drawing.Point(3, 0);
            qvalchkGasLiftCoating.Name = "qvalchkGasLiftCoating";
            qvalchkGasLiftCoating.RightToLeft = RightToLeft.Yes;
            qvalchkGasLiftCoating.Size = new System.Drawing.Size(43, 18);
            qvalchkGasLiftCoating.TabIndex = 0;
            // 
            // qvalchkGasLiftWeightCoat
            // 
            qvalchkGasLiftWeightCoat.Caption = "";
            qvalchkGasLiftWeightCoat.Location = new System.Drawing.Point(3, 25);
            qvalchkGasLiftWeightCoat.Name = "qvalchkGasLiftWeightCoat";
            qvalchkGasLiftWeightCoat.RightToLeft = RightToLeft.Yes;
            qvalchkGasLiftWeightCoat.Size = new System.Drawing.Size(43, 18);
            qvalchkGasLiftWeightCoat.TabIndex = 1;
            // 
            // gbTestServiceCoatingAndInsulation
            // 
            this.gbTestServiceCoatingAndInsulation.Controls.Add(this.qvalcntTestServiceCoatingAndInsulationTab);
            this.gbTestServiceCoatingAndInsulation.Location = new System.Drawing.Point(645, -8);
            this.gbTestServiceCoatingAndInsulation.Name = "gbTestServiceCoatingAndInsulation";
            this.gbTestServiceCoatingAndInsulation.Size = new System.Drawing.Size(171, 252);
            this.gbTestServiceCoatingAndInsulation.TabIndex = 8;
            this.gbTestServiceCoatingAndInsulation.TabStop = false;
            // 
            // qvalcntTestServiceCoatingAndInsulationTab
            // 
            this.qvalcntTestServiceCoatingAndInsulationTab.ComponentForSynchronisation = null;
            this.qvalcntTestServiceCoatingAndInsulationTab.ComponentForUnlockAll = null;
            this.qvalcntTestServiceCoatingAndInsulationTab.Controls.Add(this.qvaltxtTestServiceElectricalHeatingTargetTemperature);
            this.qvalcntTestServiceCoatingAndInsulationTab.Controls.Add(this.qvalchkTestServiceElectricalHeatingSelection);
            this.qvalcntTestServiceCoatingAndInsulationTab.Controls.Add(this.qvalcboTestServiceInsulationUValue);
            this.qvalcntTestServiceCoatingAndInsulationTab.Controls.Add(this.qvalcboTestServiceInsulationMaterial);
            this.qvalcntTestServiceCoatingAndInsulationTab.Controls.Add(this.qvalcboTestServiceElectricalHeatingOperation);
            this.qvalcntTestServiceCoatingAndInsulationTab.Controls.Add(this.qvalchkTestServiceCathodicProtection);
            this.qvalcntTestServiceCoatingAndInsulationTab.Controls.Add(this.qvalchkTestServiceCoating);
            this.qvalcntTestServiceCoatingAndInsulationTab.Controls.Add(this.qvalcboTestServiceElectricalHeatingTechnology);
            this.qvalcntTestServiceCoatingAndInsulationTab.Controls.Add(this.qvalchkTestServiceWeightCoat);
            this.qvalcntTestServiceCoatingAndInsulationTab.Location = new System.Drawing.Point(6, 19);
            this.qvalcntTestServiceCoatingAndInsulationTab.Name = "qvalcntTestServiceCoatingAndInsulationTab";
            this.qvalcntTestServiceCoatingAndInsulationTab.Size = new System.Drawing.Size(161, 231);
            this.qvalcntTestServiceCoatingAndInsulationTab.TabIndex = 1;
            this.qvalcntTestServiceCoatingAndInsulationTab.ValueChanged += new ValueChangedEventHandler(this.TestServiceContainerValueChanged);
            this.qvalcntTestServiceCoatingAndInsulationTab.LockStatusChanged += new LockStatusChangedEventHandler(this.TestServiceContainerLockStatusChanged);
            // 
            // qvaltxtTestServiceElectricalHeatingTargetTemperature
            // 
            this.qvaltxtTestServiceElectricalHeatingTargetTemperature.Caption = "";
            this.qvaltxtTestServiceElectricalHeatingTargetTemperature.Location = new System.Drawing.Point(16, 205);
            this.qvaltxtTestServiceElectricalHeatingTargetTemperature.Margin1 = 15;
            this.qvaltxtTestServiceElectricalHeatingTargetTemperature.Margin2 = 68;
            this.qvaltxtTestServiceElectricalHeatingTargetTemperature.Name = "qvaltxtTestServiceElectricalHeatingTargetTemperature";
            this.qvaltxtTestServiceElectricalHeatingTargetTemperature.Size = new System.Drawing.Size(128, 24);
            this.qvaltxtTestServiceElectricalHeatingTargetTemperature.TabIndex = 8;
            // 
            // qvalchkTestServiceElectricalHeatingSelection
            // 
            this.qvalchkTestServiceElectricalHeatingSelection.Caption = "";
            this.qvalchkTestServiceElectricalHeatingSelection.Location = new System.Drawing.Point(3, 134);
            this.qvalchkTestServiceElectricalHeatingSelection.Name = "qvalchkTestServiceElectricalHeatingSelection";
            this.qvalchkTestServiceElectricalHeatingSelection.RightToLeft = RightToLeft.Yes;
            this.qvalchkTestServiceElectricalHeatingSelection.Size = new System.Drawing.Size(43, 18);
            this.qvalchkTestServiceElectricalHeatingSelection.TabIndex = 5;
            // 
            // qvalcboTestServiceInsulationUValue
            // 
            qvalcboTestServiceInsulationUValue.Caption = "";
            qvalcboTestServiceInsulationUValue.Location = new System.Drawing.Point(0, 98);
            qvalcboTestServiceInsulationUValue.Margin1 = 12;
            qvalcboTestServiceInsulationUValue.Margin2 = 86;
            qvalcboTestServiceInsulationUValue.Name = "qvalcboTestServiceInsulationUValue";
            qvalcboTestServiceInsulationUValue.Size = new System.Drawing.Size(147, 24);
            qvalcboTestServiceInsulationUValue.TabIndex = 4;
            qvalcboTestServiceInsulationUValue.UseEnumeration = false;
            // 
            // qvalcboTestServiceInsulationMaterial
            // 
            qvalcboTestServiceInsulationMaterial.Caption = "";
            qvalcboTestServiceInsulationMaterial.Location = new System.Drawing.Point(0, 73);
            qvalcboTestServiceInsulationMaterial.Margin1 = 12;
            qvalcboTestServiceInsulationMaterial.Margin2 = 144;
            qvalcboTestServiceInsulationMaterial.Name = "qvalcboTestServiceInsulationMaterial";
            qvalcboTestServiceInsulationMaterial.Size = new System.Drawing.Size(144, 24);
            qvalcboTestServiceInsulationMaterial.TabIndex = 3;
            qvalcboTestServiceInsulationMaterial.UseEnumeration = false;
            // 
            // qvalcboTestServiceElectricalHeatingOperation
            // 
            qvalcboTestServiceElectricalHeatingOperation.Caption = "";
            qvalcboTestServiceElectricalHeatingOperation.Location = new System.Drawing.Point(0, 180);
            qvalcboTestServiceElectricalHeatingOperation.Margin1 = 12;
            qvalcboTestServiceElectricalHeatingOperation.Margin2 = 144;
            qvalcboTestServiceElectricalHeatingOperation.Name = "qvalcboTestServiceElectricalHeatingOperation";
            qvalcboTestServiceElectricalHeatingOperation.Size = new System.Drawing.Size(144, 24);
            qvalcboTestServiceElectricalHeatingOperation.TabIndex = 7;
            qvalcboTestServiceElectricalHeatingOperation.UseEnumeration = false;
            // 
            // qvalchkTestServiceCathodicProtection
            // 
            qvalchkTestServiceCathodicProtection.Caption = "";
            qvalchkTestServiceCathodicProtection.Location = new System.Drawing.Point(3, 49);
            qvalchkTestServiceCathodicProtection.Name = "qvalchkTestServiceCathodicProtection";
            qvalchkTestServiceCathodicProtection.RightToLeft = RightToLeft.Yes;
            qvalchkTestServiceCathodicProtection.Size = new System.Drawing.Size(43, 18);
            qvalchkTestServiceCathodicProtection.TabIndex = 2;
            // 
            // qvalchkTestServiceCoating
            // 
            qvalchkTestServiceCoating.Caption = "";
            qvalchkTestServiceCoating.Location = new System.Drawing.Point(3, 0);
            qvalchkTestServiceCoating.Name = "qvalchkTestServiceCoating";
            qvalchkTestServiceCoating.RightToLeft = RightToLeft.Yes;
            qvalchkTestServiceCoating.Size = new System.Drawing.Size(43, 18);
            qvalchkTestServiceCoating.TabIndex = 0;
            // 
            // qvalcboTestServiceElectricalHeatingTechnology
            // 
            qvalcboTestServiceElectricalHeatingTechnology.Caption = "";
            qvalcboTestServiceElectricalHeatingTechnology.Enabled = false;
            qvalcboTestServiceElectricalHeatingTechnology.Location = new System.Drawing.Point(0, 155);
            qvalcboTestServiceElectricalHeatingTechnology.Margin1 = 12;
            qvalcboTestServiceElectricalHeatingTechnology.Margin2 = 144;
            qvalcboTestServiceElectricalHeatingTechnology.Name = "qvalcboTestServiceElectricalHeatingTechnology";
            qvalcboTestServiceElectricalHeatingTechnology.Size = new System.Drawing.Size(144, 24);
            qvalcboTestServiceElectricalHeatingTechnology.TabIndex = 6;
            qvalcboTestServiceElectricalHeatingTechnology.UseEnumeration = false;
            // 
            // qvalchkTestServiceWeightCoat
            // 
            qvalchkTestServiceWeightCoat.Caption = "";
            qvalchkTestServiceWeightCoat.Location = new System.Drawing.Point(3, 25);
            qvalchkTestServiceWeightCoat.Name = "qvalchkTestServiceWeightCoat";
            qvalchkTestServiceWeightCoat.RightToLeft = RightToLeft.Yes;
            qvalchkTestServiceWeightCoat.Size = new System.Drawing.Size(43, 18);
            qvalchkTestServiceWeightCoat.TabIndex = 1;
            // 
            // gbGasInjectionCoatingAndInsulation
            // 
            this.gbGasInjectionCoatingAndInsulation.Controls.Add(this.qvalcntGasInjectionCoatingAndInsulationTab);
            this.gbGasInjectionCoatingAndInsulation.Location = new System.Drawing.Point(469, -8);
            this.gbGasInjectionCoatingAndInsulation.Name = "gbGasInjectionCoatingAndInsulation";
            this.gbGasInjectionCoatingAndInsulation.Size = new System.Drawing.Size(171, 147);
            this.gbGasInjectionCoatingAndInsulation.TabIndex = 7;
            this.gbGasInjectionCoatingAndInsulation.TabStop = false;
            // 
            // qvalcntGasInjectionCoatingAndInsulationTab
            // 
            this.qvalcntGasInjectionCoatingAndInsulationTab.ComponentForSynchronisation = null;
            this.qvalcntGasInjectionCoatingAndInsulationTab.ComponentForUnlockAll = null;
            this.qvalcntGasInjectionCoatingAndInsulationTab.Controls.Add(this.qvalcboGasInjectionInsulationUValue);
            this.qvalcntGasInjectionCoatingAndInsulationTab.Controls.Add(this.qvalcboGasInjectionInsulationMaterial);
            this.qvalcntGasInjectionCoatingAndInsulationTab.Controls.Add(this.qvalchkGasInjectionCathodicProtection);
            this.qvalcntGasInjectionCoatingAndInsulationTab.Controls.Add(this.qvalchkGasInjectionCoating);
            this.qvalcntGasInjectionCoatingAndInsulationTab.Controls.Add(this.qvalchkGasInjectionWeightCoat);
            this.qvalcntGasInjectionCoatingAndInsulationTab.Location = new System.Drawing.Point(6, 19);
            this.qvalcntGasInjectionCoatingAndInsulationTab.Name = "qvalcntGasInjectionCoatingAndInsulationTab";
            this.qvalcntGasInjectionCoatingAndInsulationTab.Size = new System.Drawing.Size(161, 125);
            this.qvalcntGasInjectionCoatingAndInsulationTab.TabIndex = 1;
            this.qvalcntGasInjectionCoatingAndInsulationTab.ValueChanged += new ValueChangedEventHandler(this.GasInjectionContainerValueChanged);
            this.qvalcntGasInjectionCoatingAndInsulationTab.LockStatusChanged += new LockStatusChangedEventHandler(this.GasInjectionContainerLockStatusChanged);
            // 
            // qvalcboGasInjectionInsulationUValue
            // 
            qvalcboGasInjectionInsulationUValue.Caption = "";
            qvalcboGasInjectionInsulationUValue.Location = new System.Drawing.Point(0, 98);
            qvalcboGasInjectionInsulationUValue.Margin1 = 12;
            qvalcboGasInjectionInsulationUValue.Margin2 = 86;
            qvalcboGasInjectionInsulationUValue.Name = "qvalcboGasInjectionInsulationUValue";
            qvalcboGasInjectionInsulationUValue.Size = new System.Drawing.Size(147, 24);
            qvalcboGasInjectionInsulationUValue.TabIndex = 4;
            qvalcboGasInjectionInsulationUValue.UseEnumeration = false;
            // 
            // qvalcboGasInjectionInsulationMaterial
            // 
            qvalcboGasInjectionInsulationMaterial.Caption = "";
            qvalcboGasInjectionInsulationMaterial.Location = new System.Drawing.Point(0, 73);
            qvalcboGasInjectionInsulationMaterial.Margin1 = 12;
            qvalcboGasInjectionInsulationMaterial.Margin2 = 144;
            qvalcboGasInjectionInsulationMaterial.Name = "qvalcboGasInjectionInsulationMaterial";
            qvalcboGasInjectionInsulationMaterial.Size = new System.Drawing.Size(144, 24);
            qvalcboGasInjectionInsulationMaterial.TabIndex = 3;
            qvalcboGasInjectionInsulationMaterial.UseEnumeration = false;
            // 
            // qvalchkGasInjectionCathodicProtection
            // 
            qvalchkGasInjectionCathodicProtection.Caption = "";
            qvalchkGasInjectionCathodicProtection.Location = new System.Drawing.Point(3, 49);
            qvalchkGasInjectionCathodicProtection.Name = "qvalchkGasInjectionCathodicProtection";
            qvalchkGasInjectionCathodicProtection.RightToLeft = RightToLeft.Yes;
            qvalchkGasInjectionCathodicProtection.Size = new System.Drawing.Size(43, 18);
            qvalchkGasInjectionCathodicProtection.TabIndex = 2;
            // 
            // qvalchkGasInjectionCoating
            // 
            qvalchkGasInjectionCoating.Caption = "";
            qvalchkGasInjectionCoating.Location = new System.Drawing.Point(3, 0);
            qvalchkGasInjectionCoating.Name = "qvalchkGasInjectionCoating";
            qvalchkGasInjectionCoating.RightToLeft = RightToLeft.Yes;
            qvalchkGasInjectionCoating.Size = new System.Drawing.Size(43, 18);
            qvalchkGasInjectionCoating.TabIndex = 0;
            // 
            // qvalchkGasInjectionWeightCoat
            // 
            qvalchkGasInjectionWeightCoat.Caption = "";
            qvalchkGasInjectionWeightCoat.Location = new System.Drawing.Point(3, 25);
            qvalchkGasInjectionWeightCoat.Name = "qvalchkGasInjectionWeightCoat";
            qvalchkGasInjectionWeightCoat.RightToLeft = RightToLeft.Yes;
            qvalchkGasInjectionWeightCoat.Size = new System.Drawing.Size(43, 18);
            qvalchkGasInjectionWeightCoat.TabIndex = 1;
            // 
            // gbWaterInjectionCoatingAndInsulation
            // 
            this.gbWaterInjectionCoatingAndInsulation.Controls.Add(this.qvalcntWaterInjectionCoatingAndInsulationTab);
            this.gbWaterInjectionCoatingAndInsulation.Location = new System.Drawing.Point(293, -8);
            this.gbWaterInjectionCoatingAndInsulation.Name = "gbWaterInjectionCoatingAndInsulation";
            this.gbWaterInjectionCoatingAndInsulation.Size = new System.Drawing.Size(171, 147);
            this.gbWaterInjectionCoatingAndInsulation.TabIndex = 6;
            this.gbWaterInjectionCoatingAndInsulation.TabStop = false;
            // 
            // qvalcntWaterInjectionCoatingAndInsulationTab
            // 
            this.qvalcntWaterInjectionCoatingAndInsulationTab.ComponentForSynchronisation = null;
            this.qvalcntWaterInjectionCoatingAndInsulationTab.ComponentForUnlockAll = null;
            this.qvalcntWaterInjectionCoatingAndInsulationTab.Controls.Add(this.qvalcboWaterInjectionInsulationUValue);
            this.qvalcntWaterInjectionCoatingAndInsulationTab.Controls.Add(this.qvalcboWaterInjectionInsulationMaterial);
            this.qvalcntWaterInjectionCoatingAndInsulationTab.Controls.Add(this.qvalchkWaterInjectionCathodicProtection);
            this.qvalcntWaterInjectionCoatingAndInsulationTab.Controls.Add(this.qvalchkWaterInjectionCoating);
            this.qvalcntWaterInjectionCoatingAndInsulationTab.Controls.Add(this.qvalchkWaterInjectionWeightCoat);
            this.qvalcntWaterInjectionCoatingAndInsulationTab.Location = new System.Drawing.Point(6, 19);
            this.qvalcntWaterInjectionCoatingAndInsulationTab.Name = "qvalcntWaterInjectionCoatingAndInsulationTab";
            this.qvalcntWaterInjectionCoatingAndInsulationTab.Size = new System.Drawing.Size(161, 125);
            this.qvalcntWaterInjectionCoatingAndInsulationTab.TabIndex = 1;
            this.qvalcntWaterInjectionCoatingAndInsulationTab.ValueChanged += new ValueChangedEventHandler(this.WaterInjectionContainerValueChanged);
            this.qvalcntWaterInjectionCoatingAndInsulationTab.LockStatusChanged += new LockStatusChangedEventHandler(this.WaterInjectionContainerLockStatusChanged);
            // 
            // qvalcboWaterInjectionInsulationUValue
            // 
            qvalcboWaterInjectionInsulationUValue.Caption = "";
            qvalcboWaterInjectionInsulationUValue.Location = new System.Drawing.Point(0, 98);
            qvalcboWaterInjectionInsulationUValue.Margin1 = 12;
            qvalcboWaterInjectionInsulationUValue.Margin2 = 86;
            qvalcboWaterInjectionInsulationUValue.Name = "qvalcboWaterInjectionInsulationUValue";
            qvalcboWaterInjectionInsulationUValue.Size = new System.Drawing.Size(147, 24);
            qvalcboWaterInjectionInsulationUValue.TabIndex = 4;
            qvalcboWaterInjectionInsulationUValue.UseEnumeration = false;
            // 
            // qvalcboWaterInjectionInsulationMaterial
            // 
            qvalcboWaterInjectionInsulationMaterial.Caption = "";
            qvalcboWaterInjectionInsulationMaterial.Location = new System.Drawing.Point(0, 73);
            qvalcboWaterInjectionInsulationMaterial.Margin1 = 12;
            qvalcboWaterInjectionInsulationMaterial.Margin2 = 144;
            qvalcboWaterInjectionInsulationMaterial.Name = "qvalcboWaterInjectionInsulationMaterial";
            qvalcboWaterInjectionInsulationMaterial.Size = new System.Drawing.Size(144, 24);
            qvalcboWaterInjectionInsulationMaterial.TabIndex = 3;
            qvalcboWaterInjectionInsulationMaterial.UseEnumeration = false;
            // 
            // qvalchkWaterInjectionCathodicProtection
            // 
            qvalchkWaterInjectionCathodicProtection.Caption = "";
            qvalchkWaterInjectionCathodicProtection.Location = new System.Drawing.Point(3, 49);
            qvalchkWaterInjectionCathodicProtection.Name = "qvalchkWaterInjectionCathodicProtection";
            qvalchkWaterInjectionCathodicProtection.RightToLeft = RightToLeft.Yes;
            qvalchkWaterInjectionCathodicProtection.Size = new System.Drawing.Size(43, 18);
            qvalchkWaterInjectionCathodicProtection.TabIndex = 2;
            // 
            // qvalchkWaterInjectionCoating
            // 
            qvalchkWaterInjectionCoating.Caption = "";
            qvalchkWaterInjectionCoating.Location = new System.Drawing.Point(3, 0);
            qvalchkWaterInjectionCoating.Name = "qvalchkWaterInjectionCoating";
            qvalchkWaterInjectionCoating.RightToLeft = RightToLeft.Yes;
            qvalchkWaterInjectionCoating.Size = new System.Drawing.Size(43, 18);
            qvalchkWaterInjectionCoating.TabIndex = 0;
            // 
            // qvalchkWaterInjectionWeightCoat
            // 
            qvalchkWaterInjectionWeightCoat.Caption = "";
            qvalchkWaterInjectionWeightCoat.Location = new System.Drawing.Point(3, 25);
            qvalchkWaterInjectionWeightCoat.Name = "qvalchkWaterInjectionWeightCoat";
            qvalchkWaterInjectionWeightCoat.RightToLeft = RightToLeft.Yes;
            qvalchkWaterInjectionWeightCoat.Size = new System.Drawing.Size(43, 18);
            qvalchkWaterInjectionWeightCoat.TabIndex = 1;
            // 
            // lblElectricalHeatingTargetTemperature
            // 
            this.lblElectricalHeatingTargetTemperature.AutoSize = true;
            this.lblElectricalHeatingTargetTemperature.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblElectricalHeatingTargetTemperature.Location = new System.Drawing.Point(8, 220);
            this.lblElectricalHeatingTargetTemperature.Name = "lblElectricalHeatingTargetTemperature";
            this.lblElectricalHeatingTargetTemperature.Size = new System.Drawing.Size(97, 13);
            this.lblElectricalHeatingTargetTemperature.TabIndex = 56;
            this.lblElectricalHeatingTargetTemperature.Text = "Target temperature";
            // 
            // lblElectricalHeatingOperation
            // 
            this.lblElectricalHeatingOperation.AutoSize = true;
            this.lblElectricalHeatingOperation.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblElectricalHeatingOperation.Location = new System.Drawing.Point(8, 195);
            this.lblElectricalHeatingOperation.Name = "lblElectricalHeatingOperation";
            this.lblElectricalHeatingOperation.Size = new System.Drawing.Size(53, 13);
            this.lblElectricalHeatingOperation.TabIndex = 56;
            this.lblElectricalHeatingOperation.Text = "Operation";
            // 
            // lblElectricalHeatingSelection
            // 
            this.lblElectricalHeatingSelection.AutoSize = true;
            this.lblElectricalHeatingSelection.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblElectricalHeatingSelection.Location = new System.Drawing.Point(8, 145);
            this.lblElectricalHeatingSelection.Name = "lblElectricalHeatingSelection";
            this.lblElectricalHeatingSelection.Size = new System.Drawing.Size(88, 13);
            this.lblElectricalHeatingSelection.TabIndex = 56;
            this.lblElectricalHeatingSelection.Text = "Electrical heating";
            // 
            // lblElectricalHeatingTechnology
            // 
            this.lblElectricalHeatingTechnology.AutoSize = true;
            this.lblElectricalHeatingTechnology.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblElectricalHeatingTechnology.Location = new System.Drawing.Point(8, 170);
            this.lblElectricalHeatingTechnology.Name = "lblElectricalHeatingTechnology";
            this.lblElectricalHeatingTechnology.Size = new System.Drawing.Size(63, 13);
            this.lblElectricalHeatingTechnology.TabIndex = 56;
            this.lblElectricalHeatingTechnology.Text = "Technology";
            // 
            // lblInsulationUValue
            // 
            this.lblInsulationUValue.AutoSize = true;
            this.lblInsulationUValue.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblInsulationUValue.Location = new System.Drawing.Point(8, 113);
            this.lblInsulationUValue.Name = "lblInsulationUValue";
            this.lblInsulationUValue.Size = new System.Drawing.Size(92, 13);
            this.lblInsulationUValue.TabIndex = 56;
            this.lblInsulationUValue.Text = "Insulation U value";
            // 
            // lblInsulationMaterial
            // 
            this.lblInsulationMaterial.AutoSize = true;
            this.lblInsulationMaterial.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblInsulationMaterial.Location = new System.Drawing.Point(8, 88);
            this.lblInsulationMaterial.Name = "lblInsulationMaterial";
            this.lblInsulationMaterial.Size = new System.Drawing.Size(91, 13);
            this.lblInsulationMaterial.TabIndex = 55;
            this.lblInsulationMaterial.Text = "Insulation material";
            // 
            // lblWeightCoat
            // 
            this.lblWeightCoat.AutoSize = true;
            this.lblWeightCoat.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblWeightCoat.Location = new System.Drawing.Point(8, 40);
            this.lblWeightCoat.Name = "lblWeightCoat";
            this.lblWeightCoat.Size = new System.Drawing.Size(65, 13);
            this.lblWeightCoat.TabIndex = 54;
            this.lblWeightCoat.Text = "Weight coat";
            // 
            // lblCoating
            // 
            this.lblCoating.AutoSize = true;
            this.lblCoating.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblCoating.Location = new System.Drawing.Point(8, 15);
            this.lblCoating.Name = "lblCoating";
            this.lblCoating.Size = new System.Drawing.Size(43, 13);
            this.lblCoating.TabIndex = 53;
            this.lblCoating.Text = "Coating";
            // 
            // lblCathodicProtection
            // 
            this.lblCathodicProtection.AutoSize = true;
            this.lblCathodicProtection.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblCathodicProtection.Location = new System.Drawing.Point(8, 64);
            this.lblCathodicProtection.Name = "lblCathodicProtection";
            this.lblCathodicProtection.Size = new System.Drawing.Size(99, 13);
            this.lblCathodicProtection.TabIndex = 52;
            this.lblCathodicProtection.Text = "Cathodic protection";
            // 
            // gbProductionCoatingAndInsulation
            // 
            this.gbProductionCoatingAndInsulation.Controls.Add(this.qvalcntProductionCoatingAndInsulationTab);
            this.gbProductionCoatingAndInsulation.Location = new System.Drawing.Point(117, -8);
            this.gbProductionCoatingAndInsulation.Name = "gbProductionCoatingAndInsulation";
            this.gbProductionCoatingAndInsulation.Size = new System.Drawing.Size(171, 252);
            this.gbProductionCoatingAndInsulation.TabIndex = 5;
            this.gbProductionCoatingAndInsulation.TabStop = false;
            // 
            // qvalcntProductionCoatingAndInsulationTab
            // 
            this.qvalcntProductionCoatingAndInsulationTab.ComponentForSynchronisation = null;
            this.qvalcntProductionCoatingAndInsulationTab.ComponentForUnlockAll = null;
            this.qvalcntProductionCoatingAndInsulationTab.Controls.Add(this.qvaltxtProductionElectricalHeatingTargetTemperature);
            this.qvalcntProductionCoatingAndInsulationTab.Controls.Add(this.qvalchkProductionElectricalHeatingSelection);
            this.qvalcntProductionCoatingAndInsulationTab.Controls.Add(this.qvalcboProductionElectricalHeatingOperation);
            this.qvalcntProductionCoatingAndInsulationTab.Controls.Add(this.qvalcboProductionElectricalHeatingTechnology);
            this.qvalcntProductionCoatingAndInsulationTab.Controls.Add(this.qvalchkProductionCathodicProtection);
            this.qvalcntProductionCoatingAndInsulationTab.Controls.Add(this.qvalchkProductionCoating);
            this.qvalcntProductionCoatingAndInsulationTab.Controls.Add(this.qvalchkProductionWeightCoat);
            this.qvalcntProductionCoatingAndInsulationTab.Controls.Add(this.qvalcboProductionInsulationMaterial);
            this.qvalcntProductionCoatingAndInsulationTab.Controls.Add(this.qvalcboProductionInsulationUValue);
            this.qvalcntProductionCoatingAndInsulationTab.Location = new System.Drawing.Point(6, 19);
            this.qvalcntProductionCoatingAndInsulationTab.Name = "qvalcntProductionCoatingAndInsulationTab";
            this.qvalcntProductionCoatingAndInsulationTab.Size = new System.Drawing.Size(161, 231);
            this.qvalcntProductionCoatingAndInsulationTab.TabIndex = 1;
            this.qvalcntProductionCoatingAndInsulationTab.ValueChanged += new ValueChangedEventHandler(this.ProductionContainerValueChanged);
            this.qvalcntProductionCoatingAndInsulationTab.LockStatusChanged += new LockStatusChangedEventHandler(this.ProductionContainerLockStatusChanged);
            // 
            // qvaltxtProductionElectricalHeatingTargetTemperature
            // 
            this.qvaltxtProductionElectricalHeatingTargetTemperature.Caption = "";
            this.qvaltxtProductionElectricalHeatingTargetTemperature.Location = new System.Drawing.Point(24, 205);
            this.qvaltxtProductionElectricalHeatingTargetTemperature.Margin1 = 15;
            this.qvaltxtProductionElectricalHeatingTargetTemperature.Margin2 = 68;
            this.qvaltxtProductionElectricalHeatingTargetTemperature.Name = "qvaltxtProductionElectricalHeatingTargetTemperature";
            this.qvaltxtProductionElectricalHeatingTargetTemperature.Size = new System.Drawing.Size(128, 24);
            this.qvaltxtProductionElectricalHeatingTargetTemperature.TabIndex = 8;
            // 
            // qvalchkProductionElectricalHeatingSelection
            // 
            this.qvalchkProductionElectricalHeatingSelection.Caption = "";
            this.qvalchkProductionElectricalHeatingSelection.Location = new System.Drawing.Point(3, 134);
            this.qvalchkProductionElectricalHeatingSelection.Name = "qvalchkProductionElectricalHeatingSelection";
            this.qvalchkProductionElectricalHeatingSelection.RightToLeft = RightToLeft.Yes;
            this.qvalchkProductionElectricalHeatingSelection.Size = new System.Drawing.Size(43, 18);
            this.qvalchkProductionElectricalHeatingSelection.TabIndex = 5;
            // 
            // qvalcboProductionElectricalHeatingOperation
            // 
            qvalcboProductionElectricalHeatingOperation.Caption = "";
            qvalcboProductionElectricalHeatingOperation.Location = new System.Drawing.Point(0, 180);
            qvalcboProductionElectricalHeatingOperation.Margin1 = 12;
            qvalcboProductionElectricalHeatingOperation.Margin2 = 144;
            qvalcboProductionElectricalHeatingOperation.Name = "qvalcboProductionElectricalHeatingOperation";
            qvalcboProductionElectricalHeatingOperation.Size = new System.Drawing.Size(144, 24);
            qvalcboProductionElectricalHeatingOperation.TabIndex = 7;
            qvalcboProductionElectricalHeatingOperation.UseEnumeration = false;
            // 
            // qvalcboProductionElectricalHeatingTechnology
            // 
            qvalcboProductionElectricalHeatingTechnology.Caption = "";
            qvalcboProductionElectricalHeatingTechnology.Enabled = false;
            qvalcboProductionElectricalHeatingTechnology.Location = new System.Drawing.Point(0, 155);
            qvalcboProductionElectricalHeatingTechnology.Margin1 = 12;
            qvalcboProductionElectricalHeatingTechnology.Margin2 = 144;
            qvalcboProductionElectricalHeatingTechnology.Name = "qvalcboProductionElectricalHeatingTechnology";
            qvalcboProductionElectricalHeatingTechnology.Size = new System.Drawing.Size(144, 24);
            qvalcboProductionElectricalHeatingTechnology.TabIndex = 6;
            qvalcboProductionElectricalHeatingTechnology.UseEnumeration = false;
            // 
            // qvalchkProductionCathodicProtection
            // 
            qvalchkProductionCathodicProtection.Caption = "";
            qvalchkProductionCathodicProtection.Location = new System.Drawing.Point(3, 49);
            qvalchkProductionCathodicProtection.Name = "qvalchkProductionCathodicProtection";
            qvalchkProductionCathodicProtection.RightToLeft = RightToLeft.Yes;
            qvalchkProductionCathodicProtection.Size = new System.Drawing.Size(43, 18);
            qvalchkProductionCathodicProtection.TabIndex = 2;
            // 
            // qvalchkProductionCoating
            // 
            qvalchkProductionCoating.Caption = "";
            qvalchkProductionCoating.Location = new System.Drawing.Point(3, 0);
            qvalchkProductionCoating.Name = "qvalchkProductionCoating";
            qvalchkProductionCoating.RightToLeft = RightToLeft.Yes;
            qvalchkProductionCoating.Size = new System.Drawing.Size(43, 18);
            qvalchkProductionCoating.TabIndex = 0;
            // 
            // qvalchkProductionWeightCoat
            // 
            qvalchkProductionWeightCoat.Caption = "";
            qvalchkProductionWeightCoat.Location = new System.Drawing.Point(3, 25);
            qvalchkProductionWeightCoat.Name = "qvalchkProductionWeightCoat";
            qvalchkProductionWeightCoat.RightToLeft = RightToLeft.Yes;
            qvalchkProductionWeightCoat.Size = new System.Drawing.Size(43, 18);
            qvalchkProductionWeightCoat.TabIndex = 1;
            // 
            // qvalcboProductionInsulationMaterial
            // 
            qvalcboProductionInsulationMaterial.Caption = "";
            qvalcboProductionInsulationMaterial.Location = new System.Drawing.Point(0, 73);
            qvalcboProductionInsulationMaterial.Margin1 = 12;
            qvalcboProductionInsulationMaterial.Margin2 = 144;
            qvalcboProductionInsulationMaterial.Name = "qvalcboProductionInsulationMaterial";
            qvalcboProductionInsulationMaterial.Size = new System.Drawing.Size(144, 24);
            qvalcboProductionInsulationMaterial.TabIndex = 3;
            qvalcboProductionInsulationMaterial.UseEnumeration = false;
            // 
            // qvalcboProductionInsulationUValue
            // 
            qvalcboProductionInsulationUValue.Caption = "";
            qvalcboProductionInsulationUValue.Location = new System.Drawing.Point(0, 98);
            qvalcboProductionInsulationUValue.Margin1 = 12;
            qvalcboProductionInsulationUValue.Margin2 = 86;
            qvalcboProductionInsulationUValue.Name = "qvalcboProductionInsulationUValue";
            qvalcboProductionInsulationUValue.Size = new System.Drawing.Size(147, 24);
            qvalcboProductionInsulationUValue.TabIndex = 4;
            qvalcboProductionInsulationUValue.UseEnumeration = false;
            // 
            // tabWellEndTermination
            // 
            this.tabWellEndTermination.Controls.Add(this.gbGasLiftWellEndTermination);
            this.tabWellEndTermination.Controls.Add(this.gbTestServiceWellEndTermination);
            this.tabWellEndTermination.Controls.Add(this.gbGasInjectionWellEndTermination);
            this.tabWellEndTermination.Controls.Add(this.gbWaterInjectionWellEndTermination);
            this.tabWellEndTermination.Controls.Add(this.lblTerminationType);
            this.tabWellEndTermination.Controls.Add(this.gbProductionWellEndTermination);
            this.tabWellEndTermination.Controls.Add(this.lblPletRequired);
            this.tabWellEndTermination.Controls.Add(this.lblJumperType);
            this.tabWellEndTermination.Controls.Add(this.lblTrawlerProtection);
            this.tabWellEndTermination.Controls.Add(this.lblDesignPressure);
            this.tabWellEndTermination.Controls.Add(this.lblSoilConditions);
            this.tabWellEndTermination.Controls.Add(this.lblValves);
            this.tabWellEndTermination.Location = new System.Drawing.Point(4, 22);
            this.tabWellEndTermination.Name = "tabWellEndTermination";
            this.tabWellEndTermination.Size = new System.Drawing.Size(993, 335);
            this.tabWellEndTermination.TabIndex = 1;
            this.tabWellEndTermination.Text = "Well end termination";
            // 
            // gbGasLiftWellEndTermination
            // 
            this.gbGasLiftWellEndTermination.Controls.Add(this.qvalcntGasLiftWellEndTerminationTab);
            this.gbGasLiftWellEndTermination.Location = new System.Drawing.Point(821, -8);
            this.gbGasLiftWellEndTermination.Name = "gbGasLiftWellEndTermination";
            this.gbGasLiftWellEndTermination.Size = new System.Drawing.Size(171, 194);
            this.gbGasLiftWellEndTermination.TabIndex = 4;
            this.gbGasLiftWellEndTermination.TabStop = false;
            // 
            // qvalcntGasLiftWellEndTerminationTab
            // 
            this.qvalcntGasLiftWellEndTerminationTab.ComponentForSynchronisation = null;
            this.qvalcntGasLiftWellEndTerminationTab.ComponentForUnlockAll = null;
            this.qvalcntGasLiftWellEndTerminationTab.Controls.Add(this.qvaltxtGasLiftWellEndTerminationItem);
            this.qvalcntGasLiftWellEndTerminationTab.Controls.Add(this.pletGasLiftWellEndTermination);
            this.qvalcntGasLiftWellEndTerminationTab.Location = new System.Drawing.Point(1, 10);
            this.qvalcntGasLiftWellEndTerminationTab.Name = "qvalcntGasLiftWellEndTerminationTab";
            this.qvalcntGasLiftWellEndTerminationTab.Size = new System.Drawing.Size(164, 182);
            this.qvalcntGasLiftWellEndTerminationTab.TabIndex = 5;
            // 
            // qvaltxtGasLiftWellEndTerminationItem
            // 
            this.qvaltxtGasLiftWellEndTerminationItem.Caption = "";
            this.qvaltxtGasLiftWellEndTerminationItem.Location = new System.Drawing.Point(5, 14);
            this.qvaltxtGasLiftWellEndTerminationItem.Margin1 = 12;
            this.qvaltxtGasLiftWellEndTerminationItem.Margin2 = 144;
            this.qvaltxtGasLiftWellEndTerminationItem.Name = "qvaltxtGasLiftWellEndTerminationItem";
            this.qvaltxtGasLiftWellEndTerminationItem.ReadOnly = true;
            this.qvaltxtGasLiftWellEndTerminationItem.Size = new System.Drawing.Size(152, 24);
            this.qvaltxtGasLiftWellEndTerminationItem.TabIndex = 0;
            // 
            // pletGasLiftWellEndTermination
            // 
            this.pletGasLiftWellEndTermination.Location = new System.Drawing.Point(0, 35);
            this.pletGasLiftWellEndTermination.Name = "pletGasLiftWellEndTermination";
            this.pletGasLiftWellEndTermination.Size = new System.Drawing.Size(167, 168);
            this.pletGasLiftWellEndTermination.TabIndex = 1;
            // 
            // gbTestServiceWellEndTermination
            // 
            this.gbTestServiceWellEndTermination.Controls.Add(this.qvalcntTestServiceWellEndTerminationTab);
            this.gbTestServiceWellEndTermination.Location = new System.Drawing.Point(645, -8);
            this.gbTestServiceWellEndTermination.Name = "gbTestServiceWellEndTermination";
            this.gbTestServiceWellEndTermination.Size = new System.Drawing.Size(171, 194);
            this.gbTestServiceWellEndTermination.TabIndex = 3;
            this.gbTestServiceWellEndTermination.TabStop = false;
            // 
            // qvalcntTestServiceWellEndTerminationTab
            // 
            this.qvalcntTestServiceWellEndTerminationTab.ComponentForSynchronisation = null;
            this.qvalcntTestServiceWellEndTerminationTab.ComponentForUnlockAll = null;
            this.qvalcntTestServiceWellEndTerminationTab.Controls.Add(this.qvaltxtTestServiceWellEndTerminationItem);
            this.qvalcntTestServiceWellEndTerminationTab.Controls.Add(this.pletTestServiceWellEndTermination);
            this.qvalcntTestServiceWellEndTerminationTab.Location = new System.Drawing.Point(1, 10);
            this.qvalcntTestServiceWellEndTerminationTab.Name = "qvalcntTestServiceWellEndTerminationTab";
            this.qvalcntTestServiceWellEndTerminationTab.Size = new System.Drawing.Size(164, 182);
            this.qvalcntTestServiceWellEndTerminationTab.TabIndex = 4;
            // 
            // qvaltxtTestServiceWellEndTerminationItem
            // 
            this.qvaltxtTestServiceWellEndTerminationItem.Caption = "";
            this.qvaltxtTestServiceWellEndTerminationItem.Location = new System.Drawing.Point(5, 14);
            this.qvaltxtTestServiceWellEndTerminationItem.Margin1 = 12;
            this.qvaltxtTestServiceWellEndTerminationItem.Margin2 = 144;
            this.qvaltxtTestServiceWellEndTerminationItem.Name = "qvaltxtTestServiceWellEndTerminationItem";
            this.qvaltxtTestServiceWellEndTerminationItem.ReadOnly = true;
            this.qvaltxtTestServiceWellEndTerminationItem.Size = new System.Drawing.Size(152, 24);
            this.qvaltxtTestServiceWellEndTerminationItem.TabIndex = 0;
            // 
            // pletTestServiceWellEndTermination
            // 
            this.pletTestServiceWellEndTermination.Location = new System.Drawing.Point(0, 35);
            this.pletTestServiceWellEndTermination.Name = "pletTestServiceWellEndTermination";
            this.pletTestServiceWellEndTermination.Size = new System.Drawing.Size(167, 168);
            this.pletTestServiceWellEndTermination.TabIndex = 1;
            // 
            // gbGasInjectionWellEndTermination
            // 
            this.gbGasInjectionWellEndTermination.Controls.Add(this.qvalcntGasInjectionWellEndTerminationTab);
            this.gbGasInjectionWellEndTermination.Location = new System.Drawing.Point(469, -8);
            this.gbGasInjectionWellEndTermination.Name = "gbGasInjectionWellEndTermination";
            this.gbGasInjectionWellEndTermination.Size = new System.Drawing.Size(171, 194);
            this.gbGasInjectionWellEndTermination.TabIndex = 2;
            this.gbGasInjectionWellEndTermination.TabStop = false;
            // 
            // qvalcntGasInjectionWellEndTerminationTab
            // 
            this.qvalcntGasInjectionWellEndTerminationTab.ComponentForSynchronisation = null;
            this.qvalcntGasInjectionWellEndTerminationTab.ComponentForUnlockAll = null;
            this.qvalcntGasInjectionWellEndTerminationTab.Controls.Add(this.qvaltxtGasInjectionWellEndTerminationItem);
            this.qvalcntGasInjectionWellEndTerminationTab.Controls.Add(this.pletGasInjectionWellEndTermination);
            this.qvalcntGasInjectionWellEndTerminationTab.Location = new System.Drawing.Point(1, 10);
            this.qvalcntGasInjectionWellEndTerminationTab.Name = "qvalcntGasInjectionWellEndTerminationTab";
            this.qvalcntGasInjectionWellEndTerminationTab.Size = new System.Drawing.Size(164, 182);
            this.qvalcntGasInjectionWellEndTerminationTab.TabIndex = 3;
            // 
            // qvaltxtGasInjectionWellEndTerminationItem
            // 
            this.qvaltxtGasInjectionWellEndTerminationItem.Caption = "";
            this.qvaltxtGasInjectionWellEndTerminationItem.Location = new System.Drawing.Point(5, 14);
            this.qvaltxtGasInjectionWellEndTerminationItem.Margin1 = 12;
            this.qvaltxtGasInjectionWellEndTerminationItem.Margin2 = 144;
            this.qvaltxtGasInjectionWellEndTerminationItem.Name = "qvaltxtGasInjectionWellEndTerminationItem";
            this.qvaltxtGasInjectionWellEndTerminationItem.ReadOnly = true;
            this.qvaltxtGasInjectionWellEndTerminationItem.Size = new System.Drawing.Size(152, 24);
            this.qvaltxtGasInjectionWellEndTerminationItem.TabIndex = 0;
            // 
            // pletGasInjectionWellEndTermination
            // 
            this.pletGasInjectionWellEndTermination.Location = new System.Drawing.Point(0, 35);
            this.pletGasInjectionWellEndTermination.Name = "pletGasInjectionWellEndTermination";
            this.pletGasInjectionWellEndTermination.Size = new System.Drawing.Size(167, 168);
            this.pletGasInjectionWellEndTermination.TabIndex = 1;
            // 
            // gbWaterInjectionWellEndTermination
            // 
            this.gbWaterInjectionWellEndTermination.Controls.Add(this.qvalcntWaterInjectionWellEndTerminationTab);
            this.gbWaterInjectionWellEndTermination.Location = new System.Drawing.Point(293, -8);
            this.gbWaterInjectionWellEndTermination.Name = "gbWaterInjectionWellEndTermination";
            this.gbWaterInjectionWellEndTermination.Size = new System.Drawing.Size(171, 194);
            this.gbWaterInjectionWellEndTermination.TabIndex = 1;
            this.gbWaterInjectionWellEndTermination.TabStop = false;
            // 
            // qvalcntWaterInjectionWellEndTerminationTab
            // 
            this.qvalcntWaterInjectionWellEndTerminationTab.ComponentForSynchronisation = null;
            this.qvalcntWaterInjectionWellEndTerminationTab.ComponentForUnlockAll = null;
            this.qvalcntWaterInjectionWellEndTerminationTab.Controls.Add(this.qvaltxtWaterInjectionWellEndTerminationItem);
            this.qvalcntWaterInjectionWellEndTerminationTab.Controls.Add(this.pletWaterInjectionWellEndTermination);
            this.qvalcntWaterInjectionWellEndTerminationTab.Location = new System.Drawing.Point(1, 10);
            this.qvalcntWaterInjectionWellEndTerminationTab.Name = "qvalcntWaterInjectionWellEndTerminationTab";
            this.qvalcntWaterInjectionWellEndTerminationTab.Size = new System.Drawing.Size(164, 182);
            this.qvalcntWaterInjectionWellEndTerminationTab.TabIndex = 2;
            // 
            // qvaltxtWaterInjectionWellEndTerminationItem
            // 
            this.qvaltxtWaterInjectionWellEndTerminationItem.Caption = "";
            this.qvaltxtWaterInjectionWellEndTerminationItem.Location = new System.Drawing.Point(5, 14);
            this.qvaltxtWaterInjectionWellEndTerminationItem.Margin1 = 12;
            this.qvaltxtWaterInjectionWellEndTerminationItem.Margin2 = 144;
            this.qvaltxtWaterInjectionWellEndTerminationItem.Name = "qvaltxtWaterInjectionWellEndTerminationItem";
            this.qvaltxtWaterInjectionWellEndTerminationItem.ReadOnly = true;
            this.qvaltxtWaterInjectionWellEndTerminationItem.Size = new System.Drawing.Size(152, 24);
            this.qvaltxtWaterInjectionWellEndTerminationItem.TabIndex = 0;
            // 
            // pletWaterInjectionWellEndTermination
            // 
            this.pletWaterInjectionWellEndTermination.Location = new System.Drawing.Point(0, 35);
            this.pletWaterInjectionWellEndTermination.Name = "pletWaterInjectionWellEndTermination";
            this.pletWaterInjectionWellEndTermination.Size = new System.Drawing.Size(167, 168);
            this.pletWaterInjectionWellEndTermination.TabIndex = 1;
            // 
            // lblTerminationType
            // 
            this.lblTerminationType.AutoSize = true;
            this.lblTerminationType.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblTerminationType.Location = new System.Drawing.Point(8, 18);
            this.lblTerminationType.Name = "lblTerminationType";
            this.lblTerminationType.Size = new System.Drawing.Size(84, 13);
            this.lblTerminationType.TabIndex = 77;
            this.lblTerminationType.Text = "Termination item";
            // 
            // gbProductionWellEndTermination
            // 
            this.gbProductionWellEndTermination.Controls.Add(this.qvalcntProductionWellEndTerminationTab);
            this.gbProductionWellEndTermination.Location = new System.Drawing.Point(117, -8);
            this.gbProductionWellEndTermination.Name = "gbProductionWellEndTermination";
            this.gbProductionWellEndTermination.Size = new System.Drawing.Size(171, 194);
            this.gbProductionWellEndTermination.TabIndex = 0;
            this.gbProductionWellEndTermination.TabStop = false;
            // 
            // qvalcntProductionWellEndTerminationTab
            // 
            this.qvalcntProductionWellEndTerminationTab.ComponentForSynchronisation = null;
            this.qvalcntProductionWellEndTerminationTab.ComponentForUnlockAll = null;
            this.qvalcntProductionWellEndTerminationTab.Controls.Add(this.qvaltxtProductionWellEndTerminationItem);
            this.qvalcntProductionWellEndTerminationTab.Controls.Add(this.pletProductionWellEndTermination);
            this.qvalcntProductionWellEndTerminationTab.Location = new System.Drawing.Point(1, 10);
            this.qvalcntProductionWellEndTerminationTab.Name = "qvalcntProductionWellEndTerminationTab";
            this.qvalcntProductionWellEndTerminationTab.Size = new System.Drawing.Size(164, 182);
            this.qvalcntProductionWellEndTerminationTab.TabIndex = 1;
            // 
            // qvaltxtProductionWellEndTerminationItem
            // 
            this.qvaltxtProductionWellEndTerminationItem.Caption = "";
            this.qvaltxtProductionWellEndTerminationItem.Location = new System.Drawing.Point(5, 14);
            this.qvaltxtProductionWellEndTerminationItem.Margin1 = 12;
            this.qvaltxtProductionWellEndTerminationItem.Margin2 = 144;
            this.qvaltxtProductionWellEndTerminationItem.Name = "qvaltxtProductionWellEndTerminationItem";
            this.qvaltxtProductionWellEndTerminationItem.ReadOnly = true;
            this.qvaltxtProductionWellEndTerminationItem.Size = new System.Drawing.Size(152, 24);
            this.qvaltxtProductionWellEndTerminationItem.TabIndex = 0;
            // 
            // pletProductionWellEndTermination
            // 
            this.pletProductionWellEndTermination.Location = new System.Drawing.Point(0, 35);
            this.pletProductionWellEndTermination.Name = "pletProductionWellEndTermination";
            this.pletProductionWellEndTermination.Size = new System.Drawing.Size(167, 144);
            this.pletProductionWellEndTermination.TabIndex = 1;
            // 
            // lblPletRequired
            // 
            this.lblPletRequired.AutoSize = true;
            this.lblPletRequired.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblPletRequired.Location = new System.Drawing.Point(8, 42);
            this.lblPletRequired.Name = "lblPletRequired";
            this.lblPletRequired.Size = new System.Drawing.Size(75, 13);
            this.lblPletRequired.TabIndex = 64;
            this.lblPletRequired.Text = "PLET required";
            // 
            // lblJumperType
            // 
            this.lblJumperType.AutoSize = true;
            this.lblJumperType.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblJumperType.Location = new System.Drawing.Point(8, 159);
            this.lblJumperType.Name = "lblJumperType";
            this.lblJumperType.Size = new System.Drawing.Size(64, 13);
            this.lblJumperType.TabIndex = 62;
            this.lblJumperType.Text = "Jumper type";
            // 
            // lblTrawlerProtection
            // 
            this.lblTrawlerProtection.AutoSize = true;
            this.lblTrawlerProtection.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblTrawlerProtection.Location = new System.Drawing.Point(8, 136);
            this.lblTrawlerProtection.Name = "lblTrawlerProtection";
            this.lblTrawlerProtection.Size = new System.Drawing.Size(92, 13);
            this.lblTrawlerProtection.TabIndex = 61;
            this.lblTrawlerProtection.Text = "Trawler protection";
            // 
            // lblDesignPressure
            // 
            this.lblDesignPressure.AutoSize = true;
            this.lblDesignPressure.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblDesignPressure.Location = new System.Drawing.Point(8, 110);
            this.lblDesignPressure.Name = "lblDesignPressure";
            this.lblDesignPressure.Size = new System.Drawing.Size(77, 13);
            this.lblDesignPressure.TabIndex = 60;
            this.lblDesignPressure.Text = "Pressure rating";
            // 
            // lblSoilConditions
            // 
            this.lblSoilConditions.AutoSize = true;
            this.lblSoilConditions.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblSoilConditions.Location = new System.Drawing.Point(8, 86);
            this.lblSoilConditions.Name = "lblSoilConditions";
            this.lblSoilConditions.Size = new System.Drawing.Size(75, 13);
            this.lblSoilConditions.TabIndex = 59;
            this.lblSoilConditions.Text = "Soil conditions";
            // 
            // lblValves
            // 
            this.lblValves.AutoSize = true;
            this.lblValves.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblValves.Location = new System.Drawing.Point(8, 63);
            this.lblValves.Name = "lblValves";
            this.lblValves.Size = new System.Drawing.Size(34, 13);
            this.lblValves.TabIndex = 58;
            this.lblValves.Text = "Valve";
            // 
            // tabTieBackTermination
            // 
            this.tabTieBackTermination.Controls.Add(this.gbGasLiftTieBackTermination);
            this.tabTieBackTermination.Controls.Add(this.gbTestServiceTieBackTermination);
        }

        #endregion
    }
}
