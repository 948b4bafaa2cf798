/*
 * Shows and edits the prefabrication values of whatever component is assigned to Component.
 * Setting Component passes it on as ComponentForSynchronisation when it is IRecalculable. It also
 * binds the six controls to the matching values of IPrefabricatedComponent. Any other component,
 * null included, disables the whole control and binds nothing.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Presentation.QValueControls;

namespace RalnoTo.Questor.Onshore.Presentation
{
	/// <summary>
	/// Prefabrication tab of the onshore input sheets: the prefabrication type and the module,
	/// piping spool and steelwork values of a component that is prefabricated. A component without
	/// prefabrication values leaves the controls empty and disabled.
	/// </summary>
	public class PrefabricationInput : QValueContainer
	{
		/// <summary>
		/// Holds the assigned component even when it is not prefabricated, so the getter returns
		/// exactly what was set.
		/// </summary>
		private QFieldDevComponent _Component;
		private GroupBox grpPrefabrication;
		private QValueComboBox qvalcboPrefabType;
		private QValueTextBox qvaltxtModulePct;
		private QValueCheckBox qvalchkPipingSpoolsPresent;
		private QValueTextBox qvaltxtPipingSpoolsPct;
		private QValueCheckBox qvalchkSteelworkPresent;
		private QValueTextBox qvaltxtSteelworkPct;

		/// <summary>
		/// Constructor
		/// </summary>
		public PrefabricationInput()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The component whose prefabrication values are shown; it recalculates them on a change.
		/// </summary>
		[Browsable(false)]
		[DefaultValue(null)]
		public QFieldDevComponent Component
		{
			get { return _Component; }
			set
			{
				_Component = value;
				IPrefabricatedComponent prefab = value as IPrefabricatedComponent;
				this.ComponentForSynchronisation = value as IRecalculable;
				this.Enabled = prefab != null;
				// Returns before any binding, so a disabled tab keeps whatever values its controls
				// were last bound to.
				if (prefab == null)
				{
					return;
				}
				// The combo is switched to enumeration mode before PrefabType is bound to it.
				qvalcboPrefabType.UseEnumeration = true;
				qvalcboPrefabType.QValue = prefab.PrefabType;
				qvaltxtModulePct.QValue = prefab.ModulePct;
				qvalchkPipingSpoolsPresent.QValue = prefab.PipingSpoolsPresent;
				qvaltxtPipingSpoolsPct.QValue = prefab.PipingSpoolsPct;
				qvalchkSteelworkPresent.QValue = prefab.SteelworkPresent;
				qvaltxtSteelworkPct.QValue = prefab.SteelworkPct;
			}
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.grpPrefabrication = new System.Windows.Forms.GroupBox();
			this.qvalcboPrefabType = new RalnoTo.Questor.Presentation.QValueControls.QValueComboBox();
			this.qvaltxtModulePct = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvalchkPipingSpoolsPresent = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
			this.qvaltxtPipingSpoolsPct = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.qvalchkSteelworkPresent = new RalnoTo.Questor.Presentation.QValueControls.QValueCheckBox();
			this.qvaltxtSteelworkPct = new RalnoTo.Questor.Presentation.QValueControls.QValueTextBox();
			this.grpPrefabrication.SuspendLayout();
			this.SuspendLayout();
			// 
			// grpPrefabrication
			// 
			this.grpPrefabrication.Controls.Add(this.qvalcboPrefabType);
			this.grpPrefabrication.Controls.Add(this.qvaltxtModulePct);
			this.grpPrefabrication.Controls.Add(this.qvalchkPipingSpoolsPresent);
			this.grpPrefabrication.Controls.Add(this.qvaltxtPipingSpoolsPct);
			this.grpPrefabrication.Controls.Add(this.qvalchkSteelworkPresent);
			this.grpPrefabrication.Controls.Add(this.qvaltxtSteelworkPct);
			this.grpPrefabrication.Location = new System.Drawing.Point(8, 8);
			this.grpPrefabrication.Name = "grpPrefabrication";
			this.grpPrefabrication.Size = new System.Drawing.Size(288, 184);
			this.grpPrefabrication.TabIndex = 0;
			this.grpPrefabrication.TabStop = false;
			this.grpPrefabrication.Text = "Prefabrication";
			// 
			// qvalcboPrefabType
			// 
			this.qvalcboPrefabType.Location = new System.Drawing.Point(8, 20);
			this.qvalcboPrefabType.Name = "qvalcboPrefabType";
			this.qvalcboPrefabType.Size = new System.Drawing.Size(272, 22);
			this.qvalcboPrefabType.TabIndex = 0;
			// 
			// qvaltxtModulePct
			// 
			this.qvaltxtModulePct.Location = new System.Drawing.Point(8, 46);
			this.qvaltxtModulePct.Name = "qvaltxtModulePct";
			this.qvaltxtModulePct.Size = new System.Drawing.Size(272, 22);
			this.qvaltxtModulePct.TabIndex = 1;
			// 
			// qvalchkPipingSpoolsPresent
			// 
			this.qvalchkPipingSpoolsPresent.Location = new System.Drawing.Point(8, 72);
			this.qvalchkPipingSpoolsPresent.Name = "qvalchkPipingSpoolsPresent";
			this.qvalchkPipingSpoolsPresent.Size = new System.Drawing.Size(272, 22);
			this.qvalchkPipingSpoolsPresent.TabIndex = 2;
			// 
			// qvaltxtPipingSpoolsPct
			// 
			this.qvaltxtPipingSpoolsPct.Location = new System.Drawing.Point(8, 98);
			this.qvaltxtPipingSpoolsPct.Name = "qvaltxtPipingSpoolsPct";
			this.qvaltxtPipingSpoolsPct.Size = new System.Drawing.Size(272, 22);
			this.qvaltxtPipingSpoolsPct.TabIndex = 3;
			// 
			// qvalchkSteelworkPresent
			// 
			this.qvalchkSteelworkPresent.Location = new System.Drawing.Point(8, 124);
			this.qvalchkSteelworkPresent.Name = "qvalchkSteelworkPresent";
			this.qvalchkSteelworkPresent.Size = new System.Drawing.Size(272, 22);
			this.qvalchkSteelworkPresent.TabIndex = 4;
			// 
			// qvaltxtSteelworkPct
			// 
			this.qvaltxtSteelworkPct.Location = new System.Drawing.Point(8, 150);
			this.qvaltxtSteelworkPct.Name = "qvaltxtSteelworkPct";
			this.qvaltxtSteelworkPct.Size = new System.Drawing.Size(272, 22);
			this.qvaltxtSteelworkPct.TabIndex = 5;
			// 
			// PrefabricationInput
			// 
			this.Controls.Add(this.grpPrefabrication);
			this.Name = "PrefabricationInput";
			this.Size = new System.Drawing.Size(304, 278);
			this.grpPrefabrication.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
