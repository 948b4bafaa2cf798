using System;
using System.Diagnostics;

namespace RalnoTo.Questor.Domain.Component
{
    /// <summary>
    /// Runs the branch of a semi-submersible calculation that fits its type: the first delegate
    /// for a new build, the second for a conversion.
    /// </summary>
    internal static class SemisubTypeExtension
    {
        [DebuggerStepThrough]
        public static void Choose(this SemisubType type, Action newBuild, Action conversion)
        {
            Choose(type, () => { newBuild(); return 0; }, () => { conversion(); return 0; });
        }

        [DebuggerStepThrough]
        public static T Choose<T>(this SemisubType type, Func<T> newBuild, Func<T> conversion)
        {
            switch (type)
            {
                case SemisubType.NewBuild: return newBuild();
                case SemisubType.Conversion: return conversion();
                default: throw new ArgumentOutOfRangeException(nameof(type), type, "Unknown semi-submersible type.");
            }
        }
    }
}
