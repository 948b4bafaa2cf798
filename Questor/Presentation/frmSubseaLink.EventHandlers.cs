/*
 * Routes changes from the subsea link form's value controls to handlers for each line type:
 * production, water injection, gas injection, gas lift, test service and chemical injection. Each
 * handler rebuilds or refreshes the matching container controls. Every lock-status handler acts
 * only when the sender's value has become unlocked, and then follows the same path as a value
 * change. Senders are told apart by exact control name, or by a name fragment for insulation and
 * electrical heating, so renaming a control changes which branch runs. The OK, Cancel and Unlock
 * All overrides push the link's edits to the parent subsea, and Cancel first undoes the changes
 * within the sub-component.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using RalnoTo.Questor.Core;
using QValueControls = RalnoTo.Questor.Presentation.QValueControls;
using RalnoTo.Questor.CoreUI;
using RalnoTo.Questor.Domain;
using RalnoTo.Questor.Domain.Component;
using DevExpress.XtraTreeList;

namespace RalnoTo.Questor.Presentation
{
    public partial class frmSubseaLink : frmQValueSubComponentBase
    {
        #region Events

        /// <summary>
        /// For gas lift, test service and chemical injection, the named flowline component
        /// recalculates itself before its container is rebuilt, so the rebuilt controls show the
        /// recalculated values. The umbilical properties button is updated for every sender,
        /// whether or not a branch matched.
        /// </summary>
        private void qvalcntMain_ValueChanged(object sender, EventArgs e)
        {
            // The branches are tested in order and at most one runs. A sender that matches none
            // goes straight to the button update.
            if (IsControlForGasLiftNumberOfLinesOrMaterial(sender))
            {
                // The component is looked up by a literal name, so this string must match the name
                // of the sub-project's flowline component.
                var flowline = _subComponent.SubProject.FindComponentByName("GasLiftFlowline");
                flowline.CalculateMeOnly();

                InitializeGasLiftContainerControls();
            }
            else if (IsControlForTestServiceNumberOfLinesOrMaterial(sender))
            {
                var flowline = _subComponent.SubProject.FindComponentByName("TestServiceFlowline");
                flowline.CalculateMeOnly();

                InitializeTestServiceContainerControls();
            }
            else if (IsControlForChemicalInjectionSelection(sender))
            {
                var flowline = _subComponent.SubProject.FindComponentByName("ChemicalInjectionFlowline");
                flowline.CalculateMeOnly();

                InitializeChemicalInjectionContainerControls();
            }

            UpdateUmbilicalPropertiesButton();
        }

        /// <summary>
        /// Uses the same branching as qvalcntMain_ValueChanged, but runs nothing, not even the
        /// button update, when the sender's value ends up locked. Applying a lock is therefore
        /// ignored.
        /// </summary>
        private void qvalcntMain_LockStatusChanged(object sender, EventArgs e)
        {
            if (IsControlQValueUnlocking(sender))
            {
                if (IsControlForGasLiftNumberOfLinesOrMaterial(sender))
                {
                    var flowline = _subComponent.SubProject.FindComponentByName("GasLiftFlowline");
                    flowline.CalculateMeOnly();

                    InitializeGasLiftContainerControls();
                }
                else if (IsControlForTestServiceNumberOfLinesOrMaterial(sender))
                {
                    var flowline = _subComponent.SubProject.FindComponentByName("TestServiceFlowline");
                    flowline.CalculateMeOnly();

                    InitializeTestServiceContainerControls();
                }
                else if (IsControlForChemicalInjectionSelection(sender))
                {
                    var flowline = _subComponent.SubProject.FindComponentByName("ChemicalInjectionFlowline");
                    flowline.CalculateMeOnly();

                    InitializeChemicalInjectionContainerControls();
                }

                UpdateUmbilicalPropertiesButton();
            }
        }

        #region Pressure Locking Events

        //Production
        private void qvalradProductionPressureLocked_ValueChanged(object sender, EventArgs e)
        {
            // The value and lock events for each line type's pressure-locked radio button both
            // refresh that flowline's pressure lock by component name.
            RefreshPressureLock("ProductionFlowline");
        }

        private void qvalradProductionPressureLocked_LockStatusChanged(object sender, EventArgs e)
        {
            // The cast requires the sender to be a QValueRadioButton, and any other sender throws
            // InvalidCastException. The refresh runs only when the value has just been unlocked.
            if (!((QValueControls.QValueRadioButton)sender).QValue.IsLocked)
            {
                RefreshPressureLock("ProductionFlowline");
            }
        }

        //Water Injection
        private void qvalradWaterInjectionPressureLocked_ValueChanged(object sender, EventArgs e)
        {
            RefreshPressureLock("WaterInjectionFlowline");
        }

        private void qvalradWaterInjectionPressureLocked_LockStatusChanged(object sender, EventArgs e)
        {
            if (!((QValueControls.QValueRadioButton)sender).QValue.IsLocked)
            {
                RefreshPressureLock("WaterInjectionFlowline");
            }
        }

        //Gas Injection
        private void qvalradGasInjectionPressureLocked_ValueChanged(object sender, EventArgs e)
        {
            RefreshPressureLock("GasInjectionFlowline");
        }

        private void qvalradGasInjectionPressureLocked_LockStatusChanged(object sender, EventArgs e)
        {
            if (!((QValueControls.QValueRadioButton)sender).QValue.IsLocked)
            {
                RefreshPressureLock("GasInjectionFlowline");
            }
        }

        //Gas Lift
        private void qvalradGasLiftPressureLocked_ValueChanged(object sender, EventArgs e)
        {
            RefreshPressureLock("GasLiftFlowline");
        }

        private void qvalradGasLiftPressureLocked_LockStatusChanged(object sender, EventArgs e)
        {
            if (!((QValueControls.QValueRadioButton)sender).QValue.IsLocked)
            {
                RefreshPressureLock("GasLiftFlowline");
            }
        }

        //TestService
        private void qvalradTestServicePressureLocked_ValueChanged(object sender, EventArgs e)
        {
            RefreshPressureLock("TestServiceFlowline");
        }

        private void qvalradTestServicePressureLocked_LockStatusChanged(object sender, EventArgs e)
        {
            if (!((QValueControls.QValueRadioButton)sender).QValue.IsLocked)
            {
                RefreshPressureLock("TestServiceFlowline");
            }
        }

        #endregion Pressure Locking Events

        #region Production Line Events

        /// <summary>
        /// Container value events go straight to the shared handler, with no lock check.
        /// </summary>
        private void ProductionContainerValueChanged(object sender, EventArgs e)
        {
            HandleProductionValueChanges(sender);
        }

        /// <summary>
        /// Reuses the value-change path only on unlock, so locking a production value leaves the
        /// controls as they are.
        /// </summary>
        private void ProductionContainerLockStatusChanged(object sender, EventArgs e)
        {
            if (IsControlQValueUnlocking(sender))
            {
                HandleProductionValueChanges(sender);
            }
        }

        /// <summary>
        /// A change to the line count or material rebuilds the whole production container. Any
        /// other production value refreshes the line-count text box and both end terminations
        /// instead. In both cases the test service diameter is then recalculated and its container
        /// rebuilt.
        /// </summary>
        private void HandleProductionValueChanges(object sender)
        {
            if (IsControlForProductionNumberOfLinesOrMaterial(sender))
            {
                InitializeProductionContainerControls();
                TestServiceLineDiameterMayHaveChanged();
            }
            else
            {
                // Rebinds the text box to the current QValue in the properties, in case the change
                // replaced the count's QValue object.
                RefreshNumberOfFlowlines(qvaltxtNumberOfProductionLines, _ProductionFlowlineProperties);
                pletProductionWellEndTermination.RefreshValues();
                pletProductionTieBackEndTermination.RefreshValues();
                TestServiceLineDiameterMayHaveChanged();
            }

            // These run after either branch, so an insulation or heating control, which falls into
            // the else branch, can also trigger a container rebuild or tab refresh here.
            HandleInsulationChange(sender);
            HandleElectricalHeatingChange(sender);
        }

        #endregion Production Line Events

        #region Water Injection

        private void WaterInjectionContainerValueChanged(object sender, EventArgs e)
        {
            HandleWaterInjectionValueChanges(sender);
        }

        private void WaterInjectionContainerLockStatusChanged(object sender, EventArgs e)
        {
            if (IsControlQValueUnlocking(sender))
            {
                HandleWaterInjectionValueChanges(sender);
            }
        }

        /// <summary>
        /// Has the same shape as the production handler, but without the test service diameter step
        /// or the electrical heating handling.
        /// </summary>
        private void HandleWaterInjectionValueChanges(object sender)
        {
            if (IsControlForWaterInjectionNumberOfLinesOrMaterial(sender))
            {
                InitializeWaterInjectionContainerControls();
            }
            else
            {
                RefreshNumberOfFlowlines(qvaltxtNumberOfWaterInjectionLines, _WaterInjectionFlowlineProperties);
                pletWaterInjectionWellEndTermination.RefreshValues();
                pletWaterInjectionTieBackEndTermination.RefreshValues();
            }

            HandleInsulationChange(sender);
        }

        #endregion Water Injection

        #region Gas Injection

        private void GasInjectionContainerValueChanged(object sender, EventArgs e)
        {
            HandleGasInjectionValueChanges(sender);
        }

        private void GasInjectionContainerLockStatusChanged(object sender, EventArgs e)
        {
            if (IsControlQValueUnlocking(sender))
            {
                HandleGasInjectionValueChanges(sender);
            }
        }

        private void HandleGasInjectionValueChanges(object sender)
        {
            if (IsControlForGasInjectionNumberOfLinesOrMaterial(sender))
            {
                InitializeGasInjectionContainerControls();
            }
            else
            {
                RefreshNumberOfFlowlines(qvaltxtNumberOfGasInjectionLines, _GasInjectionFlowlineProperties);
                pletGasInjectionWellEndTermination.RefreshValues();
                pletGasInjectionTieBackEndTermination.RefreshValues();
            }

            HandleInsulationChange(sender);
        }

        #endregion Gas Injection

        #region TestService

        private void TestServiceContainerLockStatusChanged(object sender, EventArgs e)
        {
            if (IsControlQValueUnlocking(sender))
            {
                HandleTestServiceValueChanges(sender);
            }
        }

        private void TestServiceContainerValueChanged(object sender, EventArgs e)
        {
            HandleTestServiceValueChanges(sender);
        }

        /// <summary>
        /// Test service and gas lift have no line-count text box to refresh, so their else branch
        /// refreshes only the two end terminations.
        /// </summary>
        private void HandleTestServiceValueChanges(object sender)
        {
            if (IsControlForTestServiceNumberOfLinesOrMaterial(sender))
            {
                InitializeTestServiceContainerControls();
            }
            else
            {
                pletTestServiceWellEndTermination.RefreshValues();
                pletTestServiceTieBackEndTermination.RefreshValues();
            }

            HandleInsulationChange(sender);
            HandleElectricalHeatingChange(sender);
        }

        #endregion TestService

        #region Gas Lift

        private void GasLiftContainerLockStatusChanged(object sender, EventArgs e)
        {
            if (IsControlQValueUnlocking(sender))
            {
                HandleGasLiftValueChanges(sender);
            }
        }

        private void GasLiftContainerValueChanged(object sender, EventArgs e)
        {
            HandleGasLiftValueChanges(sender);
        }

        private void HandleGasLiftValueChanges(object sender)
        {
            if (IsControlForGasLiftNumberOfLinesOrMaterial(sender))
            {
                InitializeGasLiftContainerControls();
            }
            else
            {
                pletGasLiftWellEndTermination.RefreshValues();
                pletGasLiftTieBackEndTermination.RefreshValues();
            }

            HandleInsulationChange(sender);
        }

        #endregion Gas Lift

        #endregion Events

        #region Methods

        #region Onetime Client Side Events

        /// <summary>
        /// Binds the text box to the object stored under "NumberOfFlowlines". If that entry is not
        /// a QValue, the as-cast yields null and the text box gets null.
        /// </summary>
        private void RefreshNumberOfFlowlines(QValueControls.QValueTextBox textBox, QProperties flowlineProperties)
        {
            textBox.QValue = flowlineProperties["NumberOfFlowlines"] as QValue;
        }

        /// <summary>
        /// Production and test service match by name fragment with Contains, so every control whose
        /// name includes "ProductionInsulation" or "TestServiceInsulation" rebuilds its container.
        /// The other three types need the exact material combo name. The cast throws if the sender
        /// is not a QValueControl.
        /// </summary>
        private void HandleInsulationChange(object sender)
        {
            QValueControls.QValueControl qValueControl = (QValueControls.QValueControl)sender;
            if (qValueControl.Name.Contains("ProductionInsulation"))
            {
                InitializeProductionContainerControls();
            }
            else if (qValueControl.Name == "qvalcboWaterInjectionInsulationMaterial")
            {
                InitializeWaterInjectionContainerControls();
            }
            else if (qValueControl.Name == "qvalcboGasInjectionInsulationMaterial")
            {
                InitializeGasInjectionContainerControls();
            }
            else if (qValueControl.Name.Contains("TestServiceInsulation"))
            {
                InitializeTestServiceContainerControls();
            }
            else if (qValueControl.Name == "qvalcboGasLiftInsulationMaterial")
            {
                InitializeGasLiftContainerControls();
            }
        }

        /// <summary>
        /// Only production and test service are handled here. The sizing tab is refreshed in full,
        /// while the coating and insulation tab is refreshed with the changed control passed in.
        /// </summary>
        private void HandleElectricalHeatingChange(object sender)
        {
            QValueControls.QValueControl qValueControl = (QValueControls.QValueControl)sender;
            if (qValueControl.Name.Contains("ProductionElectricalHeating"))
            {
                qvalcntProductionSizingTab.RefreshValues();
                qvalcntProductionCoatingAndInsulationTab.RefreshValues(qValueControl);
            }
            else if (qValueControl.Name.Contains("TestServiceElectricalHeating"))
            {
                qvalcntTestServiceSizingTab.RefreshValues();
                qvalcntTestServiceCoatingAndInsulationTab.RefreshValues(qValueControl);
            }
        }

        /// <summary>
        /// Reads Name only when the sender's exact runtime type is QValueTextBox or QValueComboBox.
        /// Because GetType equality excludes subclasses, a derived control gives an empty name and
        /// false. For example, a QValueComboBox named "qvalcboProductionMaterial" returns true, and
        /// a QValueCheckBox with any name returns false.
        /// </summary>
        private bool IsControlForProductionNumberOfLinesOrMaterial(object sender)
        {
            bool result = false;
            string senderName = string.Empty;
            if (sender.GetType() == typeof(QValueControls.QValueTextBox))
            {
                senderName = ((QValueControls.QValueTextBox)sender).Name;
            }
            else if (sender.GetType() == typeof(QValueControls.QValueComboBox))
            {
                senderName = ((QValueControls.QValueComboBox)sender).Name;
            }

            if (senderName == "qvaltxtNumberOfProductionLines" || senderName == "qvalcboProductionMaterial")
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Uses the same exact-type and exact-name test as the production check, with the water
        /// injection control names.
        /// </summary>
        private bool IsControlForWaterInjectionNumberOfLinesOrMaterial(object sender)
        {
            bool result = false;
            string senderName = string.Empty;
            if (sender.GetType() == typeof(QValueControls.QValueTextBox))
            {
                senderName = ((QValueControls.QValueTextBox)sender).Name;
            }
            else if (sender.GetType() == typeof(QValueControls.QValueComboBox))
            {
                senderName = ((QValueControls.QValueComboBox)sender).Name;
            }

            if (senderName == "qvaltxtNumberOfWaterInjectionLines" || senderName == "qvalcboWaterInjectionMaterial")
            {
                result = true;
            }
            return result;
        }

        private bool IsControlForGasInjectionNumberOfLinesOrMaterial(object sender)
        {
            bool result = false;
            string senderName = string.Empty;
            if (sender.GetType() == typeof(QValueControls.QValueTextBox))
            {
                senderName = ((QValueControls.QValueTextBox)sender).Name;
            }
            else if (sender.GetType() == typeof(QValueControls.QValueComboBox))
            {
                senderName = ((QValueControls.QValueComboBox)sender).Name;
            }

            if (senderName == "qvaltxtNumberOfGasInjectionLines" || senderName == "qvalcboGasInjectionMaterial")
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// For gas lift, a QValueCheckBox is accepted in place of a text box, so a QValueTextBox
        /// never matches here. For example, a checkbox named "qvalchkHasGasLiftLine" returns true.
        /// </summary>
        private bool IsControlForGasLiftNumberOfLinesOrMaterial(object sender)
        {
            bool result = false;
            string senderName = string.Empty;
            if (sender.GetType() == typeof(QValueControls.QValueCheckBox))
            {
                senderName = ((QValueControls.QValueCheckBox)sender).Name;
            }
            else if (sender.GetType() == typeof(QValueControls.QValueComboBox))
            {
                senderName = ((QValueControls.QValueComboBox)sender).Name;
            }

            if (senderName == "qvalchkHasGasLiftLine" || senderName == "qvalcboGasLiftMaterial")
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Mirrors the gas lift check: only the line-presence checkbox or the material combo, both
        /// matched by exact type and name, return true.
        /// </summary>
        private bool IsControlForTestServiceNumberOfLinesOrMaterial(object sender)
        {
            bool result = false;
            string senderName = string.Empty;
            if (sender.GetType() == typeof(QValueControls.QValueCheckBox))
            {
                senderName = ((QValueControls.QValueCheckBox)sender).Name;
            }
            else if (sender.GetType() == typeof(QValueControls.QValueComboBox))
            {
                senderName = ((QValueControls.QValueComboBox)sender).Name;
            }

            if (senderName == "qvalchkHasTestServiceLine" || senderName == "qvalcboTestServiceMaterial")
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Only a QValueCheckBox can match, and only by this one name. No material control is
        /// considered for chemical injection.
        /// </summary>
        private bool IsControlForChemicalInjectionSelection(object sender)
        {
            bool result = false;
            string senderName = string.Empty;
            if (sender.GetType() == typeof(QValueControls.QValueCheckBox))
            {
                senderName = ((QValueControls.QValueCheckBox)sender).Name;
            }
            if (senderName == "qvalchkHasChemicalInjectionLine")
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Every value change in the chemical injection container rebuilds it, with no sender
        /// filtering and no flowline recalculation.
        /// </summary>
        private void ChemicalInjectionContainerValueChanged(object sender, EventArgs e)
        {
            InitializeChemicalInjectionContainerControls();
        }

        /// <summary>
        /// Rebuilds only when the sender's value has just been unlocked. The cast throws if the
        /// sender is not a QValueControl.
        /// </summary>
        private void ChemicalInjectionContainerLockChanged(object sender, EventArgs e)
        {
            if (!((QValueControls.QValueControl)sender).QValue.IsLocked)
            {
                InitializeChemicalInjectionContainerControls();
            }
        }

        /// <summary>
        /// Returns true when the sender's QValue is unlocked after the event, meaning the event was
        /// an unlock. Throws InvalidCastException if the sender is not a QValueControl.
        /// </summary>
        private bool IsControlQValueUnlocking(object sender)
        {
            return !((QValueControls.QValueControl)sender).QValue.IsLocked;
        }

        /// <summary>
        /// The link recalculates the test service diameter before the test service controls are
        /// rebuilt, so the rebuilt controls read the updated value. This requires _subComponent to
        /// be a SubseaLink.
        /// </summary>
        private void TestServiceLineDiameterMayHaveChanged()
        {
            SubseaLink sLink = _subComponent as SubseaLink;
            sLink.UpdateTestServiceFlowlineDiameterFromUserGUIActions();
            InitializeTestServiceContainerControls();
        }
        #endregion //Onetime Client Side Events

        #region Button Events

        /// <summary>
        /// Updates the subsea only when the base OK handling leaves the event uncancelled, so a
        /// cancelled OK leaves the parent untouched.
        /// </summary>
        protected override void OnOK(CancelEventArgs e)
        {
            base.OnOK(e);
            if (e.Cancel == false)
            {
                UpdateSubsea();
            }
        }

        /// <summary>
        /// Runs unconditionally: the domain manager first undoes the changes made within the
        /// sub-component, then the parent subsea is updated so it matches the restored state.
        /// </summary>
        protected override void OnCancel(CancelEventArgs e)
        {
            DomainManager.Instance().UndoChangeWithinSubComponent(_subComponent,
                                                                    _parentComponent.SubProject);
            UpdateSubsea();
        }

        /// <summary>
        /// After the base class unlocks everything, the link recalculates driven by its Length
        /// value. The parent subsea is then updated from the recalculated results, and every value
        /// control is reinitialized to show them.
        /// </summary>
        protected override void OnUnlockAll()
        {
            base.OnUnlockAll();
            QValue length = _SubseaLinkProperties["Length"] as QValue;
            ((IRecalculable)_subComponent).Recalculate(length);
            UpdateSubsea();  //Update again after Recalculation
            InitializeQValueControls();
        }

        /// <summary>
        /// Requires _parentComponent to be a Subsea, since the cast throws otherwise. The user GUI
        /// actions are applied before the daisy-chaining is updated.
        /// </summary>
        private void UpdateSubsea()
        {
            Subsea subsea = (Subsea)_parentComponent;
            subsea.UpdateUserSubseaGUIActions();
            subsea.UpdateDaisyChaining();
        }

        #endregion Button Events

        #endregion //Methods

        #region Designer Generated Code

        // Clean up any resources being used.
        protected override void Dispose(bool disposing)
        {
            // The component container is disposed only on explicit disposal, not from a finalizer.
            // Base cleanup runs in both cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion Designer Generated Code

    }

}
