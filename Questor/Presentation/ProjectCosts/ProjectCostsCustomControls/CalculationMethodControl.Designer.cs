namespace RalnoTo.Questor.Presentation.ProjectCosts.ProjectCostsCustomControls
{
    partial class CalculationMethodControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblCurrency = new System.Windows.Forms.Label();
            this.lblPercentage = new System.Windows.Forms.Label();
            this.qValueTextBox2 = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qValueTextBox1 = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
            this.qvrbCalculationMethod = new RalnoTo.Questor.Presentation.QValueControls.QValueRadioButton();
            this.SuspendLayout();
            //
            // lblCurrency
            //
            this.lblCurrency.AutoSize = true;
            this.lblCurrency.Location = new System.Drawing.Point(325, 3);
            this.lblCurrency.Name = "lblCurrency";
            this.lblCurrency.Size = new System.Drawing.Size(72, 13);
            this.lblCurrency.TabIndex = 12;
            this.lblCurrency.Text = "Million WWW";
            this.lblCurrency.TextAlign = System.Drawing.ContentAlignment.TopRight;
            //
            // lblPercentage
            //
            this.lblPercentage.AutoSize = true;
            this.lblPercentage.Location = new System.Drawing.Point(138, 3);
            this.lblPercentage.Name = "lblPercentage";
            this.lblPercentage.Size = new System.Drawing.Size(15, 13);
            this.lblPercentage.TabIndex = 11;
            this.lblPercentage.Text = "%";
            //
            // qValueTextBox2
            //
            this.qValueTextBox2.Caption = "";
            this.qValueTextBox2.Location = new System.Drawing.Point(217, 0);
            this.qValueTextBox2.Margin1 = 15;
            this.qValueTextBox2.Margin2 = 97;
            this.qValueTextBox2.Name = "qValueTextBox2";
            this.qValueTextBox2.QValue = null;
            this.qValueTextBox2.Size = new System.Drawing.Size(102, 24);
            this.qValueTextBox2.TabIndex = 10;
            //
            // qValueTextBox1
            //
            this.qValueTextBox1.Caption = "";
            this.qValueTextBox1.Location = new System.Drawing.Point(33, 0);
            this.qValueTextBox1.Margin1 = 15;
            this.qValueTextBox1.Margin2 = 97;
            this.qValueTextBox1.Name = "qValueTextBox1";
            this.qValueTextBox1.QValue = null;
            this.qValueTextBox1.Size = new System.Drawing.Size(107, 24);
            this.qValueTextBox1.TabIndex = 9;
            //
            // qvrbCalculationMethod
            //
            this.qvrbCalculationMethod.Location = new System.Drawing.Point(0, 0);
            this.qvrbCalculationMethod.Name = "qvrbCalculationMethod";
            this.qvrbCalculationMethod.QValue = null;
            this.qvrbCalculationMethod.Size = new System.Drawing.Size(222, 24);
            this.qvrbCalculationMethod.TabIndex = 8;
            //
            // CalculationMethodControl
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblCurrency);
            this.Controls.Add(this.qValueTextBox2);
            this.Controls.Add(this.lblPercentage);
            this.Controls.Add(this.qValueTextBox1);
            this.Controls.Add(this.qvrbCalculationMethod);
            this.Name = "CalculationMethodControl";
            this.Size = new System.Drawing.Size(409, 23);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblCurrency;
        private System.Windows.Forms.Label lblPercentage;
        private QValueControls.QValueTextBox qValueTextBox2;
        private QValueControls.QValueTextBox qValueTextBox1;
        private QValueControls.QValueRadioButton qvrbCalculationMethod;
    }
}
