using System.Collections.Generic;

using JetBrains.Annotations;

namespace RalnoTo.Questor.Core
{
    /// <summary>
    /// This class represents a holder for the user comment model for a cost value.  The columns are the key values to look up the appropriate comment for use when generating output.
    /// </summary>
    public class CostValueUserCommentDictionary
        : IEnumerable<System.Tuple<CostValueUserCommentColumn, UserComment>>
    {
        /// <summary>
        /// Assignment/lookup method.
        /// </summary>
        [CanBeNull]
        public UserComment this[CostValueUserCommentColumn key]
        {
            // A missing column returns null rather than throwing.
            get => _userComments.ContainsKey(key)
                ? _userComments[key]
                : null;

            set
            {
                // Setting null removes the comment, so the dictionary never holds a null value and
                // enumeration yields only real comments.
                if (_userComments.ContainsKey(key))
                {
                    if (value == null)
                        _userComments.Remove(key);
                    else
                        _userComments[key] = value;
                }
                else if (value != null)
                {
                    // Setting null on a column that has no comment does nothing.
                    _userComments.Add(key, value);
                }
            }
        }

        #region IEnumerable<Tuple<CostValueUserCommentsColumn, UserComment>> Members

        /// <summary>
        /// A standard object enumerator implementation that hides a bit of the enumeration of the actual class.  Each value also has a tuple created and returned so that the user comment is linked to its related column.
        /// </summary>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            // The non-generic enumerator hands off to the generic one, so both yield the same
            // tuples.
            return ((System.Collections.Generic.IEnumerable<System.Tuple<CostValueUserCommentColumn, UserComment>>)this).GetEnumerator();
        }

        /// <summary>
        /// A standard object enumerator implementation that hides a bit of the enumeration of the actual class.  Each value also has a tuple created and returned so that the user comment is linked to its related column.
        /// </summary>
        IEnumerator<System.Tuple<CostValueUserCommentColumn, UserComment>>
            System.Collections.Generic.IEnumerable<System.Tuple<CostValueUserCommentColumn, UserComment>>.
            GetEnumerator()
        {
            foreach (KeyValuePair<CostValueUserCommentColumn, UserComment> kvp in _userComments)
            {
                // A new tuple is made for each entry, so callers cannot change the dictionary
                // through what they receive.
                yield return new System.Tuple<CostValueUserCommentColumn, UserComment>(kvp.Key, kvp.Value);
            }
        }

        #endregion

        private Dictionary<CostValueUserCommentColumn, UserComment> _userComments = new();
    }
}
