/*
 * Tests how the value controls tie to QValue objects under the metric unit set. A text box turns
 * typed text into a length, converted from the unit it shows. It marks the control invalid with
 * the validator's message and locks the typed value. A combo box selects the bound value once its
 * list arrives. Further tests drive real input sheets and dialogs by reading their private fields
 * through reflection and raising Windows Forms events, then check that a choice made on a control
 * reaches the component behind it.
 */
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Forms;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Onshore;
using RalnoTo.Questor.Presentation;
using RalnoTo.Questor.Presentation.CustomControl;
using RalnoTo.Questor.Presentation.QValueControls;
using Xunit;

namespace Questor.Tests.Controls
{
    /// <summary>
    /// A QValueTextBox bound to a length, as the component dialogs use it: the user types into
    /// the edit box and the value behind it follows.
    /// </summary>
    [Collection("Unit database")]
    public class QValueTextBoxTests
    {
        /// <summary>
        /// The validator sets this text and the tests compare control.Status.Text against it, so
        /// both use one string.
        /// </summary>
        private const string _NegativeLengthText = "Length must not be negative.";

        /// <summary>Refuses negative lengths with its own message, as the domain validators do.</summary>
        private class NonNegativeLengthValidator : IQValueValidator
        {
            /// <summary>
            /// Leaves the status untouched for zero or any positive length; any length below zero
            /// metres raises it to Critical with the shared message.
            /// </summary>
            public void Validate(QValueValidatorOptions e)
            {
                if (e.QValueToValidate.ToDouble(QUnitID.Length_Metres) < 0)
                {
                    e.StatusLevel = QValueStatusLevel.Critical;
                    e.StatusText = _NegativeLengthText;
                }
            }
        }

        /// <summary>
        /// Loads the metric unit set once for the class, before any test builds a length with a
        /// unit category or converts between metres and kilometres.
        /// </summary>
        static QValueTextBoxTests()
        {
            CoreUnitDatabase.LoadUnitSet(BuiltInUnitSet.Metric);
        }

        /// <summary>
        /// Each test gets its own length in a fresh QProperties, shown in metres and guarded by the
        /// non-negative validator, so no state carries between tests; CreateLength(500) holds 500
        /// m.
        /// </summary>
        private static QValue CreateLength(double metres)
        {
            QValue length = new QProperties().CreateProperty("Length", QValueType.Real, QUnitCategoryID.LengthLong);
            length.ChangeUnit(QUnitID.Length_Metres);
            length.Parse(metres, QUnitID.Length_Metres);
            length.Validator = new NonNegativeLengthValidator();
            return length;
        }

        /// <summary>
        /// Sets the text of the one TextBox inside the control, where the user's keystrokes would
        /// land; Single throws if there is none or more than one, failing the test instead of
        /// typing into the wrong box.
        /// </summary>
        private static void Type(QValueTextBox control, string text)
        {
            control.Controls.OfType<TextBox>().Single().Text = text;
        }

        [Fact]
        public void TypingInTheUnitShownStoresTheValueConverted()
        {
            QValue length = CreateLength(500);
            using (QValueTextBox control = new QValueTextBox())
            {
                control.QValue = length;
                // The user picks kilometres: the value is shown in them from then on.
                length.ChangeUnit(QUnitID.Length_Kilometres);
                // Refreshed after the unit change so the control works in kilometres before any
                // text is typed.
                control.RefreshControl();

                Type(control, "2");

                // The typed 2 is read in kilometres: 2 × 1000 = 2000 m.
                Assert.Equal(2000.0, length.ToDouble(QUnitID.Length_Metres), 6);
                Assert.True(control.IsValid);
                Assert.True(control.IsModified);
            }
        }

        [Fact]
        public void AnEntryTheValueRefusesMakesTheControlInvalidWithTheValuesMessage()
        {
            QValue length = CreateLength(10);
            using (QValueTextBox control = new QValueTextBox())
            {
                control.QValue = length;

                // -5 parses as a number, so it is stored, and then the validator refuses it, which
                // makes the control invalid with Critical and the shared text.
                Type(control, "-5");

                Assert.False(control.IsValid);
                Assert.Equal(QValueStatusLevel.Critical, control.Status.Level);
                Assert.Equal(_NegativeLengthText, control.Status.Text);

                // Text that is no number leaves the value as it was.
                Type(control, "abc");
                Assert.False(control.IsValid);
                // Still -5 m, the last number parsed, because "abc" stored nothing.
                Assert.Equal(-5.0, length.ToDouble(QUnitID.Length_Metres), 6);
            }
        }

        [Fact]
        public void ATypedValueIsLockedSoARecalculationCannotChangeIt()
        {
            QValue length = CreateLength(10);
            using (QValueTextBox control = new QValueTextBox())
            {
                control.QValue = length;
                // Counts lock changes: typing 7 should lock the value exactly once.
                int lockChanges = 0;
                control.LockStatusChanged += (sender, e) => lockChanges++;

                Type(control, "7");
                // A recalculation writes through Parse, which a locked value ignores.
                length.Parse(3.0, QUnitID.Length_Metres);
                control.RefreshControl();

                Assert.True(length.IsLocked);
                // One change only: the later Parse and refresh raise no further lock event.
                Assert.Equal(1, lockChanges);
                Assert.Equal(7.0, length.ToDouble(QUnitID.Length_Metres), 6);
                // The refresh shows the kept 7, not the 3 that was refused.
                Assert.Equal("7", control.Controls.OfType<TextBox>().Single().Text);
            }
        }

        [Fact]
        public void ALengthBoundToAComboBoxBeforeItsListIsShownOnceTheListComesAndStaysWhenTheListIsCleared()
        {
            QValue length = CreateLength(500);
            using (QValueComboBox control = new QValueComboBox())
            {
                control.QValue = length;
                // The list arrives after the value is bound, which is the case under test.
                control.Items = new ListDictionary { { 250.0, 250.0 }, { 500.0, 500.0 } };
                control.RefreshControl();

                Assert.Equal("500", control.SelectedText);

                // Emptying the choices must not reset the bound value, which stays 500 m.
                control.ClearList();
                Assert.Equal(500.0, length.ToDouble(QUnitID.Length_Metres), 6);
            }
        }

        [Fact]
        public void TheProductionFacilitySheetShowsTheOilLoadingAndStoresTheOnePicked()
        {
            // A new onshore oil project: its facility exports the oil through its pipeline to the terminal.
            ProductionFacility facility = Schematic.NewProjectTests.NewDefaultOnshoreProject().ComponentsSorted.OfType<ProductionFacility>().Single();
            using (var sheet = (QInputSheetProductionFacilities)ComponentUIFactory.GetComponentDetail(facility).InputSheet)
            {
                // Reads the private combo box by field name; if the field is renamed, GetField
                // returns null and GetValue throws, failing the test.
                var control = (QValueComboBox)typeof(QInputSheetProductionFacilities).GetField("qvalcboProductLoadingOil", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(sheet);
                Assert.Equal("Pipeline", control.SelectedText);

                // Selecting Road in the inner ComboBox is enough to write ExportMethodOil, with no
                // apply step.
                control.Controls.OfType<ComboBox>().Single().SelectedItem = "Road";
                Assert.Equal(ProductTransportType.Road, facility.ExportMethodOil);
            }
        }

        [Fact]
        public void TheLngCompositionDialogTakesAndKeepsATypedCompositionWhenTheCompositionIsSpecified()
        {
            // An onshore profile (false) using the North America data files.
            var project = new RalnoTo.Questor.Domain.Project.QFieldDevProject("Field", Schematic.NewProjectTests.NewProjectProfile(false, "North America", "United States", "Permian", "TechData/OnTechNorthAmerica.qnt", "CostData/OnCostNorthAmerica.qnc"));
            var regas = (LngRegasOnshore)Domain.ProjectCostsTests.Place(project, ComponentType.LNGREGASONSHORE);
            QProperties composition = ((IQTechnicalEngine)regas.LngComposition).Properties;
            // The terminal's sheet, Composition: the user picks Composition, types 95 % methane and takes OK.
            bool answered = false;
            // Runs on Application.Idle while the Composition button's click waits on the dialog it
            // opened.
            System.EventHandler answer = (sender, e) =>
            {
                // Takes the first visible composition dialog that has no result yet.
                var dialog = Application.OpenForms.OfType<frmLngComposition>().FirstOrDefault(f => f.Visible && f.DialogResult == DialogResult.None);
                if (dialog == null || answered) return;
                // Set before any work, because Idle fires repeatedly, including during the
                // DoEvents loop below, and the dialog must be answered only once.
                answered = true;
                System.Func<string, Control> field = name => (Control)typeof(frmLngComposition).GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(dialog);
                // Checks the radio button labelled Composition inside the composition-type
                // control.
                field("qvalradCompositionType").Controls.OfType<RadioButton>().Single(b => b.Text == "Composition").Checked = true;
                Type((QValueTextBox)field("qvaltxtC1Percent"), "95");
                // Mono's error icons blink on a timer that outlives the dialog: let them finish before it closes.
                var watch = System.Diagnostics.Stopwatch.StartNew();
                while (watch.ElapsedMilliseconds < 2000) Application.DoEvents();
                // Takes OK on the dialog, as the user would.
                dialog.cmdOK.PerformClick();
            };
            // Hooked before the click so the dialog is answered; unhooked in finally so later
            // tests are not.
            Application.Idle += answer;
            try
            {
                using (var form = new Form())
                {
                    var sheet = ComponentUIFactory.GetComponentDetail(regas).InputSheet;
                    form.Controls.Add(sheet);
                    // Raises the Composition button's click through reflection, as a user click
                    // would; the button is found anywhere under the sheet.
                    typeof(RalnoTo.Questor.CoreUI.SubComponentButton).GetMethod("RaiseClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                        .Invoke(sheet.Controls.Find("subcmdComposition", true).Single(), new object[] { System.EventArgs.Empty });
                }
            }
            finally { Application.Idle -= answer; }

            // The specified type is stored as Composition's integer value, the typed C1 percent is
            // locked, and the composition's C1 reads 95.
            Assert.Equal((int)RalnoTo.Questor.Lng.LngComposition.LngCompositionType.Composition, composition["SpecifiedByType"].ToInt());
            Assert.True(composition["SpecifiedCompositionCarbonC1Percent"].IsLocked);
            Assert.Equal(95.0, composition["CompositionCarbonC1Percent"].ToDouble(), 6);
        }


        /// <summary>The subsea layout of a new offshore project, its first item's dialog as the layout's EditItem opens it.</summary>
        private static frmSubseaItem FirstItemsDialog(out SubseaItem item)
        {
            CoreUnitDatabase.LoadUnitSet(BuiltInUnitSet.Metric);
            // Takes the first Subsea of a new default offshore project and then the first
            // SubseaItem on its layout.
            Subsea subsea = Schematic.NewProjectTests.NewDefaultOffshoreProject().ComponentsSorted.OfType<Subsea>().First();
            item = subsea.SubProject.SubComponents.OfType<SubseaItem>().First();
            return new frmSubseaItem(item, subsea);
        }

        /// <summary>
        /// Reads a private control of the dialog by its field name.
        /// </summary>
        private static Control Field(frmSubseaItem dialog, string name) =>
            (Control)typeof(frmSubseaItem).GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(dialog);

        [Fact]
        public void ASubseaItemsDialogOpensWithItsPumpButtonOffAsTheItemHasNoMultiphasePumping()
        {
            using (frmSubseaItem dialog = FirstItemsDialog(out SubseaItem item))
            {
                // The item has no multiphase pump, so the pump button opens disabled.
                Assert.Null(item.MultiphasePump);
                Assert.False(Field(dialog, "cmpcmdMultiphasePumping").Enabled);
            }
        }
    }
}
