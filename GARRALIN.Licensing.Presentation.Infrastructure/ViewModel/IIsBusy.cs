/*
 * Exposes a writable busy flag that IsBusySetter turns on and off.
 */
namespace GARRALIN.Licensing.Presentation.Infrastructure.ViewModel
{
    public interface IIsBusy
    {
        bool IsBusy { get; set; }
    }
}
