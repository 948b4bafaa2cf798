using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using RalnoTo.Questor.Core.Application;
using RalnoTo.Questor.Domain;
using RalnoTo.Questor.Domain.Component;


namespace RalnoTo.Questor.Presentation.CustomControl
{
	internal partial class QInputSheetUserDefinedLibrary
	{
		private System.Windows.Forms.ComboBox cboUDLibrary;
		private System.Windows.Forms.Label label4;
		private System.ComponentModel.IContainer components;
		private Button btnAdd;
		private Button btnDelete;
		private ErrorProvider erpWarning;

		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QInputSheetUserDefinedLibrary));
			this.cboUDLibrary = new System.Windows.Forms.ComboBox();
			this.label4 = new System.Windows.Forms.Label();
			this.btnAdd = new System.Windows.Forms.Button();
			this.btnDelete = new System.Windows.Forms.Button();
			this.erpWarning = new ErrorProvider(components);
			((System.ComponentModel.ISupportInitialize)(this.erpWarning)).BeginInit();
			this.SuspendLayout();
			// 
			// cboUDLibrary
			// 
			this.cboUDLibrary.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboUDLibrary.Location = new System.Drawing.Point(40, 32);
			this.cboUDLibrary.Name = "cboUDLibrary";
			this.cboUDLibrary.Size = new System.Drawing.Size(240, 21);
			this.cboUDLibrary.TabIndex = 0;
			this.cboUDLibrary.SelectedIndexChanged += new System.EventHandler(this.cboUDLibrary_SelectedIndexChanged);
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(40, 16);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(240, 32);
			this.label4.TabIndex = 3;
			this.label4.Text = "Select user defined component from library";
			// 
			// btnAdd
			// 
			this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnAdd.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnAdd.Location = new System.Drawing.Point(16, 72);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(75, 23);
			this.btnAdd.TabIndex = 1;
			this.btnAdd.Text = "Add";
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// btnDelete
			// 
			this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnDelete.Location = new System.Drawing.Point(124, 72);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(75, 23);
			this.btnDelete.TabIndex = 1;
			this.btnDelete.Text = "Delete";
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// erpWarning
			// 
			this.erpWarning.ContainerControl = this;
			this.erpWarning.Icon = ((System.Drawing.Icon)(resources.GetObject("erpWarning.Icon")));
			// 
			// QInputSheetUserDefinedLibrary
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.Controls.Add(this.cboUDLibrary);
			this.Controls.Add(this.btnAdd);
			this.Controls.Add(this.btnDelete);
			this.Controls.Add(this.label4);
			this.Name = "QInputSheetUserDefinedLibrary";
			this.Size = new System.Drawing.Size(312, 96);
			this.Controls.SetChildIndex(this.label4, 0);
			this.Controls.SetChildIndex(this.btnDelete, 0);
			this.Controls.SetChildIndex(this.btnAdd, 0);
			this.Controls.SetChildIndex(this.cboUDLibrary, 0);
			((System.ComponentModel.ISupportInitialize)(this.erpWarning)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
