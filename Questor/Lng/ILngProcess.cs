using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.Lng
{
    /// <summary>
    /// An LNG process step held by an <see cref="ILngProcessContainer"/>; its Enabled value says
    /// whether the step takes part in the process.
    /// </summary>
    public interface ILngProcess
    {
        QValue Enabled { get; }
    }
}
