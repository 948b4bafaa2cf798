using Xunit;

namespace Questor.Tests.Core
{
    /// <summary>
    /// The tests that load a unit set share the one unit database of the program, so they run one
    /// after another.
    /// </summary>
    [CollectionDefinition("Unit database", DisableParallelization = true)]
    public class UnitDatabaseCollection
    {
    }
}
