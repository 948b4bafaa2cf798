/*
 * Keeps a sub-project's components as a single chain, using each component's inbound and outbound
 * link lists as predecessor and successor pointers and reading only element 0 of each list. The
 * head is the first component in SubComponents with no inbound link, and the tail is the first
 * with no outbound link. Enumeration walks from the head through GetNext, so GetList, GetById,
 * Exists and IsNameInUse all see components in chain order. Add, Remove, the two Insert methods
 * and the two Move methods edit links with the base class's CreateLink and RemoveLink so that the
 * chain stays unbroken, and Swap does the relinking for both moves.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using RalnoTo.Questor.Domain.Project;

namespace RalnoTo.Questor.Domain.Component
{
	/// <summary>
	/// A sub-project that has linear order (each component has one predecessor except the first
	/// and one successor except the last).
	/// </summary>
	public class LinearOrderedSubProject : QFieldDevSubProject, ILinearOrderedSubProject, IEnumerable<QFieldDevSubComponent>
	{
		#region Construction
		/// <summary>
		/// Passes the name straight to the base sub-project.
		/// </summary>
		public LinearOrderedSubProject(string name)
			: base(name)
		{
		}

		/// <summary>
		/// For the persistence serializer, which rebuilds a sub-project when a component is cloned or read.
		/// </summary>
		public LinearOrderedSubProject()
		{
		}
		#endregion

		#region ILinearOrderedSubProject Implementation
		/// <summary>
		/// Returns null when there are no components, and also when every component has a
		/// predecessor.
		/// </summary>
		QFieldDevSubComponent ILinearOrderedSubProject.GetFirst()
		{
			foreach (QFieldDevSubComponent component in SubComponents)
			{
				if (component.InboundLinks.Count == 0)
				{
					return component;
				}
			}

			return null;
		}

		QFieldDevSubComponent ILinearOrderedSubProject.GetLast()
		{
			foreach (QFieldDevSubComponent component in SubComponents)
			{
				if (component.OutboundLinks.Count == 0)
				{
					return component;
				}
			}

			return null;
		}

		/// <summary>
		/// Returns null for the tail; the component must already belong to this sub-project or an
		/// ArgumentException is thrown.
		/// </summary>
		QFieldDevSubComponent ILinearOrderedSubProject.GetNext(QFieldDevSubComponent subComponent)
		{
			if (subComponent == null)
			{
				throw new ArgumentNullException("component");
			}

			if (!ComponentExists(subComponent))
			{
				throw new ArgumentException("Component is not part of this sub-project.", "component");
			}

			if (subComponent.OutboundLinks.Count == 0)
			{
				return null;
			}

			// Only the first outbound link is followed, because a linear chain gives each
			// component at most one successor.
			return (QFieldDevSubComponent)subComponent.OutboundLinks[0];
		}

		QFieldDevSubComponent ILinearOrderedSubProject.GetPrevious(QFieldDevSubComponent subComponent)
		{
			if (subComponent == null)
			{
				throw new ArgumentNullException("component");
			}

			if (!ComponentExists(subComponent))
			{
				throw new ArgumentException("Component is not part of this sub-project.", "component");
			}

			if (subComponent.InboundLinks.Count == 0)
			{
				return null;
			}

			return (QFieldDevSubComponent)subComponent.InboundLinks[0];
		}

		/// <summary>
		/// Builds an array in chain order; later edits to the chain don't change an array already
		/// returned.
		/// </summary>
		QFieldDevSubComponent[] ILinearOrderedSubProject.GetList()
		{
			List<QFieldDevSubComponent> components = new List<QFieldDevSubComponent>();

			foreach (QFieldDevSubComponent component in this)
			{
				components.Add(component);
			}

			return components.ToArray();
		}

		/// <summary>
		/// Walks the chain in order, so the first match by ID wins; unlike Exists, a missing ID
		/// throws InvalidOperationException rather than returning false.
		/// </summary>
		QFieldDevSubComponent ILinearOrderedSubProject.GetById(string subComponentId)
		{
			foreach (QFieldDevSubComponent component in this)
			{
				if (component.ID == subComponentId)
				{
					return component;
				}
			}

			throw new InvalidOperationException(string.Format("Sub-component with ID {0} not found", subComponentId));
		}

		bool ILinearOrderedSubProject.Exists(string subComponentId)
		{
			foreach (QFieldDevSubComponent component in this)
			{
				if (component.ID == subComponentId)
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Appends at the tail: an empty sub-project just gets the component unlinked, which makes
		/// it both head and tail; otherwise it is spliced in after GetLast.
		/// </summary>
		void ILinearOrderedSubProject.Add(QFieldDevSubComponent componentToAdd)
		{
			if (componentToAdd == null)
			{
				throw new ArgumentNullException("componentToAdd");
			}

			if (!Components.Any())
			{
				AddComponent(componentToAdd);

				return;
			}

			// Insert after end of calculation sequence.
			((ILinearOrderedSubProject)this).InsertAfter(componentToAdd, ((ILinearOrderedSubProject)this).GetLast());
		}

		/// <summary>
		/// Removing a component that is not in the sub-project does nothing. Example: with
		/// A-&gt;B-&gt;C, removing B breaks A-&gt;B and B-&gt;C, removes B, then links A-&gt;C;
		/// removing the head or tail leaves its only neighbour as the new end.
		/// </summary>
		void ILinearOrderedSubProject.Remove(QFieldDevSubComponent componentToRemove)
		{
			if (componentToRemove == null)
			{
				throw new ArgumentNullException("componentToRemove");
			}

			if (ComponentExists(componentToRemove))
			{
				// Unlink the component to remove.

				QFieldDevComponent inboundComponent = null;
				// The neighbours are captured before their links go, because once RemoveLink has
				// run they can no longer be read from this component's link lists.
				if (componentToRemove.InboundLinks.Count > 0)
				{
					inboundComponent = componentToRemove.InboundLinks[0];
					RemoveLink(inboundComponent, componentToRemove);
				}

				QFieldDevComponent outboundComponent = null;
				if (componentToRemove.OutboundLinks.Count > 0)
				{
					outboundComponent = componentToRemove.OutboundLinks[0];
					RemoveLink(outboundComponent, componentToRemove);
				}

				// Do the actual removal.
				RemoveComponent(componentToRemove);

				// Link the preceding and anteceding components.
				if (inboundComponent != null && outboundComponent != null)
				{
					CreateLink(inboundComponent, outboundComponent);
				}
			}
		}

		/// <summary>
		/// Calls the base class's Clear; inside an explicit interface implementation the bare name
		/// does not refer back to this method.
		/// </summary>
		void ILinearOrderedSubProject.Clear()
		{
			Clear();
		}

		/// <summary>
		/// AddComponent puts componentToInsert into the sub-project before any link is made;
		/// nothing here removes links it may already carry, so it should arrive unlinked.
		/// </summary>
		void ILinearOrderedSubProject.InsertBefore(QFieldDevSubComponent componentToInsert, QFieldDevSubComponent componentAfter)
		{
			if (componentToInsert == null)
			{
				throw new ArgumentNullException("componentToInsert");
			}

			if (componentAfter == null)
			{
				throw new ArgumentNullException("componentAfter");
			}

			if (!ComponentExists(componentAfter))
			{
				throw new ArgumentException("Component to insert before not found.");
			}

			// Add component.
			AddComponent(componentToInsert);

			if (componentAfter.InboundLinks.Count == 0)
			{
				// No previous component - componentToInsert must become first.
				CreateLink(componentToInsert, componentAfter);
			}
			else
			{
				// Have to add link from previous to inserted.
				QFieldDevSubComponent previousComponent = (QFieldDevSubComponent)componentAfter.InboundLinks[0];
				// The old link is removed first so that componentAfter is left with a single
				// inbound link, which is all GetPrevious reads.
				RemoveLink(previousComponent, componentAfter);
				CreateLink(previousComponent, componentToInsert);
				CreateLink(componentToInsert, componentAfter);
			}
		}

		void ILinearOrderedSubProject.InsertAfter(QFieldDevSubComponent componentToInsert, QFieldDevSubComponent componentBefore)
		{
			if (componentToInsert == null)
			{
				throw new ArgumentNullException("componentToInsert");
			}

			if (componentBefore == null)
			{
				throw new ArgumentNullException("componentBefore");
			}

			if (!ComponentExists(componentBefore))
			{
				throw new ArgumentException("Component to insert after not found.");
			}

			// Add component.
			AddComponent(componentToInsert);

			// Mirrors InsertBefore: with no successor the new component becomes the tail;
			// otherwise A->B becomes A->new->B.
			if (componentBefore.OutboundLinks.Count == 0)
			{
				// No subsequent component - componentToInsert must become last.
				CreateLink(componentBefore, componentToInsert);
			}
			else
			{
				// Have to add link from inserted to subsequent.
				QFieldDevSubComponent subsequentComponent = (QFieldDevSubComponent)componentBefore.OutboundLinks[0];
				RemoveLink(componentBefore, subsequentComponent);
				CreateLink(componentBefore, componentToInsert);
				CreateLink(componentToInsert, subsequentComponent);
			}
		}

		/// <summary>
		/// The head has no predecessor and is left where it is; otherwise the component swaps
		/// places with its predecessor.
		/// </summary>
		void ILinearOrderedSubProject.MoveEarlier(QFieldDevSubComponent componentToMove)
		{
			if (componentToMove == null)
			{
				throw new ArgumentNullException("componentToMove");
			}

			if (!ComponentExists(componentToMove))
			{
				throw new ArgumentException("Component to move not found.");
			}

			// Only move if can.
			if (componentToMove.InboundLinks.Count > 0)
			{
				Swap((QFieldDevSubComponent)componentToMove.InboundLinks[0], componentToMove);
			}
		}

		/// <summary>
		/// The tail is left where it is; otherwise the component swaps places with its successor,
		/// so A-&gt;B-&gt;C with B moved later becomes A-&gt;C-&gt;B.
		/// </summary>
		void ILinearOrderedSubProject.MoveLater(QFieldDevSubComponent componentToMove)
		{
			if (componentToMove == null)
			{
				throw new ArgumentNullException("componentToMove");
			}

			if (!ComponentExists(componentToMove))
			{
				throw new ArgumentException("Component to move not found.");
			}

			// Only move if can.
			if (componentToMove.OutboundLinks.Count > 0)
			{
				Swap(componentToMove, (QFieldDevSubComponent)componentToMove.OutboundLinks[0]);
			}
		}

		/// <summary>
		/// Uses string ==, so the match is exact and case-sensitive, and only components reachable
		/// along the chain are checked.
		/// </summary>
		bool ILinearOrderedSubProject.IsNameInUse(string name)
		{
			foreach (QFieldDevSubComponent component in this)
			{
				if (component.Name == name)
				{
					return true;
				}
			}

			return false;
		}

		void ILinearOrderedSubProject.Calculate()
		{
			CalculateAll();
		}
		#endregion

		#region Private Helper Functions
		/// <summary>
		/// Exchanges the chain positions of two components while keeping their outer neighbours.
		/// Traced for the adjacent case both moves use, A-&gt;B-&gt;C-&gt;D with Swap(B, C): B's
		/// links to A and C and C's link to D are broken, and C's link back to B is skipped because
		/// it is the same link. Then C-&gt;B, B-&gt;D and A-&gt;C are made, giving
		/// A-&gt;C-&gt;B-&gt;D.
		/// </summary>
		private void Swap(QFieldDevSubComponent first, QFieldDevSubComponent second)
		{
			// Collection of four:
			// 1) link before first
			// 2) link after first
			// 3) link before second
			// 4) link after second
			//
			// Three cases of these links:
			// 1) Any might be NULL (not defined)
			// 2) They might be disjoint (different links in each case)
			// 3) 'First' is directly before 'second' or vice versa.

			// First get links in case 1.
			QFieldDevSubComponent beforeFirst = GetLinkedComponent(first.InboundLinks);
			QFieldDevSubComponent afterFirst = GetLinkedComponent(first.OutboundLinks);
			QFieldDevSubComponent beforeSecond = GetLinkedComponent(second.InboundLinks);
			QFieldDevSubComponent afterSecond = GetLinkedComponent(second.OutboundLinks);

			// Break links where needed
			BreakLinkSafe(first, beforeFirst);
			BreakLinkSafe(first, afterFirst);
			// When first sits directly before second, their shared link was already broken by the
			// afterFirst call above, so it is not broken twice.
			if (first != beforeSecond)
			{
				BreakLinkSafe(second, beforeSecond);
			}
			if (first != afterSecond)
			{
				BreakLinkSafe(second, afterSecond);
			}

			// Establish new links.
			if (first == beforeSecond)
			{
				// Second after First.
				CreateLinkSafe(second, first);
			}
			else
			{
				// Disjoint.
				CreateLinkSafe(beforeSecond, first);
				// In the disjoint case the two components trade neighbours: second takes first's
				// old successor and first takes second's old predecessor.
				CreateLinkSafe(second, afterFirst);
			}
			// Either end may be null here, at the head or tail, and CreateLinkSafe then makes no
			// link.
			CreateLinkSafe(first, afterSecond);
			CreateLinkSafe(beforeFirst, second);
		}

		/// <summary>
		/// Returns the component at index 0, or null when the list is empty.
		/// </summary>
		private static QFieldDevSubComponent GetLinkedComponent(List<QFieldDevComponent> links)
		{
			QFieldDevSubComponent sc = null;
			if (links.Count > 0)
			{
				sc = (QFieldDevSubComponent)links[0];
			}

			return sc;
		}

		private void BreakLinkSafe(QFieldDevSubComponent first, QFieldDevSubComponent second)
		{
			if (first != null && second != null)
			{
				RemoveLink(first, second);
			}
		}

		private void CreateLinkSafe(QFieldDevSubComponent first, QFieldDevSubComponent second)
		{
			// Skips null ends and self-links, so callers can pass a missing neighbour without
			// checking it first.
			if (first != null && second != null && first != second)
			{
				CreateLink(first, second);
			}
		}
		#endregion

		#region IEnumerable Implementation
		/// <summary>
		/// Walks lazily from the head through GetNext, reading the links one step at a time, so
		/// relinking during enumeration changes what comes next.
		/// </summary>
		public IEnumerator<QFieldDevSubComponent> GetEnumerator()
		{
			QFieldDevSubComponent component = (this as ILinearOrderedSubProject).GetFirst();
			while (component != null)
			{
				yield return component;
				component = (this as ILinearOrderedSubProject).GetNext(component);
			}
		}

		/// <summary>
		/// The non-generic enumerator forwards to the chain-order enumerator above.
		/// </summary>
		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
		#endregion
	}
}
