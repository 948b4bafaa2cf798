/*
 * Shows one chemical injection system as a single row: its alias as a label, a combo box for
 * dosage level, and text boxes for dosage rate, storage capacity and system weight, all inside a
 * QValueContainer. Assigning SystemForSynchronisation binds each field to the system's property of
 * the same name. Changes reported by the container are re-raised as this control's ValueChanged.
 * The HeadingPos properties tell a parent where each field's input starts, so its headings can
 * line up.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using RalnoTo.Questor.Core;
using RalnoTo.Questor.QuestorShared.ChemicalInjection;
using RalnoTo.Questor.Presentation.QValueControls;


namespace RalnoTo.Questor.Presentation.ChemicalInjection
{
    partial class ctlChemicalInjectionSystem : UserControl
    {
        ChemicalInjectionSystem _system = null;

        public ctlChemicalInjectionSystem()
        {
            InitializeComponent();
        }

        [Browsable(false)]
        [DefaultValue(null)]
        public ChemicalInjectionSystem SystemForSynchronisation
        {
            get { return _system; }
            set
            {
                this._system = value;
                // The assigned system is used at once, so it must not be null.
                QProperties props = this._system.Properties;

                this.lblChemicalName.Text = this._system.Alias;

                // Enumeration mode is switched on before the QValue is assigned; the designer
                // leaves it off.
                this.qvalcboDosageLevel.UseEnumeration = true;
                this.qvalcboDosageLevel.QValue = props["DosageLevel"];

                this.qvaltxtDosageRate.QValue = props["DosageRate"];
                this.qvaltxtStorageCapacity.QValue = props["StorageCapacity"];
                this.qvaltxtSystemWeight.QValue = props["SystemWeight"];

                // The container receives the system last, after every field already has its
                // QValue.
                this.qvalcntSystem.ComponentForSynchronisation = this._system;
            }
        }

        /// <summary>
        /// Each heading position is the field's Left plus its Margin1. With the designer layout,
        /// the dosage level combo gives 178 + 20 = 198 and the system weight box gives 520 + 15 =
        /// 535. The fields are anchored to the right, so these values shift with the row's width.
        /// </summary>
        [Browsable(false)]
        public int HeadingPosDosageLevel { get { return qvalcboDosageLevel.Left + qvalcboDosageLevel.Margin1; } }
        [Browsable(false)]
        public int HeadingPosDosageRate { get { return qvaltxtDosageRate.Left + qvaltxtDosageRate.Margin1; } }
        [Browsable(false)]
        public int HeadingPosStorageCapacity { get { return qvaltxtStorageCapacity.Left + qvaltxtStorageCapacity.Margin1; } }
        [Browsable(false)]
        public int HeadingPosSystemWeight { get { return qvaltxtSystemWeight.Left + qvaltxtSystemWeight.Margin1; } }


        #region QValueControl event handling
        private void qvalcntSystem_ValueChanged(object sender, EventArgs e)
        {
            QValueControl ctl = sender as QValueControl;
            if (ctl != null)
            {
                RaiseValueChanged(ctl);
            }
        }

        /// <summary>
        /// A lock change is forwarded as a value change only when the value ends up unlocked;
        /// locking a value raises nothing.
        /// </summary>
        private void qvalcntSystem_LockStatusChanged(object sender, EventArgs e)
        {
            QValueControl ctl = sender as QValueControl;
            if (ctl != null)
            {
                if (!ctl.QValue.IsLocked)
                {
                    RaiseValueChanged((QValueControl)sender);
                }
            }
        }
        #endregion


        #region ValueChanged EventHandling
        /// <summary>
        /// Occurs when the user causes any value of the control to change.
        /// </summary>
        [Description("Occurs when the user causes any value of the control to change.")]
        public event ValueChangedEventHandler ValueChanged;

        /// <summary>
        /// Raise the OnValueChanged event.
        /// </summary>
        /// <param name="QValueCtl">The QValueControl that caused the change</param>
        protected void RaiseValueChanged(QValueControl QValueCtl)
        {
            if (ValueChanged != null)
            {
                ValueChanged(QValueCtl, EventArgs.Empty);
            }
        }
        #endregion

    }
}
