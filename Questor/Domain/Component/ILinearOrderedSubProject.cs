/*
 * Ordered sequence of sub components that is enumerable. It offers first, last, next and previous
 * lookup, lookup and existence checks by id, add, remove and clear. It also supports insertion
 * relative to another item, one-step moves, a name check and Calculate.
 */
using System.Collections.Generic;

namespace RalnoTo.Questor.Domain.Component
{
    public interface ILinearOrderedSubProject : IEnumerable<QFieldDevSubComponent>
    {
        QFieldDevSubComponent GetFirst();
        QFieldDevSubComponent GetLast();
        QFieldDevSubComponent GetNext(QFieldDevSubComponent subComponent);
        QFieldDevSubComponent GetPrevious(QFieldDevSubComponent subComponent);
        QFieldDevSubComponent[] GetList();
        QFieldDevSubComponent GetById(string subComponentId);
        bool Exists(string subComponentId);
        void Add(QFieldDevSubComponent componentToAdd);
        void Remove(QFieldDevSubComponent componentToRemove);
        void Clear();
        /// <summary>
        /// InsertBefore takes the item after the insert point as its second argument, and
        /// InsertAfter takes the item before it.
        /// </summary>
        void InsertBefore(QFieldDevSubComponent componentToInsert, QFieldDevSubComponent componentAfter);
        void InsertAfter(QFieldDevSubComponent componentToInsert, QFieldDevSubComponent componentBefore);
        void MoveEarlier(QFieldDevSubComponent componentToMove);
        void MoveLater(QFieldDevSubComponent componentToMove);
        bool IsNameInUse(string name);
        void Calculate();
    }
}
