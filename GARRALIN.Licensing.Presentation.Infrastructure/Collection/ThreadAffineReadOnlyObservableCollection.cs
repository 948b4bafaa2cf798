/*
 * Gives a read-only view over an ObservableCollection that re-raises the source's change and
 * property notifications with the view as sender, through Raise, so each subscriber is called on
 * its own dispatcher thread where it has one. Because the base wraps the list rather than copying
 * it, the view always shows the current contents.
 */
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using GARRALIN.Licensing.Presentation.Infrastructure.Event;

namespace GARRALIN.Licensing.Presentation.Infrastructure.Collection
{
    public class ThreadAffineReadOnlyObservableCollection<T> : ReadOnlyCollection<T>, INotifyCollectionChanged, INotifyPropertyChanged
    {
        public event NotifyCollectionChangedEventHandler CollectionChanged;
        public event PropertyChangedEventHandler PropertyChanged;

        public ThreadAffineReadOnlyObservableCollection(ObservableCollection<T> list) : base(list)
        {
            // The cast is needed because ObservableCollection exposes PropertyChanged publicly
            // only through the interface.
            list.CollectionChanged += HandleCollectionChanged;
            ((INotifyPropertyChanged)list).PropertyChanged += HandlePropertyChanged;
        }

        protected virtual void OnCollectionChanged(NotifyCollectionChangedEventArgs args)
        {
            CollectionChanged?.Raise(this, args);
        }

        protected virtual void OnPropertyChanged(PropertyChangedEventArgs args)
        {
            PropertyChanged?.Raise(this, args);
        }

        private void HandleCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            OnCollectionChanged(e);
        }

        private void HandlePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            OnPropertyChanged(e);
        }
    }
}
