using System;
using System.Collections.Generic;
using System.ComponentModel;
using GARRALIN.Licensing.Presentation.Infrastructure.Event;

namespace GARRALIN.Licensing.Presentation.Infrastructure.ViewModel
{
    /// <summary>
    /// The status messages of a screen: the last one added and not yet removed is shown. Each
    /// message is known by the token Add returns, so it can be removed in any order and from any
    /// thread.
    /// </summary>
    public class MessageStack : INotifyPropertyChanged
    {
        private readonly List<KeyValuePair<Guid, string>> _messages = new List<KeyValuePair<Guid, string>>();

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The message on top of the stack, or null when it is empty.
        /// </summary>
        public string Message
        {
            get
            {
                lock (_messages)
                {
                    return _messages.Count == 0 ? null : _messages[_messages.Count - 1].Value;
                }
            }
        }

        public Guid Add(string message)
        {
            var token = Guid.NewGuid();
            lock (_messages)
            {
                _messages.Add(new KeyValuePair<Guid, string>(token, message));
            }
            OnMessageChanged();
            return token;
        }

        /// <summary>
        /// An unknown token (Guid.Empty, or one already removed) is ignored.
        /// </summary>
        public void Remove(Guid token)
        {
            lock (_messages)
            {
                int index = _messages.FindIndex(m => m.Key == token);
                if (index < 0) return;
                _messages.RemoveAt(index);
            }
            OnMessageChanged();
        }

        private void OnMessageChanged()
        {
            PropertyChanged?.Raise(this, new PropertyChangedEventArgs(nameof(Message)));
        }
    }
}
