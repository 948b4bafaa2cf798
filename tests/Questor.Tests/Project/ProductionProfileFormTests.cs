using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using RalnoTo.Questor.Core;
using RalnoTo.Questor.DataAccess;
using RalnoTo.Questor.Domain;
using RalnoTo.Questor.Domain.Component;
using RalnoTo.Questor.Domain.Project;
using RalnoTo.Questor.Presentation;
using RalnoTo.Questor.Presentation.QValueControls;
using Xunit;

namespace Questor.Tests.Project
{
	/// <summary>
	/// Project > Production profile on a profile that can't be calculated: the form opens without
	/// its profiles, and Cancel puts back a value changed in its editor, as mnuEditProductionProfile_Click does.
	/// </summary>
	[Collection("Unit database")]
	public class ProductionProfileFormTests
	{
		[Fact]
		public void AProfileThatFailsToCalculateOpensInTheFormAndIsPutBackOnCancel()
		{
			CoreUnitDatabase.LoadUnitSet(BuiltInUnitSet.Metric);
			string tech = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".qnt");
			string cost = Path.ChangeExtension(tech, ".qns");
			File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TechData", "OnTechNorthAmerica.qnt"), tech);
			File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CostData", "OnCostNorthAmerica.qnc"), cost);
			DomainManager dm = DomainManager.Instance();
			try
			{
				dm.SetOnshoreTechnicalDatabase(tech);
				dm.SetOnshoreCostDatabase(cost);
				ProductionProfile profile = dm.CreateProductionProfile();
				profile.Properties["OffOn"].Parse(false);
				// A field life shorter than the years to plateau: the profile can't be calculated.
				profile.Properties["FieldLife"].Parse(1.0, QUnitID.Time_Years);
				profile.Properties["FieldLife"].IsLocked = true;
				profile.Properties["YearsToPlateau"].Parse(5.0, QUnitID.Time_Years);
				profile.Properties["YearsToPlateau"].IsLocked = true;
				var project = new QFieldDevProject("Field", profile);

				dm.CloneProfile(profile);
				using (var form = new frmProfile(dm, project, false))
				using (var edit = new frmProfileEdit(dm, project))
				{
					// Modify profile: the user types a field life of 3 years into the editor.
					var fieldLife = (QValueTextBox)typeof(frmProfileEdit).GetField("qtxtFieldLife", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(edit);
					fieldLife.Controls.OfType<TextBox>().Single().Text = "3";
					Assert.Equal(3.0, profile.Properties["FieldLife"].ToDouble(QUnitID.Time_Years), 6);
				}
				dm.UndoProfileClone(profile);

				Assert.Equal(1.0, profile.Properties["FieldLife"].ToDouble(QUnitID.Time_Years), 6);
			}
			finally
			{
				dm.ResetDatabases();
				File.Delete(tech);
				File.Delete(cost);
			}
		}
	}
}
