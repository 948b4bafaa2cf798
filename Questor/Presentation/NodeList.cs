/*
 * Stores nodes in a SortedList keyed by node ID, so enumeration, GetByIndex and Clone run in
 * ascending ID order. A separate ZOrder object holds the stacking order: Add passes each new node
 * to AddToFront, and ResetZOrder rebuilds it by doing the same in ID order. Region and GetRegion
 * union the bounds of every node, and return an empty rectangle for an empty list.
 */
using System;
using System.Collections;
using System.Drawing;

namespace RalnoTo.Questor.Presentation
{
    /// <summary>
    /// Represents a list of schematic nodes.
    /// </summary>
    public class NodeList : IEnumerable, ICloneable
    {
        #region private member variables
        private SortedList _NodeList = new SortedList();
        private ZOrder _ZOrderList = new ZOrder();
        #endregion

        public NodeList()
        {
        }

        public Node Add(Node NodeToAdd)
        {
            // SortedList.Add throws on a duplicate key, so adding an ID twice fails;
            // AddIfNotPresent skips it.
            _NodeList.Add(NodeToAdd.ID, NodeToAdd);
            _ZOrderList.AddToFront(NodeToAdd);
            return NodeToAdd;
        }

        public Node AddIfNotPresent(Node NodeToAdd)
        {
            if (!_NodeList.ContainsKey(NodeToAdd.ID))
            {
                Add(NodeToAdd);
            }
            return NodeToAdd;
        }

        public void AddIfNotPresent(NodeList NodesToAdd)
        {
            foreach (Node n in NodesToAdd)
            {
                AddIfNotPresent(n);
            }
        }

        public void Remove(int ID)
        {
            // The node object is fetched before its key is removed, because ZOrder takes nodes,
            // not IDs.
            _ZOrderList.Remove((Node)_NodeList[ID]);
            _NodeList.Remove(ID);
        }

        public void Clear()
        {
            _NodeList.Clear();
            _ZOrderList.Clear();
        }

        public bool Contains(int ID)
        {
            return _NodeList.ContainsKey(ID);
        }

        public int Count
        {
            get { return _NodeList.Count; }
        }

        public Node this[int ID]
        {
            get { return (Node)_NodeList[ID]; }
        }

        public Node GetByIndex(int Index)
        {
            return (Node)_NodeList.GetByIndex(Index);
        }

        public Rectangle Region
        {
            get
            {
                Rectangle RetVal = Rectangle.Empty;
                foreach (Node n in this)
                {
                    // Empty marks "no result yet"; a union with it would pull in the origin, so a
                    // node at (100,100,10,10) would give (0,0,110,110).
                    if (RetVal.IsEmpty)
                    {
                        RetVal = n.Region;
                    }
                    else
                    {
                        RetVal = Rectangle.Union(RetVal, n.Region);
                    }
                }
                return RetVal;
            }
        }

        public Rectangle GetRegion(NodeArea Area)
        {
            return GetRegion(Area, null);
        }

        public Rectangle GetRegion(NodeArea Area, Graphics gfx)
        {
            Rectangle RetVal = Rectangle.Empty;
            foreach (Node n in this)
            {
                if (RetVal.IsEmpty)
                {
                    RetVal = n.GetRegion(Area, gfx);
                }
                else
                {
                    RetVal = Rectangle.Union(RetVal, n.GetRegion(Area, gfx));
                }
            }
            return RetVal;
        }

        public void ResetZOrder()
        {
            _ZOrderList.Clear();
            foreach (Node n in this)
            {
                // Nodes go to AddToFront in ascending ID order, so any earlier stacking changes
                // are lost.
                _ZOrderList.AddToFront(n);
            }
        }

        public ZOrder ZOrder
        {
            get { return _ZOrderList; }
        }

        #region IEnumerable interface
        private class SortedListEnumerator : IEnumerator
        {
            private IEnumerator _Enumerator;

            public SortedListEnumerator(SortedList List)
            {
                _Enumerator = List.GetEnumerator();
            }

            public void Reset()
            {
                _Enumerator.Reset();
            }

            public Object Current
            {
                // The DictionaryEntry is unwrapped so foreach yields Node values rather than
                // key-value pairs.
                get { return ((DictionaryEntry)_Enumerator.Current).Value; }
            }

            public bool MoveNext()
            {
                return _Enumerator.MoveNext();
            }
        }

        public IEnumerator GetEnumerator()
        {
            return new SortedListEnumerator(_NodeList);
        }
        #endregion

        #region ICloneable interface
        public object Clone()
        {
            // The new list holds the same Node objects, and its z-order is rebuilt in ID order
            // through Add instead of being copied.
            NodeList RetVal = new NodeList();
            foreach (Node n in this)
            {
                RetVal.Add(n);
            }

            return RetVal;
        }
        #endregion
    }
}
