/*
 * Marks an IIsBusy busy from construction until Dispose, so a using block scopes the flag; Dispose
 * clears it unconditionally.
 */
using System;

namespace GARRALIN.Licensing.Presentation.Infrastructure.ViewModel
{
    public sealed class IsBusySetter : IDisposable
    {
        private readonly IIsBusy _isBusy;

        public IsBusySetter(IIsBusy isBusy)
        {
            _isBusy = isBusy;

            _isBusy.IsBusy = true;
        }

        public void Dispose()
        {
            _isBusy.IsBusy = false;
        }
    }
}
