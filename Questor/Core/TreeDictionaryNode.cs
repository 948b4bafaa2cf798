using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace RalnoTo.Questor.Core
{
    /// <summary>
    /// Represents a single node within a dictionary tree structure.
    /// </summary>
    /// <typeparam name="TKey">Type of the keys accessing each node, specified as a generic.</typeparam>
    /// <typeparam name="TValue">Type of the value stored in each node, specified as a generic.</typeparam>
    public class TreeDictionaryNode<TKey, TValue, TNode> : IEnumerable<TNode>
        where TNode : TreeDictionaryNode<TKey, TValue, TNode>, new()
    {
        #region Protected constructors

        /// <summary>
        /// Lets new() construct a TNode with no key; the Add overload that takes a key and value
        /// fills in Key, Value and Parent afterwards.
        /// </summary>
        protected TreeDictionaryNode() { }

        #endregion


        #region Public constructors

        public TreeDictionaryNode(TKey key, TValue value)
        {
            // The key's string form must not contain '/', since paths use it as the separator. A
            // null key throws here before any check.
            if (key.ToString().Contains("/"))
                throw new ArgumentException(String.Format("Key cannot contain the '{0}' character used as a path separator.", "/"), "key");

            this.Key = key;
            this.Value = value;
        }

        #endregion


        #region Public methods

        /// <summary>
        /// Adds the given node as a child of this node.
        /// </summary>
        /// <param name="node">Node to add; its key is used for retrieving the node later.</param>
        /// <returns>The node that was added.</returns>
        public TNode Add(TNode node)
        {
            // Parent is set before the dictionary insert. If the key is already present the insert
            // throws, but the node still points to this node as its parent.
            node.Parent = (TNode)this;

            // The child dictionary is created on the first add, so leaf nodes never allocate one.
            if (_children == null)
                _children = new Dictionary<TKey, TNode>();

            // Duplicate keys throw ArgumentException. This overload does not run the '/' check
            // that the constructor and the other Add run.
            _children.Add(node.Key, node);

            return (node);
        }

        /// <summary>
        /// Creates a child node with the given key and value.
        /// </summary>
        /// <param name="key">Unique key for retrieving the node later.</param>
        /// <param name="value">Value to store in the node.</param>
        /// <returns>The node that was created.</returns>
        public TNode Add(TKey key, TValue value)
        {
            // This check matches the constructor's, because the parameterless new() path below
            // skips the constructor.
            if (key.ToString().Contains("/"))
                throw new ArgumentException(String.Format("Key cannot contain the '{0}' character used as a path separator.", "/"), "key");

            TNode nodeChild = new TNode();
            nodeChild.Key = key;
            nodeChild.Value = value;
            // The cast to TNode relies on this node actually being a TNode, which the generic
            // constraint suggests but does not enforce at run time.
            nodeChild.Parent = (TNode)this;

            if (_children == null)
                _children = new Dictionary<TKey, TNode>();

            _children.Add(key, nodeChild);

            return (nodeChild);
        }

        /// <summary>
        /// Determines whether the node has a child with the given key.
        /// </summary>
        /// <param name="key">Key to use as the lookup for the child node.</param>
        /// <returns>True if the child node exists; otherwise false.</returns>
        public bool Contains(TKey key)
        {
            if (_children == null)
                return (false);

            return (_children.ContainsKey(key));
        }

        /// <summary>
        /// Recursively searches for nodes in the child tree by key.
        /// </summary>
        /// <param name="keyPath">Key path to search on.</param>
        /// <returns>True if the path exists or false otherwise.</returns>
        public bool Contains(TreeDictionaryKeyPath<TKey> keyPath)
        {
            // If there are no child nodes, there is nothing to do.
            if (_children == null)
                return (false);


            // Cache the path length
            int nPathLength = keyPath.Parts.Count();


            // If there is more than one node, then we want to look for the
            // first path statement in our children, then recursively call
            // Contains with the rest of the keypath.
            if (nPathLength > 1)
            {
                // Each recursive step builds a new path from the remaining parts. For a path of
                // three parts, a, b and c, this node looks up a, then asks child a for b and c,
                // and so on.
                if (_children.ContainsKey(keyPath.FirstPart))
                {
                    TreeDictionaryKeyPath<TKey> keyPathSearch = new TreeDictionaryKeyPath<TKey>(keyPath.Parts.Skip(1));

                    return (_children[keyPath.FirstPart].Contains(keyPathSearch));
                }
                else
                    return (false);
            }
            else if (nPathLength == 1)
            {
                return (_children.ContainsKey(keyPath.FirstPart));
            }
            else if (nPathLength <= 0)
                throw new ArgumentOutOfRangeException("keyPath", keyPath, "Path contains no elements.");

            // This line cannot be reached, because the branches above cover every path length.
            return (false);
        }

        #endregion


        #region Properties and implementation of indexers

        public TNode this[TKey key]
        {
            get
            {
                // Unlike Contains, this throws when there are no children instead of returning
                // false. A missing key still throws KeyNotFoundException.
                if (_children == null || _children.Count == 0)
                    throw new InvalidOperationException("Node contains no children.");

                return (_children[key]);
            }
        }

        public TNode this[TreeDictionaryKeyPath<TKey> keyPath]
        {
            get
            {
                // If there are no child nodes, there is nothing to do.
                if (_children == null)
                    throw new InvalidOperationException("Node contains no children.");


                // Cache the path length
                int nPathLength = keyPath.Parts.Count();


                // If there is more than one node, then we want to look for the
                // first path statement in our children, then recursively use
                // the indexer with the rest of the keypath.
                if (nPathLength > 1)
                {
                    TreeDictionaryKeyPath<TKey> keyPathSearch = new TreeDictionaryKeyPath<TKey>(keyPath.Parts.Skip(1));

                    // There is no ContainsKey check here, so a missing intermediate key throws
                    // KeyNotFoundException.
                    return (_children[keyPath.FirstPart][keyPathSearch]);
                }
                else if (nPathLength == 1)
                {
                    return (_children[keyPath.FirstPart]);
                }
                else if (nPathLength <= 0)
                    throw new ArgumentOutOfRangeException("keyPath", keyPath, "Path contains no elements.");

                return (null);
            }
        }

        public TreeDictionaryKeyPath<TKey> Path
        {
            get
            {
                // The root's path is empty, so a child's path never includes the root's own key.
                // For a chain root, x, y, the path of y is x/y.
                if (this.Parent == null)
                    return (new TreeDictionaryKeyPath<TKey>());
                else
                {
                    return (this.Parent.Path.Append(this.Key));
                }
            }
        }
        public TNode Root
        {
            get
            {
                // Walks up recursively, so the cost grows with the node's depth.
                return (this.Parent == null ? (TNode)this : this.Parent.Root);
            }
        }

        /// <remarks>This call does not affect the parent node's parent relationship
        /// to this node and therefore, the parent path will remain accessible.  Ex.
        /// myNode.Clear();
        /// myNode.Path; // Returns path as normal.
        /// </remarks>
        public void Clear()
        {
            if (_children != null)
                _children.Clear();
        }

        public TNode Parent { get; private set; }

        public TKey Key { get; private set; }

        public TValue Value { get; private set; }

        public IEnumerable<TNode> ChildNodes
        {
            get
            {
                if (_children == null)
                    return Enumerable.Empty<TNode>();

                // This returns the live dictionary view, so adding a child while enumerating it
                // throws.
                return _children.Values;
            }
        }
        public IEnumerable<TValue> ChildValues
        {
            get
            {
                if (_children == null)
                    return (Enumerable.Empty<TValue>());

                return _children.Values.Select(c => c.Value);
            }
        }

        #endregion


        #region IEnumerable<TreeNode> Members

        public IEnumerator<TNode> GetEnumerator()
        {
            foreach (TNode node in this.ChildNodes)
                yield return (node);

            yield break;
        }

        #endregion


        #region IEnumerable Members

        IEnumerator IEnumerable.GetEnumerator()
        {
            return (this.GetEnumerator());
        }

        #endregion


        #region ToString members

        public override string ToString()
        {
            // Throws NullReferenceException if Value is null.
            return (String.Format("{0} ({1})", this.Value.ToString(), this.Key.ToString()));
        }

        #endregion


        #region Private fields

        Dictionary<TKey, TNode> _children;

        #endregion
    }
}
