/*
 * Checks that QProperties' type constructor turns a static class of string constants, each
 * carrying a QValueDefinition attribute set by named arguments, into a property sheet. One
 * constant declares its type through TypeRef to an enum, and the other through TypeID and
 * Category.
 */
using RalnoTo.Questor.Core;
using Xunit;

namespace Questor.Tests.Core
{
    /// <summary>Value names declared by named arguments, as the onshore per-well drilling does.</summary>
    public static class NamedArgumentValueNames
    {
        public enum RigClass { Light = 1, Medium = 2, Heavy = 3 }

        [QValueDefinition(Name = Rig, HR = "Drilling rig", TypeRef = typeof(RigClass))]
        public const string Rig = "Rig";

        [QValueDefinition(Name = Depth, HR = "Measured depth", TypeID = QValueType.Real, Category = QUnitCategoryID.LengthLong)]
        public const string Depth = "Depth";
    }

    [Collection("Unit database")]
    public class QValueDefinitionTests
    {
        public QValueDefinitionTests()
        {
            CoreUnitDatabase.LoadUnitSet(BuiltInUnitSet.Metric);
        }

        [Fact]
        public void NamedArgumentsDeclareAnEnumOfEveryMemberAndARealInItsCategory()
        {
            var properties = new QProperties(typeof(NamedArgumentValueNames));

            QValue rig = properties[NamedArgumentValueNames.Rig];
            Assert.True(rig.IsEnum);
            Assert.Equal(3, rig.EnumOptions.Count);
            // Index 3 reaches Heavy among three options, so the options are keyed by the enum's
            // value, not by a zero-based position.
            Assert.Equal("Heavy", rig.EnumOptions[3].Text);

            QValue depth = properties[NamedArgumentValueNames.Depth];
            Assert.Equal(QValueType.Real, depth.Type);
            // The Category named in the attribute becomes the value's unit category.
            Assert.Equal(QUnitCategoryID.LengthLong, depth.QUnitCategory.ID);
        }
    }
}
