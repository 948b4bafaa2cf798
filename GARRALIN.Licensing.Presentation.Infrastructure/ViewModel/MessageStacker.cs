using System;

namespace GARRALIN.Licensing.Presentation.Infrastructure.ViewModel
{
    /// <summary>
    /// Shows a message on a MessageStack for the lifetime of a using block.
    /// </summary>
    public sealed class MessageStacker : IDisposable
    {
        private readonly MessageStack _stack;
        private readonly Guid _token;

        public MessageStacker(MessageStack stack, string message)
        {
            _stack = stack;
            _token = _stack.Add(message);
        }

        public void Dispose()
        {
            _stack.Remove(_token);
        }
    }
}
