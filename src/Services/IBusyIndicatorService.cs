/*
 * Shared busy-indicator service. Set its parent control, then show it for a message or a form;
 * each Show returns an IDisposable.
 */
#pragma warning disable 1591

#region Using Directives

using JetBrains.Annotations;

#endregion Using Directives
#pragma warning restore 1591

namespace Mars.inPhoto.Core.Services
{
    [PublicAPI]
    [ServiceMeta(Shared = true)]
    public interface IBusyIndicatorService : IService
    {
        void SetParent(System.Windows.Forms.Control parent);
        System.IDisposable Show(string message);
        System.IDisposable Show(System.Windows.Forms.Form form);
    }
}
