using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using GARRALIN.Licensing.Presentation.Infrastructure.Event;

namespace GARRALIN.Licensing.Presentation.Infrastructure.Collection
{
    // Need two versions of a TASOC: one where all public classes are raising their events on the dispatcher thread, and another when only events raised through OnCollectionChanged or
    // OnPropertyChanged overrides are raised on the dispatcher thread. This means this class should be used if public code is updating the collection, and
    // ThreadAffineReadOnlyObservableCollection, combined with normal ROOC, if the public intf is read only.
    public class ThreadAffineObservableCollection<T> : ObservableCollection<T>
    {
        /// <summary>
        /// The base events are overridden so that OnCollectionChanged and OnPropertyChanged raise
        /// these fields and not the base fields.
        /// </summary>
        public override event NotifyCollectionChangedEventHandler CollectionChanged;

        protected override event PropertyChangedEventHandler PropertyChanged;

        protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            CollectionChanged?.Raise(this, e);
        }

        protected override void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            PropertyChanged?.Raise(this, e);
        }

        public void AddRange(IEnumerable<T> source)
        {
            CheckReentrancy();

            // Items are added without any per-item events. One Reset is sent afterwards, because
            // many WPF views do not accept a range Add.
            lock (Items)
            {
                foreach (var element in source)
                {
                    Items.Add(element);
                }
            }

            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
            OnPropertyChanged(new PropertyChangedEventArgs(nameof(Count)));
            // "Item[]" is the name WPF bindings use to refresh indexer bindings.
            OnPropertyChanged(new PropertyChangedEventArgs("Item[]"));
        }

        public void Populate(IEnumerable<T> source)
        {
            CheckReentrancy();

            lock (Items)
            {
                Items.Clear();
                // AddRange checks reentrancy again and enters the same lock. Monitor locks are
                // reentrant, so this nested lock does not deadlock.
                AddRange(source);
            }
        }
    }
}
