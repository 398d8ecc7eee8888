/*
 * Shared voice service. It adds a countdown control to a parent next to an anchor control, starts,
 * and runs or resets its informant.
 */
#pragma warning disable 1591

#region Using Directives

using  System.Windows.Forms;
using JetBrains.Annotations;

#endregion Using Directives
#pragma warning restore 1591

namespace Mars.inPhoto.Core.Services
{
    [PublicAPI]
    [ServiceMeta(Shared = true)]
    public interface IVoiceService : IService
    {
        void AddCountDownControl(Control parent, Control anchorControl);
        void Start();
        void RunInformant();
        void ResetInformant();
    }
}
