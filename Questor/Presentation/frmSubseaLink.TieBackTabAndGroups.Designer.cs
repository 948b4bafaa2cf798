namespace RalnoTo.Questor.Presentation
{
    public partial class frmSubseaLink
    {
        private void InitializeComponentPart4()
        {
            tabTieBackTermination.Controls.Add(gbGasInjectionTieBackTermination);
            tabTieBackTermination.Controls.Add(gbWaterInjectionTieBackTermination);
            tabTieBackTermination.Controls.Add(lblTerminationType2);
            tabTieBackTermination.Controls.Add(gbProductionTieBackTermination);
            tabTieBackTermination.Controls.Add(lblPletRequired2);
            tabTieBackTermination.Controls.Add(lblJumperType2);
            tabTieBackTermination.Controls.Add(lblTrawlerProtection2);
            tabTieBackTermination.Controls.Add(lblDesignPressure2);
            tabTieBackTermination.Controls.Add(lblSoilConditions2);
            tabTieBackTermination.Controls.Add(lblValves2);
            tabTieBackTermination.Location = new System.Drawing.Point(4, 22);
            tabTieBackTermination.Name = "tabTieBackTermination";
            tabTieBackTermination.Size = new System.Drawing.Size(993, 335);
            tabTieBackTermination.TabIndex = 2;
            tabTieBackTermination.Text = "Tie-back end termination";
            // 
            // gbGasLiftTieBackTermination
            // 
            this.gbGasLiftTieBackTermination.Controls.Add(this.qvalcntGasLiftTieBackEndTerminationTab);
            gbGasLiftTieBackTermination.Location = new System.Drawing.Point(821, -8);
            gbGasLiftTieBackTermination.Name = "gbGasLiftTieBackTermination";
            gbGasLiftTieBackTermination.Size = new System.Drawing.Size(171, 194);
            gbGasLiftTieBackTermination.TabIndex = 5;
            gbGasLiftTieBackTermination.TabStop = false;
            // 
            // qvalcntGasLiftTieBackEndTerminationTab
            // 
            qvalcntGasLiftTieBackEndTerminationTab.ComponentForSynchronisation = null;
            qvalcntGasLiftTieBackEndTerminationTab.ComponentForUnlockAll = null;
            qvalcntGasLiftTieBackEndTerminationTab.Controls.Add(qvaltxtGasLiftTieBackTerminationItem);
            qvalcntGasLiftTieBackEndTerminationTab.Controls.Add(pletGasLiftTieBackEndTermination);
            qvalcntGasLiftTieBackEndTerminationTab.Location = new System.Drawing.Point(1, 10);
            qvalcntGasLiftTieBackEndTerminationTab.Name = "qvalcntGasLiftTieBackEndTerminationTab";
            qvalcntGasLiftTieBackEndTerminationTab.Size = new System.Drawing.Size(164, 182);
            qvalcntGasLiftTieBackEndTerminationTab.TabIndex = 5;
            // 
            // qvaltxtGasLiftTieBackTerminationItem
            // 
            qvaltxtGasLiftTieBackTerminationItem.Caption = "";
            qvaltxtGasLiftTieBackTerminationItem.Location = new System.Drawing.Point(5, 14);
            qvaltxtGasLiftTieBackTerminationItem.Margin1 = 12;
            qvaltxtGasLiftTieBackTerminationItem.Margin2 = 144;
            qvaltxtGasLiftTieBackTerminationItem.Name = "qvaltxtGasLiftTieBackTerminationItem";
            qvaltxtGasLiftTieBackTerminationItem.ReadOnly = true;
            qvaltxtGasLiftTieBackTerminationItem.Size = new System.Drawing.Size(152, 24);
            qvaltxtGasLiftTieBackTerminationItem.TabIndex = 0;
            // 
            // pletGasLiftTieBackEndTermination
            // 
            pletGasLiftTieBackEndTermination.Location = new System.Drawing.Point(0, 35);
            pletGasLiftTieBackEndTermination.Name = "pletGasLiftTieBackEndTermination";
            pletGasLiftTieBackEndTermination.Size = new System.Drawing.Size(167, 150);
            pletGasLiftTieBackEndTermination.TabIndex = 1;
            // 
            // gbTestServiceTieBackTermination
            // 
            this.gbTestServiceTieBackTermination.Controls.Add(this.qvalcntTestServiceTieBackEndTerminationTab);
            gbTestServiceTieBackTermination.Location = new System.Drawing.Point(645, -8);
            gbTestServiceTieBackTermination.Name = "gbTestServiceTieBackTermination";
            gbTestServiceTieBackTermination.Size = new System.Drawing.Size(171, 194);
            gbTestServiceTieBackTermination.TabIndex = 4;
            gbTestServiceTieBackTermination.TabStop = false;
            // 
            // qvalcntTestServiceTieBackEndTerminationTab
            // 
            qvalcntTestServiceTieBackEndTerminationTab.ComponentForSynchronisation = null;
            qvalcntTestServiceTieBackEndTerminationTab.ComponentForUnlockAll = null;
            qvalcntTestServiceTieBackEndTerminationTab.Controls.Add(qvaltxtTestServiceTieBackTerminationItem);
            qvalcntTestServiceTieBackEndTerminationTab.Controls.Add(pletTestServiceTieBackEndTermination);
            qvalcntTestServiceTieBackEndTerminationTab.Location = new System.Drawing.Point(1, 10);
            qvalcntTestServiceTieBackEndTerminationTab.Name = "qvalcntTestServiceTieBackEndTerminationTab";
            qvalcntTestServiceTieBackEndTerminationTab.Size = new System.Drawing.Size(164, 182);
            qvalcntTestServiceTieBackEndTerminationTab.TabIndex = 4;
            // 
            // qvaltxtTestServiceTieBackTerminationItem
            // 
            qvaltxtTestServiceTieBackTerminationItem.Caption = "";
            qvaltxtTestServiceTieBackTerminationItem.Location = new System.Drawing.Point(5, 14);
            qvaltxtTestServiceTieBackTerminationItem.Margin1 = 12;
            qvaltxtTestServiceTieBackTerminationItem.Margin2 = 144;
            qvaltxtTestServiceTieBackTerminationItem.Name = "qvaltxtTestServiceTieBackTerminationItem";
            qvaltxtTestServiceTieBackTerminationItem.ReadOnly = true;
            qvaltxtTestServiceTieBackTerminationItem.Size = new System.Drawing.Size(152, 24);
            qvaltxtTestServiceTieBackTerminationItem.TabIndex = 0;
            // 
            // pletTestServiceTieBackEndTermination
            // 
            pletTestServiceTieBackEndTermination.Location = new System.Drawing.Point(0, 35);
            pletTestServiceTieBackEndTermination.Name = "pletTestServiceTieBackEndTermination";
            pletTestServiceTieBackEndTermination.Size = new System.Drawing.Size(167, 150);
            pletTestServiceTieBackEndTermination.TabIndex = 1;
            // 
            // gbGasInjectionTieBackTermination
            // 
            this.gbGasInjectionTieBackTermination.Controls.Add(this.qvalcntGasInjectionTieBackEndTerminationTab);
            gbGasInjectionTieBackTermination.Location = new System.Drawing.Point(469, -8);
            gbGasInjectionTieBackTermination.Name = "gbGasInjectionTieBackTermination";
            gbGasInjectionTieBackTermination.Size = new System.Drawing.Size(171, 194);
            gbGasInjectionTieBackTermination.TabIndex = 3;
            gbGasInjectionTieBackTermination.TabStop = false;
            // 
            // qvalcntGasInjectionTieBackEndTerminationTab
            // 
            qvalcntGasInjectionTieBackEndTerminationTab.ComponentForSynchronisation = null;
            qvalcntGasInjectionTieBackEndTerminationTab.ComponentForUnlockAll = null;
            qvalcntGasInjectionTieBackEndTerminationTab.Controls.Add(qvaltxtGasInjectionTieBackTerminationItem);
            qvalcntGasInjectionTieBackEndTerminationTab.Controls.Add(pletGasInjectionTieBackEndTermination);
            qvalcntGasInjectionTieBackEndTerminationTab.Location = new System.Drawing.Point(1, 10);
            qvalcntGasInjectionTieBackEndTerminationTab.Name = "qvalcntGasInjectionTieBackEndTerminationTab";
            qvalcntGasInjectionTieBackEndTerminationTab.Size = new System.Drawing.Size(164, 182);
            qvalcntGasInjectionTieBackEndTerminationTab.TabIndex = 3;
            // 
            // qvaltxtGasInjectionTieBackTerminationItem
            // 
            qvaltxtGasInjectionTieBackTerminationItem.Caption = "";
            qvaltxtGasInjectionTieBackTerminationItem.Location = new System.Drawing.Point(5, 14);
            qvaltxtGasInjectionTieBackTerminationItem.Margin1 = 12;
            qvaltxtGasInjectionTieBackTerminationItem.Margin2 = 144;
            qvaltxtGasInjectionTieBackTerminationItem.Name = "qvaltxtGasInjectionTieBackTerminationItem";
            qvaltxtGasInjectionTieBackTerminationItem.ReadOnly = true;
            qvaltxtGasInjectionTieBackTerminationItem.Size = new System.Drawing.Size(152, 24);
            qvaltxtGasInjectionTieBackTerminationItem.TabIndex = 0;
            // 
            // pletGasInjectionTieBackEndTermination
            // 
            pletGasInjectionTieBackEndTermination.Location = new System.Drawing.Point(0, 35);
            pletGasInjectionTieBackEndTermination.Name = "pletGasInjectionTieBackEndTermination";
            pletGasInjectionTieBackEndTermination.Size = new System.Drawing.Size(167, 150);
            pletGasInjectionTieBackEndTermination.TabIndex = 1;
            // 
            // gbWaterInjectionTieBackTermination
            // 
            this.gbWaterInjectionTieBackTermination.Controls.Add(this.qvalcntWaterInjectionTieBackEndTerminationTab);
            gbWaterInjectionTieBackTermination.Location = new System.Drawing.Point(293, -8);
            gbWaterInjectionTieBackTermination.Name = "gbWaterInjectionTieBackTermination";
            gbWaterInjectionTieBackTermination.Size = new System.Drawing.Size(171, 194);
            gbWaterInjectionTieBackTermination.TabIndex = 2;
            gbWaterInjectionTieBackTermination.TabStop = false;
            // 
            // qvalcntWaterInjectionTieBackEndTerminationTab
            // 
            qvalcntWaterInjectionTieBackEndTerminationTab.ComponentForSynchronisation = null;
            qvalcntWaterInjectionTieBackEndTerminationTab.ComponentForUnlockAll = null;
            qvalcntWaterInjectionTieBackEndTerminationTab.Controls.Add(qvaltxtWaterInjectionTieBackTerminationItem);
            qvalcntWaterInjectionTieBackEndTerminationTab.Controls.Add(pletWaterInjectionTieBackEndTermination);
            qvalcntWaterInjectionTieBackEndTerminationTab.Location = new System.Drawing.Point(1, 10);
            qvalcntWaterInjectionTieBackEndTerminationTab.Name = "qvalcntWaterInjectionTieBackEndTerminationTab";
            qvalcntWaterInjectionTieBackEndTerminationTab.Size = new System.Drawing.Size(164, 182);
            qvalcntWaterInjectionTieBackEndTerminationTab.TabIndex = 2;
            // 
            // qvaltxtWaterInjectionTieBackTerminationItem
            // 
            qvaltxtWaterInjectionTieBackTerminationItem.Caption = "";
            qvaltxtWaterInjectionTieBackTerminationItem.Location = new System.Drawing.Point(5, 14);
            qvaltxtWaterInjectionTieBackTerminationItem.Margin1 = 12;
            qvaltxtWaterInjectionTieBackTerminationItem.Margin2 = 144;
            qvaltxtWaterInjectionTieBackTerminationItem.Name = "qvaltxtWaterInjectionTieBackTerminationItem";
            qvaltxtWaterInjectionTieBackTerminationItem.ReadOnly = true;
            qvaltxtWaterInjectionTieBackTerminationItem.Size = new System.Drawing.Size(152, 24);
            qvaltxtWaterInjectionTieBackTerminationItem.TabIndex = 0;
            // 
            // pletWaterInjectionTieBackEndTermination
            // 
            pletWaterInjectionTieBackEndTermination.Location = new System.Drawing.Point(0, 35);
            pletWaterInjectionTieBackEndTermination.Name = "pletWaterInjectionTieBackEndTermination";
            pletWaterInjectionTieBackEndTermination.Size = new System.Drawing.Size(167, 150);
            pletWaterInjectionTieBackEndTermination.TabIndex = 1;
            // 
            // lblTerminationType2
            // 
            this.lblTerminationType2.AutoSize = true;
            this.lblTerminationType2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTerminationType2.Location = new System.Drawing.Point(8, 18);
            this.lblTerminationType2.Name = "lblTerminationType2";
            this.lblTerminationType2.Size = new System.Drawing.Size(84, 13);
            this.lblTerminationType2.TabIndex = 76;
            this.lblTerminationType2.Text = "Termination item";
            // 
            // gbProductionTieBackTermination
            // 
            this.gbProductionTieBackTermination.Controls.Add(this.qvalcntProductionTieBackEndTerminationTab);
            gbProductionTieBackTermination.Location = new System.Drawing.Point(117, -8);
            gbProductionTieBackTermination.Name = "gbProductionTieBackTermination";
            gbProductionTieBackTermination.Size = new System.Drawing.Size(171, 194);
            gbProductionTieBackTermination.TabIndex = 1;
            gbProductionTieBackTermination.TabStop = false;
            // 
            // qvalcntProductionTieBackEndTerminationTab
            // 
            qvalcntProductionTieBackEndTerminationTab.ComponentForSynchronisation = null;
            qvalcntProductionTieBackEndTerminationTab.ComponentForUnlockAll = null;
            qvalcntProductionTieBackEndTerminationTab.Controls.Add(qvaltxtProductionTieBackTerminationItem);
            qvalcntProductionTieBackEndTerminationTab.Controls.Add(pletProductionTieBackEndTermination);
            qvalcntProductionTieBackEndTerminationTab.Location = new System.Drawing.Point(1, 10);
            qvalcntProductionTieBackEndTerminationTab.Name = "qvalcntProductionTieBackEndTerminationTab";
            qvalcntProductionTieBackEndTerminationTab.Size = new System.Drawing.Size(164, 182);
            qvalcntProductionTieBackEndTerminationTab.TabIndex = 1;
            // 
            // qvaltxtProductionTieBackTerminationItem
            // 
            qvaltxtProductionTieBackTerminationItem.Caption = "";
            qvaltxtProductionTieBackTerminationItem.Location = new System.Drawing.Point(5, 14);
            qvaltxtProductionTieBackTerminationItem.Margin1 = 12;
            qvaltxtProductionTieBackTerminationItem.Margin2 = 144;
            qvaltxtProductionTieBackTerminationItem.Name = "qvaltxtProductionTieBackTerminationItem";
            qvaltxtProductionTieBackTerminationItem.ReadOnly = true;
            qvaltxtProductionTieBackTerminationItem.Size = new System.Drawing.Size(152, 24);
            qvaltxtProductionTieBackTerminationItem.TabIndex = 0;
            // 
            // pletProductionTieBackEndTermination
            // 
            pletProductionTieBackEndTermination.Location = new System.Drawing.Point(0, 35);
            pletProductionTieBackEndTermination.Name = "pletProductionTieBackEndTermination";
            pletProductionTieBackEndTermination.Size = new System.Drawing.Size(167, 144);
            pletProductionTieBackEndTermination.TabIndex = 1;
            // 
            // lblPletRequired2
            // 
            this.lblPletRequired2.AutoSize = true;
            this.lblPletRequired2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPletRequired2.Location = new System.Drawing.Point(8, 42);
            this.lblPletRequired2.Name = "lblPletRequired2";
            this.lblPletRequired2.Size = new System.Drawing.Size(75, 13);
            this.lblPletRequired2.TabIndex = 74;
            this.lblPletRequired2.Text = "PLET required";
            // 
            // lblJumperType2
            // 
            this.lblJumperType2.AutoSize = true;
            this.lblJumperType2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblJumperType2.Location = new System.Drawing.Point(8, 159);
            this.lblJumperType2.Name = "lblJumperType2";
            this.lblJumperType2.Size = new System.Drawing.Size(64, 13);
            this.lblJumperType2.TabIndex = 69;
            this.lblJumperType2.Text = "Jumper type";
            // 
            // lblTrawlerProtection2
            // 
            this.lblTrawlerProtection2.AutoSize = true;
            this.lblTrawlerProtection2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTrawlerProtection2.Location = new System.Drawing.Point(8, 136);
            this.lblTrawlerProtection2.Name = "lblTrawlerProtection2";
            this.lblTrawlerProtection2.Size = new System.Drawing.Size(92, 13);
            this.lblTrawlerProtection2.TabIndex = 68;
            this.lblTrawlerProtection2.Text = "Trawler protection";
            // 
            // lblDesignPressure2
            // 
            this.lblDesignPressure2.AutoSize = true;
            this.lblDesignPressure2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDesignPressure2.Location = new System.Drawing.Point(8, 110);
            this.lblDesignPressure2.Name = "lblDesignPressure2";
            this.lblDesignPressure2.Size = new System.Drawing.Size(77, 13);
            this.lblDesignPressure2.TabIndex = 67;
            this.lblDesignPressure2.Text = "Pressure rating";
            // 
            // lblSoilConditions2
            // 
            this.lblSoilConditions2.AutoSize = true;
            this.lblSoilConditions2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSoilConditions2.Location = new System.Drawing.Point(8, 86);
            this.lblSoilConditions2.Name = "lblSoilConditions2";
            this.lblSoilConditions2.Size = new System.Drawing.Size(75, 13);
            this.lblSoilConditions2.TabIndex = 66;
            this.lblSoilConditions2.Text = "Soil conditions";
            // 
            // lblValves2
            // 
            this.lblValves2.AutoSize = true;
            this.lblValves2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblValves2.Location = new System.Drawing.Point(8, 63);
            this.lblValves2.Name = "lblValves2";
            this.lblValves2.Size = new System.Drawing.Size(34, 13);
            this.lblValves2.TabIndex = 65;
            this.lblValves2.Text = "Valve";
            // 
            // gbProduction
            // 
            this.gbProduction.Controls.Add(this.qvalcntProduction);
            gbProduction.Location = new System.Drawing.Point(125, 114);
            gbProduction.Name = "gbProduction";
            gbProduction.Size = new System.Drawing.Size(171, 90);
            gbProduction.TabIndex = 5;
            gbProduction.TabStop = false;
            gbProduction.Text = "Production";
            // 
            // qvalcntProduction
            // 
            qvalcntProduction.ComponentForSynchronisation = null;
            qvalcntProduction.ComponentForUnlockAll = null;
            qvalcntProduction.Controls.Add(qvaltxtNumberOfProductionLines);
            qvalcntProduction.Controls.Add(qvalcboProductionMaterial);
            qvalcntProduction.Location = new System.Drawing.Point(6, 14);
            qvalcntProduction.Name = "qvalcntProduction";
            qvalcntProduction.Size = new System.Drawing.Size(159, 70);
            qvalcntProduction.TabIndex = 0;
            qvalcntProduction.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(ProductionContainerValueChanged);
            qvalcntProduction.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(ProductionContainerLockStatusChanged);
            // 
            // qvaltxtNumberOfProductionLines
            // 
            qvaltxtNumberOfProductionLines.Caption = "";
            qvaltxtNumberOfProductionLines.Location = new System.Drawing.Point(24, 11);
            qvaltxtNumberOfProductionLines.Margin1 = 15;
            qvaltxtNumberOfProductionLines.Margin2 = 68;
            qvaltxtNumberOfProductionLines.Name = "qvaltxtNumberOfProductionLines";
            qvaltxtNumberOfProductionLines.Size = new System.Drawing.Size(128, 24);
            qvaltxtNumberOfProductionLines.TabIndex = 0;
            // 
            // qvalcboProductionMaterial
            // 
            qvalcboProductionMaterial.Caption = "";
            qvalcboProductionMaterial.Location = new System.Drawing.Point(0, 35);
            qvalcboProductionMaterial.Margin1 = 12;
            qvalcboProductionMaterial.Margin2 = 144;
            qvalcboProductionMaterial.Name = "qvalcboProductionMaterial";
            qvalcboProductionMaterial.Size = new System.Drawing.Size(144, 24);
            qvalcboProductionMaterial.TabIndex = 1;
            qvalcboProductionMaterial.UseEnumeration = false;
            // 
            // lblMaterial
            // 
            this.lblMaterial.AutoSize = true;
            this.lblMaterial.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMaterial.Location = new System.Drawing.Point(13, 167);
            this.lblMaterial.Name = "lblMaterial";
            this.lblMaterial.Size = new System.Drawing.Size(44, 13);
            this.lblMaterial.TabIndex = 47;
            this.lblMaterial.Text = "Material";
            // 
            // lblNum
            // 
            this.lblNum.AutoSize = true;
            this.lblNum.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNum.Location = new System.Drawing.Point(13, 139);
            this.lblNum.Name = "lblNum";
            this.lblNum.Size = new System.Drawing.Size(99, 13);
            this.lblNum.TabIndex = 46;
            this.lblNum.Text = "Number of flowlines";
            // 
            // gbChemicalInjection
            // 
            this.gbChemicalInjection.Controls.Add(this.qvalcntChemicalInjection);
            gbChemicalInjection.Location = new System.Drawing.Point(8, 566);
            gbChemicalInjection.Name = "gbChemicalInjection";
            gbChemicalInjection.Size = new System.Drawing.Size(335, 57);
            gbChemicalInjection.TabIndex = 14;
            gbChemicalInjection.TabStop = false;
            gbChemicalInjection.Text = "Chemical injection flowline    ";
            // 
            // qvalcntChemicalInjection
            // 
            qvalcntChemicalInjection.ComponentForSynchronisation = null;
            qvalcntChemicalInjection.ComponentForUnlockAll = null;
            qvalcntChemicalInjection.Controls.Add(qvalcboChemicalInjectionDiameter);
            qvalcntChemicalInjection.Controls.Add(qvalcboChemicalInjectionMaterial);
            qvalcntChemicalInjection.Location = new System.Drawing.Point(2, 19);
            qvalcntChemicalInjection.Name = "qvalcntChemicalInjection";
            qvalcntChemicalInjection.Size = new System.Drawing.Size(325, 32);
            qvalcntChemicalInjection.TabIndex = 1;
            qvalcntChemicalInjection.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(ChemicalInjectionContainerValueChanged);
            qvalcntChemicalInjection.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(ChemicalInjectionContainerLockChanged);
            // 
            // qvalcboChemicalInjectionDiameter
            // 
            qvalcboChemicalInjectionDiameter.Caption = "Diameter";
            qvalcboChemicalInjectionDiameter.Location = new System.Drawing.Point(198, 3);
            qvalcboChemicalInjectionDiameter.Margin1 = 50;
            qvalcboChemicalInjectionDiameter.Margin2 = 105;
            qvalcboChemicalInjectionDiameter.Name = "qvalcboChemicalInjectionDiameter";
            qvalcboChemicalInjectionDiameter.Size = new System.Drawing.Size(130, 24);
            qvalcboChemicalInjectionDiameter.TabIndex = 1;
            qvalcboChemicalInjectionDiameter.UseEnumeration = true;
            // 
            // qvalcboChemicalInjectionMaterial
            // 
            qvalcboChemicalInjectionMaterial.Caption = "Material";
            qvalcboChemicalInjectionMaterial.Location = new System.Drawing.Point(6, 3);
            qvalcboChemicalInjectionMaterial.Margin1 = 50;
            qvalcboChemicalInjectionMaterial.Margin2 = 181;
            qvalcboChemicalInjectionMaterial.Name = "qvalcboChemicalInjectionMaterial";
            qvalcboChemicalInjectionMaterial.Size = new System.Drawing.Size(194, 24);
            qvalcboChemicalInjectionMaterial.TabIndex = 0;
            qvalcboChemicalInjectionMaterial.UseEnumeration = false;
            // 
            // gbWI
            // 
            this.gbWI.Controls.Add(this.qvalcntWaterInjection);
            gbWI.Location = new System.Drawing.Point(301, 114);
            gbWI.Name = "gbWI";
            gbWI.Size = new System.Drawing.Size(171, 110);
            gbWI.TabIndex = 6;
            gbWI.TabStop = false;
            gbWI.Text = "Water injection";
            // 
            // qvalcntWaterInjection
            // 
            qvalcntWaterInjection.ComponentForSynchronisation = null;
            qvalcntWaterInjection.ComponentForUnlockAll = null;
            qvalcntWaterInjection.Controls.Add(qvalcboWaterInjectionMaterial);
            qvalcntWaterInjection.Controls.Add(qvaltxtNumberOfWaterInjectionLines);
            qvalcntWaterInjection.Location = new System.Drawing.Point(6, 14);
            qvalcntWaterInjection.Name = "qvalcntWaterInjection";
            qvalcntWaterInjection.Size = new System.Drawing.Size(159, 70);
            qvalcntWaterInjection.TabIndex = 0;
            qvalcntWaterInjection.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(WaterInjectionContainerValueChanged);
            qvalcntWaterInjection.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(WaterInjectionContainerLockStatusChanged);
            // 
            // qvalcboWaterInjectionMaterial
            // 
            qvalcboWaterInjectionMaterial.Caption = "";
            qvalcboWaterInjectionMaterial.Location = new System.Drawing.Point(0, 35);
            qvalcboWaterInjectionMaterial.Margin1 = 12;
            qvalcboWaterInjectionMaterial.Margin2 = 144;
            qvalcboWaterInjectionMaterial.Name = "qvalcboWaterInjectionMaterial";
            qvalcboWaterInjectionMaterial.Size = new System.Drawing.Size(144, 24);
            qvalcboWaterInjectionMaterial.TabIndex = 1;
            qvalcboWaterInjectionMaterial.UseEnumeration = false;
            // 
            // qvaltxtNumberOfWaterInjectionLines
            // 
            qvaltxtNumberOfWaterInjectionLines.Caption = "";
            qvaltxtNumberOfWaterInjectionLines.Location = new System.Drawing.Point(24, 11);
            qvaltxtNumberOfWaterInjectionLines.Margin1 = 15;
            qvaltxtNumberOfWaterInjectionLines.Margin2 = 68;
            qvaltxtNumberOfWaterInjectionLines.Name = "qvaltxtNumberOfWaterInjectionLines";
            qvaltxtNumberOfWaterInjectionLines.Size = new System.Drawing.Size(128, 24);
            qvaltxtNumberOfWaterInjectionLines.TabIndex = 0;
            // 
            // gbGI
            // 
            this.gbGI.Controls.Add(this.qvalcntGasInjection);
            gbGI.Location = new System.Drawing.Point(477, 114);
            gbGI.Name = "gbGI";
            gbGI.Size = new System.Drawing.Size(171, 110);
            gbGI.TabIndex = 7;
            gbGI.TabStop = false;
            gbGI.Text = "Gas injection";
            // 
            // qvalcntGasInjection
            // 
            qvalcntGasInjection.ComponentForSynchronisation = null;
            qvalcntGasInjection.ComponentForUnlockAll = null;
            qvalcntGasInjection.Controls.Add(qvalcboGasInjectionMaterial);
            qvalcntGasInjection.Controls.Add(qvaltxtNumberOfGasInjectionLines);
            qvalcntGasInjection.Location = new System.Drawing.Point(6, 14);
            qvalcntGasInjection.Name = "qvalcntGasInjection";
            qvalcntGasInjection.Size = new System.Drawing.Size(159, 70);
            qvalcntGasInjection.TabIndex = 0;
            qvalcntGasInjection.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(GasInjectionContainerValueChanged);
            qvalcntGasInjection.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(GasInjectionContainerLockStatusChanged);
            // 
            // qvalcboGasInjectionMaterial
            // 
            qvalcboGasInjectionMaterial.Caption = "";
            qvalcboGasInjectionMaterial.Location = new System.Drawing.Point(0, 35);
            qvalcboGasInjectionMaterial.Margin1 = 12;
            qvalcboGasInjectionMaterial.Margin2 = 144;
            qvalcboGasInjectionMaterial.Name = "qvalcboGasInjectionMaterial";
            qvalcboGasInjectionMaterial.Size = new System.Drawing.Size(144, 24);
            qvalcboGasInjectionMaterial.TabIndex = 1;
            qvalcboGasInjectionMaterial.UseEnumeration = false;
            // 
            // qvaltxtNumberOfGasInjectionLines
            // 
            qvaltxtNumberOfGasInjectionLines.Caption = "";
            qvaltxtNumberOfGasInjectionLines.Location = new System.Drawing.Point(24, 11);
            qvaltxtNumberOfGasInjectionLines.Margin1 = 15;
            qvaltxtNumberOfGasInjectionLines.Margin2 = 68;
            qvaltxtNumberOfGasInjectionLines.Name = "qvaltxtNumberOfGasInjectionLines";
            qvaltxtNumberOfGasInjectionLines.Size = new System.Drawing.Size(128, 24);
            qvaltxtNumberOfGasInjectionLines.TabIndex = 0;
            // 
            // qValueContainer1
            // 
            qValueContainer1.ComponentForSynchronisation = null;
            qValueContainer1.ComponentForUnlockAll = null;
            qValueContainer1.Location = new System.Drawing.Point(0, 0);
            qValueContainer1.Name = "qValueContainer1";
            qValueContainer1.Size = new System.Drawing.Size(272, 284);
            qValueContainer1.TabIndex = 1;
            // 
            // gbTestService
            // 
            this.gbTestService.Controls.Add(this.qvalcntTestService);
            gbTestService.Location = new System.Drawing.Point(653, 114);
            gbTestService.Name = "gbTestService";
            gbTestService.Size = new System.Drawing.Size(171, 110);
            gbTestService.TabIndex = 9;
            gbTestService.TabStop = false;
            gbTestService.Text = "Test service";
            // 
            // qvalcntTestService
            // 
            qvalcntTestService.ComponentForSynchronisation = null;
            qvalcntTestService.ComponentForUnlockAll = null;
            qvalcntTestService.Controls.Add(qvalcboTestServiceMaterial);
            qvalcntTestService.Controls.Add(qvaltxtNumberOfTestServiceLines);
            qvalcntTestService.Location = new System.Drawing.Point(6, 14);
            qvalcntTestService.Name = "qvalcntTestService";
            qvalcntTestService.Size = new System.Drawing.Size(159, 70);
            qvalcntTestService.TabIndex = 0;
            qvalcntTestService.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(TestServiceContainerValueChanged);
            qvalcntTestService.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(TestServiceContainerLockStatusChanged);
            // 
            // qvalcboTestServiceMaterial
            // 
            qvalcboTestServiceMaterial.Caption = "";
            qvalcboTestServiceMaterial.Location = new System.Drawing.Point(0, 35);
            qvalcboTestServiceMaterial.Margin1 = 12;
            qvalcboTestServiceMaterial.Margin2 = 144;
            qvalcboTestServiceMaterial.Name = "qvalcboTestServiceMaterial";
            qvalcboTestServiceMaterial.Size = new System.Drawing.Size(144, 24);
            qvalcboTestServiceMaterial.TabIndex = 1;
            qvalcboTestServiceMaterial.UseEnumeration = false;
            // 
            // qvaltxtNumberOfTestServiceLines
            // 
            qvaltxtNumberOfTestServiceLines.Caption = "";
            qvaltxtNumberOfTestServiceLines.Location = new System.Drawing.Point(24, 11);
            qvaltxtNumberOfTestServiceLines.Margin1 = 15;
            qvaltxtNumberOfTestServiceLines.Margin2 = 68;
            qvaltxtNumberOfTestServiceLines.Name = "qvaltxtNumberOfTestServiceLines";
            qvaltxtNumberOfTestServiceLines.ReadOnly = true;
            qvaltxtNumberOfTestServiceLines.Size = new System.Drawing.Size(128, 24);
            qvaltxtNumberOfTestServiceLines.TabIndex = 0;
            // 
            // gbGasLift
            // 
            this.gbGasLift.Controls.Add(this.qvalcntGasLift);
            gbGasLift.Location = new System.Drawing.Point(829, 114);
            gbGasLift.Name = "gbGasLift";
            gbGasLift.Size = new System.Drawing.Size(171, 110);
            gbGasLift.TabIndex = 11;
            gbGasLift.TabStop = false;
            gbGasLift.Text = "Gas lift";
            // 
            // qvalcntGasLift
            // 
            qvalcntGasLift.ComponentForSynchronisation = null;
            qvalcntGasLift.ComponentForUnlockAll = null;
            qvalcntGasLift.Controls.Add(qvalcboGasLiftMaterial);
            qvalcntGasLift.Controls.Add(qvaltxtNumberOfGasLiftLines);
            qvalcntGasLift.Location = new System.Drawing.Point(6, 14);
            qvalcntGasLift.Name = "qvalcntGasLift";
            qvalcntGasLift.Size = new System.Drawing.Size(159, 70);
            qvalcntGasLift.TabIndex = 0;
            qvalcntGasLift.ValueChanged += new RalnoTo.Questor.Presentation.QValueControls.ValueChangedEventHandler(GasLiftContainerValueChanged);
            qvalcntGasLift.LockStatusChanged += new RalnoTo.Questor.Presentation.QValueControls.LockStatusChangedEventHandler(GasLiftContainerLockStatusChanged);
            // 
            // qvalcboGasLiftMaterial
            // 
            qvalcboGasLiftMaterial.Caption = "";
            qvalcboGasLiftMaterial.Location = new System.Drawing.Point(0, 35);
            qvalcboGasLiftMaterial.Margin1 = 12;
            qvalcboGasLiftMaterial.Margin2 = 144;
            qvalcboGasLiftMaterial.Name = "qvalcboGasLiftMaterial";
            qvalcboGasLiftMaterial.Size = new System.Drawing.Size(144, 24);
            qvalcboGasLiftMaterial.TabIndex = 1;
            qvalcboGasLiftMaterial.UseEnumeration = false;
            // 
            // qvaltxtNumberOfGasLiftLines
            // 
            qvaltxtNumberOfGasLiftLines.Caption = "";
            qvaltxtNumberOfGasLiftLines.Location = new System.Drawing.Point(24, 11);
            qvaltxtNumberOfGasLiftLines.Margin1 = 15;
            qvaltxtNumberOfGasLiftLines.Margin2 = 68;
            qvaltxtNumberOfGasLiftLines.Name = "qvaltxtNumberOfGasLiftLines";
            qvaltxtNumberOfGasLiftLines.ReadOnly = true;
            qvaltxtNumberOfGasLiftLines.Size = new System.Drawing.Size(128, 24);
            qvaltxtNumberOfGasLiftLines.TabIndex = 0;
            // 
            // qvalchkHasTestServiceLine
            // 
            qvalchkHasTestServiceLine.Caption = "";
            qvalchkHasTestServiceLine.Location = new System.Drawing.Point(723, 112);
            qvalchkHasTestServiceLine.Name = "qvalchkHasTestServiceLine";
            qvalchkHasTestServiceLine.Size = new System.Drawing.Size(40, 18);
            qvalchkHasTestServiceLine.TabIndex = 8;
            // 
            // qvalchkHasGasLiftLine
            // 
            qvalchkHasGasLiftLine.Caption = "";
            qvalchkHasGasLiftLine.Location = new System.Drawing.Point(873, 112);
            qvalchkHasGasLiftLine.Name = "qvalchkHasGasLiftLine";
            qvalchkHasGasLiftLine.Size = new System.Drawing.Size(40, 18);
            qvalchkHasGasLiftLine.TabIndex = 10;
            // 
            // qvalchkHasChemicalInjectionLine
            // 
            qvalchkHasChemicalInjectionLine.Caption = "";
            qvalchkHasChemicalInjectionLine.Location = new System.Drawing.Point(142, 564);
            qvalchkHasChemicalInjectionLine.Name = "qvalchkHasChemicalInjectionLine";
            qvalchkHasChemicalInjectionLine.Size = new System.Drawing.Size(40, 18);
            qvalchkHasChemicalInjectionLine.TabIndex = 13;
            // 
            // gbTotalInjFlowrates
            // 
            gbTotalInjFlowrates.Controls.Add(qvaltxtTotalGasInjectionFlow);
            gbTotalInjFlowrates.Controls.Add(lblGasInjFlow);
            gbTotalInjFlowrates.Controls.Add(qvaltxtTotalWaterInjectionFlow);
            gbTotalInjFlowrates.Controls.Add(lblWaterInjFlow);
            gbTotalInjFlowrates.Location = new System.Drawing.Point(588, 58);
            gbTotalInjFlowrates.Name = "gbTotalInjFlowrates";
            gbTotalInjFlowrates.Size = new System.Drawing.Size(412, 47);
            gbTotalInjFlowrates.TabIndex = 4;
            gbTotalInjFlowrates.TabStop = false;
            gbTotalInjFlowrates.Text = "Total injection flowrates";
            // 
            // qvaltxtTotalGasInjectionFlow
            // 
            qvaltxtTotalGasInjectionFlow.Caption = "";
            qvaltxtTotalGasInjectionFlow.Location = new System.Drawing.Point(260, 19);
            qvaltxtTotalGasInjectionFlow.Margin1 = 20;
            qvaltxtTotalGasInjectionFlow.Margin2 = 70;
            qvaltxtTotalGasInjectionFlow.Name = "qvaltxtTotalGasInjectionFlow";
            qvaltxtTotalGasInjectionFlow.ReadOnly = true;
            qvaltxtTotalGasInjectionFlow.Size = new System.Drawing.Size(130, 24);
            qvaltxtTotalGasInjectionFlow.TabIndex = 3;
            // 
            // lblGasInjFlow
            // 
            this.lblGasInjFlow.AutoSize = true;
            this.lblGasInjFlow.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGasInjFlow.Location = new System.Drawing.Point(226, 22);
            this.lblGasInjFlow.Name = "lblGasInjFlow";
            this.lblGasInjFlow.Size = new System.Drawing.Size(26, 13);
            this.lblGasInjFlow.TabIndex = 2;
            this.lblGasInjFlow.Text = "Gas";
            this.lblGasInjFlow.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // qvaltxtTotalWaterInjectionFlow
            // 
            qvaltxtTotalWaterInjectionFlow.Caption = "";
            qvaltxtTotalWaterInjectionFlow.Location = new System.Drawing.Point(78, 17);
            qvaltxtTotalWaterInjectionFlow.Margin1 = 20;
            qvaltxtTotalWaterInjectionFlow.Margin2 = 70;
            qvaltxtTotalWaterInjectionFlow.Name = "qvaltxtTotalWaterInjectionFlow";
            qvaltxtTotalWaterInjectionFlow.ReadOnly = true;
            qvaltxtTotalWaterInjectionFlow.Size = new System.Drawing.Size(130, 24);
            qvaltxtTotalWaterInjectionFlow.TabIndex = 1;
            // 
            // lblWaterInjFlow
            // 
            this.lblWaterInjFlow.AutoSize = true;
            this.lblWaterInjFlow.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWaterInjFlow.Location = new System.Drawing.Point(44, 20);
            this.lblWaterInjFlow.Name = "lblWaterInjFlow";
            this.lblWaterInjFlow.Size = new System.Drawing.Size(36, 13);
            this.lblWaterInjFlow.TabIndex = 0;
            this.lblWaterInjFlow.Text = "Water";
            this.lblWaterInjFlow.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // gbWellEnd
            // 
            gbWellEnd.Controls.Add(lblWellEndWaterDepth);
            gbWellEnd.Controls.Add(lblWellEndName);
            gbWellEnd.Controls.Add(qvaltxtWellEndAlias);
            gbWellEnd.Controls.Add(qvaltxtWellEndWaterDepth);
            gbWellEnd.Location = new System.Drawing.Point(166, 8);
            gbWellEnd.Name = "gbWellEnd";
            gbWellEnd.Size = new System.Drawing.Size(413, 47);
            gbWellEnd.TabIndex = 1;
            gbWellEnd.TabStop = false;
            gbWellEnd.Text = "Well end";
            // 
            // lblWellEndWaterDepth
            // 
            this.lblWellEndWaterDepth.AutoSize = true;
            this.lblWellEndWaterDepth.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWellEndWaterDepth.Location = new System.Drawing.Point(251, 22);
            this.lblWellEndWaterDepth.Name = "lblWellEndWaterDepth";
            this.lblWellEndWaterDepth.Size = new System.Drawing.Size(66, 13);
            this.lblWellEndWaterDepth.TabIndex = 3;
            this.lblWellEndWaterDepth.Text = "Water depth";
            this.lblWellEndWaterDepth.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblWellEndName
            // 
            this.lblWellEndName.AutoSize = true;
            this.lblWellEndName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWellEndName.Location = new System.Drawing.Point(20, 22);
            this.lblWellEndName.Name = "lblWellEndName";
            this.lblWellEndName.Size = new System.Drawing.Size(35, 13);
            this.lblWellEndName.TabIndex = 2;
            this.lblWellEndName.Text = "Name";
            this.lblWellEndName.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // qvaltxtWellEndAlias
            // 
            qvaltxtWellEndAlias.Caption = "";
            qvaltxtWellEndAlias.Location = new System.Drawing.Point(23, 19);
            qvaltxtWellEndAlias.Margin1 = 45;
            qvaltxtWellEndAlias.Margin2 = 210;
            qvaltxtWellEndAlias.Name = "qvaltxtWellEndAlias";
            qvaltxtWellEndAlias.ReadOnly = true;
            qvaltxtWellEndAlias.Size = new System.Drawing.Size(225, 24);
            qvaltxtWellEndAlias.TabIndex = 0;
            qvaltxtWellEndAlias.TabStop = false;
            // 
            // qvaltxtWellEndWaterDepth
            // 
            qvaltxtWellEndWaterDepth.Caption = "";
            qvaltxtWellEndWaterDepth.Location = new System.Drawing.Point(254, 19);
            qvaltxtWellEndWaterDepth.Margin1 = 75;
            qvaltxtWellEndWaterDepth.Margin2 = 125;
            qvaltxtWellEndWaterDepth.Name = "qvaltxtWellEndWaterDepth";
            qvaltxtWellEndWaterDepth.ReadOnly = true;
            qvaltxtWellEndWaterDepth.Size = new System.Drawing.Size(140, 24);
            qvaltxtWellEndWaterDepth.TabIndex = 1;
            qvaltxtWellEndWaterDepth.TabStop = false;
            // 
            // gbTieBackEnd
            // 
            gbTieBackEnd.Controls.Add(lblTieBackEndWaterDepth);
            gbTieBackEnd.Controls.Add(lblTieBackEndName);
            gbTieBackEnd.Controls.Add(qvaltxtTiebackEndAlias);
            gbTieBackEnd.Controls.Add(qvaltxtTiebackEndWaterDepth);
            gbTieBackEnd.Location = new System.Drawing.Point(588, 8);
            gbTieBackEnd.Name = "gbTieBackEnd";
            gbTieBackEnd.Size = new System.Drawing.Size(413, 47);
            gbTieBackEnd.TabIndex = 2;
            gbTieBackEnd.TabStop = false;
            gbTieBackEnd.Text = "Tie-back end";
            // 
            // lblTieBackEndWaterDepth
            // 
            this.lblTieBackEndWaterDepth.AutoSize = true;
            this.lblTieBackEndWaterDepth.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTieBackEndWaterDepth.Location = new System.Drawing.Point(251, 22);
            this.lblTieBackEndWaterDepth.Name = "lblTieBackEndWaterDepth";
            this.lblTieBackEndWaterDepth.Size = new System.Drawing.Size(66, 13);
            this.lblTieBackEndWaterDepth.TabIndex = 4;
            this.lblTieBackEndWaterDepth.Text = "Water depth";
            this.lblTieBackEndWaterDepth.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblTieBackEndName
            // 
            this.lblTieBackEndName.AutoSize = true;
            this.lblTieBackEndName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTieBackEndName.Location = new System.Drawing.Point(20, 22);
            this.lblTieBackEndName.Name = "lblTieBackEndName";
            this.lblTieBackEndName.Size = new System.Drawing.Size(35, 13);
            this.lblTieBackEndName.TabIndex = 3;
            this.lblTieBackEndName.Text = "Name";
            this.lblTieBackEndName.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // qvaltxtTiebackEndAlias
            // 
            qvaltxtTiebackEndAlias.Caption = "";
            qvaltxtTiebackEndAlias.Location = new System.Drawing.Point(23, 19);
            qvaltxtTiebackEndAlias.Margin1 = 40;
            qvaltxtTiebackEndAlias.Margin2 = 210;
            qvaltxtTiebackEndAlias.Name = "qvaltxtTiebackEndAlias";
            qvaltxtTiebackEndAlias.ReadOnly = true;
            qvaltxtTiebackEndAlias.Size = new System.Drawing.Size(225, 24);
            qvaltxtTiebackEndAlias.TabIndex = 0;
            qvaltxtTiebackEndAlias.TabStop = false;
            // 
            // qvaltxtTiebackEndWaterDepth
            // 
            qvaltxtTiebackEndWaterDepth.Caption = "";
            qvaltxtTiebackEndWaterDepth.Location = new System.Drawing.Point(254, 19);
            qvaltxtTiebackEndWaterDepth.Margin1 = 75;
            qvaltxtTiebackEndWaterDepth.Margin2 = 125;
            qvaltxtTiebackEndWaterDepth.Name = "qvaltxtTiebackEndWaterDepth";
            qvaltxtTiebackEndWaterDepth.ReadOnly = true;
            qvaltxtTiebackEndWaterDepth.Size = new System.Drawing.Size(140, 24);
            qvaltxtTiebackEndWaterDepth.TabIndex = 1;
            qvaltxtTiebackEndWaterDepth.TabStop = false;
            // 
            // gbUmbConnections
            // 
            gbUmbConnections.Controls.Add(qvalchkUmbConnections);
            gbUmbConnections.Controls.Add(cmpcmdUmbilicalProperties);
            gbUmbConnections.Location = new System.Drawing.Point(349, 566);
            gbUmbConnections.Name = "gbUmbConnections";
            gbUmbConnections.Size = new System.Drawing.Size(161, 57);
            gbUmbConnections.TabIndex = 15;
            gbUmbConnections.TabStop = false;
            gbUmbConnections.Text = "Umbilical connections";
            // 
            // qvalchkUmbConnections
            // 
            qvalchkUmbConnections.Caption = "";
            qvalchkUmbConnections.Location = new System.Drawing.Point(115, -1);
            qvalchkUmbConnections.Name = "qvalchkUmbConnections";
            qvalchkUmbConnections.Size = new System.Drawing.Size(40, 18);
            qvalchkUmbConnections.TabIndex = 0;
            // 
            // cmpcmdUmbilicalProperties
            // 
            cmpcmdUmbilicalProperties.Caption = "Umbilical properties";
            cmpcmdUmbilicalProperties.Location = new System.Drawing.Point(18, 24);
            cmpcmdUmbilicalProperties.MinimumSize = new System.Drawing.Size(120, 20);
            cmpcmdUmbilicalProperties.Name = "cmpcmdUmbilicalProperties";
            cmpcmdUmbilicalProperties.Size = new System.Drawing.Size(128, 20);
            cmpcmdUmbilicalProperties.TabIndex = 1;
            cmpcmdUmbilicalProperties.TabStop = false;
            cmpcmdUmbilicalProperties.Click += cmpcmdUmbilicalProperties_Click;
            // 
            // gbFlowlineLayVessel
            // 
            gbFlowlineLayVessel.Controls.Add(qvalcboLayVessel);
            gbFlowlineLayVessel.Location = new System.Drawing.Point(516, 566);
            gbFlowlineLayVessel.Name = "gbFlowlineLayVessel";
            gbFlowlineLayVessel.Size = new System.Drawing.Size(165, 57);
            gbFlowlineLayVessel.TabIndex = 16;
            gbFlowlineLayVessel.TabStop = false;
            gbFlowlineLayVessel.Text = "Flowline lay vessel";
            // 
            // qvalcboLayVessel
            // 
            qvalcboLayVessel.Caption = "";
            qvalcboLayVessel.Location = new System.Drawing.Point(8, 22);
            qvalcboLayVessel.Margin1 = 10;
            qvalcboLayVessel.Margin2 = 135;
            qvalcboLayVessel.Name = "qvalcboLayVessel";
            qvalcboLayVessel.Size = new System.Drawing.Size(140, 24);
            qvalcboLayVessel.TabIndex = 1;
            qvalcboLayVessel.UseEnumeration = false;
            // 
            // frmSubseaLink
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            ClientSize = new System.Drawing.Size(1008, 666);
            Controls.Add(qValueContainer1);
            Name = "frmSubseaLink";
            Text = "Subsea link properties";
            Controls.SetChildIndex(qValueContainer1, 0);
            Controls.SetChildIndex(qvalcntMain, 0);
            Controls.SetChildIndex(pnlButtons, 0);
            qvalcntMain.ResumeLayout(false);
            qvalcntMain.PerformLayout();
            pnlButtons.ResumeLayout(false);
            gbGeneral.ResumeLayout(false);
            gbGeneral.PerformLayout();
            gbTotalProductionFlowrates.ResumeLayout(false);
            gbTotalProductionFlowrates.PerformLayout();
            tabFlowlines.ResumeLayout(false);
            tabPipelineSizing.ResumeLayout(false);
            tabPipelineSizing.PerformLayout();
            gbGasLiftSizingTab.ResumeLayout(false);
            qvalcntGasLiftSizingTab.ResumeLayout(false);
            gbTestServiceSizingTab.ResumeLayout(false);
            qvalcntTestServiceSizingTab.ResumeLayout(false);
            gbGISizingTab.ResumeLayout(false);
            qvalcntGasInjectionSizingTab.ResumeLayout(false);
            gbWISizingTab.ResumeLayout(false);
            qvalcntWaterInjectionSizingTab.ResumeLayout(false);
            gbProductionSizingTab.ResumeLayout(false);
            qvalcntProductionSizingTab.ResumeLayout(false);
            tabCoatingInsulation.ResumeLayout(false);
            tabCoatingInsulation.PerformLayout();
            gbGasLiftCoatingAndInsulation.ResumeLayout(false);
            qvalcntGasLiftCoatingAndInsulationTab.ResumeLayout(false);
            gbTestServiceCoatingAndInsulation.ResumeLayout(false);
            qvalcntTestServiceCoatingAndInsulationTab.ResumeLayout(false);
            gbGasInjectionCoatingAndInsulation.ResumeLayout(false);
            qvalcntGasInjectionCoatingAndInsulationTab.ResumeLayout(false);
            gbWaterInjectionCoatingAndInsulation.ResumeLayout(false);
            qvalcntWaterInjectionCoatingAndInsulationTab.ResumeLayout(false);
            gbProductionCoatingAndInsulation.ResumeLayout(false);
            qvalcntProductionCoatingAndInsulationTab.ResumeLayout(false);
            tabWellEndTermination.ResumeLayout(false);
            tabWellEndTermination.PerformLayout();
            gbGasLiftWellEndTermination.ResumeLayout(false);
            qvalcntGasLiftWellEndTerminationTab.ResumeLayout(false);
            gbTestServiceWellEndTermination.ResumeLayout(false);
            qvalcntTestServiceWellEndTerminationTab.ResumeLayout(false);
            gbGasInjectionWellEndTermination.ResumeLayout(false);
            qvalcntGasInjectionWellEndTerminationTab.ResumeLayout(false);
            gbWaterInjectionWellEndTermination.ResumeLayout(false);
            qvalcntWaterInjectionWellEndTerminationTab.ResumeLayout(false);
            gbProductionWellEndTermination.ResumeLayout(false);
            qvalcntProductionWellEndTerminationTab.ResumeLayout(false);
            tabTieBackTermination.ResumeLayout(false);
            tabTieBackTermination.PerformLayout();
            gbGasLiftTieBackTermination.ResumeLayout(false);
            qvalcntGasLiftTieBackEndTerminationTab.ResumeLayout(false);
            gbTestServiceTieBackTermination.ResumeLayout(false);
            qvalcntTestServiceTieBackEndTerminationTab.ResumeLayout(false);
            gbGasInjectionTieBackTermination.ResumeLayout(false);
            qvalcntGasInjectionTieBackEndTerminationTab.ResumeLayout(false);
            gbWaterInjectionTieBackTermination.ResumeLayout(false);
            qvalcntWaterInjectionTieBackEndTerminationTab.ResumeLayout(false);
            gbProductionTieBackTermination.ResumeLayout(false);
            qvalcntProductionTieBackEndTerminationTab.ResumeLayout(false);
            gbProduction.ResumeLayout(false);
            qvalcntProduction.ResumeLayout(false);
            gbChemicalInjection.ResumeLayout(false);
            qvalcntChemicalInjection.ResumeLayout(false);
            gbWI.ResumeLayout(false);
            qvalcntWaterInjection.ResumeLayout(false);
            gbGI.ResumeLayout(false);
            qvalcntGasInjection.ResumeLayout(false);
            gbTestService.ResumeLayout(false);
            qvalcntTestService.ResumeLayout(false);
            gbGasLift.ResumeLayout(false);
            qvalcntGasLift.ResumeLayout(false);
            gbTotalInjFlowrates.ResumeLayout(false);
            gbTotalInjFlowrates.PerformLayout();
            gbWellEnd.ResumeLayout(false);
            gbWellEnd.PerformLayout();
            gbTieBackEnd.ResumeLayout(false);
            gbTieBackEnd.PerformLayout();
            gbUmbConnections.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
