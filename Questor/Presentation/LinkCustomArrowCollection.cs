/*
 * Mutable arrow collection for one link, backed by a List. It keeps insertion order and accepts
 * duplicates and null, and Remove drops only the first match. LinkConnection relies on this order
 * when it shares arrows between an elbow's two legs.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace RalnoTo.Questor.Presentation
{
    public class LinkCustomArrowCollection : ICollection<LinkCustomArrow>, IEnumerable<LinkCustomArrow>, IEnumerable
    {
        private List<LinkCustomArrow> _arrows = new List<LinkCustomArrow>();

        public void Add(LinkCustomArrow item)
        {
            this._arrows.Add(item);
        }

        public void Clear()
        {
            this._arrows.Clear();
        }

        public bool Contains(LinkCustomArrow item)
        {
            return this._arrows.Contains(item);
        }

        public void CopyTo(LinkCustomArrow[] array, int arrayIndex)
        {
            this._arrows.CopyTo(array, arrayIndex);
        }

        public int Count
        {
            get
            {
                return this._arrows.Count;
            }
        }

        public bool IsReadOnly
        {
            get
            {
                return false;
            }
        }

        public bool Remove(LinkCustomArrow item)
        {
            return this._arrows.Remove(item);
        }

        /// <summary>
        /// Enumerates in insertion order; changing the collection during enumeration makes the List
        /// enumerator throw.
        /// </summary>
        public IEnumerator<LinkCustomArrow> GetEnumerator()
        {
            return (IEnumerator<LinkCustomArrow>)this._arrows.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return (IEnumerator)this._arrows.GetEnumerator();
        }
    }
}
