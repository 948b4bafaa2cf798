using System.Collections;

namespace RalnoTo.Questor.Presentation
{
	/// <summary>
	/// Keeps the stacking order of the layered objects of a node list, back to front. A node's
	/// info box is kept just in front of its node, so the two come forward together.
	/// </summary>
	public class ZOrder
	{
		/// <summary>
		/// Index 0 is the backmost object.
		/// </summary>
		private ArrayList _Order = new ArrayList();

		/// <summary>
		/// Puts the node, followed by its info box if it has one, in front of everything else.
		/// A node already in the list leaves its old place.
		/// </summary>
		public void AddToFront(Node NodeToAdd)
		{
			Remove(NodeToAdd);
			_Order.Add(NodeToAdd);
			if (NodeToAdd.InfoBox != null)
			{
				_Order.Add(NodeToAdd.InfoBox);
			}
		}

		/// <summary>
		/// A node comes forward with its info box; any other object in the list comes forward
		/// alone. Objects not in the list are left out.
		/// </summary>
		public void BringToFront(ILayeredObject ObjectToBring)
		{
			Node nod = ObjectToBring as Node;
			if (nod != null)
			{
				AddToFront(nod);
			}
			else if (_Order.Contains(ObjectToBring))
			{
				_Order.Remove(ObjectToBring);
				_Order.Add(ObjectToBring);
			}
		}

		public void Remove(Node NodeToRemove)
		{
			if (NodeToRemove == null)
			{
				return;
			}
			_Order.Remove(NodeToRemove);
			if (NodeToRemove.InfoBox != null)
			{
				_Order.Remove(NodeToRemove.InfoBox);
			}
		}

		public void Clear()
		{
			_Order.Clear();
		}

		/// <summary>
		/// Brings the list in line with the nodes given: their current info boxes are taken in,
		/// nodes no longer in the list are dropped and new ones go to the front. The stacking
		/// order of the nodes that stay is kept.
		/// </summary>
		public void Refresh(NodeList Nodes)
		{
			ArrayList OldOrder = new ArrayList(_Order);
			_Order.Clear();
			foreach (object o in OldOrder)
			{
				Node nod = o as Node;
				if (nod != null && Nodes.Contains(nod.ID) && !_Order.Contains(nod))
				{
					AddToFront(nod);
				}
			}
			foreach (Node nod in Nodes)
			{
				if (!_Order.Contains(nod))
				{
					AddToFront(nod);
				}
			}
		}

		/// <summary>
		/// Enumerates a copy of the list from the backmost object forward, the order to paint in.
		/// </summary>
		public IEnumerable BackToFrontEnumerator()
		{
			return new ArrayList(_Order);
		}

		/// <summary>
		/// Enumerates a copy of the list from the frontmost object back, the order to hit-test in.
		/// </summary>
		public IEnumerable FrontToBackEnumerator()
		{
			ArrayList RetVal = new ArrayList(_Order);
			RetVal.Reverse();
			return RetVal;
		}
	}
}
