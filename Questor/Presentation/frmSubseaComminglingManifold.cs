/*
 * Properties dialog for a subsea manifold subcomponent. It binds value controls to the manifold's
 * property set and commits or undoes the edits when closed. The multiphase-pumping checkbox drives
 * whether the pump properties button is enabled. That enabled state is read from the stored
 * property, not from the control. On OK, the parent subsea component refreshes its GUI actions and
 * daisy chaining. On Cancel, changes made within the subcomponent are undone through
 * DomainManager.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Domain;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Presentation.QValueControls;
using RalnoTo.Questor.QuestorShared;

namespace RalnoTo.Questor.Presentation
{
    internal partial class frmSubseaComminglingManifold : frmQValueSubComponentBase
    {
        private readonly SubseaManifold _manifoldComponent;
        private readonly QProperties _properties;

        public frmSubseaComminglingManifold(SubseaManifold subseaManifoldComponent, Subsea subseaComponent) : base(subseaManifoldComponent, subseaComponent)
        {
            _manifoldComponent = subseaManifoldComponent;
            var technicalEngine = (IQTechnicalEngine) subseaManifoldComponent;
            _properties = technicalEngine.Properties;
	        // The designer controls must exist before InitializeForm assigns their QValues.
	        InitializeComponent();
			InitializeForm();
        }

        private void InitializeForm()
        {
            Text = _subComponent.Alias + " properties";
            InitializeQValueControls();
        }

        /// <summary>
        /// Only water depth, HIPPS, SDU and multiphase pumping are bound here. The enabling state
        /// is then set once to match the loaded value.
        /// </summary>
        private void InitializeQValueControls()
        {
            qvaltxtManifoldWaterDepth.QValue = _properties["WaterDepth"];
            qvalchkHipps.QValue = _properties["Hipps"];
            qvalchkSdu.QValue = _properties["SubseaDistributionUnitSelected"];
            qvalchkMultiphasePumping.QValue = _properties["MultiphasePumpingSelected"];
            UpdateMultiphasePumpingEnabling();
        }

        private void UpdateMultiphasePumpingEnabling()
        {
            cmpcmdMultiphasePumping.Enabled = _properties["MultiphasePumpingSelected"].ToBoolean();
        }

        protected override void OnOK(CancelEventArgs e)
        {
            base.OnOK(e);
            // The parent is refreshed only when the base OK handling did not cancel the close. The
            // wait cursor covers both update calls.
            if (!e.Cancel)
            {
                Cursor.Current = Cursors.WaitCursor;
                var parentSubseaComponent = (Subsea) _parentComponent;
                parentSubseaComponent.UpdateUserSubseaGUIActions();
                parentSubseaComponent.UpdateDaisyChaining();
                Cursor.Current = Cursors.Default;
            }
        }

        protected override void OnCancel(CancelEventArgs e)
        {
            DomainManager.Instance().UndoChangeWithinSubComponent(_subComponent, _parentComponent.SubProject);
        }

		private void cmpcmdMultiphasePumping_Click(object sender, EventArgs e)
		{
			// If the manifold has no pump of this type, the click does nothing.
			var multiphasePump = _manifoldComponent.MultiphasePump as MultiphasePump;
			if (multiphasePump != null)
			{
				// Pending parent changes are applied before the pump dialog opens, and the dialog
				// is disposed when it closes.
				_parentComponent.ApplyChanges();

				using (var dialog = new CoreUI.SharedComponents.frmMultiphasePump(multiphasePump, _subComponent))
				{
					dialog.ShowDialog();
				}
			}
		}

		private void qvalchkMultiphasePumping_ValueChanged(object sender, EventArgs e)
		{
			UpdateMultiphasePumpingEnabling();
		}

		/// <summary>
		/// The button state is re-evaluated only when the sender is a value control whose value is
		/// not null and not locked.
		/// </summary>
		private void qvalchkMultiphasePumping_LockStatusChanged(object sender, EventArgs e)
		{
			var multiphasePumpingSelected = sender as QValueControl;
			if (multiphasePumpingSelected != null && !multiphasePumpingSelected.QValue.IsNull)
			{
				if (!multiphasePumpingSelected.QValue.IsLocked)
				{
					UpdateMultiphasePumpingEnabling();
				}
			}
		}
    }
}
