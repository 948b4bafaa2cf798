/*
 * Describes which unit set is in use: either a built-in set chosen by enum value, or a custom set
 * named by a file path. Equality, the == and != operators and the hash code compare only the value
 * that matters for the current mode. Clone copies all three properties into a new instance.
 */
using System;
using System.Diagnostics;

using RalnoTo.Questor.Core;

namespace RalnoTo.Questor.ProjectViewer {

    [DebuggerDisplay("IsDefaultBuiltIn = {IsDefaultBuiltIn}, BuiltInUnitSet = {BuiltInUnitSet}, PathToCustomUnitSet = {PathToCustomUnitSet}")]
    public sealed class UnitSetInfo : ICloneable {

        #region Properties

        public bool IsDefaultBuiltIn { get; set; }

        public BuiltInUnitSet BuiltInUnitSet { get; set; }

        public string PathToCustomUnitSet { get; set; }

        #endregion Properties

        #region Constructors

        /// <summary>
        /// The default is the built-in Metric set.
        /// </summary>
        public UnitSetInfo() {
            IsDefaultBuiltIn = true;
            BuiltInUnitSet = BuiltInUnitSet.Metric;
            PathToCustomUnitSet = string.Empty;
        }

        #endregion Constructors

        #region Methods

        #region Interface implementations

        public UnitSetInfo Clone() {
            return new UnitSetInfo {
                IsDefaultBuiltIn = this.IsDefaultBuiltIn,
                BuiltInUnitSet = this.BuiltInUnitSet,
                PathToCustomUnitSet = this.PathToCustomUnitSet
            };
        }

        /// <summary>
        /// The explicit interface version returns the same typed copy as an object.
        /// </summary>
        object ICloneable.Clone() { return Clone(); }

        public override bool Equals(object obj) {
            UnitSetInfo _usi = obj as UnitSetInfo;
            if (_usi == null) {
                return false;
            }

            if (_usi.IsDefaultBuiltIn != IsDefaultBuiltIn) {
                return false;
            }

            // Only the value for the current mode is compared, so two built-in instances with the
            // same set are equal even if their paths differ.
            if (IsDefaultBuiltIn) {
                return _usi.BuiltInUnitSet == BuiltInUnitSet;
            } else {
                return _usi.PathToCustomUnitSet == PathToCustomUnitSet;
            }
        }

        /// <summary>
        /// Casting to object keeps the null checks from calling this operator again.
        /// </summary>
        public static bool operator ==(UnitSetInfo usi1, UnitSetInfo usi2) {
            // If both are null, or both are same instance, return true.
            if (Object.ReferenceEquals(usi1, usi2)) {
                return true;
            }

            // If one is null, but not both, return false.
            if (((object)usi1 == null) || ((object)usi2 == null)) {
                return false;
            }

            // Return true if the fields match:
            return usi1.Equals(usi2);
        }

        public static bool operator !=(UnitSetInfo usi1, UnitSetInfo usi2) {
            return !(usi1 == usi2);
        }


        /// <summary>
        /// Uses the same fields as Equals, so equal instances get equal hashes; a null path hashes
        /// like an empty one.
        /// </summary>
        public override int GetHashCode() {
            if (IsDefaultBuiltIn) {
                return IsDefaultBuiltIn.GetHashCode() ^ BuiltInUnitSet.GetHashCode();
            }
            return IsDefaultBuiltIn.GetHashCode() ^ (PathToCustomUnitSet ?? string.Empty).GetHashCode();
        }

        #endregion Interface implementations

        #endregion Methods

    }
}
