/*
 * Lists subsea flowline terminations in a multi-select tree list and lets the user edit the
 * selected ones together through shared multi-value controls. The constructor fills the list and
 * binds every control to the first termination's properties. Each selection change rebinds the
 * controls to the matching property of every selected termination. Each value change recalculates
 * the selected terminations, redraws their rows and rebinds every control except the one that
 * changed. The sub-type and material combo boxes keep in Tag the type their item list was built
 * for; a null Tag means the box was cleared, and rebinding skips it.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Core.Application;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Component.PipeSize;
using RalnoTo.Questor.Offshore;
using RalnoTo.Questor.Presentation.QValueControls;

namespace RalnoTo.Questor.Presentation
{
	internal partial class frmSubseaFlowlineTerminations : frmMultiQValueComponentExtraInputBase
	{
		#region Fields

		/// <summary>
		/// Shared by the diameter combo box at construction and on every selection refresh.
		/// </summary>
		private readonly SubseaSteelDiameterList _diameterList = new SubseaSteelDiameterList();
		/// <summary>
		/// Used for real values in list cells whose default unit is not millimetres; Qprc0dp below
		/// is used for millimetre values.
		/// </summary>
		private static readonly QPrecision Qprc3Sf = new QPrecision(QPrecisionType.SignificantFigures, 3);
		private static readonly QPrecision Qprc0dp = new QPrecision(QPrecisionType.DecimalPlaces, 0);
		/// <summary>
		/// True only while the constructor runs, so the selection handler ignores events raised
		/// while nodes are being appended.
		/// </summary>
		private readonly bool _initializing;

		// PipelineSizing form has its own material format, this is not the same as QUnitTypeId.Material
		private ListDictionary _steelMaterials = PipelineSizing.UIMaterialTypesSubsea();
		/// <summary>
		/// Holds the single Flexible entry and stays null until InitializeMaterialLists runs.
		/// </summary>
		private ListDictionary _flexibleMaterials;

		#endregion Fields

		#region Constructors

		/// <summary>
		/// _initializing is raised before InitializeComponent hooks SelectionChanged and is lowered
		/// only after the list is filled.
		/// </summary>
		public frmSubseaFlowlineTerminations(SubseaFlowlineTerminationCollection flowlineTerminationCollection)
			: base(flowlineTerminationCollection)
		{
			this._initializing = true;

			this.InitializeComponent();

			// Must come before InitializeQValueControls, because InitializeMaterialComboBox may
			// hand _flexibleMaterials to the material box.
			this.InitializeMaterialLists();
			this.InitializeQValueControls(flowlineTerminationCollection);

			this._initializing = false;
		}

		private void InitializeMaterialLists()
		{
			// Steel pipeline sizing doesn't use Flexible material, so remove for steel list
			_steelMaterials.Remove(Material.Flexible);

			// Required for material combo box - can't sent key-value mappings to UI lists :(
			_flexibleMaterials = new ListDictionary
			{
				{ Material.Flexible, PipelineSizing.MaterialTypeStringEn(Material.Flexible) }
			};
		}

		/// <summary>
		/// Clears the list and adds the terminations in FlowlineTerminationsOrderedList order,
		/// binding the controls only on the first one; count serves only to detect that first item.
		/// An empty collection leaves every control unbound.
		/// </summary>
		private void InitializeQValueControls(SubseaFlowlineTerminationCollection flowlineTerminationCollection)
		{
			xtlFlowlineTerminations.ClearNodes();
			int count = 0;
			var flowlineTerminationList = flowlineTerminationCollection.FlowlineTerminationsOrderedList;

			foreach (SubseaFlowlineTermination flowlineTermination in flowlineTerminationList)
			{
				AddFlowlineTerminationToList(flowlineTermination, xtlFlowlineTerminations);
				count++;

				// Since QValue controls can only deal with one component at a time, 
				// we need to initialize them to fill from the first line link found.
				if (count == 1)
				{
					QProperties properties = flowlineTermination.Properties;

					mqvalcboTermType.Items = RiserTypes.UiTerminationGeneralTypes(true, false, false);
					mqvalcboTermType.UseEnumeration = true;
					mqvalcboTermType.QValueList = new[] { properties["GeneralTerminationType"] };

					var tType = flowlineTermination.GeneralTerminationType;
					mqvalcboSubType.Items = RiserTypes.UiTerminationSpecificTypes(tType, false, true);
					// Records the general type these items were built for, so
					// RefreshSubTypeComboBox rebuilds them only when the selection's general type
					// differs.
					mqvalcboSubType.Tag = tType;
					mqvalcboSubType.UseEnumeration = true;
					mqvalcboSubType.QValueList = new[] { properties["SpecificTerminationType"] };

					InitializeMaterialComboBox(tType, flowlineTermination.SpecificTerminationType, properties["Material"]);

					mqvaltxtLength.QValueList = new[] { properties["Length"] };
					// Initialize gets the diameter list before QValueList is assigned, the same
					// order RefreshDiameterComboBox follows for later selections.
					mqvalcboDiameter.Initialize(_diameterList, properties["Diameter"]);
					mqvalcboDiameter.QValueList = new[] { properties["Diameter"] };
					mqvaltxtWallThickness.QValueList = new[] { properties["WallThickness"] };
					mqvaltxtCorrosionAllowance.QValueList = new[] { properties["CorrosionAllowance"] };
					mqvaltxtCladdingThickness.QValueList = new[] { properties["CladdingThickness"] };
				}
			}
		}

		/// <summary>
		/// The material box is bound only for riser terminations. Any other general type
		/// gets a null QValueList and no Tag.
		/// </summary>
		private void InitializeMaterialComboBox(TerminationTypeGeneral generalTerminationType, TerminationTypeSpecific specificTerminationType, QValue material)
		{
			// Initialize material combo box QValues correctly based on either Flexible or Steel Termination Type
			mqvalcboMaterial.UseEnumeration = true;
			// Riser with RiserFlexibleLazyS gets the flexible list and Tag Flexible; any other
			// riser gets the steel list and Tag Steel; a non-riser leaves the box unbound.
			if (generalTerminationType == TerminationTypeGeneral.Riser)  // Check the line ends at a riser
			{
				if (specificTerminationType == TerminationTypeSpecific.RiserFlexibleLazyS) // Check the riser is flexible
				{
					mqvalcboMaterial.Items = _flexibleMaterials;
					mqvalcboMaterial.Tag = GeneralFlowlineType.Flexible;
				}
				else
				{
					mqvalcboMaterial.Items = _steelMaterials;
					mqvalcboMaterial.Tag = GeneralFlowlineType.Steel;
				}
				mqvalcboMaterial.QValueList = new[] { material };
			}
			else
			{
				mqvalcboMaterial.QValueList = null;
			}
		}

		private void AddFlowlineTerminationToList(SubseaFlowlineTermination flowlineTermination, TreeList lst)
		{
			// The termination object becomes the node's first cell value, which is what the row
			// refresh matches on before Tag is set.
			lst.AppendNode(new object[] { flowlineTermination }, null);
			RefreshFlowlineTerminationRowInList(flowlineTermination, lst);
		}

		/// <summary>
		/// Finds the node by reference among the top-level nodes and throws if it is absent. Column
		/// 0 receives the Tag and alias; every other column shows the property named by its
		/// FieldName.
		/// </summary>
		private void RefreshFlowlineTerminationRowInList(SubseaFlowlineTermination flowlineTermination, TreeList lst)
		{
			TreeListNode node = null;
			foreach (TreeListNode n in lst.Nodes)
			{
				// A new node matches on its first cell; once that cell is overwritten with the
				// alias, later refreshes match on Tag instead.
				if (n.GetValue(0) == flowlineTermination || n.Tag == flowlineTermination)
				{
					node = n;
					break;
				}
			}
			if (node == null)
			{
				throw new InvalidOperationException("Flowline termination node should never be null.");
			}
			QProperties properties = flowlineTermination.Properties;

			// Now go through and set all of the column in the list that match property names
			foreach (TreeListColumn column in lst.Columns)
			{
				// Note: Index 0 is reserved for names, so don't index column 0 in a qValue list.
				if (0 != column.AbsoluteIndex)
				{
					QProperties thisCompProperties = null;

					// Every column in the designer carries this Tag; any other value is rejected.
					if (column.Tag.ToString() == "FlowlineTermination")
					{
						thisCompProperties = properties;
					}
					else
					{
						throw new InvalidOperationException(string.Format("Unknown list column type {0}", column.Tag));
					}

					string propertyName = column.FieldName;
					QValue curQValue = thisCompProperties[propertyName];

					// Null property values are shown as "-".
					if (curQValue.IsNull)
					{
						node.SetValue(propertyName, "-");
					}
					else
					{
						switch (curQValue.Type)
						{
							case QValueType.Real:
								// Get the value and format it correctly
								QUnit units = curQValue.QUnitCategory.DefaultQUnit;

								// limit precision depending on value type
								QPrecision precision = units.ID == QUnitID.Length_Millimetres ? Qprc0dp : Qprc3Sf;

								// Millimetre values are rounded to 0 decimal places and all other
								// real values to 3 significant figures, each in the category's
								// default unit.
								double qVal = curQValue.ToDouble(precision, units.ID);
								string val = qVal.ToString();
								// Dimensionless values show the bare number; all others append a
								// space and the unit abbreviation.
								if (units.ID != QUnitID.Dimensionless_Dimensionless)
								{
									// Unit doesn't render abbreviation to QValue setValue
									val = string.Concat(val, " ", units.Abbr);
								}
								node.SetValue(propertyName, val);
								break;
							case QValueType.Boolean:
								// Boolean properties are shown as Yes or No.
								var val2 = "No";
								if (curQValue.ToBoolean())
									val2 = "Yes";
								node.SetValue(propertyName, val2);
								break;
							default:
								// Get other value hopefully a string value. :(
								node.SetValue(propertyName, curQValue.ToString());
								break;
						}
					}
				}
				else
				{
					// This Tag is what SelectedFlowlineTerminations casts back, so every added
					// node must pass through here.
					node.Tag = flowlineTermination;
					node.SetValue("Alias", flowlineTermination.Alias);
				}
			}
		}

		#endregion Constructors

		#region Private Methods

		/// <summary>
		/// When this diameter comboBox is initialized it runs through the loop setting the first QValue to the Digits control and others to the units control
		/// Since we want digits and units we need to re-intialize here to make sure we always update the right control with the right qvalues
		/// </summary>
		private void RefreshDiameterComboBox()
		{
			// With nothing selected, the diameter box keeps its previous initialization.
			if (SelectedFlowlineTerminations.Length > 0)
			{
				IQTechnicalEngine firstSelectedFlowlineTermination = SelectedFlowlineTerminations[0];
				mqvalcboDiameter.Initialize(_diameterList, firstSelectedFlowlineTermination.Properties["Diameter"]);
			}
		}

		/// <summary>
		/// Keeps the sub-type box when all selected terminations share one general type and
		/// rebuilds its items only when that type differs from Tag. An empty or mixed selection
		/// clears QValueList and Tag, so InitializeTerminationControls skips the box.
		/// </summary>
		private void RefreshSubTypeComboBox()
		{
			bool clearBox = true;
			if (SelectedFlowlineTerminations.Length > 0)
			{
				var prTerminationTypeGeneral = SelectedFlowlineTerminations[0].GeneralTerminationType;
				if (SelectedFlowlineTerminations.All(ft => ft.GeneralTerminationType == prTerminationTypeGeneral))
				{
					clearBox = false;
					if (mqvalcboSubType.Tag == null || (TerminationTypeGeneral)mqvalcboSubType.Tag != prTerminationTypeGeneral)
					{
						mqvalcboSubType.Items = RiserTypes.UiTerminationSpecificTypes(prTerminationTypeGeneral, false, true);
						mqvalcboSubType.Tag = prTerminationTypeGeneral;
					}
				}
			}
			if (clearBox)
			{
				mqvalcboSubType.QValueList = null;
				mqvalcboSubType.Tag = null;
			}
		}

		private void RefreshMaterialComboBox()
		{
			bool clearBox = true;
			var selectedSubseaFlowlineTerminations = SelectedFlowlineTerminations;
			if (selectedSubseaFlowlineTerminations.Length > 0)
			{
				// With at least one selection these two flags cannot both be true; a mix of
				// flexible and non-flexible riser materials leaves both false and clears the box.
				bool isMaterialSteel = selectedSubseaFlowlineTerminations.All(ft => ft.RiserMaterial != Material.Flexible);
				bool isMaterialFlexible = selectedSubseaFlowlineTerminations.All(ft => ft.RiserMaterial == Material.Flexible);
				if (isMaterialSteel || isMaterialFlexible)
				{
					clearBox = false;
					var prMatType = isMaterialSteel ? GeneralFlowlineType.Steel : GeneralFlowlineType.Flexible;
					if (mqvalcboMaterial.Tag == null || (GeneralFlowlineType)mqvalcboMaterial.Tag != prMatType)
					{
						mqvalcboMaterial.Items = isMaterialSteel ? _steelMaterials : _flexibleMaterials;
						mqvalcboMaterial.Tag = prMatType;
					}
				}
			}
			if (clearBox)
			{
				mqvalcboMaterial.QValueList = null;
				mqvalcboMaterial.Tag = null;
			}
		}

		/// <summary>
		/// Each selected termination is recalculated before its row is redrawn, so derived values
		/// appear in the list. The combo boxes are refreshed before rebinding because rebinding
		/// checks their Tags.
		/// </summary>
		private void RefreshForm(MultiQValueControl controlToExclude)
		{
			// Update Termination List
			foreach (SubseaFlowlineTermination flowlineTermination in SelectedFlowlineTerminations)
			{
				flowlineTermination.Calculate();
				RefreshFlowlineTerminationRowInList(flowlineTermination, xtlFlowlineTerminations);
			}
			// Update UI
			RefreshSubTypeComboBox();
			RefreshMaterialComboBox();
			// The control that raised the change is excluded so it is not rebound with the values
			// it just set.
			InitializeTerminationControls(SelectedFlowlineTerminations, controlToExclude);
		}

		private void InitializeTerminationControls(IReadOnlyCollection<SubseaFlowlineTermination> terminationList, MultiQValueControl controlToExclude)
		{
			InitializeTerminationControl(terminationList, this.mqvalcboTermType, "GeneralTerminationType", controlToExclude);
			if (this.mqvalcboSubType.Tag != null) this.InitializeTerminationControl(terminationList, this.mqvalcboSubType, "SpecificTerminationType", controlToExclude);
			if (this.mqvalcboMaterial.Tag != null) this.InitializeTerminationControl(terminationList, this.mqvalcboMaterial, "Material", controlToExclude);
			this.InitializeTerminationControl(terminationList, this.mqvaltxtLength, "Length", controlToExclude);
			this.InitializeTerminationControl(terminationList, this.mqvalcboDiameter, "Diameter", controlToExclude);
			this.InitializeTerminationControl(terminationList, this.mqvaltxtWallThickness, "WallThickness", controlToExclude);
			this.InitializeTerminationControl(terminationList, this.mqvaltxtCorrosionAllowance, "CorrosionAllowance", controlToExclude);
			this.InitializeTerminationControl(terminationList, this.mqvaltxtCladdingThickness, "CladdingThickness", controlToExclude);
		}

		/// <summary>
		/// Collects the named property from each termination in list order; an empty list yields an
		/// empty array.
		/// </summary>
		private void InitializeTerminationControl(IReadOnlyCollection<SubseaFlowlineTermination> terminationList, MultiQValueControl mqValueCtl, string propertyName, MultiQValueControl controlToExclude)
		{
			if (mqValueCtl != controlToExclude)
			{
				var qValues = new QValueList();

				foreach (IQTechnicalEngine flowlineTermination in terminationList)
				{

					qValues.Append(flowlineTermination.Properties[propertyName]);
				}

				mqValueCtl.QValueList = qValues.ToArray();
			}
		}

		/// <summary>
		/// Returns selected items in multi select tree list as array of components for cracking list of flowline termination
		/// </summary>
		private SubseaFlowlineTermination[] SelectedFlowlineTerminations
		{
			// Returns selected nodes in selection order, each cast from the Tag set during the row
			// refresh.
			get
			{
				List<SubseaFlowlineTermination> list = new List<SubseaFlowlineTermination>();
				foreach (TreeListNode n in xtlFlowlineTerminations.Selection)
				{
					SubseaFlowlineTermination subseaFlowlineTermination = (SubseaFlowlineTermination)n.Tag;
					list.Add(subseaFlowlineTermination);
				}
				return list.ToArray();
			}
		}

		#endregion Private Methods

		#region Event Handlers

		/// <summary>
		/// Diameter is reinitialized first, and sub-type and material are refreshed before
		/// InitializeTerminationControls reads their Tags; the label then shows the selection
		/// count.
		/// </summary>
		private void xtlFlowlineTerminations_SelectionChanged(object sender, EventArgs e)
		{
			if (!this._initializing)
			{
				this.RefreshDiameterComboBox();
				this.RefreshSubTypeComboBox();
				this.RefreshMaterialComboBox();
				var selFts = this.SelectedFlowlineTerminations; 
				this.InitializeTerminationControls(selFts, null);
				lblViewingDetails.Text = string.Format("Editing details for {0} riser / tie-in(s)", selFts.Length);
			}
		}

		private void cmdSelectNone_Click(object sender, EventArgs e)
		{
			xtlFlowlineTerminations.Selection.Clear();
			xtlFlowlineTerminations.FocusedNode = null; // Needed to remove focused node
		}

		private void cmdSelectAll_Click(object sender, EventArgs e)
		{
			// Adds every top-level node to the selection, which raises SelectionChanged and
			// rebinds the controls.
			xtlFlowlineTerminations.Selection.Add(xtlFlowlineTerminations.Nodes);
		}

		#endregion Event Handlers

		#region Event Handlers - Form

		/// <summary>
		/// Hides the form while restoring the saved location and size under the
		/// FlowlineTerminationsUI key, passing CenterParent as the start position.
		/// </summary>
		private void frmSubseaFlowlineTerminations_Load(object sender, EventArgs e)
		{
			QSettings settings = new QSettings(QSettingType.User, UserData.QuestorSettingsFilename);
			Visible = false;
			settings.GetFormLocationAndSizeSettings(this, FormStartPosition.CenterParent, "FlowlineTerminationsUI");
			Visible = true;
		}

		/// <summary>
		/// Stores the location and size under the same key read on Load and writes the user
		/// settings file.
		/// </summary>
		private void frmSubseaFlowlineTerminations_FormClosed(object sender, FormClosedEventArgs e)
		{
			QSettings settings = new QSettings(QSettingType.User, UserData.QuestorSettingsFilename);
			settings.SetFormLocationAndSizeSettings(this, "FlowlineTerminationsUI");
			settings.WriteSettings();
		}

		#endregion

		#region Event Handlers - Controls

		/// <summary>
		/// The sender is the control the user changed, and it is excluded from rebinding.
		/// </summary>
		private void mqvalcntMain_ValueChanged(object sender, EventArgs e)
		{
			MultiQValueControl c = (MultiQValueControl)sender;
			RefreshForm(c);
		}

		private void mqvalcntMain_LockStatusChanged(object sender, EventArgs e)
		{
			MultiQValueControl c = (MultiQValueControl)sender;
			if (c != null)
			{
				// Only a LockChanged status triggers a refresh, which rebinds every control with
				// none excluded.
				if (c.LockStatus == MultiLockStatus.LockChanged)
				{
					RefreshForm(null);
				}
			}
		}

		#endregion Event Handlers - Controls
	}
}
